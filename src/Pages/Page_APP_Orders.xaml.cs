/*
 * Code-behind for the orders list page; Page_base supplies the VM_APP_Orders view model, from the
 * argument or from its own fallback lookup.
 */
using EvraDor.Controls;
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Orders.xaml
    /// </summary>
    public partial class Page_APP_Orders : Page_base<VM_APP_Orders>
    {
        public Page_APP_Orders()
        {
            InitializeComponent();   
        }

        public Page_APP_Orders(VM_APP_Orders specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }

}
