/*
 * Exposes the proxy setting for binding; LoadAsync reads it from the private database and sets
 * IgnoreProxy, which raises the change notification.
 */
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using OS_LandaTor_Dalteto.ViewModels;
using System.Threading.Tasks;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.ViewModels
{
    /// <summary>
    /// The application's settings, loaded when the settings menu opens.
    /// </summary>
    public class SettingsViewModel : VM_base
    {
        private bool _IgnoreProxy;
        public bool IgnoreProxy { get { return _IgnoreProxy; } set { _IgnoreProxy = value; OnPropertyChanged("IgnoreProxy"); } }

        /// <summary>
        /// Runs synchronously and returns a finished task, so callers can await it.
        /// </summary>
        public Task LoadAsync()
        {
            IgnoreProxy = DB.getIgnoreProxy(DBType.PRIVATE_DATA);
            return Task.CompletedTask;
        }
    }
}
