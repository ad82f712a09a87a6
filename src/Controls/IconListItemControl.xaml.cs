namespace EvraDor.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for IconListItem.xaml
    /// </summary>
    public partial class IconListItemControl : UserControl
    {
        public IconListItemControl()
        {
            // Loads the XAML layout; named elements are null until this call returns.
            InitializeComponent();
        }
    }
}
