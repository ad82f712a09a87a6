// Stands in for ZXing.Presentation.BarcodeWriter (ZXing.Net's WPF writer, shipped only for .NET Framework): ZXing.Net encodes, this renders a WriteableBitmap.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Presentation
{
    /// <summary>
    /// Format and Options come from ZXing.Net's own writer, which also does the encoding.
    /// </summary>
    public class BarcodeWriter : BarcodeWriter<WriteableBitmap>
    {
        public BarcodeWriter()
        {
            Renderer = new WriteableBitmapRenderer();
        }
    }

    /// <summary>
    /// Draws the matrix one pixel per module, black on white; for 1D formats, unless PureBarcode is set,
    /// the content is written centred below the bars.
    /// </summary>
    internal class WriteableBitmapRenderer : IBarcodeRenderer<WriteableBitmap>
    {
        public WriteableBitmap Render(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Render(matrix, format, content, null);
        }

        public WriteableBitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            int width = matrix.Width;
            int height = matrix.Height;

            FormattedText text = null;
            if ((options == null || !options.PureBarcode) && !String.IsNullOrEmpty(content) && IsOneDimensional(format))
            {
                text = new FormattedText(content, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                    new Typeface("Arial"), 10, Brushes.Black, 1.0);
            }
            int barHeight = text == null ? height : Math.Max(0, height - (int)Math.Ceiling(text.Height));

            byte[] pixels = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte shade = (y < barHeight && matrix[x, y]) ? (byte)0 : (byte)255;
                    int i = (y * width + x) * 4;
                    pixels[i] = shade;
                    pixels[i + 1] = shade;
                    pixels[i + 2] = shade;
                    pixels[i + 3] = 255;
                }
            }
            WriteableBitmap bitmap = new WriteableBitmap(width, height, 96, 96, PixelFormats.Bgra32, null);
            bitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, width * 4, 0);

            if (text == null)
            {
                return bitmap;
            }

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawImage(bitmap, new Rect(0, 0, width, height));
                dc.DrawText(text, new Point((width - text.Width) / 2, barHeight));
            }
            RenderTargetBitmap target = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            target.Render(visual);
            return new WriteableBitmap(target);
        }

        private static bool IsOneDimensional(BarcodeFormat format)
        {
            return (format & BarcodeFormat.All_1D) != 0;
        }
    }
}
