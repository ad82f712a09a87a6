/*
 * Starts the application in a fixed order. AppCenter analytics and crash reporting are started
 * first, and the command line is scanned for "-resetdatabases". ApplicationSetupAsync then runs
 * the setup chain before any window exists: it picks a configuration, starts the hub, builds the
 * Dna framework and calls MM_START. MM_START takes a per-path single-instance mutex and then
 * initializes the databases and security one step at a time. Any failing step sets the shared
 * Error flag and stops the chain, and OnStartup reads that flag to open either the Error page or
 * the Synchronize page.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.HUB;
using EvraDor.Synchronizator.Classes;
using Dna;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace EvraDor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    { void ShowMainWindow(object sender, StartupEventArgs e)
        {
            // The switch must match exactly, including case; giving it more than once has the same
            // effect as giving it once.
            bool bMinimized = false;
            for (int j = 0; j != e.Args.Length; ++j)
            {
                if (e.Args[j] == "/StartMinimized")
                {
                    bMinimized = true;
                }
            }
            MainWindow wnd = new MainWindow();

            if (bMinimized)
            {
                wnd.WindowState = WindowState.Minimized;
            }

            wnd.Show();
        }

        /// <summary>
        /// Set only by MM_START when a step fails, and read by OnStartup once the awaited setup has
        /// finished; nothing sets it back to false.
        /// </summary>
        bool Error = false;

        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Microsoft.AppCenter.AppCenter.Start("YOUR_APPCENTER_APP_SECRET",
                   typeof(Analytics), typeof(Crashes));

            bool bDeleteDatabase = false;
            for (int j = 0; j != e.Args.Length; ++j)
            {
                if (e.Args[j] == "-resetdatabases")
                {
                    bDeleteDatabase = true;
                }

            }
            

            // The window is created only after this await completes, so setup runs with no window
            // visible.
            await ApplicationSetupAsync(bDeleteDatabase);

            if (Error)
            {
                DI.DI.VM_APP.GoToPage(ApplicationPage.Error);
            }
            else
            {
                DI.DI.VM_APP.GoToPage(ApplicationPage.Synchronize);
            }

            // The page is selected on VM_APP before the window exists; ShowMainWindow shows it,
            // minimised with "/StartMinimized".
            ShowMainWindow(this, e);

        }
        private async Task ApplicationSetupAsync(bool bdeletedatabase)
        {
          
            OS_LandaTor_Dalteto.G.GC.Init(GE.ConfigType.Devel);

            await HUB.HUB.APP_HUB.HUB_Start();

            Dna.Framework.Construct<Dna.DefaultFrameworkConstruction>()
                .AddFileLogger("log.txt", flushAfterEntry: true)
                .AddFasettoWordViewModels()
                .AddFasettoWordClientServices()
                .Build();

            // Runs synchronously, after the hub has started and the framework has been built.
            MM_START(bdeletedatabase);
        }


        private void MM_START(bool bdeletedatabase)
        {

            // The mutex name is "BRAROVEL-" plus the MD5 hex of the executable path. Copies run
            // from different folders therefore get different names and do not block each other.
            String sMutexName = String.Empty;
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Assembly.GetExecutingAssembly().Location));
                StringBuilder sb = new StringBuilder();
                sb.Append("BRAROVEL-");
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
                sMutexName = sb.ToString();
            }

            bool firstApplicationInstance = false;

            // Stored on VM_APP.SingleInstanceMutex, so the mutex stays referenced while the app runs.
            DI.DI.VM_APP.SingleInstanceMutex = new System.Threading.Mutex(false, sMutexName, out firstApplicationInstance);

            // Waits up to 20 seconds for another process holding the same-named mutex to release
            // it; if the wait times out, the error text is set and no database is touched.
            if (!DI.DI.VM_APP.SingleInstanceMutex.WaitOne(20000))
            {
                Error = true;
                DI.DI.VM_APP.App_Error = "Jedna aplikace je už spuštěná!";
                return;
            }
            // Receives the "-resetdatabases" flag; each step below runs only if every earlier step
            // returned true.
            if (SC.init(GE.ConfigType.Devel, bdeletedatabase) == false)
            {
                Error = true;
                return;
            }
            
            HUB.HUB.APP_HUB.CLI_2_HUB_ConnectAsClient(Security.GetAppId());

            if (Security.Init(SG.Config.LockDatabases) == false)
            {
                Error = true;
                return;
            }


            if (OS_LandaTor_Dalteto.Synchronizator.Classes.DB.init() == false)
            {
                Error = true;
                return ;
            }

            // Both flags are set on SG.Config before SG.init runs.
            SG.Config.GetPDFInvoice = true;
            SG.Config.GetImage = true;

           

            if (SG.init(SE.ValidateExecute.STATIC_DB) == false)
            {
                Error = true;
                DI.DI.VM_APP.App_Error = "Nelze validovat databázi FREE";
                return ;
            }
            // Reads the proxy setting from the PRIVATE_DATA database, so it must come after
            // DB.init has succeeded.
            OS_LandaTor_Dalteto.Synchronizator.mSync.setIgnoreProxy(OS_LandaTor_Dalteto.Synchronizator.Classes.DB.getIgnoreProxy(SE.DBType.PRIVATE_DATA));
        }

     
      
       
    }
}
