/*
 * Renders the bound string as an EAN-13 barcode image for WPF. Convert sets up a ZXing writer and
 * draws a WriteableBitmap. ConvertWriteableBitmapToBitmapImage then copies that bitmap through a
 * PNG stream into a frozen BitmapImage.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using ZXing;
using ZXing.Presentation;

namespace EvraDor
{
    public class StringToBarCodeConverter : BaseValueConverter<StringToBarCodeConverter>
    {

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var writer = new ZXing.Presentation.BarcodeWriter();
            writer.Format = BarcodeFormat.EAN_13;
            writer.Options.Width = 300;
            writer.Options.Height = 50;
            // False keeps the human-readable digits drawn below the bars.
            writer.Options.PureBarcode = false;

            
            // Any failure, for example content that EAN-13 cannot encode, returns null, so the
            // image shows nothing instead of the binding breaking.
            try
            {
                System.Windows.Media.Imaging.WriteableBitmap wm = writer.Write((string)value);

               return ConvertWriteableBitmapToBitmapImage(wm);
            }
            catch(Exception)
            {
                return null;
            }
         
        }

        private BitmapImage ConvertWriteableBitmapToBitmapImage(WriteableBitmap wbm)
        {
            BitmapImage bmImage = new BitmapImage();
            using (MemoryStream stream = new MemoryStream())
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(wbm));
                encoder.Save(stream);
                // After Save the stream sits at its end, so without this rewind BitmapImage would
                // read nothing.
                stream.Position = 0;
                bmImage.BeginInit();
                // OnLoad reads the whole stream during EndInit, so the image stays valid after the
                // using block disposes the stream.
                bmImage.CacheOption = BitmapCacheOption.OnLoad;
                bmImage.StreamSource = stream;
                bmImage.EndInit();
                // Freezing makes the image read-only and usable from threads other than the one
                // that created it.
                bmImage.Freeze();
            }
            return bmImage;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
