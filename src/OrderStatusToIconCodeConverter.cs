/*
 * Returns the icon stored for an order status in C.SalesOrderStatusToIcon, turned into a string by
 * AsHexString.
 */
using System;
using OS_LandaTor_Dalteto.G;

namespace EvraDor
{
    public class OrderStatusToIconCodeConverter : BaseValueConverter<OrderStatusToIconCodeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A missing status throws a plain Exception with the same message used by the
            // data-context converter; a null value throws InvalidOperationException before the
            // lookup.
            if (!C.SalesOrderStatusToIcon.ContainsKey(((EvraDor.E.SalesOrderStatus?)value).Value))
            {
                throw new Exception(" Stav nemá ikonu !!");
            }
            return C.SalesOrderStatusToIcon[((EvraDor.E.SalesOrderStatus?)value).Value].AsHexString();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
