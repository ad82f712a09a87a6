namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for OrderListControl.xaml
    /// </summary>
    public partial class OrderListControl : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="OrderListControl"/> class.</summary>
        public OrderListControl()
        {
            // Only loads the XAML layout; the order list declares no properties or handlers, so it
            // gets its data through the DataContext.
            InitializeComponent();
        }
        #endregion
    }
}
