/*
 * Loads one snapshot of display settings for a given database type: seven configured colours in
 * several text forms and as Color values, five link strings, a list of delivery addresses and a
 * set of icon images. The constructor does all the work by calling DB helpers, and callers then
 * read the public fields directly. Colour and link fields come only from the first row of the
 * settings table and stay at their defaults when that table is empty. Addresses and icons are
 * fetched in every case.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace OS_LandaTor_Dalteto.Synchronizator.Classes
{
    using EvraDor.DI;
    using static EvraDor.Synchronizator.Classes.SE;
    using static EvraDor.Synchronizator.Classes.SG;
    using Color = System.Drawing.Color;

    public class Nastaveni
    {
        /// <summary>
        /// Parsed colours. When the settings table has no rows they keep the default Color value,
        /// which is empty with all components zero.
        /// </summary>
        public Color darkyBarva1;
        public Color darkyBarva2;
        public Color darkyBarva3;
        public Color darkyBarva4;
        public Color darkyBarva5;
        public Color darkyBarva6;
        public Color darkyBarva7;

        /// <summary>
        /// Colour texts after filterAlphaChannel, so a stored eight-character value arrives here as
        /// its last six characters. They are null when no settings row exists.
        /// </summary>
        public string darkyBarvaHtml1;
        public string darkyBarvaHtml2;
        public string darkyBarvaHtml3;
        public string darkyBarvaHtml4;
        public string darkyBarvaHtml5;
        public string darkyBarvaHtml6;
        public string darkyBarvaHtml7;

        /// <summary>
        /// These read the same seven colour columns as darkyBarvaHtml1-7, but keep the text exactly
        /// as stored, without stripping any leading characters.
        /// </summary>
        public string darkyBarvaDestnikHtml1;
        public string darkyBarvaDestnikHtml2;
        public string darkyBarvaDestnikHtml3;
        public string darkyBarvaDestnikHtml4;
        public string darkyBarvaDestnikHtml5;
        public string darkyBarvaDestnikHtml6;
        public string darkyBarvaDestnikHtml7;

        /// <summary>
        /// Values of the separate 1a-7a columns, stored unchanged. The 1b-7b group below is filled
        /// the same way from its own columns.
        /// </summary>
        public string darkyBarvaDestnikHtml1a;
        public string darkyBarvaDestnikHtml2a;
        public string darkyBarvaDestnikHtml3a;
        public string darkyBarvaDestnikHtml4a;
        public string darkyBarvaDestnikHtml5a;
        public string darkyBarvaDestnikHtml6a;
        public string darkyBarvaDestnikHtml7a;

        public string darkyBarvaDestnikHtml1b;
        public string darkyBarvaDestnikHtml2b;
        public string darkyBarvaDestnikHtml3b;
        public string darkyBarvaDestnikHtml4b;
        public string darkyBarvaDestnikHtml5b;
        public string darkyBarvaDestnikHtml6b;
        public string darkyBarvaDestnikHtml7b;

        /// <summary>
        /// Link strings read from the settings row. A DBNull cell becomes an empty string through
        /// ToString, while a missing row leaves them null.
        /// </summary>
        public string linkBanner;
        public string linkTop;
        public string linkBottomLeft;
        public string linkBottomMiddle;
        public string linkBottomRight;

        public Image emptyImage;

        public Image iconOCenovaAkce;
        public Image iconOBodovaAkce;
        public Image iconODoprodej;
        public Image iconONovinka;
        public Image iconODocNedostupne;
        public Image iconPTV;
        public Image iconPTisk;
        public Image iconTEko;
        public Image iconTChemicky;
        public Image iconTPrirodni;
        public Image iconPBezProdavace;


        /// <summary>
        /// Replaced on every construction by the result of DB.getDodaciAdresy for the same dbType.
        /// </summary>
        public List<DodaciAdresa> dodaciAdresy;

        /// <summary>
        /// A value type, so reading an element out of dodaciAdresy gives a copy. Changing a field
        /// then needs the element written back to the list.
        /// </summary>
        public struct DodaciAdresa
        {
            public string adrIdCust;
            public string adrExtIdCust;
            public string nazev;
            public string ulice;
            public string mesto;
            public string psc;
            public string tel;
            public string fax;
            public string email;
        }

        /// <summary>
        /// Drops the first two characters of strings longer than six and returns shorter ones
        /// unchanged. For example, "80FF0000" becomes "FF0000", while "FF0000" stays as is. A
        /// string longer than six characters must have at least eight, because Substring(2, 6)
        /// needs that many.
        /// </summary>
        string filterAlphaChannel(string str)
        {
            if (str.Length > 6)
                return str.Substring(2, 6);

            return str;
        }

        /// <summary>
        /// Six ascending thresholds, from 2000 up to 26500. Field initializers run before the
        /// constructor body and nothing in the constructor overwrites them, so callers see these
        /// values unless they assign their own.
        /// </summary>
        public int bodovePasmoMax1 = 2000;
        public int bodovePasmoMax2 = 6000;
        public int bodovePasmoMax3 = 10000;
        public int bodovePasmoMax4 = 14000;
        public int bodovePasmoMax5 = 20500;
        public int bodovePasmoMax6 = 26500;

        public Nastaveni(DBType dbType)
        {
            // Only row 0 of this table is read, and any further rows are ignored.
            DataTable dtNastaveni = DB.getNastaveni(dbType);

            // With no rows every colour and link field is left unset, yet the constructor still
            // goes on to load addresses and icons.
            if (dtNastaveni.Rows.Count >= 1)
            {
                darkyBarvaHtml1 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva1].ToString());
                darkyBarvaHtml2 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva2].ToString());
                darkyBarvaHtml3 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva3].ToString());
                darkyBarvaHtml4 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva4].ToString());
                darkyBarvaHtml5 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva5].ToString());
                darkyBarvaHtml6 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva6].ToString());
                darkyBarvaHtml7 = filterAlphaChannel(dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva7].ToString());

                darkyBarvaDestnikHtml1 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva1].ToString();
                darkyBarvaDestnikHtml2 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva2].ToString();
                darkyBarvaDestnikHtml3 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva3].ToString();
                darkyBarvaDestnikHtml4 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva4].ToString();
                darkyBarvaDestnikHtml5 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva5].ToString();
                darkyBarvaDestnikHtml6 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva6].ToString();
                darkyBarvaDestnikHtml7 = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva7].ToString();

                darkyBarvaDestnikHtml1a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva1a].ToString();
                darkyBarvaDestnikHtml2a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva2a].ToString();
                darkyBarvaDestnikHtml3a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva3a].ToString();
                darkyBarvaDestnikHtml4a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva4a].ToString();
                darkyBarvaDestnikHtml5a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva5a].ToString();
                darkyBarvaDestnikHtml6a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva6a].ToString();
                darkyBarvaDestnikHtml7a = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva7a].ToString();

                darkyBarvaDestnikHtml1b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva1b].ToString();
                darkyBarvaDestnikHtml2b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva2b].ToString();
                darkyBarvaDestnikHtml3b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva3b].ToString();
                darkyBarvaDestnikHtml4b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva4b].ToString();
                darkyBarvaDestnikHtml5b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva5b].ToString();
                darkyBarvaDestnikHtml6b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva6b].ToString();
                darkyBarvaDestnikHtml7b = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva7b].ToString();

                // The Color values are parsed from the raw column text with a "#" prefix, not from
                // the filtered darkyBarvaHtml strings. Any leading characters that
                // filterAlphaChannel strips therefore still reach ColorTranslator.FromHtml.
                darkyBarva1 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva1].ToString());
                darkyBarva2 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva2].ToString());
                darkyBarva3 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva3].ToString());
                darkyBarva4 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva4].ToString());
                darkyBarva5 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva5].ToString());
                darkyBarva6 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva6].ToString());
                darkyBarva7 = ColorTranslator.FromHtml("#" + dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_DarkyBarva7].ToString());

                linkBanner = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_LinkBanner].ToString();
                linkTop = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_LinkTop].ToString();
                linkBottomLeft = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_LinkBottomLeft].ToString();
                linkBottomMiddle = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_LinkBottomMiddle].ToString();
                linkBottomRight = dtNastaveni.Rows[0][EvraDor.L.LC.dbcnNastaveni_LinkBottomRight].ToString();
            }

            dodaciAdresy = DB.getDodaciAdresy(dbType);

            // Each icon is fetched by a fixed string id that does not depend on dbType. The
            // assignments are not in id order, so match fields to ids here rather than by
            // position.
            iconOCenovaAkce = DB.getGuiIconImageFromDb("2");
            iconOBodovaAkce = DB.getGuiIconImageFromDb("1");
            iconODoprodej = DB.getGuiIconImageFromDb("3");
            iconONovinka = DB.getGuiIconImageFromDb("5");
            iconODocNedostupne = DB.getGuiIconImageFromDb("4");
            iconPBezProdavace = DB.getGuiIconImageFromDb("11");
            iconPTV = DB.getGuiIconImageFromDb("7");
            iconPTisk = DB.getGuiIconImageFromDb("6");
            iconTChemicky = DB.getGuiIconImageFromDb("8");
            iconTPrirodni = DB.getGuiIconImageFromDb("9");
            iconTEko = DB.getGuiIconImageFromDb("10");
        }
    }
}
