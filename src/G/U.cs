/*
 * Static helpers for the client. They resolve a stored data file with a placeholder fallback,
 * build product filter predicates from per-product flag bits, keep memory-loaded fonts alive,
 * parse comma lists of integers and build URL-style slugs. setfilterType starts a filter chain
 * with one bit test, and each addfilterType call wraps the chain so that every bit must be set.
 * GenerateSlug calls RemoveDiacritics before its ASCII-only filter, so accented letters survive as
 * plain ones.
 */
using EvraDor.DataModels;
using EvraDor.Synchronizator.Models;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace EvraDor.G
{
    public class U
    {
        public static int UseFlagStartingIndex = (int)E.FilterBits.B13_USE_Leden;

        /// <summary>
        /// Gives the stored file path for sDataID when it exists locally; otherwise falls back to
        /// blank.png for products, rewards and category banners, and throws for invoice and abo
        /// types. Other types leave sFilePath as the missing path, or "" when sDataID is null.
        /// </summary>
        public static void Check_DATAID(E.ObjectType objectType, string sDataID, out bool bLocalFileExists, out string sFilePath)
        {
            sFilePath = "";
            bLocalFileExists = false;
            // An empty sDataID is not null, so it combines to the storage folder itself.
            // File.Exists is false for a folder, so that case takes the fallback branch.
            if (!Equals(sDataID, null))
            {
                sFilePath = Path.Combine(OS_LandaTor_Dalteto.G.C.CLIENT_FILESTORAGE, sDataID);
                if (File.Exists(sFilePath))
                {
                    bLocalFileExists = true;
                }
            }
            if (!bLocalFileExists)
            {
                switch (objectType)
                {
                    default:
                        break;

                    case E.ObjectType.Product:
                        sFilePath = Path.Combine(OS_LandaTor_Dalteto.G.C.CLIENT_FILESTORAGE, "blank.png");
                        break;

                    case E.ObjectType.Invoice:
                        throw new NotImplementedException("OBJECT TYPE DATAID INVOICE");

                    case E.ObjectType.Reward:
                        sFilePath = Path.Combine(OS_LandaTor_Dalteto.G.C.CLIENT_FILESTORAGE, "blank.png");
                        break;

                    case E.ObjectType.abo_logo:
                        throw new NotImplementedException("OBJECT TYPE DATAID INVOICE");

                    case E.ObjectType.abo_support:
                        throw new NotImplementedException("OBJECT TYPE DATAID INVOICE");

                    case E.ObjectType.Category_Banner: // banner
                        sFilePath = Path.Combine(OS_LandaTor_Dalteto.G.C.CLIENT_FILESTORAGE, "blank.png");
                        break;

                    case E.ObjectType.abo_info:
                        throw new NotImplementedException("OBJECT TYPE DATAID INVOICE");
                }
            }
        }

        /// <summary>
        /// Applies only when bFilter is true. _predicate must already hold a predicate, because the
        /// combined lambda calls it for every item. Example: setfilterType(true, 3) followed by
        /// addfilterType(true, 5) passes an item only when flags 3 and 5 are both set.
        /// </summary>
        public static void addfilterType(bool bFilter, int bitindex, ref Predicate<object> _predicate)
        {
            if (bFilter == true)
            {
                // The cast runs when the predicate is evaluated, so an item that is not a
                // VM_eis_product throws then, not when the filter is added.
                Predicate<object> newpredicate = item => ((VM_eis_product)item).ProductFilterFlags[bitindex];
                // A ref parameter cannot be captured by a lambda, so the current predicate is
                // copied into a local. The new lambda then calls the earlier predicate instead of
                // itself.
                Predicate<object> old = _predicate;
                _predicate = f => newpredicate(f) && old(f);
            }
        }

        /// <summary>
        /// Replaces the predicate outright and so discards any earlier conditions. When bFilter is
        /// false, the existing predicate stays as it is.
        /// </summary>
        public static void setfilterType(bool bFilter, int bitindex, ref Predicate<object> _predicate)
        {
            if (bFilter == true)
            {
                _predicate = item => ((VM_eis_product)item).ProductFilterFlags[bitindex];
            }
        }

        static List<PrivateFontCollection> MemoryFonts = new List<PrivateFontCollection>();
        public static void Load(MemoryStream stream)
        {
            // Reads stream.Length bytes from the current position, so the stream has to be
            // positioned at its start for the whole font to be read.
            byte[] ba = new byte[stream.Length]; stream.Read(ba, 0, ba.Length);
            // AddMemoryFont takes a pointer to unmanaged memory, so the bytes are copied into a
            // CoTaskMem block first.
            IntPtr pData = Marshal.AllocCoTaskMem(ba.Length);
            Marshal.Copy(ba, 0, pData, ba.Length);

            PrivateFontCollection pfc = new PrivateFontCollection();
            pfc.AddMemoryFont(pData, ba.Length);
            // The collection is kept in a static list so the font stays alive for the whole
            // process. It reads the font from pData, so that buffer stays allocated as long.
            MemoryFonts.Add(pfc);
        }

        /// <summary>
        /// Lazily yields each comma-separated piece that int.TryParse accepts and skips the rest,
        /// keeping duplicates. For example, "1, 2,x,2" yields 1, 2, 2. A null or empty string
        /// yields nothing.
        /// </summary>
        public static IEnumerable<int> ParseCommaSeparatedStringToIntList(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                string[] ids = str.Split(',');

                foreach (var item in ids)
                {
                    int n;
                    if (int.TryParse(item, out n))
                    {

                        yield return n;
                    }
                }
            }
        }

        /// <summary>
        /// Example: "Čerstvé  Pečivo!" loses its accents, is lowercased, drops "!", has its spaces
        /// collapsed and hyphenated, and becomes "cerstve-pecivo". The trim after the 45-character
        /// cut stops a cut at a space from leaving a trailing hyphen. A null phrase throws inside
        /// RemoveDiacritics.
        /// </summary>
        public static string GenerateSlug(string phrase)
        {
            string str = RemoveDiacritics(phrase).ToLower();
            // invalid chars           
            str = Regex.Replace(str, @"[^a-z0-9\s-]", "");
            // convert multiple spaces into one space   
            str = Regex.Replace(str, @"\s+", " ").Trim();
            // cut and trim 
            str = str.Substring(0, str.Length <= 45 ? str.Length : 45).Trim();
            str = Regex.Replace(str, @"\s", "-"); // hyphens   
            return str;
        }

        static string RemoveDiacritics(string text)
        {
            // FormD splits an accented letter into a base letter plus combining marks. Dropping
            // the NonSpacingMark characters and recomposing with FormC leaves the base letter, so
            // é becomes e.
            string normalizedString = text.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            foreach (char c in normalizedString)
            {
                var unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
