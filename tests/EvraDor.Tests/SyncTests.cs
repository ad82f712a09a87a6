/*
 * Runs the download synchronisation of DBEvidio against a local test HTTP server that serves a
 * copy of syncdata.xml, writing into SQLite files in a temporary folder. Each test gets a fresh
 * data file, its own server on a free loopback port and newly built databases; Dispose stops the
 * server and deletes the folder. Pass replays the download steps in a fixed order and calls
 * mSync's private static steps by reflection. The tests check ids and row hashes in the sync
 * table, filtering, and updates of changed rows. They also cover a server that stops and deletion
 * of sync rows through each write path.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using EvraDor.Synchronizator.Classes;
using Microsoft.AspNetCore.Builder;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;

namespace EvraDor.Tests
{
    /// <summary>
    /// DBEvidio against the server stand-in on a free loopback port, into SQLite files in a temp
    /// folder. mSync.SyncDownloadTable names C's statics and can't run here; Pass runs its steps
    /// in its order, mSync's private ones through reflection.
    /// </summary>
    [Collection("db")]
    public class SyncTests : IDisposable
    {
        private readonly string dir = Directory.CreateTempSubdirectory().FullName;
        private readonly string dataFile;
        private readonly WebApplication server;

        public SyncTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("cs-CZ");
            dataFile = Path.Combine(dir, "syncdata.xml");
            // The copy lets a test rewrite the served data without touching the file in the output
            // folder.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "syncdata.xml"), dataFile);
            // Port 0 lets the system pick a free port; the bound address is read back from
            // server.Urls once the server has started.
            server = StubServer.Program.Build(new[] { "--urls", "http://127.0.0.1:0" }, dataFile);
            server.StartAsync().GetAwaiter().GetResult();
            // The URL is built from the bound address, so this has to follow StartAsync.
            SG.Config = new OS_Config { WebServerURL = server.Urls.First() + "/external/xmlpogsync/", InstallDirectory = dir,
                Public = new OS_DBConfig("public.db"), Private = new OS_DBConfig("private.db"), Sync = new OS_DBConfig("sync.db") };
            Assert.True(DB.init());
            Assert.True(SG.init(SE.ValidateExecute.STATIC_DB));
        }

        public void Dispose()
        {
            server.DisposeAsync().AsTask().GetAwaiter().GetResult();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void IdsThenRowsOfAPublicTableAreWrittenToDataAndSync()
        {
            PogTableInfo t = SG.ExistujiciTabulky[SE.APP_TABLES.eis_vatcode];

            Pass(t, new Param());

            // The keys are sorted before comparing, so the dictionary's own order doesn't matter.
            Assert.Equal(new[] { "1", "2", "3" }, t.DBEvidioMD5.Keys.OrderBy(k => k));
            DataTable data = DB.ReadTable(SE.DATA_DBTarget.PUBLIC, "eis_vatcode");
            Assert.Equal(21m, Convert.ToDecimal(Row(data, "1")["percent"]));
            DataTable sync = DB.ReadTable(SE.SYNC_DBTarget.PUBLIC, "eis_vatcode");
            Assert.Equal(3, sync.Rows.Count);
            foreach (DataRow r in sync.Rows)
            {
                // Each sync row pairs the server hash for its evidioid with the hash of the local
                // row it points to through isid.
                Assert.Equal(t.DBEvidioMD5[r["evidioid"].ToString()], r["evidiomd5"]);
                Assert.Equal(Functions.DataRowToMD5(data.Select("eis_vatcodeid = " + r["isid"])[0], t.DATA.ColumnNames), r["ismd5"]);
            }
        }

        [Fact]
        public void AFilteredTableReturnsOnlyMatchingRows()
        {
            PogTableInfo t = SG.ExistujiciTabulky[SE.APP_TABLES.eis_termofdelivery];
            Param p = new Param();
            p.AddCondition(0, 0, "eis_eshopid", 0, "1");
            p.AddCondition(0, 1, "extid", 0, "2");
            p.AddCondition(0, 1, "extid", 0, "4");
            p.AddCondition(1, 0, "name", 0, "Kurýr");
            string msg = "";

            DBEvidio.getEvidioTableData(t, p, ref msg);

            Assert.Equal(new[] { "1", "3", "4" }, t.DBEvidioDataTable.Rows.Cast<DataRow>().Select(r => r["eis_termofdeliveryid"].ToString()));
        }

        [Fact]
        public void AChangedServerRowIsUpdatedOnTheNextPassAndAnUnchangedOneIsNot()
        {
            PogTableInfo t = SG.ExistujiciTabulky[SE.APP_TABLES.eis_vatcode];
            Pass(t, new Param());
            object unchangedId = Row(DB.ReadTable(SE.DATA_DBTarget.PUBLIC, "eis_vatcode"), "2")["eis_vatcodeid"];
            // Only rows with percent 21.00 change, which in this data is evidioid 1 alone, as the
            // assertions below expect.
            File.WriteAllText(dataFile, File.ReadAllText(dataFile).Replace("percent=\"21.00\"", "percent=\"22.50\""));

            Pass(t, new Param());

            DataTable data = DB.ReadTable(SE.DATA_DBTarget.PUBLIC, "eis_vatcode");
            Assert.Equal(22.5m, Convert.ToDecimal(Row(data, "1")["percent"]));
            // Row 2 keeps its local id, so it was left in place rather than deleted and inserted
            // again.
            Assert.Equal(unchangedId, Row(data, "2")["eis_vatcodeid"]);
            Assert.Equal(3, DB.ReadTable(SE.SYNC_DBTarget.PUBLIC, "eis_vatcode").Rows.Count);
        }

        [Fact]
        public async Task AServerThatDoesNotAnswerLeavesTheTableEmptyWithAMessage()
        {
            PogTableInfo t = SG.ExistujiciTabulky[SE.APP_TABLES.eis_eshop];
            string msg = "";
            DBEvidio.getEvidioTableIDs(t, new Param(), ref msg);
            Assert.NotEmpty(t.DBEvidioDataTable.Rows);
            // The first call showed the table fills while the server runs; after stopping it, the
            // next request has nothing to reach.
            await server.StopAsync();

            DBEvidio.getEvidioTableIDs(t, new Param(), ref msg);

            // The failed fetch empties both the id table and the hashes and names the table in msg
            // instead of throwing.
            Assert.Empty(t.DBEvidioDataTable.Rows);
            Assert.Empty(t.DBEvidioMD5);
            Assert.Contains("eis_eshop", msg);
        }

        [Fact]
        public void ServerRowsAreHashedCopiedFromAnOffsetAndDroppedByIdInMemory()
        {
            PogTableInfo t = SG.ExistujiciTabulky[SE.APP_TABLES.eis_vatcode];
            string msg = "";
            DBEvidio.getEvidioTableData(t, new Param(), ref msg);

            // Copies from offset 1, two rows: ids 2 and 3 of the three fetched.
            PogTableInfo copy = t.DBEvidioGenerateEvidioCopyObject(1, 2);
            t.DBEvidioMD5Actualize();
            // Removal drops the listed keys only from the hash map; the fetched rows stay, as the
            // count of 3 below shows.
            t.DBEvidioMD5Remove(new System.Collections.Generic.Dictionary<string, int> { { "2", 0 } });

            Assert.Equal(new[] { "2", "3" }, copy.DBEvidioDataTable.Rows.Cast<DataRow>().Select(r => r["eis_vatcodeid"].ToString()));
            Assert.Equal(3, t.DBEvidioDataTable.Rows.Count);
            Assert.Equal(new[] { "1", "3" }, t.DBEvidioMD5.Keys.OrderBy(k => k));
            Assert.Equal(Functions.DataRowToMD5(t.DBEvidioDataTable.Rows[0], t.DATA.ColumnNames), t.DBEvidioMD5["1"]);
            Assert.Empty(t.DBISMD5);
        }

        [Fact]
        public void DeletedSyncRowsWithTextKeysAreRemovedByEveryWritePath()
        {
            PogTableInfo t = SG.ExistujiciTabulky[SE.APP_TABLES.eis_vatcode];
            // Rows keyed a1 to a4 are written first, then each write path is used once to delete
            // one of them.
            t.Datatable_SYNC_Read();
            foreach (string id in new[] { "a1", "a2", "a3", "a4" })
            {
                DataRow r = t.SYNC.DataTable.NewRow();
                r["evidioid"] = id;
                r["isid"] = id;
                t.SYNC.DataTable.Rows.Add(r);
            }
            t.Datatable_SYNC_Write();
            t.Datatable_SYNC_Read();

            t.SYNC.DataTable.Select("evidioid = 'a1'")[0].Delete();
            t.Datatable_SYNC_Write();
            t.Datatable_SYNC_Read();
            t.SYNC.DataTable.Select("evidioid = 'a2'")[0].Delete();
            // The connection-based write must delete the marked a2 row; the next call, given
            // ('a3'), must remove a3, leaving only a4.
            Assert.True(SQLiteFunctions.SQLiteWriteTableWithConnection(DB.DBSelector(SE.SYNC_DBTarget.PUBLIC), "", "eis_vatcode", 1, ref t, null));
            Assert.True(SQLiteFunctions.SQLiteWriteTable(SE.ValidatorMode.SYNC, t, "('a3')"));

            Assert.Equal("a4", DB.ReadTable(SE.SYNC_DBTarget.PUBLIC, "eis_vatcode").Rows.Cast<DataRow>().Single()["evidioid"]);
        }

        private static DataRow Row(DataTable table, string evidioid)
        {
            // Single fails the test unless exactly one row has this evidioid.
            return table.Select("evidioid = " + evidioid).Single();
        }

        /// <summary>
        /// The steps of mSync.SyncDownloadTable for a table other than sysfiles.
        /// </summary>
        private static void Pass(PogTableInfo t, Param filter)
        {
            string msg = "";
            // Ids and hashes are fetched first. Every private step below is followed by a write
            // and a re-read, so the next step sees what was stored rather than the in-memory
            // tables.
            DBEvidio.getEvidioTableIDs(t, filter, ref msg);
            t.Datatable_SYNC_Read();
            t.Datatable_DATA_Read();
            Step("refreshIsTableFromSyncTable", t);
            t.Datatable_DATA_Write();
            t.Datatable_SYNC_Write();
            t.Datatable_SYNC_Read();
            t.Datatable_DATA_Read();
            Param changed = new Param();
            // The returned flag decides whether row data is fetched at all; changed is passed on
            // to both later steps.
            bool any = (bool)Step("refreshSyncTableFromEvidio", t, changed);
            t.Datatable_SYNC_Write();
            t.Datatable_SYNC_Read();
            if (any)
            {
                DBEvidio.getEvidioTableData(t, filter, ref msg);
                Step("fillIsTableFromEvidioTable", t, changed);
                t.Datatable_DATA_Write();
                t.Datatable_DATA_Read();
                Step("fillSyncTableFromISTable", t, changed);
                t.Datatable_SYNC_Write();
                t.Datatable_SYNC_Read();
            }
        }

        private static object Step(string name, params object[] args)
        {
            // GetMethod returns null for a missing or renamed step, which makes the call throw.
            // Exceptions thrown inside the step arrive wrapped in TargetInvocationException.
            return typeof(mSync).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }
    }
}
