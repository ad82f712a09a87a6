/*
 * Drives an activation screen whose navigation goes through the shared DI.DI.VM_APP instance. The
 * constructor wires OkCommand to OkAsync, which opens the customer selection page. ActivateAsync
 * waits and then opens the Info page, with ActivationIsRunning handed to RunCommandAsync as its
 * flag.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace EvraDor.ViewModels
{
    public class VM_APP_Actions : VM_base
    {

        private string _Code;
        /// <summary>
        /// Treti nezavisla data volby hodnot
        /// </summary>
        public string Code
        {
            get { return _Code; }
            set
            {
                // Ordinal comparison means a change only in letter case still counts as new and
                // raises PropertyChanged, while null replaced by null raises nothing.
                if (string.Equals(_Code, value, StringComparison.Ordinal))
                    return;
                _Code = value;
                OnPropertyChanged(nameof(Code));
            }
        }

        private bool _ActivationIsRunning;
        public bool ActivationIsRunning
        {
            get { return _ActivationIsRunning; }
            set
            {
                if (_ActivationIsRunning == value)
                    return;
                _ActivationIsRunning = value;
                OnPropertyChanged(nameof(ActivationIsRunning));
            }
        }

        private ICommand _OkCommand;
        public ICommand OkCommand
        {
            get => _OkCommand;
            set
            {
                if (object.Equals(_OkCommand, value))
                    return;
                _OkCommand = value;
                OnPropertyChanged(nameof(OkCommand));
            }
        }

        public VM_APP_Actions()
        {
            var _inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;


            // The lambda calls OkAsync anew on each execution of the command.
            OkCommand = new RelayCommand(async () => await OkAsync());
        }
        public async Task ActivateAsync(object parameter)
        {

            // RunCommandAsync gets a selector for ActivationIsRunning together with the
            // delay-then-navigate work.
            await RunCommandAsync(() => ActivationIsRunning, async () =>
            {
                // 5000 ms, so the Info page appears five seconds after activation starts.
                await System.Threading.Tasks.Task.Delay(5000);
                DI.DI.VM_APP.GoToPage(ApplicationPage.Info);
            });
        }

        public async Task OkAsync()
        {
            // Unlike the base page commands, this calls GoToPage without first checking the
            // current page.
            DI.DI.VM_APP.GoToPage(ApplicationPage.SelectCustomer);
            await Task.Delay(1);
        }
    }
}
