/*
 * Gathers fixed settings into one static class. These include compile-time switches and limits,
 * the column names and SQL text for loading person and firm account rows, and a palette of WPF
 * colors. Brushes, icon view models and lookup maps are built from those colors. Order statuses,
 * invoice statuses, filter bits and bool states are turned into icons, colors and tooltips by
 * dictionaries keyed on those values. The navigation menu is a list of seven page entries, wrapped
 * in one navigation view model. Static members are initialized top to bottom, so colors come
 * first, then the brushes and icons that read them, then the maps and menu that read those; const
 * members are compiled into their callers instead.
 */
namespace OS_LandaTor_Dalteto.G
{
  /// <summary>
  /// Member initializers run in the order written, so a static member may only read members
  /// declared above it. A color moved below a brush or icon that uses it would give that user
  /// default(Color), which is fully transparent black. Const members are outside that order: the
  /// compiler copies their values into each caller, so changing one needs every dependent assembly
  /// rebuilt. Both bool-keyed icon maps hold true and false, so indexing them with any bool finds
  /// an entry.
  /// </summary>
  public static class C
  {

/// <summary>Internaí provoz - zjednodueene opakující dotazy, miselný check</summary>
    public const bool bTESTING = false;
    /// <summary>
    /// Like bTESTING above, every switch here is const false, so an if on one of them is a constant
    /// condition the compiler folds away. Turning a switch on means a source change plus a rebuild,
    /// not a run-time setting.
    /// </summary>
    public const bool bDesign = false;
    public const bool bSkipSelectCustomer = false;
    public const bool bSkipInfo = false;
    public const bool bSkipHub = false;
    public const bool bSkipSyncAll = false;
    public const bool bSkipSyncFirst = false;

    /// <summary>
    /// Also fixed at compile time. The two account queries below sit side by side as strings, and
    /// nothing in this class links either of them to this value.
    /// </summary>
    public const GE.ConfigType AppConfig = GE.ConfigType.Devel;


    #region ----------------Hodnoty pro konfiguraní NASTAVENÍ, KONSTANTNÍ
 
    /// <summary>
    /// 256 bits gives category bit indexes 0 to 255, so a category number of 256 or more has no
    /// slot in an array of this size.
    /// </summary>
    public const int CategoryBitArraySize = 256;     // 32 bajt * 8
    /// <summary>
    /// 64 bits, indexes 0 to 63. The three filter maps at the end of this class list 13 FilterBits
    /// keys, B00 to B12, against the 64 bits available.
    /// </summary>
    public const int FilterBitArraySize = 64;     // 8 bajt * 8

    public const int iDELKA_ONETIME_KODU = 4;  // délka u one time kódu
    /// <summary>
    /// 36 is the length of a GUID in its usual text form: 32 hex digits plus 4 hyphens.
    /// csCUSTOMER_ADMIN_EXTID below has exactly that length (8+4+4+4+12 digits and 4 hyphens).
    /// </summary>
    public const int iValidniDelkaEXTID = 36;  // délka vaidního EXTID guid pole

    //response z GetSortiment_ProdejniJednotky  //ID_number -1 und +1
    public const int ciProductMonthsUsedFirstIndex = 20;  // první index v poli sezón pro vypoítání, zda is produkt pouívá nebo nepouívá - 20,37,274,291
   

    /// <summary>
    /// Both amounts are whole numbers. With the values as set, OrderTransportPrice is 0, so any
    /// amount taken from it adds nothing, whether the order total is 1200 or 2000.
    /// </summary>
    public const int OrderMinimalAmount = 1500;  // minimíální tstka objednávky, pokud je ní je doplatek
    public const int OrderTransportPrice = 0;            // cena za dopravu, pokud je objednávka o men ne OrderMinimal, je pipoítan


    /// <summary>
    /// Aliases for two FilterBits values. Both are keys in the tooltip map and in both icon maps at
    /// the end of this class, where B11_vkosiku shows a ShoppingCart glyph and B12_skladem a Cubes
    /// glyph.
    /// </summary>
    public const EvraDor.E.FilterBits cfbBitJeVKosiku = EvraDor.E.FilterBits.B11_vkosiku;
    /// <summary>
    /// The three filter maps share the same 13 keys, and FilterBitToIcon repeats the IconEnum of
    /// each FilterBitToVMIcon entry. A new filter bit therefore needs an entry in all three, or
    /// lookups in the map that lacks it will not find it.
    /// </summary>
    public const EvraDor.E.FilterBits cfbBitJeSkladem = EvraDor.E.FilterBits.B12_skladem;

    /// <summary>
    /// Short aliases for GE.I glyphs. Close and duoClose resolve to the same WindowClose value, so
    /// either name gives the same icon. As const enum values they cost nothing at run time and are
    /// copied into callers.
    /// </summary>
    public const GE.I Close = GE.I.WindowClose;
    public const GE.I duoClose = GE.I.WindowClose;
    public const GE.I Search = GE.I.Search;
    public const GE.I BarCode = GE.I.Barcode;
    public const GE.I Warehouse = GE.I.Warehouse;
    public const GE.I CalendarCheck = GE.I.CalendarCheck;
    /// <summary>
    /// Spelled ShopingCart here. The Objednávka menu entry and the B11_vkosiku filter icon name
    /// GE.I.ShoppingCart directly rather than through this alias.
    /// </summary>
    public const GE.I ShopingCart = GE.I.ShoppingCart;
    public const GE.I PdfFile = GE.I.FilePdf;
    public const GE.I ShopingCartPlus = GE.I.CartPlus;
    public const GE.I FileUpload = GE.I.FileUpload;
    public const GE.I Edit = GE.I.Edit;
    public const GE.I RedoAlt = GE.I.RedoAlt;
    public const GE.I List = GE.I.List;
    public const GE.I IdCard = GE.I.IdCard;
    /// <summary>
    /// The Odměny menu entry uses GE.I.UmbrellaBeach, which is a different value from this alias.
    /// </summary>
    public const GE.I Umbrella = GE.I.Umbrella;
    /// <summary>
    /// The Faktury menu entry names GE.I.FileInvoiceDollar directly, so changing this alias does
    /// not change the menu.
    /// </summary>
    public const GE.I FileInvoiceDolar = GE.I.FileInvoiceDollar;
    public const GE.I Loading = GE.I.TruckLoading;
    public const GE.I Ad = GE.I.Ad;
    public const GE.I Boxes = GE.I.Boxes;
    public const GE.I Home = GE.I.Home;

    #endregion


    #region PARAMETRY pro Client <> Server komunikace ÚDAJE, konstantní pole stringů, json pro serialize  - tedy PROTOKOL 
    /// <summary>
    /// Each value equals a column alias in both account queries below; for example, EXTID_eis_user
    /// is the alias of lower(o.[ID]). Renaming one side alone leaves the key and the query column
    /// out of step.
    /// </summary>
    public const string EXTID_eis_user = "EXTID_eis_user";
    public const string EXTID_eis_customer = "EXTID_eis_customer";
    public const string USER_Jmeno = "USER_Jmeno";
    public const string USER_Prijmeni = "USER_Prijmeni";
    public const string USER_AdresaNazev = "USER_AdresaNazev";
    /// <summary>
    /// Unlike most keys here, the value has no USER_ prefix: the queries alias the person code as
    /// plain Kod, and this constant must keep matching that alias.
    /// </summary>
    public const string USER_Kod = "Kod";
    /// <summary>
    /// Matches the Prava column, which the queries compute rather than read. A Kod starting with
    /// OZ9 gives 2 and any other gives 1, so only those two values can arrive.
    /// </summary>
    public const string USER_Prava = "Prava";               //1 - prohlíení, 2 - prodej
    public const string CUSTOMER_Kod = "CUSTOMER_Kod";
    public const string CUSTOMER_Nazev = "CUSTOMER_Nazev";
    #endregion

    #region ----------------   Konstatní parametry "Komunikaní protokol"  - ve form typu

    #region PARAMETRY pro Client <> Server komunikace - aplikaní dotazy / SQL selecty 

    /// <summary>
    /// Production account query. It joins each person to its parent firm and keeps only persons
    /// whose Kod starts with OZ and whose Parent_ID equals one fixed firm ID. IDs come back
    /// lowercased, so the EXTID_eis_customer of every row equals csCUSTOMER_ADMIN_EXTID below. For
    /// example, Kod OZ912 gives Prava 2, OZ123 gives Prava 1, and AB100 is filtered out. Rows are
    /// ordered by person ID.
    /// </summary>
    public const string csSQL_OSAccount = @"select
lower(o.[ID]) as EXTID_eis_user 
,lower(o.[Parent_ID]) as EXTID_eis_customer
,o.[Jmeno] as USER_Jmeno 
,o.[Prijmeni]as USER_Prijmeni 
,o.[AdresaNazev]as USER_AdresaNazev 
,o.[Kod] as Kod 
, case when o.Kod like 'OZ9%' then 2 else 1 end as Prava 
, f.[kod] as CUSTOMER_Kod 
, f.[Nazev] as CUSTOMER_Nazev 

from [Adresar_Osoba] o
    join [Adresar_Firma] f on o.[Parent_ID] = f.ID
where
    o.Kod like 'OZ%' 
    and
    o.[Parent_ID] = '1AF50586-8ACB-4917-842E-086D9A75BB18'
order by o.[ID]
;";


    /// <summary>
    /// Same columns, join and ordering as csSQL_OSAccount, but with no where clause. It returns
    /// every person that has a matching firm, from any firm and with any Kod; a person with Kod
    /// AB100 appears here with Prava 1. The inner join still drops persons whose Parent_ID matches
    /// no firm.
    /// </summary>
    public const string DEVELcsSQL_OSAccount = @"select
lower(o.[ID]) as EXTID_eis_user 
,lower(o.[Parent_ID]) as EXTID_eis_customer
,o.[Jmeno] as USER_Jmeno 
,o.[Prijmeni]as USER_Prijmeni 
,o.[AdresaNazev]as USER_AdresaNazev 
,o.[Kod] as Kod 
, case when o.Kod like 'OZ9%' then 2 else 1 end as Prava 
, f.[kod] as CUSTOMER_Kod 
, f.[Nazev] as CUSTOMER_Nazev 

from [Adresar_Osoba] o
    join [Adresar_Firma] f on o.[Parent_ID] = f.ID
order by o.[ID]
;";



    #endregion




    /// <summary>
    /// A static field, not a const, so it can be reassigned at run time and readers see the current
    /// value. It ends with a backslash, so appending a bare file name gives a path inside the
    /// folder.
    /// </summary>
    public static string CLIENT_FILESTORAGE = @"c:\Brarovel\DATA\CLIENT\";  //kam se uklau dynamický obsah, asi krom konfigurace
                                                                          /// <summary>kód adminského úctu = vechna data</summary>

    public static string csCUSTOMER_ADMIN_EXTID= @"1af50586-8acb-4917-842e-086d9a75bb18";


    public static string csNOTEXISTS = "NEEXISTUJICI"; //Konstatna, která mí bút v ID nebo v kódu, pokud nepoloená podmínka selectu neumoní sloit NULL 

    #endregion



    #  region ----------------Konstatní informaní hodnoty 

    /// <summary>
    /// Standardní informaní Barva - Bílé písmo a ed tlaítko, tmavá ed
    /// </summary>
    public static System.Windows.Media.Color cInfo = System.Windows.Media.Color.FromRgb(90, 90, 90) ;
    public static System.Windows.Media.Color cWarning = System.Windows.Media.Color.FromRgb(90, 90, 90);
    public static System.Windows.Media.Color cError = System.Windows.Media.Color.FromRgb(90, 90, 90);
    #endregion


    /// <summary>For Creation Pages FROM a standrad my Agro colours</summary>
    #region Barvy ABO +MMU a MyAgro
    public static System.Windows.Media.Color ABO_StromAkceLight = System.Windows.Media.Color.FromRgb(200, 161, 123);
    public static System.Windows.Media.Color ABO_StromAkceDark = System.Windows.Media.Color.FromRgb(174, 123, 73);
    public static System.Windows.Media.Color ABO_StromLight = System.Windows.Media.Color.FromRgb(205, 227, 100);
    /// <summary>
    /// The Strom colors come in light and dark pairs. ABO_StromDark is the second tone of both the
    /// AwaitingSendResponse and Error_NoRows order-status icons.
    /// </summary>
    public static System.Windows.Media.Color ABO_StromDark = System.Windows.Media.Color.FromRgb(125, 182, 26);
    public static System.Windows.Media.Color ABO_StromSpecialLight = System.Windows.Media.Color.FromRgb(255, 143, 0);
    public static System.Windows.Media.Color ABO_StromSpecialDark = System.Windows.Media.Color.FromRgb(218, 113, 0);
    /// <summary>
    /// The darkest menu green. It backs the inactive main-menu background, ABO_Brush_DarkGreen, and
    /// the second tone of several icons: three filter toolbar icons, AwaitingDone,
    /// AwaitingErrorResolving and the on toggle.
    /// </summary>
    public static System.Windows.Media.Color ABO_MenuGreen = System.Windows.Media.Color.FromRgb(0, 134, 59);
    /// <summary>
    /// Active main-menu text, and first tone of the AwaitingSendResponse, Error_NoRows, B00 and
    /// B08_chemicky icons.
    /// </summary>
    public static System.Windows.Media.Color ABO_Red = System.Windows.Media.Color.FromRgb(204, 0, 0);
    /// <summary>
    /// Primary tone of every navigation menu icon and of the active main-menu background.
    /// </summary>
    public static System.Windows.Media.Color ABO_LightGreen = System.Windows.Media.Color.FromRgb(92, 184, 92);
    /// <summary>
    /// MMU_Grey_dark and MMU_Grey_light are the two tones of every small grey icon, and of the
    /// false state in both bool-keyed icon maps.
    /// </summary>
    public static System.Windows.Media.Color MMU_Grey_light = System.Windows.Media.Color.FromRgb(145, 165, 145);
    public static System.Windows.Media.Color MMU_Grey_dark = System.Windows.Media.Color.FromRgb(95, 105, 95);
    /// <summary>
    /// This gold pair is used only by the B04 filter icon, the one filter icon drawn in gold.
    /// </summary>
    public static System.Windows.Media.Color MMU_Gold = System.Windows.Media.Color.FromRgb(212, 175, 55);
    public static System.Windows.Media.Color MMU_Gold_Light = System.Windows.Media.Color.FromRgb(212, 187, 51);

    /// <summary>
    /// Same RGB as ABO_StromLight above. The hex comment is that value: CD=205, E3=227, 64=100.
    /// </summary>
    public static System.Windows.Media.Color ABO_LightGreen_NEW = System.Windows.Media.Color.FromRgb(205, 227, 100);  //CDE364
    /// <summary>
    /// The hex comments on these lines agree with the decimal parts, e.g. FC=252, F1=241, D3=211
    /// here and B4=180 for the pink below.
    /// </summary>
    public static System.Windows.Media.Color ABO_LightYellow = System.Windows.Media.Color.FromRgb(252, 241, 211);  // FCF1D3
    public static System.Windows.Media.Color ABO_LightGrey = System.Windows.Media.Color.FromRgb(215, 215, 213);  // D7D7D5
    public static System.Windows.Media.Color ABO_LightPink = System.Windows.Media.Color.FromRgb(252, 213, 180);  // FCD5B4


    /// <summary>
    /// Image colors for the order-status and filter icons. ABO_Img_red with ABO_Img_blue forms the
    /// B09 and B11_vkosiku icons, and ABO_Img_brown leads both the B12_skladem icon and the
    /// spinning Saved status icon.
    /// </summary>
    public static System.Windows.Media.Color ABO_Img_red = System.Windows.Media.Color.FromRgb(255, 20, 30);
    public static System.Windows.Media.Color ABO_Img_green = System.Windows.Media.Color.FromRgb(32, 126, 30);
    public static System.Windows.Media.Color ABO_Img_green2 = System.Windows.Media.Color.FromRgb(19, 155, 19);
    public static System.Windows.Media.Color ABO_Img_brown = System.Windows.Media.Color.FromRgb(112, 75, 4);
    public static System.Windows.Media.Color ABO_Img_blue = System.Windows.Media.Color.FromRgb(17, 171, 209);
    public static System.Windows.Media.Color ABO_Img_orange = System.Windows.Media.Color.FromRgb(252, 107, 2);
    public static System.Windows.Media.Color ABO_Color_White = System.Windows.Media.Color.FromRgb(255, 255, 255);
    /// <summary>
    /// 000 is a decimal zero in C#, since leading zeros do not make an octal literal, so this is
    /// plain black, 0,0,0.
    /// </summary>
    public static System.Windows.Media.Color ABO_Color_Black = System.Windows.Media.Color.FromRgb(000, 000, 000);





    //TEP hodnoty pro obarven hlavního menu - zatím starý ABOmenu
    public static System.Windows.Media.Color ABO_HlavniMenuPozadiAktivni = C.ABO_LightGreen;
    /// <summary>
    /// Color is a struct, so the four main-menu fields here copy the value of the named color when
    /// the class initializes. Reassigning ABO_LightGreen later leaves them unchanged, and they only
    /// get real values because the colors they copy are declared above.
    /// </summary>
    public static System.Windows.Media.Color ABO_HlavniMenuPozadiNeaktivni = C.ABO_MenuGreen;

    /// <summary>
    /// Active menu text is ABO_Red over the ABO_LightGreen active background; inactive text is
    /// white over ABO_MenuGreen.
    /// </summary>
    public static System.Windows.Media.Color ABO_HlavniMenuPismoAktivni = C.ABO_Red;
    public static System.Windows.Media.Color ABO_HlavniMenuPismoNektivni = C.ABO_Color_White;





    #endregion


    #region Brush barvy Barvy ABO +MMU a MyAgro

    /// <summary>
    /// Each brush is built once, from the color value present at initialization, and does not
    /// follow later changes to the color field it was made from. Every color used here is declared
    /// above, as the textual initialization order requires.
    /// </summary>
    public static System.Windows.Media.SolidColorBrush ABO_Brush_DarkGreen = new System.Windows.Media.SolidColorBrush(ABO_MenuGreen);
    public static System.Windows.Media.SolidColorBrush ABO_Brush_KsVKart = new System.Windows.Media.SolidColorBrush(ABO_LightGrey);
    public static System.Windows.Media.SolidColorBrush ABO_Brush_MenuLightGreenNew = new System.Windows.Media.SolidColorBrush(ABO_LightGreen_NEW);
    public static System.Windows.Media.SolidColorBrush ABO_Brush_MenuLightYellowBacground = new System.Windows.Media.SolidColorBrush(ABO_LightYellow);
    public static System.Windows.Media.SolidColorBrush ABO_Brush_White = new System.Windows.Media.SolidColorBrush(ABO_Color_White);
    public static System.Windows.Media.SolidColorBrush ABO_Brush_LightPink = new System.Windows.Media.SolidColorBrush(ABO_LightPink);
    public static System.Windows.Media.SolidColorBrush ABO_Brush_Black = new System.Windows.Media.SolidColorBrush(ABO_Color_Black);

    public static System.Windows.Media.SolidColorBrush MMU_Brush_GreyLight = new System.Windows.Media.SolidColorBrush(MMU_Grey_light);



    #endregion

    #region INiti Ve modelových promìnných STÍRDN NEMÉNÈ odkazy jmen ikon a pod. na pøedmìty  (ne Skladové AV) - setøídìné 
    /// <summary>
    /// Filter toolbar icons share one style: duotone, size 20, padding 2, with ABO_LightGreen as
    /// main tone. The box is the only one with a white second tone; the other three use
    /// ABO_MenuGreen.
    /// </summary>
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Filter_Box = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = ABO_LightGreen, IconColorDuo = ABO_Color_White, IconEnum = GE.I.Box, IconPadding = 2, IconSize = 20, IconFont = GE.enumFontFamilyType.Duotone }; // pro pøepínání védné kostky s otevøeným/zavøeným detailem filtrù IconChild
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Filter_ChevronDoubleDown = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = ABO_LightGreen, IconColorDuo = ABO_MenuGreen, IconEnum = GE.I.ChevronDoubleDown, IconPadding = 2, IconSize = 20, IconFont = GE.enumFontFamilyType.Duotone }; // pro rozbalení tree view úrovní filtrù,
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Filter_Home = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = ABO_LightGreen, IconColorDuo = ABO_MenuGreen, IconEnum = GE.I.HomeAlt, IconPadding = 2, IconSize = 20, IconFont = GE.enumFontFamilyType.Duotone }; // pro reset filtrù
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Filter_Times = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = ABO_LightGreen, IconColorDuo = ABO_MenuGreen, IconEnum = GE.I.Times, IconPadding = 2, IconSize = 20, IconFont = GE.enumFontFamilyType.Duotone }; // pro zrušení filtrù, nic z tohoho není poslední vyppnutý a je køíek na pùvodní level


    /// <summary>
    /// Order-row icons are grey duotone at size 16 with no padding, smaller than the filter toolbar
    /// icons above.
    /// </summary>
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Orders_PDF = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = MMU_Grey_dark, IconColorDuo = MMU_Grey_light, IconEnum = GE.I.FilePdf, IconPadding = 0, IconSize = 16, IconFont = GE.enumFontFamilyType.Duotone }; // pro PDF
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Orders_Edit = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = MMU_Grey_dark, IconColorDuo = MMU_Grey_light, IconEnum = GE.I.Edit, IconPadding = 0, IconSize = 16, IconFont = GE.enumFontFamilyType.Duotone };

    /// <summary>
    /// The small grey icons differ only in glyph and size: 16 for the bar code, 18 for CalendarStar
    /// and 20 for CalendarCheck.
    /// </summary>
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Small_BarCode = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = MMU_Grey_dark, IconColorDuo = MMU_Grey_light, IconEnum = GE.I.Barcode, IconPadding = 0, IconSize = 16, IconFont = GE.enumFontFamilyType.Duotone };
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Small_CalendarStar = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = MMU_Grey_dark, IconColorDuo = MMU_Grey_light, IconEnum = GE.I.CalendarStar, IconPadding = 0, IconSize = 18, IconFont = GE.enumFontFamilyType.Duotone }; //certifikovaný prostøedek rovr
    public static EvraDor.ViewModels.VM_IconList_Item Icon_Small_CalendarCheck = new EvraDor.ViewModels.VM_IconList_Item() { IconColor = MMU_Grey_dark, IconColorDuo = MMU_Grey_light, IconEnum = GE.I.CalendarCheck, IconPadding = 0, IconSize = 20, IconFont = GE.enumFontFamilyType.Duotone }; // Skladem day, nebo za x dní


    /// <summary>Pøevodník psob a grafického obrázku pro status objednávky</summary>
    public static System.Collections.Generic.Dictionary<EvraDor.E.SalesOrderStatus, EvraDor.ViewModels.VM_IconList_Item> SalesOrderStatusToVMIcon { get; } = new System.Collections.Generic.Dictionary<EvraDor.E.SalesOrderStatus, EvraDor.ViewModels.VM_IconList_Item>
    {
            {  EvraDor.E.SalesOrderStatus.Saved,                new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_Img_brown,    IconColorDuo = C.ABO_Img_red,      IconEnum = GE.I.Spinner,         IconFont = GE.enumFontFamilyType.Duotone , IconSize=16 , IconPadding=1 , IsSpinning=true } },
            {  EvraDor.E.SalesOrderStatus.Send,                 new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_LightGreen ,  IconColorDuo = C.ABO_Color_White,  IconEnum = GE.I.FileUpload,      IconFont = GE.enumFontFamilyType.Duotone , IconSize=16 , IconPadding=1 } },
            
            {  EvraDor.E.SalesOrderStatus.Expeding ,            new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_LightGreen ,  IconColorDuo = C.ABO_Color_White,  IconEnum = GE.I.TruckLoading,     IconFont = GE.enumFontFamilyType.Duotone , IconSize=16 , IconPadding=1 } },

            {  EvraDor.E.SalesOrderStatus.OnTheWay,             new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_LightGreen ,  IconColorDuo = C.ABO_Color_White,  IconEnum = GE.I.Truck,            IconFont = GE.enumFontFamilyType.Duotone , IconSize=14 , IconPadding=0 } },    
        
            {  EvraDor.E.SalesOrderStatus.Done,                 new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_LightGreen,    IconColorDuo = C.ABO_Color_White,  IconEnum = GE.I.CheckCircle,     IconFont = GE.enumFontFamilyType.Duotone , IconSize=18 , IconPadding=2 } },
            {  EvraDor.E.SalesOrderStatus.AwaitingDone,         new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_LightGreen,    IconColorDuo = C.ABO_MenuGreen,    IconEnum = GE.I.Spinner,         IconFont = GE.enumFontFamilyType.Duotone , IconSize=18 , IconPadding=2 , IsSpinning=true } },
            

            {  EvraDor.E.SalesOrderStatus.AwaitingErrorResolving , new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_Img_green2,  IconColorDuo = C.ABO_MenuGreen,    IconEnum = GE.I.Spinner  ,       IconFont = GE.enumFontFamilyType.Duotone , IconSize=18 , IconPadding=2 , IsSpinning=true } },
            {  EvraDor.E.SalesOrderStatus.AwaitingSendResponse ,new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_Red,        IconColorDuo = C.ABO_StromDark,    IconEnum = GE.I.Spinner  ,       IconFont = GE.enumFontFamilyType.Duotone , IconSize=20 , IconPadding=3 , IsSpinning=true } },
            {  EvraDor.E.SalesOrderStatus.Error_NoRows ,       new EvraDor.ViewModels.VM_IconList_Item(){ IconColor = C.ABO_Red,        IconColorDuo = C.ABO_StromDark,    IconEnum = GE.I.Bug  ,           IconFont = GE.enumFontFamilyType.Duotone , IconSize=20 , IconPadding=3 , IsSpinning=false } },
    };


    /// <summary>Pøevodník psob a grafického obrázku pro status IKONA objednávky</summary>
    public static System.Collections.Generic.Dictionary<EvraDor.E.SalesOrderStatus, GE.I> SalesOrderStatusToIcon { get; } = new System.Collections.Generic.Dictionary<EvraDor.E.SalesOrderStatus, GE.I>
    {
            { EvraDor.E.SalesOrderStatus.Saved               , GE.I.CartPlus               },
            { EvraDor.E.SalesOrderStatus.Send                , GE.I.FileUpload                },
            { EvraDor.E.SalesOrderStatus.Expeding            , GE.I.TruckLoading           },
            { EvraDor.E.SalesOrderStatus.OnTheWay            , GE.I.Truck              },
            { EvraDor.E.SalesOrderStatus.Done                , GE.I.CheckCircle },
            { EvraDor.E.SalesOrderStatus.AwaitingDone        , GE.I.AddressCard         },

            { EvraDor.E.SalesOrderStatus.AwaitingErrorResolving, GE.I.Spinner },
            { EvraDor.E.SalesOrderStatus.AwaitingSendResponse,   GE.I.Spinner },
            { EvraDor.E.SalesOrderStatus.Error_NoRows, GE.I.Bug },
    };





    /// <summary>
    /// Maps each of the three invoice statuses to a glyph and a color given to the InvoiceParam
    /// constructor. Unpaid and UnpaidLate share the Coins glyph and differ only in color, 194,52,77
    /// against 207,163,33, while Paid uses CheckCircle in 50,168,82. Indexing with a status outside
    /// these keys throws KeyNotFoundException, whereas TryGetValue returns false. The two
    /// order-status maps above behave the same for their nine shared statuses, but choose different
    /// glyphs for Saved and AwaitingDone.
    /// </summary>
    public static System.Collections.Generic.Dictionary<EvraDor.E.SalesInvoiceStatus, EvraDor.Models.InvoiceParam> SalesInvoiceStatusToInvoiceParam { get; } = new System.Collections.Generic.Dictionary<EvraDor.E.SalesInvoiceStatus, EvraDor.Models.InvoiceParam>
    {
                {  EvraDor.E.SalesInvoiceStatus.Paid,         new EvraDor.Models.InvoiceParam( GE.I.CheckCircle  , System.Windows.Media.Color.FromRgb(50 , 168, 82) ) }, 
                {  EvraDor.E.SalesInvoiceStatus.Unpaid,       new EvraDor.Models.InvoiceParam( GE.I.Coins     ,          System.Windows.Media.Color.FromRgb(194, 52 , 77) ) },
                {  EvraDor.E.SalesInvoiceStatus.UnpaidLate,   new EvraDor.Models.InvoiceParam( GE.I.Coins     ,          System.Windows.Media.Color.FromRgb(207, 163, 33) ) } ,
             };


    #endregion

    #region INiti Ve modelových promìnných STÍRDN NEMÉNÈ odkazy jmen ikon a pod. na pøedmìty (skladové AV - z DB) - setøídìné 
    /// <summary>
    /// Položky filtorvání menu - dashboard, objednávky, sortiment
    /// </summary>
    public static System.Collections.Generic.List<EvraDor.ViewModels.VM_NavigationList_Item> PolozkyMenu { get; } = new System.Collections.Generic.List<EvraDor.ViewModels.VM_NavigationList_Item>()
    {
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            // Seven entries in written order: Sortiment, Objednávka, Objednávky, Faktury, Odměny,
            // Podpora and Kontakty. Each pairs a target page with a label, a tooltip and an icon
            // in one style: ABO_LightGreen over white, size 20, padding 3.
            // VM_Navigation_KonfiguraceMenu below takes its Items from this list, so it must stay
            // declared after it; declared earlier, it would read the list while it is still null.
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Sortiment  ,
            TextName = "Sortiment" ,
            TextTooltip = "ABO plný sortiment"    ,
            VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.Boxes,         IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20, IconPadding = 3}
        },
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Order  ,
            TextName = "Objednávka" ,
            TextTooltip = "Aktuální rozpracovaná objednávka"    ,
            VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.ShoppingCart,  IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20, IconPadding = 3}
        },
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Orders  ,
            TextName = "Objednávky" ,
            TextTooltip = "Seznam všech objednávek a jejich stavů"    ,
             VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.List,  IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20, IconPadding = 3}
        },
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Invoices  ,
            TextName = "Faktury" ,
            TextTooltip = "Přehled faktur, splatností a úhrad"    ,
             VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.FileInvoiceDollar,  IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20, IconPadding = 3}
        },
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Rewards  ,
            TextName = "Odměny" ,
            TextTooltip = "Přehled dosažených bodů a možnost jejich čerpání"    ,
             VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.UmbrellaBeach, IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20 , IconPadding = 3}
        },
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Support  ,
            TextName = "Podpora" ,
            TextTooltip = "Podpora prodeje prodůktů LandaTor s.r.o."    ,
             VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.Ad,  IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20 , IconPadding = 3}
        },
        new EvraDor.ViewModels.VM_NavigationList_Item()
        {
            TargetPage = EvraDor.DataModels.ApplicationPage.APP_Contacts  ,
            TextName = "Kontakty" ,
            TextTooltip = "Přehled kontakních údajů"    ,
             VM_Icon = new EvraDor.ViewModels.VM_IconList_Item() { IconColor=C.ABO_LightGreen,  IconColorDuo=C.ABO_Color_White,   IconEnum=GE.I.IdCard,  IconFont=GE.enumFontFamilyType.Duotone  , IconSize=20 , IconPadding = 3 }
        }
    };

    /// <summary>Seznam položek pouze navigaèního menu</summary>
    public static EvraDor.ViewModels.VM_NavigationList VM_Navigation_KonfiguraceMenu { get; } = new EvraDor.ViewModels.VM_NavigationList() //uchovávám z dùvodu více zobrazení a vazby na jedno shared místo
    {
        Items = PolozkyMenu,
    };



    /// <summary>
    /// Pøevodník z bool hodnotu nebo ENM pro používaní produktu na píslušný nazev obrázku s patín(el:[Bool] / enum:[string]) ... trvalý stav informace
    /// </summary>
    public static System.Collections.Generic.Dictionary<bool, EvraDor.ViewModels.VM_IconList_Item> MonthUseToVMIcon { get; } = new System.Collections.Generic.Dictionary<bool, EvraDor.ViewModels.VM_IconList_Item>
    {
            {  true ,    new EvraDor.ViewModels.VM_IconList_Item() { IconEnum=GE.I.Square, IconColor=C.ABO_MenuGreen, IconFont=GE.enumFontFamilyType.Duotone   , IconColorDuo=C.ABO_LightGreen , IconSize = 12, IconPadding=1 }  },
            {  false,    new EvraDor.ViewModels.VM_IconList_Item() { IconEnum=GE.I.Square, IconColor=C.MMU_Grey_dark, IconFont=GE.enumFontFamilyType.Duotone   , IconColorDuo=C.MMU_Grey_light , IconSize = 12, IconPadding=1 }  }
    };

    /// <summary>
    /// Pøevodník z bool hodnotu nebo ENM pro používaní produktu na píslušný nazev obrázku s patín(el:[Bool] / enum:[string]) ... trvalý stav informace
    /// </summary>
    public static System.Collections.Generic.Dictionary<bool, EvraDor.ViewModels.VM_IconList_Item> ToggleBoolToVMIcon { get; } = new System.Collections.Generic.Dictionary<bool, EvraDor.ViewModels.VM_IconList_Item>
    {
            {  false,    new EvraDor.ViewModels.VM_IconList_Item() { IconEnum=GE.I.ToggleOff, IconColor=C.MMU_Grey_dark,      IconColorDuo=C.MMU_Grey_light ,   IconFont = GE.enumFontFamilyType.Duotone  , IconSize=18, IconPadding=0} },
            {  true ,    new EvraDor.ViewModels.VM_IconList_Item() { IconEnum=GE.I.ToggleOn , IconColorDuo=C.ABO_MenuGreen , IconColor=C.ABO_LightGreen,       IconFont = GE.enumFontFamilyType.Duotone  , IconSize=18, IconPadding=0}}

    };


    /// <summary>Pøevodník enum bity velerejných filtrù - na TOOLTIP text</summary>
    public static System.Collections.Generic.Dictionary<EvraDor.E.FilterBits, string> FilterBitToToolTip { get; } = new System.Collections.Generic.Dictionary<EvraDor.E.FilterBits, string>
    {
          {EvraDor.E.FilterBits.B00, "Bodová akce" },
          {EvraDor.E.FilterBits.B01, "Cenová akce" },
          {EvraDor.E.FilterBits.B02, "Doprodej" },
          {EvraDor.E.FilterBits.B03, "" },
          {EvraDor.E.FilterBits.B04, "Novinka" },
          {EvraDor.E.FilterBits.B05, "Bez prodavače" },
          {EvraDor.E.FilterBits.B06, "Podpora v televizi" },
          {EvraDor.E.FilterBits.B07_tisk, "Podpora v tisku" },
          {EvraDor.E.FilterBits.B08_chemicky, "Chemický" },
          {EvraDor.E.FilterBits.B09, "Přírodní" },
          {EvraDor.E.FilterBits.B10, "Ekologický" },
          {EvraDor.E.FilterBits.B11_vkosiku, "Na aktuální objednávce" },
          {EvraDor.E.FilterBits.B12_skladem, "Dostupné skladem" },

    };




    /// <summary>Pøevodník enum bity filtrù - na ViewModel originálu obrázku (ENM<string>)</summary>
    public static System.Collections.Generic.Dictionary<EvraDor.E.FilterBits, EvraDor.ViewModels.VM_IconList_Item> FilterBitToVMIcon { get; } = new System.Collections.Generic.Dictionary<EvraDor.E.FilterBits, EvraDor.ViewModels.VM_IconList_Item>     //vazba ikon a pøordnìní
    {
            {  EvraDor.E.FilterBits.B00,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Exclamation         , IconColor=C.ABO_Red    ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_Img_orange  , IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B01,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Bomb                 , IconColor=C.ABO_MenuGreen ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B02,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.HourglassHalf       , IconColor=C.ABO_MenuGreen ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B03,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.QuestionCircle      , IconColor=C.ABO_MenuGreen ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B04,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Star                 , IconColor=C.MMU_Gold      ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.MMU_Gold_Light ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B05,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.UserSlash            , IconColor=C.ABO_MenuGreen ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B06,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Tv                   , IconColor=C.ABO_MenuGreen ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B07_tisk,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Newspaper      , IconColor=C.ABO_MenuGreen ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,  IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B08_chemicky,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Vial              , IconColor=C.ABO_Red       ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_Img_red ,      IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B09,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Spa                  , IconColor=C.ABO_Img_red      ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_Img_blue ,      IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B10,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Leaf                 , IconColor=C.ABO_MenuGreen      ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_LightGreen ,      IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B11_vkosiku,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.ShoppingCart       , IconColor=C.ABO_Img_red      ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_Img_blue ,      IconSize=16 , IconPadding=3 } },
            {  EvraDor.E.FilterBits.B12_skladem,   new EvraDor.ViewModels.VM_IconList_Item(){ IconEnum=GE.I.Cubes             , IconColor=C.ABO_Img_brown      ,IconFont=GE.enumFontFamilyType.Duotone  , IconColorDuo=C.ABO_Img_blue ,      IconSize=16 , IconPadding=3 } }

    };



    /// <summary>Pøevodník enum bity filtrù - na IKONU zadávanou narpímo</summary>
    public static System.Collections.Generic.Dictionary<EvraDor.E.FilterBits, GE.I> FilterBitToIcon { get; } = new System.Collections.Generic.Dictionary<EvraDor.E.FilterBits, GE.I>
    {
            { EvraDor.E.FilterBits.B00, GE.I.Exclamation },
            { EvraDor.E.FilterBits.B01, GE.I.Bomb },
            { EvraDor.E.FilterBits.B02, GE.I.HourglassHalf },
            { EvraDor.E.FilterBits.B03, GE.I.QuestionCircle },
            { EvraDor.E.FilterBits.B04, GE.I.Star },
            { EvraDor.E.FilterBits.B05, GE.I.UserSlash },
            { EvraDor.E.FilterBits.B06, GE.I.Tv },
            { EvraDor.E.FilterBits.B07_tisk, GE.I.Newspaper },
            { EvraDor.E.FilterBits.B08_chemicky, GE.I.Vial },
            { EvraDor.E.FilterBits.B09, GE.I.Spa },
            { EvraDor.E.FilterBits.B10, GE.I.Leaf },
            { EvraDor.E.FilterBits.B11_vkosiku , GE.I.ShoppingCart },
            { EvraDor.E.FilterBits.B12_skladem , GE.I.Cubes }
                         };



    #endregion




  }
}
