/*
 * Defines the category tree view models: a root holding the top-level list and a selected entry,
 * plus node classes for each level. Each node's Style getter picks a CategoryStyle from IsSelected
 * and IsExpanded. Every level has its own pair of styles and uses the selected variant when the
 * node is either selected or expanded.
 */
using EvraDor.E;
using System.Collections.ObjectModel;


namespace EvraDor.ViewModels
{
    /// <summary>
    /// The root has no base class and raises no change notification, so replacing Categories or
    /// SelectedCategory after a view has bound does not update that view.
    /// </summary>
    public class VM_CategoryL0
    {
        public Collection<VM_CategoryList_base> Categories { get; set; }
        public VM_CategoryList_base SelectedCategory { get; set; }

    }

    /// <summary>
    /// Adds no members. It groups VM_CategoryL1_Reg and VM_CategoryL1_Top under one type.
    /// </summary>
    public class VM_CategoryL1_base : VM_CategoryList_base
    {

    }

    public class VM_CategoryL1_Reg : VM_CategoryL1_base
    {
        public override CategoryStyle Style
        {
            get
            {
                // A node that is collapsed but selected, or expanded but unselected, both get
                // L1_Reg_selected. Only when both flags are false is L1_Reg returned.
                if (IsSelected || IsExpanded)
                {
                    return CategoryStyle.L1_Reg_selected;
                }
                else
                {
                    return CategoryStyle.L1_Reg;
                }
            }
        }
    }

    public class VM_CategoryL1_Top : VM_CategoryL1_base
    {
        public override CategoryStyle Style
        {
            get
            {
                if (IsSelected || IsExpanded)
                {
                    return CategoryStyle.L1_Top_selected;
                }
                else
                {
                    return CategoryStyle.L1_Top;
                }
            }
        }
    }

    public class VM_CategoryL2 : VM_CategoryList_base
    {
        public override CategoryStyle Style
        {
            get
            {
                if (IsSelected || IsExpanded)
                {
                    return CategoryStyle.L2_selected;
                }
                else
                {
                    return CategoryStyle.L2;
                }
            }
        }
    }

    public class VM_CategoryL3 : VM_CategoryList_base
    {
        public override CategoryStyle Style
        {
            get
            {
                if (IsSelected || IsExpanded)
                {
                    return CategoryStyle.L3_selected;
                }
                else
                {
                    return CategoryStyle.L3;
                }
            }
        }
    }
}
