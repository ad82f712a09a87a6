using System.Data;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.Tests
{
    /// <summary>
    /// Issue 7. DB.getNonAdminUsers and DB.getIsLimitedAdminUser can't run here: both read statics of
    /// C (csCUSTOMER_ADMIN_EXTID, csNOTEXISTS), whose initialiser builds WPF colours. This test runs
    /// the part of the job that does: the four tables the query joins, built from the program's
    /// definitions and written by its write path, hold the columns it joins on with the types
    /// VM_SelectCustomer.ReFill casts them to ((string) names and ids, (int) warehouse).
    /// </summary>
    [Collection("db")]
    public class CustomerQueryTests : DbTestBase
    {
        [Fact]
        public void CustomerTablesHoldWhatTheSelectCustomerQueryJoinsAndCasts()
        {
            Fill(APP_TABLES.eis_customer, "evidioid,extid,name,company,eis_warehouseid", new object[] { 5, "cust-5", "Agro Benešov", "mother-1", 2 });
            Fill(APP_TABLES.eis_contact, "evidioid,extid,surname", new object[] { 8, "cont-8", "Novák" });
            Fill(APP_TABLES.eis_user, "evidioid,extid,function,eis_customerid,eis_contactid", new object[] { 3, "user-3", "OZ004", 5, 8 });
            Fill(APP_TABLES.agb_vrndealer, "evidioid,extid,kod,customerextid", new object[] { 1, "d1", "OZ004", "mother-1" });

            DataRow customer = DB.ReadTable(DATA_DBTarget.PRIVATE_ACTIVATED, "eis_customer").Rows[0];
            DataRow contact = DB.ReadTable(DATA_DBTarget.PRIVATE_ACTIVATED, "eis_contact").Rows[0];
            DataRow user = DB.ReadTable(DATA_DBTarget.PRIVATE_ACTIVATED, "eis_user").Rows[0];
            DataRow dealer = DB.ReadTable(DATA_DBTarget.PRIVATE_ACTIVATED, "agb_vrndealer").Rows[0];

            Assert.Equal(("cust-5", "Agro Benešov", "mother-1", 2), ((string)customer["extid"], (string)customer["name"], (string)customer["company"], (int)customer["eis_warehouseid"]));
            Assert.Equal("Novák", (string)contact["surname"]);
            Assert.Equal(("user-3", "OZ004"), ((string)user["extid"], user["function"].ToString()));
            Assert.Equal((5, 8), (System.Convert.ToInt32(customer["evidioid"]), System.Convert.ToInt32(contact["evidioid"])));
            Assert.Equal((5, 8), (System.Convert.ToInt32(user["eis_customerid"]), System.Convert.ToInt32(user["eis_contactid"])));
            Assert.Equal(("OZ004", "mother-1"), (dealer["kod"].ToString(), dealer["customerextid"].ToString()));
        }
    }
}
