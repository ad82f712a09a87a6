/*
 * Code-behind for the synchronization page; Page_base supplies the VM_Synchronize view model
 * before InitializeComponent loads the XAML.
 */
using EvraDor.Controls;
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_Synchronize.xaml
    /// </summary>
    public partial class Page_Synchronize : Page_base<VM_Synchronize>
    {
        public Page_Synchronize()
        {
            InitializeComponent();
        }

        public Page_Synchronize(VM_Synchronize specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }        
}
