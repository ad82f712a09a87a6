/*
 * Downloads server tables into a local database one table at a time and keeps a sync table that
 * pairs each server id and MD5 with a local id and MD5. SyncDownloadTable builds a per-table Param
 * filter from the signed-in user and config flags, then calls four private helpers in a fixed
 * order. refreshIsTableFromSyncTable drops local rows whose pairing no longer holds,
 * refreshSyncTableFromEvidio collects the server ids that are new or changed,
 * fillIsTableFromEvidioTable inserts or updates those rows locally, and fillSyncTableFromISTable
 * records the new MD5 pairs. Progress and message fields are shared static state that the caller
 * can poll while a sync runs. Param groups the filter conditions under integer codes and writes
 * them as XML arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Net.NetworkInformation;
using EvraDor.Synchronizator.Classes;
using System.Windows.Controls;
using System.Net.Http;
using System.Xml;
using SE = EvraDor.Synchronizator.Classes.SE;
using SG = EvraDor.Synchronizator.Classes.SG;
using System.Collections.Concurrent;
using System.Xml.Linq;
using Microsoft.AppCenter.Analytics;
using EvraDor.DI;
using System.Security.AccessControl;

namespace OS_LandaTor_Dalteto.Synchronizator {
    /// <summary>
    /// Static holder of the sync state; every field is shared by all callers, so only one sync
    /// should run at a time.
    /// </summary>
    public static class mSync {

        /// <summary>
        /// Filter codes used as the first argument of Param.AddCondition; constiDBEvidio is the
        /// code under which the changed server ids are collected.
        /// </summary>
        public const int constiDBEvidio = 0;
        public const int constiDBSync = 1;
        public const int constiDBIS = 2;
        /// <summary>
        /// Upper bound on how many sysfiles rows one SyncDownloadTable call fetches; the rest is
        /// reported through remaining.
        /// </summary>
        private const Int32 FilesTogetherCount = 50;
        private static string URL;
        private static PogTables AllPogTables;

        /// <summary>
        /// Progres is set from the background worker's percentage; Progres2 and Progres2Max count
        /// rows within the current step and are reset at the start of each table.
        /// </summary>
        public static Int32 Progres;
        public static Int32 Progres2;
        public static Int32 Progres2Max;
        /// <summary>
        /// Treated as true only for 30 seconds after ConnectionAvailableDateTime; see
        /// isConnectionAvailable.
        /// </summary>
        private static Boolean ConnectionAvailable;
        private static DateTime ConnectionAvailableDateTime;
        private static Boolean DatabaseValid;
        public static Int32 ErrorCode;


        /// <summary>
        /// Text for the UI. MessageDebug is rebuilt during SyncDownloadTable, and MessageProgres is
        /// passed by ref into the DBEvidio reads.
        /// </summary>
        public static string MessageProgres;
        public static string MessageDebug;
        public static string MessageError;
        private static bool bSingleUser;
        private static bool bIgnoreProxy;

        private static bool bAllowIgnoreProxyChange;

        /// <summary>
        /// Null until a worker is created, which isWorking treats as not working.
        /// </summary>
        private static BackgroundWorker _bw;
        public static string sError = "";

        static private string setConForAdminOrClient(string sDefault, string sForAdmin, string sForNonAdmin)
        {
            // Picks the filter value by role. If the app is not activated, sDefault is returned; a
            // user with isLandatorUser gets sForAdmin and anyone else gets sForNonAdmin. Both
            // values are evaluated by the caller before the call, whatever the role.
            var sReturn = sDefault;
            if (DI.VM_APP.isActivated)
            {
                if (!DI.VM_APP.isLandatorUser)
                {
                    sReturn = sForNonAdmin;
                }
                else
                {
                    sReturn = sForAdmin;
                }
            }
            return sReturn;
        }

        private const bool consDROPUNKNOWTABLES = false;

        /// <summary>
        /// Syncs one table from the server into the local database in a fixed order. First the
        /// stale sync rows and local rows are dropped. Then the changed ids are found by comparing
        /// MD5 checksums, only those rows are fetched, and the sync table is rewritten. Each write
        /// is followed by a read so that later steps see the stored state. For sysfiles, remaining
        /// is set to the number of changed files left for later calls.
        /// </summary>
        public static void SyncDownloadTable(PogTableInfo _Table, ref int remaining)
        {
            // Row counters start at zero for each table, so a polling UI sees progress for this
            // table only.
            Progres2 = 0;
            Progres2Max = 0;
            SQLExpression _expr = new SQLExpression();
            Param parm = new Param();
            PogTableInfo tmpTable = new PogTableInfo(SE.APP_TABLES.tmp);

            // The incoming debug text is kept as a prefix, so each step below replaces the
            // previous step label instead of appending to it.
            var sMessageDebug = MessageDebug;
            string sCon;
            // Adds a row filter for tables that must be limited to one customer, user or area.
            // Tables without a case get an empty Param, which EvaluateParamsToXml turns into no
            // arguments element.
            switch (_Table.Table)
            {
                case SE.APP_TABLES.eis_pricelist:
                    parm.AddCondition(0, 0, "eis_customerid", 0, "72");
                    break;
                case SE.APP_TABLES.eis_termofdelivery:
                    parm.AddCondition(0, 0, "eis_eshopid", 0, "1");
                    break;
                case SE.APP_TABLES.eis_eshop:
                    parm.AddCondition(0, 0, "Name", 0, "OS");
                    break;
                case SE.APP_TABLES.eis_customer:
                    // For eis_customer, eis_user and eis_contact, users with isLandatorUser get no
                    // condition, so all rows are read; any other user is limited to their own
                    // extid or company.
                    if (DI.VM_APP.isLandatorUser == false)
                    {
                        parm.AddCondition(0, 0, "company", 0, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                    }
                    break;
                case SE.APP_TABLES.agb_vrnbodovesety:
                    // Before activation csNOTEXISTS is used as the value, so these order, invoice
                    // and movement tables are filtered by a value that is meant to match no
                    // customer.
                    sCon = setConForAdminOrClient(OS_LandaTor_Dalteto.G.C.csNOTEXISTS, DI.VM_APP.SelectedUser?.EXTID_eis_customer, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                    parm.AddCondition(0, 0, "customerextid", 0, sCon);
                    break;
                case SE.APP_TABLES.eis_salesorder:
                    sCon = setConForAdminOrClient(OS_LandaTor_Dalteto.G.C.csNOTEXISTS, DI.VM_APP.SelectedUser?.EXTID_eis_customer, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                    parm.AddCondition(0, 0, "cus_company", 0, sCon);
                    break;
                case SE.APP_TABLES.eis_salesorderline:
                    sCon = setConForAdminOrClient(OS_LandaTor_Dalteto.G.C.csNOTEXISTS, DI.VM_APP.SelectedUser?.EXTID_eis_customer, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                    parm.AddCondition(0, 0, "varchar01", 0, sCon);
                    break;
                case SE.APP_TABLES.eis_salesinvoice:
                    sCon = setConForAdminOrClient(OS_LandaTor_Dalteto.G.C.csNOTEXISTS, DI.VM_APP.SelectedUser?.EXTID_eis_customer, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                    parm.AddCondition(0, 0, "cus_company", 0, sCon);
                    break;
                case SE.APP_TABLES.eis_user:
                    if (DI.VM_APP.isLandatorUser == false)
                    {
                        parm.AddCondition(0, 0, "extid", 0, DI.VM_APP.ActivatedUser.EXTID_eis_user);
                    }
                    break;
                case SE.APP_TABLES.eis_contact:
                    if (DI.VM_APP.isLandatorUser == false)
                    {
                        parm.AddCondition(0, 0, "extid", 0, DI.VM_APP.ActivatedUser.EXTID_eis_user);
                    }
                    break;
                case SE.APP_TABLES.agb_vrndealer:
                    string csMothercustomer = OS_LandaTor_Dalteto.G.C.csNOTEXISTS;
                    // With isLandatorUser set, a non-empty AdminOblast limits dealers by kod and
                    // an empty one leaves the table unfiltered; any other user is filtered by
                    // csNOTEXISTS.
                    if (DI.VM_APP.isLandatorUser)
                    {
                        if (DI.VM_APP.AdminOblast.Length > 0)
                        {
                            parm.AddCondition(0, 0, "kod", 0, DI.VM_APP.AdminOblast);
                        }
                    }
                    else
                    {
                        parm.AddCondition(0, 0, "kod", 0, csMothercustomer);
                    }
                    break;
                case SE.APP_TABLES.agb_vrnbodovycenik:
                    string csMothercustomerX = OS_LandaTor_Dalteto.G.C.csNOTEXISTS;
                    // Unlike setConForAdminOrClient, this reads SelectedUser without the
                    // null-conditional operator.
                    if (DI.VM_APP.isActivated)
                    {
                        if (!DI.VM_APP.isLandatorUser)
                        {
                            csMothercustomerX = DI.VM_APP.ActivatedUser.EXTID_eis_customer;
                        }
                        else
                        {
                            csMothercustomerX = DI.VM_APP.SelectedUser.EXTID_eis_customer;
                        }
                    }
                    parm.AddCondition(0, 0, "mothercustomerextid", 0, csMothercustomerX);
                    break;
                case SE.APP_TABLES.sysfiles:
                    // Each attr_name gets its own condition code in filter 0, with contX counting
                    // up from 0.
                    if (DI.VM_APP.isLandatorUser)
                    {
                        Int32 contX = 0;
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnmain");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "image");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "napoveda");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bntop");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bntopfill");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottomfill");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottommiddle");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottomright");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottomleft");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnadvert");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "panelimage");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "panelrtf");
                    }
                    else
                    {
                        int contX = 0;
                        // The customer id condition is written with contX still at 0, so it shares
                        // condition code 0 with "bnmain" that follows.
                        if ((DI.VM_APP.isActivated) && (SG.Config.GetPDFInvoice))
                        {
                            parm.AddCondition(contX, 0, "attr_name", 0, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                        }
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnmain");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "image");
                        // The flags read here are the ones stored by SetUserCustomer.
                        if (SG.Config.GetImage)
                        {
                            parm.AddCondition(contX++, 0, "attr_name", 0, "soubor");
                        }
                        parm.AddCondition(contX++, 0, "attr_name", 0, "napoveda");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bntop");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bntopfill");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottomfill");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottommiddle");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottomright");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnbottomleft");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "bnadvert");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "panelimage");
                        parm.AddCondition(contX++, 0, "attr_name", 0, "panelrtf");
                    }
                    break;
                case SE.APP_TABLES.agb_vrnpohyb:
                    sCon = setConForAdminOrClient(OS_LandaTor_Dalteto.G.C.csNOTEXISTS, DI.VM_APP.SelectedUser?.EXTID_eis_customer, DI.VM_APP.ActivatedUser.EXTID_eis_customer);
                    parm.AddCondition(0, 0, "zakaznikosobaid", 0, sCon);
                    break;
            }

            // Fills _Table.DBEvidioMD5 with the server ids and checksums that match parm; the
            // steps below compare against this map.
            MessageDebug = sMessageDebug + " Čtení seznam ID ze serveru";
            DBEvidio.getEvidioTableIDs(_Table, parm, ref MessageProgres);
            var cntX2 = _Table.DBEvidioMD5.Count();

            MessageDebug = sMessageDebug + " Čtení ID ze sync";
            _Table.Datatable_SYNC_Read();

            MessageDebug = sMessageDebug + " Čtení z IS";
            _Table.Datatable_DATA_Read();

            // Cleans the local side first. It removes sync rows that no longer match and the local
            // rows left without a valid pairing, so that the server comparison afterwards sees
            // only reliable pairs.
            refreshIsTableFromSyncTable(ref _Table);

            MessageDebug = sMessageDebug + " Zápis IS";
            // Local data is written before the sync table, and both are read back so the next step
            // works on the stored rows.
            _Table.Datatable_DATA_Write();
            _Table.Datatable_SYNC_Write();

            MessageDebug = sMessageDebug + " Zápis Sync";
            _Table.Datatable_SYNC_Read();

            _Table.Datatable_SYNC_Read();
            _Table.Datatable_DATA_Read();


            // The next call fills valuesForUpdate with the ids under constiDBEvidio.
            Param valuesForUpdate = new Param();
            MessageDebug = sMessageDebug + " Test zda se bude aktualizovat";
            // Returns true when at least one server id is new or has a changed MD5; sync rows for
            // ids gone from the server are deleted inside it.
            var bValuesToUpdate = refreshSyncTableFromEvidio(ref _Table, ref valuesForUpdate);

            MessageDebug = sMessageDebug + " Zapis Sync";
            _Table.Datatable_SYNC_Write();
            _Table.Datatable_SYNC_Read();

            // Keeps the id list before valuesForUpdate is replaced; the two fill steps below use
            // it to pick the rows to touch.
            Param parClonesFromEvidio = valuesForUpdate;


            // Only sysfiles keeps the id list in valuesForUpdate. Other tables are fetched with
            // the table filter parm, while parClonesFromEvidio still keeps the id list.
            if (_Table.TableName != "sysfiles")
            {
                valuesForUpdate = new Param();
            }

            // When nothing changed, no data is fetched and remaining keeps the value the caller
            // passed in.
            if (bValuesToUpdate)
            {
                if (_Table.TableName == "sysfiles")
                {
                    // Files are fetched one id at a time, at most FilesTogetherCount per call. For
                    // example, 120 changed files give cnt 50 and remaining 70, so the caller has
                    // to call again for the rest.
                    var cnt = valuesForUpdate.GetConditionCount(constiDBEvidio, 0);
                    Dictionary<string, Int32> parFiles = new Dictionary<string, Int32>();
                    // The server data table is emptied so that it holds only the rows fetched one
                    // by one in the loop below.
                    _Table.DBEvidioDataTable.Clear();
                    if (cnt > FilesTogetherCount)
                    {
                        remaining = cnt - FilesTogetherCount;
                        cnt = FilesTogetherCount;
                    }
                    else
                    {
                        // All pending files fit in this call, so the caller is told none remain.
                        remaining = 0;
                    }

                    Progres2Max = cnt;
                    for (int iX = 0; iX < cnt; iX++)
                    {
                        Progres2 = iX;
                        MessageDebug = sMessageDebug + " Soubory " + iX.ToString() + "/" + (cnt).ToString();
                        if (remaining > 0)
                        {
                            MessageDebug = MessageDebug + " zbývá " + remaining.ToString();
                        }
                        // Reads the ids in the order they were collected; a later call starts
                        // again from a new comparison, and files stored in earlier calls now match
                        // their MD5 and drop out of the list.
                        var sid = valuesForUpdate.GetConditionValue(constiDBEvidio, 0, iX);
                        Param parX = new Param();
                        parX.AddCondition(0, 0, "id", 0, sid);
                        // Each file is read into a fresh copy of the table, and its rows are then
                        // appended to _Table's server data.
                        PogTableInfo dbSF = _Table.DBEvidioGenerateEvidioCopyObject();
                        string sErr = "";
                        DBEvidio.getEvidioTableData(dbSF, parX, ref sErr);
                        _Table.DBEvidioAddRowsFromThisTableToDBEvidio(dbSF);
                        // Dictionary.Add throws on a repeated key, so the same id appearing twice
                        // in the list would stop the loop.
                        parFiles.Add(sid, 0);
                    }
                }
                else
                {
                    // Reads the whole filtered table even when only some rows changed;
                    // fillIsTableFromEvidioTable then applies only the ids in parClonesFromEvidio.
                    MessageDebug = sMessageDebug + " Čtení ze serveru";
                    DBEvidio.getEvidioTableData(_Table, parm, ref MessageProgres);
                }


                MessageDebug = sMessageDebug + " Aktualizace dat";
                // A server id already mapped to a local id is updated in place, and any other id
                // is inserted as a new local row.
                fillIsTableFromEvidioTable(ref _Table, ref parClonesFromEvidio);

                var cnt4 = _Table.DATA.DataTable.Rows.Count;
                _Table.Datatable_DATA_Write();
                var cnt2 = _Table.DATA.DataTable.Rows.Count;
                _Table.Datatable_DATA_Read();
                var cnt3 = _Table.DATA.DataTable.Rows.Count;

                MessageDebug = sMessageDebug + " Aktualizace sync";
                // Runs after the data write and read, so the MD5 stored for the local side is
                // computed from the rows as they were saved.
                fillSyncTableFromISTable(ref _Table, ref parClonesFromEvidio);

                MessageDebug = sMessageDebug + " Zápis sync";
                _Table.Datatable_SYNC_Write();
                _Table.Datatable_SYNC_Read();

            }

        }
        /// <summary>
        /// The flag is stored both here and in DBEvidio; getIgnoreProxy reads the DBEvidio copy.
        /// </summary>
        public static void setIgnoreProxy(Boolean _ignoreProxy)
        {
            bIgnoreProxy = _ignoreProxy;
            DBEvidio.bIgnoreProxy = _ignoreProxy;
        }
        public static Boolean getIgnoreProxy()
        {
            return DBEvidio.bIgnoreProxy;
        }
        /// <summary>
        /// Config flags read by the sysfiles case of SyncDownloadTable. GetImage adds the "soubor"
        /// files, and GetPDFInvoice adds the customer's own files when the app is activated.
        /// </summary>
        public static void SetUserCustomer(Boolean _GetPDFInvoice, Boolean _GetImage)
        {
            SG.Config.GetImage = _GetImage;
            SG.Config.GetPDFInvoice = _GetPDFInvoice;

        }

        private static SQLExpression getSQLExpression_table
            (ref BGWorkerStatusParam _bwparam, ref PogTables _PogTables, PogTableInfo _Table)
        {
            SQLExpression _expr = new SQLExpression();
            // Visits child tables depth first through the same method, skipping names that are not
            // in _PogTables.
            foreach (var rel in _Table.ChildTables)
            {
                if (_PogTables.POGTables.ContainsKey(rel))
                {
                    var cTable = _PogTables.POGTables[rel];
                    getSQLExpression_table(ref _bwparam, ref _PogTables, cTable);
                }
            }

            if (_bwparam.DBFilters.ContainsKey(_Table.TableName))
            {

            }
            return null;
        }

        private static bool refreshSyncTableFromEvidio(ref PogTableInfo _Table, ref Param _param)
        {
            // Finds the server rows that must be fetched by comparing the stored server MD5 in
            // each sync row with the current one. For example, with server ids A:x, B:y and C:z
            // and sync rows A:x, B:old and D:w, row D is deleted, A is dropped as unchanged, and B
            // and C are added to _param.
            Dictionary<String, String> md5evidio = new Dictionary<String, String>();
            Dictionary<String, String> md5is = new Dictionary<String, String>();

            md5evidio = _Table.DBEvidioMD5Copy();
            _Table.DBISMD5Actualize();
            _Table.DBISMD5Copy();

            // Rows already marked Deleted by refreshIsTableFromSyncTable are skipped, because
            // reading their fields would throw.
            foreach (DataRow dtr in _Table.SYNC.DataTable.Rows)
            {
                if (dtr.RowState != DataRowState.Deleted)
                {
                    var evidiomd5 = dtr["evidiomd5"].ToString();
                    var ismd5 = dtr["ismd5"].ToString();
                    var evidioid = dtr["evidioid"].ToString();
                    var isid = dtr["isid"].ToString();

                    // The server no longer returns this id, so its pairing is dropped.
                    if (md5evidio.ContainsKey(evidioid) == false)
                    {
                        dtr.Delete();
                    }
                    else if (evidiomd5 == md5evidio[evidioid])
                    {
                        md5evidio.Remove(evidioid);
                    }
                }
            }
            // What is left is every server id that has no sync row or has a changed MD5; each is
            // added under filter constiDBEvidio with condition code 0, the form that
            // GetParmDictionary and GetConditionValue read back.
            foreach (KeyValuePair<String, String> itm in md5evidio)
            {
                var etid = itm.Key;
                var emd5 = itm.Value;

                _param.AddCondition(constiDBEvidio, 0, "d", 3, etid);
            }

            // An empty result means the local table is already current for this filter.
            return md5evidio.Count > 0;
        }

        /// <summary>
        /// A sync row survives only if its local id still exists, its server id is still returned
        /// with the same MD5, and the local row's MD5 is still the one stored. Any other row is
        /// deleted. Each surviving pair removes its local id from md5is.
        /// </summary>
        private static bool refreshIsTableFromSyncTable(ref PogTableInfo _Table)
        {
            Dictionary<String, String> md5is = new Dictionary<String, String>();

            _Table.DBISMD5Actualize();
            md5is = _Table.DBISMD5Copy();

            // This map is only read, so the duplicate-id branch further down is decided by
            // ContainsKey on an empty map.
            Dictionary<String, Int32> values = new Dictionary<String, Int32>();

            // Check sync table for indexes invalidation
            foreach (DataRow dtr in _Table.SYNC.DataTable.Rows)
            {
                var evidioid = dtr["evidioid"].ToString();
                if (!Object.Equals(evidioid, null))
                {
                    if (values.ContainsKey(evidioid) == false)
                    {
                        var ismd5 = dtr["ismd5"].ToString();
                        var evidiomd5 = dtr["evidiomd5"].ToString();
                        var isid = dtr["isid"].ToString();
                        // A local row changed since the last sync (its ismd5 mismatch below) also
                        // loses its sync row; refreshSyncTableFromEvidio then sees the id as
                        // missing and fetches it again.
                        if (md5is.ContainsKey(isid) == false)
                        {
                            dtr.Delete();
                        }
                        else if (_Table.DBEvidioMD5.ContainsKey(evidioid))
                        {
                            if (evidiomd5 == _Table.DBEvidioMD5[evidioid])
                            {
                                if (ismd5 == md5is[isid])
                                {
                                    md5is.Remove(isid);
                                }
                                else
                                {
                                    dtr.Delete();
                                }
                            }
                            else
                            {
                                dtr.Delete();
                            }
                        }
                        else
                        {
                            dtr.Delete();
                        }
                    }
                    else
                    {
                        dtr.Delete();
                    }
                }
                else
                {
                    dtr.Delete();
                }
            }

            // Ids still in md5is are local rows with no valid pairing. For example, with local ids
            // 1, 2 and 3, a valid pair for 1 and a changed server MD5 for 2, local rows 2 and 3
            // are deleted here and fetched again later if the server still has them.
            if (md5is.Count > 0)
            {
                foreach (DataRow dtr in _Table.DATA.DataTable.Rows)
                {
                    var sKey = dtr[_Table.DBISPrimaryKeyName()].ToString();
                    if (md5is.ContainsKey(sKey))
                    {
                        dtr.Delete();
                    }
                }
            }


            // True when any local row was deleted.
            return md5is.Count > 0;
        }

        /// <summary>
        /// Writes one sync row for each local row whose server id is in parm, storing the server
        /// MD5 from DBEvidioMD5 and a fresh MD5 of the local row over DATA.ColumnNames.
        /// </summary>
        private static bool fillSyncTableFromISTable(ref PogTableInfo _Table, ref Param parm)
        {
            Progres2Max = _Table.DATA.DataTable.Rows.Count;
            Progres2 = 0;
            // GetParmDictionary indexes the filter directly, so filter constiDBEvidio must exist.
            // This holds because SyncDownloadTable calls this only when refreshSyncTableFromEvidio
            // returned true.
            Dictionary<string, Int32> dicParm = parm.GetParmDictionary(constiDBEvidio, 0);

            foreach (DataRow dtr in _Table.DATA.DataTable.Rows)
            {
                Progres2++;
                // The server id is read from the local column named by DBISEvidioIdKeyName, which
                // links a local row back to its server row.
                var etid = dtr[_Table.DBISEvidioIdKeyName()].ToString();
                if (dicParm.ContainsKey(etid))
                {
                    var isid = dtr[_Table.DBEvidioPrimaryKeyName()].ToString();
                    var ismd5 = Functions.DataRowToMD5(dtr, _Table.DATA.ColumnNames);
                    var evidiomd5 = _Table.DBEvidioMD5[etid];
                    // The id map is rebuilt for each matching row before deciding between editing
                    // an existing sync row and adding a new one.
                    _Table.DBEvidioIDToISIDActualize();
                    if (_Table.DBEvidioIDToISID.ContainsKey(etid))
                    {
                        _Table.DBSyncDataTableEditRow(etid, evidiomd5, isid, ismd5);
                    }
                    else
                    {
                        _Table.DBSyncDataTableAddRow(etid, evidiomd5, isid, ismd5);
                    }
                }
            }

            return true;
        }

        // Refresh table from evidio data
        private static bool fillIsTableFromEvidioTable(ref PogTableInfo _Table, ref Param _parm)
        {
            Dictionary<String, String> md5evidio = new Dictionary<String, String>();
            Dictionary<String, String> md5is = new Dictionary<String, String>();

            // Both MD5 maps and the server-to-local id map are refreshed first, so the
            // insert-or-update choice below sees the rows written so far.
            md5evidio = _Table.DBEvidioMD5Copy();
            _Table.DBISMD5Actualize();
            md5is = _Table.DBISMD5Copy();
            _Table.DBEvidioIDToISIDActualize();

            Progres2Max = _Table.DBEvidioDataTable.Rows.Count;
            Progres2 = 0;

            // Same precondition as in fillSyncTableFromISTable: filter constiDBEvidio must already
            // hold the changed ids.
            Dictionary<string, Int32> dicParm = _parm.GetParmDictionary(constiDBEvidio, 0);
            foreach (DataRow dtr in _Table.DBEvidioDataTable.Rows)
            {
                Progres2++;
                if (dtr.RowState != DataRowState.Deleted)
                {
                    var sEvidioId = dtr[_Table.DBEvidioPrimaryKeyName()].ToString();
                    if (dicParm.ContainsKey(sEvidioId))
                    {
                        var md5ev = _Table.DBEvidioMD5[sEvidioId];
                        var sISID = "";

                        Int32 iImportType = 1; // 1 - Import, 0 - Update
                        // A server id with a known local id is an update of that row; any other id
                        // is imported as a new local row.
                        if (_Table.DBEvidioIDToISID.ContainsKey(sEvidioId))
                        {
                            sISID = _Table.DBEvidioIDToISID[sEvidioId];
                            iImportType = 0;
                        }
                        if (iImportType == 1)
                        {
                            _Table.DBEvidioCopyRowToDBIS(dtr, sEvidioId);
                        }
                        else
                        {
                            _Table.DBEvidioUpdateRowToDBIS(dtr, sEvidioId, sISID);
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Writes the worker's outcome to the console; canceled is checked first, then error, then
        /// result.
        /// </summary>
        private static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Console.WriteLine("You canceled!");
            }
            else if (e.Error != null)
            {
                Console.WriteLine("Worker exception: " + e.Error.ToString());
            }
            else
            {
                Console.WriteLine("Complete: " + e.Result?.ToString());
            }
        }
        /// <summary>
        /// Copies the worker's percentage into Progres so pollers can read it.
        /// </summary>
        private static void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Console.WriteLine("Reached " + e.ProgressPercentage + "%");
            Progres = e.ProgressPercentage;
        }

        /// <summary>
        /// False when no worker has been created, otherwise whether the worker is still running.
        /// </summary>
        public static Boolean isWorking()
        {
            if (Object.Equals(_bw, null))
            {
                return false;
            }
            else
            {
                return _bw.IsBusy;
            }
        }
        /// <summary>
        /// The flag is valid for 30 seconds. If it was set at time T, a check at T+25s returns
        /// true, while a check at T+31s returns false and also clears the flag, so later checks
        /// stay false until it is set again.
        /// </summary>
        public static Boolean isConnectionAvailable()
        {
            if (mSync.ConnectionAvailable)
            {
                if (ConnectionAvailableDateTime.AddSeconds(30) >= DateTime.Now)
                {
                    return true;
                }
                else
                {
                    mSync.ConnectionAvailable = false;
                    return false;
                }
            }
            return false;
        }
        public static Boolean isDatabaseValid()
        {
            return mSync.DatabaseValid;
        }
        public static void ClearRegistration()
        {
            DBUniversal.ClearRegistration();
        }

        /// <summary>
        /// Both the private and the public database must be ready for the chosen user. Because of
        /// &amp;&amp;, the public check is skipped when the private one fails, so sError then holds
        /// the private result.
        /// </summary>
        public static Boolean isApplicationReady(ref String sError)
        {
            var sCrmId = DI.VM_APP.ActivatedUser.EXTID_eis_user;
            var sCrmCustomerId = DI.VM_APP.ActivatedUser.EXTID_eis_customer;
            // Users with isLandatorUser are checked against the selected user's ids instead of
            // their own.
            if (DI.VM_APP.isLandatorUser)
            {
                sCrmId = DI.VM_APP.SelectedUser.EXTID_eis_user;
                sCrmCustomerId = DI.VM_APP.SelectedUser.EXTID_eis_customer;
            }
            return DBUniversal.isDatabaseReady(SE.DBType.PRIVATE_DATA, sCrmId, sCrmCustomerId, ref sError)
                && DBUniversal.isDatabaseReady(SE.DBType.PUBLIC_DATA, sCrmId, sCrmCustomerId, ref sError);

        }

        private static void UploadTable() { }

    }
    /// <summary>
    /// Holds filters keyed by an integer code; each Filter keeps its own conditions, values and
    /// column names.
    /// </summary>
    public class Param
    {
        private Dictionary<Int32, Filter> filters;
        private const Boolean contNoError = true;
        public Param()
        {
            filters = new Dictionary<Int32, Filter>();
        }
        /// <summary>
        /// A missing filter code gives 0 here and "" in GetConditionValue instead of an exception.
        /// </summary>
        public Int32 GetConditionCount(Int32 _FilterCode, Int32 _ConditionCode)
        {
            if (filters.ContainsKey(_FilterCode))
            {
                return filters[_FilterCode].GetConditionCount(_ConditionCode);
            }
            return 0;
        }
        public String GetConditionValue(Int32 _FilterCode, Int32 _ConditionCode, Int32 _Index)
        {
            if (filters.ContainsKey(_FilterCode))
            {
                return filters[_FilterCode].GetConditionValue(_ConditionCode, _Index);
            }
            return "";
        }

        /// <summary>
        /// Writes one arguments element with each filter's arguments in turn, and puts an argument
        /// element with attribute OR between two filters. For example, filters 0 and 1 give filter
        /// 0's arguments, then OR, then filter 1's arguments. With no filters, nothing is appended
        /// to _XmlElement.
        /// </summary>
        public void EvaluateParamsToXml(ref XmlElement _XmlElement, XmlDocument _xmldoc)
        {
            Int32 iParms = 0;
            XmlElement arguments = _xmldoc.CreateElement("", "arguments", "");
            foreach (KeyValuePair<Int32, Filter> kvp in filters)
            {
                if (iParms > 0)
                {
                    XmlElement orArgument = _xmldoc.CreateElement("", "argument", "");
                    orArgument.SetAttribute("attribute", "OR");
                    arguments.AppendChild(orArgument);
                }
                kvp.Value.EvaluateParamsToXml(ref arguments, _xmldoc);
                iParms++;
            }
            if (iParms > 0) {
                _XmlElement.AppendChild(arguments);
            }
        }

        /// <summary>
        /// Dictionary indexing throws KeyNotFoundException when _FilterCode was never added, here
        /// and in isInCondition.
        /// </summary>
        public Dictionary<string, Int32> GetParmDictionary(Int32 _FilterCode, Int32 _ConditionCode)
        {
            return filters[_FilterCode].GetParmDictionary(_ConditionCode);
        }
        public Boolean isInCondition(Int32 _FilterCode, Int32 _ConditionCode, String sValue)
        {
            return filters[_FilterCode].ContainsCondition(_ConditionCode, sValue);
        }
        /// <summary>
        /// A code that is already present raises error -41 unless WithoutError is true. It never
        /// replaces the existing filter.
        /// </summary>
        public void AddFilter(Int32 _ParamCode, Boolean WithoutError)
        {
            if (!filters.ContainsKey(_ParamCode))
            {
                filters.Add(_ParamCode, new Filter());
            }
            else if (!WithoutError)
            {
                ErrorCodes.RaiseException(-41, "Parametry s timto indexem jiz existuje " + _ParamCode.ToString());
            }
        }
        /// <summary>
        /// The strict overload, which takes the -41 path when the code already exists.
        /// </summary>
        public void AddFilter(Int32 _ParamCode)
        {
            AddFilter(_ParamCode, false);
        }

        /// <summary>
        /// Goes through the strict AddFilter, so a second call with the same _ParamCode takes the
        /// -41 path. AddCondition below allows repeated calls.
        /// </summary>
        public void AddConditions(Int32 _ParamCode, Int32 _ConditionCode, string _Column, Int32 _Type, List<string> _Values)
        {
            AddFilter(_ParamCode);
            filters[_ParamCode].AddCondition(_ConditionCode, _Column, _Type, _Values);
        }
        /// <summary>
        /// Reuses an existing filter, so repeated calls with one _ParamCode add their conditions to
        /// the same filter, as in the sysfiles list.
        /// </summary>
        public void AddCondition(Int32 _ParamCode, Int32 _ConditionCode, string _Column, Int32 _Type, string _Value)
        {
            AddFilter(_ParamCode, true);
            filters[_ParamCode].AddCondition(_ConditionCode, _Column, _Type, _Value);
        }
    }
}
