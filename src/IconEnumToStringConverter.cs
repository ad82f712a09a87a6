using System;
using OS_LandaTor_Dalteto.G;

namespace EvraDor
{
    /// <summary>
    /// Gives an icon's glyph text; with the parameter "Duo" the glyph of its duotone second layer.
    /// </summary>
    public class IconEnumToStringConverter : BaseValueConverter<IconEnumToStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (parameter as string) == "Duo" ? ((GE.I)value).AsHexDuoString() : ((GE.I)value).AsHexString();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
