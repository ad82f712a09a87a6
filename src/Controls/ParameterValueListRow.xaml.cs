namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using EvraDor.ViewModels.Classes;
    using EvraDor.ViewModels.IconList;
    using System.Windows;
    using System.Windows.Controls;
    using EvraDor.Classes;
    using OS_LandaTor_Dalteto.ViewModels.Classes;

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
