/*
 * Code-behind for the contacts page; Page_base assigns a VM_APP_Contacts view model, either the
 * one passed in or one it resolves itself.
 */
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Contacts.xaml
    /// </summary>
    public partial class Page_APP_Contacts : Page_base<VM_APP_Contacts>
    {
        public Page_APP_Contacts()
        {
            InitializeComponent();   
        }

        public Page_APP_Contacts(VM_APP_Contacts specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }

}
