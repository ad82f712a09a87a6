/*
 * Code-behind for a user control; its constructor only loads the XAML-defined layout and adds no
 * logic.
 */
namespace EvraDor.Controls
{
    using EvraDor.ViewModels;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Interaction logic for FilterList.xaml
    /// </summary>
    public partial class FilterListControl : UserControl
    {
        public FilterListControl()
        {
            InitializeComponent();
        }
    }
}
