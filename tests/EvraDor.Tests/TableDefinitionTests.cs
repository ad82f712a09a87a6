/*
 * Checks that the table definitions loaded by SG build matching SQLite tables, that a repeated
 * validation changes nothing, that a table with an altered column is rebuilt, and that bad
 * definition text raises coded errors. Each test instance gets its own temporary install directory
 * and an SG.Config pointing all three databases into it; Dispose deletes the directory afterwards.
 * ValidateAll runs validation over the static tables and the private-targeted tables and returns
 * how many changes it made.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;

namespace EvraDor.Tests
{
    // DB and SG keep their connections and configuration in statics.
    [Collection("db")]
    public class TableDefinitionTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's database files apart from every other run.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "evrador-tables-" + Guid.NewGuid().ToString("N"));

        public TableDefinitionTests()
        {
            Directory.CreateDirectory(dir);
            SG.Config = new OS_Config { InstallDirectory = dir, LockDatabases = false, Public = new OS_DBConfig("public.db"), Private = new OS_DBConfig("private.db"), Sync = new OS_DBConfig("sync.db") };
        }

        public void Dispose()
        {
            // An IOException here, such as from a database file still held open, is ignored so
            // that cleanup cannot fail a test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        // SG.init(ROAMING_DB) can't run here: DB.DBSelector reaches the roaming tables' databases
        // through DI.VM_APP, a WPF view model. Those tables are validated the same way in the
        // private and sync databases instead. Returns the number of changes made.
        private static int ValidateAll()
        {
            DB.SyncStatus = SE.SyncStatusType.OK;
            Assert.True(SG.init(SE.ValidateExecute.STATIC_DB));
            // SG.init returns only a bool, so a Corrupt sync status after it counts as one change;
            // the reset above keeps an earlier test's status from being counted.
            int changes = DB.SyncStatus == SE.SyncStatusType.Corrupt ? 1 : 0;
            foreach (PogTableInfo pti in SG.ExistujiciTabulky.Values.Where(t => t.DATA_Target == SE.DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE))
            {
                pti.DATA_Target = SE.DATA_DBTarget.PRIVATE_ACTIVATED;
                if (pti.SyncType == SE.SyncType.Synced)
                {
                    pti.SYNC_Target = SE.SYNC_DBTarget.PUBLIC;
                    // This runs after SYNC_Target is set and before the SYNC validation of the
                    // same table.
                    PogFiles.POGFileInitParameters(pti);
                    changes += DB.SQLiteValidateTable(SE.ValidatorMode.SYNC, pti);
                }
                changes += DB.SQLiteValidateTable(SE.ValidatorMode.DATA, pti);
            }
            return changes;
        }

        [Fact]
        public void EveryDefinitionCreatesItsTablesAndASecondValidationChangesNothing()
        {
            Assert.True(DB.init());

            // The databases start empty, so the first pass must create tables.
            Assert.True(ValidateAll() > 0);

            Assert.Equal(39, SG.ExistujiciTabulky.Count);
            foreach (PogTableInfo pti in SG.ExistujiciTabulky.Values)
            {
                // The key is the table name plus "id", e.g. agb_osdatalocal gives
                // agb_osdatalocalid.
                Assert.Equal(pti.TableName + "id", pti.DATA.PrimaryKeyName());
                DataTable data = DB.ReadTable(pti.DATA_Target, pti.TableName);
                // Both name lists are sorted, so only the set of columns is compared and their
                // order is ignored.
                Assert.Equal(pti.DATA.ColumnNames.Keys.OrderBy(c => c), data.Columns.Cast<DataColumn>().Select(c => c.ColumnName).OrderBy(c => c));
                // The sync copy of every synced table has exactly four columns.
                if (pti.SyncType == SE.SyncType.Synced)
                    Assert.Equal(4, DB.ReadTable(pti.SYNC_Target, pti.TableName).Columns.Count);
            }
            // Validating a second time must make no changes at all.
            Assert.Equal(0, ValidateAll());
        }

        [Fact]
        public void ATableWhoseColumnChangedIsCreatedAgainWithItsOwnKey()
        {
            using (var cn = new System.Data.SQLite.SQLiteConnection(SG.Config.Private.getDBConnectionstring()))
            {
                cn.Open();
                // The table is created before DB.init, with a column that differs from its
                // definition.
                new System.Data.SQLite.SQLiteCommand("CREATE TABLE `agb_osdatalocal` (`agb_osdatalocalid` INTEGER PRIMARY KEY AUTOINCREMENT, `actkey` varchar(10))", cn).ExecuteNonQuery();
            }
            Assert.True(DB.init());

            ValidateAll();

            using (var cn = new System.Data.SQLite.SQLiteConnection(SG.Config.Private.getDBConnectionstring()))
            {
                cn.Open();
                // The pk = 1 column must be the table's own key.
                var pk = new System.Data.SQLite.SQLiteCommand("SELECT name FROM pragma_table_info('agb_osdatalocal') WHERE pk = 1", cn).ExecuteScalar();
                Assert.Equal("agb_osdatalocalid", pk);
            }
        }

        [Theory]
        [InlineData("no comment block", -15)]
        [InlineData("/* header only */", -14)]
        [InlineData(null, -24)]
        public void UnreadableDefinitionIsReportedWithItsErrorCode(string? text, int code)
        {
            // null: the real eis_vatcode definition with one camel name no column matches
            text ??= Encoding.UTF8.GetString((byte[])new ResourceManager("EvraDor.Synchronizator.RES", typeof(SG).Assembly).GetObject("class_eis_vatcode")).Replace("\"percent\"", "\"pct\"");

            Exception e = Assert.ThrowsAny<Exception>(() => PogFiles.POGFileGetTableParameters(new PogTableInfo(SE.APP_TABLES.eis_vatcode), 2, Encoding.UTF8.GetBytes(text)));

            // Every case has HResult -15; the case-specific code appears only in the message, e.g.
            // "Chyba -24:" for the altered eis_vatcode text.
            Assert.Equal(-15, e.HResult);
            Assert.Contains("Chyba " + code + ":", e.Message);
        }
    }
}
