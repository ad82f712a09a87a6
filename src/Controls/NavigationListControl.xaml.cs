namespace EvraDor.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for NavigationListControl.xaml
    /// </summary>
    public partial class NavigationListControl : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="NavigationListControl"/> class.</summary>
        public NavigationListControl()
        {
            // Only loads the XAML layout; this control adds no properties or handlers.
            InitializeComponent();
        }
        #endregion
    }
}
