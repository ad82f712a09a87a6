/*
 * Serves as a bindable view model for the sortiment and order screens, holding the active
 * accounts, activation flags, thirteen filter items, page and menu flags, and checkout sums. Every
 * settable property compares the new value with the stored one, returns early if they match, and
 * otherwise stores it and raises OnPropertyChanged, so bindings update only on a real change. The
 * static members Instance, OrderA and OrderB build a new object on every read and cache nothing.
 * The constructor seeds two order totals and swaps in an enabled Filter00, and the warehouse
 * helpers pick between the two accounts using isLandatorUser.
 */
using System;
using System.Windows;
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.E;
using EvraDor.HUB;
using EvraDor.Models;
using EvraDor.Views;
using Microsoft.EntityFrameworkCore;
using OS_LandaTor_Dalteto.Models;
using OS_LandaTor_Dalteto.ViewModels;
using EvraDor.Synchronizator.Classes;
using Brushes = System.Windows.Media.Brushes;
using CheckBox = System.Windows.Controls.CheckBox;
using ListBox = System.Windows.Controls.ListBox;
using ListBoxItem = System.Windows.Controls.ListBoxItem;
using Microsoft.Extensions.Configuration;
using EvraDor.Synchronizator.Models;
using Microsoft.AppCenter.Analytics;


namespace EvraDor.ViewModels
{
	public class DVM_APP_Sortiment : VM_base
    {
        /// <summary>
        /// Each read runs the constructor again, so two reads never share state, and each result
        /// has the seeded totals and an enabled Filter00.
        /// </summary>
        public static DVM_APP_Sortiment Instance
        {
            get { return new DVM_APP_Sortiment(); }
        }

        /// <summary>
        /// Returns a new selected order on every read; OrderB below returns an unselected one,
        /// giving a fixed pair where only isSelected differs. Changing the object from one read
        /// does not affect the next read.
        /// </summary>
        public static eis_salesorder OrderA
        {
            get
            {
                return new eis_salesorder
                {
                    isSelected = true
                };
            }
        }

        public static eis_salesorder OrderB
        {
            get
            {
                return new eis_salesorder
                {
                    isSelected = false
                };
            }
        }

        /// <summary>
        /// Equals here is the static object.Equals, so assigning null while the field is already
        /// null returns early and raises no change.
        /// </summary>
        public OSApp_Account ActivatedUser
        {
            get { return _activateduser; }
            set
            {
                // This early return is the guard every setter in the class repeats: without it,
                // assigning the current value would still notify bindings.
                if (Equals(_activateduser, value)) return;
                _activateduser = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The warehouse helpers read this account instead of ActivatedUser when isLandatorUser is
        /// true.
        /// </summary>
        public OSApp_Account SelectedUser
        {
            get { return _selecteduser; }
            set
            {
                if (Equals(_selecteduser, value)) return;
                _selecteduser = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The warehouse external id comes from SelectedUser when isLandatorUser is true and from
        /// ActivatedUser otherwise. The chosen account must be set before this is called, or it
        /// throws NullReferenceException, since neither field has an initial value.
        /// </summary>
        public string ExtID_warehouse()
        {
            return isLandatorUser ? SelectedUser.getCUSTOMER_Warehouse_EXTID : ActivatedUser.getCUSTOMER_Warehouse_EXTID;
        }

        /// <summary>
        /// Same source rule as ExtID_warehouse: SelectedUser when isLandatorUser is true, else
        /// ActivatedUser. It needs the same non-null account.
        /// </summary>
        public int ID_warehouse()
        {
            return isLandatorUser ? SelectedUser.ID_eis_warehouse : ActivatedUser.ID_eis_warehouse;
        }

        /// <summary>
        /// Both account fields start null and are written only through the two properties above.
        /// </summary>
        private OSApp_Account _activateduser, _selecteduser;
        private bool _activated;

        /// <summary>
        /// Stored apart from ApplicationActivated below; no code here links the two flags, so each
        /// must be set on its own.
        /// </summary>
        public bool isActivated
        {
            get { return _activated; }
            set
            {
                if (_activated == value) return;
                _activated = value;
                OnPropertyChanged();
            }
        }

        private bool _islandatorUser;

        /// <summary>
        /// Switches which account the warehouse helpers read. It raises a change only for itself,
        /// so callers must call ExtID_warehouse or ID_warehouse again to get the other account's
        /// values.
        /// </summary>
        public bool isLandatorUser
        {
            get { return _islandatorUser; }
            set
            {
                if (_islandatorUser == value) return;
                _islandatorUser = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty string, not null. With ordinal equality, assigning "" again raises
        /// nothing, but assigning null raises a change because null and "" do not compare equal.
        /// </summary>
        private string _APP_Error = "";

        public string App_Error
        {
            get { return _APP_Error; }
            set
            {
                // Ordinal comparison is case- and culture-sensitive: going from "abc" to "Abc"
                // counts as a change and notifies.
                if (string.Equals(_APP_Error, value, StringComparison.Ordinal)) return;
                _APP_Error = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Has the same empty-string start and ordinal guard as App_Error.
        /// </summary>
        private string _AdminOblast = "";

        public string AdminOblast
        {
            get { return _AdminOblast; }
            set
            {
                if (string.Equals(_AdminOblast, value, StringComparison.Ordinal)) return;
                _AdminOblast = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The parameters start visible.
        /// </summary>
        private bool _parametersVisible = true;

        public bool ParametersVisible
        {
            get { return _parametersVisible; }
            set
            {
                if (_parametersVisible == value) return;
                _parametersVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each filter backing field starts with its own FilterBits flag and Enabled false, so
        /// without the constructor every filter would start off.
        /// </summary>
        private VM_FilterList_Item _filter08 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B08_chemicky, Enabled = false
        };

        /// <summary>
        /// Only assigning a different item goes through this setter; changing Enabled on the
        /// current item does not raise Filter08 here.
        /// </summary>
        public VM_FilterList_Item Filter08
        {
            get { return _filter08; }
            set
            {
                if (Equals(_filter08, value)) return;
                _filter08 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter07 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B07_tisk, Enabled = false
        };

        public VM_FilterList_Item Filter07
        {
            get { return _filter07; }
            set
            {
                if (Equals(_filter07, value)) return;
                _filter07 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter06 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B06, Enabled = false
        };

        public VM_FilterList_Item Filter06
        {
            get { return _filter06; }
            set
            {
                if (Equals(_filter06, value)) return;
                _filter06 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter05 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B05, Enabled = false
        };

        public VM_FilterList_Item Filter05
        {
            get { return _filter05; }
            set
            {
                if (Equals(_filter05, value)) return;
                _filter05 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter04 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B04, Enabled = false
        };

        public VM_FilterList_Item Filter04
        {
            get { return _filter04; }
            set
            {
                if (Equals(_filter04, value)) return;
                _filter04 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter03 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B03, Enabled = false
        };

        public VM_FilterList_Item Filter03
        {
            get { return _filter03; }
            set
            {
                if (Equals(_filter03, value)) return;
                _filter03 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter02 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B02, Enabled = false
        };

        public VM_FilterList_Item Filter02
        {
            get { return _filter02; }
            set
            {
                if (Equals(_filter02, value)) return;
                _filter02 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter01 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B01, Enabled = false
        };

        public VM_FilterList_Item Filter01
        {
            get { return _filter01; }
            set
            {
                if (Equals(_filter01, value)) return;
                _filter01 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This disabled default never reaches callers, because the constructor replaces it with an
        /// enabled item carrying the same B00 bit.
        /// </summary>
        private VM_FilterList_Item _filter00 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B00, Enabled = false
        };

        public VM_FilterList_Item Filter00
        {
            get { return _filter00; }
            set
            {
                if (Equals(_filter00, value)) return;
                _filter00 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter09 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B09, Enabled = false
        };

        public VM_FilterList_Item Filter09
        {
            get { return _filter09; }
            set
            {
                if (Equals(_filter09, value)) return;
                _filter09 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter10 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B10, Enabled = false
        };

        public VM_FilterList_Item Filter10
        {
            get { return _filter10; }
            set
            {
                if (Equals(_filter10, value)) return;
                _filter10 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter11 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B11_vkosiku, Enabled = false
        };

        public VM_FilterList_Item Filter11
        {
            get { return _filter11; }
            set
            {
                if (Equals(_filter11, value)) return;
                _filter11 = value;
                OnPropertyChanged();
            }
        }

        private VM_FilterList_Item _filter12 = new VM_FilterList_Item
        {
            FiltrBit = FilterBits.B12_skladem, Enabled = false
        };

        public VM_FilterList_Item Filter12
        {
            get { return _filter12; }
            set
            {
                if (Equals(_filter12, value)) return;
                _filter12 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Runs on every new object, including each read of Instance.
        /// </summary>
        public DVM_APP_Sortiment()
        {
            // Both sums get the same fixed value. Because it differs from the initial 0, each
            // assignment passes the guard and raises a change.
            OrderSumWihoutVAT = 54654542.659m;
            OrderSumTotal = 54654542.659m;
            // Assigned through the property rather than the field, so the Filter00 setter and its
            // change notification run. B00 ends up as the only filter that starts enabled.
            Filter00 = new VM_FilterList_Item()
            {
                Enabled = true, FiltrBit = FilterBits.B00
            };
        }

        /// <summary>
        /// Typed as VM_base so any derived page view model can be held. It stays null until
        /// something assigns it.
        /// </summary>
        public VM_base CurrentPageViewModel
        {
            get { return _currentPageViewModel; }
            set
            {
                if (Equals(_currentPageViewModel, value)) return;
                _currentPageViewModel = value;
                OnPropertyChanged();
            }
        }

        private VM_base _currentPageViewModel;


        /// <summary>
        /// Starts false, since no initializer is given.
        /// </summary>
        private bool _sideMenuVisible;

        public bool SideMenuVisible
        {
            get => _sideMenuVisible;
            set
            {
                if (_sideMenuVisible == value) return;
                _sideMenuVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts with a fixed text; later texts are compared ordinally like the other string
        /// properties.
        /// </summary>
        private string _orderDeliveryPriceText = "Dopravu máte zdarma";

        public string OrderDeliveryPriceText
        {
            get => _orderDeliveryPriceText;
            set
            {
                if (string.Equals(_orderDeliveryPriceText, value, StringComparison.Ordinal)) return;
                _orderDeliveryPriceText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true and stays true until a caller assigns false.
        /// </summary>
        private bool _serverReachable = true;

        public bool ServerReachable
        {
            get { return _serverReachable; }
            set
            {
                if (_serverReachable == value) return;
                _serverReachable = value;
                OnPropertyChanged();
            }
        }

        private bool _applicationActivated = false;

        public bool ApplicationActivated
        {
            get { return _applicationActivated; }
            set
            {
                if (_applicationActivated == value) return;
                _applicationActivated = value;
                OnPropertyChanged();
            }
        }

        //CHECKOUT_SECTION
        private decimal _OrderSumPoints = 0;

        /// <summary>
        /// None of the checkout sums is computed in this class. Each holds only what a caller last
        /// assigned, and no setter recalculates any other sum.
        /// </summary>
        public decimal OrderSumPoints
        {
            get { return _OrderSumPoints; }
            set
            {
                // decimal.Equals compares numeric value, not scale, so replacing 1.0m with 1.00m
                // raises no change even though the digits shown would differ.
                if (decimal.Equals(_OrderSumPoints, value)) return;
                _OrderSumPoints = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumNoDiscountWithoutVAT = 0;

        /// <summary>
        /// Stored on its own; OrderSumNoDiscountDifference below is not derived from this value or
        /// from OrderSumWihoutVAT.
        /// </summary>
        public decimal OrderSumNoDiscountWithoutVAT
        {
            get { return _OrderSumNoDiscountWithoutVAT; }
            set
            {
                if (decimal.Equals(_OrderSumNoDiscountWithoutVAT, value)) return;
                _OrderSumNoDiscountWithoutVAT = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumNoDiscountDifference = 0;

        public decimal OrderSumNoDiscountDifference
        {
            get { return _OrderSumNoDiscountDifference; }
            set
            {
                if (decimal.Equals(_OrderSumNoDiscountDifference, value)) return;
                _OrderSumNoDiscountDifference = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumWihoutVAT = 0;

        /// <summary>
        /// Seeded by the constructor to the same value as OrderSumTotal, so right after
        /// construction the two match.
        /// </summary>
        public decimal OrderSumWihoutVAT
        {
            get { return _OrderSumWihoutVAT; }
            set
            {
                if (decimal.Equals(_OrderSumWihoutVAT, value)) return;
                _OrderSumWihoutVAT = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumVAT = 0;

        public decimal OrderSumVAT
        {
            get { return _OrderSumVAT; }
            set
            {
                if (decimal.Equals(_OrderSumVAT, value)) return;
                _OrderSumVAT = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumTotal = 0;

        /// <summary>
        /// Not kept in step with OrderSumWihoutVAT or the VAT fields; it keeps its seeded value
        /// until assigned.
        /// </summary>
        public decimal OrderSumTotal
        {
            get { return _OrderSumTotal; }
            set
            {
                if (decimal.Equals(_OrderSumTotal, value)) return;
                _OrderSumTotal = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumVATLow = 0;

        /// <summary>
        /// The VAT amounts and their bases are split into three groups, Low, Base and Zero, giving
        /// six independent properties that a caller must fill separately.
        /// </summary>
        public decimal OrderSumVATLow
        {
            get { return _OrderSumVATLow; }
            set
            {
                if (decimal.Equals(_OrderSumVATLow, value)) return;
                _OrderSumVATLow = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumVATBase = 0;

        public decimal OrderSumVATBase
        {
            get { return _OrderSumVATBase; }
            set
            {
                if (decimal.Equals(_OrderSumVATBase, value)) return;
                _OrderSumVATBase = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumVATZero = 0;

        public decimal OrderSumVATZero
        {
            get { return _OrderSumVATZero; }
            set
            {
                if (decimal.Equals(_OrderSumVATZero, value)) return;
                _OrderSumVATZero = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumBaseLow = 0;

        public decimal OrderSumBaseLow
        {
            get { return _OrderSumBaseLow; }
            set
            {
                if (decimal.Equals(_OrderSumBaseLow, value)) return;
                _OrderSumBaseLow = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumBaseZero = 0;

        public decimal OrderSumBaseZero
        {
            get { return _OrderSumBaseZero; }
            set
            {
                if (decimal.Equals(_OrderSumBaseZero, value)) return;
                _OrderSumBaseZero = value;
                OnPropertyChanged();
            }
        }

        private decimal _OrderSumBaseBase = 0;

        public decimal OrderSumBaseBase
        {
            get { return _OrderSumBaseBase; }
            set
            {
                if (decimal.Equals(_OrderSumBaseBase, value)) return;
                _OrderSumBaseBase = value;
                OnPropertyChanged();
            }
        }

        private bool _OrderTransportAdded = false;

        /// <summary>
        /// Starts false, while OrderTransportToPay below starts true; the two flags are set
        /// independently.
        /// </summary>
        public bool OrderTransportAdded
        {
            get { return _OrderTransportAdded; }
            set
            {
                if (_OrderTransportAdded == value) return;
                _OrderTransportAdded = value;
                OnPropertyChanged();
            }
        }

        private bool _OrderTransportToPay = true;

        public bool OrderTransportToPay
        {
            get { return _OrderTransportToPay; }
            set
            {
                if (_OrderTransportToPay == value) return;
                _OrderTransportToPay = value;
                OnPropertyChanged();
            }
        }

        //CHECKOUT_SECTION
    }
}
