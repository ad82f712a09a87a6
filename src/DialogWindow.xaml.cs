/*
 * A dialog window whose view model is set through the ViewModel property.
 */
using EvraDor.WPFViewModels;
using System.Windows;
using System.Windows.Controls;

namespace EvraDor
{
    /// <summary>
    /// Interaction logic for DialogWindow.xaml
    /// </summary>
    public partial class DialogWindow : Window
    {

        private DialogWindowViewModel mViewModel;

        public DialogWindowViewModel ViewModel
        {
            get { return mViewModel; }
            // Assigning a view model also makes it the DataContext, so bindings switch to the new
            // instance.
            set
            {
                mViewModel = value;
                this.DataContext = mViewModel;
            }

           
        }
        public DialogWindow()
        {
            InitializeComponent();
        }
    }

   
}
