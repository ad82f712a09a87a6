/*
 * Invoice list view model with a design-time subclass. VM_InvoiceList holds Invoices as a
 * ListCollectionView plus a separate Invoice_Selected, and each setter raises PropertyChanged only
 * when the value actually differs. DVM_InvoiceList fills both with five sample invoices and
 * selects the first one.
 */
using EvraDor.Synchronizator.Models;
using System;
using System.Collections.ObjectModel;


namespace EvraDor.ViewModels
{
    public class DVM_InvoiceList : VM_InvoiceList
    {
        #region "Instance"

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static DVM_InvoiceList Instance
        {
            get { return new DVM_InvoiceList(); }
        }

        public DVM_InvoiceList()
        {
            // Created 20 days ago and due 5 days ago, and marked paid. Being the first element, it
            // is also the selected invoice.
            eis_salesinvoice invoice1 = new eis_salesinvoice
            {
                TotalAmountVat = 1323654.65M,
                Paid = true,
                DateCreated = DateTime.Today.AddDays(-20),
                DateDue = DateTime.Today.AddDays(-5),
                VoucherNr = "111196235"
            };
            // The samples combine paid and unpaid with past and future due dates. For example, the
            // third invoice is unpaid and its due date lies 15 days in the past, while the second
            // is unpaid and due in 5 days.
            ObservableCollection<eis_salesinvoice> input = new ObservableCollection<eis_salesinvoice>
            {
                invoice1,
                new eis_salesinvoice { TotalAmountVat = 93254.65M, Paid = false, DateCreated = DateTime.Today.AddDays(-10), DateDue = DateTime.Today.AddDays(5), VoucherNr = "111199865" },
                new eis_salesinvoice { TotalAmountVat = 1654.65M, Paid = false, DateCreated = DateTime.Today.AddDays(-40), DateDue = DateTime.Today.AddDays(-15), VoucherNr = "111194578" },
                new eis_salesinvoice { TotalAmountVat = 91323654.65M, Paid = true, DateCreated = DateTime.Today.AddDays(-10), DateDue = DateTime.Today.AddDays(5), VoucherNr = "111196598" },
                new eis_salesinvoice { TotalAmountVat = 4.65M, Paid = true, DateCreated = DateTime.Today.AddDays(-20), DateDue = DateTime.Today.AddDays(-5), VoucherNr = "111199846" }
            };
            // Invoices is set before Invoice_Selected so that the selected object is one the view
            // already contains.
            Invoices = new System.Windows.Data.ListCollectionView(input);

            Invoice_Selected = invoice1;

        }

        #endregion "Instance"
    }

    /// <summary>
    /// Holds the invoice view and the chosen invoice as two independent properties. Setting one
    /// does not touch the other, including the view's own current position.
    /// </summary>
    public class VM_InvoiceList : OS_LandaTor_Dalteto.ViewModels.VM_base
    {
        #region "Properties"

        private System.Windows.Data.ListCollectionView _invoices;
        public System.Windows.Data.ListCollectionView Invoices
        {
            get { return _invoices; }
            set
            {
                // object.Equals returns true for the same reference or for two nulls, so assigning
                // the current view again raises no notification.
                if (object.Equals(_invoices, value))
                    return;

                _invoices = value;
                OnPropertyChanged(nameof(Invoices));
            }
        }

        private eis_salesinvoice _invoice_Selected;
        public eis_salesinvoice Invoice_Selected
        {
            get { return _invoice_Selected; }
            set
            {
                // If eis_salesinvoice does not override Equals, this is a reference comparison.
                // Re-selecting the same instance is then silently ignored.
                if (object.Equals(_invoice_Selected, value))
                    return;

                _invoice_Selected = value;
                OnPropertyChanged(nameof(Invoice_Selected));
            }
        }
        #endregion "Properties"
    }
}
