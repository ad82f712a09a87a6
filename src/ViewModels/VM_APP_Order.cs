/*
 * Backs the order page with a filterable product view, a toggle for the parameters panel, filter
 * reset commands and three navigation commands. Each change to Filter_Fulltext restarts a
 * DispatcherTimer, and its tick calls setFilter. setFilter combines a full-text test and thirteen
 * filter slots into one predicate and assigns it to Products.Filter. The reset and home commands
 * clear the text and rebuild the filter at once. All three navigation commands run through
 * RunCommandAsync with the same GoToIsRunning flag and act on the shared application view models
 * reached through DI.DI.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.G;
using EvraDor.Synchronizator.Classes;
using EvraDor.Synchronizator.Models;
using OS_LandaTor_Dalteto;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;

namespace EvraDor.ViewModels {
    public class VM_APP_Order : VM_APP_base
    {
        /// <summary>
        /// While this is null, setFilter only clears prPRODUKTY_filtr, and nothing in this class
        /// calls setFilter when a view is assigned, so a new view shows every item until the next
        /// filtering pass.
        /// </summary>
        private ListCollectionView _Products;
        public ListCollectionView Products
        {
            get { return _Products; }
            set { if (Equals(_Products, value)) return; _Products = value; OnPropertyChanged(); }
        }


        private VM_eis_product _Product_Selected;
        public VM_eis_product Product_Selected
        {
            get { return _Product_Selected; }
            set { if (Equals(_Product_Selected, value)) return; _Product_Selected = value; OnPropertyChanged(); }
        }

        private ICommand _goToSortimentCommand;
        public ICommand GoToSortimentCommand
        {
            get { return _goToSortimentCommand; }
            set { if (Equals(_goToSortimentCommand, value)) return; _goToSortimentCommand = value; OnPropertyChanged(); }
        }

        private ICommand _goToOrdersAndSaveCommand;
        public ICommand GoToOrdersAndSaveCommand
        {
            get { return _goToOrdersAndSaveCommand; }
            set { if (Equals(_goToOrdersAndSaveCommand, value)) return; _goToOrdersAndSaveCommand = value; OnPropertyChanged(); }
        }


        private ICommand _goToOrdersAndSendCommand;
        public ICommand GoToOrdersAndSendCommand
        {
            get { return _goToOrdersAndSendCommand; }
            set { if (Equals(_goToOrdersAndSendCommand, value)) return; _goToOrdersAndSendCommand = value; OnPropertyChanged(); }
        }



        private ICommand _filterReset;
        public ICommand FilterReset
        {
            get { return _filterReset; }
            set { if (Equals(_filterReset, value)) return; _filterReset = value; OnPropertyChanged(); }
        }

        private ICommand _filterHome;
        public ICommand FilterHome
        {
            get { return _filterHome; }
            set { if (Equals(_filterHome, value)) return; _filterHome = value; OnPropertyChanged(); }
        }

        private ICommand _toggleParametersVissible;
        public ICommand ToggleParametersVissible
        {
            get { return _toggleParametersVissible; }
            set { if (Equals(_toggleParametersVissible, value)) return; _toggleParametersVissible = value; OnPropertyChanged(); }
        }


        /// <summary>
        /// Flips ParametersVisible, so its setter always sees a new value and raises the change
        /// notice.
        /// </summary>
        public async Task _ToggleParametersVissible() { ParametersVisible = !ParametersVisible; }
        private async Task _FilterHome() { _FilterReset(); }
        /// <summary>
        /// Filters at once instead of waiting for the tick; if the text was not already empty, the
        /// setter has also restarted the timer, so setFilter runs a second time on the next tick.
        /// </summary>
        private async Task _FilterReset() {
            Filter_Fulltext = "";
            setFilter();
        }

        private bool _ParametersVisible = false;
        public bool ParametersVisible
        {
            get { return _ParametersVisible; }
            set
            {
                if (_ParametersVisible == value) return;
                _ParametersVisible = value; OnPropertyChanged();
            }
        }




        private string _Filter_Fulltext;
        public string Filter_Fulltext
        {
            get { return _Filter_Fulltext; }
            set
            {
                if (_Filter_Fulltext != value)
                {
                    _Filter_Fulltext = value;
                    OnPropertyChanged();

                    // Each edit restarts the wait, so typing three characters within the timer's
                    // interval leads to one tick and a single setFilter call rather than three.
                    if (FulltextTimer.IsEnabled) { FulltextTimer.Stop(); }
                    FulltextTimer.Start();
                }
            }
        }


        /// <summary>
        /// Holds the last predicate built by setFilter, or null if Products was null at that call.
        /// </summary>
        private Predicate<object> prPRODUKTY_filtr;

        internal void setFilter()
        {
            if (!Equals(Products, null))
            {

                // Every slot starts as a pass-all predicate, so a slot that is not replaced below
                // never removes an item.
                Predicate<object> fulltext = item => { return true; };

                Predicate<object> FilterBit00 = item => { return true; };
                Predicate<object> FilterBit01 = item => { return true; };
                Predicate<object> FilterBit02 = item => { return true; };
                Predicate<object> FilterBit03 = item => { return true; };
                Predicate<object> FilterBit04 = item => { return true; };
                Predicate<object> FilterBit05 = item => { return true; };
                Predicate<object> FilterBit06 = item => { return true; };
                Predicate<object> FilterBit07 = item => { return true; };
                Predicate<object> FilterBit08 = item => { return true; };
                Predicate<object> FilterBit09 = item => { return true; };
                Predicate<object> FilterBit10 = item => { return true; };
                Predicate<object> FilterBit11 = item => { return true; };
                Predicate<object> FilterBit12 = item => { return true; };


                // With null text the full-text test stays pass-all; otherwise an item passes when
                // ComplexContains, using current-culture case-insensitive comparison, accepts its
                // Name or DescriptionText, and every item must be a VM_eis_product or the cast
                // throws.
                if (!Equals(Filter_Fulltext, null))
                {
                    fulltext = item => { return ((VM_eis_product)item).Name.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase) || ((VM_eis_product)item).Name.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase) || ((VM_eis_product)item).DescriptionText.ComplexContains(Filter_Fulltext, StringComparison.CurrentCultureIgnoreCase); };
                }

               




                // Only FilterBit11 is handed over, by ref so the call can replace it, together
                // with the B11_vkosiku bit number; every other slot stays pass-all.
                U.setfilterType(true, (int)EvraDor.E.FilterBits.B11_vkosiku, ref FilterBit11);
                

                // The && chain stops at the first false, so the full-text test runs first and the
                // later slots are skipped for items it rejects.
                prPRODUKTY_filtr = new Predicate<object>(f =>
                {
                    return (

                
                    
                    fulltext.Invoke(f) &&
                    FilterBit00.Invoke(f) &&
                    FilterBit01.Invoke(f) &&
                    FilterBit02.Invoke(f) &&
                    FilterBit03.Invoke(f) &&
                    FilterBit04.Invoke(f) &&
                    FilterBit05.Invoke(f) &&
                    FilterBit06.Invoke(f) &&
                    FilterBit07.Invoke(f) &&
                    FilterBit08.Invoke(f) &&
                    FilterBit09.Invoke(f) &&
                    FilterBit10.Invoke(f) &&
                    FilterBit11.Invoke(f) &&
                    FilterBit12.Invoke(f)
                 


                    
                    
                    );
                });
                // Assigning Filter makes the ListCollectionView refresh and run the new predicate
                // over every item.
                Products.Filter = prPRODUKTY_filtr;
            }
            else
            {
                prPRODUKTY_filtr = null;
            }

        }



        /// <summary>
        /// Started from the full-text setter; its tick stops it and filters, as on VM_APP_Sortiment.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer FulltextTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Wires the timer tick and all six commands; each RelayCommand lambda awaits the matching
        /// method.
        /// </summary>
        public VM_APP_Order() : base()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
            }

            // Stopping first means each burst of edits restarted by the setter yields a single
            // tick and one filtering pass.
            FulltextTimer.Tick += (sender, e) => { FulltextTimer.Stop(); setFilter(); };
            GoToSortimentCommand = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(async () => { await _GoToSortimentCommand(); });
            GoToOrdersAndSendCommand = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(async () => { await _GoToOrdersAndSendCommand(); });
            GoToOrdersAndSaveCommand = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(async () => { await _GoToOrdersAndSaveCommand(); });
            ToggleParametersVissible = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(async () => { await _ToggleParametersVissible(); });
            FilterReset = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(async () => { await _FilterReset(); });
            FilterHome = new OS_LandaTor_Dalteto.ViewModels.RelayCommand(async () => { await _FilterHome(); });

        }


        /// <summary>
        /// Guard flag passed to RunCommandAsync by all three navigation commands, and bindable from
        /// the view.
        /// </summary>
        private bool _GoToIsRunning = false; public bool GoToIsRunning { get => _GoToIsRunning; set { if (_GoToIsRunning == value) return; _GoToIsRunning = value; OnPropertyChanged(); } }
        public async Task _GoToSortimentCommand() { await RunCommandAsync(() => GoToIsRunning, async () => { DI.DI.VM_APP.GoToPage(ApplicationPage.APP_Sortiment); }); }
        
        
        /// <summary>
        /// If OrderSumTotal is zero or less, nothing happens and the page stays. Otherwise it saves
        /// the selection, starts the sending timer, rebuilds the orders list and shows the orders
        /// page, in that order, so FillOrders reads only after the save.
        /// </summary>
        public async Task _GoToOrdersAndSendCommand() { 
            
            await RunCommandAsync(() => GoToIsRunning, async () => {
                if (DI.DI.VM_APP.OrderSumTotal > 0)
                {
                    DI.DI.VM_APP.SaveSelectedAsNewAndCleanUp();
                    DI.DI.VM_APP.StartTimerForSendingOrders(true);
                    DI.DI.VM_ORS.FillOrders();
                    DI.DI.VM_APP.GoToPage(ApplicationPage.APP_Orders);
                }
            });           
        
        
        
        }


        /// <summary>
        /// The body only switches to the orders page.
        /// </summary>
        public async Task _GoToOrdersAndSaveCommand()
        {
            await RunCommandAsync(() => GoToIsRunning, async () => {

                    DI.DI.VM_APP.GoToPage(ApplicationPage.APP_Orders);
              
            });
        }



    }
}
