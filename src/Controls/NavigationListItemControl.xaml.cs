/*
 * Code-behind for a navigation list item control; its constructor only loads the XAML layout and
 * adds no behaviour.
 */
namespace EvraDor.Controls
{
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for NavigationListItemControl.xaml
    /// </summary>
    public partial class NavigationListItemControl : UserControl
    {
        public NavigationListItemControl()
        {
            InitializeComponent();
        }
    }
}
