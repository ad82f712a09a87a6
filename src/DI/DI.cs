/*
 * Static properties that give the rest of the app its services and view models. Each property asks
 * the Dna Framework service container for its type at the moment it is read; none stores the
 * result.
 */
using Dna;
using EvraDor.ViewModels;
using EvraDor.DataModels;

namespace EvraDor.DI
{
    public static class CoreDI
    {
        public static IFileManager FileManager => Framework.Service<IFileManager>();
        public static ITaskManager TaskManager => Framework.Service<ITaskManager>();
    }

    public static class DI
    {
        public static IUIManager UI => Framework.Service<IUIManager>();
        
        public static VM_Application VM_APP => Framework.Service<VM_Application>();

        public static VM_NavigationList VM_NAV => Framework.Service<VM_NavigationList>();
        public static VM_APP_Sortiment VM_SOR => Framework.Service<VM_APP_Sortiment>();
        public static VM_APP_Order VM_ORD => Framework.Service<VM_APP_Order>();
        public static VM_APP_Orders VM_ORS => Framework.Service<VM_APP_Orders>();

        public static SettingsViewModel ViewModelSettings => Framework.Service<SettingsViewModel>();

        /// <summary>
        /// Built here with new instead of being resolved through Framework.Service like VM_APP, and
        /// set to start on the APP_Sortiment page.
        /// </summary>
        public static VM_Application VM_APP_Instance = new VM_Application { CurrentPage = DataModels.ApplicationPage.APP_Sortiment };
    }
}
