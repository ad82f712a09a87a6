/*
 * Object kinds, implicitly numbered 0 (Product) to 6 (Category_Banner).
 */
namespace EvraDor.E
{
    public enum ObjectType
    {
        Product,
        Invoice,
        Reward,
        abo_logo,
        abo_support,
        abo_info,
        Category_Banner
    }
}
