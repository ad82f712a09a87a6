/*
 * Backs the info page with one OK command that navigates to the APP_Sortiment page. The navigation
 * runs inside RunCommandAsync, keyed on SelectionIsRunning, whose setter raises PropertyChanged
 * only when the value changes. The constructor wires OKCommand, so a binding finds a command as
 * soon as the view model exists.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace EvraDor.ViewModels
{
    public class VM_Info : VM_base
    {
        private bool selectionIsRunning;

        public bool SelectionIsRunning
        {
            get { return selectionIsRunning; }
            set
            {
                if (selectionIsRunning == value) return;

                selectionIsRunning = value;
                OnPropertyChanged("SelectionIsRunning");
            }
        }
        public async Task _OKCommand()
        {
            await RunCommandAsync(() => SelectionIsRunning, async () =>
            {
                DI.DI.VM_APP.GoToPage(DataModels.ApplicationPage.APP_Sortiment, null);
            });
        }
        private ICommand okCommand;

        public ICommand OKCommand
        {
            get { return okCommand; }
            set
            {
                if (object.Equals(okCommand, value)) return;
                okCommand = value;
                OnPropertyChanged("OKCommand");
            }
        }
        public VM_Info()
        {
            // The async lambda awaits _OKCommand, so the command itself returns before the
            // navigation completes.
            OKCommand = new RelayCommand(async () => await _OKCommand());
        }
    }
}
