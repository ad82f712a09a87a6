/*
 * Subclasses that fill the parameter-value list view models with fixed sample content. They
 * provide a control with two rows of six month-named items, a single item, and a single row
 * holding the first six of those items. Each static Instance property is expression-bodied, so
 * every read constructs a fresh object instead of returning a shared one.
 */
using System.Collections.Generic;

namespace EvraDor.ViewModels
{
    public class DVM_ParametrValueList_Control : VM_ParametrValueList_Control
    {
        /// <summary>
        /// Because of the =&gt;, two readers of Instance get two unrelated controls, and a toggle
        /// made through one is not seen through the other.
        /// </summary>
        public static DVM_ParametrValueList_Control Instance => new DVM_ParametrValueList_Control();

        public DVM_ParametrValueList_Control()
        {
            // Twelve items are split into two rows of six, and every item starts Enabled with
            // FilterFit 25. Columns is not set and keeps its default of 0.
            Rows = new List<VM_ParametrValueList_Row>()
            {
                 new VM_ParametrValueList_Row()
                 {
                    // The items are plain VM_ParametrValueList_Item objects, not the DVM subclass.
                    // They carry only the values given here, and each gets its own CheckBoxCommand
                    // from the base constructor.
                    Items = new List<VM_ParametrValueList_Item>()
                     {
                        new VM_ParametrValueList_Item() { Name="leden", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="unor", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="brezen", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="duben", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="kveten", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="cerven", Enabled=true, FilterFit=25}
                     }
                 },
                 new VM_ParametrValueList_Row()
                 {
                    Items = new List<VM_ParametrValueList_Item>()
                     {
                        new VM_ParametrValueList_Item() { Name="cervenec", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="srpen", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="zari", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="rijen", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="listopad", Enabled=true, FilterFit=25},
                        new VM_ParametrValueList_Item() { Name="prosinec", Enabled=true, FilterFit=25}
                     }
                 }
            };
        }
    }

    public class DVM_ParametrValueList_Item : VM_ParametrValueList_Item
    {
        public static DVM_ParametrValueList_Item Instance => new DVM_ParametrValueList_Item();

        public DVM_ParametrValueList_Item()
        {
            // Enabled is not set here, so this item starts as false, unlike the items placed in
            // rows.
            Name = "Bit 25";
            FilterFit = 25;
        }
    }

    public class DVM_ParametrValueList_Row : VM_ParametrValueList_Row
    {
        public static DVM_ParametrValueList_Row Instance => new DVM_ParametrValueList_Row();

        public DVM_ParametrValueList_Row()
        {
            // These are the same six months as the control's first row, but as new objects, so
            // toggling an item in a row instance leaves the control's items untouched.
            Items = new List<VM_ParametrValueList_Item>()
            {
                new VM_ParametrValueList_Item() { Name="leden", Enabled=true, FilterFit=25},
                new VM_ParametrValueList_Item() { Name="unor", Enabled=true, FilterFit=25},
                new VM_ParametrValueList_Item() { Name="brezen", Enabled=true, FilterFit=25},
                new VM_ParametrValueList_Item() { Name="duben", Enabled=true, FilterFit=25},
                new VM_ParametrValueList_Item() { Name="kveten", Enabled=true, FilterFit=25},
                new VM_ParametrValueList_Item() { Name="cerven", Enabled=true, FilterFit=25}
            };
        }
    }
}
