namespace EvraDor.Controls
{
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ParametrValueListItem.xaml
    /// </summary>
    public partial class ParametrValueListItem : UserControl
    {
        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="ParametrValueListItem"/> class.</summary>
        public ParametrValueListItem()
        {
            // Only loads the XAML layout for one item; the item adds no code-behind logic.
            InitializeComponent();
        }
        #endregion
    }
}
