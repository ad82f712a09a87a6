/*
 * View model that holds orders as a ListCollectionView and a chosen order as a separate property.
 * Both setters raise PropertyChanged only for a value that differs.
 */
using EvraDor.Synchronizator.Models;
using Dna;
using OS_LandaTor_Dalteto.ViewModels;
using System;

namespace EvraDor.ViewModels
{
    public class VM_OrdersList : VM_base
    {
        #region "Properties"
        private System.Windows.Data.ListCollectionView _orders;
        public System.Windows.Data.ListCollectionView Orders
        {
            get { return _orders; }
            set
            {
                if (object.Equals(_orders, value))
                    return;

                _orders = value;
                OnPropertyChanged(nameof(Orders));
            }
        }

        private eis_salesorder _order_Selected;
        public eis_salesorder Order_Selected
        {
            get { return _order_Selected; }
            set
            {
                // Order_Selected is not linked to the current item of Orders, so each property
                // must be set on its own.
                if (object.Equals(_order_Selected, value))
                    return;

                _order_Selected = value;
                OnPropertyChanged(nameof(Order_Selected));
            }
        }

    #endregion "Properties"
    }
}
