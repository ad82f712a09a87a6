/*
 * Design-time order list. Five eis_salesorder samples go into an ObservableCollection, which is
 * wrapped in a ListCollectionView for Orders, and the first order becomes Order_Selected. Dates
 * are computed from DateTime.Today, so the ages of the samples stay the same whenever the preview
 * is rendered.
 */
using EvraDor.Synchronizator.Models;
using System;
using System.Collections.ObjectModel;


namespace EvraDor.ViewModels
{
    public class DVM_OrdersList : VM_OrdersList
    {
        #region "Instance"

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static DVM_OrdersList Instance
        {
            get { return new DVM_OrdersList(); }
        }

        public DVM_OrdersList()
        {
            // Kept in a variable so that the same object appears in Orders and in Order_Selected.
            eis_salesorder order1 = new eis_salesorder
            {
                Name = "Jmeno na koho fakturovano",
                TotalAmount = 1123654.65M,
                TotalAmountVat = 1323654.65M,
                Dic = "CZ12345678",
                Status = EvraDor.E.SalesOrderStatus.Send,
                Ico = "12345678",
                DateCreated = DateTime.Today.AddDays(-20),
                LocalId = 600,
                Street = "ulice",
                VoucherNr = "OSA0X19001",
                Zipcode = "98754",
                City = "Parbubice"
            };
            // Each of the five samples has a different SalesOrderStatus: Send, Saved, Expeding,
            // Done and OnTheWay. Every status therefore appears once in the preview.
            ObservableCollection<eis_salesorder> input = new ObservableCollection<eis_salesorder>
            {
                order1,
                new eis_salesorder { Name = "Jmeno na koho fakturovano",Dic = "CZ12345678",Ico = "12345678",Status =  EvraDor.E.SalesOrderStatus.Saved, TotalAmount = 1123654.65M, TotalAmountVat = 1323654.65M, DateCreated = DateTime.Today.AddDays(-120), LocalId = 500, Street = "ulice", VoucherNr = "OSA0X19020", Zipcode = "98754",City = "Parbubice" },
                new eis_salesorder { Name = "komu a komucemus", Status =  EvraDor.E.SalesOrderStatus.Expeding, TotalAmount = 54.65M, TotalAmountVat = 654.65M, Dic = "CZ12345678",Ico = "12345678", DateCreated = DateTime.Today.AddDays(-20), LocalId = 300, Street = "ulice", VoucherNr = "OSA0X19951", Zipcode = "98754",City = "Parbubice" },
                new eis_salesorder { Name = "komu a komucemus", Status =  EvraDor.E.SalesOrderStatus.Done, TotalAmount = 11654.65M, TotalAmountVat = 13254.65M, Dic = "CZ12345678",Ico = "12345678", DateCreated = DateTime.Today.AddDays(-15), LocalId = 300, Street = "ulice", VoucherNr = "OSA0X19951", Zipcode = "98754",City = "Parbubice" },
                new eis_salesorder { Name = "komu a komucemus", Status =  EvraDor.E.SalesOrderStatus.OnTheWay , TotalAmount = 10123654.65M, TotalAmountVat = 10323654.65M, Dic = "CZ12345678",Ico = "12345678", DateCreated = DateTime.Today.AddDays(-60), LocalId = 300, Street = "ulice",VoucherNr = "OSA0X19951",Zipcode = "98754",City = "Parbubice" }
            };
            // Orders is assigned before Order_Selected, so the selection refers to an item that is
            // already in the view.
            Orders = new System.Windows.Data.ListCollectionView(input);
            Order_Selected = order1;
        }

        #endregion "Instance"
    }
}
