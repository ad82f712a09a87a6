using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace EvraDor
{
    /// <summary>
    /// A value converter that XAML can use directly as a markup extension: {local:XConverter}.
    /// </summary>
    public abstract class BaseValueConverter<T> : MarkupExtension, IValueConverter
        where T : class, new()
    {
        private static T Converter = null;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Converter ?? (Converter = new T());
        }

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
