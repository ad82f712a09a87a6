/*
 * Adds no members to VM_APP_base, and constructing it only runs the base constructor.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.Synchronizator.Classes;
using EvraDor.Synchronizator.Models;
using System.ComponentModel;

namespace EvraDor.ViewModels {
    /// <summary>
    /// Stránka Odměny
    /// </summary>
    public class VM_APP_Rewards : VM_APP_base
    {

        public VM_APP_Rewards() : base()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
            }
        }




    }
}
