/*
 * Holds one sales order line as a bindable model. Each property keeps its value in a backing field
 * and calls the inherited OnPropertyChanged only when the new value differs from the stored one.
 * The three command methods each block the calling thread for one millisecond and finish without
 * awaiting anything.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System.Threading.Tasks;

namespace EvraDor.Synchronizator.Models
{
    public class eis_salesorderline: VM_base
    {

        #region Funkce
        public eis_salesorderline()
        {
        }
  
        /// <summary>
        /// With no await, the method runs synchronously on the caller's thread, and the returned
        /// task is already complete. Thread.Sleep blocks that thread instead of yielding it.
        /// </summary>
        public async Task _DeleteCommand()
        {
            System.Threading.Thread.Sleep(1);
        }

        public async Task _SendCommand()
        {
            System.Threading.Thread.Sleep(1);
        }

        public async Task _EditCommand()
        {
            System.Threading.Thread.Sleep(1);
        }

        #endregion

        #region Own members

        long _eis_salesorderlineid;
        public long eis_salesorderlineid {
            get { return _eis_salesorderlineid; }
            // The early return means assigning the current value raises no notification. For
            // example, setting 5 twice raises only one.
            set { if (_eis_salesorderlineid == value) return; _eis_salesorderlineid = value; OnPropertyChanged(nameof(eis_salesorderlineid)); }
        }
        string _Name;
        public string Name {
            get { return _Name; }
            // String == compares contents, so an equal string from another instance, or null over
            // null, is ignored.
            set { if (_Name == value) return; _Name = value; OnPropertyChanged(nameof(Name)); }
        }
        string _ProductEXTID;
        public string ProductEXTID {
            get { return _ProductEXTID; }
            set { if (_ProductEXTID == value) return; _ProductEXTID = value; OnPropertyChanged(nameof(ProductEXTID)); }
        }
        int _Quantity;
        public int Quantity {
            get { return _Quantity; }
            set { if (_Quantity == value) return; _Quantity = value; OnPropertyChanged(nameof(Quantity)); }
        }
        string _VoucherNr;
        public string VoucherNr {
            get { return _VoucherNr; }
            set { if (_VoucherNr == value) return; _VoucherNr = value; OnPropertyChanged(nameof(VoucherNr)); }
        }
        int _ID_VatCode;
        public int ID_VatCode {
            get { return _ID_VatCode; }
            set { if (_ID_VatCode == value) return; _ID_VatCode = value; OnPropertyChanged(nameof(ID_VatCode)); }
        }
        decimal _UnitPrice;
        public decimal UnitPrice {
            get { return _UnitPrice; }
            // Decimal equality ignores scale, so changing 1.0m to 1.00m keeps the old stored value
            // and raises nothing.
            set { if (_UnitPrice == value) return; _UnitPrice = value; OnPropertyChanged(nameof(UnitPrice)); }
        }
        decimal _TotalPriceVat;
        /// <summary>
        /// This value is stored exactly as set. Nothing here derives it from UnitPrice, Quantity or
        /// ID_VatCode.
        /// </summary>
        public decimal TotalPriceVat {
            get { return _TotalPriceVat; }
            set { if (_TotalPriceVat == value) return; _TotalPriceVat = value; OnPropertyChanged(nameof(TotalPriceVat)); }
        }

        #endregion


    }
}
