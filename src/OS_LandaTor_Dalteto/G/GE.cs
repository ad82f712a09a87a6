/*
 * Groups the application's enumerations in one static class: configuration kinds, account right
 * kinds, two matching lists of font styles, and the icon set I. IconEnumToStringConverter turns
 * I's values into glyph text for XAML.
 */
namespace OS_LandaTor_Dalteto.G
{
    /// <summary>
    /// Application-wide enumerations.
    /// </summary>
    public static class GE
    {
        /// <summary>
        /// Each of Live, Test and Devel has a _debug counterpart, and the members take the implicit
        /// values 0 to 5 in declaration order.
        /// </summary>
        public enum ConfigType
        {
            Live,
            Test,
            Devel,
            Live_debug,
            Test_debug,
            Devel_debug,
        }

        public enum OSAccountRightType
        {
            OZ_full,
            OZ_limited,
        }

        public enum enumFontFamilyType
        {
            Duotone,
            Solid,
            Regular,
            Light,
            Brand,
        }

        /// <summary>
        /// This lists the same names in the same order as enumFontFamilyType, so matching members
        /// have equal numbers and a cast between the two keeps the style.
        /// </summary>
        public enum Landator_FontFamilyType
        {
            Duotone,
            Solid,
            Regular,
            Light,
            Brand,
        }

        /// <summary>
        /// Icon glyphs: each value is the glyph's code point in the Font Awesome 5 fonts.
        /// </summary>
        public enum I
        {
            /// <summary>
            /// The values are explicit, so reordering or inserting members keeps each glyph, but a
            /// new icon needs its own code point from the same font.
            /// </summary>
            Search = 0xf002,
            Star = 0xf005,
            Times = 0xf00d,
            Home = 0xf015,
            Barcode = 0xf02a,
            List = 0xf03a,
            Edit = 0xf044,
            CheckCircle = 0xf058,
            QuestionCircle = 0xf059,
            Leaf = 0xf06c,
            ShoppingCart = 0xf07a,
            Square = 0xf0c8,
            Truck = 0xf0d1,
            Umbrella = 0xf0e9,
            Spinner = 0xf110,
            Exclamation = 0xf12a,
            Bug = 0xf188,
            Cubes = 0xf1b3,
            FilePdf = 0xf1c1,
            Bomb = 0xf1e2,
            Newspaper = 0xf1ea,
            ToggleOff = 0xf204,
            ToggleOn = 0xf205,
            CartPlus = 0xf217,
            HourglassHalf = 0xf252,
            Tv = 0xf26c,
            CalendarCheck = 0xf274,
            AddressCard = 0xf2bb,
            IdCard = 0xf2c2,
            RedoAlt = 0xf2f9,
            ChevronDoubleDown = 0xf322,
            WindowClose = 0xf410,
            Box = 0xf466,
            Boxes = 0xf468,
            Vial = 0xf492,
            Warehouse = 0xf494,
            TruckLoading = 0xf4de,
            UserSlash = 0xf506,
            Coins = 0xf51e,
            FileInvoiceDollar = 0xf571,
            FileUpload = 0xf574,
            Spa = 0xf5bb,
            UmbrellaBeach = 0xf5ca,
            Abacus = 0xf640,
            Ad = 0xf641,
            CalendarStar = 0xf736,
            HomeAlt = 0xf80a,
        }
    }
}
