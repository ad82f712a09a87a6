/*
 * Defines filter parameter descriptions and a three-level tree of change-notifying nodes. The two
 * parameter classes share one shape and differ only in whether keysToInfo is keyed by string or
 * int; each key maps to a ParameterKeyInfo carrying a name, an order and a FilterFit value.
 * OSApp_TreeL1, OSApp_TreeL2 and OSApp_TreeL3 nest through L2_Nodes and L3_Nodes, and in these
 * tree classes each setter skips an unchanged value and otherwise stores it and passes the
 * property name to OnPropertyChanged from VM_base.
 */
using EvraDor.E;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.Collections.Generic;

namespace EvraDor.Models
{
    #region OSAPP_Parameter
    public class OSApp_Parameter_string
    {
        public string Name { get; set; }
        public ParamaterFilterType TypFiltru { get; set; }
        /// <summary>
        /// Starts null, so a dictionary must be assigned before keys are added; Add throws on a
        /// duplicate key.
        /// </summary>
        public Dictionary<string, ParameterKeyInfo> keysToInfo { get; set; }
    }

    public class OSApp_Parameter_int
    {
        public string Name { get; set; }
        public ParamaterFilterType TypFiltru { get; set; }
        /// <summary>
        /// Same contract as the string version, keyed by int instead.
        /// </summary>
        public Dictionary<int, ParameterKeyInfo> keysToInfo { get; set; }
    }

    public class ParameterKeyInfo
    {
        public string Name { get; set; }
        public int order { get; set; }
        public int FilterFit { get; set; }
    }

    /// <summary>
    /// Top level of the tree; it adds L2_Nodes to the Name, id, level, order and stringorder
    /// properties that all three levels repeat.
    /// </summary>
    public class OSApp_TreeL1 : VM_base
    {
        /// <summary>
        /// Starts null, unlike L3_Nodes in OSApp_TreeL2, so readers must handle a missing list
        /// until one is assigned.
        /// </summary>
        private List<OSApp_TreeL2> _L2_Nodes;
        public List<OSApp_TreeL2> L2_Nodes
        {
            get { return _L2_Nodes; }
            set
            {
                // Static Equals compares list references: assigning another list with the same
                // items still notifies, adding items to the current list notifies nothing, and
                // null over null is skipped.
                if (Equals(_L2_Nodes, value))
                {
                    return;
                }
                _L2_Nodes = value;
                OnPropertyChanged("L2_Nodes");
            }
        }
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing Name from abc to ABC still
                // raises a notification.
                if (string.Equals(_Name, value, StringComparison.Ordinal))
                {
                    return;
                }
                _Name = value;
                OnPropertyChanged("Name");
            }
        }
        private int _id;
        public int id
        {
            get { return _id; }
            set
            {
                // Equals boxes both ints and compares their values, so setting 5 over 5 is skipped
                // while 6 over 5 notifies.
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("id");
            }
        }
        private int _level;
        public int level
        {
            get { return _level; }
            set
            {
                if (Equals(_level, value))
                {
                    return;
                }
                _level = value;
                OnPropertyChanged("level");
            }
        }

        private int _order;
        public int order
        {
            get { return _order; }
            set
            {
                if (Equals(_order, value))
                {
                    return;
                }
                _order = value;
                OnPropertyChanged("order");
            }
        }

        /// <summary>
        /// Stored apart from order; neither setter derives one value from the other.
        /// </summary>
        private string _stringorder;
        public string stringorder
        {
            get { return _stringorder; }
            set
            {
                if (string.Equals(_stringorder, value, StringComparison.Ordinal))
                {
                    return;
                }
                _stringorder = value;
                OnPropertyChanged("stringorder");
            }
        }


    }

    /// <summary>
    /// Middle level, reached through OSApp_TreeL1.L2_Nodes, holding its own children in L3_Nodes.
    /// </summary>
    public class OSApp_TreeL2 : VM_base
    {
        /// <summary>
        /// Created empty, so L3_Nodes can be enumerated or filled without a null check unless a
        /// caller assigns null.
        /// </summary>
        private List<OSApp_TreeL3> _L3_Nodes = new List<OSApp_TreeL3>();
        public List<OSApp_TreeL3> L3_Nodes
        {
            get { return _L3_Nodes; }
            set
            {
                // Reference comparison as in OSApp_TreeL1: replacing the list notifies, editing it
                // in place does not.
                if (Equals(_L3_Nodes, value))
                {
                    return;
                }
                _L3_Nodes = value;
                OnPropertyChanged("L3_Nodes");
            }
        }
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                if (string.Equals(_Name, value, StringComparison.Ordinal))
                {
                    return;
                }
                _Name = value;
                OnPropertyChanged("Name");
            }
        }
        private int _id;
        public int id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("id");
            }
        }
        private int _level;
        public int level
        {
            get { return _level; }
            set
            {
                if (Equals(_level, value))
                {
                    return;
                }
                _level = value;
                OnPropertyChanged("level");
            }
        }

        private int _order;
        public int order
        {
            get { return _order; }
            set
            {
                if (Equals(_order, value))
                {
                    return;
                }
                _order = value;
                OnPropertyChanged("order");
            }
        }

        private string _stringorder;
        public string stringorder
        {
            get { return _stringorder; }
            set
            {
                if (string.Equals(_stringorder, value, StringComparison.Ordinal))
                {
                    return;
                }
                _stringorder = value;
                OnPropertyChanged("stringorder");
            }
        }
    }

    /// <summary>
    /// Leaf level: it holds no child list, only the five properties shared with the upper levels.
    /// </summary>
    public class OSApp_TreeL3 : VM_base
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                if (string.Equals(_Name, value, StringComparison.Ordinal))
                {
                    return;
                }
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        private int _id;
        public int id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("id");
            }
        }
        private int _level;
        public int level
        {
            get { return _level; }
            set
            {
                if (Equals(_level, value))
                {
                    return;
                }
                _level = value;
                OnPropertyChanged("level");
            }
        }

        /// <summary>
        /// Nothing here keeps order values unique among sibling nodes.
        /// </summary>
        private int _order;
        public int order
        {
            get { return _order; }
            set
            {
                if (Equals(_order, value))
                {
                    return;
                }
                _order = value;
                OnPropertyChanged("order");
            }
        }

        private string _stringorder;
        public string stringorder
        {
            get { return _stringorder; }
            set
            {
                if (string.Equals(_stringorder, value, StringComparison.Ordinal))
                {
                    return;
                }
                _stringorder = value;
                OnPropertyChanged("stringorder");
            }
        }
    }
    #endregion
}
