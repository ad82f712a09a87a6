/*
 * Base view model for the application pages, holding Code, ActivationIsRunning and a set of
 * commands bound to the shared DI.DI.VM_APP. The constructor wraps each To…Async and Dev…Async
 * method in a RelayCommand. The navigation methods all go through SwitchPageIfDifferent, which
 * leaves the page alone when it is already the target. Dev1–Dev4 are virtual and do nothing here,
 * and the two search hooks from VM_Datagrid_base complete at once; VM_APP_page overrides
 * Dev1CommandAsync and both hooks. Each property setter follows one pattern: compare with the
 * stored value, return on no change, otherwise store and raise PropertyChanged.
 */
using EvraDor.DataModels;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using EvraDor.DI;

namespace EvraDor.ViewModels
{
    public class VM_APP_base : VM_Datagrid_base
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
                // Ordinal comparison: a value that differs only in letter case counts as a change,
                // and two nulls are equal, so no event is raised.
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
                // Setting the flag to the value it already has raises no event, so listeners see
                // only real transitions.
                if (_ActivationIsRunning == value)
                    return;
                _ActivationIsRunning = value;
                OnPropertyChanged(nameof(ActivationIsRunning));
            }
        }


        private ICommand _ToOrderCommand;
        public ICommand ToOrderCommand
        {
            get => _ToOrderCommand;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the command's
                // own Equals, so reassigning the same command raises nothing.
                if (object.Equals(_ToOrderCommand, value))
                    return;
                _ToOrderCommand = value;
                OnPropertyChanged(nameof(ToOrderCommand));
            }
        }

        private ICommand _ToOrdersCommand;
        public ICommand ToOrdersCommand
        {
            get => _ToOrdersCommand;
            set
            {
                if (object.Equals(_ToOrdersCommand, value))
                    return;
                _ToOrdersCommand = value;
                OnPropertyChanged(nameof(ToOrdersCommand));
            }
        }

        private ICommand _ToContactsCommand;
        public ICommand ToContactsCommand
        {
            get => _ToContactsCommand;
            set
            {
                if (object.Equals(_ToContactsCommand, value))
                    return;
                _ToContactsCommand = value;
                OnPropertyChanged(nameof(ToContactsCommand));
            }
        }

        private ICommand _ToInvoicesCommand;
        public ICommand ToInvoicesCommand
        {
            get => _ToInvoicesCommand;
            set
            {
                if (object.Equals(_ToInvoicesCommand, value))
                    return;
                _ToInvoicesCommand = value;
                OnPropertyChanged(nameof(ToInvoicesCommand));
            }
        }

        private ICommand _ToRewardsCommand;
        public ICommand ToRewardsCommand
        {
            get => _ToRewardsCommand;
            set
            {
                if (object.Equals(_ToRewardsCommand, value))
                    return;
                _ToRewardsCommand = value;
                OnPropertyChanged(nameof(ToRewardsCommand));
            }
        }

        private ICommand _ToSortimentCommand;
        public ICommand ToSortimentCommand
        {
            get => _ToSortimentCommand;
            set
            {
                if (object.Equals(_ToSortimentCommand, value))
                    return;
                _ToSortimentCommand = value;
                OnPropertyChanged(nameof(ToSortimentCommand));
            }
        }

        private ICommand _ToSupportCommand;
        public ICommand ToSupportCommand
        {
            get => _ToSupportCommand;
            set
            {
                if (object.Equals(_ToSupportCommand, value))
                    return;
                _ToSupportCommand = value;
                OnPropertyChanged(nameof(ToSupportCommand));
            }
        }

        private ICommand _ToUndeliveredCommand;
        public ICommand ToUndeliveredCommand
        {
            get => _ToUndeliveredCommand;
            set
            {
                if (object.Equals(_ToUndeliveredCommand, value))
                    return;
                _ToUndeliveredCommand = value;
                OnPropertyChanged(nameof(ToUndeliveredCommand));
            }
        }

        //HACK: Generalni metody, ktere se prozatim nepouzivaji
        private ICommand _Dev1Command;
        public ICommand Dev1Command
        {
            get => _Dev1Command;
            set
            {
                if (object.Equals(_Dev1Command, value))
                    return;
                _Dev1Command = value;
                OnPropertyChanged(nameof(Dev1Command));
            }
        }

        private ICommand _Dev2Command;
        public ICommand Dev2Command
        {
            get => _Dev2Command;
            set
            {
                if (object.Equals(_Dev2Command, value))
                    return;
                _Dev2Command = value;
                OnPropertyChanged(nameof(Dev2Command));
            }
        }
        private ICommand _Dev3Command;
        public ICommand Dev3Command
        {
            get => _Dev3Command;
            set
            {
                if (object.Equals(_Dev3Command, value))
                    return;
                _Dev3Command = value;
                OnPropertyChanged(nameof(Dev3Command));
            }
        }
        private ICommand _Dev4Command;
        public ICommand Dev4Command
        {
            get => _Dev4Command;
            set
            {
                if (object.Equals(_Dev4Command, value))
                    return;
                _Dev4Command = value;
                OnPropertyChanged(nameof(Dev4Command));
            }
        }

        /// <summary>
        /// Every command field starts null, so each assignment below goes through its setter and
        /// raises PropertyChanged once.
        /// </summary>
        public VM_APP_base()
        {
            var _inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            // Each lambda calls its method only when the command runs, so every execution starts a
            // fresh navigation task.
            ToOrderCommand = new RelayCommand(async () => await ToOrderCommandAsync());
            ToOrdersCommand = new RelayCommand(async () => await ToOrdersCommandAsync());
            ToContactsCommand = new RelayCommand(async () => await ToContactsCommandAsync());
            ToInvoicesCommand = new RelayCommand(async () => await ToInvoicesCommandAsync());
            ToRewardsCommand = new RelayCommand(async () => await ToRewardsCommandAsync());
            ToSortimentCommand = new RelayCommand(async () => await ToSortimentCommandAsync());
            ToSupportCommand = new RelayCommand(async () => await ToSupportCommandAsync());
            ToUndeliveredCommand = new RelayCommand(async () => await ToUndeliveredCommandAsync());

            // These calls are virtual and resolved on the runtime object, so in VM_APP_page
            // Dev1Command runs the override that calls ReFill.
            Dev1Command = new RelayCommand(async () => await Dev1CommandAsync());
            Dev2Command = new RelayCommand(async () => await Dev2CommandAsync());
            Dev3Command = new RelayCommand(async () => await Dev3CommandAsync());
            Dev4Command = new RelayCommand(async () => await Dev4CommandAsync());
        }

        /// <summary>
        /// Default handler only awaits a 1 ms delay, so the command has no visible effect unless a
        /// derived page overrides it.
        /// </summary>
        public virtual async Task Dev1CommandAsync()
        {
            await Task.Delay(1);
        }
        public virtual async Task Dev2CommandAsync()
        {
            await Task.Delay(1);

        }
        public virtual async Task Dev3CommandAsync()
        {
            await Task.Delay(1);
        }
        public virtual async Task Dev4CommandAsync()
        {
            await Task.Delay(1);

        }

        /// <summary>
        /// Reads CurrentPage from the shared DI.DI.VM_APP and calls GoToPage only when it differs,
        /// so pressing the button of the page already shown does not call GoToPage again.
        /// </summary>
        private void SwitchPageIfDifferent(ApplicationPage _page)
        {
            if (DI.DI.VM_APP.CurrentPage != _page)
                DI.DI.VM_APP.GoToPage(_page);
        }
        /// <summary>
        /// Act as changing the objednavka page do nakupu
        /// </summary>
        public async Task ToOrderCommandAsync()
        {
            // The page switch runs synchronously before the first await, and the 1 ms delay is the
            // method's only awaited step.
            SwitchPageIfDifferent(ApplicationPage.APP_Order);
            await Task.Delay(1);

        }
        /// <summary>
        /// Act as changing the objednavka page "Moje nakupy"
        /// </summary>
        public async Task ToOrdersCommandAsync()
        {
            // Same pattern: switch to the orders list if it is not shown, then the short delay.
            SwitchPageIfDifferent(ApplicationPage.APP_Orders);
            await Task.Delay(1);

        }
        /// <summary>
        /// Act as changing the page do podpory kontakty
        /// </summary>
        public async Task ToContactsCommandAsync()
        {
            SwitchPageIfDifferent(ApplicationPage.APP_Contacts);
            await Task.Delay(1);

        }
        /// <summary>
        /// Act as changing the object page - vystavene faktury
        /// </summary>
        public async Task ToInvoicesCommandAsync()
        {
            SwitchPageIfDifferent(ApplicationPage.APP_Invoices);
            await Task.Delay(1);

        }
        /// <summary>
        /// Same switch-then-delay pattern for the rewards page.
        /// </summary>
        public async Task ToRewardsCommandAsync()
        {
            SwitchPageIfDifferent(ApplicationPage.APP_Rewards);
            await Task.Delay(1);

        }
        public async Task ToSortimentCommandAsync()
        {
            SwitchPageIfDifferent(ApplicationPage.APP_Sortiment);
            await Task.Delay(1);

        }
        public async Task ToSupportCommandAsync()
        {
            SwitchPageIfDifferent(ApplicationPage.APP_Support);
            await Task.Delay(1);

        }
        /// <summary>
        /// Same switch-then-delay pattern, here for the undelivered page.
        /// </summary>
        public async Task ToUndeliveredCommandAsync()
        {
            SwitchPageIfDifferent(ApplicationPage.APP_Undelivered);
            await Task.Delay(1);

        }

        /// <summary>
        /// With no search of its own, both hooks return an already completed task; VM_APP_page
        /// replaces them with filtering of its product view.
        /// </summary>
        protected override Task _Search_Reset()
        {
            return Task.CompletedTask;
        }

        protected override Task _Search_Execute()
        {
            return Task.CompletedTask;
        }
    }
}
