/*
 * Holds one sales order as a bindable row that also maps to the local orders table: LocalId is the
 * key, while the commands, the selection flag and the last send attempt are marked NotMapped and
 * stay out of the table. Each setter ignores an equal value and otherwise raises OnPropertyChanged
 * from VM_base. The constructor wires the four row commands to the async methods below, and
 * _SetActive goes through the shared VM_APP and VM_ORD instances in EvraDor.DI.DI to make this
 * order the active one. isContent is derived from the JSON held in NoteInt, so the NoteInt setter
 * also announces it.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

// The local orders table keeps its text columns optional, as the migration creates them.
#nullable disable


namespace EvraDor.Synchronizator.Models
{
    public class eis_salesorder : OS_LandaTor_Dalteto.ViewModels.VM_base
    {
        /// <summary>
        /// Backing fields for the four row commands, filled by the constructor.
        /// </summary>
        private System.Windows.Input.ICommand edit;
        private System.Windows.Input.ICommand delete;
        private System.Windows.Input.ICommand send;
        private System.Windows.Input.ICommand setactive;
        private bool isselected;
        private DateTime lastsendtry;
        private long localid;
        private int globalid;
        private string noteint;
        private string voucherNr;
        private string note;
        private string extId;
        private DateTime dateToOrder;
        private E.SalesOrderStatus status;
        private E.SalesOrderPayment payment;
        private E.SalesOrderDelivery delivery;
        private E.Warehouse warehouse;
        private int iD_DeliveryAddress;
        private string extid_Payment;
        private string extid_Delivery;
        private string extid_DeliveryAddress;
        private string extid_Warehouse;
        private DateTime dateCreated;
        private string name;
        private string ico;
        private string dic;
        private string city;
        private string street;
        private string zipcode;
        private decimal totalAmountVat;
        private decimal totalAmount;

        #region VM_row_buttons

        /// <summary>
        /// The setter compares with object.Equals, so assigning the same instance again raises no
        /// notification.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.Windows.Input.ICommand Edit
        {
            get { return edit; }
            set
            {
                if (Equals(edit, value))
                    return;
                edit = value;
                OnPropertyChanged(nameof(Edit));
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.Windows.Input.ICommand Delete
        {
            get { return delete; }
            set
            {
                if (Equals(delete, value))
                    return;
                delete = value;
                OnPropertyChanged(nameof(Delete));
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.Windows.Input.ICommand Send
        {
            get { return send; }
            set
            {
                if (Equals(send, value))
                    return;
                send = value;
                OnPropertyChanged(nameof(Send));
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.Windows.Input.ICommand SetActive
        {
            get { return setactive; }
            set
            {
                if (Equals(setactive, value))
                    return;
                setactive = value;
                OnPropertyChanged(nameof(SetActive));
            }
        }
        #endregion VM_row_buttons

        /// <summary>
        /// Each async lambda is wrapped in a plain Action, so it runs as an async void delegate:
        /// the caller gets control back at the first await and does not observe the task's
        /// completion.
        /// </summary>
        public eis_salesorder()
        {
            Edit = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(new Action(async ( )=> {await _EditCommand();}));
            Delete = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(new Action(async ( ) => { await _DeleteCommand(); }));
            Send = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(new Action(async ( ) => { await _SendCommand(); }));
            SetActive = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(new Action(async ( ) => { await _SetActive(); }));
        }

        /// <summary>
        /// Does nothing when this row is already selected. Otherwise the steps keep a fixed order:
        /// the app view model first saves and clears the current selection, then this row is
        /// flagged, and only after that is the selected order made active, the order recalculated
        /// and the order filter reapplied, so those later calls run while this row's isSelected is
        /// already true.
        /// </summary>
        public async Task _SetActive()
        {
            if (!isSelected)
            {
                EvraDor.DI.DI.VM_APP.SaveSelectedAndDeselect();
                this.isSelected = true;
                EvraDor.DI.DI.VM_APP.SetSelectedOrderAsActive();
                EvraDor.DI.DI.VM_APP.ReCalcOrder();
                EvraDor.DI.DI.VM_ORD.setFilter();
            }
            System.Threading.Thread.Sleep(1);
        }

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
        /// <summary>
        /// UI-only selection flag, never written to the table; _SetActive sets it to true only
        /// after the previous selection has been cleared.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool isSelected { get => isselected; set { if (isselected == value) return; isselected = value; OnPropertyChanged(nameof(isSelected)); } }
        /// <summary>
        /// Time of the last send attempt, kept only in memory because it is NotMapped.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime lastSendTry { get => lastsendtry; set { if (DateTime.Equals(lastsendtry, value)) return; lastsendtry = value; OnPropertyChanged(nameof(lastSendTry)); } }
        /// <summary>
        /// Key applies to LocalId, the property below the blank line, making it the table's primary
        /// key; GlobalId is an ordinary column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]

        public long LocalId { get => localid; set { if (localid == value) return; localid = value; OnPropertyChanged(nameof(LocalId)); } }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool isContent { get => getIsContent(); }

        /// <summary>
        /// Parses NoteInt as a LocalOrderNoteInt on every read and returns true only when its
        /// LocalOrder collection has at least one item. A null or empty NoteInt, JSON without
        /// LocalOrder, or an empty list all give false: the null-conditional chain turns a missing
        /// object or list into null, null &gt; 0 is false, and any exception from parsing is
        /// swallowed by the empty catch. Example: {"LocalOrder":[x]} gives true, while {} gives
        /// false.
        /// </summary>
        private bool getIsContent()
        {
            try
            {
                if ((JsonConvert.DeserializeObject<EvraDor.Models.HelperClasses.LocalOrderNoteInt>(this.NoteInt))?.LocalOrder?.Count > 0)
                    return true;
            }
            catch { }
            return false;
        }
        public int GlobalId { get => globalid; set { if (globalid == value) return; globalid = value; OnPropertyChanged(nameof(GlobalId)); } }
        /// <summary>
        /// isContent is announced before NoteInt because it is computed from it and has no setter
        /// of its own.
        /// </summary>
        public string NoteInt { get => noteint; set { if (String.Equals(noteint, value, StringComparison.Ordinal)) return; noteint = value; OnPropertyChanged(nameof(isContent)); OnPropertyChanged(nameof(NoteInt)); } }
        /// <summary>
        /// Strings compare ordinally, so a change only in letter case still counts as new and
        /// notifies.
        /// </summary>
        public string VoucherNr { get => voucherNr; set { if (String.Equals(voucherNr, value, StringComparison.Ordinal)) return; voucherNr = value; OnPropertyChanged(nameof(VoucherNr)); } }
        public string Note { get => note; set { if (String.Equals(note, value, StringComparison.Ordinal)) return; note = value; OnPropertyChanged(nameof(Note)); } }
        public string ExtId { get => extId; set { if (String.Equals(extId, value, StringComparison.Ordinal)) return; extId = value; OnPropertyChanged(nameof(ExtId)); } }
        public DateTime DateToOrder { get => dateToOrder; set { if (DateTime.Equals(dateToOrder, value)) return; dateToOrder = value; OnPropertyChanged(nameof(DateToOrder)); } }
        /// <summary>
        /// Enum properties compare with ==, so assigning the same member again raises nothing.
        /// </summary>
        public E.SalesOrderStatus Status { get => status; set { if (status == value) return; status = value; OnPropertyChanged(nameof(Status)); } }
        public E.SalesOrderPayment Payment { get => payment; set { if (payment == value) return; payment = value; OnPropertyChanged(nameof(Payment)); } }
        public E.SalesOrderDelivery Delivery { get => delivery; set { if (delivery == value) return; delivery = value; OnPropertyChanged(nameof(Delivery)); } }
        public E.Warehouse Warehouse { get => warehouse; set { if (warehouse == value) return; warehouse = value; OnPropertyChanged(nameof(Warehouse)); } }
        public int ID_DeliveryAddress { get => iD_DeliveryAddress; set { if (iD_DeliveryAddress == value) return; iD_DeliveryAddress = value; OnPropertyChanged(nameof(ID_DeliveryAddress)); } }
        public string ExtId_Payment { get => extid_Payment; set { if (String.Equals(extid_Payment, value, StringComparison.Ordinal)) return; extid_Payment = value; OnPropertyChanged(nameof(ExtId_Payment)); } }
        public string ExtId_Delivery { get => extid_Delivery; set { if (String.Equals(extid_Delivery, value, StringComparison.Ordinal)) return; extid_Delivery = value; OnPropertyChanged(nameof(ExtId_Delivery)); } }
        public string ExtId_DeliveryAddress { get => extid_DeliveryAddress; set { if (String.Equals(extid_DeliveryAddress, value, StringComparison.Ordinal)) return; extid_DeliveryAddress = value; OnPropertyChanged(nameof(ExtId_DeliveryAddress)); } }
        public string ExtId_Warehouse { get => extid_Warehouse; set { if (String.Equals(extid_Warehouse, value, StringComparison.Ordinal)) return; extid_Warehouse = value; OnPropertyChanged(nameof(ExtId_Warehouse)); } }
        public DateTime DateCreated { get => dateCreated; set { if (DateTime.Equals(dateCreated, value)) return; dateCreated = value; OnPropertyChanged(nameof(DateCreated)); } }
        public string Name { get => name; set { if (String.Equals(name, value, StringComparison.Ordinal)) return; name = value; OnPropertyChanged(nameof(Name)); } }
        public string Ico { get => ico; set { if (String.Equals(ico, value, StringComparison.Ordinal)) return; ico = value; OnPropertyChanged(nameof(Ico)); } }
        public string Dic { get => dic; set { if (String.Equals(dic, value, StringComparison.Ordinal)) return; dic = value; OnPropertyChanged(nameof(Dic)); } }
        public string City { get => city; set { if (String.Equals(city, value, StringComparison.Ordinal)) return; city = value; OnPropertyChanged(nameof(City)); } }
        public string Street { get => street; set { if (String.Equals(street, value, StringComparison.Ordinal)) return; street = value; OnPropertyChanged(nameof(Street)); } }
        public string Zipcode { get => zipcode; set { if (String.Equals(zipcode, value, StringComparison.Ordinal)) return; zipcode = value; OnPropertyChanged(nameof(Zipcode)); } }
        /// <summary>
        /// decimal.Equals compares by value, so replacing 1.0m with 1.00m counts as no change and
        /// does not notify.
        /// </summary>
        public decimal TotalAmountVat { get => totalAmountVat; set { if (decimal.Equals(totalAmountVat, value)) return; totalAmountVat = value; OnPropertyChanged(nameof(TotalAmountVat)); } }
        public decimal TotalAmount { get => totalAmount; set { if (decimal.Equals(totalAmount, value)) return; totalAmount = value; OnPropertyChanged(nameof(TotalAmount)); } }




    }
}
