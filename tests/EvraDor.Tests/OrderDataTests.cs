/*
 * Exercises local order storage in four tests. Drafts are saved through ApplicationDBContext into
 * the keyed local database, rows are created and updated in the SQLite local order table, and
 * disposal of the context's connection is checked. The synchronised order list comes from
 * DB.getSalesOrders. The first test adds an empty slot, updates it with payment, delivery and a
 * serialised note, and reads it back in a fresh context. It then checks that a plain SQLite
 * connection without the key can't read the file. Each context lives only inside its own using
 * block.
 */
using System;
using System.IO;
using System.Linq;
using EvraDor.Data;
using EvraDor.E;
using EvraDor.Models.HelperClasses;
using EvraDor.Synchronizator.Classes;
using EvraDor.Synchronizator.Models;
using LandaTor_Dalteto.G;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.Tests
{
    /// <summary>
    /// Issue 9. VM_Application (its slots, timers and sending) can't be constructed without WPF, so
    /// these tests take the steps it takes with ApplicationDBContext (VM_Synchronize's Migrate,
    /// ReFill's new slot, SaveAndDeselectIfSelected's update) and the Orders page's DB.getSalesOrders.
    /// </summary>
    [Collection("db")]
    public class OrderDataTests : DbTestBase
    {
        [Fact]
        public void DraftOrderIsSavedUpdatedAndReadBackFromTheKeyedLocalDatabase()
        {
            // This is set before the first context is opened. The check at the end expects the
            // file Migrate creates to be unreadable without a key.
            SG.Config.Private.DBPassword = "local-key";
            using (var db = new ApplicationDBContext()) { db.Database.Migrate(); }
            using (var db = new ApplicationDBContext())
            {
                // The slot starts with an empty note, so the Update below changes an existing row
                // with LocalId 1 rather than inserting one.
                db.LocalSalesOrders.Add(new eis_salesorder { LocalId = 1, NoteInt = JsonConvert.SerializeObject(new LocalOrderNoteInt()) });
                db.SaveChanges();
            }
            // This is a new instance with the same LocalId, not a tracked one: Update in a fresh
            // context attaches it and marks it as modified.
            var slot = new eis_salesorder { LocalId = 1, Payment = SalesOrderPayment.OnDelivery, Delivery = SalesOrderDelivery.Spedice, Status = SalesOrderStatus.Saved };
            var to = new TransportOrder { EXTID = "o-1" };
            to.Lines.Add(1, new TransportOrderLine { EXTID_product = "p101", EXTID_vatcode = "v1", Price = 90.50m, Quantity = 3 });
            var note = new LocalOrderNoteInt { TransportOrder = to };
            // LocalOrder maps a product id to a quantity; the read-back check expects 3 for p101.
            note.LocalOrder.Add("p101", 3);
            slot.NoteInt = JsonConvert.SerializeObject(note);
            using (var db = new ApplicationDBContext())
            {
                db.LocalSalesOrders.Update(slot);
                db.SaveChanges();
            }

            eis_salesorder read;
            using (var db = new ApplicationDBContext()) { read = db.LocalSalesOrders.Single(o => o.LocalId == 1); }

            Assert.Equal((SalesOrderPayment.OnDelivery, SalesOrderDelivery.Spedice, SalesOrderStatus.Saved), (read.Payment, read.Delivery, read.Status));
            Assert.True(read.isContent);
            LocalOrderNoteInt back = JsonConvert.DeserializeObject<LocalOrderNoteInt>(read.NoteInt);
            Assert.Equal(3, back.LocalOrder["p101"]);
            Assert.Equal(("o-1", "p101", 90.50m, 3), (back.TransportOrder.EXTID, back.TransportOrder.Lines[1].EXTID_product, back.TransportOrder.Lines[1].Price, back.TransportOrder.Lines[1].Quantity));
            using (var plain = new SqliteConnection("Data Source=" + SG.Config.Local_Individual.getDBFullPath()))
            {
                plain.Open();
                // Opening succeeds and only the first query fails, because SQLite checks the file
                // header when it first reads.
                var notADatabase = Assert.Throws<SqliteException>(() => new SqliteCommand("SELECT count(*) FROM LocalSalesOrders", plain).ExecuteScalar());
                Assert.Equal(26, notADatabase.SqliteErrorCode); // SQLITE_NOTADB: the file is encrypted
            }
        }

        [Fact]
        public void LocalOrderRowUpdatedInTheSqliteTableReadsBackItsPaymentAndDelivery()
        {
            // Builds the local order table in the private database first, since CreateLocalOrder
            // writes into it.
            SQLiteFunctions.SQLiteValidateTable(DBType.PRIVATE_DATA, SG.ExistujiciTabulky[APP_TABLES.eis_salesorderlocal], 2);
            var order = new eis_salesorder { LocalId = 7, Status = SalesOrderStatus.Saved, Payment = SalesOrderPayment.Invoice, Delivery = SalesOrderDelivery.Landator };
            DB.CreateLocalOrder(order, DBType.PRIVATE_DATA, false);
            order.Payment = SalesOrderPayment.OnDelivery;
            order.Delivery = SalesOrderDelivery.Spedice;

            // Only payment and delivery changed after the insert, so the single row read back must
            // carry the new values.
            DB.UpdateLocalOrder(order, DBType.PRIVATE_DATA);

            eis_salesorder read = DB.GetLocalOrders(DBType.PRIVATE_DATA).Single();
            Assert.Equal((7, SalesOrderPayment.OnDelivery, SalesOrderDelivery.Spedice), (read.LocalId, read.Payment, read.Delivery));
        }

        [Fact]
        public void DisposingTheLocalContextClosesItsConnection()
        {
            System.Data.Common.DbConnection connection;
            using (var db = new ApplicationDBContext())
            {
                db.Database.Migrate();
                // The connection object is kept past the using block so its state can be checked
                // after disposal.
                connection = db.Database.GetDbConnection();
            }

            Assert.Equal(System.Data.ConnectionState.Closed, connection.State);
        }

        [Fact]
        public void SynchronisedOrdersAreListedNewestFirstWithTheirStates()
        {
            // Status 20 reads back as Done and 10 as Expeding. The later creation date of OBJ-002
            // puts it first.
            Fill(APP_TABLES.eis_salesorder, "evidioid,extid,vouchernr,datecreated,totalamountmst,totalamountvatmst,status,cus_name,cus_ico,cus_city",
                new object[] { 1, "o1", "OBJ-001", new DateTime(2024, 3, 1), 1000.00m, 1210.00m, 20, "Agro Benešov", "12345678", "Benešov" },
                new object[] { 2, "o2", "OBJ-002", new DateTime(2024, 4, 2), 40.00m, 48.40m, 10, "Agro Benešov", "12345678", "Benešov" });

            var orders = DB.getSalesOrders(DBType.PRIVATE_DATA);

            Assert.Equal(new[] { "OBJ-002", "OBJ-001" }, orders.Select(o => o.VoucherNr));
            Assert.Equal(new[] { SalesOrderStatus.Expeding, SalesOrderStatus.Done }, orders.Select(o => o.Status));
            Assert.Equal((40.00m, 48.40m, new DateTime(2024, 4, 2)), (orders[0].TotalAmount, orders[0].TotalAmountVat, orders[0].DateCreated));
            Assert.Equal(("Agro Benešov", "12345678", "Benešov"), (orders[1].Name, orders[1].Ico, orders[1].City));
        }
    }
}
