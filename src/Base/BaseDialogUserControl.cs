using EvraDor.ViewModels;
using EvraDor.WPFViewModels;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace EvraDor
{
    /// <summary>
    /// A user control shown as the content of its own DialogWindow.
    /// </summary>
    public class BaseDialogUserControl : UserControl
    {
        private DialogWindow mDialogWindow;

        public string Title { get; set; }

        public BaseDialogUserControl()
        {
            mDialogWindow = new DialogWindow();
            mDialogWindow.ViewModel = new DialogWindowViewModel(mDialogWindow);
        }

        /// <summary>
        /// Shows the dialog with the view model as its data context; ends when it is closed.
        /// </summary>
        public Task ShowDialog<T>(T viewModel) where T : BaseDialogViewModel
        {
            var tcs = new TaskCompletionSource<bool>();

            Application.Current.Dispatcher.Invoke(() =>
            {
                try
                {
                    mDialogWindow.ViewModel.Title = viewModel.Title ?? Title;
                    mDialogWindow.ViewModel.Content = this;
                    DataContext = viewModel;
                    mDialogWindow.Owner = Application.Current.MainWindow;
                    mDialogWindow.ShowDialog();
                }
                finally
                {
                    tcs.TrySetResult(true);
                }
            });

            return tcs.Task;
        }
    }
}
