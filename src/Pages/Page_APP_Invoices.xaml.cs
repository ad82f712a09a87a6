/*
 * Code-behind for the invoices page; each constructor lets Page_base set a VM_APP_Invoices view
 * model first, then loads the XAML with InitializeComponent.
 */
using EvraDor.ViewModels;
using System.Windows;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Invoices.xaml
    /// </summary>
    public partial class Page_APP_Invoices : Page_base<VM_APP_Invoices>
    {
        public Page_APP_Invoices()
        {
            InitializeComponent();   
        }

        public Page_APP_Invoices(VM_APP_Invoices specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }

}
