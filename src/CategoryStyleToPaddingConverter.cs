/*
 * Maps a category style to a padding number, so nested categories get less inner space. Every L1
 * variant gets 7, L2 gets 5 and L3 gets 2, and selected and plain variants are treated alike. The
 * result is a boxed int rather than a Thickness.
 */
using System;
using System.Windows.Controls;

namespace EvraDor
{
    public class CategoryStyleToPaddingConverter : BaseValueConverter<CategoryStyleToPaddingConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value, or one that is not a CategoryStyle, leaves the nullable cast empty,
            // and reading Value throws InvalidOperationException.
            switch ((value as EvraDor.E.CategoryStyle?).Value)
            {
                case EvraDor.E.CategoryStyle.L1_Top_selected:

                    // The four L1 variants each return their own literal 7, so changing one of
                    // them does not change the others.
                    return 7;

                case EvraDor.E.CategoryStyle.L1_Top:

                    return 7;

                case EvraDor.E.CategoryStyle.L1_Reg_selected:

                    return 7;

                case EvraDor.E.CategoryStyle.L1_Reg:

                    return 7;
                // L2 pads 5 and L3 pads 2, stepping down from the L1 value of 7 as nesting
                // deepens.
                case EvraDor.E.CategoryStyle.L2:

                    return 5;

                case EvraDor.E.CategoryStyle.L2_selected:

                    return 5;

                case EvraDor.E.CategoryStyle.L3:

                    return 2;

                case EvraDor.E.CategoryStyle.L3_selected:

                    return 2;
                // A style outside the eight listed ones ends at the inner default below and
                // returns a red SolidColorBrush instead of a number.
                default:
                    switch ((value as EvraDor.E.CategoryStyle?).Value)
                    {
                        case EvraDor.E.CategoryStyle.L1_Top_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                        case EvraDor.E.CategoryStyle.L1_Top:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Orange);

                        case EvraDor.E.CategoryStyle.L1_Reg_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                        case EvraDor.E.CategoryStyle.L1_Reg:

                            return (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#cee364");
                        case EvraDor.E.CategoryStyle.L2:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Yellow);

                        case EvraDor.E.CategoryStyle.L2_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                        case EvraDor.E.CategoryStyle.L3:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Yellow);

                        case EvraDor.E.CategoryStyle.L3_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        default:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    }
                
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
