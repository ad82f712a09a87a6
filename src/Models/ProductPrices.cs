/*
 * Holds two prices; IsAction is true only when ActionPrice is strictly lower, so 100 against 80 is
 * true, while 100 against 100 is false.
 */
namespace EvraDor.Models
{
    public class ProductPrices
    {
        public decimal MyPrice { get; set; }
        public decimal ActionPrice { get; set; }

        public bool IsAction()
        {
            return MyPrice > ActionPrice;
        }
    }
}
