/*
 * Holds one sales invoice as a bindable row whose setters raise change notifications through
 * OnPropertyChanged from VM_base. Status and DaysToPay are not stored but recomputed on each read
 * from Paid, DateDue and DateTime.Today, so the Paid and DateDue setters also announce those two
 * names. Edit, Delete and Send are only stored and announced here, so whatever builds the row must
 * assign them.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Collections.Generic;

namespace EvraDor.Synchronizator.Models
{
    public class eis_salesinvoice : VM_base
    {
        private long eis_salesinvoiceID;
        private bool paid;
        private string voucherNr;
        private DateTime dateCreated;
        private DateTime dateDue;
        private decimal totalAmountVat;

        #region VM_row_buttons

        /// <summary>
        /// The command setters skip the notification when an equal command, by default equality, is
        /// assigned again.
        /// </summary>
        private System.Windows.Input.ICommand edit;
        public System.Windows.Input.ICommand Edit
        {
            get { return edit; }
            set
            {
                if (EqualityComparer<System.Windows.Input.ICommand>.Default.Equals(edit, value))
                    return;
                edit = value;
                OnPropertyChanged(nameof(Edit));
            }
        }


        private System.Windows.Input.ICommand delete;
        public System.Windows.Input.ICommand Delete
        {
            get { return delete; }
            set
            {
                if (EqualityComparer<System.Windows.Input.ICommand>.Default.Equals(delete, value))
                    return;
                delete = value;
                OnPropertyChanged(nameof(Delete));
            }
        }


        private System.Windows.Input.ICommand send;
        public System.Windows.Input.ICommand Send
        {
            get { return send; }
            set
            {
                if (EqualityComparer<System.Windows.Input.ICommand>.Default.Equals(send, value))
                    return;
                send = value;
                OnPropertyChanged(nameof(Send));
            }
        }

        #endregion VM_row_buttons

        public eis_salesinvoice()
        {
        }

        public long eis_salesinvoiceid { get => eis_salesinvoiceID; set { if (eis_salesinvoiceID == value) return; eis_salesinvoiceID = value; OnPropertyChanged(nameof(eis_salesinvoiceid)); } }

        public E.SalesInvoiceStatus Status { get { return GetSalesInvoiceStatus(); } }
        /// <summary>
        /// Paid wins over any date, so a paid invoice stays Paid even after DateDue has passed.
        /// Otherwise the due date is compared with today's midnight: a DateDue of yesterday gives
        /// UnpaidLate, while one dated today, at any time of day, stays Unpaid.
        /// </summary>
        private E.SalesInvoiceStatus GetSalesInvoiceStatus()
        {
            if (Paid)
                return E.SalesInvoiceStatus.Paid;
            else if (DateDue < DateTime.Today)
                return E.SalesInvoiceStatus.UnpaidLate;
            else
                return E.SalesInvoiceStatus.Unpaid;
        }

        /// <summary>
        /// Status and DaysToPay are announced before Paid itself, so bindings to the derived values
        /// refresh whenever payment changes.
        /// </summary>
        public bool Paid { get => paid; set { if (paid == value) return; paid = value; OnPropertyChanged(nameof(Status)); OnPropertyChanged(nameof(DaysToPay)); OnPropertyChanged(nameof(Paid)); } }

        public string VoucherNr { get => voucherNr; set { if (String.Equals(voucherNr, value, System.StringComparison.Ordinal)) return; voucherNr = value; OnPropertyChanged(nameof(VoucherNr)); } }

        public DateTime DateCreated { get => dateCreated; set { if (DateTime.Equals(dateCreated, value)) return; dateCreated = value; OnPropertyChanged(nameof(DateCreated)); } }

        public DateTime DateDue { get => dateDue; set { if (DateTime.Equals(dateDue, value)) return; dateDue = value; OnPropertyChanged(nameof(Status)); OnPropertyChanged(nameof(DaysToPay)); OnPropertyChanged(nameof(DateDue)); } }

        public decimal TotalAmountVat { get => totalAmountVat; set { if (decimal.Equals(totalAmountVat, value)) return; totalAmountVat = value; OnPropertyChanged(nameof(TotalAmountVat)); } }

        public int DaysToPay { get => GetDaysToPay(); }

        /// <summary>
        /// Whole days between DateDue and today for either unpaid state, 0 once paid. The absolute
        /// value drops the sign, so 10 days overdue and 10 days still to go both give 10 and only
        /// Status tells them apart; TimeSpan.Days truncates, so a due date of today at 15:00 gives
        /// 0.
        /// </summary>
        private int GetDaysToPay()
        {
            if (Status == E.SalesInvoiceStatus.Unpaid || Status == E.SalesInvoiceStatus.UnpaidLate)
                return Math.Abs((DateDue - DateTime.Today).Days);
            else
                return 0;
        }

    }
}
