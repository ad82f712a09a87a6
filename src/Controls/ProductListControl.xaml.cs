/*
 * Code-behind for a product list control that copies the data grid's selected row into the
 * Product_Selected property of its VM_ProductList data context.
 */
namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;
    using EvraDor.Synchronizator.Models;

    /// <summary>
    /// Interaction logic for ProductListControl.xaml
    /// </summary>
    public partial class ProductListControl : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="ProductListControl"/> class.</summary>
        public ProductListControl()
        {
            InitializeComponent();
        }
        private void SelectedProduct_ProductChanged(object sender, RoutedEventArgs e)
        {
            // If DataContext is null or not a VM_ProductList, the selection is not passed on.
            var dataContext = base.DataContext as VM_ProductList;
            if (dataContext != null)
            {
                // No selection, or a row that is not a VM_eis_product, sets Product_Selected to
                // null.
                dataContext.Product_Selected = this.dataGrid.SelectedItem as VM_eis_product;
            }
        }
        #endregion
    }
}
