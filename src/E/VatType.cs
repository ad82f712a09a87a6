/*
 * VAT rate kinds numbered 0 to 2, with Zero as the default.
 */
namespace EvraDor.E
{
    public enum VatType
    {
        Zero,
        Low,
        Base
    }
}
