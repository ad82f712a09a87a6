/*
 * Represents one product for data binding: it holds product fields with change notification,
 * basket quantity commands, derived totals, filter bits that feed two icon lists, and a read-only
 * view of a 12-by-2 prediction grid. The four commands change OrderQty and then ask the
 * application view model DI.DI.VM_APP to recalculate the order. The OrderQty setter keeps the
 * in-basket filter bit in step. It sets the bit as soon as the quantity rises from zero, and
 * clears it only if the quantity is still zero 30 seconds after it dropped there, using a
 * DispatcherTimer. Descriptions, VAT code external ids and the product lookup inside the timer
 * callback all go through DI.DI.VM_APP.
 */
using EvraDor.DI;
using EvraDor.ViewModels;
using OS_LandaTor_Dalteto;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;

using EvraDor;
using System.Collections;
using OS_LandaTor_Dalteto.G;
using EvraDor.E;
using EvraDor.G;

namespace EvraDor.Synchronizator.Models
{
    /*
   id	INTEGER PRIMARY KEY AUTOINCREMENT
   eis_productid INTEGER NOT NULL
   extid TEXT(255) NULL
   descriptionid INT NULL
   id_vatcode INT NOT NULL
   pricenodiscount REAL NOT NULL
   pricedpc REAL NOT NULL
   price REAL NOT NULL
   points REAL NOT NULL
   warehouseqty1 INT NOT NULL
   warehouseqtycomment1 TEXT(255) NULL
   warehouseqty2 INT NOT NULL
   warehouseqtycomment2 TEXT(255)  NULL
   barcode TEXT(255)  NULL
   expiration TIMESTAMP NOT NULL
   name TEXT(255)  NULL
   description STRING(255)  NULL

   availabilityJUN INT NOT NULL DEFAULT 0

3.7     VoucherNr varchar        nvarchar(255) Y Y

    */
    public class VM_eis_product : VM_base
    {
        /// <summary>
        /// Each command property notifies only when object.Equals reports a different value. The
        /// constructor assigns all four, so bindings can use them as soon as the instance exists.
        /// </summary>
        private ICommand m_AddOne;
        public ICommand AddOne
        {
            get { return m_AddOne; }
            set
            {
                if (!object.Equals(m_AddOne, value))
                {
                    m_AddOne = value;
                    OnPropertyChanged(nameof(AddOne));
                }
            }
        }
        /// <summary>
        /// Set in the constructor to run _RemoveOneCommand.
        /// </summary>
        private ICommand m_RemoveOne;
        public ICommand RemoveOne
        {
            get { return m_RemoveOne; }
            set
            {
                if (!object.Equals(m_RemoveOne, value))
                {
                    m_RemoveOne = value;
                    OnPropertyChanged(nameof(RemoveOne));
                }
            }
        }
        /// <summary>
        /// Set in the constructor to run _AddPackageCommand.
        /// </summary>
        private ICommand m_AddPackage;
        public ICommand AddPackage
        {
            get { return m_AddPackage; }
            set
            {
                if (!object.Equals(m_AddPackage, value))
                {
                    m_AddPackage = value;
                    OnPropertyChanged(nameof(AddPackage));
                }
            }
        }
        /// <summary>
        /// Set in the constructor to run _RemovePackageCommand.
        /// </summary>
        private ICommand m_RemovePackage;
        public ICommand RemovePackage
        {
            get { return m_RemovePackage; }
            set
            {
                if (!object.Equals(m_RemovePackage, value))
                {
                    m_RemovePackage = value;
                    OnPropertyChanged(nameof(RemovePackage));
                }
            }
        }
        #region "Flags=====================================================================================" 
        /// <summary>
        /// One bit per category, sized by C.CategoryBitArraySize. It is a public field rather than
        /// a property, so replacing it raises no change notification.
        /// </summary>
        public System.Collections.BitArray ProductCategoriesFlags = new System.Collections.BitArray(OS_LandaTor_Dalteto.G.C.CategoryBitArraySize);
        /// <summary>
        /// Backing store of ProductFilterFlags, sized by C.FilterBitArraySize. It holds the basket
        /// bit FilterBits.B11_vkosiku, the twelve bits read by getUseIkonList, and the bits that
        /// getIkonList scans for icons.
        /// </summary>
        private System.Collections.BitArray m_ProductFilterFlags = new System.Collections.BitArray(OS_LandaTor_Dalteto.G.C.FilterBitArraySize);
        #endregion "Flags================================================================================="

        /// <summary>
        /// Each RelayCommand wraps an async lambda that awaits its handler. The handlers contain no
        /// await, so each one runs to completion synchronously on the thread that executes the
        /// command, including the one-millisecond Thread.Sleep at its end.
        /// </summary>
        public VM_eis_product()
        {
            AddOne = new RelayCommand(async () => { await _AddOneCommand(); });
            AddPackage = new RelayCommand(async () => { await _AddPackageCommand(); });
            RemoveOne = new RelayCommand(async () => { await _RemoveOneCommand(); });
            RemovePackage = new RelayCommand(async () => { await _RemovePackageCommand(); });
            
        }
        #region "BuyHere" 
        /// <summary>
        /// Plain notified flag; the setter raises AddingIsRunning only when the value actually
        /// changes.
        /// </summary>
        private bool m_AddingIsRunning = false;
        public bool AddingIsRunning
        {
            get { return m_AddingIsRunning; }
            set
            {
                if (m_AddingIsRunning != value)
                {
                    m_AddingIsRunning = value;
                    OnPropertyChanged(nameof(AddingIsRunning));
                }
            }
        }

       

        /// <summary>
        /// Writes the basket bit only when it differs from SetState. The bit is changed inside the
        /// existing BitArray, which does not run the ProductFilterFlags setter, so this method
        /// raises no property change for the flags or the icon lists. The OrderQty setter calls it
        /// on a rise from zero, and the timer tick calls it after a drop to zero.
        /// </summary>
        public void MarkInBasketIfDifferent(bool SetState)
        {
            if (ProductFilterFlags[(int)FilterBits.B11_vkosiku] != SetState)
            {
                ProductFilterFlags[(int)FilterBits.B11_vkosiku] = SetState;
            }
        }

        /// <summary>
        /// Adds one unit. The OrderQty setter runs before ReCalcOrder, so on a rise from 0 to 1 the
        /// basket bit is already set and the totals are already notified by the time the order is
        /// recalculated.
        /// </summary>
        public async Task _AddOneCommand()
        {
            OrderQty++;
            DI.DI.VM_APP.ReCalcOrder();
            Thread.Sleep(1);
        }
        /// <summary>
        /// Rounds up to the next multiple of Package, or adds a whole Package when the quantity is
        /// already a multiple. With Package 6: 4 becomes 4 + (6 - 4) = 6, 6 becomes 6 + (6 - 0) =
        /// 12, and 0 becomes 6. With the default Package of 1 this adds exactly one. A Package of 0
        /// makes the % operator throw DivideByZeroException before OrderQty changes.
        /// </summary>
        public async Task _AddPackageCommand()
        {
            OrderQty += (Package - (OrderQty % Package) );
            DI.DI.VM_APP.ReCalcOrder();
            Thread.Sleep(1);
        }
        /// <summary>
        /// Lowers the quantity by one only when it is positive, so this command never takes
        /// OrderQty below zero. ReCalcOrder runs only when the quantity changed, while the sleep
        /// runs in both cases. Going from 1 to 0 starts the 30-second basket timer in the OrderQty
        /// setter.
        /// </summary>
        public async Task _RemoveOneCommand()
        {
            {
                if (OrderQty > 0)
                {
                    OrderQty--;
                    DI.DI.VM_APP.ReCalcOrder();
                }
            }
            Thread.Sleep(1);
           
        }


        #endregion "BuyHere"
        /// <summary>
        /// Ordinal comparison, so a change in letter case alone counts as a new path and is
        /// notified.
        /// </summary>
        private string m_ImagePath;
        public string ImagePath
        {
            get { return m_ImagePath; }
            set
            {
                if (!string.Equals(m_ImagePath, value, StringComparison.Ordinal))
                {
                    m_ImagePath = value;
                    OnPropertyChanged(nameof(ImagePath));
                }
            }
        }
        /// <summary>
        /// Steps down to the largest multiple of Package that is strictly below the current
        /// quantity. With Package 6: 13 becomes 13 - 1 - (12 % 6) = 12, 12 becomes 12 - 1 - (11 %
        /// 6) = 6, and 7 becomes 6 - 0 = 6. Any quantity from 1 up to Package goes straight to 0,
        /// which starts the basket timer. At 0 nothing changes and ReCalcOrder is not called. With
        /// Package 1 this removes exactly one.
        /// </summary>
        public async Task _RemovePackageCommand()
        {
            {
                if (OrderQty > 0)
                {
                    if (OrderQty> Package)
                    {
                        OrderQty = OrderQty - 1 - ((OrderQty - 1) % Package);
                    }
                    else
                    {
                        OrderQty = 0;
                    }
                    DI.DI.VM_APP.ReCalcOrder();
                }
            }
            Thread.Sleep(1);
            
        }

        /// <summary>
        /// Twelve rows of two columns, all zero until setPredictions is called. Every
        /// PredictionRowNNColM getter reads this array directly.
        /// </summary>
        int[,] predictions = new int[12, 2];
        /// <summary>
        /// Stores the given array reference without copying it and without raising change
        /// notifications, so bound prediction properties show new values only when they are read
        /// again. The getters index rows 0 to 11 and columns 0 and 1, so a smaller array makes them
        /// throw IndexOutOfRangeException.
        /// </summary>
        public void setPredictions(int[,] data)
        {
            predictions = data;
        }
        /// <summary>
        /// Identity of the product. The basket timer tick uses it to find the product in
        /// VM_APP.AllProducts rather than using the captured instance.
        /// </summary>
        private long m_eis_productid;
        public long eis_productid
        {
            get { return m_eis_productid; }
            set
            {
                if (m_eis_productid != value)
                {
                    m_eis_productid = value;
                    OnPropertyChanged(nameof(eis_productid));
                }
            }
        }

        #region "Flags=====================================================================================" 
        /// <summary>
        /// Replacing the whole BitArray raises notifications for both icon lists first and then for
        /// the flags, because both lists are rebuilt from these bits on every read. BitArray
        /// compares by reference, so assigning the same instance, or changing bits inside it,
        /// raises nothing.
        /// </summary>
        public BitArray ProductFilterFlags
        {
            get { return m_ProductFilterFlags; }
            set
            {
                if (!object.Equals(m_ProductFilterFlags, value))
                {
                    m_ProductFilterFlags = value;
                    OnPropertyChanged(nameof(VM_IconList_ProductIconsColumn));
                    OnPropertyChanged(nameof(VM_IconList_MonthsUsed));
                    OnPropertyChanged(nameof(ProductFilterFlags));
                }
            }
        }



        #endregion "Flags================================================================================="
        #region "Description" 
        /// <summary>
        /// Recomputed through GetDescription on each read; nothing is cached. Its notification is
        /// raised from the DescriptionID setter.
        /// </summary>
        public string DescriptionText
        {
            get
            {
                return GetDescription();
            }
        }
        /// <summary>
        /// A positive DescriptionID is resolved by VM_APP.GetDescriptionID. Zero, which is the
        /// default, and negative ids fall back to GU.LoremIpsum called with fixed arguments.
        /// </summary>
        private string GetDescription()
        {
            if (DescriptionID > 0)
            {
                return DI.DI.VM_APP.GetDescriptionID(DescriptionID);
            }
            else
            {
                return OS_LandaTor_Dalteto.G.GU.LoremIpsum(10, 50, 2, 5, 2);
            }
        }

        #endregion "Description"

        #region "Icons" 
        /// <summary>
        /// Both icon properties build a new VM_IconList on every get, so each refresh reflects the
        /// current flag bits. The ProductFilterFlags setter notifies them together.
        /// </summary>
        public VM_IconList VM_IconList_ProductIconsColumn
        {
            get
            {
                return getIkonList();
            }
        }
        public VM_IconList VM_IconList_MonthsUsed
        {
            get
            {
                return getUseIkonList();
            }
        }
        /// <summary>
        /// Resolves the external id for this product's ID_VatCode through VM_APP.
        /// </summary>
        public string getEXTID_vatcode()
        {
            return DI.DI.VM_APP.getEXTID_vatcode(ID_VatCode);
        }
        /// <summary>
        /// Produces exactly twelve icons, one for each consecutive bit starting at
        /// G.U.UseFlagStartingIndex, chosen from C.MonthUseToVMIcon by whether that bit is set.
        /// Unlike getIkonList, clear bits also yield an icon, so the list length does not depend on
        /// the flags. All twelve indexes must lie inside the BitArray, or its indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private VM_IconList getUseIkonList()
        {
            VM_IconList RetVal = new VM_IconList();
            RetVal.Icons = new List<VM_IconList_Item>();

            for (int CI = G.U.UseFlagStartingIndex; CI < G.U.UseFlagStartingIndex + 12; CI++)
            {
                RetVal.Icons.Add(OS_LandaTor_Dalteto.G.C.MonthUseToVMIcon[ProductFilterFlags[CI]]);
            }

            return RetVal;
        }
        /// <summary>
        /// Walks bit indexes upward from 0 and stops at the first index with no entry in
        /// C.FilterBitToVMIcon, so set bits beyond that gap are never shown. For each earlier
        /// index, an icon is added only if its bit is set. Example: with map entries for bits 0 to
        /// 4 and 6, and bits 2 and 6 set, only the icon for bit 2 is returned, because the scan
        /// ends at 5.
        /// </summary>
        private VM_IconList getIkonList()
        {
            VM_IconList RetVal = new VM_IconList();
            RetVal.Icons = new List<VM_IconList_Item>();

            for (int CI = 0; CI < OS_LandaTor_Dalteto.G.C.FilterBitArraySize; CI++)
            {
                if (!OS_LandaTor_Dalteto.G.C.FilterBitToVMIcon.ContainsKey((FilterBits)CI))
                {
                    break;
                }
                if (ProductFilterFlags[CI])
                {
                    RetVal.Icons.Add(OS_LandaTor_Dalteto.G.C.FilterBitToVMIcon[(EvraDor.E.FilterBits)CI]);
                }

            }

            return RetVal;
        }
        #endregion "Icons"
        private string m_ExtId;

        /// <summary>
        /// MaxLength is validation metadata. The setter itself stores a string of any length and
        /// notifies on an ordinal change.
        /// </summary>
        [MaxLength(255)]
        public string ExtId
        {
            get { return m_ExtId; }
            set
            {
                if (!string.Equals(m_ExtId, value, StringComparison.Ordinal))
                {
                    m_ExtId = value;
                    OnPropertyChanged(nameof(ExtId));
                }
            }
        }
        #region "SQL" 

        /// <summary>
        /// Starts at 0, so DescriptionText uses the generated placeholder text until a positive id
        /// is set.
        /// </summary>
        private int m_DescriptionID = 0;
        public int DescriptionID
        {
            get { return m_DescriptionID; }
            set
            {
                if (m_DescriptionID != value)
                {
                    m_DescriptionID = value;
                    // DescriptionText is computed from DescriptionID, so its notification is raised
                    // here for bindings to refresh.
                    OnPropertyChanged(nameof(DescriptionText));
                    OnPropertyChanged(nameof(DescriptionID));
                }
            }
        }
        /// <summary>
        /// Defaults to 1. Both package commands divide by it with %, so 0 makes them throw.
        /// </summary>
        private int m_Package = 1;
        public int Package
        {
            get { return m_Package; }
            set
            {
                if (m_Package != value)
                {
                    m_Package = value;
                    OnPropertyChanged(nameof(Package));
                }
            }
        }
        /// <summary>
        /// Order quantity for this product. The setter accepts any int, including negatives; only
        /// the remove commands keep it from going below zero.
        /// </summary>
        private int _OrderQty = 0;
        public int OrderQty
        {
            get { return _OrderQty; }
            set
            {
                if (_OrderQty != value)
                {
                    // Ridim vylepseni kosiku
                    // Kdyz je kosik vicekrat za sebou potreba aktualizovat
                    // Po kazde zmene se se odloži aktualizace
                    if (value > 0 && _OrderQty == 0)
                    {
                        // A timer left from an earlier drop to zero is stopped and released here.
                        // A quantity that returns above zero within the 30 seconds therefore never
                        // reaches that tick, and the basket bit is set at once.
                        if (!object.Equals(basketRemoveTimer, null) )
                        {
                            basketRemoveTimer.Stop();
                            basketRemoveTimer = null;
                        }
                        MarkInBasketIfDifferent(true);
                    }
                    if (value == 0 && _OrderQty > 0)
                    {
                        // A new DispatcherTimer binds to the dispatcher of the calling thread, so
                        // this setter is expected to run on the UI thread, and Tick runs there
                        // too. The timer stops itself after its first tick, or is stopped and
                        // dropped in the zero-to-positive branch above. As long as OrderQty never
                        // goes negative, every drop to zero follows a rise from zero, so at most
                        // one timer is held.
                        basketRemoveTimer = new DispatcherTimer();
                        // TimeSpan(days, hours, minutes, seconds, milliseconds) with 30000
                        // milliseconds normalises to 30 seconds.
                        basketRemoveTimer.Interval = new TimeSpan(0, 0, 0, 0, 30000);
                            // The handler looks the product up again by eis_productid instead of
                            // using this instance. The first match in AllProducts is checked and
                            // updated, and a matching product is expected to be there. Its bit is
                            // cleared only if its quantity is still zero when the tick fires, so a
                            // later rise keeps the product marked even if that timer was not
                            // stopped.
                            basketRemoveTimer.Tick += (sender, e) => {
                                ((DispatcherTimer)sender).Stop();
                                VM_eis_product prod = DI.DI.VM_APP.AllProducts.Where(x => x.eis_productid == this.eis_productid).FirstOrDefault();
                                if (prod.OrderQty == 0)
                                {
                                    prod.MarkInBasketIfDifferent(false);
                                }
                            };
                        basketRemoveTimer.Start();

                    }
                    // The new value is stored only now because both branches above compare against
                    // the old one. Changes that neither start nor end at zero, such as 3 to 5,
                    // touch neither the timer nor the basket bit.
                    _OrderQty = value;

                    // Refresh pricing
                    OnPropertyChanged(nameof(TotalPrice));
                    OnPropertyChanged(nameof(TotalPriceNoDiscount));
                    OnPropertyChanged(nameof(TotalPriceDisc));
                    OnPropertyChanged(nameof(TotalPoints));
                    // OrderQty itself is raised after the four totals derived from it.
                    OnPropertyChanged(nameof(OrderQty));
                }
            }
        }
        /*
         * 
         * MAIN BASKET REMOVE TIMER
         * 
         * 
         */
        DispatcherTimer basketRemoveTimer;



        /// <summary>
        /// Key passed to VM_APP.getEXTID_vatcode.
        /// </summary>
        private int m_ID_VatCode = 0;
        public int ID_VatCode
        {
            get { return m_ID_VatCode; }
            set
            {
                if (m_ID_VatCode != value)
                {
                    m_ID_VatCode = value;
                    OnPropertyChanged(nameof(ID_VatCode));
                }
            }
        }
        /// <summary>
        /// Also notifies TotalPriceNoDiscount and TotalPriceDisc, because both getters read this
        /// field. decimal.Equals compares numeric value, so 10.0 and 10.00 are equal and raise
        /// nothing.
        /// </summary>
        private decimal m_PriceNoDiscount = 0;
        public decimal PriceNoDiscount
        {
            get { return m_PriceNoDiscount; }
            set
            {
                if (! decimal.Equals(m_PriceNoDiscount, value))
                {
                    m_PriceNoDiscount = value;
                    OnPropertyChanged(nameof(TotalPriceNoDiscount));
                    OnPropertyChanged(nameof(TotalPriceDisc));
                    OnPropertyChanged(nameof(PriceNoDiscount));
                }
            }
        }
        /// <summary>
        /// No total reads this price, so only its own notification is raised.
        /// </summary>
        private decimal m_PriceDPC = 0;
        public decimal PriceDPC
        {
            get { return m_PriceDPC; }
            set
            {
                if (! decimal.Equals(m_PriceDPC, value))
                {
                    m_PriceDPC = value;
                    OnPropertyChanged(nameof(PriceDPC));
                }
            }
        }
        /// <summary>
        /// Feeds TotalPrice and TotalPriceDisc, which are notified before Price itself.
        /// </summary>
        private decimal m_Price = 0;
        public decimal Price
        {
            get { return m_Price; }
            set
            {
                if (! decimal.Equals(m_Price, value))
                {
                    m_Price = value;
                    OnPropertyChanged(nameof(TotalPrice));
                    OnPropertyChanged(nameof(TotalPriceDisc));
                    OnPropertyChanged(nameof(Price));
                }
            }
        }
        /// <summary>
        /// Feeds TotalPoints, which is notified before Points itself.
        /// </summary>
        private decimal m_Points = 0;
        public decimal Points
        {
            get { return m_Points; }
            set
            {
                if (!decimal.Equals(m_Points, value))
                {
                    m_Points = value;
                    OnPropertyChanged(nameof(TotalPoints));
                    OnPropertyChanged(nameof(Points));
                }
            }
        }

        /// <summary>
        /// Unit price times quantity, computed on each read from the backing field. For example,
        /// Price 12.50 with OrderQty 3 gives 37.50.
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                return m_Price * OrderQty;
            }
        }
        /// <summary>
        /// List price times quantity. For example, PriceNoDiscount 15.00 with OrderQty 3 gives
        /// 45.00.
        /// </summary>
        public decimal TotalPriceNoDiscount
        {
            get
            {
                return m_PriceNoDiscount * OrderQty;
            }
        }
        /// <summary>
        /// Amount saved against the list price. With PriceNoDiscount 15.00, Price 12.50 and
        /// OrderQty 3, it gives (15.00 - 12.50) × 3 = 7.50. It is negative when Price is above
        /// PriceNoDiscount, and 0 whenever OrderQty is 0.
        /// </summary>
        public decimal TotalPriceDisc
        {
            get
            {
                return ( m_PriceNoDiscount - m_Price) * OrderQty;
            }
        }
        /// <summary>
        /// Points per unit times quantity, so it is 0 while nothing is ordered.
        /// </summary>
        public decimal TotalPoints
        {
            get
            {
                return m_Points * OrderQty;
            }
        }

        private int m_WarehouseQty1 = 0;
        public int WarehouseQty1
        {
            get { return m_WarehouseQty1; }
            set
            {
                if (m_WarehouseQty1 != value)
                {
                    m_WarehouseQty1 = value;
                    OnPropertyChanged(nameof(WarehouseQty1));
                }
            }
        }
        /// <summary>
        /// MaxLength only annotates; the setter compares ordinally and accepts any length.
        /// </summary>
        private string m_WarehouseQtyComment1;

        [MaxLength(255)]
        public string WarehouseQtyComment1
        {
            get { return m_WarehouseQtyComment1; }
            set
            {
                if (!string.Equals(m_WarehouseQtyComment1, value, StringComparison.Ordinal))
                {
                    m_WarehouseQtyComment1 = value;
                    OnPropertyChanged(nameof(WarehouseQtyComment1));
                }
            }
        }
        private int m_WarehouseQty2 = 0;
        public int WarehouseQty2
        {
            get { return m_WarehouseQty2; }
            set
            {
                if (m_WarehouseQty2 != value)
                {
                    m_WarehouseQty2 = value;
                    OnPropertyChanged(nameof(WarehouseQty2));
                }
            }
        }
        private string m_WarehouseQtyComment2;

        [MaxLength(255)]
        public string WarehouseQtyComment2
        {
            get { return m_WarehouseQtyComment2; }
            set
            {
                if (!string.Equals(m_WarehouseQtyComment2, value, StringComparison.Ordinal))
                {
                    m_WarehouseQtyComment2 = value;
                    OnPropertyChanged(nameof(WarehouseQtyComment2));
                }
            }
        }
        private string m_BarCode;

        [MaxLength(255)]
        public string BarCode
        {
            get { return m_BarCode; }
            set
            {
                if (!string.Equals(m_BarCode, value, StringComparison.Ordinal))
                {
                    m_BarCode = value;
                    OnPropertyChanged(nameof(BarCode));
                }
            }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue, so an unset expiration holds that value rather than null.
        /// DateTime.Equals compares ticks only, so a change of Kind alone raises no notification.
        /// </summary>
        private DateTime m_Expiration = DateTime.MinValue;
        public DateTime Expiration
        {
            get { return m_Expiration; }
            set
            {
                if (!DateTime.Equals(m_Expiration, value))
                {
                    m_Expiration = value;
                    OnPropertyChanged(nameof(Expiration));
                }
            }
        }

        /// <summary>
        /// Each PredictionRowNNColM getter returns predictions[NN - 1, M - 1]: Row01Col1 is [0,0]
        /// and Row12Col1 is [11,0]. These getters raise no change notifications of their own.
        /// </summary>
        public int PredictionRow01Col1
        {
            get { return predictions[0, 0]; }
        }

        public int PredictionRow02Col1
        {
            get { return predictions[1, 0]; }
        }

        public int PredictionRow03Col1
        {
            get { return predictions[2, 0]; }
        }

        public int PredictionRow04Col1
        {
            get { return predictions[3, 0]; }
        }

        public int PredictionRow05Col1
        {
            get { return predictions[4, 0]; }
        }

        public int PredictionRow06Col1
        {
            get { return predictions[5, 0]; }
        }

        public int PredictionRow07Col1
        {
            get { return predictions[6, 0]; }
        }

        public int PredictionRow08Col1
        {
            get { return predictions[7, 0]; }
        }

        public int PredictionRow09Col1
        {
            get { return predictions[8, 0]; }
        }

        public int PredictionRow10Col1
        {
            get { return predictions[9, 0]; }
        }

        public int PredictionRow11Col1
        {
            get { return predictions[10, 0]; }
        }

        public int PredictionRow12Col1
        {
            get { return predictions[11, 0]; }
        }

        /// <summary>
        /// The Col2 getters read column index 1 in the same row order, so Row01Col2 is [0,1] and
        /// Row12Col2 is [11,1].
        /// </summary>
        public int PredictionRow01Col2
        {
            get { return predictions[0, 1]; }
        }

        public int PredictionRow02Col2
        {
            get { return predictions[1, 1]; }
        }

        public int PredictionRow03Col2
        {
            get { return predictions[2, 1]; }
        }

        public int PredictionRow04Col2
        {
            get { return predictions[3, 1]; }
        }

        public int PredictionRow05Col2
        {
            get { return predictions[4, 1]; }
        }

        public int PredictionRow06Col2
        {
            get { return predictions[5, 1]; }
        }

        public int PredictionRow07Col2
        {
            get { return predictions[6, 1]; }
        }

        public int PredictionRow08Col2
        {
            get { return predictions[7, 1]; }
        }

        public int PredictionRow09Col2
        {
            get { return predictions[8, 1]; }
        }

        public int PredictionRow10Col2
        {
            get { return predictions[9, 1]; }
        }

        public int PredictionRow11Col2
        {
            get { return predictions[10, 1]; }
        }

        public int PredictionRow12Col2
        {
            get { return predictions[11, 1]; }
        }


        private string m_Name;

        /// <summary>
        /// Ordinal comparison; a case-only change is notified.
        /// </summary>
        [MaxLength(255)]
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (!string.Equals(m_Name, value, StringComparison.Ordinal))
                {
                    m_Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }
        /// <summary>
        /// Stored text, separate from DescriptionText, which is resolved from DescriptionID. It
        /// carries no MaxLength annotation.
        /// </summary>
        private string m_description;

        public string description
        {
            get { return m_description; }
            set
            {
                if (!string.Equals(m_description, value, StringComparison.Ordinal))
                {
                    m_description = value;
                    OnPropertyChanged(nameof(description));
                }
            }
        }
        /// <summary>
        /// object.Equals on nullable values treats null as equal to null and never equal to a
        /// value, and compares two values by value. Moving between null and 0 is therefore a change
        /// and is notified.
        /// </summary>
        private int? m_type;
        public int? type
        {
            get { return m_type; }
            set
            {
                if (!object.Equals(m_type, value))
                {
                    m_type = value;
                    OnPropertyChanged(nameof(type));
                }
            }
        }
        private int? m_status;
        public int? status
        {
            get { return m_status; }
            set
            {
                if (!object.Equals(m_status, value))
                {
                    m_status = value;
                    OnPropertyChanged(nameof(status));
                }
            }
        }
        private int? m_eis_productgroupid;
        public int? eis_productgroupid
        {
            get { return m_eis_productgroupid; }
            set
            {
                if (!object.Equals(m_eis_productgroupid, value))
                {
                    m_eis_productgroupid = value;
                    OnPropertyChanged(nameof(eis_productgroupid));
                }
            }
        }
        private int? m_eis_companyid;
        public int? eis_companyid
        {
            get { return m_eis_companyid; }
            set
            {
                if (!object.Equals(m_eis_companyid, value))
                {
                    m_eis_companyid = value;
                    OnPropertyChanged(nameof(eis_companyid));
                }
            }
        }
        private int? m_eis_bomid;
        public int? eis_bomid
        {
            get { return m_eis_bomid; }
            set
            {
                if (!object.Equals(m_eis_bomid, value))
                {
                    m_eis_bomid = value;
                    OnPropertyChanged(nameof(eis_bomid));
                }
            }
        }
        private int? m_eis_unitid;
        public int? eis_unitid
        {
            get { return m_eis_unitid; }
            set
            {
                if (!object.Equals(m_eis_unitid, value))
                {
                    m_eis_unitid = value;
                    OnPropertyChanged(nameof(eis_unitid));
                }
            }
        }
        private int? m_eis_producerid;
        public int? eis_producerid
        {
            get { return m_eis_producerid; }
            set
            {
                if (!object.Equals(m_eis_producerid, value))
                {
                    m_eis_producerid = value;
                    OnPropertyChanged(nameof(eis_producerid));
                }
            }
        }
        /// <summary>
        /// Boxed decimals compare through decimal.Equals, so values that differ only in scale, such
        /// as 1.5 and 1.50, are equal and do not notify.
        /// </summary>
        private decimal? m_height;
        public decimal? height
        {
            get { return m_height; }
            set
            {
                if (!object.Equals(m_height, value))
                {
                    m_height = value;
                    OnPropertyChanged(nameof(height));
                }
            }
        }
        private decimal? m_width;
        public decimal? width
        {
            get { return m_width; }
            set
            {
                if (!object.Equals(m_width, value))
                {
                    m_width = value;
                    OnPropertyChanged(nameof(width));
                }
            }
        }
        private decimal? m_depth;
        public decimal? depth
        {
            get { return m_depth; }
            set
            {
                if (!object.Equals(m_depth, value))
                {
                    m_depth = value;
                    OnPropertyChanged(nameof(depth));
                }
            }
        }
        private decimal? m_weight;
        public decimal? weight
        {
            get { return m_weight; }
            set
            {
                if (!object.Equals(m_weight, value))
                {
                    m_weight = value;
                    OnPropertyChanged(nameof(weight));
                }
            }
        }
        private int? m_action;
        public int? action
        {
            get { return m_action; }
            set
            {
                if (!object.Equals(m_action, value))
                {
                    m_action = value;
                    OnPropertyChanged(nameof(action));
                }
            }
        }
        private int? m_xnew;
        public int? xnew
        {
            get { return m_xnew; }
            set
            {
                if (!object.Equals(m_xnew, value))
                {
                    m_xnew = value;
                    OnPropertyChanged(nameof(xnew));
                }
            }
        }
        private int? m_recommend;
        public int? recommend
        {
            get { return m_recommend; }
            set
            {
                if (!object.Equals(m_recommend, value))
                {
                    m_recommend = value;
                    OnPropertyChanged(nameof(recommend));
                }
            }
        }
        private string m_VoucherNr;

        [MaxLength(255)]
        public string VoucherNr
        {
            get { return m_VoucherNr; }
            set
            {
                if (!string.Equals(m_VoucherNr, value, StringComparison.Ordinal))
                {
                    m_VoucherNr = value;
                    OnPropertyChanged(nameof(VoucherNr));
                }
            }
        }
        private int? m_eis_serieid;
        public int? eis_serieid
        {
            get { return m_eis_serieid; }
            set
            {
                if (!object.Equals(m_eis_serieid, value))
                {
                    m_eis_serieid = value;
                    OnPropertyChanged(nameof(eis_serieid));
                }
            }
        }
        private int? m_eis_vatcodeid;
        public int? eis_vatcodeid
        {
            get { return m_eis_vatcodeid; }
            set
            {
                if (!object.Equals(m_eis_vatcodeid, value))
                {
                    m_eis_vatcodeid = value;
                    OnPropertyChanged(nameof(eis_vatcodeid));
                }
            }
        }
        /// <summary>
        /// Stored with notification only; the order commands do not consult this limit or
        /// qtymaxlimit.
        /// </summary>
        private decimal? m_qtyminlimit;
        public decimal? qtyminlimit
        {
            get { return m_qtyminlimit; }
            set
            {
                if (!object.Equals(m_qtyminlimit, value))
                {
                    m_qtyminlimit = value;
                    OnPropertyChanged(nameof(qtyminlimit));
                }
            }
        }
        private decimal? m_qtymaxlimit;
        public decimal? qtymaxlimit
        {
            get { return m_qtymaxlimit; }
            set
            {
                if (!object.Equals(m_qtymaxlimit, value))
                {
                    m_qtymaxlimit = value;
                    OnPropertyChanged(nameof(qtymaxlimit));
                }
            }
        }
        private decimal? m_qtynorm;
        public decimal? qtynorm
        {
            get { return m_qtynorm; }
            set
            {
                if (!object.Equals(m_qtynorm, value))
                {
                    m_qtynorm = value;
                    OnPropertyChanged(nameof(qtynorm));
                }
            }
        }
        private decimal? m_lastpurchaseprice;
        public decimal? lastpurchaseprice
        {
            get { return m_lastpurchaseprice; }
            set
            {
                if (!object.Equals(m_lastpurchaseprice, value))
                {
                    m_lastpurchaseprice = value;
                    OnPropertyChanged(nameof(lastpurchaseprice));
                }
            }
        }
        private decimal? m_averagewarehouseprice;
        public decimal? averagewarehouseprice
        {
            get { return m_averagewarehouseprice; }
            set
            {
                if (!object.Equals(m_averagewarehouseprice, value))
                {
                    m_averagewarehouseprice = value;
                    OnPropertyChanged(nameof(averagewarehouseprice));
                }
            }
        }
        private int? m_allowdiscount;
        public int? allowdiscount
        {
            get { return m_allowdiscount; }
            set
            {
                if (!object.Equals(m_allowdiscount, value))
                {
                    m_allowdiscount = value;
                    OnPropertyChanged(nameof(allowdiscount));
                }
            }
        }
        /// <summary>
        /// Separate from OrderQty, which is the value the totals and commands use.
        /// </summary>
        private decimal? m_quantity;
        public decimal? quantity
        {
            get { return m_quantity; }
            set
            {
                if (!object.Equals(m_quantity, value))
                {
                    m_quantity = value;
                    OnPropertyChanged(nameof(quantity));
                }
            }
        }
        private string m_vouchernrext;

        [MaxLength(255)]
        public string vouchernrext
        {
            get { return m_vouchernrext; }
            set
            {
                if (!string.Equals(m_vouchernrext, value, StringComparison.Ordinal))
                {
                    m_vouchernrext = value;
                    OnPropertyChanged(nameof(vouchernrext));
                }
            }
        }
        /// <summary>
        /// Unlike the neighbouring string fields, this one has no MaxLength annotation.
        /// </summary>
        private string m_shortdescription;

        public string shortdescription
        {
            get { return m_shortdescription; }
            set
            {
                if (!string.Equals(m_shortdescription, value, StringComparison.Ordinal))
                {
                    m_shortdescription = value;
                    OnPropertyChanged(nameof(shortdescription));
                }
            }
        }
        private decimal? m_basepricevatmst;
        public decimal? basepricevatmst
        {
            get { return m_basepricevatmst; }
            set
            {
                if (!object.Equals(m_basepricevatmst, value))
                {
                    m_basepricevatmst = value;
                    OnPropertyChanged(nameof(basepricevatmst));
                }
            }
        }
        private string m_pricelistextid;

        [MaxLength(255)]
        public string pricelistextid
        {
            get { return m_pricelistextid; }
            set
            {
                if (!string.Equals(m_pricelistextid, value, StringComparison.Ordinal))
                {
                    m_pricelistextid = value;
                    OnPropertyChanged(nameof(pricelistextid));
                }
            }
        }
        private string m_nicename;

        [MaxLength(255)]
        public string nicename
        {
            get { return m_nicename; }
            set
            {
                if (!string.Equals(m_nicename, value, StringComparison.Ordinal))
                {
                    m_nicename = value;
                    OnPropertyChanged(nameof(nicename));
                }
            }
        }
        private string m_variants;

        [MaxLength(255)]
        public string variants
        {
            get { return m_variants; }
            set
            {
                if (!string.Equals(m_variants, value, StringComparison.Ordinal))
                {
                    m_variants = value;
                    OnPropertyChanged(nameof(variants));
                }
            }
        }
        private string m_excerpt;

        [MaxLength(255)]
        public string excerpt
        {
            get { return m_excerpt; }
            set
            {
                if (!string.Equals(m_excerpt, value, StringComparison.Ordinal))
                {
                    m_excerpt = value;
                    OnPropertyChanged(nameof(excerpt));
                }
            }
        }
        private string m_warranty;

        [MaxLength(255)]
        public string warranty
        {
            get { return m_warranty; }
            set
            {
                if (!string.Equals(m_warranty, value, StringComparison.Ordinal))
                {
                    m_warranty = value;
                    OnPropertyChanged(nameof(warranty));
                }
            }
        }
        /// <summary>
        /// Null and a value always differ. Two values compare by ticks only, as for Expiration.
        /// </summary>
        private DateTime? m_lastupdate;
        public DateTime? lastupdate
        {
            get { return m_lastupdate; }
            set
            {
                if (!object.Equals(m_lastupdate, value))
                {
                    m_lastupdate = value;
                    OnPropertyChanged(nameof(lastupdate));
                }
            }
        }
        private int? m_priority;
        public int? priority
        {
            get { return m_priority; }
            set
            {
                if (!object.Equals(m_priority, value))
                {
                    m_priority = value;
                    OnPropertyChanged(nameof(priority));
                }
            }
        }
        private int? m_int01;
        public int? int01
        {
            get { return m_int01; }
            set
            {
                if (!object.Equals(m_int01, value))
                {
                    m_int01 = value;
                    OnPropertyChanged(nameof(int01));
                }
            }
        }
        private string m_evidioid;

        [MaxLength(255)]
        public string evidioid
        {
            get { return m_evidioid; }
            set
            {
                if (!string.Equals(m_evidioid, value, StringComparison.Ordinal))
                {
                    m_evidioid = value;
                    OnPropertyChanged(nameof(evidioid));
                }
            }
        }
        private string m_evidio;

        [MaxLength(255)]
        public string evidio
        {
            get { return m_evidio; }
            set
            {
                if (!string.Equals(m_evidio, value, StringComparison.Ordinal))
                {
                    m_evidio = value;
                    OnPropertyChanged(nameof(evidio));
                }
            }
        }
        #endregion "SQL"

    }
}
