/*
 * Shows the bound element only for orders whose status is InProgress.
 */
using System;
using System.Windows;

namespace EvraDor
{
    public class OrderStatusToVisibilityConverter : BaseValueConverter<OrderStatusToVisibilityConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value throws InvalidOperationException when Value is read.
            if (((EvraDor.E.SalesOrderStatus?)value).Value == E.SalesOrderStatus.InProgress)
            {
                return Visibility.Visible;
            }
            // Hidden rather than Collapsed, so the element keeps its layout space and nearby items
            // do not move when the status changes.
            return Visibility.Hidden;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
