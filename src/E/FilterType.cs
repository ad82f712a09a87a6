/*
 * Thirteen filter kinds whose implicit values 0 to 12 equal their Bit suffix.
 */
namespace EvraDor.E
{
    public enum FilterType
    {
        Bit00_,
        Bit01_,
        Bit02_,
        Bit03_,
        Bit04_,
        Bit05_,
        Bit06_,
        Bit07_,
        Bit08_,
        Bit09_,
        Bit10_,
        Bit11_,
        Bit12_
    }
}
