/*
 * Declares the view model for the undelivered page, which adds no members of its own to
 * VM_APP_base.
 */
namespace EvraDor.ViewModels
{
    public class VM_APP_Undelivered : VM_APP_base
    {
        public VM_APP_Undelivered()
        {
            var designMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
        }
    }
}
