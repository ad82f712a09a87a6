/*
 * Code-behind for the rewards page whose button sends a data request to the hub; the view model is
 * set by Page_base before the XAML loads.
 */
using EvraDor.ViewModels;
using System.Windows;
using EvraDor.HUB;
using System.Threading.Tasks;
using EvraDor.Synchronizator.Classes;

namespace EvraDor.Pages
{
    /// <summary>
    /// Interaction logic for Page_APP_Rewards.xaml
    /// </summary>
    public partial class Page_APP_Rewards : Page_base<VM_APP_Rewards>
    {
        public Page_APP_Rewards()
        {
            InitializeComponent();   
        }

        public Page_APP_Rewards(VM_APP_Rewards specificViewModel) : base(specificViewModel)
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The request runs on a thread-pool task and is not awaited, so the UI thread does not
            // block; any exception it throws stays on the discarded task and never reaches this
            // handler.
            _ = Task.Run(() =>
             {
                 HUB.HUB.APP_HUB.CLI_2_HUB_RequestData(Security.GetAppId(), "asdfasdfasdfasfd");
             });
        }
    }

}
