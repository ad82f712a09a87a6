/*
 * Exposes view models to XAML through one static Instance; each property reads its value from
 * DI.DI on every get, so the locator keeps no copies of its own.
 */
using EvraDor.DI;
using EvraDor.ViewModels;

namespace EvraDor
{
    public class ViewModelLocator
    {
        public static ViewModelLocator Instance { get; private set; } = new ViewModelLocator();

        public VM_Application ApplicationViewModel { get { return DI.DI.VM_APP; } }

        public VM_NavigationList VM_Navigation { get { return DI.DI.VM_NAV; } }

        public SettingsViewModel SettingsViewModel {
            get
            {
                return DI.DI.ViewModelSettings;
            }
        }
    }
}
