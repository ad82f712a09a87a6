using System.Collections.Generic;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
	#region DVM_CustomerList

	/// <summary>
	///     Design instance of Customer List.
	/// </summary>
	public class DVM_CustomerList : VM_CustomerList
	{
		/// <summary>
		///     Gets design instance of Customer List.
		/// </summary>
		public static DVM_CustomerList Instance => new DVM_CustomerList();

		/// <summary>
		///     Initializes a new instance of the <see cref="DVM_CustomerList" /> class.
		/// </summary>
		public DVM_CustomerList()
		{
			// Design-time sample data with long names and accented characters, used to check
			// layout in the designer.
			Items = new List<VM_CustomeList_Item>
			{
				new VM_CustomeList_Item
				{
					Initials = "A",
					CompanyName = "Landator Dalteto a.s.",
					UserName = "Ing. Jan Novák",
					ProfilePictureRGB = "3099c5",
					IsSelected = true
				},
				new VM_CustomeList_Item
				{
					Initials = "E",
					CompanyName = "brarovel s.r.o.",
					UserName = "Ing. Jan Novák",
					ProfilePictureRGB = "3099c5",
					IsSelected = false
				},
				new VM_CustomeList_Item
				{
					Initials = "J",
					CompanyName = "Jenda Wenda Wendelin",
					UserName = "Dlouhe jmeno a prijmeni kontaktu pro firmu do OS",
					ProfilePictureRGB = "3099c5",
					IsSelected = false
				},
				new VM_CustomeList_Item
				{
					Initials = "X",
					CompanyName = "Xendelinova yakladni",
					UserName = "Jmeno a příjmšní 123234éíáýžřčšě Š",
					ProfilePictureRGB = "3099c5",
					IsSelected = false
				},
				new VM_CustomeList_Item
				{
					Initials = "I",
					CompanyName = "Ikonická Wendelin",
					UserName = "Dlouhe jmeno a prijmeni kontaktu pro firmu do OS",
					ProfilePictureRGB = "3099c5",
					IsSelected = false
				}
			};
		}
	}

	#endregion

	#region DVM_CustomerList_Item

	/// <summary>
	///     Design instance of Customer List Item.
	/// </summary>
	public class DVM_CustomerList_Item : VM_CustomeList_Item
	{
		/// <summary>
		///     Gets design instance of Customer List Item.
		/// </summary>
		public static DVM_CustomerList_Item Instance => new DVM_CustomerList_Item();

		/// <summary>
		///     Initializes a new instance of the <see cref="DVM_CustomerList_Item" /> class.
		/// </summary>
		public DVM_CustomerList_Item()
		{
			Initials = "A";
			CompanyName = "Landator Dalteto a.s.";
			UserName = "Ing. Jan Novák";
			// The colour is a hex string without a leading '#'.
			ProfilePictureRGB = "3099c5";
			// The design item is shown in its selected state.
			IsSelected = true;
		}
	}

	#endregion

	#region VM_CustomeList_Item

	/// <summary>
	///     Provides a view model for a customer list item.
	/// </summary>
	public class VM_CustomeList_Item : VM_base
	{
		// --- CompanyName

		private string _CompanyName;

		/// <summary>
		///     Gets or sets the company name.
		/// </summary>
		public string CompanyName
		{
			get => _CompanyName;
			set
			{
				// Ordinal comparison: a change in letter case alone still counts as a change and
				// raises a notification.
				if (string.Equals(_CompanyName, value, System.StringComparison.Ordinal)) return;
				_CompanyName = value;
				OnPropertyChanged("CompanyName");
			}
		}

		// --- UserName

		private string _UserName;

		/// <summary>
		///     Gets or sets the user name.
		/// </summary>
		public string UserName
		{
			get => _UserName;
			set
			{
				if (string.Equals(_UserName, value, System.StringComparison.Ordinal)) return;
				_UserName = value;
				OnPropertyChanged("UserName");
			}
		}

		// --- Initials

		private string _Initials;

		/// <summary>
		///     Gets or sets the initials of the user.
		/// </summary>
		public string Initials
		{
			get => _Initials;
			set
			{
				if (string.Equals(_Initials, value, System.StringComparison.Ordinal)) return;
				_Initials = value;
				OnPropertyChanged("Initials");
			}
		}

		// --- ProfilePictureRGB

		private string _ProfilePictureRGB;

		/// <summary>
		///     Gets or sets the RGB value of the profile picture.
		/// </summary>
		public string ProfilePictureRGB
		{
			get => _ProfilePictureRGB;
			set
			{
				if (string.Equals(_ProfilePictureRGB, value, System.StringComparison.Ordinal)) return;
				_ProfilePictureRGB = value;
				OnPropertyChanged("ProfilePictureRGB");
			}
		}

		// --- NewContentAvailable

		private bool _NewContentAvailable;

		/// <summary>
		///     Gets or sets a value indicating whether new content is available.
		/// </summary>
		public bool NewContentAvailable
		{
			get => _NewContentAvailable;
			set
			{
				if (_NewContentAvailable == value) return;
				_NewContentAvailable = value;
				OnPropertyChanged("NewContentAvailable");
			}
		}

		// --- IsSelected

		private bool _IsSelected;

		/// <summary>
		///     Gets or sets a value indicating whether the item is selected.
		/// </summary>
		public bool IsSelected
		{
			get => _IsSelected;
			set
			{
				if (_IsSelected == value) return;
				_IsSelected = value;
				OnPropertyChanged("IsSelected");
			}
		}

		// --- SelectCustomerCommand

		private System.Windows.Input.ICommand _SelectCustomerCommand;

		/// <summary>
		///     Gets or sets the command to select the customer.
		/// </summary>
		public System.Windows.Input.ICommand SelectCustomerCommand
		{
			get => _SelectCustomerCommand;
			set
			{
				if (Equals(_SelectCustomerCommand, value)) return;
				_SelectCustomerCommand = value;
				OnPropertyChanged("SelectCustomerCommand");
			}
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="VM_CustomeList_Item" /> class.
		/// </summary>
		public VM_CustomeList_Item()
		{
			// Every item creates its own command in the constructor, so design instances get one
			// too.
			SelectCustomerCommand = new RelayCommand(
				() => OpenCustomer());
		}

		/// <summary>
		///     Opens the selected customer.
		/// </summary>
		public void OpenCustomer()
		{
			// A new VM_Info is created on every call; the item itself is not passed to it.
			DI.DI.VM_APP.GoToPage(DataModels.ApplicationPage.Info, new VM_Info());
		}
	}

	#endregion

	#region VM_CustomerList

	/// <summary>
	///     Provides a view model for a customer list.
	/// </summary>
	public class VM_CustomerList : VM_base
	{
		// --- Items

		private List<VM_CustomeList_Item> _Items;

		/// <summary>
		///     Gets or sets the customer list items.
		/// </summary>
		public List<VM_CustomeList_Item> Items
		{
			get => _Items;
			set
			{
				// Reference equality: assigning the same list instance raises no notification, and
				// the List does not report in-place changes to bindings.
				if (Equals(_Items, value)) return;
				_Items = value;
				OnPropertyChanged("Items");
			}
		}
	}

	#endregion
}
