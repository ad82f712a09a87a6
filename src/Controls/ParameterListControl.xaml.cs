/*
 * Code-behind for a parameter list user control; its constructor only loads the layout defined in
 * XAML.
 */
using EvraDor.ViewModels;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace EvraDor.Controls
{
    /// <summary>
    /// Interaction logic for ParameterListControl.xaml
    /// </summary>
    public partial class ParameterListControl : UserControl
    {
        public ParameterListControl()
        {
            InitializeComponent();
        }
    }
}
