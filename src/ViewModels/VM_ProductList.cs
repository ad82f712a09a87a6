/*
 * Holds the bindable state for a product list screen: a full-text filter, thirteen boolean flags
 * each paired with a get-only E.FilterBits value, a category id filter, a visibility flag, a
 * collection view of products, the selected product and a select command. Every setter returns
 * early when the new value equals the current one. Otherwise it stores the value and raises
 * OnPropertyChanged with the property's name. The class itself never reads the filter values or
 * fills Products. The constructor wires SelectCommand to Edit.
 */
using EvraDor.Synchronizator.Models;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Windows.Data;
using System.Windows.Input;
using E = EvraDor.E;

namespace EvraDor.ViewModels
{
	public class VM_ProductList : VM_base
	{
		#region Filtry

		private string filter_Fulltext;
		public string Filter_Fulltext 
		{
			get => filter_Fulltext;
			// Uses string.Equals, so null and an empty string count as different values, and
			// switching between them raises a notification.
			set { if (string.Equals(filter_Fulltext, value))return; filter_Fulltext = value; this.OnPropertyChanged(nameof(Filter_Fulltext)); }
		}

		/// <summary>
		/// This bit value is paired with the flag that follows it. It is get-only, so a binding can
		/// read which bit the flag stands for but cannot change it.
		/// </summary>
		public E.FilterBits Filter_12_Bit { get; } = E.FilterBits.B12_skladem;
		private bool filter_12_Available;
		public bool Filter_12_Available
		{
			get => filter_12_Available;
			set { if (filter_12_Available == value)return; filter_12_Available = value; this.OnPropertyChanged(nameof(Filter_12_Available)); }
		}

		public E.FilterBits Filter_11_Bit { get; } = E.FilterBits.B11_vkosiku;
		/// <summary>
		/// Defaults to true, as do Filter_10_Ekological, Filter_09_Natural, Filter_05_NoSalesman
		/// and Filter_02_Doprodej. Every other flag defaults to false.
		/// </summary>
		private bool filter_11_Cart = true;
		public bool Filter_11_Cart
		{
			get => filter_11_Cart;
			set { if (filter_11_Cart == value)return; filter_11_Cart = value; this.OnPropertyChanged(nameof(Filter_11_Cart)); }
		}

		public E.FilterBits Filter_10_Bit { get; } = E.FilterBits.B10;
		private bool filter_10_Ekological = true;
		public bool Filter_10_Ekological
		{
			get => filter_10_Ekological;
			set { if (filter_10_Ekological == value)return; filter_10_Ekological = value; this.OnPropertyChanged(nameof(Filter_10_Ekological)); }
		}

		public E.FilterBits Filter_09_Bit { get; } = E.FilterBits.B09;
		private bool filter_09_Natural = true;
		public bool Filter_09_Natural
		{
			get => filter_09_Natural;
			set { if (filter_09_Natural == value)return; filter_09_Natural = value; this.OnPropertyChanged(nameof(Filter_09_Natural)); }
		}

		public E.FilterBits Filter_08_Bit { get; } = E.FilterBits.B08_chemicky;
		private bool filter_08_Chemical;
		public bool Filter_08_Chemical
		{
			get => filter_08_Chemical;
			set { if (filter_08_Chemical == value)return; filter_08_Chemical = value; this.OnPropertyChanged(nameof(Filter_08_Chemical)); }
		}

		public E.FilterBits Filter_07_Bit { get; } = E.FilterBits.B07_tisk;
		private bool filter_07_Newspaper;
		public bool Filter_07_Newspaper
		{
			get => filter_07_Newspaper;
			set {if (filter_07_Newspaper == value)return;filter_07_Newspaper = value;	this.OnPropertyChanged(nameof(Filter_07_Newspaper));}
		}

		public E.FilterBits Filter_06_Bit { get; } = E.FilterBits.B06;
		private bool filter_06_TV;
		public bool Filter_06_TV
		{
			get => filter_06_TV;
			set { if (filter_06_TV == value)return;filter_06_TV = value;	this.OnPropertyChanged(nameof(Filter_06_TV)); }
		}

		public E.FilterBits Filter_05_Bit { get; } = E.FilterBits.B05;
		private bool filter_05_NoSalesman = true;
		public bool Filter_05_NoSalesman
		{
			get => filter_05_NoSalesman;
			set { if (filter_05_NoSalesman == value)return;filter_05_NoSalesman = value;	this.OnPropertyChanged(nameof(Filter_05_NoSalesman));}
		}

		public E.FilterBits Filter_04_Bit { get; } = E.FilterBits.B04;
		private bool filter_04_New;
		public bool Filter_04_New
		{
			get => filter_04_New;
			set {if (filter_04_New == value)return;filter_04_New = value;	this.OnPropertyChanged(nameof(Filter_04_New));}
		}

		public E.FilterBits Filter_03_Bit { get; } = E.FilterBits.B03;
		private bool filter_03_Unavailable;
		public bool Filter_03_Unavailable
		{
			get => filter_03_Unavailable;
			set {if (filter_03_Unavailable == value)return;filter_03_Unavailable = value;	this.OnPropertyChanged(nameof(Filter_03_Unavailable));}
		}

		public E.FilterBits Filter_02_Bit { get; } = E.FilterBits.B02;
		private bool filter_02_Doprodej = true;
		public bool Filter_02_Doprodej
		{
			get => filter_02_Doprodej;
			set {if (filter_02_Doprodej == value) return;filter_02_Doprodej = value;	this.OnPropertyChanged(nameof(Filter_02_Doprodej));}
		}

		public E.FilterBits Filter_01_Bit { get; } = E.FilterBits.B01;
		private bool filter_01_CenAkce;
		public bool Filter_01_CenAkce
		{
			get => filter_01_CenAkce;
			set {if (filter_01_CenAkce == value)return;filter_01_CenAkce = value;this.OnPropertyChanged(nameof(Filter_01_CenAkce));}
		}

		public E.FilterBits Filter_00_Bit { get; } = E.FilterBits.B00;
		private bool filter_00_BodAkce;
		public bool Filter_00_BodAkce
		{
			get => filter_00_BodAkce;
			set {	if (filter_00_BodAkce == value)return;	filter_00_BodAkce = value;	this.OnPropertyChanged(nameof(Filter_00_BodAkce));}
		}

		public bool ParametersVisible
		{
			get => parametersVisible;
			set
			{
				if (parametersVisible == value)
					return;

				parametersVisible = value;
				this.OnPropertyChanged(nameof(ParametersVisible));
			}
		}
		/// <summary>
		/// Starts true, so bindings see the parameters as visible until something sets this to
		/// false.
		/// </summary>
		private bool parametersVisible = true;
		/// <summary>
		/// This integer filter uses the same equality guard as the boolean flags. Assigning the
		/// current value, such as 0 on a fresh instance, raises nothing.
		/// </summary>
		public int Filter_CategoryId
		{
			get => filter_CategoryId;
			set {if (this.filter_CategoryId == value)return;filter_CategoryId = value;	this.OnPropertyChanged(nameof(Filter_CategoryId));}
		}
		private int filter_CategoryId = 0;

		#endregion Filtry

		#region Products

		public ListCollectionView Products
		{
			get => products;
			// Compares with object.Equals, so assigning the same view instance again is ignored.
			// Changes to items inside the view never pass through this setter.
			set { if (Equals(products, value)) return; products = value; OnPropertyChanged(nameof(Products)); }
		}
		private ListCollectionView products;

		#endregion

		#region Product_Selected

		public VM_eis_product Product_Selected
		{
			get => product_Selected;
			// Assigning null clears the selection and raises one notification, unless the
			// selection is already null.
			set { if (Equals(product_Selected, value))return;product_Selected = value;OnPropertyChanged(nameof(Product_Selected));}
		}
		private VM_eis_product product_Selected;

		#endregion

		#region SelectCommand

		public ICommand SelectCommand
		{
			get => selectCommand;
			// The setter is public, so the command built in the constructor can be replaced later,
			// and bindings are notified of the replacement.
			set { if (Equals(selectCommand, value))return;selectCommand = value;OnPropertyChanged(nameof(SelectCommand));}
		}
		private ICommand selectCommand;

		#endregion

		public VM_ProductList()
		{
			// Wraps Edit in a RelayCommand, so executing SelectCommand calls Edit. The setter used
			// here also raises a notification during construction.
			SelectCommand = new RelayCommand(Edit);
		}

		public void Edit()
		{

		}
	}
}
