/*
 * Drives the synchronization page. A one-shot timer tick about 500 ms after construction runs
 * ExecuteSynchronizeAsync, which picks a sync mode from the selected user, activation state and
 * user type. With a selected user, it downloads that user's data, attaches it and migrates the EF
 * Core database. Without one, it fills free data, requests activation, or downloads the set that
 * fits the user type. The private database is flagged corrupted while it is written and marked OK
 * afterwards. downloadAll maps the mode to tables, fetches them and reports Progress.
 */
using EvraDor.Data;
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.Synchronizator.Classes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using OS_LandaTor_Dalteto;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.ViewModels
{
    public class VM_Synchronize : VM_base
    {
        private int _progress;

        public int Progress
        {
            get { return _progress; }
            set
            {
                if (_progress == value) return;

                _progress = value;
                OnPropertyChanged("Progress");
            }
        }

        private bool synchronizationIsRunning;

        public bool SynchronizationIsRunning
        {
            get { return synchronizationIsRunning; }
            set
            {
                if (synchronizationIsRunning == value) return;

                synchronizationIsRunning = value;
                OnPropertyChanged("SynchronizationIsRunning");
            }
        }
        /// <summary>
        /// DispatcherTimer raises Tick on the dispatcher thread, so a sync started from OnTimerTick
        /// begins on the UI thread.
        /// </summary>
        DispatcherTimer _timer = new DispatcherTimer();
        public VM_Synchronize()
        {
            var designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (!designMode)
            {
                SetTimerInterrupts();
            }
        }
        private void SetTimerInterrupts()
        {
            // The handler is attached in the same constructor call, before the dispatcher can
            // deliver a tick, so the first tick about 500 ms later runs OnTimerTick.
            _timer.IsEnabled = true;
            _timer.Interval = TimeSpan.FromMilliseconds(500);
            _timer.Tick += OnTimerTick;
        }

        private async void OnTimerTick(object? sender, EventArgs e)
        {
            // The timer is disabled before awaiting, so the sync starts once; otherwise every 500
            // ms tick would call ExecuteSynchronizeAsync again.
            _timer.IsEnabled = false;
            await ExecuteSynchronizeAsync();
        }

        public async Task SynchronizeAsync()
        {
            // This runs the same sequence on a thread-pool thread instead of starting it on the
            // dispatcher.
            await Task.Run(() => ExecuteSynchronizeAsync());
        }

        public async Task ExecuteSynchronizeAsync()
        {
            await RunCommandAsync(() => SynchronizationIsRunning, async () =>
            {
                // A non-null SelectedUser, chosen on the customer page, takes the user-data path;
                // a null one takes the free, activation or full path in the else branch.
                if (!object.Equals(null, DI.DI.VM_APP.SelectedUser))
                {
                    if (DI.DI.VM_APP.isActivated)
                    {
                        if (DI.DI.VM_APP.isLandatorUser)
                        {
                            // The admin databases are connected before validation and disconnected
                            // on both the success branch and the failed-validation branch.
                            OS_LandaTor_Dalteto.Synchronizator.Classes.DB.connectAdminDBs();
                            if (SG.init(ValidateExecute.ROAMING_DB))
                            {
                                //Uživatel má aktivní aplikaci a synchronizuji přiřaz. data tohoto uživatele
                                DB.SetDBCorupted(SE.DBType.PRIVATE_DATA);
                                // USER_DATA selects only tables targeting
                                // ADMIN_INDIVIDUAL__CLIENT_PRIVATE. With no connection,
                                // executeSync only sets App_Error, and the steps below still run.
                                await executeSync(SyncExecute.USER_DATA);
                                DB.SetDBOk(SE.DBType.PRIVATE_DATA);
                                DB.AttachIndividualToPrivate();
                                OS_LandaTor_Dalteto.Synchronizator.Classes.DB.disconnectAdminDBs();
                                using (var context = new ApplicationDBContext())
                                {
                                    // Migrate applies any pending EF Core migrations to
                                    // ApplicationDBContext's database before the Info page opens.
                                    context.Database.Migrate();
                                }
                                DI.DI.VM_APP.GoToPage(ApplicationPage.Info, null);
                            }
                            else
                            {
                                DI.DI.VM_APP.App_Error = "Nelze validovat databázi FREE";
                                OS_LandaTor_Dalteto.Synchronizator.Classes.DB.disconnectAdminDBs();
                            }
                        }
                        else
                        {
                            // These non-Landator and not-activated cases go to Error without
                            // setting App_Error here.
                            DI.DI.VM_APP.GoToPage(ApplicationPage.Error, null);
                        }
                    }
                    else
                    {
                        DI.DI.VM_APP.GoToPage(ApplicationPage.Error, null);
                    }
                }
                else
                {
                    // isActivated is read after setUsers and read again after setUsers is re-run,
                    // so a FREE fill that activates the application continues into the activated
                    // branch.
                    DI.DI.VM_APP.setUsers();
                    // The stored activation key goes through StringToMD5 and is sent to the hub
                    // together with the PC id hash.
                    string f = OS_LandaTor_Dalteto.G.GU.StringToMD5(DB.getActKey(SE.DBType.PRIVATE_DATA));
                    HUB.HUB.APP_HUB.CLI_2_HUB_Allowed(Security.pcIdHashString, f);
                    // bFilled records that the FREE tables were downloaded in this run, so the
                    // activated branch then fetches only the remaining sets.
                    bool bFilled = false;
                    if (!DI.DI.VM_APP.isActivated)
                    {
                        DB.SetDBCorupted(SE.DBType.PRIVATE_DATA);
                        await executeSync(SyncExecute.FREE);
                        DB.SetDBOk(SE.DBType.PRIVATE_DATA);
                        bFilled = true;
                        DI.DI.VM_APP.setUsers();
                    }
                    if (!DI.DI.VM_APP.isActivated)
                    {
                        // Still not activated after the fill, so an activation request for this PC
                        // id goes to the hub and the Activation page opens.
                        HUB.HUB.APP_HUB.CLI_2_HUB_RequestActivation(Security.pcIdHashString, "----", "Bez kódu");
                        DI.DI.VM_APP.GoToPage(ApplicationPage.Activation, null);
                    }
                    else
                    {
                        DB.SetDBCorupted(SE.DBType.PRIVATE_DATA);
                        try
                        {
                            if (DI.DI.VM_APP.isLandatorUser)
                            {
                                // For a Landator user, USER_SELECT follows a fresh fill, and
                                // FREE_AND_USER_SELECT otherwise adds the PUBLIC tables to the
                                // PRIVATE_ACTIVATED ones.
                                if (bFilled) //bylo čerstvé vytvoření databáze freecoudu
                                    await executeSync(SyncExecute.USER_SELECT);
                                else
                                    await executeSync(SyncExecute.FREE_AND_USER_SELECT);
                            }
                            else
                            {
                                // Only non-Landator users validate the roaming database before
                                // downloading.
                                if (!SG.init(ValidateExecute.ROAMING_DB))
                                {
                                    DI.DI.VM_APP.App_Error = "Nelze validovat databázi FREE";
                                    // Returns with the database still flagged corrupted.
                                    return;
                                }

                                // After a fresh fill, NON_FREE skips the PUBLIC tables just
                                // downloaded; otherwise FULL takes every non-Local table.
                                if (bFilled)
                                    //bylo čerstvé vytvoření databáze freecoudu
                                    await executeSync(SyncExecute.NON_FREE);
                                else
                                    await executeSync(SyncExecute.FULL);
                            }

                            // Public data is attached only when the chosen sync completed without
                            // throwing.
                            DB.AttachPublicToPrivate();
                        }
                        catch (Exception exc)
                        {
                            DI.DI.VM_APP.App_Error = exc.Message;
                            // Navigation is marshalled onto the UI dispatcher because
                            // SynchronizeAsync can run this on a thread-pool thread.
                            await Application.Current.Dispatcher.Invoke(async () =>
                            {
                                DI.DI.VM_APP.GoToPage(ApplicationPage.Error, null);
                            });
                            return;
                        }
                        // Both failures above return, so the database is marked OK only when the
                        // sync completed.
                        DB.SetDBOk(SE.DBType.PRIVATE_DATA);
                        // Landator users go on to choose a customer, and all other users go to
                        // Info.
                        if (DI.DI.VM_APP.isLandatorUser)
                        {
                            DI.DI.VM_APP.GoToPage(ApplicationPage.SelectCustomer, null);
                        }
                        else
                        {
                            DI.DI.VM_APP.GoToPage(ApplicationPage.Info, null);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns whether testActKeyFromHexString accepts the stored activation key; the two ids
        /// it outputs are not used.
        /// </summary>
        private bool isMultiUser()
        {
            string uid = "", did = "";
            return Security.testActKeyFromHexString(DB.getActKey(SE.DBType.PRIVATE_DATA), out uid, out did);
        }

        private async Task executeSync(SyncExecute exec)
        {
            // When the connectivity check fails, no download happens and only App_Error is set, so
            // the caller carries on with its next steps.
            bool bOnline = checkConnection();
            if (bOnline)
            {
                await downloadAll(exec);
            }
            else
            {
                DI.DI.VM_APP.App_Error = "Zkontrolujte připojení k internetu ! Nelze se ořipojit k serveru.";
            }
        }

        /// <summary>
        /// Online means the eis_eshop ID query returned at least one row. The table is cleared
        /// first, so rows left from an earlier check cannot count.
        /// </summary>
        private bool checkConnection()
        {
            ///Tak aplikace čte data ? Pokud ano je připojená na PK server a může normálně fungovat
            var _Table = SG.ExistujiciTabulky[APP_TABLES.eis_eshop];
            _Table.DBEvidioDataTable.Clear();
            string MessageProgres = "";
            checkTable(_Table, ref MessageProgres);
            return (_Table.DBEvidioDataTable.Rows.Count > 0);
        }

        private void checkTable(PogTableInfo _Table, ref string MessageProgres)
        {
            // A new Param is built for each call; the progress message filled by the query is not
            // read by checkConnection.
            Param p = new Param();
            DBEvidio.getEvidioTableIDs(_Table, p, ref MessageProgres);
        }

        /// <summary>
        /// Maps a sync mode to the non-Local tables it covers, with each key mapped to false. For
        /// example, FREE_AND_USER_SELECT keeps PUBLIC and PRIVATE_ACTIVATED tables, while FULL
        /// keeps every non-Local table whatever its target.
        /// </summary>
        private Dictionary<APP_TABLES, bool> GetTablesToSync(SyncExecute _syncToExecute)
        {
            var ret = new Dictionary<APP_TABLES, bool>();
            foreach (KeyValuePair<APP_TABLES, PogTableInfo> existujiciTabulka in SG.ExistujiciTabulky)
            {
                APP_TABLES table = existujiciTabulka.Key;
                PogTableInfo _Table = existujiciTabulka.Value;
                if (_Table.SyncType != SyncType.Local)
                {
                    switch (_syncToExecute)
                    {
                        case SyncExecute.FULL:
                            ret.Add(table, false);
                            break;
                        case SyncExecute.FREE:
                            if (_Table.DATA_Target == DATA_DBTarget.PUBLIC)
                                ret.Add(table, false);
                            break;
                        case SyncExecute.FREE_AND_USER_SELECT:
                            if (_Table.DATA_Target == DATA_DBTarget.PUBLIC
                             || _Table.DATA_Target == DATA_DBTarget.PRIVATE_ACTIVATED)
                                ret.Add(table, false);
                            break;
                        case SyncExecute.NON_FREE:
                            if (_Table.DATA_Target == DATA_DBTarget.PRIVATE_ACTIVATED
                             || _Table.DATA_Target == DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE)
                                ret.Add(table, false);
                            break;
                        case SyncExecute.USER_SELECT:
                            if (_Table.DATA_Target == DATA_DBTarget.PRIVATE_ACTIVATED)
                                ret.Add(table, false);
                            break;
                        case SyncExecute.USER_DATA:
                            if (_Table.DATA_Target == DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE)
                                ret.Add(table, false);
                            break;
                        // Any mode not listed above throws.
                        default: throw new Exception("Unexpected exception 1");
                    }
                }
            }
            return ret;
        }

        private async Task downloadAll(SyncExecute _syncToExecute)
        {
            var ToDoTables = GetTablesToSync(_syncToExecute);
            var DownloadedTables = new Dictionary<APP_TABLES, int>();
            int iLastCount = -1;
            DB.SyncStatus = SyncStatusType.Corrupt;
            int iTableCount = ToDoTables.Count;
            // This is an integer step per table: 7 tables give 100 / 7 = 14, so Progress shows at
            // most 6 * 14 = 84 during the loop. Zero tables make this division throw
            // DivideByZeroException.
            int iAdd = 100 / iTableCount;
            Progress = 0;
            int i = 0;
            // For example, with 4 tables of which 3 are Synced, pass one moves the count from 0 to
            // 3. Pass two starts with iLastCount = 3, adds none and ends the loop, since the count
            // still equals iLastCount.
            while (DownloadedTables.Count != ToDoTables.Count
                && iLastCount != DownloadedTables.Count
                )
            {
                iLastCount = DownloadedTables.Count;
                foreach (KeyValuePair<APP_TABLES, bool> kvp in ToDoTables)
                {
                    var _Table = SG.ExistujiciTabulky[kvp.Key];
                    i = DownloadedTables.Count();
                    // Progress reflects tables finished before this one, so it trails the work by
                    // one step.
                    Progress = i * iAdd;
                    // Awaiting the delay yields between tables, which lets bound Progress updates
                    // render when this runs on the UI thread.
                    await Task.Delay(30);
                    // Only Synced tables are fetched; other types never reach DownloadedTables,
                    // so their presence ends the loop by the no-progress rule.
                    if (_Table.SyncType == SyncType.Synced
                        )
                    {
                        APP_TABLES eTable = kvp.Key;
                        if (!DownloadedTables.ContainsKey(_Table.Table))
                        {
                            int iDownloadCount = 0;
                            mSync.SyncDownloadTable(_Table, ref iDownloadCount);
                            // sysfiles is downloaded again while the last call reported a positive
                            // count, so it is fetched in rounds until a call returns zero; other
                            // tables take one call.
                            while (eTable == APP_TABLES.sysfiles && iDownloadCount > 0)
                            {
                                mSync.SyncDownloadTable(_Table, ref iDownloadCount);
                            }
                            DownloadedTables.Add(eTable, 0);
                        }
                    }
                }
            }
            // Status becomes OK only when the loop exits normally; an exception from a download
            // leaves it Corrupt.
            DB.SyncStatus = SyncStatusType.OK;
        }
    }
}
