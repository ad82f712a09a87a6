namespace EvraDor.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for NavigationListItemControl3.xaml
    /// </summary>
    public partial class NavigationListItemControl3 : UserControl
    {
        #region Constructor 
        /// <summary>Initializes a new instance of the <see cref="NavigationListItemControl3"/> class.</summary>
        public NavigationListItemControl3()
        {
            // Loads the XAML layout; like the other navigation item variants, this one adds no
            // code-behind logic.
            InitializeComponent();
        }
        #endregion
    }
}
