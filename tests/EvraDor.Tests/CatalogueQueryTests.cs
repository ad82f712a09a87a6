/*
 * Checks the category tree and the per-product lookups against tables filled through DbTestBase.
 * Each test fills raw tables with Fill, calls DB.AttachPublicToPrivate, reads back through DB
 * methods and compares the result with values worked out from the rows. The "db" collection keeps
 * these tests from running in parallel with each other.
 */
using System.Collections.Generic;
using System.Data;
using EvraDor.E;
using EvraDor.ViewModels;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;
using static EvraDor.Synchronizator.Classes.SE;

namespace EvraDor.Tests
{
    /// <summary>
    /// Issue 8. DB.getProducts itself can't run here: it sets DI.VM_APP.Parametr_Use (VM_Application
    /// needs WPF) and reads C.CLIENT_FILESTORAGE through U.Check_DATAID. These tests run
    /// getCategoriesOBJ and the queries VM_APP_Sortiment.FillProducts feeds getProducts with.
    /// </summary>
    [Collection("db")]
    public class CatalogueQueryTests : DbTestBase
    {
        [Fact]
        public void CategoryTreeHasLevelsParentsAndLeavesOutHiddenBranches()
        {
            // 10, 20 and 30 form a three-level chain and 40 is a second top-level category; 50 is
            // the only row with eis_warehouseid 0, and 60 hangs under it.
            Fill(APP_TABLES.eis_category, "evidioid,extid,name,nicename,url,order,parentcategory,eis_warehouseid,eis_companyid",
                new object[] { 10, "c10", "Hnojiva", "hnojiva", "1", 1, 0, 1, 1 },
                new object[] { 20, "c20", "Listová", "listova", "2", 1, 10, 1, 1 },
                new object[] { 30, "c30", "Dusíkatá", "dusikata", "3", 1, 20, 1, 1 },
                new object[] { 40, "c40", "Akce", "akce", "1", 2, 0, 1, 1 },
                new object[] { 50, "c50", "Skryté", "skryte", "1", 3, 0, 0, 1 },
                new object[] { 60, "c60", "Pod skrytou", "pod-skrytou", "2", 1, 50, 1, 1 });
            DB.AttachPublicToPrivate();

            var tree = DB.getCategoriesOBJ(DBType.PRIVATE_DATA, out Dictionary<int, int> idToBit, out Dictionary<int, List<int>> idToParents);

            // The tree opens with an entry of id -1, and 40 comes before 10 although its order
            // value is 2 against 1; a count of 3 means neither 50 nor 60 was returned.
            Assert.Equal(new[] { -1, 40, 10 }, new[] { tree[0].id, tree[1].id, tree[2].id });
            Assert.Equal(3, tree.Count);
            Assert.IsType<VM_CategoryL1_Top>(tree[1]);
            VM_CategoryList_base l2 = Assert.Single(tree[2].Children);
            VM_CategoryList_base l3 = Assert.Single(l2.Children);
            // 20 and 30 sit under 10 at levels L2 and L3, and Parent is the same object as the
            // tree entry.
            Assert.Equal((20, CategoryLevel.L2, 30, CategoryLevel.L3), (l2.id, l2.Level, l3.id, l3.Level));
            Assert.Same(tree[2], l2.Parent);
            // Parent lists run nearest first, so 30 gives 20 and then 10.
            Assert.Equal(new List<int> { 10 }, idToParents[20]);
            Assert.Equal(new List<int> { 20, 10 }, idToParents[30]);
            // Bits follow tree order: 40 gets 0, then 10, 20 and 30; the -1 entry, 50 and 60 get
            // none.
            Assert.Equal(new Dictionary<int, int> { { 40, 0 }, { 10, 1 }, { 20, 2 }, { 30, 3 } }, idToBit);
        }

        [Fact]
        public void ProductRowsGiveEachProductItsPriceVatCategoriesAndFlagBits()
        {
            // Code name "1" is expected as the base rate of 21 and "0" as the low rate of 12.
            Fill(APP_TABLES.eis_vatcode, "evidioid,extid,name,percent", new object[] { 1, "v1", "1", 21m }, new object[] { 2, "v2", "0", 12m });
            // The assertions map vouchernr to itcnObjProd_Kod, name to itcnObjProd_Nazev, package
            // to itcnObjProd_KsVKartonu, pricevatmst to itcnObjProd_DPC and excerpt to ean.
            Fill(APP_TABLES.eis_product, "evidioid,extid,eis_companyid,vouchernr,name,package,pricevatmst,description,eis_vatcodeid,excerpt",
                new object[] { 101, "p101", 1, "A-101", "Hnojivo A", 10, 121.50m, "popis A", 1, "8590000000001" },
                new object[] { 102, "p102", 1, "B-102", "Hnojivo B", 6, 56m, "popis B", 2, "8590000000002" });
            Fill(APP_TABLES.eis_product_categories, "evidioid,extid,eis_productid,eis_categoryid,eis_companyid", new object[] { 1, "pc1", 101, 30, 1 });
            Fill(APP_TABLES.eis_productstatus, "evidioid,extid,eis_productid,type",
                new object[] { 1, "s1", 101, 10 }, new object[] { 2, "s2", 101, 230 }, new object[] { 3, "s3", 102, 110 }, new object[] { 4, "s4", 102, 999 });
            // Warehouse 1 rows are expected as MyPrice and warehouse 2 rows as ActionPrice; 101
            // has both, 102 only a warehouse 2 row.
            Fill(APP_TABLES.eis_pricelist, "evidioid,extid,eis_productid,pricemst,eis_warehouseid",
                new object[] { 1, "pl1", 101, 90.50m, 1 }, new object[] { 2, "pl2", 102, 40m, 2 }, new object[] { 3, "pl3", 101, 80m, 2 });
            DB.AttachPublicToPrivate();

            DataTable products = DB.GetProducts(DBType.PRIVATE_DATA);
            var vat = DB.GetVatCodes(DBType.PUBLIC_DATA);
            var prices = DB.GetProductPrices(DBType.PRIVATE_DATA);
            var flags = DB.GetProductStatuses(DBType.PRIVATE_DATA);

            DataRow a = products.Rows[0];
            Assert.Equal(("A-101", "Hnojivo A", 10, 121.50m, "8590000000001"),
                ((string)a["itcnObjProd_Kod"], (string)a["itcnObjProd_Nazev"], (int)a["itcnObjProd_KsVKartonu"], decimal.Parse(a["itcnObjProd_DPC"].ToString()), a["ean"].ToString()));
            Assert.Equal((21, VatType.Base), (vat[(int)a["eis_vatcodeid"]].procentoDPH, vat[(int)a["eis_vatcodeid"]].VatType));
            Assert.Equal((12, VatType.Low), (vat[(int)products.Rows[1]["eis_vatcodeid"]].procentoDPH, vat[(int)products.Rows[1]["eis_vatcodeid"]].VatType));
            Assert.Equal((90.50m, 80m), (prices[101].MyPrice, prices[101].ActionPrice));
            // With no warehouse 1 row, product 102 gets a MyPrice of 0.
            Assert.Equal((0m, 40m), (prices[102].MyPrice, prices[102].ActionPrice));
            Assert.Equal(new List<int> { 30 }, DB.get_eis_product_categories(DBType.PRIVATE_DATA)[101]);
            // Status types 10 and 230 set bits 0 and 10 of product 101; type 110 sets bit 5 of
            // product 102.
            Assert.True(flags[101][0] && flags[101][10] && flags[102][5]);
            // These counts show that no other bit is set, so type 999 sets none.
            Assert.Equal(2, Count(flags[101]));
            Assert.Equal(1, Count(flags[102]));
        }

        private static int Count(System.Collections.BitArray bits)
        {
            int n = 0;
            foreach (bool b in bits) { if (b) n++; }
            return n;
        }
    }
}
