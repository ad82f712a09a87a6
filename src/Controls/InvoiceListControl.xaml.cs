namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for InvoiceListControl.xaml
    /// </summary>
    public partial class InvoiceListControl : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="InvoiceListControl"/> class.</summary>
        public InvoiceListControl()
        {
            // Only loads the XAML layout; no other setup runs here, so the list gets its data
            // through the DataContext.
            InitializeComponent();
        }
        #endregion
    }
}
