/*
 * View model that holds order lines as a ListCollectionView and a selected line as a separate
 * property. Both setters raise PropertyChanged only for a value that differs.
 */
using EvraDor.Synchronizator.Models;
using Dna;
using OS_LandaTor_Dalteto.ViewModels;
using System;

namespace EvraDor.ViewModels
{
    public class VM_OrderLinesList : VM_base
    {
        #region "Properties"
        private System.Windows.Data.ListCollectionView _lines;
        public System.Windows.Data.ListCollectionView Lines
        {
            get { return _lines; }
            set
            {
                if (object.Equals(_lines, value))
                    return;

                _lines = value;
                OnPropertyChanged(nameof(Lines));
            }
        }

        private eis_salesorderline _line_Selected;
        public eis_salesorderline Line_Selected
        {
            get { return _line_Selected; }
            set
            {
                // Setting Line_Selected does not move the current position of Lines. The two
                // values are kept separately here.
                if (object.Equals(_line_Selected, value))
                    return;

                _line_Selected = value;
                OnPropertyChanged(nameof(Line_Selected));
            }
        }


        #endregion "Properties"
    }
}
