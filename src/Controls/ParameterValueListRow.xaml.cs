namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ParameterValueListRow.xaml
    /// </summary>
    public partial class ParameterValueListRow : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="ParameterValueListRow"/> class.</summary>
        public ParameterValueListRow()
        {
            // Only loads the XAML layout for one row; the row adds no code-behind logic.
            InitializeComponent();
        }
        #endregion

    }
}
