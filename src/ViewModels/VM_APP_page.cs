/*
 * Product page view model that keeps the product list view OC_ProductsView along with filter
 * inputs, parameter and category lists, the order total, and captions for a twelve-month and
 * two-year prediction display. Searching works by overriding the base hooks: _Search_Execute sets
 * a name filter on the view from Fulltext, and _Search_Reset removes it. ReCalcOrder sums price
 * times ordered quantity over DI.DI.VM_APP.AllProducts into OrderSumWihoutVAT. For category bit
 * flags, IDtoBit maps category ids to bit positions, addParents turns each product's categories
 * and their ancestors into a BitArray, and setfilterType builds a predicate that tests one bit of
 * a product's ProductFilterFlags.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.Extensions;
using EvraDor.Synchronizator.Models;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;

namespace EvraDor.ViewModels
{
    public class VM_APP_page : VM_APP_base
    {
        /// <summary>
        /// Starts with an instance, so bindings find a non-null object from construction, whereas
        /// Parameter_Pouziti starts null.
        /// </summary>
        private VM_ParametrValueList_Control _Parameter_USE = new DVM_ParametrValueList_Control();
        public VM_ParametrValueList_Control Parameter_USE
        {
            get => _Parameter_USE;
            set
            {
                if (object.Equals(_Parameter_USE, value))
                    return;
                _Parameter_USE = value;
                OnPropertyChanged(nameof(Parameter_USE));
            }
        }

        private VM_ParametrValueList_Control _Parameter_Pouziti; 
        public VM_ParametrValueList_Control Parameter_Pouziti
        {
            get => _Parameter_Pouziti;
            set
            {
                if (object.Equals(_Parameter_Pouziti, value))
                    return;
                _Parameter_Pouziti = value;
                OnPropertyChanged(nameof(Parameter_Pouziti));
            }
        }

        /// <summary>
        /// Collection&lt;T&gt; raises no collection-change notifications, so bound views learn of
        /// changes only when the whole property is replaced.
        /// </summary>
        private Collection<VM_CategoryList_base> _Categories = new Collection<VM_CategoryList_base>();
        public Collection<VM_CategoryList_base> Categories
        {
            get => _Categories;
            set
            {
                if (object.Equals(_Categories, value))
                    return;
                _Categories = value;
                OnPropertyChanged(nameof(Categories));
            }
        }
        private string _Filter_Fulltext;
        public string Filter_Fulltext
        {
            get => _Filter_Fulltext;
            set
            {
                // object.Equals on strings compares content, so setting the same text again raises
                // nothing.
                if (object.Equals(_Filter_Fulltext, value))
                    return;
                _Filter_Fulltext = value;
                OnPropertyChanged(nameof(Filter_Fulltext));
            }
        }
        /// <summary>
        /// Maps a category id to the bit position used for it in the product flag arrays;
        /// addParents skips ids that are missing here.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> IDtoBit = new System.Collections.Generic.Dictionary<int, int>();
        
        
        private int _Filter_CategoryId;
        /// <summary>
        /// predstavuje index vybrane kategorie pro filterovani
        /// </summary>
        public int Filter_CategoryId
        {
            get => _Filter_CategoryId;
            set
            {
                // The ints are boxed and compared by value, so only a different index raises
                // PropertyChanged.
                if (object.Equals(_Filter_CategoryId, value))
                    return;
                _Filter_CategoryId = value;
                OnPropertyChanged(nameof(Filter_CategoryId));
            }
        }

        private ICommand _FilterReset;
        public ICommand FilterReset
        {
            get => _FilterReset;
            set
            {
                if (object.Equals(_FilterReset, value))
                    return;
                _FilterReset = value;
                OnPropertyChanged(nameof(FilterReset));
            }
        }

        /// <summary>
        /// Replaces the caller's predicate only when bFilter is true; with false the passed
        /// predicate is left as it was. The predicate casts each item to VM_eis_product, so a view
        /// holding other item types throws InvalidCastException while filtering, and bitindex is
        /// captured and read at filtering time.
        /// </summary>
        internal void setfilterType(bool bFilter, int bitindex, ref Predicate<object> _predicate)
        {
            if(bFilter)
            _predicate = (item) => { return ((VM_eis_product)item).ProductFilterFlags[bitindex]; };
        }

        public VM_APP_page()
        {
            var _inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        private bool _FilteringIsRunning;
        public bool FilteringIsRunning
        {
            get => _FilteringIsRunning;
            set
            {
                if (object.Equals(_FilteringIsRunning, value))
                    return;
                _FilteringIsRunning = value;
                OnPropertyChanged(nameof(FilteringIsRunning));
            }
        }


        /// <summary>
        /// Adds the offset to today's month and wraps once past 12. In October (10) an offset of 4
        /// gives 14, then 2, "Únor". The properties below pass offsets 0 to 11, which always land
        /// in 1–12; a sum below 1 or above 24 reaches the default and throws.
        /// </summary>
        private string GetMonthName(int addmonth)
        {
            var _month = DateTime.Today.Month + addmonth;
            if (_month > 12)
                _month -= 12;
            switch (_month)
            {
                case 1: return "Leden";
                case 2: return "Únor";
                case 3: return "Březen";
                case 4: return "Duben";
                case 5: return "Květen";
                case 6: return "Červen";
                case 7: return "Červenec";
                case 8: return "Srpen";
                case 9: return "Září";
                case 10: return "Říjen";
                case 11: return "Listopad";
                case 12: return "Prosinec";
                default: throw new ArgumentOutOfRangeException(nameof(addmonth));

            }
        }
        /// <summary>
        /// Computed from today's date on every read and never announced through PropertyChanged, so
        /// a bound caption updates only when the binding reads it again.
        /// </summary>
        public string getPredictionMonth01 { get => GetMonthName(0); }
        public string getPredictionMonth02 { get => GetMonthName(1); }
        public string getPredictionMonth03 { get => GetMonthName(2); }
        public string getPredictionMonth04 { get => GetMonthName(3); }
        public string getPredictionMonth05 { get => GetMonthName(4); }
        public string getPredictionMonth06 { get => GetMonthName(5); }
        public string getPredictionMonth07 { get => GetMonthName(6); }
        public string getPredictionMonth08 { get => GetMonthName(7); }
        public string getPredictionMonth09 { get => GetMonthName(8); }
        public string getPredictionMonth10 { get => GetMonthName(9); }
        public string getPredictionMonth11 { get => GetMonthName(10); }
        public string getPredictionMonth12 { get => GetMonthName(11); }
        public string getPredictionYear01 { get => GetYearText(0); }
        public string getPredictionYear02 { get => GetYearText(1); }
        /// <summary>
        /// Subtracts yearshift from the current year. In January the result is that bare year.
        /// Otherwise it is that year, a slash and the last two digits of the following year, which
        /// Substring(2) cuts from the four-digit number.
        /// </summary>
        private string GetYearText(int yearshift)
        {
            var _year = DateTime.Today.Year - yearshift;
            if (DateTime.Today.Month == 1)
                return _year.ToString();
            return _year.ToString() + "/" + (_year + 1).ToString().Substring(2);
        }

        private decimal _OrderSumWihoutVAT;
        /// <summary>
        /// hodnota nakupu bez DPH
        /// </summary>
        public decimal OrderSumWihoutVAT
        {
            get => _OrderSumWihoutVAT;
            set
            {
                if (object.Equals(_OrderSumWihoutVAT, value))
                    return;
                _OrderSumWihoutVAT = value;
                OnPropertyChanged(nameof(OrderSumWihoutVAT));
            }
        }
        /// <summary>
        /// metoda slouzi pro rozriceni addicionalnich parametru kategorie ve smyslu parent a childrens produktu uvnitr kategorie
        /// </summary>
        private Dictionary<int, BitArray> addParents(Dictionary<int, List<int>> ProdToCategories, Dictionary<int, List<int>> CatToCategories)
        {
            // Keyed by product id; each value holds one bit per category position.
            Dictionary<int, BitArray> ProductToParents = new Dictionary<int, BitArray>();
            //zpracovani produktovych nazvu
            foreach (var prod in ProdToCategories)
            {
                if (!ProductToParents.ContainsKey(prod.Key))
                    ProductToParents.Add(prod.Key, new BitArray(OS_LandaTor_Dalteto.G.C.CategoryBitArraySize)); //predpoklad je, ze kazdy z produktu bude mit alespon jednu priznakovou flagu
                //ziskani bitmapoweho vectoru z jednotlivych id
                BitArray bitarray = new BitArray(OS_LandaTor_Dalteto.G.C.CategoryBitArraySize);
                foreach (var category in ProdToCategories[prod.Key])
                {
                    if (IDtoBit.ContainsKey(category))
                        bitarray.Set(IDtoBit[category], true); //ziskani id categorie se ziska id bitu priznaku v poli u produktu
                    // The category's parents are marked too; the list already holds every
                    // ancestor, so nothing is followed further.
                    if (CatToCategories.ContainsKey(category))
                    {
                        // Only parents that have a bit position in IDtoBit are marked; the rest
                        // are skipped without error.
                        foreach (var parentId in CatToCategories[category])
                            if (IDtoBit.ContainsKey(parentId)) //child indexy co nejsou produktove oznacuji filtracni kategorii
                                bitarray.Set(IDtoBit[parentId], true);
                    }
                }
                //to cim produkty jsou
                ProductToParents[prod.Key] = bitarray;
            }
            return ProductToParents;
        }

        /// <summary>
        /// Metoda slouzi k rekalkulaci objednavky
        /// </summary>
        public void ReCalcOrder()
        {

            // Starts at zero, so an empty AllProducts gives a total of 0.
            decimal newordersum = 0;
            // foreach casts every item to VM_eis_product, so an item of another type throws
            // InvalidCastException.
            foreach (VM_eis_product prod in DI.DI.VM_APP.AllProducts)
            {
                // Each product adds price times quantity: a price of 12.50 with quantity 3 adds
                // 37.50, and a quantity of 0 adds nothing.
                newordersum += prod.Price * prod.OrderQty;
            }
            // Going through the property raises PropertyChanged only when the total actually
            // differs from the stored one.
            OrderSumWihoutVAT = newordersum;
        }

        /// <summary>
        /// Runs ReFill, then awaits a 1 ms delay.
        /// </summary>
        public override async Task Dev1CommandAsync()
        {            
            ReFill();            
            await Task.Delay(1);
        }

        public void ReFill()
        {
                       
        }
        private System.Windows.Data.ListCollectionView _OC_ProductsView; 
        /// <summary>
        /// Toto je hlavni view pro vsechny polozky
        /// </summary>
        public System.Windows.Data.ListCollectionView OC_ProductsView
        {
            get => _OC_ProductsView;
            private set
            {
                if (object.Equals(_OC_ProductsView, value))
                    return;
                _OC_ProductsView = value;
                OnPropertyChanged(nameof(OC_ProductsView));
            }
        }

        protected override Task _Search_Execute()
        {
            // Nothing is filtered until a view has been assigned to OC_ProductsView.
            if (OC_ProductsView != null)
            {
                Predicate<object> _predicate;
                // Null and empty Fulltext both clear the filter, so the view shows every product.
                if(Fulltext != null)
                {
                    if (Fulltext.Length > 0)
                        _predicate = (item) => { return ((VM_eis_product)item).Name.ComplexContains(Fulltext, StringComparison.CurrentCultureIgnoreCase); };
                    else
                        _predicate = null;
                }
                else
                        _predicate = null;

                // Assigning Filter on a ListCollectionView refreshes the view, testing every item
                // again against the new predicate.
                OC_ProductsView.Filter = _predicate;
            }
            return Task.CompletedTask;
        }

        protected override Task _Search_Reset()
        {
            // Removes only the view filter and leaves Fulltext unchanged.
            if (OC_ProductsView != null)
                OC_ProductsView.Filter = null;
            return Task.CompletedTask; 
        }
    }
}
