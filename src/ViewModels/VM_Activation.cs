/*
 * Collects a four-character activation code one keystroke at a time and sends it through the hub.
 * Class handlers registered on every Window put a typed letter or digit into the first empty slot
 * and clear the last filled slot on Delete or Backspace. ActivateCommand calls ActivateAsync,
 * which joins the four slots and passes them with the PC hash string to the hub request inside
 * RunCommandAsync, together with the ActivationIsRunning flag. A slot holding "-" counts as empty.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.E;
using EvraDor.HUB;
using EvraDor.Models;
using EvraDor.Synchronizator.Classes;
using EvraDor.ViewModels;
using Brushes = System.Windows.Media.Brushes;
using ListBox = System.Windows.Controls.ListBox;
using OS_LandaTor_Dalteto.Models;
using OS_LandaTor_Dalteto.ViewModels;
using Microsoft.Extensions.Configuration;
using EvraDor.Synchronizator.Models;
using EvraDor.Views;

namespace EvraDor.ViewModels
{
    public class VM_Activation : VM_base
    {
        public string Code_1
        {
            get { return _code1; }
            set
            {
                if (string.Equals(_code1, value, StringComparison.Ordinal)) return;
                _code1 = value;
                OnPropertyChanged();
            }
        }

        public string Code_2
        {
            get { return _code2; }
            set
            {
                if (string.Equals(_code2, value, StringComparison.Ordinal)) return;
                _code2 = value;
                OnPropertyChanged();
            }
        }

        public string Code_3
        {
            get { return _code3; }
            set
            {
                if (string.Equals(_code3, value, StringComparison.Ordinal)) return;
                _code3 = value;
                OnPropertyChanged();
            }
        }

        public string Code_4
        {
            get { return _code4; }
            set
            {
                if (string.Equals(_code4, value, StringComparison.Ordinal)) return;
                _code4 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// "-" marks an empty slot, and both keyboard handlers test for it. A typed "-" can never
        /// fill a slot, because the character check accepts only ASCII letters and digits.
        /// </summary>
        private string _code1 = "-";
        private string _code2 = "-";
        private string _code3 = "-";
        private string _code4 = "-";

        private bool _actIsRunning;

        public bool ActivationIsRunning
        {
            get { return _actIsRunning; }
            set
            {
                if (_actIsRunning == value) return;
                _actIsRunning = value;
                OnPropertyChanged();
            }
        }


        private ICommand _ActivateCommand;

        public ICommand ActivateCommand
        {
            get { return _ActivateCommand; }
            set
            {
                if (Equals(_ActivateCommand, value)) return;
                _ActivateCommand = value;
                OnPropertyChanged();
            }
        }

        public VM_Activation()
        {
            // In the designer, no command is created and no keyboard handlers are registered, so
            // ActivateCommand stays null there.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                ActivateCommand = new RelayParameterizedCommand(async (parameter) => await ActivateAsync(parameter));
                keyboardcapturing();
            }
        }

        public async Task ActivateAsync(object parameter)
        {
            await RunCommandAsync(() => ActivationIsRunning,
                async () =>
                {
                    // The slots are joined in order: slots A, B, 1 and 2 send "AB12". A slot still
                    // holding "-" is joined as is, so a partial code sends something like "AB1-".
                    HUB.HUB.APP_HUB.CLI_2_HUB_RequestActivation(Security.pcIdHashString, Code_1 + Code_2 + Code_3 + Code_4,
                        "Hi there");
                });
        }

        /// <summary>
        /// Navigates to the customer selection page through the DI-held view model; the
        /// one-millisecond delay gives the async method something to await.
        /// </summary>
        public async Task RegisterAsync()
        {
            DI.DI.VM_APP.GoToPage(ApplicationPage.SelectCustomer, null);
            await Task.Delay(1);
        }

        private void keyboardcapturing()
        {
            // Registering on the Window type means key events from any window in the process reach
            // these handlers, not just the activation view.
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewTextInputEvent,
                new System.Windows.Input.TextCompositionEventHandler(PreviewTextInput));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.KeyUpEvent, new System.Windows.Input.KeyEventHandler(keyUp));
        }

        private void keyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Clears from the right, one slot per key press. With A, B, 1 and 2 filled, the first
            // Backspace resets Code_4 and the next resets Code_3. When every slot is already "-",
            // nothing changes.
            if (e.Key == Key.Delete || e.Key == Key.Back)
            {
                if (Code_4 != "-")
                {
                    Code_4 = "-";
                    return;
                }

                if (Code_3 != "-")
                {
                    Code_3 = "-";
                    return;
                }

                if (Code_2 != "-")
                {
                    Code_2 = "-";
                    return;
                }

                if (Code_1 != "-")
                {
                    Code_1 = "-";
                }
            }
        }

        private void PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Only the first character of the input is used, so pasting "ab" fills one slot with
            // "a". The pattern is checked against that single character, so "é" or "-" is ignored.
            if (e.Text?.Length > 0)
            {
                string c = e.Text.Substring(0, 1);
                var regex = new Regex("^[a-zA-Z0-9]*$");
                if (regex.IsMatch(c))
                {
                    if (Code_1 == "-")
                    {
                        Code_1 = e.Text.Substring(0, 1);
                        return;
                    }

                    if (Code_2 == "-")
                    {
                        Code_2 = e.Text.Substring(0, 1);
                        return;
                    }

                    if (Code_3 == "-")
                    {
                        Code_3 = e.Text.Substring(0, 1);
                        return;
                    }

                    // Once the first three slots are filled, each new character overwrites Code_4,
                    // so typing "ABCDE" leaves Code_4 as "E".
                    Code_4 = e.Text.Substring(0, 1);
                }
            }
        }
    }
}
