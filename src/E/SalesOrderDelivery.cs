/*
 * Delivery methods, implicitly numbered 0 (CustomerOwn) to 2 (Spedice).
 */
namespace EvraDor.E
{
    public enum SalesOrderDelivery
    {
        CustomerOwn,
        Landator,
        Spedice

    }
}
