/*
 * Turns a category style value into the Thickness used as the margin of a category item, so deeper
 * levels sit further right. All L1 styles get no indent and 2 units above and below. L2 styles get
 * 19 on the left and 1 vertically, and L3 styles get 38 on the left, which is two L2 steps.
 * Selected and plain variants share their margins except at L3, where only the selected one gets
 * vertical spacing.
 */
using System;
using System.Windows;

namespace EvraDor
{
    public class CategoryStyleToMarginConverter : BaseValueConverter<CategoryStyleToMarginConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value, or one that is not a CategoryStyle, leaves the nullable cast empty,
            // and reading Value then throws InvalidOperationException before any branch is chosen.
            switch ((value as E.CategoryStyle?).Value)
            {
                case E.CategoryStyle.L1_Top_selected:
                    return new Thickness(0, 2, 0, 2);
                case E.CategoryStyle.L1_Top:
                    return new Thickness(0, 2, 0, 2);
                case E.CategoryStyle.L1_Reg_selected:
                    return new Thickness(0, 2, 0, 2);
                case E.CategoryStyle.L1_Reg:
                    return new Thickness(0, 2, 0, 2);
                case E.CategoryStyle.L2:
                    return new Thickness(19, 1, 0, 1);
                case E.CategoryStyle.L2_selected:
                    return new Thickness(19, 1, 0, 1);
                case E.CategoryStyle.L3:
                    // Plain L3 items get zero top and bottom margin, so neighbouring L3 items
                    // touch, while the selected L3 case below adds 1 above and below.
                    return new Thickness(38, 0, 0, 0);
                case E.CategoryStyle.L3_selected:
                    return new Thickness(38, 1, 0, 1);
               
                // A style outside the eight listed ones ends at the inner default below and
                // returns a red SolidColorBrush, not a Thickness.
                default:
                    switch ((value as E.CategoryStyle?).Value)
                    {
                        case E.CategoryStyle.L1_Top_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                        case E.CategoryStyle.L1_Top:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Orange);

                        case E.CategoryStyle.L1_Reg_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                        case E.CategoryStyle.L1_Reg:

                            return (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#cee364");
                        case E.CategoryStyle.L2:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Yellow);

                        case E.CategoryStyle.L2_selected:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                        case E.CategoryStyle.L3:

                            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Yellow);

                        case E.CategoryStyle.L3_selected:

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
