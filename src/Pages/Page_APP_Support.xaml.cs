/*
 * Code-behind for the support page; Page_base chooses the VM_APP_Support view model, taking the
 * argument if given, else a resolved or newly created one.
 */
using EvraDor.Controls;
using EvraDor.ViewModels;
using System.Windows;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Support.xaml
    /// </summary>
    public partial class Page_APP_Support : Page_base<VM_APP_Support>
    {
        public Page_APP_Support()
        {
            InitializeComponent();   
        }

        public Page_APP_Support(VM_APP_Support specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }

}
