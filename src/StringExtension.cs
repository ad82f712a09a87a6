/*
 * Substring tests. The two Complex methods search in the invariant culture while ignoring case,
 * diacritics and symbols; CaseInsensitiveContains uses the comparison passed in.
 */
using System;
using System.Globalization;

namespace EvraDor
{
    public static class StringExtension
    {

        /// <summary>
        /// Example: "Café au lait" contains "CAFE" because both case and the accent are ignored.
        /// </summary>
        public static bool ComplexContains(this string text, string value,
               StringComparison stringComparison = StringComparison.CurrentCultureIgnoreCase)
        {
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(text, value, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreSymbols) != -1;
        }

        public static bool CaseInsensitiveContains(this string text, string value,
               StringComparison stringComparison = StringComparison.CurrentCultureIgnoreCase)
        {
            return text.IndexOf(value, stringComparison) >= 0;
        }


        /// <summary>
        /// Same test as ComplexContains, called as a plain static method rather than as an
        /// extension.
        /// </summary>
        public static bool ComplexContains2(string source, string value,
             StringComparison stringComparison = StringComparison.CurrentCultureIgnoreCase)
        {
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(source, value, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreSymbols) != -1;
        }
    }
}
