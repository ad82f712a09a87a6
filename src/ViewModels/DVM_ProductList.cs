/*
 * Design-time product list. Four VM_eis_product samples go into a ListCollectionView for Products.
 * Only the first sample gets filter flags, warehouse data and an expiration date, and it becomes
 * Product_Selected. Filter_Fulltext is given sample text.
 */
using EvraDor.Synchronizator.Models;
using System;
using System.Collections.ObjectModel;


namespace EvraDor.ViewModels
{
    public class DVM_ProductList : VM_ProductList
    {
        #region "Instance"

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static DVM_ProductList Instance
        {
            get { return new DVM_ProductList(); }
        }

        public DVM_ProductList()
        {
            // basepricevat (600) is used only for the first product. price (20) is the
            // basepricevatmst of the other three.
            int basepricevat = 600;
            int price = 20;
            VM_eis_product products1 = new VM_eis_product
            {
                Name = "Product Name",            
                BarCode = "978020137962",
                action = 1,
                description = "Somne  Loooooooooooooooooooooooooooooooooooooooong sefasd asdfg asdf asdf asdf asdf adf",
                basepricevatmst = basepricevat,
                VoucherNr = "KOD001",
                Package = 16,
                OrderQty = 100,   
                Price = 23000.5M,
                PriceDPC = 24000.95M,
                PriceNoDiscount =    23500,
                Points = 2.35M,
                WarehouseQty1 = 30,
                WarehouseQty2 = 10,
                Expiration = System.DateTime.Today, 
                WarehouseQtyComment1 = "neco se bude dít snad", 
                WarehouseQtyComment2 = "možná se něco bude dít snad"
            };
            // A new BitArray starts with every bit false. The Set calls below reach index 23, so
            // FilterBitArraySize must be at least 24, or Set throws ArgumentOutOfRangeException.
            products1.ProductFilterFlags = new System.Collections.BitArray(OS_LandaTor_Dalteto.G.C.FilterBitArraySize);
            // Eleven positions end up true: 2 through 8 and 20 through 23. Every other index stays
            // false.
            products1.ProductFilterFlags.Set(7, true);
            products1.ProductFilterFlags.Set(8, true);
            products1.ProductFilterFlags.Set(2, true);
            products1.ProductFilterFlags.Set(3, true);
            products1.ProductFilterFlags.Set(4, true);
            products1.ProductFilterFlags.Set(5, true);
            products1.ProductFilterFlags.Set(6, true);
            products1.ProductFilterFlags.Set(20, true);
            products1.ProductFilterFlags.Set(21, true);
            products1.ProductFilterFlags.Set(22, true);
            products1.ProductFilterFlags.Set(23, true);

            // The three later products omit the filter flags, warehouse quantities, comments and
            // expiration, so those members keep their default values.
            ObservableCollection<VM_eis_product> input = new ObservableCollection<VM_eis_product>
            {
                products1,
                new VM_eis_product { BarCode = "978020137962", Name = "Product Name 2", action = 0, 
                    description = "Somne  Loooooooooooooooooooooooooooooooooooooooong sefasd asdfg asdf asdf asdf asdf adf", basepricevatmst = price, VoucherNr = "KOD001",
                    Package =20, OrderQty = 0,   Price = 273000, PriceDPC = 294000, PriceNoDiscount = 283500, Points = 52.35M },
                new VM_eis_product { BarCode = "978020137962", Name = "Product Name 3", 
                    description = "Somne  Loooooooooooooooooooooooooooooooooooooooong sefasd asdfg asdf asdf asdf asdf adf", basepricevatmst = price, VoucherNr = "KOD006",
                    Package =20, OrderQty = 1060,   Price = 273000, PriceDPC = 294000, PriceNoDiscount = 283500, Points = 52.35M },
                new VM_eis_product { BarCode = "978020137962", Name = "Product Name 4", description = "Somne  Loooooooooooooooooooooooooooooooooooooooong sefasd asdfg asdf asdf asdf asdf adf",
                    basepricevatmst = price, VoucherNr = "KOD020",
                    Package =20, OrderQty = 1060,   Price = 273000, PriceDPC = 294000, PriceNoDiscount = 283500, Points = 52.35M },               
                

            };
            // The view wraps input, so collection changes made through input would also show in
            // Products.
            Products = new System.Windows.Data.ListCollectionView(input);
            // Product_Selected is the same object as the first element of Products.
            Product_Selected = products1;
            // The text is only assigned here. Nothing in this class applies it to Products.
            Filter_Fulltext = "asČERTŽ asdfa";

        }

        #endregion "Instance"
    }
}
