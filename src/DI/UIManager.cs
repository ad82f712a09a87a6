/*
 * Shows a message-box dialog on the WPF UI thread and returns a task that completes once the
 * dialog's own ShowDialog task finishes.
 */
using EvraDor.ViewModels;
using System.Threading.Tasks;
using System.Windows;

namespace EvraDor.DI
{
    public class UIManager : IUIManager
    {
        public Task ShowMessage(MessageBoxDialogViewModel viewModel)
        {
            var tcs = new TaskCompletionSource<bool>();

            Application.Current.Dispatcher.Invoke(async () =>
            {
                try
                {
                    var dlg = new Dialogs.DialogMessageBox();
                    await dlg.ShowDialog(viewModel);
                }
                finally
                {
                    // This runs in finally so the returned task completes even when creating or
                    // showing the dialog throws.
                    tcs.SetResult(true);
                }
            });

            return tcs.Task;
        }
    }
}
