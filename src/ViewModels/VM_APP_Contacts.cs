/*
 * Page view model that adds nothing to VM_APP_base, so it inherits its navigation commands and
 * search hooks unchanged.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using OS_LandaTor_Dalteto.ViewModels;
using System.ComponentModel;

namespace EvraDor.ViewModels
{
    public class VM_APP_Contacts : VM_APP_base
    {      
        
        public VM_APP_Contacts()
        {
            var _inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
        
    }
}
