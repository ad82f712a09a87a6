namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ParameterValueListControl.xaml
    /// </summary>
    public partial class ParameterValueListControl : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="ParameterValueListControl"/> class.</summary>
        public ParameterValueListControl()
        {
            // Only loads the XAML layout; the control declares no properties or handlers, so its
            // data comes through the DataContext.
            InitializeComponent();
        }
        #endregion

    }
}
