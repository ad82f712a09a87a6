namespace EvraDor.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FilterListItem.xaml
    /// </summary>
    public partial class FilterListItemControl : Button
    {
        public FilterListItemControl()
        {
            // Loads the XAML layout; as a Button, click and command behaviour come from the base
            // class.
            InitializeComponent();
        }
    }
}
