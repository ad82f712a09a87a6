/*
 * Two warehouse codes: KES is 0 and the default, RAT is 1.
 */
namespace EvraDor.E
{
    public enum Warehouse
    {
        KES,
        RAT
    }
}
