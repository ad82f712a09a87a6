/*
 * Code-behind for a page that creates its own ClientMainWindowViewModel and makes it the
 * DataContext, so the bindings in the page's XAML resolve against that instance.
 * BtUpdateMoneyUsers_Click_1 forwards to updateMoneyUser.
 */
using EvraDor.DI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using EvraDor.ViewModels;

namespace EvraDor
{
    /// <summary>
    /// PageClient.xaml je interakční logika
    /// </summary>
    public partial class PageClient : Page
    {
        /// <summary>
        /// Each page instance gets its own view model; it is not taken from ViewModelLocator.
        /// </summary>
        private ClientMainWindowViewModel VM ;

        public PageClient()
        {
            InitializeComponent();
            VM = new ClientMainWindowViewModel();
            // Set after InitializeComponent, so the bindings built from the XAML pick up this view
            // model when the DataContext changes.
            this.DataContext = VM;

        }

      

        private void BtUpdateMoneyUsers_Click(object sender, RoutedEventArgs e)
        {

        }

        private void updateMoneyUser()
        {

        }

        private void BtUpdateMoneyUsers_Click_1(object sender, RoutedEventArgs e)
        {
            // The work goes through updateMoneyUser, so code outside this click handler can run
            // the same steps.
            updateMoneyUser();
        }

        private object _lock = new object();

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }


      

        private void BtUpdatePreActivates_Click(object sender, RoutedEventArgs e)
        {

        }

        private void BtPreActivateDelete_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Button1_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
