/*
 * Holds one order line as an external ID and integer quantity.
 */
namespace EvraDor.Models.HelperClasses
{
    public class OrderLineJson
    {
        public string ExtId { get; set; }

        public int Qty { get; set; }
    }
}
