using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using EvraDor.E;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
	#region DVM_IconList

	/// <summary>
	///     Design instance of Icon List.
	/// </summary>
	public class DVM_IconList : VM_IconList
	{
		/// <summary>
		///     Gets design instance of Icon List.
		/// </summary>
		public static DVM_IconList Instance => new DVM_IconList();

		/// <summary>
		///     Initializes a new instance of the <see cref="DVM_IconList" /> class.
		/// </summary>
		public DVM_IconList()
		{
			// Design sample that covers every font style, including Duotone with a second colour.
			Icons = new List<VM_IconList_Item>
			{
				new VM_IconList_Item
				{
					IconColor = C.ABO_Img_red,
					IconColorDuo = C.ABO_Img_orange,
					IconEnum = GE.I.Exclamation,
					IconFont = GE.enumFontFamilyType.Duotone,
					IconSize = 15,
					IconPadding = 2
				},
				new VM_IconList_Item
				{
					IconColor = C.ABO_MenuGreen,
					IconColorDuo = C.ABO_LightGreen,
					IconEnum = GE.I.Leaf,
					IconFont = GE.enumFontFamilyType.Solid,
					IconSize = 15,
					IconPadding = 2
				},
				new VM_IconList_Item
				{
					IconColor = System.Windows.Media.Color.FromRgb(255, 20, 60),
					IconColorDuo = System.Windows.Media.Color.FromRgb(255, 255, 10),
					IconEnum = GE.I.Abacus,
					IconFont = GE.enumFontFamilyType.Regular,
					IconSize = 15,
					IconPadding = 2
				},
				new VM_IconList_Item
				{
					IconColor = System.Windows.Media.Color.FromRgb(255, 20, 60),
					IconColorDuo = System.Windows.Media.Color.FromRgb(255, 255, 10),
					IconEnum = GE.I.Abacus,
					IconFont = GE.enumFontFamilyType.Light,
					IconSize = 15,
					IconPadding = 2
				},
				new VM_IconList_Item
				{
					IconColor = System.Windows.Media.Color.FromRgb(080, 154, 060),
					IconColorDuo = System.Windows.Media.Color.FromRgb(200, 020, 205),
					IconEnum = GE.I.Bug,
					IconFont = GE.enumFontFamilyType.Duotone,
					IconSize = 15,
					IconPadding = 2
				}
			};
		}
	}

	#endregion

	#region DVM_IconList_Item

	/// <summary>
	///     Design instance of Icon List Item.
	/// </summary>
	public class DVM_IconList_Item : VM_IconList_Item
	{
		/// <summary>
		///     Gets design instance of Icon List Item.
		/// </summary>
		public static DVM_IconList_Item Instance => new DVM_IconList_Item(0);

		/// <summary>
		///     Initializes a new instance of the <see cref="DVM_IconList_Item" /> class.
		/// </summary>
		/// <param name="i">The index of the icon.</param>
		public DVM_IconList_Item(int i)
		{
			// Indices without a case (1 and anything above 5) leave every property at its default.
			switch (i)
			{
				// -------------------------------------------------------
				case 0:
					IconColor = System.Windows.Media.Color.FromRgb(255, 20, 60);
					IconColorDuo = System.Windows.Media.Color.FromRgb(255, 255, 10);
					IconColorBg = System.Windows.Media.Color.FromRgb(0, 20, 255);
					IconEnum = GE.I.Abacus;
					IconFont = GE.enumFontFamilyType.Duotone;
					IconSize = 30;
					IconPadding = 2;
					break;

				// -------------------------------------------------------
				case 2:
					IconColor = C.ABO_LightGreen;
					IconColorDuo = C.ABO_MenuGreen;
					IconEnum = GE.I.ToggleOn;
					IconFont = GE.enumFontFamilyType.Duotone;
					IconSize = 18;
					IconPadding = 0;
					break;

				// -------------------------------------------------------
				case 3:
					IconColor = C.MMU_Grey_dark;
					IconColorDuo = C.MMU_Grey_light;
					IconEnum = GE.I.ToggleOff;
					IconFont = GE.enumFontFamilyType.Duotone;
					IconSize = 18;
					IconPadding = 0;
					break;

				// -------------------------------------------------------
				case 4:
					// Colours and glyph are copied from the chemical filter's entry, but the font
					// is always forced to Duotone.
					IconColor = C.FilterBitToVMIcon[FilterBits.B08_chemicky].IconColor;
					IconColorDuo = C.FilterBitToVMIcon[FilterBits.B08_chemicky].IconColorDuo;
					IconEnum = C.FilterBitToVMIcon[FilterBits.B08_chemicky].IconEnum;
					IconFont = GE.enumFontFamilyType.Duotone;
					IconSize = 18;
					IconPadding = 0;
					break;

				// -------------------------------------------------------
				case 5:
					IconColor = C.FilterBitToVMIcon[FilterBits.B08_chemicky].IconColor;
					IconColorDuo = C.FilterBitToVMIcon[FilterBits.B08_chemicky].IconColorDuo;
					IconEnum = GE.I.Spinner;
					IconFont = GE.enumFontFamilyType.Duotone;
					IconSize = 18;
					IconPadding = 0;
					// Same colours as the chemical filter, with a spinning glyph.
					IsSpinning = true;
					break;
			}
		}

		/// <summary>
		///     Gets design instance of Icon List Item with toggle on.
		/// </summary>
		public static DVM_IconList_Item Instance_Filter_ToggleOn => new DVM_IconList_Item(2);

		/// <summary>
		///     Gets design instance of Icon List Item with toggle off.
		/// </summary>
		public static DVM_IconList_Item Instance_Filter_ToggleOff => new DVM_IconList_Item(3);

		/// <summary>
		///     Gets design instance of Icon List Item for chemical filter.
		/// </summary>
		public static DVM_IconList_Item Instance_Filter_Chemical => new DVM_IconList_Item(4);

		/// <summary>
		///     Gets design instance of Icon List Item for chemical filter spinner.
		/// </summary>
		public static DVM_IconList_Item Instance_Filter_Spinner => new DVM_IconList_Item(5);
	}
	#endregion

	#region VM_IconList

	/// <summary>
	///     Provides a view model for a icon list.
	/// </summary>
	public class VM_IconList : VM_base
	{
		// --- Icons

		private List<VM_IconList_Item> _Icons;

		/// <summary>
		///     Gets or sets the list of icons.
		/// </summary>
		public List<VM_IconList_Item> Icons
		{
			get => _Icons;
			set
			{
				if (Equals(_Icons, value)) return;
				_Icons = value;
				OnPropertyChanged("Icons");
			}
		}
	}

	#endregion

	#region VM_IconList_Item

	/// <summary>
	///     Provides a view model for a icon list item
	/// </summary>
	public class VM_IconList_Item : VM_base
	{
		// --- IconEnum

		private GE.I _IconEnum;

		/// <summary>
		///     Gets or sets the icon enum.
		/// </summary>
		public GE.I IconEnum
		{
			get => _IconEnum;
			set
			{
				if (_IconEnum == value) return;
				_IconEnum = value;
				OnPropertyChanged("IconEnum");
			}
		}

		// --- IconFont

		private static FontFamily Solid = new FontFamily(new System.Uri("pack://application:,,,/"), "./Fonts/#Font Awesome 5 Pro Solid");

		/// <summary>
		/// The font families are static and shared by all items, resolved from the application's
		/// packed font resources.
		/// </summary>
		private static FontFamily Regular =
			new FontFamily(new System.Uri("pack://application:,,,/"), "./Fonts/#Font Awesome 5 Pro Regular");

		private static FontFamily Light = new FontFamily(new System.Uri("pack://application:,,,/"), "./Fonts/#Font Awesome 5 Pro Light");

		private static FontFamily Duotone =
			new FontFamily(new System.Uri("pack://application:,,,/"), "./Fonts/#Font Awesome 5 Duotone Solid");

		private static FontFamily Brand = new FontFamily(new System.Uri("pack://application:,,,/"), "./Fonts/#Font Awesome 5 Brands Regular");

		private GE.enumFontFamilyType _IconFont;

		/// <summary>
		///     Gets or sets the icon font.
		/// </summary>
		public GE.enumFontFamilyType IconFont
		{
			get => _IconFont;
			set
			{
				if (_IconFont == value) return;
				_IconFont = value;
				// IconDuoVisible and IconFontFamily are derived from IconFont, so their bindings
				// are refreshed.
				OnPropertyChanged("IconDuoVisible");
				OnPropertyChanged("IconFontFamily");
				OnPropertyChanged("IconFont");
			}
		}

		// --- IconColor

		private Color _IconColor;

		/// <summary>
		///     Gets or sets the icon color.
		/// </summary>
		public Color IconColor
		{
			get => _IconColor;
			set
			{
				// Color is a struct, so this is a value comparison that includes alpha.
				if (Equals(_IconColor, value)) return;
				_IconColor = value;
				OnPropertyChanged("IconColor");
			}
		}

		private Color _IconColorDuo;

		/// <summary>
		///     Gets or sets the duo color of the icon.
		/// </summary>
		public Color IconColorDuo
		{
			get => _IconColorDuo;
			set
			{
				if (Equals(_IconColorDuo, value)) return;
				_IconColorDuo = value;
				OnPropertyChanged("IconColorDuo");
			}
		}

		private Color _IconColorBg;

		/// <summary>
		///     Gets or sets the background color of the icon.
		/// </summary>
		public Color IconColorBg
		{
			get => _IconColorBg;
			set
			{
				if (Equals(_IconColorBg, value)) return;
				_IconColorBg = value;
				OnPropertyChanged("IconColorBg");
			}
		}

		// --- IconSize

		private int _IconSize;

		/// <summary>
		///     Gets or sets the icon size.
		/// </summary>
		public int IconSize
		{
			get => _IconSize;
			set
			{
				if (_IconSize == value) return;
				_IconSize = value;
				OnPropertyChanged("IconSize");
			}
		}

		// --- IconPadding

		private int _IconPadding;

		/// <summary>
		///     Gets or sets the icon padding.
		/// </summary>
		public int IconPadding
		{
			get => _IconPadding;
			set
			{
				if (_IconPadding == value) return;
				_IconPadding = value;
				// IconThickness is built from IconPadding, so it is notified first.
				OnPropertyChanged("IconThickness");
				OnPropertyChanged("IconPadding");
			}
		}

		private bool _IsSpinning;

		/// <summary>
		///     Gets or sets a value indicating whether the icon is spinning.
		/// </summary>
		public bool IsSpinning
		{
			get => _IsSpinning;
			set
			{
				if (_IsSpinning == value) return;
				_IsSpinning = value;
				OnPropertyChanged("IsSpinning");
			}
		}

		/// <summary>
		/// The description is hidden by default.
		/// </summary>
		private Visibility _IconIsDescriptionVisible = Visibility.Collapsed;

		/// <summary>
		///     Gets or sets the visibility of the icon description.
		/// </summary>
		public Visibility IconIsDescriptionVisible
		{
			get => _IconIsDescriptionVisible;
			set
			{
				if (_IconIsDescriptionVisible == value) return;
				_IconIsDescriptionVisible = value;
				OnPropertyChanged("IconIsDescriptionVisible");
			}
		}

		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private string _IconDescription = "";

		/// <summary>
		///     Gets or sets the icon description.
		/// </summary>
		public string IconDescription
		{
			get => _IconDescription;
			set
			{
				if (string.Equals(_IconDescription, value, System.StringComparison.Ordinal)) return;
				_IconDescription = value;
				OnPropertyChanged("IconDescription");
			}
		}
		/// <summary>
		///     Gets the visibility of the duo icon.
		/// </summary>
		public Visibility IconDuoVisible => IconFont == GE.enumFontFamilyType.Duotone ? Visibility.Visible : Visibility.Hidden;

		/// <summary>
		///     Gets the font family of the icon.
		/// </summary>
		public FontFamily IconFontFamily => getFont();

		/// <summary>
		///     Gets the thickness of the icon.
		/// </summary>
		public Thickness IconThickness => new Thickness(IconPadding);

		/// <summary>
		///     Gets the font family of the icon based on the icon font type.
		/// </summary>
		/// <returns>The font family of the icon.</returns>
		private FontFamily getFont()
		{
			// An IconFont value outside the listed cases throws when IconFontFamily is read.
			switch (IconFont)
			{
				case GE.enumFontFamilyType.Solid:    return Solid;
				case GE.enumFontFamilyType.Regular:  return Regular;
				case GE.enumFontFamilyType.Light:    return Light;
				case GE.enumFontFamilyType.Duotone:  return Duotone;
				case GE.enumFontFamilyType.Brand:    return Brand;
				default:                             throw new System.Exception("Neznamy font");
			}
		}
	}

	#endregion
}
