/*
 * Holds the state the whole ordering client shares: the signed-in account, five draft carts kept
 * in database rows with LocalId 1 to 5, the finished orders stored above them, and the totals of
 * the cart on screen. Startup calls PRE_Init_APP first, which loads VAT codes and warehouses and
 * then runs ReFill to load the carts. POST_Init_APP comes next: it picks a cart, copies its
 * quantities into AllProducts and calls ReCalcOrder. Finishing a cart copies it into a new row and
 * queues it, and SendOrderTimer then hands pending orders to the hub one per tick until none
 * remain. The hub's replies come back through updateOrder, which moves an order's status and
 * writes it to the database, while a second timer drives periodic downloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.Synchronizator.Classes;
using LandaTor_Dalteto.G;
using System.Windows;
using EvraDor.Models;
using Microsoft.Win32;
using EvraDor.Synchronizator.Models;
using EvraDor.Models.HelperClasses;
using Newtonsoft.Json;
using EvraDor.Data;
using EvraDor.E;
using EvraDor.HUB;
using OS_LandaTor_Dalteto.ViewModels;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;

namespace EvraDor.ViewModels
{
    /// <summary>
    /// Every cart, total and timer is an instance member, so the cart page, the order list and the
    /// send loop share state only when they use the same instance.
    /// </summary>
    public class VM_Application : VM_base
    {
        /// <summary>
        /// LocalIds 1 to this value are the draft cart slots. ReFill loads only rows above it as
        /// finished orders, and SaveSelected never hands out an id at or below it.
        /// </summary>
        private const int constWorkingOrdersCount = 5;
        private const int constSendInterval = 2;

        public VM_Application()
        {
            // Both timers are DispatcherTimers, so their Tick handlers run on the UI thread. Each
            // fires every 10 seconds once started, and neither is started in the constructor.
            SendOrderTimer.Tick += SendOrderTimer_Tick;
            SendOrderTimer.Interval = new TimeSpan(0, 0, 10);

            AppTimer.Tick += AppTimer_Tick;
            AppTimer.Interval = new TimeSpan(0, 0, 10);

            OpenChatCommand = new RelayCommand(OpenChat);
            OpenContactsCommand = new RelayCommand(OpenContacts);
            OpenMediaCommand = new RelayCommand(OpenMedia);

            LicenseUsageMode Lic_Mode = LicenseManager.UsageMode;
            // The nine totals start with fixed amounts and keep them only until the first
            // ReCalcOrder, which assigns every one of them.
            OrderSumWihoutVAT = 1120250.56m;
            OrderSumVAT = 220250.57m;
            OrderSumTotal = 1920250.21m;

            OrderSumVATLow = 1568.94m;
            OrderSumVATBase = 32356.62m;
            OrderSumVATZero = 0.00m;

            OrderSumBaseLow = 100250.56m;
            OrderSumBaseZero = 1250.56m;
            OrderSumBaseBase = 23250.56m;
        }
        #region Public ViewModels

        public List<VM_NavigationList_Item> NavigationItems { get; } = OS_LandaTor_Dalteto.G.C.PolozkyMenu;
        #endregion Public ViewModels

        #region Public Variables
        public System.Threading.Mutex SingleInstanceMutex;
        #endregion Public Variables

        #region Private Variables
        public DataReceiver DOWNLOADED_DATAIDS = new DataReceiver();
        private String? _App_Error = "";
        /// <summary>
        /// VAT codes keyed by id, each with VatType, procentoDPH and EXTID. The field is null until
        /// PRE_Init_APP fills it, and ReCalcOrder and getEXTID_vatcode both depend on it.
        /// </summary>
        private Dictionary<int,myVatCode>? dcNastaveniDPH = null;
        /// <summary>
        /// Warehouses keyed by id. PRE_Init_APP or PRE_Init_APP_Warehouses fills it, and the
        /// Warehouse_* properties and the two warehouse lookups read it.
        /// </summary>
        private Dictionary<int, myWarehouse>? dcNastaveniWarehouse = null;
        private String? _AdminOblast="";

        #endregion Private Variables
        #region Public Properties

        public OSApp_Parameter_int? Parametr_Use
        {
            get
            {
                return _Parametr_Use;
            }
            set
            {
                if (Object.Equals(_Parametr_Use, value))
                    return;
                _Parametr_Use = value;
                OnPropertyChanged("Parametr_Use");
            }
        }
        public OSApp_Parameter_string? Parametr_Pouziti
        {
            get
            {
                return _Parametr_Pouziti;
            }
            set
            {
                if (Object.Equals(_Parametr_Pouziti, value))
                    return;
                _Parametr_Pouziti = value;
                OnPropertyChanged("Parametr_Pouziti");
            }
        }
        /// <summary>
        /// Besides its own name, the setter raises change events for the five computed properties
        /// that read an account, so bindings to warehouse and display names refresh. Those getters
        /// read ActivatedUser only while isLandatorUser is false.
        /// </summary>
        public OSApp_Account? ActivatedUser
        {
            get
            {
                return _activatedUser;
            }
            set
            {
                if (Object.Equals(_activatedUser, value))
                    return;
                _activatedUser = value;
                OnPropertyChanged("Warehouse_EXTID");
                OnPropertyChanged("Warehouse_Name");
                OnPropertyChanged("Warehouse_Kod");
                OnPropertyChanged("OS_APP_DisplayCustomer");
                OnPropertyChanged("OS_APP_DisplayUser");
                OnPropertyChanged("ActivatedUser");
            }
        }
        /// <summary>
        /// The computed warehouse and display properties read this account while isLandatorUser is
        /// true. Its setter raises the same five notifications as ActivatedUser.
        /// </summary>
        public OSApp_Account? SelectedUser
        {
            get
            {
                return _selectedUser;
            }
            set
            {
                if (Object.Equals(_selectedUser, value))
                    return;
                _selectedUser = value;
                OnPropertyChanged("Warehouse_EXTID");
                OnPropertyChanged("Warehouse_Name");
                OnPropertyChanged("Warehouse_Kod");
                OnPropertyChanged("OS_APP_DisplayCustomer");
                OnPropertyChanged("OS_APP_DisplayUser");
                OnPropertyChanged("SelectedUser");
            }
        }
        public Boolean isActivated
        {
            get
            {
                return _isActivated;
            }
            set
            {
                if (_isActivated == value)
                    return;
                _isActivated = value;
                OnPropertyChanged("isActivated");
            }
        }
        /// <summary>
        /// Switches which account the computed properties read, so a change also raises their
        /// notifications before its own.
        /// </summary>
        public Boolean isLandatorUser
        {
            get
            {
                return _isLandatorUser;
            }
            set
            {
                if (_isLandatorUser == value)
                    return;
                _isLandatorUser = value;
                OnPropertyChanged("Warehouse_EXTID");
                OnPropertyChanged("Warehouse_Name");
                OnPropertyChanged("Warehouse_Kod");
                OnPropertyChanged("OS_APP_DisplayCustomer");
                OnPropertyChanged("OS_APP_DisplayUser");
                OnPropertyChanged("isLandatorUser");
            }
        }
        /// <summary>
        /// setUsers writes the message of any caught exception here before it calls
        /// GoToPage(ApplicationPage.Error).
        /// </summary>
        public String? App_Error
        {
            get
            {
                return _App_Error;
            }
            set
            {
                if (String.Equals(_App_Error, value, StringComparison.Ordinal))
                    return;
                _App_Error = value;
                OnPropertyChanged("App_Error");
            }
        }
        /// <summary>
        /// setUsers sets this from getIsLimitedAdminUser for an admin session and resets it to an
        /// empty string when the key is not activated.
        /// </summary>
        public String? AdminOblast
        {
            get
            {
                return _AdminOblast;
            }
            set
            {
                if (String.Equals(_AdminOblast, value, StringComparison.Ordinal))
                    return;
                _AdminOblast = value;
                OnPropertyChanged("AdminOblast");
            }
        }
        /// <summary>
        /// The OrderQty of each product row is the quantity in the cart on screen.
        /// SetOrderAsActiveIfSelected writes these values, and GetLocalOrder and ReCalcOrder read
        /// them.
        /// </summary>
        public ObservableCollection<VM_eis_product> AllProducts
        {
            get
            {
                return _AllProducts;
            }
            set
            {
                if (Object.Equals(_AllProducts, value))
                    return;
                _AllProducts = value;
                OnPropertyChanged("AllProducts");
            }
        }


        /// <summary>
        /// Slots 01 to 05 hold the draft carts from rows with LocalId 1 to 5. The slot walkers
        /// below test them in this order and act only on the first selected one.
        /// </summary>
        public eis_salesorder Order01
        {
            get
            {
                return _Order01;
            }
            set
            {
                if (Object.Equals(_Order01, value))
                    return;
                _Order01 = value;
                OnPropertyChanged("Order01");
            }
        }
        public eis_salesorder Order02
        {
            get
            {
                return _Order02;
            }
            set
            {
                if (Object.Equals(_Order02, value))
                    return;
                _Order02 = value;
                OnPropertyChanged("Order02");
            }
        }
        public eis_salesorder Order03
        {
            get
            {
                return _Order03;
            }
            set
            {
                if (Object.Equals(_Order03, value))
                    return;
                _Order03 = value;
                OnPropertyChanged("Order03");
            }
        }
        public eis_salesorder Order04
        {
            get
            {
                return _Order04;
            }
            set
            {
                if (Object.Equals(_Order04, value))
                    return;
                _Order04 = value;
                OnPropertyChanged("Order04");
            }
        }
        public eis_salesorder Order05
        {
            get
            {
                return _Order05;
            }
            set
            {
                if (Object.Equals(_Order05, value))
                    return;
                _Order05 = value;
                OnPropertyChanged("Order05");
            }
        }
        /// <summary>
        /// Finished orders are the rows with LocalId above constWorkingOrdersCount. DoSendOrder
        /// picks pending entries from this list, and updateOrder finds entries here by ExtId.
        /// </summary>
        public ObservableCollection<eis_salesorder> LocalOrders
        {
            get
            {
                return _LocalOrders;
            }
            set
            {
                if (Object.Equals(_LocalOrders, value))
                    return;
                _LocalOrders = value;
                OnPropertyChanged("LocalOrders");
            }
        }

        /// <summary>
        /// Applies a hub reply given as TransportOrder JSON: the matching order gets the voucher
        /// number and a status mapped from State (Received to AwaitingDone, Error to
        /// AwaitingErrorResolving, Done to Send). Any other State keeps the status but still saves
        /// the voucher number. A reply whose EXTID matches no entry of LocalOrders changes nothing.
        /// </summary>
        public void updateOrder(String sOrder)
        {
            TransportOrder o = JsonConvert.DeserializeObject<TransportOrder>(sOrder);
            // ExtId is the lowercase GUID that SaveSelected gives each finished order and also
            // writes into the TransportOrder it sends, so it ties the reply to its order.
            var ordsLoc = LocalOrders.Where(st => st.ExtId == o.EXTID);
            if (ordsLoc.Count() > 0)
            {
                var order = ordsLoc.First();
                order.VoucherNr = o.VoucherNr;
                // Once the status leaves Saved and AwaitingSendResponse, DoSendOrder no longer
                // picks this order, and its resending ends.
                switch (o.State)
                {
                    case OrderTransportState.Received:
                        order.Status = SalesOrderStatus.AwaitingDone;
                        break;
                    case OrderTransportState.Error:
                        order.Status = SalesOrderStatus.AwaitingErrorResolving;
                        break;
                    case OrderTransportState.Done:
                        order.Status = SalesOrderStatus.Send;
                        break;
                }
                //Zulosovat do DB
                using (ApplicationDBContext db = new ApplicationDBContext())
                {
                    // The row is looked up by LocalId in a fresh context and has to exist, since
                    // its VoucherNr is written straight away. Only VoucherNr and Status are copied
                    // onto it before Update.
                    eis_salesorder sal_ord = db.LocalSalesOrders.FirstOrDefault(x => x.LocalId == order.LocalId);
                    sal_ord.VoucherNr = o.VoucherNr;
                    sal_ord.Status = order.Status;
                    db.LocalSalesOrders.Update(sal_ord);
                    db.SaveChanges();
                }
            }
        }

        public Int32 OrderId
        {
            get
            {
                return _OrderId;
            }
            set
            {
                if (_OrderId == value)
                    return;
                _OrderId = value;
                OnPropertyChanged("OrderId");
            }
        }
        /// <summary>
        /// SaveSelected copies this note into every TransportOrder it builds and does not clear it,
        /// so the next finished order carries the same note unless the value changes.
        /// </summary>
        public String? OrderNote
        {
            get
            {
                return _OrderNote;
            }
            set
            {
                if (String.Equals(_OrderNote, value, StringComparison.Ordinal))
                    return;
                _OrderNote = value;
                OnPropertyChanged("OrderNote");
            }
        }
        /// <summary>
        /// Each lookup throws KeyNotFoundException for an unknown id, and NullReferenceException if
        /// its dictionary has not been loaded yet.
        /// </summary>
        public String getEXTID_vatcode(Int32 ID_vatcode)
        {
            return dcNastaveniDPH[ID_vatcode].EXTID;
        }
        public String getWarehouse_EXTID(Int32 ID_warehouse)
        {
            return dcNastaveniWarehouse[ID_warehouse].EXTID;
        }
        public String getWarehouse_KOD(Int32 ID_warehouse)
        {
            return dcNastaveniWarehouse[ID_warehouse].Kod;
        }


        /// <summary>
        /// The account is SelectedUser when isLandatorUser is true and ActivatedUser otherwise.
        /// That account must be set, and its ID_eis_warehouse must be a key of
        /// dcNastaveniWarehouse. SaveSelected sends Warehouse_Kod, read through DI.DI.VM_APP, as
        /// the order's warehouse.
        /// </summary>
        public String Warehouse_EXTID
        {
            get
            {
                if (isLandatorUser)
                    return dcNastaveniWarehouse[SelectedUser.ID_eis_warehouse].EXTID;
                else
                    return dcNastaveniWarehouse[ActivatedUser.ID_eis_warehouse].EXTID;
            }
        }
        public String Warehouse_Name
        {
            get
            {
                if (isLandatorUser)
                    return dcNastaveniWarehouse[SelectedUser.ID_eis_warehouse].Name;
                else
                    return dcNastaveniWarehouse[ActivatedUser.ID_eis_warehouse].Name;
            }
        }
        public String Warehouse_Kod
        {
            get
            {
                if (isLandatorUser)
                    return dcNastaveniWarehouse[SelectedUser.ID_eis_warehouse].Kod;
                else
                    return dcNastaveniWarehouse[ActivatedUser.ID_eis_warehouse].Kod;
            }
        }

        /// <summary>
        /// Download timer; each tick calls DownloadTick once on the UI thread.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer AppTimer = new System.Windows.Threading.DispatcherTimer();

        private void AppTimer_Tick(object sender, EventArgs e)
        {
            HUB.HUB.APP_DOWNLOADER.DownloadTick();
        }

        /// <summary>
        /// Stop here and Start below both check IsEnabled first, so repeated calls leave the timer
        /// in the same state.
        /// </summary>
        public void StopTimerForDownload()
        {
            if (AppTimer.IsEnabled)
                AppTimer.Stop();
        }


        /// <summary>
        /// With immediate set, one DownloadTick runs at once on a thread-pool thread, not the UI
        /// thread. The timer is then started only if it is not already running, so its next tick
        /// follows about ten seconds later.
        /// </summary>
        public void StartTimerForDownload(Boolean immediate)
        {
            if (immediate)
                Task.Run(()=>HUB.HUB.APP_DOWNLOADER.DownloadTick());

            if (!AppTimer.IsEnabled)
                AppTimer.Start();
        }

        /// <summary>
        /// Send timer: each tick sends at most one pending order, and the first tick that finds
        /// nothing pending stops it. SaveSelected, ReFill and StartTimerForSendingOrders start it
        /// again.
        /// </summary>
        System.Windows.Threading.DispatcherTimer SendOrderTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// An exception thrown by DoSendOrder, such as one for an order with no TransportOrder,
        /// leaves this handler without stopping the timer.
        /// </summary>
        private void SendOrderTimer_Tick(object sender,EventArgs e)
        {
            if (!DoSendOrder())
                if (SendOrderTimer.IsEnabled)
                    SendOrderTimer.Stop();
        }

        /// <summary>
        /// Returns true when LocalOrders holds at least one order that is Saved or
        /// AwaitingSendResponse, whether or not the send succeeded, so the timer keeps running
        /// while anything is pending. An order without rows is marked Error_NoRows in memory and in
        /// the database, which takes it out of the queue.
        /// </summary>
        private Boolean DoSendOrder()
        {
            Boolean bPending = false;
            // Picks one order per tick among Saved and AwaitingSendResponse. Ordering by
            // lastSendTry ascending puts the least recently tried order first, and the stamp below
            // is set before sending, so the pending orders take turns, one per tick.
            var ords = LocalOrders.Where(o => o.Status == SalesOrderStatus.AwaitingSendResponse || o.Status == SalesOrderStatus.Saved).OrderBy(o=>o.lastSendTry).ToList();
            if (ords.Count>0)
            {
                bPending = true;
                var ord = ords[0];
                // The stamp is set only on the in-memory object and is not written to the database
                // here. After a restart, the turn order among pending orders therefore comes from
                // the lastSendTry values the rows hold.
                ord.lastSendTry = DateTime.Now;

                // The NoteInt of a finished order holds LocalOrderNoteInt JSON whose
                // TransportOrder, with its Lines, was filled by GetOrderNoteJSON(to) in
                // SaveSelected. A draft's note has a null TransportOrder, and a null
                // TransportOrder throws out of the tick.
                TransportOrder o = JsonConvert.DeserializeObject<LocalOrderNoteInt>(ord.NoteInt).TransportOrder;
                if (Object.Equals(o, null))
                    throw new Exception("Objednavka nema obsah k odeslání, Toby se stát nemélo Smazat ????? TODO");

                if (o.Lines.Count > 0)
                {
                    try
                    {
                        // A failing call is caught and dropped, so the order stays pending and is
                        // tried again once every other pending order has had a turn. A successful
                        // call does not change the status either, so the order keeps coming round
                        // until updateOrder moves it on.
                        HUB.HUB.APP_HUB.CLI_2_HUB_SendOrder(Security.pcIdHashString, JsonConvert.SerializeObject(o));
                    }
                    catch(Exception x)
                    {
                        String s = x.Message;
                    }
                }
                else
                {
                    // Error_NoRows is outside the two pending states, so an empty order is never
                    // sent and stops counting as pending from the next tick on.
                    ord.Status = SalesOrderStatus.Error_NoRows;
                    using (ApplicationDBContext db = new ApplicationDBContext())
                    {
                        eis_salesorder sal_ord = db.LocalSalesOrders.FirstOrDefault(x => x.LocalId == ord.LocalId);
                        sal_ord.Status = ord.Status;
                        db.LocalSalesOrders.Update(sal_ord);
                        db.SaveChanges();
                    }
                }

            }
            return bPending;
        }

        /// <summary>
        /// Only the first selected slot, in order 01..05, is finished. SetSelectedOrderAsActive then
        /// loads the now empty draft into the product quantities, and ReCalcOrder reruns the
        /// totals.
        /// </summary>
        public void SaveSelectedAsNewAndCleanUp()
        {

            eis_salesorder newOrd;
            // When no slot is selected, each SaveSelected returns false and nothing is saved or
            // recalculated.
            if (SaveSelected(Order01, out newOrd))
            {
                Order01 = newOrd;
                SetSelectedOrderAsActive();
                ReCalcOrder();
                return;
            }
            if (SaveSelected(Order02, out newOrd))
            {
                Order02 = newOrd;
                SetSelectedOrderAsActive();
                ReCalcOrder();
                return;
            }
            if (SaveSelected(Order03, out newOrd))
            {
                Order03 = newOrd;
                SetSelectedOrderAsActive();
                ReCalcOrder();
                return;
            }
            if (SaveSelected(Order04, out newOrd))
            {
                Order04 = newOrd;
                SetSelectedOrderAsActive();
                ReCalcOrder();
                return;
            }
            if (SaveSelected(Order05, out newOrd))
            {
                Order05 = newOrd;
                SetSelectedOrderAsActive();
                ReCalcOrder();
                return;
            }
        }

        /// <summary>
        /// With immediate set, one order is sent now, and the timer starts only if an order was
        /// pending. Without it, the timer always starts, and its first tick stops it if nothing is
        /// pending.
        /// </summary>
        public void StartTimerForSendingOrders(Boolean immediate)
        {
            Boolean bStart = true;
            if (immediate)
                bStart = DoSendOrder();
            if (bStart)
                if (!SendOrderTimer.IsEnabled)
                    SendOrderTimer.Start();

        }
        /// <summary>
        /// Turns the selected draft cart into a finished order under a new LocalId, saves it and
        /// queues it for sending. The slot's old LocalId is then reused for a fresh empty draft.
        /// Returns false, with newOrd null, when the cart is not selected.
        /// </summary>
        private Boolean SaveSelected(eis_salesorder ord,out eis_salesorder newOrd)
        {
            newOrd = null;
            if (ord.isSelected)
            {
                // The page's choice, as SaveAndDeselectIfSelected stores it
                ord.Payment = OrderPayment;
                ord.Delivery = OrderDelivery;
                // iCurrent keeps the slot id that the new empty draft reuses. The slot object ord
                // gets the new id and becomes the finished order.
                Int64 iCurrent = ord.LocalId;
                Int64 iLast = 0;
                //continual ID
                using (ApplicationDBContext db = new ApplicationDBContext())
                {
                    // Max needs at least one row, which the five slot rows from ReFill provide.
                    // With rows 1 to 5 only, Max is 5 and the new id is 6. With rows 1 to 5 and 9,
                    // the new id is 10. If Max were 3, the increment gives 4 and the floor below
                    // lifts it to 6, keeping new orders out of the slot range.
                    iLast = db.LocalSalesOrders.Max(x => x.LocalId);
                }
                iLast++;
                if (iLast <= constWorkingOrdersCount)
                    iLast = constWorkingOrdersCount + 1;

                ord.LocalId = iLast;
                ord.Status = SalesOrderStatus.Send;
                // The GUID string, lowercased, becomes both the order's ExtId and the
                // TransportOrder's EXTID, which is how updateOrder later matches the hub's reply.
                // The status ends as Saved, one of the two states DoSendOrder looks for.
                ord.ExtId = Guid.NewGuid().ToString().ToLower();
                ord.Status = SalesOrderStatus.Saved;

                //Ulozim jako novou obj
                TransportOrder to = new TransportOrder();
                to.EXTID = ord.ExtId;
                // Currency and payment are fixed strings here, independent of OrderPayment, which
                // is stored only on the order row.
                to.EXTID_Currency = "CZK";
                to.isLandatorUser = isLandatorUser;
                // Customer and user come from SelectedUser in an isLandatorUser session and from
                // ActivatedUser otherwise, the same choice the Warehouse_* properties make.
                if (isLandatorUser)
                {
                    to.EXTID_Customer = SelectedUser.EXTID_eis_customer;
                    to.EXTID_User = SelectedUser.EXTID_eis_user;
                }
                else
                {
                    to.EXTID_Customer = ActivatedUser.EXTID_eis_customer;
                    to.EXTID_User = ActivatedUser.EXTID_eis_user;
                }
                to.EXTID_Payment = "PAY";
                // Each of the three delivery kinds maps to a fixed delivery EXTID. Any other value
                // leaves EXTID_Delivery unset.
                switch (ord.Delivery)
                {
                    case SalesOrderDelivery.CustomerOwn:
                        to.EXTID_Delivery = "4";
                        break;
                    case SalesOrderDelivery.Landator:
                        to.EXTID_Delivery = "3";
                        break;
                    case SalesOrderDelivery.Spedice:
                        to.EXTID_Delivery = "2";
                        break;
                }
                to.EXTID_Warehouse = DI.DI.VM_APP.Warehouse_Kod;
                to.EXTID_DeliveryAddress = "";
                to.Note = OrderNote;
                // The call also fills to.Lines from AllProducts, so the rows sent are the cart
                // quantities at this moment, numbered from 1.
                ord.NoteInt = GetOrderNoteJSON(to);
                try
                {
                    using (ApplicationDBContext db = new ApplicationDBContext())
                    {
                        { 
                            // db.Add inserts ord as a new row under iLast. A database failure
                            // surfaces as an Exception with a fixed message, before the order
                            // reaches LocalOrders.
                            db.Add(ord);
                            db.SaveChanges();
                        }
                    }
                }
                catch
                {
                    throw new Exception("Nejde uložit do DB - Nová objednávka");
                }
                // Adding to LocalOrders lets the send loop find the order, and starting the timer
                // means it is first sent on the next tick, about ten seconds later.
                LocalOrders.Add(ord);
                if (!SendOrderTimer.IsEnabled)
                    SendOrderTimer.Start();


                //Ulozim jako novou rozpracovanou objednavku
                newOrd = new eis_salesorder() { LocalId = iCurrent,isSelected=true,Delivery = ord.Delivery,Payment=ord.Payment,NoteInt = JsonConvert.SerializeObject(new LocalOrderNoteInt()),Status = SalesOrderStatus.Saved,ExtId_DeliveryAddress="",ExtId_Warehouse="" };
                try
                {
                    using (ApplicationDBContext dc = new ApplicationDBContext())
                    {
                        // Update on an entity whose key is set marks it as modified, so Entity
                        // Framework Core writes an UPDATE to the existing slot row iCurrent. This
                        // overwrites the old cart with an empty one that keeps the delivery and
                        // payment choice and stays selected.
                        dc.Update(newOrd);
                        dc.SaveChanges();
                    }
                }
                catch
                {
                    throw new Exception("Nejde uložit do DB - rozpracovaná");
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the first selected slot, tested in order 01..05, and clears its selection. With no
        /// slot selected, nothing is written.
        /// </summary>
        public void SaveSelectedAndDeselect()
        {
            if (SaveAndDeselectIfSelected(Order01))
                return;
            if (SaveAndDeselectIfSelected(Order02))
                return;
            if (SaveAndDeselectIfSelected(Order03))
                return;
            if (SaveAndDeselectIfSelected(Order04))
                return;
            if (SaveAndDeselectIfSelected(Order05))
                return;
        }
        /// <summary>
        /// Stores the page's payment, delivery and quantities in the slot row. GetOrderNoteJSON()
        /// without a TransportOrder writes only the quantity map, so a draft carries no lines to
        /// send. The status becomes Saved, but slots are not in LocalOrders, so DoSendOrder does
        /// not see them.
        /// </summary>
        private Boolean SaveAndDeselectIfSelected(eis_salesorder ord)
        {
            if (ord.isSelected)
            {
                //Uloz aktualni nastaveni
                ord.Payment = OrderPayment;
                ord.Delivery = OrderDelivery;
                ord.NoteInt = GetOrderNoteJSON();
                
                ord.Status = SalesOrderStatus.Saved;

                //Ulozim
                using (ApplicationDBContext db = new ApplicationDBContext())
                {
                    db.LocalSalesOrders.Update(ord);
                    db.SaveChanges();
                }
                // The selection is cleared only after SaveChanges returns, so an exception from
                // the database leaves the cart selected.
                ord.isSelected = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads the first selected slot, tested in order 01..05, into the page state. With none
        /// selected, the page keeps its current quantities.
        /// </summary>
        public void SetSelectedOrderAsActive()
        {
            if (SetOrderAsActiveIfSelected(Order01))
                return;
            if (SetOrderAsActiveIfSelected(Order02))
                return;
            if (SetOrderAsActiveIfSelected(Order03))
                return;
            if (SetOrderAsActiveIfSelected(Order04))
                return;
            if (SetOrderAsActiveIfSelected(Order05))
                return;
        }
        /// <summary>
        /// Copies a selected cart into the page: its payment, its delivery and, for every product
        /// in AllProducts, the quantity stored under its ExtId, or 0 when the cart does not hold
        /// it. For an unselected cart it returns false and changes nothing.
        /// </summary>
        public Boolean SetOrderAsActiveIfSelected(eis_salesorder _order)
        {
            if (_order.isSelected)
            {
                // A null note, or one shorter than two characters such as an empty string, is
                // replaced with a serialized empty LocalOrderNoteInt so the deserialization below
                // has an object to read. The replacement is made only on the in-memory object.
                if (Object.Equals(_order.NoteInt, null))
                    _order.NoteInt = JsonConvert.SerializeObject(new LocalOrderNoteInt());
                if (_order.NoteInt.Length < 2)
                    _order.NoteInt = JsonConvert.SerializeObject(new LocalOrderNoteInt());
                // Setting OrderDelivery reruns ReCalcOrder when the value changes, still with the
                // previous cart's quantities. SaveSelectedAsNewAndCleanUp and POST_Init_APP call
                // ReCalcOrder again after the quantities are copied.
                OrderPayment = _order.Payment;
                OrderDelivery = _order.Delivery;
                LocalOrderNoteInt loni = JsonConvert.DeserializeObject<LocalOrderNoteInt>(_order.NoteInt);
                foreach (var p in AllProducts)
                {
                    if (loni.LocalOrder.ContainsKey(p.ExtId))
                        p.OrderQty = loni.LocalOrder[p.ExtId];
                    else
                        p.OrderQty = 0;
                }
                return true;
            }
            return false;
        }
        #endregion Public Properties

        #region Private properties
        /// <summary>
        /// The lookup throws KeyNotFoundException for an unknown id, and AddDescriptionID throws
        /// ArgumentException when the id is already present.
        /// </summary>
        public String GetDescriptionID(Int32 id)
        {
            return ABO_Produkty_popisy[id];
        }
        public void AddDescriptionID(Int32 id, String sDesc)
        {
            ABO_Produkty_popisy.Add(id, sDesc);
        }
        #endregion Private properties
        #region Public DataModels

        public ApplicationPage CurrentPage
        {
            get
            {
                return _CurrentPage;
            }
            set
            {
                if (_CurrentPage == value)
                    return;
                _CurrentPage = value;
                OnPropertyChanged("CurrentPage");
            }
        }
        
        public VM_base? CurrentPageViewModel
        {
            get
            {
                return _CurrentPageViewModel;
            }
            set
            {
                if (Object.Equals(_CurrentPageViewModel, value))
                    return;
                _CurrentPageViewModel = value;
                OnPropertyChanged("CurrentPageViewModel");
            }
        }



        public Boolean SideMenuVisible
        {
            get
            {
                return _SideMenuVisible;
            }
            set
            {
                if (_SideMenuVisible == value)
                    return;
                _SideMenuVisible = value;
                OnPropertyChanged("SideMenuVisible");
            }
        }

        Boolean mSettingsMenuVisible = false;
        /// <summary>
        /// Opening the settings menu starts an asynchronous load of the settings view model without
        /// waiting for it. Closing the menu starts nothing.
        /// </summary>
        public Boolean SettingsMenuVisible
        {
            get
            {
                return mSettingsMenuVisible;
            }
            set
            {
                if (mSettingsMenuVisible == value)
                    return;
                mSettingsMenuVisible = value;
                OnPropertyChanged("SettingsMenuVisible");
                if (value)
                    DI.CoreDI.TaskManager.RunAndForget(DI.DI.ViewModelSettings.LoadAsync);
            }
        }

       
        public SideMenuContent CurrentSideMenuContent
        {
            get
            {
                return _CurrentSideMenuContent;
            }
            set
            {
                if (_CurrentSideMenuContent == value)
                    return;
                _CurrentSideMenuContent = value;
                OnPropertyChanged("CurrentSideMenuContent");
            }
        }


        public Boolean ServerReachable
        {
            get
            {
                return _ServerReachable;
            }
            set
            {
                if (_ServerReachable == value)
                    return;
                _ServerReachable = value;
                OnPropertyChanged("ServerReachable");
            }
        }
        public Boolean ApplicationActivated
        {
            get
            {
                return _ApplicationActivated;
            }
            set
            {
                if (_ApplicationActivated == value)
                    return;
                _ApplicationActivated = value;
                OnPropertyChanged("ApplicationActivated");
            }
        }

        #endregion Public DataModels
        #region Commands

        public ICommand OpenChatCommand
        {
            get
            {
                return _OpenChatCommand;
            }
            set
            {
                if (Object.Equals(_OpenChatCommand, value))
                    return;
                _OpenChatCommand = value;
                OnPropertyChanged("OpenChatCommand");
            }
        }
        public ICommand OpenContactsCommand
        {
            get
            {
                return _OpenContactsCommand;
            }
            set
            {
                if (Object.Equals(_OpenContactsCommand, value))
                    return;
                _OpenContactsCommand = value;
                OnPropertyChanged("OpenContactsCommand");
            }
        }
        public ICommand OpenMediaCommand
        {
            get
            {
                return _OpenMediaCommand;
            }
            set
            {
                if (Object.Equals(_OpenMediaCommand, value))
                    return;
                _OpenMediaCommand = value;
                OnPropertyChanged("OpenMediaCommand");
            }
        }



        #endregion Commands

        #region Methods


        public void OpenChat()
        {
           
        }

        public void OpenContacts()
        {
           
        }

        public void OpenMedia()
        {
           
        }


        /// <summary>
        /// Every navigation closes the settings menu. The view model is assigned before
        /// CurrentPage, so a handler reacting to the page change already finds the new one, and
        /// passing none clears it.
        /// </summary>
        public void GoToPage(ApplicationPage page, VM_base? viewModel = null)
        {
            SettingsMenuVisible = false;

            CurrentPageViewModel = viewModel;
            var pageChanged = CurrentPage != page;
            CurrentPage = page;

            // Needed to update the UI when logging back in
            if (!pageChanged)
                OnPropertyChanged("CurrentPage");


            // Every navigation item gets SelectionChanged after each call, whether the page
            // changed or not.
            if (!Object.Equals(NavigationItems, null))
                foreach (var vm in NavigationItems)
                    vm.SelectionChanged();

        }

        /// <summary>
        /// Recomputes every total from AllProducts and dcNastaveniDPH, which must be loaded. The
        /// bases are Price × OrderQty grouped by VAT code, and TotalPriceNoDiscount and TotalPoints
        /// feed the discount and points figures. Example: product A at 100 × 3 under a Base code
        /// with procentoDPH 21, and B at 50 × 2 under a Low code with 12, give bases 300 and 100.
        /// OrderSumWihoutVAT is then 400, VAT is 63 + 12 = 75 and OrderSumTotal is 475.
        /// </summary>
        public void ReCalcOrder()
        {
            Decimal dWithoutVat = 0.0M;
            Decimal dNoDiscount = 0.0M;
            Decimal Points = 0.0M;
            Dictionary<int, decimal> dcSums = new Dictionary<int, decimal>();

            // Every VAT code starts at zero, so codes without products still take part below. A
            // product whose ID_VatCode is not a key throws KeyNotFoundException.
            foreach(var kvp in dcNastaveniDPH)
                dcSums.Add(kvp.Key, 0.0M);

            foreach (var prod in AllProducts)
            {
                // Products with zero or negative quantity are left out of every sum.
                if (prod.OrderQty > 0)
                {
                    dWithoutVat += prod.TotalPrice;
                    dNoDiscount += prod.TotalPriceNoDiscount;
                    Points += prod.TotalPoints;
                    dcSums[prod.ID_VatCode] = dcSums[prod.ID_VatCode] + prod.Price * new Decimal ( prod.OrderQty );
                }
            }

            Decimal dVatLow = 0.0M;
            Decimal dVatZero = 0.0M;
            Decimal dVatBase = 0.0M;
            // The per-code sums fold into three bases by VatType. A code with any other type
            // throws NotImplementedException, even when its sum is zero.
            foreach (var kvp in dcSums)
            {
                switch (dcNastaveniDPH[kvp.Key].VatType)
                {
                    case VatType.Zero:
                        dVatZero += kvp.Value;
                        break;
                    case VatType.Low:
                        dVatLow += kvp.Value;
                        break;
                    case VatType.Base:
                        dVatBase += kvp.Value;
                        break;
                    default:
                        throw new NotImplementedException("Neocekavany typ DPH dcNastaveniDPH[kvp.Key].VatType " + kvp.Key.ToString());
                }
            }
            OrderSumBaseZero = dVatZero;
            OrderSumBaseLow = dVatLow;
            OrderSumBaseBase = dVatBase;

            // The total without VAT is the sum of the three bases, so it is Price × OrderQty over
            // the cart, not the sum of TotalPrice.
            OrderSumWihoutVAT = OrderSumBaseLow + OrderSumBaseZero + OrderSumBaseBase;

            Boolean bAddTransport = false;
            Boolean bTransportToPay = false;
            String sDopravaMessage = "";
            // Only Landator and Spedice delivery make transport payable; CustomerOwn leaves both
            // flags false and the message empty. At or above OrderMinimalAmount without VAT, the
            // first message is used. Between zero and the minimum, the message shows the remaining
            // amount and transport is added: with 400, the text contains 1100.00. An empty cart
            // gets no message.
            if (OrderDelivery == SalesOrderDelivery.Landator || OrderDelivery == SalesOrderDelivery.Spedice)
            {
                bTransportToPay = true;
                if (OrderSumWihoutVAT >= OrderMinimalAmount)
                    sDopravaMessage = "Dopravu máte zdarma";
                else
                {
                    if (OrderSumWihoutVAT < OrderMinimalAmount && OrderSumWihoutVAT > 0.0M)
                    {
                        sDopravaMessage = "Pro dopravu zdarma zbývá " + String.Format("{0:0.00}", OrderMinimalAmount - OrderSumWihoutVAT) + " Kč";
                        bAddTransport = true;
                    }   
                    else
                        sDopravaMessage = "";
                }
            }
            // The values are compared before assigning, and the setters compare again, so these
            // checks only skip a call.
            if (OrderTransportAdded!=bAddTransport)
                OrderTransportAdded = bAddTransport;

            if (OrderTransportToPay != bTransportToPay)
                OrderTransportToPay = bTransportToPay;

            if (OrderDeliveryPriceText!= sDopravaMessage)
                OrderDeliveryPriceText = sDopravaMessage;


            // VAT per code is procentoDPH × base / 100, so procentoDPH 21 on a base of 300 gives
            // 63. Zero-type codes add nothing.
            Decimal dVatLowTotal = 0.0M;
            Decimal dVatZeroTotal = 0.0M;
            Decimal dVatBaseTotal = 0.0M;
            foreach (var kvp in dcSums)
            {
                switch (dcNastaveniDPH[kvp.Key].VatType)
                {
                    case VatType.Zero:
                        dVatZeroTotal = 0.0M;
                        break;
                    case VatType.Low:
                        dVatLowTotal += dcNastaveniDPH[kvp.Key].procentoDPH * kvp.Value / new decimal(100);
                        break;
                    case VatType.Base:
                        dVatBaseTotal += dcNastaveniDPH[kvp.Key].procentoDPH * kvp.Value / new decimal(100); ;
                        break;
                    default:
                        throw new NotImplementedException("Neocekavany typ DPH dcNastaveniDPH[kvp.Key].VatType " + kvp.Key.ToString());
                }
            }
            OrderSumVATLow = dVatLowTotal;
            OrderSumVATBase = dVatBaseTotal;
            OrderSumVATZero = dVatZeroTotal;


            // OrderSumVAT adds up the three VAT amounts, and OrderSumTotal adds that to the base
            // total.
            OrderSumVAT = OrderSumVATLow + OrderSumVATBase + OrderSumVATZero;
            OrderSumTotal = OrderSumWihoutVAT + OrderSumVAT;



            OrderSumNoDiscountWithoutVAT = dNoDiscount;

            // The difference between the charged total and the undiscounted total: 400 charged
            // against 450 undiscounted gives −50. When transport is added, OrderTransportPrice is
            // subtracted as well, and with its value of 0 this changes nothing.
            OrderSumNoDiscountDifference = OrderSumWihoutVAT - OrderSumNoDiscountWithoutVAT;
            if (bAddTransport)
                OrderSumNoDiscountDifference -= OrderTransportPrice;

            OrderSumPoints = Points;
        }

        /// <summary>
        /// Each total below raises its notification only when its decimal value actually changes.
        /// </summary>
        Decimal _OrderSumPoints = 0.0M;
        public Decimal OrderSumPoints
        {
            get
            {
                return _OrderSumPoints;
            }
            set
            {
                if (Decimal.Equals(_OrderSumPoints, value))
                    return;
                _OrderSumPoints = value;
                OnPropertyChanged("OrderSumPoints");
            }
        }
        Decimal _OrderSumNoDiscountWithoutVAT = 0.0M;
        public Decimal OrderSumNoDiscountWithoutVAT
        {
            get
            {
                return _OrderSumNoDiscountWithoutVAT;
            }
            set
            {
                if (Decimal.Equals(_OrderSumNoDiscountWithoutVAT, value))
                    return;
                _OrderSumNoDiscountWithoutVAT = value;
                OnPropertyChanged("OrderSumNoDiscountWithoutVAT");
            }
        }

        Decimal _OrderSumNoDiscountDifference = 0.0M;
        public Decimal OrderSumNoDiscountDifference
        {
            get
            {
                return _OrderSumNoDiscountDifference;
            }
            set
            {
                if (Decimal.Equals(_OrderSumNoDiscountDifference, value))
                    return;
                _OrderSumNoDiscountDifference = value;
                OnPropertyChanged("OrderSumNoDiscountDifference");
            }
        }
        Decimal _OrderSumWihoutVAT = 0.0M;
        public Decimal OrderSumWihoutVAT
        {
            get
            {
                return _OrderSumWihoutVAT;
            }
            set
            {
                if (Decimal.Equals(_OrderSumWihoutVAT, value))
                    return;
                _OrderSumWihoutVAT = value;
                OnPropertyChanged("OrderSumWihoutVAT");
            }
        }
        Decimal _OrderSumVAT = 0.0M;
        public Decimal OrderSumVAT
        {
            get
            {
                return _OrderSumVAT;
            }
            set
            {
                if (Decimal.Equals(_OrderSumVAT, value))
                    return;
                _OrderSumVAT = value;
                OnPropertyChanged("OrderSumVAT");
            }
        }
        Decimal _OrderSumTotal = 0.0M;
        public Decimal OrderSumTotal
        {
            get
            {
                return _OrderSumTotal;
            }
            set
            {
                if (Decimal.Equals(_OrderSumTotal, value))
                    return;
                _OrderSumTotal = value;
                OnPropertyChanged("OrderSumTotal");
            }
        }
        Decimal _OrderSumVATLow = 0.0M;
        public Decimal OrderSumVATLow
        {
            get
            {
                return _OrderSumVATLow;
            }
            set
            {
                if (Decimal.Equals(_OrderSumVATLow, value))
                    return;
                _OrderSumVATLow = value;
                OnPropertyChanged("OrderSumVATLow");
            }
        }
        Decimal _OrderSumVATBase = 0.0M;
        public Decimal OrderSumVATBase
        {
            get
            {
                return _OrderSumVATBase;
            }
            set
            {
                if (Decimal.Equals(_OrderSumVATBase, value))
                    return;
                _OrderSumVATBase = value;
                OnPropertyChanged("OrderSumVATBase");
            }
        }
        Decimal _OrderSumVATZero = 0.0M;
        public Decimal OrderSumVATZero
        {
            get
            {
                return _OrderSumVATZero;
            }
            set
            {
                if (Decimal.Equals(_OrderSumVATZero, value))
                    return;
                _OrderSumVATZero = value;
                OnPropertyChanged("OrderSumVATZero");
            }
        }
        Decimal _OrderSumBaseLow = 0.0M;
        public Decimal OrderSumBaseLow
        {
            get
            {
                return _OrderSumBaseLow;
            }
            set
            {
                if (Decimal.Equals(_OrderSumBaseLow, value))
                    return;
                _OrderSumBaseLow = value;
                OnPropertyChanged("OrderSumBaseLow");
            }
        }
        Decimal _OrderSumBaseZero = 0.0M;
        public Decimal OrderSumBaseZero
        {
            get
            {
                return _OrderSumBaseZero;
            }
            set
            {
                if (Decimal.Equals(_OrderSumBaseZero, value))
                    return;
                _OrderSumBaseZero = value;
                OnPropertyChanged("OrderSumBaseZero");
            }
        }
        Decimal _OrderSumBaseBase = 0.0M;
        public Decimal OrderSumBaseBase
        {
            get
            {
                return _OrderSumBaseBase;
            }
            set
            {
                if (Decimal.Equals(_OrderSumBaseBase, value))
                    return;
                _OrderSumBaseBase = value;
                OnPropertyChanged("OrderSumBaseBase");
            }
        }























        SalesOrderPayment _OrderPayment = SalesOrderPayment.CashFromCustomer;
        /// <summary>
        /// Payment choice of the cart on screen. Changing it does not trigger a recalculation,
        /// unlike OrderDelivery.
        /// </summary>
        public SalesOrderPayment OrderPayment
        {
            get
            {
                return _OrderPayment;
            }
            set
            {
                if (_OrderPayment == value)
                    return;
                _OrderPayment = value;
                OnPropertyChanged("OrderPayment");
            }
        }

        SalesOrderDelivery _OrderDelivery = SalesOrderDelivery.Landator;
        /// <summary>
        /// Delivery choice of the cart on screen. Changing it reruns ReCalcOrder because the
        /// transport flags and message depend on it.
        /// </summary>
        public SalesOrderDelivery OrderDelivery
        {
            get
            {
                return _OrderDelivery;
            }
            set
            {
                if (_OrderDelivery == value)
                    return;
                _OrderDelivery = value;
                OnPropertyChanged("OrderDelivery");
                ReCalcOrder();
            }
        }


        private String _OrderDeliveryPriceText = "";
        public String OrderDeliveryPriceText
        {
            get
            {
                return _OrderDeliveryPriceText;
            }
            set
            {
                if (String.Equals(_OrderDeliveryPriceText, value, StringComparison.Ordinal))
                    return;
                _OrderDeliveryPriceText = value;
                OnPropertyChanged("OrderDeliveryPriceText");
            }
        }
        /// <summary>
        /// ReCalcOrder compares the total without VAT against this threshold. At or above it,
        /// bAddTransport stays false. Below it and above zero, transport is added and the remaining
        /// amount is shown.
        /// </summary>
        Int32 OrderMinimalAmount = 1500;


        Boolean _OrderTransportAdded = false;
        public Boolean OrderTransportAdded
        {
            get
            {
                return _OrderTransportAdded;
            }
            set
            {
                if (_OrderTransportAdded == value)
                    return;
                _OrderTransportAdded = value;
                OnPropertyChanged("OrderTransportAdded");
            }
        }
        Boolean _OrderTransportToPay = false;
        public Boolean OrderTransportToPay
        {
            get
            {
                return _OrderTransportToPay;
            }
            set
            {
                if (_OrderTransportToPay == value)
                    return;
                _OrderTransportToPay = value;
                OnPropertyChanged("OrderTransportToPay");
            }
        }
        /// <summary>
        /// Subtracted from OrderSumNoDiscountDifference when transport is added. It starts at 0,
        /// and no code here assigns it.
        /// </summary>
        Int32 OrderTransportPrice = 0;














        /// <summary>
        /// The customer name comes from SelectedUser in an isLandatorUser session and from
        /// ActivatedUser otherwise, and the chosen account must not be null.
        /// </summary>
        public String OS_APP_DisplayCustomer
        {
            get
            {
                return GetDisplayCustomer();
            }
        }

        private String GetDisplayCustomer()
        {
            if(isLandatorUser)
            {
                return SelectedUser.CUSTOMER_Nazev;
            }
            else
            {
                return ActivatedUser.CUSTOMER_Nazev;
            }
        }

       

        /// <summary>
        /// The user name follows the same account choice as OS_APP_DisplayCustomer.
        /// </summary>
        public String OS_APP_DisplayUser
        {
            get
            {
                return GetDisplayUser();
            }
        }
        private String GetDisplayUser()
        {
            if (isLandatorUser)
            {
                return SelectedUser.USER_Jmeno;
            }
            else
            {
                return ActivatedUser.USER_Jmeno;
            }
        }

        /// <summary>
        /// Parses a stored NoteInt back into its quantity map and its TransportOrder, which is null
        /// for a draft.
        /// </summary>
        public LocalOrderNoteInt GetOrderNoteObject(String json_data)
        {
            return JsonConvert.DeserializeObject<LocalOrderNoteInt>(json_data);
        }

        public String GetOrderNoteJSON()
        {
            return GetOrderNoteJSON(null);
        }
        /// <summary>
        /// With a TransportOrder, its Lines are replaced by numbered lines built from the cart, and
        /// the order is embedded in the JSON. With null, the JSON holds only the quantity map and a
        /// null TransportOrder.
        /// </summary>
        public String GetOrderNoteJSON(TransportOrder to)
        {
            Boolean bToOrderToo = !Object.Equals(to, null);
            Dictionary<int, TransportOrderLine> dctRowtoLine;
            Dictionary<String, Int32> dctResult = GetLocalOrder(bToOrderToo, out dctRowtoLine);
            if (bToOrderToo)
                to.Lines = dctRowtoLine;
            
            return JsonConvert.SerializeObject(new LocalOrderNoteInt() { LocalOrder = dctResult,TransportOrder=to});
        }

        /// <summary>
        /// Walks AllProducts once. Each product with a positive quantity goes into the
        /// ExtId-to-quantity map and, when bBoth is true, into the line map under a row number
        /// counting from 1. Example: quantities 0, 2 and 5 give rows 1 and 2 for the second and
        /// third products. Two products sharing an ExtId throw NotImplementedException.
        /// </summary>
        private Dictionary<String, Int32> GetLocalOrder(Boolean bBoth,out Dictionary<int,TransportOrderLine> dctRowtoLine)
        {
            Dictionary<String, Int32> ret = new Dictionary<string, int>();
            dctRowtoLine = new Dictionary<int, TransportOrderLine>();
            Int32 iRows = 1;
            foreach (var prod in AllProducts)
            {
                if (prod.OrderQty>0)
                {
                    if (bBoth)
                    {
                        TransportOrderLine l = new TransportOrderLine() { EXTID_product = prod.ExtId, Price = prod.Price, Quantity = prod.OrderQty, EXTID_vatcode = prod.getEXTID_vatcode() };
                        dctRowtoLine.Add(iRows, l);
                        iRows++;
                    }

                    if (!ret.ContainsKey(prod.ExtId))
                        ret.Add(prod.ExtId, prod.OrderQty);
                    else
                        throw new NotImplementedException("V košíku se nemůže jedna položka vyskytova vícekrát!");
                }

            }
            return ret;
        }
        /// <summary>
        /// Loads only the warehouses and leaves the VAT codes and carts untouched.
        /// </summary>
        public void PRE_Init_APP_Warehouses()
        {
            dcNastaveniWarehouse = DB.GetWarehouses(SE.DBType.PUBLIC_DATA);
        }


        /// <summary>
        /// Must run before POST_Init_APP and any ReCalcOrder, since both need dcNastaveniDPH and
        /// the five slots that ReFill loads.
        /// </summary>
        public void PRE_Init_APP()
        {
            dcNastaveniDPH = DB.GetVatCodes(SE.DBType.PUBLIC_DATA);
            dcNastaveniWarehouse = DB.GetWarehouses(SE.DBType.PUBLIC_DATA);
            ReFill();
        }

        /// <summary>
        /// Loads the five slot rows, creating any missing slot as an empty draft, and then loads
        /// every finished order, that is, every row with LocalId &gt; 5. Any exception is
        /// thrown on with its message, so POST_Init_APP never meets null slots.
        /// </summary>
        public void ReFill()
        {

            try
            {
                using var db = new ApplicationDBContext();

                // A missing slot row is inserted at once with an empty note, so every slot
                // property is non-null after ReFill.
                eis_salesorder getLocalOrder(int i)
                {
                    var s = db.LocalSalesOrders.Where(st => st.LocalId == i);
                    if (s.Count() > 0)
                        return s.First();
                    else
                    {
                        var n = new eis_salesorder() { LocalId = i, NoteInt = JsonConvert.SerializeObject(new LocalOrderNoteInt()) };
                        db.LocalSalesOrders.Add(n);
                        db.SaveChanges();
                        return n;
                    }
                }
                
                Order01 = getLocalOrder(1);
                Order02 = getLocalOrder(2);
                Order03 = getLocalOrder(3);
                Order04 = getLocalOrder(4);
                Order05 = getLocalOrder(5);
                // Rows above constWorkingOrdersCount are the finished orders. If any still waits
                // to be sent, the send timer starts, so sending resumes after a restart.
                LocalOrders = new ObservableCollection<eis_salesorder>(db.LocalSalesOrders.Where(s => s.LocalId > constWorkingOrdersCount).ToList());
                if (LocalOrders.Any(x => x.Status == SalesOrderStatus.Saved || x.Status == SalesOrderStatus.AwaitingSendResponse))
                {
                    if (!SendOrderTimer.IsEnabled)
                        SendOrderTimer.Start();
                }
            
            }
            catch(Exception e)
            {
                // The caught exception is kept as InnerException, and its message is appended to
                // the new one.
                throw new Exception("Nejde načíst objednávky z DB - " + e.Message, e);
            }
        }

        /// <summary>
        /// Selects the first slot that has content, tested in order 01..05, or slot 01 when all are
        /// empty, then loads it into the page. It needs ReFill to have filled the slots and
        /// dcNastaveniDPH for the recalculation.
        /// </summary>
        public void POST_Init_APP()
        {
            if (Order01.isContent)
            {
                Order01.isSelected = true;
                SetOrderAsActiveIfSelected(Order01);
            }
            else
            {
                if (Order02.isContent)
                {
                    Order02.isSelected = true;
                    SetOrderAsActiveIfSelected(Order02);
                }
                else
                {
                    if (Order03.isContent)
                    {
                        Order03.isSelected = true;
                        SetOrderAsActiveIfSelected(Order03);
                    }
                    else
                    {
                        if (Order04.isContent )
                        {
                            Order04.isSelected = true;
                            SetOrderAsActiveIfSelected(Order04);
                        }
                        else
                        {
                            if (Order05.isContent)
                            {
                                Order05.isSelected = true;
                                SetOrderAsActiveIfSelected(Order05);
                            }
                            else
                            {
                                Order01.isSelected = true;
                                // je to novy uzivatel - jdu na prvni objednavku
                                SetOrderAsActiveIfSelected(Order01);
                            }
                        }
                    }
                }
            }
            // ReCalcOrder runs after the quantities are copied, so the totals match the chosen
            // cart.
            ReCalcOrder();
        }
        public void POST_Init_APP_ORD()
        {
            DI.DI.VM_ORD.setFilter();
        }

        /// <summary>
        /// Reads the activation key from the private database and derives the session. An activated
        /// admin customer gets isLandatorUser, a rights value and AdminOblast, with SelectedUser
        /// cleared. A non-admin activated customer throws, and the catch turns that into the error
        /// page. An unactivated installation has every account field reset.
        /// </summary>
        public void setUsers()
        {
            try
            {
                String sCust, sUser;
                isActivated = Security.testActKeyFromHexString(OS_LandaTor_Dalteto.Synchronizator.Classes.DB.getActKey(EvraDor.Synchronizator.Classes.SE.DBType.PRIVATE_DATA), out sCust, out sUser);
                if (isActivated)
                {
                    OSApp_Account? user = new OSApp_Account();
                    user.EXTID_eis_customer = sCust;
                    user.EXTID_eis_user = sUser;

                    // Admin status depends only on the customer EXTID from the key matching
                    // csCUSTOMER_ADMIN_EXTID.
                    isLandatorUser = sCust == OS_LandaTor_Dalteto.G.C.csCUSTOMER_ADMIN_EXTID;
                    if (isLandatorUser)
                    {
                        //get all
                        OS_LandaTor_Dalteto.Synchronizator.mSync.SetUserCustomer(false, false);

                        String? selected;
                        // The out parameter supplies the admin area that becomes AdminOblast, and
                        // the return value is stored as the account's USER_Prava.
                        user.USER_Prava = DB.getIsLimitedAdminUser(SE.DBType.PRIVATE_DATA, sUser, out selected);
                        AdminOblast = selected;
                        // SelectedUser stays null here, so the Warehouse_* and display properties
                        // have no account to read until one is chosen.
                        SelectedUser = null;
                    }
                    else
                    {
                        throw new NotImplementedException("NE LANDATOR USER - NENI HOTOVO!");
                    }
                    // Assigned last so that its change notifications fire after isLandatorUser and
                    // SelectedUser are already final.
                    ActivatedUser = user;
                }
                else
                {
                    // Resets the session to not activated, with AdminOblast set to an empty string
                    // rather than null.
                    ActivatedUser = null;
                    SelectedUser = null;
                    isLandatorUser = false;
                    isActivated = false;
                    AdminOblast = "";
                }
            }
            catch (Exception exc)
            {
                // Any exception from key checking, database reads or the non-admin branch ends
                // here and sends the UI to the error page.
                App_Error = exc.Message;
                GoToPage(ApplicationPage.Error);
            }
        }



        #endregion Methods

        #region Private 

        ApplicationPage _CurrentPage;
        VM_base? _CurrentPageViewModel;
        Boolean _SideMenuVisible = false;
        Boolean _ApplicationActivated = false;

        ICommand _OpenChatCommand;
        ICommand _OpenContactsCommand;
        ICommand _OpenMediaCommand;

        SideMenuContent _CurrentSideMenuContent = SideMenuContent.Chat;

       


        Boolean _ServerReachable = true;
       

       

        OSApp_Parameter_int? _Parametr_Use;
        OSApp_Parameter_string? _Parametr_Pouziti;
        OSApp_Account? _activatedUser;
        OSApp_Account? _selectedUser;

        Boolean _isActivated = false;
        Boolean _isLandatorUser = false;

        /// <summary>
        /// Starts empty so that ReCalcOrder, GetLocalOrder and SetOrderAsActiveIfSelected work on
        /// an empty cart before products are loaded.
        /// </summary>
        ObservableCollection<VM_eis_product> _AllProducts = new ObservableCollection<VM_eis_product>();
        /// <summary>
        /// The slots stay null until ReFill. SaveSelected and the other slot walkers dereference
        /// all five.
        /// </summary>
        eis_salesorder? _Order01;
        eis_salesorder? _Order02;
        eis_salesorder? _Order03;
        eis_salesorder? _Order04;
        eis_salesorder? _Order05;
        /// <summary>
        /// Starts empty so that DoSendOrder and updateOrder find nothing before ReFill replaces the
        /// list.
        /// </summary>
        ObservableCollection<eis_salesorder>? _LocalOrders = new ObservableCollection<eis_salesorder>();

        /// <summary>
        /// Product descriptions by id, read by GetDescriptionID and filled by AddDescriptionID.
        /// </summary>
        private Dictionary<Int32, String> ABO_Produkty_popisy = new Dictionary<int, string>();

        Int32 _OrderId = 0;
        String? _OrderNote;
        #endregion Private
    }
}
