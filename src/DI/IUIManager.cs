using EvraDor.ViewModels;
using System.Threading.Tasks;

namespace EvraDor.DI
{
    /// <summary>
    /// Shows dialogs to the user.
    /// </summary>
    public interface IUIManager
    {
        Task ShowMessage(MessageBoxDialogViewModel viewModel);
    }
}
