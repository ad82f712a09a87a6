/*
 * Builds a fixed category tree as sample content. The constructor creates two Top entries and five
 * regular level-one entries; one regular entry holds three level-two children, and the first of
 * those has two level-three leaves. The finished list is assigned to Categories. A static Instance
 * is created when the type initializes, so one shared tree exists unless Instance is replaced.
 */
using System.Collections.ObjectModel;
using EvraDor.E;

namespace EvraDor.ViewModels
{
    public class DVM_CategoryL0 : VM_CategoryL0
    {
        /// <summary>
        /// The setter is public and static, so assigning a different object replaces the tree for
        /// every later reader of Instance.
        /// </summary>
        public static DVM_CategoryL0 Instance { get; set; } = new DVM_CategoryL0();

        public DVM_CategoryL0()
        {
            Collection<VM_CategoryList_base> _Categories = new Collection<VM_CategoryList_base>();

            VM_CategoryL1_Top _L1Top_0 = new VM_CategoryL1_Top()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "AKCE"
            };

            _Categories.Add(_L1Top_0);

            // Reusing the variable does not affect the entry already added: _Categories still
            // references the first object, and each Add stores whatever the variable points to at
            // that moment.
            _L1Top_0 = new VM_CategoryL1_Top()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "VÝPRODEJ"

            };

            _Categories.Add(_L1Top_0);

            // This entry is expanded but not selected. Its Style still resolves to
            // L1_Reg_selected, because IsExpanded alone picks the selected variant.
            VM_CategoryL1_Reg _L1_0 = new VM_CategoryL1_Reg()
            {
                IsExpanded = true,
                IsSelected = false,
                Name = "ŠKŮDCI"
            };

            VM_CategoryL2 _L2_0 = new VM_CategoryL2()
            {
                IsExpanded = true,
                IsSelected = false,
                Name = "DOMÁCÍ MAZLÍČCI"

            };

            // The only node created with IsSelected true, so its Style is L3_selected.
            // SelectedCategory is not set anywhere here and stays null.
            VM_CategoryL3 _L3 = new VM_CategoryL3()
            {
                IsExpanded = true,
                IsSelected = true,
                Name = "KOČKA",
            };
            
            _L2_0.Children.Add(_L3);
            _L3 = new VM_CategoryL3()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "PES",
            };
            _L2_0.Children.Add(_L3);
            // The level-two node is attached only after both leaves are in it. The order of the
            // Children.Add calls fixes the child order: KOČKA, then PES.
            _L1_0.Children.Add(_L2_0);

            _L2_0 = new VM_CategoryL2()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "HLODAVCI",

            };
            _L1_0.Children.Add(_L2_0);

            _L2_0 = new VM_CategoryL2()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "HMYZ",

            };
            _L1_0.Children.Add(_L2_0);

            _Categories.Add(_L1_0);

            

            _L1_0 = new VM_CategoryL1_Reg()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "OVOCE",
            };

            _Categories.Add(_L1_0);

            _L1_0 = new VM_CategoryL1_Reg()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "ZELENINA",
            };

            _Categories.Add(_L1_0);

            _L1_0 = new VM_CategoryL1_Reg()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "BYLINKY",
            };

            _Categories.Add(_L1_0);

            _L1_0 = new VM_CategoryL1_Reg()
            {
                IsExpanded = false,
                IsSelected = false,
                Name = "DOMÁCÍ A VINAŘSKÉ POTŘEBY",
            };

            _Categories.Add(_L1_0);

            // The resulting seven top-level entries, in order, are AKCE, VÝPRODEJ, ŠKŮDCI, OVOCE,
            // ZELENINA, BYLINKY and DOMÁCÍ A VINAŘSKÉ POTŘEBY.
            Categories = _Categories;
        }
    }
}
