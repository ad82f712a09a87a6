/*
 * Shows a decimal with thousands grouping and two decimals, and returns an empty string for zero
 * and for negative amounts.
 */
using System;

namespace EvraDor
{
    public class DecimalToEmptyZeroStringConverter : BaseValueConverter<DecimalToEmptyZeroStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if ((decimal)value > decimal.Zero)
            {
                // For example, 1234.5 becomes 1,234.50 under an English culture; the separators
                // come from the current thread culture, not the culture argument.
                return ((decimal)value).ToString("#,##0.00");
            }
            return "";
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
