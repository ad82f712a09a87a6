/*
 * The main window, whose DataContext is a WindowViewModel built from the window itself.
 * checkConnection clears the eis_eshop table's data, fetches its IDs and treats any returned row
 * as a working connection. downloadAll syncs the default-type tables in dependency order. It marks
 * the sync status Corrupt while it runs and OK when it ends.
 */
using EvraDor.DI;
using EvraDor.HUB;
using EvraDor.Synchronizator.Classes;
using EvraDor.ViewModels;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EvraDor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            InitializeComponent();

            DataContext = new WindowViewModel(this);

        }



       
        /// <summary>
        /// Returns false when the fetch adds no rows, since the table was emptied first.
        /// </summary>
        private bool checkConnection()
        {
            PogTableInfo _Table = SG.ExistujiciTabulky[SE.APP_TABLES.eis_eshop];
            _Table.DBEvidioDataTable.Clear(); ;
            String MessageProgres = "";
            checkTable(_Table, ref MessageProgres);

            return _Table.DBEvidioDataTable.Rows.Count > 0;


        }

        private void checkTable(PogTableInfo _Table, ref string MessageProgres)
        {
            Param enParam = new Param();
            DBEvidio.getEvidioTableIDs(_Table, enParam, ref MessageProgres);
        }


        private void downloadAll()
        {
            Dictionary<SE.APP_TABLES, int> ProcessedTables = new Dictionary<SE.APP_TABLES, int>();
            int icisloposlednihotabulky = -1;
            DB.SyncStatus = SE.SyncStatusType.Corrupt;
            // Repeats passes until every table is processed or a pass adds none. Tables whose
            // SyncType is not the default are never added, so in that case the loop ends on the
            // no-progress test.
            while (ProcessedTables.Count != SG.ExistujiciTabulky.Count && icisloposlednihotabulky != ProcessedTables.Count)
            {

                icisloposlednihotabulky = ProcessedTables.Count;
                foreach (var table in SG.ExistujiciTabulky)
                {
                    if (table.Value.SyncType == default(SE.SyncType))
                    {
                        
                        SE.APP_TABLES key = table.Key;
                        if (ProcessedTables.ContainsKey(key) == true)
                        {
                            continue;
                        };


                        PogTableInfo value = table.Value;


                        // A table waits until each of its child tables that exists in
                        // ExistujiciTabulky has been processed. Example: if A lists child B, A is
                        // skipped until B is in ProcessedTables, which may take a second pass.
                        bool bAllChildTablesSynced = true;
                        foreach (SE.APP_TABLES childtype in value.ChildTables)
                        {
                            if (SG.ExistujiciTabulky.ContainsKey(childtype) == false)
                            {
                                continue;
                            }
                            if (ProcessedTables.ContainsKey(childtype) == true)
                            {
                                continue;
                            }

                            bAllChildTablesSynced = false;
                            break;
                        }
                        if (bAllChildTablesSynced == false)
                        {
                            continue;
                        }

                        int iRemaining = 0;

                        mSync.SyncDownloadTable(value, ref iRemaining);
                        // Only sysfiles repeats, while the call leaves iRemaining above zero. Every
                        // other table gets one call.
                        while ((key == SE.APP_TABLES.sysfiles) && (iRemaining > 0))
                        {
                            mSync.SyncDownloadTable(value, ref iRemaining);
                        };
                        // Marked done after its download, so parents waiting on it can go in this
                        // pass or the next one.
                        ProcessedTables.Add(key, 0);
                    }

                }

            }
            DB.SyncStatus = SE.SyncStatusType.OK;

        }


        


    }
}
