/*
 * Returns the object stored under an order status in C.SalesOrderStatusToVMIcon, so the bound
 * property receives that object itself rather than text.
 */
using System;
using OS_LandaTor_Dalteto.G;

namespace EvraDor
{
    public class OrderStatusToDataContextConverter : BaseValueConverter<OrderStatusToDataContextConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A status with no entry throws a plain Exception rather than falling back, so every
            // status that can reach this binding needs an entry; a null value throws earlier, when
            // Value is read.
            if (!C.SalesOrderStatusToVMIcon.ContainsKey(((EvraDor.E.SalesOrderStatus?)value).Value))
            {
                throw new Exception(" Stav nemá ikonu !!");
            }
            return C.SalesOrderStatusToVMIcon[((EvraDor.E.SalesOrderStatus?)value).Value];
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
