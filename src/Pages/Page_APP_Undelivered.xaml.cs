/*
 * Code-behind for the undelivered page; its two constructors differ only in whether Page_base
 * receives a VM_APP_Undelivered instance or resolves one itself.
 */
using EvraDor.Controls;
using EvraDor.ViewModels;
using System.Windows;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Undelivered.xaml
    /// </summary>
    public partial class Page_APP_Undelivered : Page_base<VM_APP_Undelivered>
    {
        public Page_APP_Undelivered()
        {
            InitializeComponent();   
        }

        public Page_APP_Undelivered(VM_APP_Undelivered specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }

}
