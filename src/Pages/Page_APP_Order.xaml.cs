/*
 * Code-behind for the order page with a VM_APP_Order view model; the base constructor runs first,
 * so ViewModel is already set when InitializeComponent loads the XAML.
 */
using EvraDor.Controls;
using EvraDor.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Order.xaml
    /// </summary>
    public partial class Page_APP_Order : Page_base<VM_APP_Order>
    {
        public Page_APP_Order()
        {
            InitializeComponent();   
        }

        public Page_APP_Order(VM_APP_Order specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }

}
