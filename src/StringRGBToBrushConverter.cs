/*
 * Turns a hex colour string stored without a leading '#' into a SolidColorBrush.
 */
using System;

namespace EvraDor
{
    public class StringRGBToBrushConverter : BaseValueConverter<StringRGBToBrushConverter>
    {

        /// <summary>
        /// For example, "FF8000" becomes "#FF8000"; BrushConverter also accepts eight digits, where
        /// the first two give alpha.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //value je v RGB nemá znak #, proto ho přidáme
            return (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom($"#{value}");

        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
