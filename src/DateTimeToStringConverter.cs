/*
 * Formats a DateTime for display and shows nothing for DateTime.MinValue, so an unset date leaves
 * the text empty.
 */
using System;

namespace EvraDor
{
    public class DateTimeToStringConverter : BaseValueConverter<DateTimeToStringConverter>
    {
        

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((DateTime)value == DateTime.MinValue)
            {
                return "";
            }
            // Gives the day without a leading zero, a dot, the full month name and a four-digit
            // year; ToString here uses the current thread culture, not the culture argument.
            return ((DateTime)value).ToString("d.MMMM yyyy");
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
