/*
 * Invoice payment states; explicit values 0 to 2 fix their stored numbers.
 */
namespace EvraDor.E
{
    public enum SalesInvoiceStatus
    {
        Unpaid = 0,
        Paid = 1,
        UnpaidLate = 2
    }
}
