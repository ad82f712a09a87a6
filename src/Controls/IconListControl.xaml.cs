/*
 * Code-behind for a user control; its constructor only loads the layout defined in XAML.
 */
namespace EvraDor.Controls
{
    using System.Collections.Concurrent;

    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for IconList.xaml
    /// </summary>
    public partial class IconListControl : UserControl
    {
        public IconListControl()
        {
            InitializeComponent();
        }
    }

}
