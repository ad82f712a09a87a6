/*
 * Holds one bindable busy flag, ActivationIsRunning, for the support page; its setter returns
 * early on an equal value, so PropertyChanged fires only on a real change.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System.ComponentModel;
using System.Security.Cryptography;

namespace EvraDor.ViewModels
{
    public class VM_APP_Support : VM_APP_base
    {
        private bool activationIsRunning;

        public bool ActivationIsRunning
        {
            get { return activationIsRunning; }
            set
            {
                if (activationIsRunning == value) return;

                activationIsRunning = value;
                OnPropertyChanged("ActivationIsRunning");
            }
        }

        public VM_APP_Support()
        {
            var designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }
}
