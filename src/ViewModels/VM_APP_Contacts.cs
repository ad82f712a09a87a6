using EvraDor.DataModels;
using EvraDor.DI;
using OS_LandaTor_Dalteto.Tools;
using OS_LandaTor_Dalteto.ViewModels;
using System.ComponentModel;
using OS_LandaTor_Dalteto.Synchronizator.Classes.DBComm;
using OS_LandaTor_Dalteto.Synchronizator.Classes.AppServer;
using EvraDor.Synchronizator.Classes.AppServerCommunicator;

namespace EvraDor.ViewModels
{
    /// <summary>
    /// Contacts page with no state of its own; it uses only the navigation inherited from the base.
    /// </summary>
    public class VM_APP_Contacts : VM_APP_base
    {      
        
        public VM_APP_Contacts()
        {
            var _inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
        
    }
}
