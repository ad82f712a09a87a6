/*
 * View model that holds the list of navigation entries and announces a change only when a
 * different List object is assigned.
 */
using System.Collections.Generic;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
    public class VM_NavigationList : VM_base
    {
        #region "Properties"

        private List<VM_NavigationList_Item> _items;
        public List<VM_NavigationList_Item> Items
        {
            get { return _items; }
            set
            {
                // Items is a plain List, so adding or removing entries in place raises nothing.
                // Only assigning another List instance notifies bindings.
                if (object.Equals(_items, value))
                    return;

                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        #endregion "Properties"
    }
}
