/*
 * Design-time order-line list. The constructor builds six sample eis_salesorderline objects in an
 * ObservableCollection, wraps them in a ListCollectionView for Lines, and selects the first line.
 * Each read of Instance constructs a fresh set.
 */
using EvraDor.Synchronizator.Models;
using System.Collections.ObjectModel;


namespace EvraDor.ViewModels
{
    public class DVM_OrderLinesList : VM_OrderLinesList
    {
        #region "Instance"

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static DVM_OrderLinesList Instance
        {
            get { return new DVM_OrderLinesList(); }
        }

        public DVM_OrderLinesList()
        {
            // Held in its own variable so that one object can be both the first entry of the list
            // and Line_Selected.
            eis_salesorderline line1 = new eis_salesorderline {
                Quantity = 20,
                UnitPrice = 65464.25M,
                TotalPriceVat = 6065410.123M,
                ProductEXTID = "producrEXTID",
                Name = "produkt n8yev nejaky",
                ID_VatCode = 1,
                VoucherNr = "002150"
            };
            // Quantities of 0, 1, 20, 521 and 9999, with totals reaching seven integer digits, put
            // zero, small and wide numbers side by side in one preview.
            ObservableCollection<eis_salesorderline> input = new ObservableCollection<eis_salesorderline>
            {
                line1,
                new eis_salesorderline { Quantity = 9999, UnitPrice = 30.32M, TotalPriceVat = 600.123M,  ProductEXTID = "producrEXTID", Name = "produkt n8yev nejaky", ID_VatCode = 1, VoucherNr = "002150" },
                new eis_salesorderline { Quantity = 521, UnitPrice = 30.32M, TotalPriceVat = 600.123M,  ProductEXTID = "producrEXTID", Name = "produkt n8yev nejaky", ID_VatCode = 1, VoucherNr = "094610" },
                new eis_salesorderline { Quantity = 1, UnitPrice = 30.32M, TotalPriceVat = 600.123M,  ProductEXTID = "producrEXTID", Name = "produkt n8yev nejaky", ID_VatCode = 1, VoucherNr = "491546" },
                new eis_salesorderline { Quantity = 0, UnitPrice = 30.32M, TotalPriceVat = 4454600.123M,  ProductEXTID = "producrEXTID", Name = "produkt n8yev nejaky", ID_VatCode = 1, VoucherNr = "816492" },
                new eis_salesorderline { Quantity = 20, UnitPrice = 30.32M, TotalPriceVat = 600.123M,  ProductEXTID = "producrEXTID", Name = "produkt n8yev nejaky", ID_VatCode = 1, VoucherNr = "491523" }
            };
            // ListCollectionView reads from the ObservableCollection it is given and follows that
            // collection's change notifications, so later edits to input would also appear through
            // Lines.
            Lines = new System.Windows.Data.ListCollectionView(input);
            
            // Assigned after Lines so that the selected line is an object that already sits inside
            // the view.
            Line_Selected = line1;

        }

        #endregion "Instance"
    }

}
