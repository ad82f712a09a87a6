/*
 * Design-time navigation list. Its constructor points Items at the same List object that
 * C.VM_Navigation_KonfiguraceMenu.Items holds, so a preview shows that menu's entries. Each read
 * of Instance builds a new object.
 */
using OS_LandaTor_Dalteto.ViewModels;
using OS_LandaTor_Dalteto.G;
using static OS_LandaTor_Dalteto.G.GE;
using System.Windows;
using EvraDor.DataModels;
using EvraDor.DI;

namespace EvraDor.ViewModels
{
    public class DVM_NavigationList : VM_NavigationList
    {
        #region "Instance"

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static DVM_NavigationList Instance
        {
            get { return new DVM_NavigationList(); }
        }

        public DVM_NavigationList()
        {
            Items = C.VM_Navigation_KonfiguraceMenu.Items;
        }

        #endregion "Instance"
    }

}
