/*
 * Code-behind for a user control whose constructor only loads its XAML-defined layout.
 */
namespace EvraDor.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for NavigationListItemControl2.xaml
    /// </summary>
    public partial class NavigationListItemControl2 : UserControl
    {
        public NavigationListItemControl2()
        {
            InitializeComponent();
        }
    }
}
