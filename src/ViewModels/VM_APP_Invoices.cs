/*
 * Shows sales invoices as a WPF ListCollectionView. The constructor calls FillInvoices, which
 * reads the invoices of the PRIVATE_DATA database through DB.getSalesInvoices and wraps them in a
 * new view. Any failure is reported through DI.DI.UI.ShowMessage.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.Synchronizator.Classes;
using EvraDor.Synchronizator.Models;
using OS_LandaTor_Dalteto.Models;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace EvraDor.ViewModels
{
    public class VM_APP_Invoices : VM_APP_base
    {        
        private System.Windows.Data.ListCollectionView _Invoices;
        public System.Windows.Data.ListCollectionView Invoices
        {
            get => _Invoices;
            set
            {
                if (object.Equals(_Invoices, value))
                    return;
                _Invoices = value;
                OnPropertyChanged(nameof(Invoices));
            }
        }
        public VM_APP_Invoices()
        {
            var _inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            FillInvoices();
        }

        public void FillInvoices()
        {
            // Any exception while reading is shown, and Invoices then stays at its previous
            // value, which is null on first load.
            try
            {
                // Each call builds a new view instance, so the setter raises PropertyChanged, and
                // any sort, filter or grouping set on the previous view is not carried over to the
                // new one.
                this.Invoices = new System.Windows.Data.ListCollectionView(OS_LandaTor_Dalteto.Synchronizator.Classes.DB.getSalesInvoices(EvraDor.Synchronizator.Classes.SE.DBType.PRIVATE_DATA));
            }
            catch (Exception ex)
            {
                DI.DI.UI.ShowMessage(new MessageBoxDialogViewModel { Message = ex.Message });
            }
        }
    }
}
