using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.Tests
{
    /// <summary>The data tests share SG.Config and DB's connections, so they never run in parallel.</summary>
    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }

    /// <summary>
    /// Each test gets its own folder with public, private and sync databases, opened by DB.init and
    /// built by SG.init from the program's table definitions (LockDatabases=false, no passwords).
    /// </summary>
    public abstract class DbTestBase : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "evrador-" + Guid.NewGuid().ToString("N"));

        protected DbTestBase()
        {
            CultureInfo.CurrentCulture = new CultureInfo("cs-CZ");
            Directory.CreateDirectory(Folder);
            SG.Config = new OS_Config
            {
                Public = new OS_DBConfig("public.db"),
                Private = new OS_DBConfig("private.db"),
                Sync = new OS_DBConfig("sync.db"),
                Local_Individual = new OS_DBConfig("local.db"),
                InstallDirectory = Folder,
                LockDatabases = false
            };
            Assert.True(DB.init());
            Assert.True(SG.init(ValidateExecute.STATIC_DB));
        }

        /// <summary>
        /// Adds the rows to the table's DATA DataTable and writes them with DB.WriteTable, as the
        /// synchronisation does. Tables that live in the user's individual database (orders,
        /// invoices, price list) are built in the private database by SQLiteFunctions.SQLiteValidateTable:
        /// their own selector needs VM_APP, which can't be constructed without WPF.
        /// </summary>
        protected static void Fill(APP_TABLES table, string columns, params object[][] rows)
        {
            PogTableInfo pti = SG.ExistujiciTabulky[table];
            SQLiteConnection cn;
            if (pti.DATA_Target == DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE)
            {
                SQLiteFunctions.SQLiteValidateTable(DBType.PRIVATE_DATA, pti, 2);
                cn = DB.DBSelector(DBType.PRIVATE_DATA);
            }
            else
            {
                cn = DB.DBSelector(ValidatorMode.DATA, pti);
            }
            pti.DATA.DataTable = DB.ReadTable(cn, pti.TableName);
            string[] names = columns.Split(',');
            foreach (object[] values in rows)
            {
                DataRow row = pti.DATA.DataTable.NewRow();
                for (int i = 0; i < names.Length; i++)
                {
                    row[names[i]] = values[i];
                }
                pti.DATA.DataTable.Rows.Add(row);
            }
            Assert.True(DB.WriteTable(ValidatorMode.DATA, cn, pti));
        }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
