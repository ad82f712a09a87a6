/*
 * Payment methods, implicitly numbered 0 (Invoice) to 4 (CashFromCustomer).
 */
namespace EvraDor.E
{
    public enum SalesOrderPayment
    {
        Invoice,
        InAdvance,
        OnDelivery,
        CashToOZ,
        CashFromCustomer
    }
}
