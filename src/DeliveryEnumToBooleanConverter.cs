/*
 * Links a SalesOrderDelivery property to several checkable controls, each giving its own enum
 * member as the parameter, so that a control reads true only when the bound value equals that
 * member.
 */
using System;
using System.Windows;

namespace EvraDor
{
    public class DeliveryEnumToBooleanConverter : BaseValueConverter<DeliveryEnumToBooleanConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both operands are unboxed, so a null or wrongly typed parameter or value throws.
            return (EvraDor.E.SalesOrderDelivery)parameter == (EvraDor.E.SalesOrderDelivery)value;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {

                return parameter;
            }
            // Returning UnsetValue on uncheck makes the binding skip the write, so clearing one
            // option does not overwrite the choice made by another.
            return DependencyProperty.UnsetValue;
        }
    }
}
