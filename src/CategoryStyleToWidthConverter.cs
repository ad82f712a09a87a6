/*
 * Gives the width of a category item by style: 185 for L1, 165 for L2 and 145 for L3, so each
 * level is 20 narrower.
 */
using System;

namespace EvraDor
{
    public class CategoryStyleToWidthConverter : BaseValueConverter<CategoryStyleToWidthConverter>
    {
        /// <summary>
        /// Shared by all L1 variants and by the default branch, so changing it moves both.
        /// </summary>
        private const int intBaseWidth = 185;

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-CategoryStyle value makes Value throw InvalidOperationException.
            switch ((value as E.CategoryStyle?).Value)
            {
                case E.CategoryStyle.L1_Top_selected:
                    return intBaseWidth;
                case E.CategoryStyle.L1_Top:
                    return intBaseWidth;
                case E.CategoryStyle.L1_Reg_selected:
                    return intBaseWidth;
                case E.CategoryStyle.L1_Reg:
                    return intBaseWidth;
                case E.CategoryStyle.L2:
                    return 165;
                case E.CategoryStyle.L2_selected:
                    return 165;
                case E.CategoryStyle.L3:
                    return 145;
                case E.CategoryStyle.L3_selected:
                    return 145;
                // Styles that are not listed fall back to the L1 width.
                default:
                    return intBaseWidth;
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
