/*
 * Code-behind for the info page; Page_base sets its VM_Info view model, given or resolved, before
 * the XAML is loaded.
 */
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_Info.xaml
    /// </summary>
    public partial class Page_Info : Page_base<VM_Info>
    {
        public Page_Info()
        {
            InitializeComponent();
        }

        public Page_Info(VM_Info specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }
    }
}
