/*
 * Code-behind for the assortment page, bound to VM_APP_Sortiment through Page_base before
 * InitializeComponent runs.
 */
using System.Windows;
using EvraDor.Controls;
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Sortiment.xaml
    /// </summary>
    public partial class Page_APP_Sortiment : Page_base<VM_APP_Sortiment>
    {
        public Page_APP_Sortiment()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// A null argument is allowed: Page_base then creates the view model in design mode or asks
        /// Dna.Framework.Service for it.
        /// </summary>
        public Page_APP_Sortiment(VM_APP_Sortiment specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }

        private void Bt1_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Bt2_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ctlTree_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }

}
