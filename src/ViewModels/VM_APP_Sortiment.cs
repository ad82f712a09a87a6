/*
 * Keeps the state for a product catalogue screen. On construction it loads the category tree and
 * the products from the private database, puts the products into a shared list, and wraps that
 * list in two separate filterable views: one for this screen and one handed to the order view
 * model. Fulltext edits, category selection, thirteen flag filters and one parameter filter all
 * feed setFilter, which joins them into a single predicate on the Products view. FillTree must run
 * before FillProducts because category bits and parent links come from it. The class also exposes
 * month and season labels computed from today's date.
 */
using EvraDor.DI;
using EvraDor.G;
using EvraDor.Synchronizator.Models;
using EvraDor.Synchronizator.Classes;
using System.Collections.ObjectModel;
using System;
using System.Windows.Data;
using System.Threading.Tasks;
using System.Collections.Generic;
using OS_LandaTor_Dalteto;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Dna;
using EvraDor.Models;
using EvraDor.DataModels;
using System.Windows.Input;
using OS_LandaTor_Dalteto.ViewModels;
using System.ComponentModel;
using System.Collections;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Threading;
using static EvraDor.Synchronizator.Classes.SE;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;
using ZXing.QrCode.Internal;
using FilterBits = EvraDor.E.FilterBits;

namespace EvraDor.ViewModels
{
    /// <summary>
    /// View model for the catalogue page. Each settable property raises a change notification only
    /// when the new value differs from the stored one.
    /// </summary>
    public class VM_APP_Sortiment: VM_APP_base
    {
        /// <summary>
        /// Category tree shown to the user, replaced as a whole by FillTree; CategorySelected is
        /// expected to be one of its items.
        /// </summary>
        Collection<VM_CategoryList_base> _Categories = new Collection<VM_CategoryList_base>();
        public Collection<VM_CategoryList_base> Categories
        {
            get
            {
                return _Categories;
            }
            set
            {
                if (Equals(_Categories, value)) { return; }

                _Categories = value;
                OnPropertyChanged($"Categories");
            }
        }

        /// <summary>
        /// One filter toggle per FilterBits value. setFilter reads only Enabled and the matching
        /// bit, and _FilterReset clears Enabled on all thirteen. Declaration order does not matter
        /// because each field is paired with its bit explicitly.
        /// </summary>
        VM_FilterList_Item _Filter08 = new VM_FilterList_Item { FiltrBit = FilterBits.B08_chemicky, Enabled = false };
        public VM_FilterList_Item Filter08
        {
            get
            {
                return _Filter08;
            }
            set
            {
                if (Equals(_Filter08, value)) { return; }

                _Filter08 = value;
                OnPropertyChanged($"Filter08");
            }
        }

        VM_FilterList_Item _Filter07 = new VM_FilterList_Item { FiltrBit = FilterBits.B07_tisk, Enabled = false };
        public VM_FilterList_Item Filter07
        {
            get
            {
                return _Filter07;
            }
            set
            {
                if (Equals(_Filter07, value)) { return; }

                _Filter07 = value;
                OnPropertyChanged($"Filter07");
            }
        }

        VM_FilterList_Item _Filter06 = new VM_FilterList_Item { FiltrBit = FilterBits.B06, Enabled = false };
        public VM_FilterList_Item Filter06
        {
            get
            {
                return _Filter06;
            }
            set
            {
                if (Equals(_Filter06, value)) { return; }

                _Filter06 = value;
                OnPropertyChanged($"Filter06");
            }
        }

        VM_FilterList_Item _Filter05 = new VM_FilterList_Item { FiltrBit = FilterBits.B05, Enabled = false };
        public VM_FilterList_Item Filter05
        {
            get
            {
                return _Filter05;
            }
            set
            {
                if (Equals(_Filter05, value)) { return; }

                _Filter05 = value;
                OnPropertyChanged($"Filter05");
            }
        }

        VM_FilterList_Item _Filter04 = new VM_FilterList_Item { FiltrBit = FilterBits.B04, Enabled = false };
        public VM_FilterList_Item Filter04
        {
            get
            {
                return _Filter04;
            }
            set
            {
                if (Equals(_Filter04, value)) { return; }

                _Filter04 = value;
                OnPropertyChanged($"Filter04");
            }
        }

        VM_FilterList_Item _Filter03 = new VM_FilterList_Item { FiltrBit = FilterBits.B03, Enabled = false };
        public VM_FilterList_Item Filter03
        {
            get
            {
                return _Filter03;
            }
            set
            {
                if (Equals(_Filter03, value)) { return; }

                _Filter03 = value;
                OnPropertyChanged($"Filter03");
            }
        }

        VM_FilterList_Item _Filter02 = new VM_FilterList_Item { FiltrBit = FilterBits.B02, Enabled = false };
        public VM_FilterList_Item Filter02
        {
            get
            {
                return _Filter02;
            }
            set
            {
                if (Equals(_Filter02, value)) { return; }

                _Filter02 = value;
                OnPropertyChanged($"Filter02");
            }
        }

        VM_FilterList_Item _Filter01 = new VM_FilterList_Item { FiltrBit = FilterBits.B01, Enabled = false };
        public VM_FilterList_Item Filter01
        {
            get
            {
                return _Filter01;
            }
            set
            {
                if (Equals(_Filter01, value)) { return; }

                _Filter01 = value;
                OnPropertyChanged($"Filter01");
            }
        }


        VM_FilterList_Item _Filter00 = new VM_FilterList_Item { FiltrBit = FilterBits.B00, Enabled = false };
        public VM_FilterList_Item Filter00
        {
            get
            {
                return _Filter00;
            }
            set
            {
                if (Equals(_Filter00, value)) { return; }

                _Filter00 = value;
                OnPropertyChanged($"Filter00");
            }
        }

        VM_FilterList_Item _Filter09 = new VM_FilterList_Item { FiltrBit = FilterBits.B09, Enabled = false };
        public VM_FilterList_Item Filter09
        {
            get
            {
                return _Filter09;
            }
            set
            {
                if (Equals(_Filter09, value)) { return; }

                _Filter09 = value;
                OnPropertyChanged($"Filter09");
            }
        }

        VM_FilterList_Item _Filter10 = new VM_FilterList_Item { FiltrBit = FilterBits.B10, Enabled = false };
        public VM_FilterList_Item Filter10
        {
            get
            {
                return _Filter10;
            }
            set
            {
                if (Equals(_Filter10, value)) { return; }

                _Filter10 = value;
                OnPropertyChanged($"Filter10");
            }
        }


        VM_FilterList_Item _Filter11 = new VM_FilterList_Item { FiltrBit = FilterBits.B11_vkosiku, Enabled = false };
        public VM_FilterList_Item Filter11
        {
            get
            {
                return _Filter11;
            }
            set
            {
                if (Equals(_Filter11, value)) { return; }

                _Filter11 = value;
                OnPropertyChanged($"Filter11");
            }
        }

        VM_FilterList_Item _Filter12 = new VM_FilterList_Item { FiltrBit = FilterBits.B12_skladem, Enabled = false };
        public VM_FilterList_Item Filter12
        {
            get
            {
                return _Filter12;
            }
            set
            {
                if (Equals(_Filter12, value)) { return; }

                _Filter12 = value;
                OnPropertyChanged($"Filter12");
            }
        }


        /// <summary>
        /// View over DI.DI.VM_APP.AllProducts created in FillProducts. setFilter assigns its
        /// Filter, so hidden items stay in the shared list.
        /// </summary>
        ListCollectionView _Products;
        public ListCollectionView Products
        {
            get
            {
                return _Products;
            }
            set
            {
                if (Equals(_Products, value)) { return; }

                _Products = value;
                OnPropertyChanged($"Products");
            }
        }

        VM_eis_product _Product_Selected;
        public VM_eis_product Product_Selected
        {
            get
            {
                return _Product_Selected;
            }
            set
            {
                if (Equals(_Product_Selected, value)) { return; }

                _Product_Selected = value;
                OnPropertyChanged($"Product_Selected");
            }
        }


        /// <summary>
        /// Search text. The setter does not filter directly. Each change stops and restarts
        /// FulltextTimer, so setFilter runs once on the tick that follows the latest change.
        /// Assigning an equal value does nothing.
        /// </summary>
        string _Filter_Fulltext;
        public string Filter_Fulltext
        {
            get
            {
                return _Filter_Fulltext;
            }
            set
            {
                if (_Filter_Fulltext != value)
                {
                    _Filter_Fulltext = value;
                    OnPropertyChanged($"Filter_Fulltext");

                    if (FulltextTimer.IsEnabled) { FulltextTimer.Stop(); }
                    FulltextTimer.Start();
                }
            }
        }

        /// <summary>
        /// Debounce timer for Filter_Fulltext. Its Tick handler is attached in the constructor.
        /// </summary>
        DispatcherTimer FulltextTimer = new DispatcherTimer();

        /// <summary>
        /// Stops the timer before filtering so a burst of edits leads to one setFilter call until
        /// the text changes again.
        /// </summary>
        private void FulltextTimer_Tick(object sender, EventArgs e)
        {
            FulltextTimer.Stop();
            setFilter();
        }

        /// <summary>
        /// Id of the category used by setFilter. 0 means no category restriction. Setting it alone
        /// does not re-filter; CategorySelected and _FilterReset call setFilter afterwards.
        /// </summary>
        int _Filter_CategoryId = 0;
        public int Filter_CategoryId
        {
            get
            {
                return _Filter_CategoryId;
            }
            set
            {
                if (_Filter_CategoryId == value) { return; }

                _Filter_CategoryId = value;
                OnPropertyChanged($"Filter_CategoryId");
            }
        }

        bool _ParametersVisible = false;
        public bool ParametersVisible
        {
            get
            {
                return _ParametersVisible;
            }
            set
            {
                if (_ParametersVisible == value) { return; }

                _ParametersVisible = value;
                OnPropertyChanged($"ParametersVisible");
            }
        }

        ICommand _mToggleParametersVissible;
        public ICommand ToggleParametersVissible
        {
            get
            {
                return _mToggleParametersVissible;
            }
            set
            {
                if (Equals(_mToggleParametersVissible, value)) { return; }

                _mToggleParametersVissible = value;
                OnPropertyChanged($"ToggleParametersVissible");
            }
        }

        ICommand _mFilterReset;
        public ICommand FilterReset
        {
            get
            {
                return _mFilterReset;
            }
            set
            {
                if (Equals(_mFilterReset, value)) { return; }

                _mFilterReset = value;
                OnPropertyChanged($"FilterReset");
            }
        }

        ICommand _mFilterHome;
        public ICommand FilterHome
        {
            get
            {
                return _mFilterHome;
            }
            set
            {
                if (Equals(_mFilterHome, value)) { return; }

                _mFilterHome = value;
                OnPropertyChanged($"FilterHome");
            }
        }

        /// <summary>
        /// Selecting a category copies its id into Filter_CategoryId and re-filters at once,
        /// without the fulltext delay. The new value must not be null, because its id is read right
        /// away.
        /// </summary>
        VM_CategoryList_base _mCategorySelected;
        public VM_CategoryList_base CategorySelected
        {
            get
            {
                return _mCategorySelected;
            }
            set
            {
                if (Equals(_mCategorySelected, value)) { return; }

                _mCategorySelected = value;
                OnPropertyChanged($"CategorySelected");

                Filter_CategoryId = CategorySelected.id;
                setFilter();
            }
        }

        /// <summary>
        /// Maps a category id to its bit index in a product's ProductCategoriesFlags. FillTree
        /// fills it through DB.getCategoriesOBJ, and addParents and setFilter read it.
        /// </summary>
        Dictionary<int, int> IDtoBit = new Dictionary<int, int>();

        /// <summary>
        /// Last predicate built by setFilter, kept so it can be assigned to Products.Filter in one
        /// place.
        /// </summary>
        Predicate<object> prPRODUKTY_filtr;

        /// <summary>
        /// Builds the product filter from the current property values. Every part starts as an
        /// accept-all predicate and is narrowed only when its input is active, so inactive filters
        /// cost one call each.
        /// </summary>
        internal void setFilter()
        {
            // Resolves the selected category id to a bit index. CategoryBit keeps 0 when the id is
            // 0 or has no entry in IDtoBit.
            int CategoryBit = 0;
            if (Filter_CategoryId > 0 && IDtoBit.ContainsKey(Filter_CategoryId))
            {
                CategoryBit = IDtoBit[Filter_CategoryId];
            }

            if (!Equals(Products, null))
            {
                Predicate<object> fulltext = item => true;
                Predicate<object> category = item => true;
                Predicate<object> FilterBit00 = item => true;
                Predicate<object> FilterBit01 = item => true;
                Predicate<object> FilterBit02 = item => true;
                Predicate<object> FilterBit03 = item => true;
                Predicate<object> FilterBit04 = item => true;
                Predicate<object> FilterBit05 = item => true;
                Predicate<object> FilterBit06 = item => true;
                Predicate<object> FilterBit07 = item => true;
                Predicate<object> FilterBit08 = item => true;
                Predicate<object> FilterBit09 = item => true;
                Predicate<object> FilterBit10 = item => true;
                Predicate<object> FilterBit11 = item => true;
                Predicate<object> FilterBit12 = item => true;

                // A null search text leaves fulltext accepting everything. The lambda reads
                // Filter_Fulltext each time an item is tested, not a copy taken here.
                if (!Equals(Filter_Fulltext, null))
                {

                    // An item passes if any of the four text fields matches through
                    // ComplexContains with a culture-aware, case-insensitive comparison. Items are
                    // cast to VM_eis_product, so the view must hold only that type.
                    fulltext = item => ((VM_eis_product)item).Name.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase)
                || ((VM_eis_product)item).VoucherNr.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase)
                || ((VM_eis_product)item).BarCode.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase)
                || ((VM_eis_product)item).DescriptionText.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase);
                }

                // Keeps products whose flag at CategoryBit is set. For example, a category id of
                // 15 mapped to bit 3 keeps products with ProductCategoriesFlags[3] true.
                // addParents also sets parent bits, so choosing a parent category matches products
                // in its children.
                if (Filter_CategoryId > 0)
                {
                    category = item => ((VM_eis_product)item).ProductCategoriesFlags[CategoryBit];
                }

                // Each call gets the toggle state and the bit number and may replace the predicate
                // through ref. A predicate that is not replaced stays accept-all.
                U.setfilterType(Filter00.Enabled, (int)FilterBits.B00, ref FilterBit00);
                U.setfilterType(Filter01.Enabled, (int)FilterBits.B01, ref FilterBit01);
                U.setfilterType(Filter02.Enabled, (int)FilterBits.B02, ref FilterBit02);
                U.setfilterType(Filter03.Enabled, (int)FilterBits.B03, ref FilterBit03);
                U.setfilterType(Filter04.Enabled, (int)FilterBits.B04, ref FilterBit04);
                U.setfilterType(Filter05.Enabled, (int)FilterBits.B05, ref FilterBit05);
                U.setfilterType(Filter06.Enabled, (int)FilterBits.B06, ref FilterBit06);
                U.setfilterType(Filter07.Enabled, (int)FilterBits.B07_tisk, ref FilterBit07);
                U.setfilterType(Filter08.Enabled, (int)FilterBits.B08_chemicky, ref FilterBit08);
                U.setfilterType(Filter09.Enabled, (int)FilterBits.B09, ref FilterBit09);
                U.setfilterType(Filter10.Enabled, (int)FilterBits.B10, ref FilterBit10);
                U.setfilterType(Filter11.Enabled, (int)FilterBits.B11_vkosiku, ref FilterBit11);
                U.setfilterType(Filter12.Enabled, (int)FilterBits.B12_skladem, ref FilterBit12);

                // An item is shown only if every part accepts it. && stops at the first part that
                // fails, so the fulltext check runs first on every item.
                Predicate<Object> combinedFilter = (Object f) => fulltext(f)
                            && category(f)
                            && FilterBit00(f)
                            && FilterBit01(f)
                            && FilterBit02(f)
                            && FilterBit03(f)
                            && FilterBit04(f)
                            && FilterBit05(f)
                            && FilterBit06(f)
                            && FilterBit07(f)
                            && FilterBit08(f)
                            && FilterBit09(f)
                            && FilterBit10(f)
                            && FilterBit11(f)
                            && FilterBit12(f);

                // Lets the parameter filter held in bit25 extend combinedFilter through ref, based
                // on its Enabled flag and FilterFit value of 26.
                U.addfilterType(bit25.Enabled, bit25.FilterFit, ref combinedFilter);

                prPRODUKTY_filtr = combinedFilter;

            }
            else
            {
                prPRODUKTY_filtr = null;
            }

            // Setting Filter on a ListCollectionView makes WPF re-evaluate the view, so the
            // visible product list updates here.
            Products.Filter = prPRODUKTY_filtr;
        }

        /// <summary>
        /// Busy flag handed to RunCommandAsync as the expression for the go-to-order command.
        /// </summary>
        bool _mGoToIsRunning = false;
        public bool GoToIsRunning
        {
            get
            {
                return _mGoToIsRunning;
            }
            set
            {
                if (_mGoToIsRunning == value) { return; }

                _mGoToIsRunning = value;
                OnPropertyChanged($"GoToIsRunning");
            }
        }

        /// <summary>
        /// Switches to the order page and then re-applies the order view model's filter on its own
        /// product view.
        /// </summary>
        public async Task _GoToOrderCommand()
        {
            await RunCommandAsync(() => GoToIsRunning, async () =>
            {
                DI.DI.VM_APP.GoToPage(ApplicationPage.APP_Order, null);
                DI.DI.VM_ORD.setFilter();
            });
        }

        ICommand _mGoToOrderCommand;
        public ICommand GoToOrderCommand
        {
            get
            {
                return _mGoToOrderCommand;
            }
            set
            {
                if (Equals(_mGoToOrderCommand, value)) { return; }

                _mGoToOrderCommand = value;
                OnPropertyChanged($"GoToOrderCommand");
            }
        }

        /// <summary>
        /// Order matters. The timer handler is attached first, and the app pre-initialisation runs
        /// before any data load. FillTree produces IDtoBit and the parent map that FillProducts
        /// needs. The navigation menu and post-initialisation follow, and commands are created
        /// last.
        /// </summary>
        public VM_APP_Sortiment()
        {
            var usageMode = LicenseManager.UsageMode;


            FulltextTimer.Tick += FulltextTimer_Tick;

            DI.DI.VM_APP.PRE_Init_APP();

            Dictionary<int, List<int>> IDToParentCategory;
            FillTree(out IDToParentCategory);
            FillProducts(IDToParentCategory);

            DI.DI.VM_NAV.Items = OS_LandaTor_Dalteto.G.C.PolozkyMenu;

            DI.DI.VM_APP.POST_Init_APP();

            GoToOrderCommand = new RelayCommand(async () => await _GoToOrderCommand());
            ToggleParametersVissible = new RelayCommand(async () => await _ToggleParametersVissible());
            FilterReset = new RelayCommand(async () => await _FilterReset());
            FilterHome = new RelayCommand(async () => await _FilterHome());
        }

        /// <summary>
        /// Clears the category restriction and then all other filters. _FilterReset contains no
        /// await, so it finishes, including its setFilter call, before this method returns.
        /// </summary>
        private async Task _FilterHome()
        {
            Filter_CategoryId = 0;
            _FilterReset();
        }

        /// <summary>
        /// Turns off every flag filter and empties the search text, then filters once. If the text
        /// was not already empty, the setter also restarts FulltextTimer, so setFilter runs a
        /// second time on the tick. CategorySelected is left as it was.
        /// </summary>
        private async Task _FilterReset()
        {
            Filter00.Enabled = false;
            Filter01.Enabled = false;
            Filter02.Enabled = false;
            Filter03.Enabled = false;
            Filter04.Enabled = false;
            Filter05.Enabled = false;
            Filter06.Enabled = false;
            Filter07.Enabled = false;
            Filter08.Enabled = false;
            Filter09.Enabled = false;
            Filter10.Enabled = false;
            Filter11.Enabled = false;
            Filter12.Enabled = false;

            Filter_Fulltext = "";

            setFilter();
        }

        bool _mFilteringIsRunning = false;
        public bool FilteringIsRunning
        {
            get
            {
                return _mFilteringIsRunning;
            }
            set
            {
                if (_mFilteringIsRunning == value) { return; }

                _mFilteringIsRunning = value;
                OnPropertyChanged($"FilteringIsRunning");
            }
        }

        /// <summary>
        /// Flips the visibility flag for the parameters panel. Any binding updates through the
        /// ParametersVisible change notification.
        /// </summary>
        public async Task _ToggleParametersVissible()
        {
            ParametersVisible = !ParametersVisible;
        }

        /// <summary>
        /// Returns the Czech month name addmonth months after the current month, wrapping past
        /// December once. For example, in month 11 with addmonth 3, the sum 14 becomes 2 and
        /// returns "únor". Offsets from 0 to 11 always land in 1 to 12. A sum still above 12 or
        /// below 1 throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetMonthName(int addmonth)
        {
            int predictionmonth = DateTime.Today.Month + addmonth;
            if (predictionmonth > 12) predictionmonth -= 12;

            switch (predictionmonth)
            {
                case 1:
                    return "leden";
                case 2:
                    return "únor";
                case 3:
                    return "březen";
                case 4:
                    return "duben";
                case 5:
                    return "květen";
                case 6:
                    return "červen";
                case 7:
                    return "červenec";
                case 8:
                    return "srpen";
                case 9:
                    return "září";
                case 10:
                    return "říjen";
                case 11:
                    return "listopad";
                case 12:
                    return "prosinec";
                default:
                    throw new ArgumentOutOfRangeException(nameof(addmonth));
            }

        }

        /// <summary>
        /// Labels for twelve consecutive months starting with the current one. They are recomputed
        /// on every read and raise no change notifications.
        /// </summary>
        public string getPredictionMonth01
        {
            get
            {
                return GetMonthName(0);
            }
        }

        public string getPredictionMonth02
        {
            get
            {
                return GetMonthName(1);
            }
        }

        public string getPredictionMonth03
        {
            get
            {
                return GetMonthName(2);
            }
        }

        public string getPredictionMonth04
        {
            get
            {
                return GetMonthName(3);
            }
        }

        public string getPredictionMonth05
        {
            get
            {
                return GetMonthName(4);
            }
        }

        public string getPredictionMonth06
        {
            get
            {
                return GetMonthName(5);
            }
        }

        public string getPredictionMonth07
        {
            get
            {
                return GetMonthName(6);
            }
        }

        public string getPredictionMonth08
        {
            get
            {
                return GetMonthName(7);
            }
        }

        public string getPredictionMonth09
        {
            get
            {
                return GetMonthName(8);
            }
        }

        public string getPredictionMonth10
        {
            get
            {
                return GetMonthName(9);
            }
        }

        public string getPredictionMonth11
        {
            get
            {
                return GetMonthName(10);
            }
        }

        public string getPredictionMonth12
        {
            get
            {
                return GetMonthName(11);
            }
        }

        /// <summary>
        /// Season labels for the current span and the one a year earlier. The result comes from
        /// GetYearText on every read.
        /// </summary>
        public string getPredictionYear01
        {
            get
            {
                return GetYearText(0);
            }
        }
        public string getPredictionYear02
        {
            get
            {
                return GetYearText(1);
            }
        }

        /// <summary>
        /// Returns the year minus yearshift. In January it returns only the year. In other months
        /// it returns a span: a four-digit year Y becomes "Y/" followed by the last two digits of
        /// Y+1. Substring(2) relies on the next year having at least three digits.
        /// </summary>
        string GetYearText(int yearshift)
        {
            int year = DateTime.Today.Year - yearshift;
            if (DateTime.Today.Month == 1) return year.ToString();
            return year.ToString() + "/" + (year + 1).ToString().Substring(2);
        }

        /// <summary>
        /// Calls ReFill and then awaits a 1 ms delay so the override completes asynchronously.
        /// </summary>
        public override async Task Dev1CommandAsync()
        {
            ReFill();

            await Task.Delay(1);
        }

        /// <summary>
        /// Awaits a 1 ms delay and does nothing else.
        /// </summary>
        public override async Task Dev2CommandAsync()
        {
            await Task.Delay(1);
        }

        public override async Task Dev3CommandAsync()
        {
            await Task.Delay(1);
        }

        public override async Task Dev4CommandAsync()
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// The out dictionary is created before the database call, so callers always receive a
        /// non-null map, even when loading fails.
        /// </summary>
        public void FillTree(out Dictionary<int, List<int>> IDToParentCategory)
        {
            IDToParentCategory = new Dictionary<int, List<int>>();
            try
            {
                // Any database error is shown, leaving Categories unchanged and IDToParentCategory
                // empty; IDtoBit is then whatever the failed call left in it.
                Categories = DB.getCategoriesOBJ(DBType.PRIVATE_DATA, out IDtoBit, out IDToParentCategory);
            }
            catch (Exception ex)
            {
                // Shows the error text in a message box instead of rethrowing, so construction
                // continues and FillProducts runs with an empty parent map.
                DI.DI.UI.ShowMessage(new MessageBoxDialogViewModel { Message = ex.Message });
            }
        }

        /// <summary>
        /// Parameter filter item passed to U.addfilterType in setFilter. Its FilterFit is 26, and
        /// the name stored in it differs from the property name.
        /// </summary>
        DVM_ParametrValueList_Item _bit25 = new DVM_ParametrValueList_Item { Name = "bit26", FilterFit = 26 };

        public DVM_ParametrValueList_Item bit25
        {
            get
            {
                return _bit25;
            }
            set
            {
                if (Equals(_bit25, value)) { return; }

                _bit25 = value;
                OnPropertyChanged($"bit25");
            }
        }


        /// <summary>
        /// Loads each product's direct categories, status bits and prices, then expands categories
        /// with their parents through addParents before building the product objects. Both this
        /// screen and the order view model get their own ListCollectionView over the same
        /// AllProducts list, so each screen's filter and current item stay separate. Needs IDtoBit
        /// from FillTree.
        /// </summary>
        public void FillProducts(Dictionary<int, List<int>> IDToParentCategory)
        {
            Dictionary<int, List<int>> eisproductCategories = DB.get_eis_product_categories(DBType.PRIVATE_DATA);
            Dictionary<int, System.Collections.BitArray> eiProductStatuses = DB.GetProductStatuses(DBType.PRIVATE_DATA);
            Dictionary<int, ProductPrices> productPrices = DB.GetProductPrices(DBType.PRIVATE_DATA);


            // Turns the category id lists into bit arrays that also include parent categories,
            // which is the form ProductCategoriesFlags uses in setFilter.
            var ProductToCategories = addParents(eisproductCategories, IDToParentCategory);

            var PRODUCTS = DB.getProducts(DBType.PRIVATE_DATA, ProductToCategories, eiProductStatuses, productPrices);
            DI.DI.VM_APP.AllProducts = PRODUCTS;

            Products = new ListCollectionView(DI.DI.VM_APP.AllProducts);

            DI.DI.VM_ORD.Products = new ListCollectionView(DI.DI.VM_APP.AllProducts);
            DI.DI.VM_ORD.setFilter();
        }

        /// <summary>
        /// Builds a BitArray of CategoryBitArraySize for each product. For each direct category it
        /// sets that category's bit and the bit of every id listed for it in CatToCategories. For
        /// example, product 7 in category 12 with parents [3, 1], where IDtoBit maps 12→5, 3→2 and
        /// 1→0, gets bits 0, 2 and 5. Ids missing from IDtoBit are skipped. A mapped bit index at
        /// or above the array size makes BitArray.Set throw.
        /// </summary>
        Dictionary<int, BitArray> addParents(Dictionary<int, List<int>> ProdToCategories, Dictionary<int, List<int>> CatToCategories)
        {
            Dictionary<int, BitArray> ProductToParents = new Dictionary<int, BitArray>();

            foreach (var prod in ProdToCategories)
            {
                if (!ProductToParents.ContainsKey(prod.Key))
                {
                    ProductToParents.Add(prod.Key, new BitArray(OS_LandaTor_Dalteto.G.C.CategoryBitArraySize));
                }

                BitArray categoriesFlags = new BitArray(OS_LandaTor_Dalteto.G.C.CategoryBitArraySize);

                foreach (int cat in ProdToCategories[prod.Key])
                {
                    if (IDtoBit.ContainsKey(cat)) categoriesFlags.Set(IDtoBit[cat], true);

                    if (CatToCategories.ContainsKey(cat))
                    {
                        foreach (int cat2 in CatToCategories[cat])
                        {
                            if (IDtoBit.ContainsKey(cat2)) categoriesFlags.Set(IDtoBit[cat2], true);
                        }
                    }
                }
                ProductToParents[prod.Key] = categoriesFlags;
            }

            return ProductToParents;
        }

        public void ReFill()
        {

        }

        /// <summary>
        /// Second filterable product view, used only by the search overrides below. Its setter is
        /// private.
        /// </summary>
        private ListCollectionView _OC_ProductsView;
        public ListCollectionView OC_ProductsView
        {
            get
            {
                return _OC_ProductsView;
            }
            private set
            {
                if (Equals(_OC_ProductsView, value)) { return; }

                _OC_ProductsView = value;
                OnPropertyChanged($"OC_ProductsView");
            }
        }

        /// <summary>
        /// Applies the base class's Fulltext search to OC_ProductsView when that view exists. Null
        /// or empty text removes the filter. Other text matches only the product Name, using the
        /// same comparison as setFilter.
        /// </summary>
        protected override Task _Search_Execute()
        {
            if (!Equals(OC_ProductsView, null))
            {
                OC_ProductsView.Filter = (Equals(Fulltext, null) ? null :
                    (Fulltext.Length > 0 ?
                            (item) => ((VM_eis_product)item).Name.ComplexContains(Fulltext, StringComparison.CurrentCultureIgnoreCase)
                            : null as Predicate<object>)
                    );
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Removes any search filter from OC_ProductsView. The view is left as is when it is null.
        /// </summary>
        protected override Task _Search_Reset()
        {
            if (!Equals(OC_ProductsView, null))
                OC_ProductsView.Filter = null;

            return Task.CompletedTask;
        }
    }
}
