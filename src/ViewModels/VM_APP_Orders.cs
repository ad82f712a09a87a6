/*
 * Builds the orders list for the orders page by merging orders read from the private-data database
 * with the application's local orders into one ListCollectionView. The constructor fills it once,
 * and FillOrders rebuilds it on demand.
 */
using EvraDor.DI;
using EvraDor.Synchronizator.Classes;
using EvraDor.Synchronizator.Models;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

namespace EvraDor.ViewModels {
    public class VM_APP_Orders : VM_APP_base
    {

        public VM_APP_Orders() : base()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
            }

            FillOrders();

        }


        private ListCollectionView _Orders;
        public ListCollectionView Orders
        {
            get { return _Orders; }
            set { if (Equals(_Orders, value)) return; _Orders = value; OnPropertyChanged(); }
        }


        public void FillOrders()
        {
            // Any failure is shown and leaves Orders as it was, which is null on the first fill.
            try
            {
                ObservableCollection<eis_salesorder> serverOrders = DB.getSalesOrders(SE.DBType.PRIVATE_DATA);

                // Local orders are appended after the server orders in the same collection, so the
                // view lists server orders first, and nothing here removes duplicates.
                foreach (var item in DI.DI.VM_APP.LocalOrders)
                {
                    serverOrders.Add(item);
                }

                Orders = new ListCollectionView(serverOrders);
            }
            catch (Exception ex)
            {
                DI.DI.UI.ShowMessage(new MessageBoxDialogViewModel { Message = ex.Message });
            }

        }

    }
}
