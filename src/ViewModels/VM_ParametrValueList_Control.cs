/*
 * View models for a grid of toggleable parameter values. A control holds a list of rows, each row
 * holds a list of items, and each item has a name, a FilterFit number and an Enabled flag.
 * Clicking an item runs its command, which flips Enabled and then calls setFilter on DI.DI.VM_SOR.
 * That work goes through RunCommandAsync together with the CheckBoxCommandIsRunning flag. Setters
 * raise PropertyChanged only when the value differs.
 */
using System;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Linq.Expressions;
using EvraDor.DI;

namespace EvraDor.ViewModels
{
    public class VM_ParametrValueList_Control : VM_base
    {
        private List<VM_ParametrValueList_Row> _Rows;
        public List<VM_ParametrValueList_Row> Rows
        {
            get => _Rows;
            set
            {
                // For a List this Equals is reference equality. Assigning the same instance does
                // nothing, and adding or removing items inside it raises no notification; only a
                // new list refreshes bindings.
                if (Equals(_Rows, value))
                {
                    return;
                }
                _Rows = value;
                OnPropertyChanged();
            }
        }

        private int _Columns;
        public int Columns
        {
            get => _Columns;
            set
            {
                if (_Columns == value)
                {
                    return;
                }
                _Columns = value;
                OnPropertyChanged();
            }
        }
    }

    public class VM_ParametrValueList_Item : VM_base
    {
        private string _Name;
        public string Name
        {
            get => _Name;
            set
            {
                if (string.Equals(_Name, value))
                {
                    return;
                }
                _Name = value;
                // ToolTip simply returns Name, so a name change must also announce ToolTip or
                // bound tooltips keep the old text.
                OnPropertyChanged("ToolTip");
                OnPropertyChanged();
            }
        }

        private int _FilterFit;
        public int FilterFit
        {
            get => _FilterFit;
            set
            {
                if (_FilterFit == value)
                {
                    return;
                }
                _FilterFit = value;
                OnPropertyChanged();
            }
        }

        public string ToolTip
        {
            get => Name;
        }

        private bool _Enabled;
        public bool Enabled
        {
            get => _Enabled;
            set
            {
                if (_Enabled == value)
                {
                    return;
                }
                _Enabled = value;
                OnPropertyChanged();
            }
        }

        private ICommand _CheckBoxCmd;
        public ICommand CheckBoxCommand
        {
            get
            {
                return _CheckBoxCmd;
            }
            set
            {
                if (Object.Equals(_CheckBoxCmd, value))
                {
                    return;
                }

                _CheckBoxCmd = value;
                OnPropertyChanged();
            }
        }

        public VM_ParametrValueList_Item()
        {
            // Each item builds its own command bound to its own _CheckBoxCommand, so a click
            // toggles only that item.
            CheckBoxCommand = new RelayCommand(async () => await _CheckBoxCommand());
        }

        private bool _CheckBoxCommandIsRunning;
        public bool CheckBoxCommandIsRunning
        {
            get
            {
                return _CheckBoxCommandIsRunning;
            }
            set
            {
                if (_CheckBoxCommandIsRunning == value)
                {
                    return;
                }
                _CheckBoxCommandIsRunning = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// RunCommandAsync receives the CheckBoxCommandIsRunning property as an expression together
        /// with the work to run.
        /// </summary>
        public async Task _CheckBoxCommand()
        {
            //tady pokud je kliknuto na text nebo na checkbox
            await RunCommandAsync(() => CheckBoxCommandIsRunning, async () =>
            {
                // Enabled is toggled before setFilter is called, so the filter is reapplied after
                // this item's new value is already stored.
                Enabled = !Enabled;
                DI.DI.VM_SOR.setFilter();
            });
        }
    }

    public class VM_ParametrValueList_Row : VM_base
    {
        private List<VM_ParametrValueList_Item> _Items;
        public List<VM_ParametrValueList_Item> Items
        {
            get => _Items;
            set
            {
                // As with Rows, only assigning a different list instance raises a change; edits
                // inside the same list do not.
                if (Equals(_Items, value))
                {
                    return;
                }
                _Items = value;
                OnPropertyChanged();
            }
        }
    }
}
