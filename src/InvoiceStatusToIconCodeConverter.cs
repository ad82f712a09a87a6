/*
 * Looks up the entry for an invoice status in C.SalesInvoiceStatusToInvoiceParam and returns that
 * entry's Icon as a string made by AsHexString.
 */
using System;
using OS_LandaTor_Dalteto.G;

namespace EvraDor
{
    public class InvoiceStatusToIconCodeConverter : BaseValueConverter<InvoiceStatusToIconCodeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value throws InvalidOperationException when Value is read, before the lookup
            // happens.
            return C.SalesInvoiceStatusToInvoiceParam[((EvraDor.E.SalesInvoiceStatus?)value).Value].Icon.AsHexString();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
