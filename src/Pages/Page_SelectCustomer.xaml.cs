/*
 * Code-behind for the customer selection page; the VM_SelectCustomer view model comes from the
 * constructor argument or from Page_base's service lookup.
 */
using EvraDor.Controls;
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_SelectCustomer.xaml
    /// </summary>
    public partial class Page_SelectCustomer : Page_base<VM_SelectCustomer>
    {
        public Page_SelectCustomer()
        {
            InitializeComponent();
        }

        public Page_SelectCustomer(VM_SelectCustomer specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }        
}
