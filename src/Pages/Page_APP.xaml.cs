/*
 * Code-behind for the main application page, typed to VM_APP_page through Page_base, which assigns
 * the view model in its constructor before InitializeComponent builds the XAML.
 */
using EvraDor.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP.xaml
    /// </summary>
    public partial class Page_APP : Page_base<VM_APP_page>
    {
        public Page_APP()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// Passing null here makes Page_base fall back to the same design-mode or service lookup
        /// that the parameterless constructor uses.
        /// </summary>
        public Page_APP(VM_APP_page specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }

        private void Bt1_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Bt2_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Bt3_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ctlTree_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }

}
