/*
 * Gives the error page two commands that both end this process and launch the program's executable
 * again. Restart relaunches plainly, and Reset also passes a switch asking the new instance to
 * reset its databases. Each command hops onto the UI dispatcher and calls RestartOrReset. That
 * method releases the application's single-instance mutex, starts a hidden cmd.exe that waits
 * about a second before starting the executable, and then kills the current process.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace EvraDor.ViewModels
{
    public class VM_Error : VM_base
    {
        /// <summary>
        /// These name RestartOrReset's argument: true appends the database-reset switch and false
        /// only relaunches.
        /// </summary>
        const bool bDeleteDatabaseAndRestart = true;
        const bool bRestart = false;
        private ICommand app_restart;

        public ICommand App_Restart
        {
            get { return app_restart; }
            set
            {
                if (object.Equals(app_restart, value)) return;
                app_restart = value;
                OnPropertyChanged("App_Restart");
            }
        }
        private ICommand app_reset;

        public ICommand App_Reset
        {
            get { return app_reset; }
            set
            {
                if (object.Equals(app_reset, value)) return;
                app_reset = value;
                OnPropertyChanged("App_Reset");
            }
        }
        public VM_Error()
        {
            App_Restart = new RelayCommand(async () => await _App_Restart());
            App_Reset = new RelayCommand(async () => await _App_Reset());
        }
        public async Task _App_Restart()
        {
            await Application.Current.Dispatcher.Invoke(async () =>
            {
                RestartOrReset(bRestart);
            });
        }

        public async Task _App_Reset()
        {
            await Application.Current.Dispatcher.Invoke(async () =>
            {
                RestartOrReset(bDeleteDatabaseAndRestart);
            });
        }

        private void RestartOrReset(bool bReset)
        {

            // Released before the relaunch so the new instance can take the single-instance mutex;
            // ReleaseMutex throws if the calling thread does not own it.
            DI.DI.VM_APP.SingleInstanceMutex.ReleaseMutex();
            ProcessStartInfo Info = new ProcessStartInfo();
            // cmd waits about one second via choice and then starts the program's executable
            // again, giving this process time to be killed first.
            Info.Arguments = "/C choice /C Y /N /D Y /T 1 & START \"\" \"" + Environment.ProcessPath + "\"";
            Info.WindowStyle = ProcessWindowStyle.Hidden;
            Info.CreateNoWindow = true;
            Info.FileName = "cmd.exe";
            // On reset the relaunched program gets "-resetdatabases".
            if (bReset)
                Info.Arguments += " -resetdatabases";
            Process.Start(Info);
            // Kill ends this process at once, so nothing after it runs, and the delayed start in
            // cmd launches the executable after this instance is gone.
            Process.GetCurrentProcess().Kill();
        }
    }
}
