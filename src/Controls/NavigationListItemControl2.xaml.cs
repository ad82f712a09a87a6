namespace EvraDor.Controls
{
    using OS_LandaTor_Dalteto.ViewModels.Classes;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for NavigationListItemControl2.xaml
    /// </summary>
    public partial class NavigationListItemControl2 : UserControl
    {
        public NavigationListItemControl2()
        {
            // Loads the XAML layout for this variant of the navigation item.
            InitializeComponent();
        }
    }
}
