namespace EvraDor.E
{
    /// <summary>
    /// The level of a category in the tree.
    /// </summary>
    public enum CategoryLevel
    {
        L1, L2, L3
    }
}
