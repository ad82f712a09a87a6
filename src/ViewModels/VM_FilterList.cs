using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using EvraDor.DI;
using EvraDor.E;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
	#region DVM_FilterList_Item

	/// <summary>
	///     Design instance of Filter List Item.
	/// </summary>
	public class DVM_FilterList_Item : VM_FilterList_Item
	{
		/// <summary>
		///     Gets design instance of Filter List Item.
		/// </summary>
		public static DVM_FilterList_Item Instance => new DVM_FilterList_Item();

		/// <summary>
		///     Initializes a new instance of the <see cref="DVM_FilterList_Item" /> class.
		/// </summary>
		public DVM_FilterList_Item()
		{
			// Design item showing a filter that is switched on.
			FiltrBit = FilterBits.B08_chemicky;
			Enabled = true;
		}
	}

	#endregion

	#region VM_FilterList_Item

	/// <summary>
	///     Provides a view model for a filter list.
	/// </summary>
	public class VM_FilterList_Item : VM_base
	{
		// --- FiltrBit

		private FilterBits _FiltrBit = FilterBits.B11_vkosiku;

		/// <summary>
		///     Gets or sets the filter bit.
		/// </summary>
		public FilterBits FiltrBit
		{
			get => _FiltrBit;
			set
			{
				if (_FiltrBit == value) return;
				_FiltrBit = value;
				// MainIcon and ToolTip are looked up from FiltrBit, so their bindings are
				// refreshed as well.
				OnPropertyChanged("MainIcon");
				OnPropertyChanged("ToolTip");
				OnPropertyChanged("FiltrBit");
			}
		}

		/// <summary>
		///     Gets the main icon for the filter.
		/// </summary>
		public VM_IconList_Item MainIcon => C.FilterBitToVMIcon[FiltrBit];

		/// <summary>
		///     Gets the tooltip text for the filter.
		/// </summary>
		public string ToolTip => C.FilterBitToToolTip[FiltrBit];

		// --- Enabled

		private bool _Enabled;

		/// <summary>
		///     Gets or sets a value indicating whether the filter is enabled.
		/// </summary>
		public bool Enabled
		{
			get => _Enabled;
			set
			{
				if (_Enabled == value) return;
				_Enabled = value;
				OnPropertyChanged("Enabled");
			}
		}

		private ICommand _FilterToggleCommand;

		/// <summary>
		///     Gets or sets the command to toggle the filter.
		/// </summary>
		public ICommand FilterToggle
		{
			get => _FilterToggleCommand;
			set
			{
				if (Equals(_FilterToggleCommand, value)) return;
				_FilterToggleCommand = value;
				OnPropertyChanged("FilterToggle");
			}
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="VM_FilterList_Item" /> class.
		/// </summary>
		public VM_FilterList_Item()
		{
			// The async lambda lets the command start the toggle.
			FilterToggle = new RelayCommand(async () => { await _FilterToggle(); });
		}

		/// <summary>
		///     Toggles the filter.
		/// </summary>
		public async Task _FilterToggle()
		{
			// The flag is flipped before setFilter so that setFilter sees the new state.
			Enabled = !Enabled;
			DI.DI.VM_SOR.setFilter();
		}
	}

	#endregion
}
