namespace EvraDor.E
{
    /// <summary>
    /// How a category item of the tree looks, by level and selection.
    /// </summary>
    public enum CategoryStyle
    {
        L1_Top, L1_Top_selected, L1_Reg, L1_Reg_selected, L2, L2_selected, L3, L3_selected
    }
}
