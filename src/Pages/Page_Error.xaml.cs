/*
 * Code-behind for the error page; Page_base sets its VM_Error view model, given or resolved,
 * before the XAML is loaded.
 */
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_Error.xaml
    /// </summary>
    public partial class Page_Error : Page_base<VM_Error>
    {
        public Page_Error()
        {
            InitializeComponent();
        }

        public Page_Error(VM_Error specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }
}
