/*
 * Fills the sales invoice table with three rows and checks what DB.getSalesInvoices returns for
 * them: newest first by creation date, the mapped status, the days to pay and the amounts.
 */
using System;
using System.Linq;
using EvraDor.E;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.Tests
{
    /// <summary>Issue 10: the Invoices page's list (VM_APP_Invoices.FillInvoices → DB.getSalesInvoices).</summary>
    [Collection("db")]
    public class InvoiceQueryTests : DbTestBase
    {
        [Fact]
        public void InvoicesComeBackNewestFirstWithStateAndDaysToPay()
        {
            DateTime today = DateTime.Today;
            // Status 20 reads back as Paid and 10 as Unpaid. FV-003 is unpaid and its due date
            // lies three days back, so it comes out UnpaidLate with DaysToPay 3. FV-002, due in
            // five days, gives 5, and the paid FV-001 gives 0.
            Fill(APP_TABLES.eis_salesinvoice, "evidioid,extid,vouchernr,datecreated,datedue,totalamountvatmst,status,cus_company,eis_customerid",
                new object[] { 1, "i1", "FV-001", today.AddDays(-30), today.AddDays(-20), 1210.00m, 20, "c1", 7 },
                new object[] { 2, "i2", "FV-002", today.AddDays(-10), today.AddDays(5), 500.50m, 10, "c1", 7 },
                new object[] { 3, "i3", "FV-003", today.AddDays(-40), today.AddDays(-3), 99.90m, 10, "c1", 7 });

            var invoices = DB.getSalesInvoices(DBType.PRIVATE_DATA);

            // Creation dates of -10, -30 and -40 days put FV-002, FV-001 and FV-003 in that order.
            Assert.Equal(new[] { "FV-002", "FV-001", "FV-003" }, invoices.Select(i => i.VoucherNr));
            Assert.Equal(new[] { SalesInvoiceStatus.Unpaid, SalesInvoiceStatus.Paid, SalesInvoiceStatus.UnpaidLate }, invoices.Select(i => i.Status));
            Assert.Equal(new[] { 5, 0, 3 }, invoices.Select(i => i.DaysToPay));
            Assert.Equal(new[] { 500.50m, 1210.00m, 99.90m }, invoices.Select(i => i.TotalAmountVat));
            Assert.Equal((today.AddDays(-10), today.AddDays(5)), (invoices[0].DateCreated, invoices[0].DateDue));
        }
    }
}
