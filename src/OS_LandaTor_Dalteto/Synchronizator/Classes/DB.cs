/*
 * Opens and keys several SQLite databases (private, public, public sync, two individual ones and
 * an in-memory copy) and acts as the one data-access layer over them. DBSelector maps a DBType, a
 * sync or data target, or a validator mode to one of the static connections. Most queries are
 * strings joined by concatStr from the table and column constants, with identifiers quoted by edbi
 * and values by edbs, and run through dbGetDataTable or dbExecute. Schema upkeep goes through
 * SQLiteValidateTable per table definition, and WriteTable sends a DataTable's tracked changes
 * back as SQL. The other members read catalogue, category, price, order, invoice, gift and file
 * data into DataTables or view models, relying on static session fields such as idCompany,
 * idAktualObj and the mother-customer values, and on getFilesTable having cached sysfiles, so init
 * and those fields come first.
 */
using EvraDor.E;
using EvraDor.G;
using EvraDor.L;
using EvraDor.Models;
using static EvraDor.Synchronizator.Classes.SE;
using static EvraDor.Synchronizator.Classes.SG;
using EvraDor.Synchronizator.Models;
using EvraDor.ViewModels;
using Newtonsoft.Json;
using OS_LandaTor_Dalteto.G;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;

namespace OS_LandaTor_Dalteto.Synchronizator.Classes
{
    /// <summary>
    /// ⭐⭐
    /// Tady je pozice v rámci unverza. tedy má najít přístup k datům (DataTable) a k datablázovém serveru ( SQLite databáze)+ s tím veškereru práci.
    /// -Dále má definovat Syncronizační Pravidla, a s pomocí toho pak dělat syncronizaci. NTB. tohle by možná mělo přijmout varianty vstupu v podobě parametrů v závislosti
    /// na typu operace. ... struktura parametřrů by pak mohla být stejná s těmi syncronizačnímy pravidly které mají i sql kmenové oblasti... 
    /// Možnosti: 
    /// --zadám targetDB ( dodat targetDatum)---pozor sql database pak bude mní m čímte adrsu a bude mít syncronizované informace. a local DB bude mít informace v originále.
    /// --pak by se databáze připojila, analyzovala by se zkrz definici a pokud je s ní něco v nepořádku, opravila by se.
    /// </summary>
    public static class DB
    {
        private const bool cbDROP_NONEXISTING_DATABASE_ON_VALIDATE = false;

        /// <summary>
        /// tohle brané jako statistické databáze, a dílčí targety, takovou bázi má stejný obsah u klienta i u administrátora 
        /// tedy u Administrátora obžsahuje data jeho firma, u klienta tyto okazy 
        /// o každé firmě a u klienta odpovídající data o jeho firmě.
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection dbConPublic;

        /// <summary>
        /// Connection to the public sync database. connectDBs opens and keys it. DBSelector returns
        /// it for DBType.SYNC and SYNC_DBTarget.PUBLIC, and for ADMIN_INDIVIDUAL__CLIENT_PUBLIC
        /// when the activated user is not one for whom VM_APP.isLandatorUser is true.
        /// GetSQLiteConnectionSync returns it directly.
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection dbConSync_PUBLIC;
        /// <summary>
        /// In the code shown, only init assigns this, setting it to OK before the connections are
        /// opened.
        /// </summary>
        public static SyncStatusType SyncStatus { get; set; }

        /// <summary>
        /// Entry point of the data layer: resets SyncStatus, then opens the private, public and
        /// public-sync connections through connectDBs and returns that call's result. Every query
        /// helper gets its connection through DBSelector, which hands back these fields, so init
        /// must have succeeded before any other member here is used. The two individual connections
        /// also need connectAdminDBs.
        /// </summary>
        public static bool init()
        {
            SyncStatus = SyncStatusType.OK;
            if (connectDBs())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// dbConPrivate je objekt  připojení k privátní (individualizované) databázi klienta. 
        /// Tato dtatbáze je zpracována pouze na PC klienta. pokud klient nemá povolen individualizované nastavení je připojena k databázi  sync (struktura jsou tabulky, které dodává syncronizační server).
        /// Pokud je tabula z dané tabutky (tabulky)  nalezena v privátn` databázi, pak se  tabulka z  syncronizační databáze (tabulky) přenese do privátní databáze pod jménem puvodní tabulky ( tedy bež suffixu _sync
        /// po syncronizaci všachen data ze select  dbConSync budou nahrána do dbConUriverzalni
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection dbConPrivate;

        /// <summary>
        /// dbConSyncINDIVIDUAL je databáze připojení ke lyncronizační databázi, pokud je klientovo nastavení individualizováno
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection dbConSyncINDIVIDUAL;


        /// <summary>
        /// dbConData_INDIVIDUAL je databáze připojení ke data databázi, pokud je klientovo nastavení individualizováno
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection dbConData_INDIVIDUAL;

        /// <summary>
        /// dbMEMORY je databáze připojení k memory databázi.
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection dbMEMORY;



        /// <summary>
        /// WHITE HOUSE  
        /// konstants section 
        /// matching the names of eApi API and names in bar database
        /// </summary>
        #region "Konstanty ( předěláno dynamicky z databáze je tohle lepší ? )"
        /// <summary>
        /// matches the old "Celý sortiment"
        /// </summary>
        private const int IDCelysortiment = -1;
        /// <summary>
        /// The T_ constants name tables, and the dbcn… and C_… strings name their columns. Every
        /// query in the class is built from these strings through concatStr, edbi and edbs, so
        /// renaming a database column means changing its string here. Several constants share one
        /// value; evidioid, for example, is the key column of most tables. The itcn… strings are
        /// aliases given to result columns, and the itcv… strings are stored code values compared
        /// in WHERE clauses.
        /// </summary>
        private const string T_eis_product = "eis_product";
        private const string dbcnProd_IdProd = "evidioid";
        private const string dbcnProd_IdComp = "eis_companyid";
        private const string dbcnProd_IdDPH = "eis_vatcodeid";
        private const string dbcnProd_IdJednotky = "eis_unitid";
        private const string dbcnProd_Kod = "vouchernr";
        private const string dbcnProd_Nazev = "name";
        private const string dbcnProd_KsVKartonu = "package";
        private const string dbcnProd_DPC = "pricevatmst";
        private const string dbcnProd_Popis = "description";
        /// <summary>
        /// GetProducts reads several generic eis_product columns under other names: excerpt comes
        /// back as ean, nicename as masterproduct, pricelistextid as prepoctenebaleni, warranty as
        /// prirodni and variants as image. getProducts then reads those cells by the alias names,
        /// so both sides must change together.
        /// </summary>
        private const string C_eis_product_ExtId = "extid";
        private const string C_eis_product_excerpt = "excerpt";
        private const string C_eis_product_nicename = "nicename";
        private const string C_eis_product_pricelistextid = "pricelistextid";
        private const string C_eis_product_shortdescription = "shortdescription";
        private const string C_eis_product_warranty = "warranty";
        private const string C_eis_product_variants = "variants";
        private const string C_as_ean = "ean";
        private const string C_as_masterproduct = "masterproduct";
        private const string C_as_prepoctenebaleni = "prepoctenebaleni";
        private const string C_as_prirodni = "prirodni";
        private const string C_as_image = "image";
        private const string T_eis_user = "eis_user";
        /// <summary>
        /// From here on most column names are static fields rather than const. The code shown only
        /// reads them, so they act as fixed names, but unlike const they cannot appear in switch
        /// case labels.
        /// </summary>
        private static string dbcnUser_IdUser = "evidioid";
        private static string dbcnUser_IdCust = "eis_customerid";
        private static string dbcnUser_IdCont = "eis_contactid";
        private static string dbcnUser_IdComp = "eis_companyid";
        private static string dbcnUser_ExtIdUser = "extid";
        private static string dbcnUser_Login = "login";
        private static string dbcnUser_Heslo = "password";

        private const string T_eis_customer = "eis_customer";
        private static string dbcnOdb_IdComp = "eis_companyid";
        private static string dbcnOdb_IdCust = "evidioid";
        private static string dbcnOdb_Nazev = "name";
        /// <summary>
        /// IČ 
        /// </summary>
        private static string dbcnOdb_IC = "ico";
        /// <summary>
        /// DIČ
        /// </summary>
        private static string dbcnOdb_DIC = "dic";
        /// <summary>
        /// ulice
        /// </summary>
        private static string dbcnOdb_Ulice = "inv_street";
        /// <summary>
        /// město
        /// </summary>
        private static string dbcnOdb_Mesto = "inv_city";
        /// <summary>
        /// PSČ
        /// </summary>
        private static string dbcnOdb_PSC = "inv_zipcode";
        /// <summary>
        /// údaj vztahující se k DBMS (telefon  je v *_sync tabulce ve inv_phone1, v ostatních je pouze phone)
        /// </summary>
        private static string dbcnOdb_Tel = "inv_phone1";
        private static string dbcnOdb_Fax = "inv_fax";
        private static string dbcnOdb_Email = "inv_email";
        private static string dbcnOdb_Web = "inv_www";
        private static string dbcnOdb_IdWarehouse = "eis_warehouseid";

        private static string dbcnOdb_ExtIdCust = "extid";
        /// <summary>
        /// rooot information.
        /// </summary>
        private static string dbcnOdb_ExtIdCustPar = "del_company";

        private static string dbcnOdb_ExtIdCustMatka = "company";

        private static string dbcnOdb_DelNazev = "del_name";

        private static string dbcnOdb_DelUlice = "del_street";

        private static string dbcnOdb_DelMesto = "del_city";

        private static string dbcnOdb_DelPSC = "del_zipcode";

        private static string dbcnOdb_DelTel = "del_phone1";

        private static string dbcnOdb_DelFax = "del_fax";

        private static string dbcnOdb_DelEmail = "del_email";

        private const string T_eis_contact = "eis_contact";
        private static string dbcnKont_IdComp = "eis_companyid";
        private static string dbcnKont_IdCont = "evidioid";
        private static string dbcnKont_Jmeno = "surname";

        private const string T_eis_company = "eis_company";
        private static string dbcnDod_IdComp = "evidioid";
        private static string dbcnDod_Nazev = "name";
        private static string dbcnDod_IC = "ico"; //t_eis_customer
        private static string dbcnDod_DIC = "dic"; //t_eis_customer
        private static string dbcnDod_Ulice = "street";//t_eis_customer
        private static string dbcnDod_PSC = "zipcode";//t_eis_customer
        private static string dbcnDod_Mesto = "city"; //t_eis_customer
        private static string dbcnDod_Tel = "phone1";//t_eis_customer
        private static string dbcnDod_Fax = "fax";//t_eis_customer
        private static string dbcnDod_Web = "www";//t_eis_customer


        private const string T_eis_vatcode = "eis_vatcode";
        private static string dbcnProdDPH_IdDPH = "evidioid";
        private static string dbcnProdDPH_Procenta = "percent";
        private static string dbcnProdDPH_ExtId = "extid";

        private const string T_eis_unit = "eis_unit";
        private static string dbcnJednotky_IdJednotky = "evidioid";
        private static string dbcnJednotky_ExtId = "extid";

        private const string T_eis_warehouse = "eis_warehouse";
        private static string dbcnSklady_IdSkladu = "evidioid";
        private static string dbcnSklady_ExtIdSkladu = "extid";
        /// <summary>
        /// getWarehouses and getWarehousesInfo select this description column as the warehouse's
        /// display text. GetWarehouses instead reads name into Kod and description into Name.
        /// </summary>
        private static string dbcnSklady_Nazev = "description"; /////////// Na tomto místě není name!

        private const string T_eis_pricelist = "eis_pricelist";
        private static string dbcnCenik_IdComp = "eis_companyid";
        private static string dbcnCenik_IdCust = "eis_customerid";
        private static string dbcnCenik_IdProd = "eis_productid";
        private static string dbcnCenik_CenaBezDPH = "pricemst";
        private static string dbcnCenik_ExtId = "extid";

        private const string T_eis_productstatus = "eis_productstatus";
        private static string dbcnProdStat_IdProdStat = "evidioid";
        private static string dbcnProdStat_IdProd = "eis_productid";
        private static string dbcnProdStat_IdComp = "eis_companyid";
        private static string dbcnProdStat_Type = "type";


        private const string T_eis_category = "eis_category";
        private static string dbcnKat_Id = "evidioid";
        private static string dbcnKat_Name = "name";
        private static string dbcnKat_Nicename = "nicename";
        private static string dbcnKat_Url = "url";
        private static string dbcnKat_ParId = "parentcategory";
        private static string dbcnKat_Description = "description";
        private static string dbcnKat_Poradi = "order";
        private static string dbcnKat_IdComp = "eis_companyid";
        private static string dbcnKat_IdWarehouse = "eis_warehouseid";

        private const string T_eis_product_categories = "eis_product_categories";
        private static string dbcnRelProdKat_IdProd = "eis_productid";
        private static string dbcnRelProdKat_IdCat = "eis_categoryid";
        private static string dbcnRelProdKat_IdComp = "eis_companyid";

        private const string T_agb_oskalendar = "agb_oskalendar";

        private static string dbcnKalendar_Datum = "datum";
        private static string dbcnKalendar_Volno = "svatek";
        /// <summary>
        /// getDenDodani filters on the "0" value of svatek to keep only working days when it counts
        /// forward to a delivery day.
        /// </summary>
        private static string itcvKalendar_Volno_Je = "1";
        private static string itcvKalendar_Volno_Neni = "0";

        private const string T_eis_salesinvoice = "eis_salesinvoice";
        private static string dbcnFaktury_IdFaktury = "evidioid";
        private static string dbcnFaktury_IdCust = "eis_customerid";
        private static string dbcnFaktury_IdComp = "eis_companyid";
        private static string dbcnFaktury_Cislo = "vouchernr";
        private static string dbcnFaktury_Datum = "datecreated";
        private static string dbcnFaktury_HodnotaSDPH = "totalamountvatmst";
        private static string dbcnFaktury_Splatnost = "datedue";
        private static string dbcnFaktury_Stav = "status";

        private const string T_eis_eshop = "eis_eshop";
        private static string dbcnDarkyEshop_IdEshop = "evidioid";
        private static string dbcnDarkyEshop_Nazev = "name";
        private static string itcvDarkyEshop_Nazev = "OS";

        private const string T_agb_vrndarekdata = "agb_vrndarekdata";

        private static string dbcnDarkySeznam_ExtIdDarek = "extid";
        private static string dbcnDarkySeznam_ExtIdProdukt = "productextid";
        private static string dbcnDarkySeznam_Nazev = "productname";
        private static string dbcnDarkySeznam_PlatnostOd = "platnostod";
        private static string dbcnDarkySeznam_PlatnostDo = "platnostdo";
        private static string dbcnDarkySeznam_Cena = "cena";
        /// <summary>
        /// Invoice status codes as stored in eis_salesinvoice.status. getSalesInvoices compares the
        /// parsed numbers 10 and 20 directly instead of these strings, so changing a value here
        /// does not change how invoices are read.
        /// </summary>
        private static string itcvFaktury_Neuhrazena = "10";
        private static string itcvFaktury_Uhrazena = "20";
        private static string itcvFaktury_Dobropis = "30";

        private const string T_agb_osconfig = "agb_osconfig";

        private const string T_agb_vrnpodpora = "agb_vrnpodpora";

        private static string dbcnPodpora_IdPodpora = "evidioid";
        private static string dbcnPodpora_Typ = "typ";
        private static string dbcnPodpora_Nazev = "nazev";
        private static string dbcnPodpora_Datum = "datum";
        private static string itcvPodpora_TypO = "0";
        private static string itcvPodpora_TypP = "1";

        private const string T_eis_salesorder = "eis_salesorder";
        private static string dbcnObjCelaGlobal_IdObj = "eis_salesorderid";
        private static string dbcnObjCelaGlobal_IdComp = "eis_companyid";
        private static string dbcnObjCelaGlobal_IdCust = "eis_customerid";
        private static string dbcnObjCelaGlobal_Cislo = "vouchernr";
        private static string dbcnObjCelaGlobal_CenaSDPH = "totalamountvatmst";
        private static string dbcnObjCelaGlobal_Stav = "status";
        private static string dbcnObjCelaGlobal_Datum = "datecreated";
        private static string dbcnObjCelaGlobal_DodAdrNazev = "del_name";
        private static string dbcnObjCelaGlobal_DodAdrUlice = "del_street";
        private static string dbcnObjCelaGlobal_DodAdrMesto = "del_city";
        /// <summary>
        /// getSalesOrders tests the number 10 literally for the pending state; these strings are
        /// not read there.
        /// </summary>
        private static string itcvObjCelaGlobal_StavNevyrizena = "10";
        private static string itcvObjCelaGlobal_StavVyrizena = "20";

        private const string T_eis_salesorderlocal = "eis_salesorderlocal";
        private static string C_eis_salesorder_EXTID = "extid";
        private static string C_eis_salesorder_ID = "eis_salesorderlocalid";
        private static string C_eis_salesorder_VoucherNr = "vouchernr";
        private static string C_eis_salesorder_DateCreated = "datecreated";
        private static string C_eis_salesorder_Status = "status";
        private static string C_eis_salesorder_Note = "note";
        private static string C_eis_salesorder_NoteInt = "noteint";
        private static string C_eis_salesorder_ID_Delivery = "eis_termofdeliveryid";
        private static string C_eis_salesorder_ID_Payment = "eis_termofpaymentid";
        private static string C_eis_salesorder_ID_Warehouse = "eis_warehouseid";

        private static string C_eis_salesorder_EXTID_Payment = "termofpaymentextid";
        private static string C_eis_salesorder_EXTID_Delivery = "termofdeliveryextid";
        private static string C_eis_salesorder_EXTID_Warehouse = "warehouseextid";
        private static string C_eis_salesorder_EXTID_User = "userextid";
        private static string C_eis_salesorder_EXTID_DeliveryAddress = "deliveryaddressextid";
        private static string C_eis_salesorder_ID_DeliveryAddress = "eis_deliveryaddressid";

        private static string dbcnObjCela_IdComp = "eis_companyid";
        private static string dbcnObjCela_IdCust = "eis_customerid";
        private static string dbcnObjCela_Mena = "eis_currencyid";
        private static string dbcnObjCela_CenaBezDPH = "totalamountmst";
        private static string dbcnObjCela_DodNazev = "name";
        private static string dbcnObjCela_DodIC = "ico"; //firma je odběratel
        private static string dbcnObjCela_DodDIC = "dic"; //firma je odběratel
        private static string dbcnObjCela_DodUlice = "street";//firma je odběratel
        private static string dbcnObjCela_DodPSC = "zipcode";//firma je odběratel
        private static string dbcnObjCela_DodMesto = "city"; //firma je odběratel
        private static string dbcnObjCela_OdbNazev = "cus_name";
        private static string dbcnObjCela_OdbIC = "cus_ico"; //firma je toš name dodavatel
        private static string dbcnObjCela_OdbDIC = "cus_dic"; //firma je toš name dodavatel
        private static string dbcnObjCela_OdbUlice = "cus_street";//firma je toš name dodavatel
        private static string dbcnObjCela_OdbPSC = "cus_zipcode";//firma je toš name dodavatel
        private static string dbcnObjCela_OdbMesto = "cus_city"; //firma je toš name dodavatel
        private static string dbcnObjCela_DodAdrNazev = "del_name";
        private static string dbcnObjCela_DodAdrUlice = "del_street";
        private static string dbcnObjCela_DodAdrPSC = "del_zipcode";
        private static string dbcnObjCela_DodAdrMesto = "del_city";
        private static string dbcnObjCela_CenaSDPH = "totalamountvatmst";
        private static string dbcnObjCela_OdbTel = "cus_phone";
        private static string dbcnObjCela_OdbEmail = "cus_email";
        private static string dbcnObjCela_OdbCisloUctu = "cus_accountnr";
        private static string dbcnObjCela_OdbFax = "cus_fax";
        private static string dbcnObjCela_DodAdrTel = "del_phone";
        private static string dbcnObjCela_DodAdrFax = "del_fax";
        private static string dbcnObjCela_OdbCompany = "cus_company";
        private static string dbcnObjCela_OdbOddeleni = "cus_department";
        private static string dbcnObjCela_DodAdrCompany = "del_company";
        private static string dbcnObjCela_DodAdrOddeleni = "del_department";
        private static string dbcnObjCela_DodAdrEmail = "del_email";
        private static string dbcnObjCela_PoradoveCislo = "ordernr";
        private static string dbcnObjCela_DPH1 = "dph1";
        private static string dbcnObjCela_DPH2 = "dph2";
        private static string dbcnObjCela_Bodu = "boducelkem";
        private static string dbcnObjCela_ExtIdMatky = "vouchernrext";
        private static string dbcnObjCela_ExtraDate1 = "dateapproved";
        private static string dbcnObjCela_ExtraDate2 = "dateissued";
        private static string dbcnObjCela_ExtraDateTime1 = "lastupdate";
        private static string dbcnObjCela_ExtraDateTime2 = "datepay";
        private static string dbcnObjCela_ExtraDateTime3 = "datedue";
        private static string itcvObjCela_StavAktualni = "1000"; //varina 0 = odeslaná v ostatních 10 je akutální
        private static string itcvObjCela_StavUlozena = "1001"; //varina 0 = odeslaná v ostatních 10 je akutální
        private static string itcvObjCela_StavKOdeslani = "0";//varina 0 = odeslaná v ostatních 10 je akutální
        private static string itcvObjCela_StavOdeslano = "999"; //varina 0 = odeslaná v ostatních 10 je akutální
        private static string itcvObjCela_StavSmazana = "2000"; //varina 0 = odeslaná v ostatních 10 je akutální
        private static int itcvObjCela_DPH1 = 20;
        private static int itcvObjCela_DPH2 = 14;

        private const string T_eis_salesorderlinelocal = "eis_salesorderlinelocal";
        private static string dbcnObjProd_IdLine = "eis_salesorderlinelocalid";
        private static string dbcnObjProd_ObjPocet = "quantity";
        private static string dbcnObjProd_IdComp = "eis_companyid";
        private static string dbcnObjProd_IdObj = "eis_salesorderlocalid";
        private static string dbcnObjProd_IdProd = "eis_productid";
        private static string dbcnObjProd_IdUnit = "eis_unitid";
        private static string dbcnObjProd_CenaBezDPH = "unitpricemst";
        private static string dbcnObjProd_CelkCenaBezDPH = "pricemst";
        private static string dbcnObjProd_CelkCenaSDPH = "pricevatmst";
        private static string dbcnObjProd_Kod = "productname";//produkt
        private static string dbcnObjProd_Nazev = "productdescription";//produkt
        private static string dbcnObjProd_UnikatniKod = "extid";
        private static string dbcnObjProd_CisloRadku = "order";
        private static string dbcnObjProd_IdDPH = "eis_vatcodeid";
        private static string dbcnObjProd_ExtIdProd = "productextid";
        private static string dbcnObjProd_ExtIdCenik = "pricelistextid";
        private static string dbcnObjProd_ExtIdProdDPH = "vatcodeextid";
        private static string dbcnObjProd_ExtIdJednotky = "unitextid";
        private static string dbcnObjProd_PocetNedodany = "weight";
        private static string dbcnObjProd_CelkBodu = "boducelkem";

        private const string T_agb_oskontakty = "agb_oskontakty";

        private static string dbcnKontDet_StOblast = "stoblast";
        private static string dbcnKontDet_StNazev = "stnazev";
        private static string dbcnKontDet_StAdresa = "stadresa";
        private static string dbcnKontDet_StVedouci = "stvedouci";
        private static string dbcnKontDet_StTelefon = "sttelefon";
        private static string dbcnKontDet_StMobil = "stmobil";
        private static string dbcnKontDet_StFax = "stfax";
        private static string dbcnKontDet_StEmail = "stemail";
        private static string dbcnKontDet_Oz1Kod = "oz1kod";
        private static string dbcnKontDet_Oz2Kod = "oz2kod";
        private static string dbcnKontDet_Oz3Kod = "oz3kod";
        private static string dbcnKontDet_Oz4Kod = "oz4kod";
        private static string dbcnKontDet_Oz5Kod = "oz5kod";
        private static string dbcnKontDet_Oz1Jmeno = "oz1jmeno";
        private static string dbcnKontDet_Oz2Jmeno = "oz2jmeno";
        private static string dbcnKontDet_Oz3Jmeno = "oz3jmeno";
        private static string dbcnKontDet_Oz4Jmeno = "oz4jmeno";
        private static string dbcnKontDet_Oz5Jmeno = "oz5jmeno";
        private static string dbcnKontDet_Oz1Telefon = "oz1telefon";
        private static string dbcnKontDet_Oz2Telefon = "oz2telefon";
        private static string dbcnKontDet_Oz3Telefon = "oz3telefon";
        private static string dbcnKontDet_Oz4Telefon = "oz4telefon";
        private static string dbcnKontDet_Oz5Telefon = "oz5telefon";
        private static string dbcnKontDet_Oz1Email = "oz1email";
        private static string dbcnKontDet_Oz2Email = "oz2email";
        private static string dbcnKontDet_Oz3Email = "oz3email";
        private static string dbcnKontDet_Oz4Email = "oz4email";
        private static string dbcnKontDet_Oz5Email = "oz5email";
        private static string dbcnKontDet_Oz1Nazev = "oz1nazev";
        private static string dbcnKontDet_Oz2Nazev = "oz2nazev";
        private static string dbcnKontDet_Oz3Nazev = "oz3nazev";
        private static string dbcnKontDet_Oz4Nazev = "oz4nazev";
        private static string dbcnKontDet_Oz5Nazev = "oz5nazev";
        private static string dbcnKontDet_Ob1Nazev = "ob1nazev";
        private static string dbcnKontDet_Ob2Nazev = "ob2nazev";
        private static string dbcnKontDet_Ob3Nazev = "ob3nazev";
        private static string dbcnKontDet_Ob1Jmeno = "ob1jmeno";
        private static string dbcnKontDet_Ob2Jmeno = "ob2jmeno";
        private static string dbcnKontDet_Ob3Jmeno = "ob3jmeno";
        private static string dbcnKontDet_Ob1Kontakt = "ob1kontakt";
        private static string dbcnKontDet_Ob2Kontakt = "ob2kontakt";
        private static string dbcnKontDet_Ob3Kontakt = "ob3kontakt";

        private const string T_eis_termofdelivery = "eis_termofdelivery";
        private static string dbcnTermOfDel_IdTOD = "evidioid";
        private static string dbcnTermOfDel_Nazev = "name";
        private static string dbcnTermOfDel_IdComp = "eis_companyid";
        private static string dbcnTermOfDel_IdEshop = "eis_eshopid";
        private static string dbcnTermOfDel_ExtIdTOD = "extid";
        private static string itcvTermOfDel_ExtIdTODVlastni = "4";

        /// <summary>
        /// Alias names that GetProducts and the filtered getProducts give to selected columns.
        /// getProducts (the view-model builder) and prepocitejCenu read result cells by these same
        /// strings, so the alias and the reader must stay identical.
        /// </summary>
        private static string itcnObjProd_IdProd = "itcnObjProd_IdProd";
        private static string itcnObjProd_Kod = "itcnObjProd_Kod";
        private static string itcnObjProd_Nazev = "itcnObjProd_Nazev";
        private static string itcnObjProd_KsVKartonu = "itcnObjProd_KsVKartonu";
        private static string itcnObjProd_MojeCenaBezDPH = "itcnObjProd_MojeCenaBezDPH";
        private static string itcnObjProd_BoduZaKs = "itcnObjProd_BoduZaKs";
        private static string itcnObjProd_ObjPocet = "itcnObjProd_ObjPocet";
        private static string itcnObjProd_CelkCenaBezDPH = "itcnObjProd_CelkCenaBezDPH";
        private static string itcnObjProd_CelkBodu = "itcnObjProd_CelkBodu";
        private static string itcnObjProd_DPC = "itcnObjProd_DPC";
        private static string itcnObjProd_TypOCenAkce = "itcnObjProd_TypOCenAkce";
        private static string itcnObjProd_TypOBodAkce = "itcnObjProd_TypOBodAkce";
        private static string itcnObjProd_TypODoprodej = "itcnObjProd_TypODoprodej";
        private static string itcnObjProd_TypONovinka = "itcnObjProd_TypONovinka";
        private static string itcnObjProd_TypODocNedost = "itcnObjProd_TypODocNedost";
        private static string itcnObjProd_TypPTV = "itcnObjProd_TypPTV";
        private static string itcnObjProd_TypPTisk = "itcnObjProd_TypPTisk";
        private static string itcnObjProd_TypTChem = "itcnObjProd_TypTChem";
        private static string itcnObjProd_TypTPriro = "itcnObjProd_TypTPriro";
        private static string itcnObjProd_TypTEkolo = "itcnObjProd_TypTEkolo";
        private static string itcnObjProd_TypPBezProdavace = "itcnObjProd_TypPBezProdavace";
        /// <summary>
        /// Product status type codes as stored in eis_productstatus.type. The filtered getProducts
        /// joins eis_productstatus once per code (PS1…PS11), and GetProductStatuses maps the same
        /// numbers to bit positions 0–10, so a new code needs both places.
        /// </summary>
        private static string itcvObjProd_TypOCenAkce = "20";
        private static string itcvObjProd_TypOBodAkce = "10";
        private static string itcvObjProd_TypODoprodej = "30";
        private static string itcvObjProd_TypONovinka = "50";
        private static string itcvObjProd_TypODocNedost = "40";
        private static string itcvObjProd_TypPBezProdavace = "130";
        private static string itcvObjProd_TypPTV = "120";
        private static string itcvObjProd_TypPTisk = "110";
        private static string itcvObjProd_TypTChem = "210";
        private static string itcvObjProd_TypTPriro = "220";
        private static string itcvObjProd_TypTEkolo = "230";
        private static string itcnObjProd_O = "itcnObjProd_O";
        private static string itcnObjProd_P = "itcnObjProd_P";
        private static string itcnObjProd_DPH = "itcnObjProd_DPH";
        private static string itcnObjProd_ZaklCenaBD = "itcnObjProd_ZaklCenaBD";
        private static string itcnObjProd_CelkCenaSDPH = "itcnObjProd_CelkCenaSDPH";

        private static string itcnProd_ExtId = "itcnProd_ExtId";
        private static string itcnCenik_ExtId = "itcnCenik_ExtId";
        private static string itcnProdDPH_ExtId = "itcnProdDPH_ExtId";
        private static string itcnJednotky_ExtId = "itcnJednotky_ExtId";
        private static string itcnProd_IdDPH = "itcnProd_IdDPH";
        private static string itcnProd_IdJednotky = "itcnProd_IdJednotky";
        private static string itcnProd_Kod = "itcnProd_Kod";
        private static string itcnProd_Nazev = "itcnProd_Nazev";
        private static string itcnProdDPH_Procenta = "itcnProdDPH_Procenta";

        private static string itcnCenik_CenaBezDPH = "itcnCenik_CenaBezDPH";

        /// <summary>
        /// These three aliases carry the invoice alias strings. As a result, getPodpora returns its
        /// id, name and date columns under the names itcnFaktury_IdFaktury, itcnFaktury_Cislo and
        /// itcnFaktury_Datum.
        /// </summary>
        private static string itcnPodpora_IdPodpora = "itcnFaktury_IdFaktury";
        private static string itcnPodpora_Nazev = "itcnFaktury_Cislo";
        private static string itcnPodpora_Datum = "itcnFaktury_Datum";

        /// <summary>
        /// sysfiles stores attachments. objectname says which table a file belongs to, objectid
        /// names the owning row, objectattribute tells files of one object apart, and content holds
        /// the bytes. getFilesTable caches the whole table in sysFilesTable for the image and file
        /// lookups further down.
        /// </summary>
        private const string T_sysfiles = "sysfiles";
        private static string dbcnFiles_IdFile = "evidioid";
        private static string dbcnFiles_ObjectName = "objectname";
        private static string dbcnFiles_ObjectId = "objectid";
        private static string dbcnFiles_Content = "content";
        private static string dbcnFiles_FileName = "filename";
        private static string itcvFiles_ObjectName_Produkt = "eis_product";
        private static string itcnFiles_FileName = "itcnFiles_FileName";
        private static string itcnFiles_IdFile = "itcnFiles_IdFile";

        private static string itcnFaktury_IdFaktury = "itcnFaktury_IdFaktury";
        private static string itcnFaktury_Cislo = "itcnFaktury_Cislo";
        private static string itcnFaktury_Datum = "itcnFaktury_Datum";
        private static string itcnFaktury_HodnotaSDPH = "itcnFaktury_HodnotaSDPH";
        private static string itcnFaktury_Splatnost = "itcnFaktury_Splatnost";
        private static string itcnFaktury_Stav = "itcnFaktury_Stav";

        private static string itcnUser_ExtIdUser = "itcnUser_ExtIdUser";

        private static string itcnOdb_Nazev = "itcnOdb_Nazev";

        private static string itcnKont_Jmeno = "itcnKont_Jmeno";

        private static string itcnOdb_ExtIdCust = "itcnOdb_ExtIdCust";

        /// <summary>
        /// Shared session state read by the query builders. idCompany filters almost every
        /// catalogue query. idAktualObj selects the local order whose lines getProducts joins.
        /// idCustomer and idContact select the current customer and contact, and idWarehouse feeds
        /// jeProduktNaAktSklade. Apart from the defaults given here, the class reads these fields
        /// without assigning them, so callers fill them before the queries that use them.
        /// </summary>
        public static Nastaveni nastaveni;
        public static string idUser;
        public static string extIdUserAdmin = "";
        public static string idUserAdmin = "";
        public static bool isAdmin = false;
        /// <summary>
        /// getKoeficient returns this point coefficient when isAdmin is true; non-admin sessions
        /// read it from agb_vrnnastaveni instead.
        /// </summary>
        private static string BodovyKoeficient = "1";
        private static int idCustomerInit;
        public static string extIdCustomerInit;
        public static int idCustomer;
        public static int idContact;
        private static int parentCategory = 0;
        public static int idCompany = 1;
        public static string idEshop;
        /// <summary>
        /// Age window in days for getNedodaneZbozi. Lines from older orders are excluded both by
        /// the SQL date filter and by the pruning loop over the result.
        /// </summary>
        private static int nedodaneZboziDny = 15;
        /// <summary>
        /// Default external user id. getPriznaneBody and getNepriznaneBody filter point movements
        /// by whatever value this field holds at call time.
        /// </summary>
        public static string extIdUser = "b516d5f8-7489-43c3-a38e-8493c61de3c5";
        private static string extIdCustomerSingleMode = "";
        private static bool GetInvoicePDF = false;
        private static bool GetImage = false;
        public static int chosenWarehouseId;
        public static bool warehouseChosen = false;
        public static int idWarehouse;
        public static string extIdWarehouse;
        public static int idAktualObj;

        #endregion


        #region connect SynchronizationDB, createindices, accessToSyncData, GiveMeSyncTable, 
        public static bool SyncTable(PogTableInfo _Table)
        {
            return true;
        }

        /// <summary>
        /// Resolves the connection for a sync target through DBSelector, then delegates to the
        /// connection-taking WriteTable. Resolution throws for the MEMORY target, or when the app
        /// is not activated, before anything is written.
        /// </summary>
        public static bool WriteTable(ValidatorMode _mode, SYNC_DBTarget dbTarget, PogTableInfo pti)
        {
            SQLiteConnection cn = DBSelector(dbTarget);
            return WriteTable(_mode, cn, pti);
        }

        /// <summary>
        /// Same as the sync overload, for a data target. PRIVATE_ACTIVATED goes straight to the
        /// private connection without an activation check.
        /// </summary>
        public static bool WriteTable(ValidatorMode _mode, DATA_DBTarget dbTarget, PogTableInfo pti)
        {
            SQLiteConnection cn = DBSelector(dbTarget);
            return WriteTable(_mode, cn, pti);
        }

        /// <summary>
        /// Chooses the DATA_Target or SYNC_Target of pti according to _mode, so the table
        /// definition itself decides which database receives the changes.
        /// </summary>
        public static bool WriteTable(ValidatorMode _mode, PogTableInfo pti)
        {
            SQLiteConnection cn = DBSelector(_mode, pti);
            return WriteTable(_mode, cn, pti);
        }

        /// <summary>
        /// Computes the next id for a new local order as the highest stored eis_salesorderlocalid
        /// plus one, never below 6. An empty table or a NULL maximum gives 6. A maximum of 3 gives
        /// 4, which is raised to 6; a maximum of 10 gives 11. The maximum comes back as text and is
        /// parsed through Int64 before narrowing to int.
        /// </summary>
        public static int GetNextLocalOrderId(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", "MAX(", edbi(C_eis_salesorder_ID), ") ", " FROM ", edbi(T_eis_salesorderlocal));
            if (tab.Rows.Count == 0)
            {
                return 6;
            }
            if (tab.Rows[0][0].ToString() == "")
            {
                return 6;
            }
            int newId = (int)Convert.ToInt64(tab.Rows[0][0].ToString());
            newId++;
            if (newId < 6)
            {
                newId = 6;
            }
            return newId;
        }

        private static string getTextCislo(int cislo)
        {
            return "A";
        }

        /// <summary>
        /// Inserts one row into eis_salesorderlocal using the order's own LocalId, so the caller
        /// supplies the id, for example from GetNextLocalOrderId. Every value goes through edbs as
        /// a quoted string, numeric ones included; SQLite's column affinity stores '5' in an
        /// INTEGER column as the number 5. Enum fields are written as their integer values, for
        /// example ((int)Status).ToString(). DateCreated is not part of this insert;
        /// UpdateLocalOrder is where it gets written. The method returns true, and failures surface
        /// as exceptions from the command.
        /// </summary>
        public static bool CreateLocalOrder(eis_salesorder _order, DBType dbType, bool budeDarek)
        {
            dbExecute(dbType, "INSERT INTO ", T_eis_salesorderlocal, " (",
                C_eis_salesorder_ID, ", ",
                C_eis_salesorder_VoucherNr, ", ",
                C_eis_salesorder_Status, ", ",
                C_eis_salesorder_Note, ", ",
                C_eis_salesorder_NoteInt, ", ",
                C_eis_salesorder_EXTID, ", ",
                C_eis_salesorder_EXTID_Warehouse, ", ",
                C_eis_salesorder_EXTID_Delivery, ", ",
                C_eis_salesorder_EXTID_Payment, ", ",
                C_eis_salesorder_EXTID_DeliveryAddress, ", ",
                C_eis_salesorder_ID_DeliveryAddress, ", ",
                C_eis_salesorder_ID_Payment, ", ",
                C_eis_salesorder_ID_Delivery, ", ",
                C_eis_salesorder_ID_Warehouse,
                ") VALUES ( ",
                edbs(_order.LocalId.ToString()), ", ",
                edbs(_order.VoucherNr), ", ",
                edbs(((int)_order.Status).ToString()), ", ",
                edbs(_order.Note), ", ",
                edbs(_order.NoteInt), ", ",
                edbs(_order.ExtId), ", ",
                edbs(_order.ExtId_Warehouse), ", ",
                edbs(_order.ExtId_Delivery), ", ",
                edbs(_order.ExtId_Payment), ", ",
                edbs(_order.ExtId_DeliveryAddress), ", ",
                edbs(_order.ID_DeliveryAddress.ToString()), ", ",
                edbs(((int)_order.Payment).ToString()), ", ",
                edbs(((int)_order.Delivery).ToString()), ", ",
                edbs(((int)_order.Warehouse).ToString()),
                ")");
            return true;
        }

        /// <summary>
        /// Reads every local order back into view objects. Cells are read by position, so the
        /// SELECT list must keep the order that dr[0]…dr[13] expect; a new column has to go in at
        /// the same position in both places. The integer cells go through Convert.ToInt32, which
        /// throws for a NULL cell. A NULL id, status, delivery address, payment, delivery or
        /// warehouse in any row therefore fails the whole call.
        /// </summary>
        public static ObservableCollection<eis_salesorder> GetLocalOrders(DBType dbType)
        {
            DataTable table = dbGetDataTable(dbType, "SELECT ",
                C_eis_salesorder_ID, ", ",
                C_eis_salesorder_VoucherNr, ", ",
                C_eis_salesorder_Status, ", ",
                C_eis_salesorder_Note, ", ",
                C_eis_salesorder_NoteInt, ", ",
                C_eis_salesorder_EXTID, ", ",
                C_eis_salesorder_EXTID_Warehouse, ", ",
                C_eis_salesorder_EXTID_Delivery, ", ",
                C_eis_salesorder_EXTID_Payment, ", ",
                C_eis_salesorder_EXTID_DeliveryAddress, ", ",
                C_eis_salesorder_ID_DeliveryAddress, ", ",
                C_eis_salesorder_ID_Payment, ", ",
                C_eis_salesorder_ID_Delivery, ", ",
                C_eis_salesorder_ID_Warehouse,
                " FROM ", edbi(T_eis_salesorderlocal));
            ObservableCollection<eis_salesorder> ret = new ObservableCollection<eis_salesorder>();
            foreach (DataRow dr in table.Rows)
            {
                int localId = Convert.ToInt32(dr[0]);
                eis_salesorder order = new eis_salesorder();
                order.LocalId = localId;
                order.VoucherNr = dr[1].ToString();
                order.Status = (SalesOrderStatus)Convert.ToInt32(dr[2]);
                order.Note = dr[3].ToString();
                order.NoteInt = dr[4].ToString();
                order.ExtId = dr[5].ToString();
                order.ExtId_Warehouse = dr[6].ToString();
                order.ExtId_Delivery = dr[7].ToString();
                order.ExtId_Payment = dr[8].ToString();
                order.ExtId_DeliveryAddress = dr[9].ToString();
                order.ID_DeliveryAddress = Convert.ToInt32(dr[10]);
                order.Payment = (SalesOrderPayment)Convert.ToInt32(dr[11]);
                order.Delivery = (SalesOrderDelivery)Convert.ToInt32(dr[12]);
                // C# enum casts accept any integer, so a stored warehouse, payment or delivery
                // number with no named member still becomes an enum value instead of failing.
                order.Warehouse = (Warehouse)Convert.ToInt32(dr[13]);
                ret.Add(order);
            }
            return ret;
        }

        /// <summary>
        /// Rewrites the editable fields of the row whose eis_salesorderlocalid equals LocalId;
        /// LocalId is inserted unquoted as an integer. The delivery-address fields and the
        /// warehouse id are not in the SET list, so they keep the values CreateLocalOrder wrote.
        /// DateCreated is stored as DateTime.ToString(), so its text format follows the current
        /// culture of the machine. The method returns true unless the command throws.
        /// </summary>
        public static bool UpdateLocalOrder(eis_salesorder _order, DBType dbType)
        {
            dbExecute(dbType, "UPDATE ", T_eis_salesorderlocal, " SET ",
                C_eis_salesorder_Note, " = ", edbs(_order.Note), ", ",
                C_eis_salesorder_NoteInt, " = ", edbs(_order.NoteInt), ", ",
                C_eis_salesorder_Status, " = ", edbs(((int)_order.Status).ToString()), ", ",
                C_eis_salesorder_VoucherNr, " = ", edbs(_order.VoucherNr), ", ",
                C_eis_salesorder_EXTID, " = ", edbs(_order.ExtId), ", ",
                C_eis_salesorder_EXTID_Warehouse, " = ", edbs(_order.ExtId_Warehouse), ", ",
                C_eis_salesorder_EXTID_Delivery, " = ", edbs(_order.ExtId_Delivery), ", ",
                C_eis_salesorder_EXTID_Payment, " = ", edbs(_order.ExtId_Payment), ", ",
                C_eis_salesorder_ID_Payment, " = ", edbs(((int)_order.Payment).ToString()), ", ",
                C_eis_salesorder_ID_Delivery, " = ", edbs(((int)_order.Delivery).ToString()), ", ",
                C_eis_salesorder_DateCreated, " = ", edbs(_order.DateCreated.ToString()),
                " WHERE ", C_eis_salesorder_ID, " = ", _order.LocalId.ToString());
            return true;
        }

        /// <summary>
        /// zapíše změny v tabulce (přidané, smazané a upravené řádky) do databáze
        /// </summary>
        public static bool WriteTable(ValidatorMode _mode, SQLiteConnection cn, PogTableInfo pti)
        {
            // Turns the pending changes of pti's DataTable (DATA or SYNC side, per _mode) into SQL
            // on cn. Deleted rows become one DELETE … IN (…), added rows become INSERT OR IGNORE
            // statements, and modified rows become one UPDATE each. Row states come from DataTable
            // change tracking, so AcceptChanges must not run before this; the method does not call
            // it either. It returns false on any exception. Statements already run stay applied,
            // because only the insert batches use a transaction.
            DataTable table;
            string primaryKey = "";
            Dictionary<string, int> columnNames;
            Dictionary<int, PogTableColumn> columnInfos;
            // _mode picks the DATA or SYNC side of the table definition. Each side carries its own
            // DataTable, key name and column maps, and any other mode throws before SQL is built.
            switch (_mode)
            {
                case ValidatorMode.DATA:
                    table = pti.DATA.DataTable;
                    primaryKey = pti.DATA.PrimaryKeyName();
                    columnNames = pti.DATA.ColumnNames;
                    columnInfos = pti.DATA.ColumnInfos;
                    break;
                case ValidatorMode.SYNC:
                    table = pti.SYNC.DataTable;
                    primaryKey = pti.SYNC.PrimaryKeyName();
                    columnNames = pti.SYNC.ColumnNames;
                    columnInfos = pti.SYNC.ColumnInfos;
                    break;
                default:
                    throw new Exception("Unexpected Exception 2");
            }
            // prefix is placed in front of the insert and update scripts and is also sent as its
            // own command before each insert batch; here it is an empty string.
            string prefix = "";
            try
            {
                // deletedKeys maps each distinct key text to its parameter index. insertBlobs and
                // updateBlobs collect the byte arrays that ColumnSQLStringbyDataType turns into
                // @blobN parameters, with one dictionary per script so the names stay unique
                // within it.
                Dictionary<string, int> deletedKeys = new Dictionary<string, int>();
                Dictionary<string, byte[]> insertBlobs = new Dictionary<string, byte[]>();
                Dictionary<string, byte[]> updateBlobs = new Dictionary<string, byte[]>();
                StringBuilder inserts = new StringBuilder();
                StringBuilder updates = new StringBuilder();
                StringBuilder deletes = new StringBuilder();
                // The DELETE statement is started up front but used only once a deleted row sets
                // noDeletes to false. Table and key names go in backquotes, which SQLite accepts
                // as identifier quotes.
                deletes.Append("DELETE FROM `" + pti.TableName + "` where `" + primaryKey + "` in (");
                bool noDeletes = true;
                bool noInserts = true;
                bool noUpdates = true;
                // Added rows are sent in batches. batchCount rises before the check, so the first
                // flush happens at the 101st added row and carries the first 100 INSERTs. The
                // counter then restarts at 0 without counting the row that triggered the flush, so
                // later flushes carry 101 statements each. Whatever remains after the loop goes
                // out in the final insert script.
                int batchSize = 100;
                int batchCount = 0;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        batchCount++;
                        if (batchCount > batchSize)
                        {
                            batchCount = 0;
                            SQLiteCommand batchCmd = cn.CreateCommand();
                            batchCmd.CommandText = prefix;
                            batchCmd.ExecuteNonQuery();
                            string batchSql = inserts.ToString();
                            if (batchSql.Length > 0)
                            {
                                // A batch runs inside its own transaction so its inserts are
                                // committed together. The blob parameters bound are the entries
                                // collected in insertBlobs so far.
                                SQLiteTransaction transaction = cn.BeginTransaction();
                                batchCmd.CommandText = batchSql;
                                foreach (KeyValuePair<string, byte[]> blob in insertBlobs)
                                {
                                    batchCmd.Parameters.Add(blob.Key, DbType.Binary, 20).Value = blob.Value;
                                }
                                batchCmd.ExecuteNonQuery();
                                batchCmd = cn.CreateCommand();
                                transaction.Commit();
                            }
                            inserts = new StringBuilder();
                        }
                        // INSERT OR IGNORE makes SQLite skip a row that would break a uniqueness
                        // constraint, such as the unique indexes created by checkIndex, instead of
                        // failing the whole script.
                        inserts.Append("INSERT OR IGNORE INTO `" + pti.TableName + "` (");
                        bool firstColumn = true;
                        foreach (KeyValuePair<string, int> column in columnNames)
                        {
                            // In DATA mode the primary key column is left out of both the column
                            // list and the value list, so SQLite assigns it; an int(11) DATA key
                            // is created as INTEGER PRIMARY KEY AUTOINCREMENT. In SYNC mode the
                            // key from the source row is written as it is. Both loops must use the
                            // same condition to keep names and values aligned.
                            if (column.Key != primaryKey || _mode != ValidatorMode.DATA)
                            {
                                if (!firstColumn)
                                {
                                    inserts.Append(",");
                                }
                                firstColumn = false;
                                inserts.Append("`");
                                inserts.Append(column.Key);
                                inserts.Append("`");
                            }
                        }
                        inserts.Append(") VALUES (");
                        firstColumn = true;
                        foreach (KeyValuePair<string, int> column in columnNames)
                        {
                            if (column.Key != primaryKey || _mode != ValidatorMode.DATA)
                            {
                                if (!firstColumn)
                                {
                                    inserts.Append(",");
                                }
                                firstColumn = false;
                                // Values are rendered by the column's declared type, looked up
                                // through the column's index in ColumnNames. Current is the only
                                // version an Added row has.
                                string dataType = columnInfos[column.Value].ColumnDataType.ToLower();
                                inserts.Append(ColumnSQLStringbyDataType(dataType, row, column.Key, DataRowVersion.Current, ref insertBlobs));
                            }
                        }
                        inserts.Append(");");
                        noInserts = false;
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row has no Current version, so its key must be read from
                        // Original; reading the default version would throw.
                        string key = row[primaryKey, DataRowVersion.Original].ToString();
                        // An empty key is recorded as the marker "null" and later becomes an extra
                        // "or key is null" condition, because neither = nor IN ever matches NULL
                        // in SQL.
                        if (key.Trim().Length == 0)
                        {
                            key = "null";
                        }
                        // Each key goes into the IN list only once, as the parameter @del<n>, even
                        // if several deleted rows carry it.
                        if (!deletedKeys.ContainsKey(key))
                        {
                            deletedKeys.Add(key, deletedKeys.Count);
                            if (!noDeletes)
                            {
                                deletes.Append(",");
                            }
                            noDeletes = false;
                            // Non-null keys go in as parameters. Two deleted rows with keys 7 and
                            // 9 give "in (@del0,@del1)", bound to the text values "7" and "9"; a
                            // repeated key reuses its existing entry.
                            deletes.Append(key == "null" ? "null" : "@del" + deletedKeys[key]);
                        }
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        // Every column, the key included, is set to its Current value, and the row
                        // is located by the key's Original value. A primary key changed in the
                        // DataTable is therefore carried over to the stored row.
                        updates.Append("UPDATE `" + pti.TableName + "` set ");
                        bool firstColumn = true;
                        foreach (KeyValuePair<string, int> column in columnNames)
                        {
                            if (!firstColumn)
                            {
                                updates.Append(",");
                            }
                            firstColumn = false;
                            updates.Append("`");
                            updates.Append(column.Key);
                            updates.Append("`");
                            updates.Append("=");
                            string dataType = columnInfos[column.Value].ColumnDataType.ToLower();
                            updates.Append(ColumnSQLStringbyDataType(dataType, row, column.Key, DataRowVersion.Current, ref updateBlobs));
                        }
                        updates.Append(" where `" + primaryKey + "` = ");
                        // The key value in the WHERE clause is formatted with the key column's own
                        // declared type, taken from the same column maps.
                        string keyDataType = columnInfos[columnNames[primaryKey]].ColumnDataType.ToLower();
                        updates.Append(ColumnSQLStringbyDataType(keyDataType, row, primaryKey, DataRowVersion.Original, ref updateBlobs));
                        updates.Append(";");
                        noUpdates = false;
                    }
                }
                // When only the NULL marker was collected, the list reads "in (null)" and matches
                // nothing, so the added "or … is null" clause does the deleting.
                deletes.Append(")");
                if (deletedKeys.ContainsKey("null"))
                {
                    deletes.Append(" or " + primaryKey + " is null");
                }
                deletes.Append(";");
                string deleteSql = "";
                string insertSql = "";
                string updateSql = "";
                // A script is used only if at least one row produced it. The three scripts then
                // run in the order delete, insert, update.
                if (!noDeletes)
                {
                    deleteSql = deletes.ToString();
                }
                if (!noInserts)
                {
                    insertSql = prefix + inserts.ToString();
                }
                if (!noUpdates)
                {
                    updateSql = prefix + updates.ToString();
                }
                // A fresh command is created after each script so that one script's parameters are
                // not bound to the next one.
                SQLiteCommand cmd = cn.CreateCommand();
                if (deleteSql.Length > 0)
                {
                    cmd.CommandText = deleteSql;
                    foreach (KeyValuePair<string, int> deletedKey in deletedKeys)
                    {
                        if (deletedKey.Key != "null")
                            cmd.Parameters.AddWithValue("@del" + deletedKey.Value, deletedKey.Key);
                    }
                    cmd.ExecuteNonQuery();
                    cmd = cn.CreateCommand();
                }
                if (insertSql.Length > 0)
                {
                    cmd.CommandText = insertSql;
                    foreach (KeyValuePair<string, byte[]> blob in insertBlobs)
                    {
                        cmd.Parameters.Add(blob.Key, DbType.Binary, 20).Value = blob.Value;
                    }
                    cmd.ExecuteNonQuery();
                    cmd = cn.CreateCommand();
                }
                if (updateSql.Length > 0)
                {
                    cmd.CommandText = updateSql;
                    foreach (KeyValuePair<string, byte[]> blob in updateBlobs)
                    {
                        cmd.Parameters.Add(blob.Key, DbType.Binary, 20).Value = blob.Value;
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                // Any exception ends in false without saying which statement failed: a missing
                // entry in the column maps, a failed statement, or a blob cast.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes the public database readable on the private connection under the alias PUB. It
        /// attaches an empty in-memory database as PUB, then copies the public main database into
        /// it with the SQLite backup API, all pages in one step (-1). The result is a snapshot:
        /// later writes to the public file do not appear in PUB. A second call before
        /// DetachPublicFromPrivate fails because the alias is taken, and the failure is rethrown as
        /// a new Exception with the original message appended.
        /// </summary>
        public static void AttachPublicToPrivate()
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(dbConPrivate);
                cmd.CommandText = "ATTACH DATABASE ':memory:' AS PUB;";
                cmd.ExecuteNonQuery();
                dbConPublic.BackupDatabase(dbConPrivate, "PUB", "main", -1, null, 0);
            }
            catch (Exception ex)
            {
                throw new Exception("Nelze p5ipojit PUBLIC datab8yi do PRIVATE " + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for the individual data database under the alias IND, copied from
        /// dbConData_INDIVIDUAL. connectAdminDBs must have opened that connection first.
        /// </summary>
        public static void AttachIndividualToPrivate()
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(dbConPrivate);
                cmd.CommandText = "ATTACH DATABASE ':memory:' AS IND;";
                cmd.ExecuteNonQuery();
                dbConData_INDIVIDUAL.BackupDatabase(dbConPrivate, "IND", "main", -1, null, 0);
            }
            catch (Exception ex)
            {
                throw new Exception("Nelze p5ipojit PUBLIC datab8yi do PRIVATE " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the PUB alias together with its in-memory copy; it throws if PUB is not
        /// attached.
        /// </summary>
        public static void DetachPublicFromPrivate()
        {
            SQLiteCommand cmd = new SQLiteCommand(dbConPrivate);
            cmd.CommandText = "DETACH DATABASE PUB;";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Renders one cell as a SQL literal for WriteTable, chosen by the column's declared type
        /// in lower case. For int, empty text gives null and anything else is emitted raw. For
        /// decimal, a comma becomes a dot, so "12,5" turns into 12.5. date and datetime are
        /// reformatted to yyyy-MM-dd or yyyy-MM-dd HH:mm:ss and quoted. varchar, text and any
        /// unknown type are quoted with single quotes doubled, so it's becomes 'it''s'. blob values
        /// become parameters instead of inline text.
        /// </summary>
        public static string ColumnSQLStringbyDataType(string sColumnType, DataRow dr, string columnname, DataRowVersion drv, ref Dictionary<string, byte[]> _Blobs)
        {
            StringBuilder sb = new StringBuilder();
            string value;
            switch (sColumnType)
            {
                case "int":
                    // A DBNull cell has empty text, so a NULL integer stays NULL instead of
                    // turning into 0; the decimal branch below works the same way.
                    value = dr[columnname, drv].ToString().Trim();
                    if (value.Length == 0)
                    {
                        sb.Append("null");
                    }
                    else
                    {
                        sb.Append(dr[columnname, drv]);
                    }
                    break;
                case "decimal":
                    value = dr[columnname, drv].ToString().Replace(',', '.');
                    if (value.Length == 0)
                    {
                        sb.Append("null");
                    }
                    else
                    {
                        sb.Append(value);
                    }
                    break;
                case "date":
                    // The cell text, the two fallback strings and the output pattern all go to
                    // SGU.formatDateTimeFromEvidio2Custom. The result is always wrapped in quotes,
                    // so an empty result becomes '' rather than NULL.
                    string date = EvraDor.Synchronizator.Classes.SGU.formatDateTimeFromEvidio2Custom(dr[columnname, drv].ToString(), "1.1.0001 0:00:00", "0001-01-01", "{0:yyyy-MM-dd}");
                    sb.Append("'");
                    sb.Append(date);
                    sb.Append("'");
                    break;
                case "datetime":
                    string dateTime = EvraDor.Synchronizator.Classes.SGU.formatDateTimeFromEvidio2Custom(dr[columnname, drv].ToString(), "1.1.0001 0:00:00", "0001-01-01 00:00:00", "{0:yyyy-MM-dd HH:mm:ss}");
                    sb.Append("'");
                    sb.Append(dateTime);
                    sb.Append("'");
                    break;
                case "varchar":
                case "text":
                    sb.Append("'");
                    sb.Append(dr[columnname, drv].ToString().Replace("'", "''"));
                    sb.Append("'");
                    break;
                case "blob":
                    // Blobs become named parameters: the name is @blob plus the dictionary's
                    // current count, so the first blob is @blob0 and the next @blob1, and the
                    // bytes are stored under that name for WriteTable to bind. The cell is read
                    // without a version argument, which for Added and Modified rows gives the
                    // Current value. A DBNull cell fails the byte[] cast.
                    string blobName = "@blob" + _Blobs.Count.ToString();
                    sb.Append(blobName);
                    _Blobs.Add(blobName, (byte[])dr[columnname]);
                    break;
                default:
                    sb.Append("'");
                    sb.Append(dr[columnname, drv].ToString().Replace("'", "''"));
                    sb.Append("'");
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Resolves the data target to a connection and reads the whole table from it; null comes
        /// back on any failure.
        /// </summary>
        public static DataTable ReadTable(DATA_DBTarget _target, string sTableName)
        {
            return ReadTable(DBSelector(_target), sTableName);
        }

        /// <summary>
        /// Resolves the sync target to a connection and reads the whole table from it; null comes
        /// back on any failure.
        /// </summary>
        public static DataTable ReadTable(SYNC_DBTarget _target, string sTableName)
        {
            return ReadTable(DBSelector(_target), sTableName);
        }

        /// <summary>
        /// Loads a whole table with SELECT *. The table name sits in single quotes, which SQLite
        /// accepts as an identifier in this position, so the name must not contain a quote. Any
        /// failure returns null, from a missing table to a closed connection, so callers must test
        /// for null instead of catching.
        /// </summary>
        public static DataTable ReadTable(SQLiteConnection cn, string sTableName)
        {
            try
            {
                SQLiteDataAdapter da = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM '" + sTableName + "'", cn));
                DataSet dts = new DataSet();
                try
                {
                    da.Fill(dts);
                    return dts.Tables[0];
                }
                catch (Exception)
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static int ValidateDbs()
        {
            return 0;
        }

        /// <summary>
        /// First validation step. It looks for the table in sqlite_master on the connection chosen
        /// by _mode and, if the table is missing, creates it with only the primary key column; the
        /// next step adds the rest. A key type of int(11) is created as INTEGER PRIMARY KEY
        /// AUTOINCREMENT, because SQLite allows AUTOINCREMENT only on a column declared exactly
        /// INTEGER PRIMARY KEY. Any other key type is used verbatim. The method returns 1 when it
        /// created a table and 0 otherwise, and leaves the last statement in SQL for error text.
        /// </summary>
        private static int SQLiteValidateTable_CreateTableIfNotExist(ValidatorMode _mode, PogTableInfo pti, ref string SQL)
        {
            SQLiteConnection cn = null;
            string primaryKey = "";
            string primaryKeyType = "";
            switch (_mode)
            {
                case ValidatorMode.DATA:
                    cn = DBSelector(pti.DATA_Target);
                    primaryKey = pti.DBISPrimaryKeyName();
                    primaryKeyType = pti.DBISPrimaryKeyDataTypeAndFormat();
                    break;
                case ValidatorMode.SYNC:
                    cn = DBSelector(pti.SYNC_Target);
                    primaryKey = pti.DBSyncPrimaryKeyName();
                    primaryKeyType = pti.DBSyncPrimaryKeyDataTypeAndFormat();
                    break;
            }
            int changes = 0;
            // sqlite_master is the catalog table in which SQLite keeps its schema. The table name
            // is embedded between single quotes, so it must not contain a quote.
            SQL = "SELECT name FROM sqlite_master WHERE type='table' AND name='" + pti.TableName + "'";
            bool exists = false;
            SQLiteCommand cmd = new SQLiteCommand(SQL, cn);
            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                exists = true;
            }
            reader.Close();
            if (!exists)
            {
                changes++;
                if (primaryKeyType == "int(11)")
                {
                    SQL = "CREATE TABLE `" + pti.TableName + "` ( `" + primaryKey + "` INTEGER PRIMARY KEY AUTOINCREMENT);";
                }
                else
                {
                    SQL = "CREATE TABLE `" + pti.TableName + "` ( `" + primaryKey + "` " + primaryKeyType + " PRIMARY KEY);";
                }
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
            return changes;
        }

        private static Dictionary<string, string> SQLiteValidateTable_GetExistingColumnsOfTable(ValidatorMode _mode, ref string SQL, PogTableInfo pti)
        {
            SQL = "pragma table_info('" + pti.Table.ToString() + "')";
            SQLiteConnection cn = DBSelector(_mode, pti);
            SQLiteDataReader reader = new SQLiteCommand(SQL, cn).ExecuteReader();
            Dictionary<string, string> columns = new Dictionary<string, string>();
            while (reader.Read())
            {
                string columnName = reader["name"].ToString().Trim();
                string columnType = reader["type"].ToString().Trim();
                if (!columns.ContainsKey(columnName))
                {
                    columns.Add(columnName, columnType);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            reader.Close();
            return columns;
        }

        /// <summary>
        /// Second validation step. The table is dropped and recreated when an existing column's
        /// declared type differs from the definition's DataType+Format, or when the table holds a
        /// column the definition lacks. The only tolerated difference is INTEGER against int(11),
        /// the form in which the key column was created. Recreating loses every stored row.
        /// Afterwards each defined column still missing is added with ALTER TABLE ADD, and the
        /// return value counts only those additions.
        /// </summary>
        private static int SQLiteValidateTable_AddColumnsIfNotExistDropAndRecreateDatabaseIfExistWithDifferentDatatypeOrColumnsForDelete(ValidatorMode _mode, ref string SQL, PogTableInfo _tableInfo)
        {
            int added = 0;
            Dictionary<string, string> existingColumns = SQLiteValidateTable_GetExistingColumnsOfTable(_mode, ref SQL, _tableInfo);
            bool recreate = false;
            Dictionary<int, PogTableColumn> columnInfos = new Dictionary<int, PogTableColumn>();
            Dictionary<string, int> columnNames = new Dictionary<string, int>();
            if (_mode == ValidatorMode.SYNC)
            {
                columnInfos = _tableInfo.SYNC.ColumnInfos;
                columnNames = _tableInfo.SYNC.ColumnNames;
            }
            else
            {
                columnInfos = _tableInfo.DATA.ColumnInfos;
                columnNames = _tableInfo.DATA.ColumnNames;
            }
            foreach (PogTableColumn column in columnInfos.Values)
            {
                string columnName = column.ColumnName;
                string columnType = column.ColumnDataType + column.ColumnDataFormat;
                // Example: a defined name varchar(50) against an existing name text triggers
                // recreation, while a defined id int(11) against an existing id INTEGER does not.
                if (existingColumns.ContainsKey(columnName) && existingColumns[columnName] != columnType)
                {
                    if (existingColumns[columnName] != "INTEGER" || columnType != "int(11)")
                    {
                        recreate = true;
                        break;
                    }
                }
            }
            if (!recreate)
            {
                foreach (string existingName in existingColumns.Keys)
                {
                    if (!columnNames.ContainsKey(existingName))
                    {
                        recreate = true;
                        break;
                    }
                }
            }
            if (recreate)
            {
                // DropAndCreateTable resets existingColumns to the key column alone, so the loop
                // below adds every other column of the definition again.
                SQLiteValidateTable_DropAndCreateTable(_mode, _tableInfo, ref SQL, ref existingColumns);
            }
            SQLiteConnection cn = DBSelector(_mode, _tableInfo);
            foreach (PogTableColumn column in columnInfos.Values)
            {
                string columnName = column.ColumnName;
                string columnType = column.ColumnDataType + column.ColumnDataFormat;
                if (!existingColumns.ContainsKey(columnName))
                {
                    added++;
                    // Columns are appended with their declared type text; rows already in the
                    // table get NULL in a new column.
                    SQL = "ALTER TABLE `" + _tableInfo.TableName + "` ADD `" + columnName + "` " + columnType + ";";
                    new SQLiteCommand(SQL, cn).ExecuteNonQuery();
                }
            }
            return added;
        }

        /// <summary>
        /// Drops and recreates the table with only its key column, using the same key rules as the
        /// create-if-missing step. It then replaces the caller's column map with just the key and
        /// its type, and always returns 1.
        /// </summary>
        private static int SQLiteValidateTable_DropAndCreateTable(ValidatorMode _mode, PogTableInfo pti, ref string SQL, ref Dictionary<string, string> ExistingColumns)
        {
            string primaryKeyType = "";
            string primaryKey = "";
            switch (_mode)
            {
                case ValidatorMode.DATA:
                    primaryKey = pti.DBISPrimaryKeyName();
                    primaryKeyType = pti.DBISPrimaryKeyDataTypeAndFormat();
                    break;
                case ValidatorMode.SYNC:
                    primaryKey = pti.DBSyncPrimaryKeyName();
                    primaryKeyType = pti.DBSyncPrimaryKeyDataTypeAndFormat();
                    break;
            }
            int changes = 0;
            changes++;
            if (primaryKeyType == "int(11)")
            {
                // Both statements go in one command text; System.Data.SQLite runs them in sequence
                // on ExecuteNonQuery.
                SQL = "DROP TABLE `" + pti.TableName + "`;CREATE TABLE `" + pti.TableName + "` ( `" + primaryKey + "` INTEGER PRIMARY KEY AUTOINCREMENT);";
            }
            else
            {
                SQL = "DROP TABLE `" + pti.TableName + "`;CREATE TABLE `" + pti.TableName + "` ( `" + primaryKey + "` " + primaryKeyType + " PRIMARY KEY);";
            }
            SQLiteConnection cn = DBSelector(_mode, pti);
            new SQLiteCommand(SQL, cn).ExecuteNonQuery();
            ExistingColumns = new Dictionary<string, string>();
            ExistingColumns.Add(primaryKey, primaryKeyType);
            return changes;
        }

        public static Dictionary<string, bool> getIndexes(ValidatorMode _mode, PogTableInfo pti)
        {
            Dictionary<string, bool> indexes = new Dictionary<string, bool>();
            foreach (DataRow row in dbGetDataTable(DBSelector(_mode, pti), "PRAGMA INDEX_LIST('" + pti.TableName + "')").Rows)
            {
                indexes.Add(row[1].ToString(), false);
            }
            return indexes;
        }

        /// <summary>
        /// Validates one table on the database picked by _mode: create it if missing, align its
        /// columns (which may drop its data), then make sure the expected unique indexes exist. The
        /// return value counts the created table and the added columns; created indexes are not
        /// counted. Any exception is rethrown as a new Exception with "Neznama chyba" and the
        /// original message, so the original type and stack trace are lost.
        /// </summary>
        public static int SQLiteValidateTable(ValidatorMode _mode, PogTableInfo _tableInfo)
        {
            int changes = 0;
            string SQL = "";
            try
            {
                changes += SQLiteValidateTable_CreateTableIfNotExist(_mode, _tableInfo, ref SQL);
                changes += SQLiteValidateTable_AddColumnsIfNotExistDropAndRecreateDatabaseIfExistWithDifferentDatatypeOrColumnsForDelete(_mode, ref SQL, _tableInfo);
                Dictionary<string, bool> indexes = getIndexes(_mode, _tableInfo);
                if (ValidatorMode.SYNC == _mode)
                {
                    // Sync tables get unique indexes on evidioid and on isid, so both columns must
                    // exist in every sync table definition or CREATE INDEX fails.
                    checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + dbcnProd_IdProd, dbcnProd_IdProd, indexes);
                    checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + "isid", "isid", indexes);
                }
                else if (_mode == ValidatorMode.DATA)
                {
                    // Data tables get a unique index on the column named after the table plus "id"
                    // (for example eis_pricelistid). They also get one on evidioid, except the
                    // listed local tables, and one on extid, except the listed configuration,
                    // calendar and file tables.
                    checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + "id", _tableInfo.TableName + "id", indexes);
                    if (_tableInfo.TableName != "eis_salesorderlocal" && _tableInfo.TableName != "eis_salesorderlinelocal" && _tableInfo.TableName != "agb_osdatalocal" && _tableInfo.TableName != "eio_activity" && _tableInfo.TableName != "agb_osnedodanezbozilocal")
                    {
                        checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + dbcnProd_IdProd, dbcnProd_IdProd, indexes);
                    }
                    if (_tableInfo.TableName != "agb_oskontakty" && _tableInfo.TableName != "agb_vrnpodpora" && _tableInfo.TableName != "agb_osdatalocal" && _tableInfo.TableName != "agb_oskalendar" && _tableInfo.TableName != "eio_activity" && _tableInfo.TableName != "sysfiles" && _tableInfo.TableName != "agb_osnedodanezbozilocal" && _tableInfo.TableName != "agb_osconfig")
                    {
                        checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + C_eis_product_ExtId, C_eis_product_ExtId, indexes);
                    }
                    // eis_pricelist and agb_vrnbodovycenik get one more unique index each: on
                    // eis_productid and on productextid respectively.
                    if (_tableInfo.TableName == "eis_pricelist")
                    {
                        checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + "eis_productid", "eis_productid", indexes);
                    }
                    if (_tableInfo.TableName == "agb_vrnbodovycenik")
                    {
                        checkIndex(_mode, _tableInfo, "index" + _tableInfo.TableName + "productextid", "productextid", indexes);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Neznama chyba " + ex.Message);
            }
            return changes;
        }

        /// <summary>
        /// Creates a unique index when no index of that name exists yet; an index on the same
        /// column under another name does not count. Duplicate values already in the column make
        /// the CREATE fail, which SQLiteValidateTable turns into its generic exception. Names are
        /// joined unquoted, so table and column names must be plain identifiers.
        /// </summary>
        private static void checkIndex(ValidatorMode _mode, PogTableInfo pti, string sIndexName, string sOnString, Dictionary<string, bool> dctIndexes)
        {
            if (!dctIndexes.ContainsKey(sIndexName))
            {
                SQLiteConnection cn = DBSelector(_mode, pti);
                new SQLiteCommand("create unique index " + sIndexName + " on " + pti.TableName + " (" + sOnString + ");", cn).ExecuteNonQuery();
            }
        }
        #endregion

        #region PRIVATE METODY ( jsou veřejné z důvodu UNIT testu )
        #region PŘÍPOJENÍ K DB
        /// <summary>
        /// Opens the individual sync and individual data databases, which DBSelector hands out only
        /// when the app is activated and VM_APP.isLandatorUser is true. Both are keyed with
        /// Config.Private.DBPassword, not with a sync password. The first failure returns false,
        /// and a connection opened before it stays open.
        /// </summary>
        public static bool connectAdminDBs()
        {
            try
            {
                dbConSyncINDIVIDUAL = new SQLiteConnection(EvraDor.Synchronizator.Classes.SG.Config.Sync_Individual.getDBConnectionstring());
                dbConSyncINDIVIDUAL.Open();
                SetPassword(dbConSyncINDIVIDUAL, Config.Private.DBPassword);
                dbConData_INDIVIDUAL = new SQLiteConnection(EvraDor.Synchronizator.Classes.SG.Config.Private_Individual.getDBConnectionstring());
                dbConData_INDIVIDUAL.Open();
                SetPassword(dbConData_INDIVIDUAL, Config.Private.DBPassword);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes both individual connections. It returns false when either is null or closing
        /// throws, in which case the second one may still be open.
        /// </summary>
        public static bool disconnectAdminDBs()
        {
            try
            {
                dbConSyncINDIVIDUAL.Close();
                dbConData_INDIVIDUAL.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// připojí databáze
        /// </summary>
        /// <returns></returns>
        private static bool connectDBs()
        {
            // Opens the private, public and public-sync databases in that order, keying each right
            // after Open with its own configured password. Any exception returns false and leaves
            // the connections opened so far assigned and open.
            try
            {
                dbConPrivate = new SQLiteConnection(EvraDor.Synchronizator.Classes.SG.Config.Private.getDBConnectionstring());
                dbConPrivate.Open();
                SetPassword(dbConPrivate, Config.Private.DBPassword);

                dbConPublic = new SQLiteConnection(Config.Public.getDBConnectionstring());
                dbConPublic.Open();
                DB.SetPassword(dbConPublic, Config.Public.DBPassword);

                dbConSync_PUBLIC = new SQLiteConnection(EvraDor.Synchronizator.Classes.SG.Config.Sync.getDBConnectionstring());
                dbConSync_PUBLIC.Open();
                SetPassword(dbConSync_PUBLIC, Config.Sync.DBPassword);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        private static void SetPassword(SQLiteConnection con, string sPassword)
        {
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = "PRAGMA key = '" + sPassword?.Replace("'", "''") + "';";
            cmd.ExecuteNonQuery();
        }

        #endregion


        #region ZÍSKÁNÍ OBJEKTŮ
        /// <summary>
        /// Maps a stored level number to CategoryLevel. Only 1, 2 and 3 are accepted; anything else
        /// throws NotImplementedException.
        /// </summary>
        private static CategoryLevel IntToCategoryLvl(int i)
        {
            switch (i)
            {
                case 1:
                    return CategoryLevel.L1;
                case 2:
                    return CategoryLevel.L2;
                case 3:
                    return CategoryLevel.L3;
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Builds the category tree for the catalogue. The returned collection holds a synthetic
        /// "Celý sortiment" root with id -1 and order -1, followed by the level-1 categories;
        /// levels 2 and 3 hang under their parents through AddChild. IDtoBit gives each accepted
        /// category a bit position in row order, the first accepted getting 0. IDToParents lists
        /// the parent of a level-2 category, and the parent then grandparent of a level-3 one.
        /// Example: L1 5, L2 7 under 5, L3 9 under 7 gives {7: [5], 9: [7, 5]}.
        /// </summary>
        public static Collection<VM_CategoryList_base> getCategoriesOBJ(DBType dbType, out Dictionary<int, int> IDtoBit, out Dictionary<int, List<int>> IDToParents)
        {
            IDtoBit = new Dictionary<int, int>();
            DataTable t = getCategories(dbType);
            IDToParents = new Dictionary<int, List<int>>();
            Collection<VM_CategoryList_base> ret = new Collection<VM_CategoryList_base>();
            var id_VMCategory = new Dictionary<int, VM_CategoryList_base>();
            var id_cat = new Dictionary<int, VM_CategoryList_base>();

            VM_CategoryL1_base cat1 = new VM_CategoryL1_base();
            VM_CategoryL2 cat2 = new VM_CategoryL2();
            VM_CategoryL3 cat3 = new VM_CategoryL3();
            //nastavím celý sortiment (nesmí tam byt id ani kategorie urcen nazev kvuli vyhledavaní kategórií a produktů v Archivu objednávek)
            string nazev1 = "Celý sortiment";
            string nazev2 = "sortiment";
            cat1 = new VM_CategoryL1_Reg();
            cat1.id = IDCelysortiment;
            cat1.Level = CategoryLevel.L1;
            cat1.Name = nazev1;
            cat1.stringorder = nazev2;
            cat1.order = -1;
            ret.Add(cat1);
            id_VMCategory.Add(cat1.id, cat1);
            // ZakazanaKategorie collects excluded ids. A category is excluded when its
            // eis_warehouseid converts to false (for an integer, 0) or when its parent was already
            // excluded. The parent check works because getCategories orders rows by the level
            // column, so parents come first. A repeated id makes Add throw.
            Dictionary<int, bool> ZakazanaKategorie = new Dictionary<int, bool>();
            int PoradiBitu = 0;


            foreach (DataRow dr in t.Rows)
            {
                int id = Convert.ToInt32(dr[dbcnKat_Id]);
                int parCategory = Convert.ToInt32(dr["parentcategory"]);
                bool AdminCategory = Convert.ToBoolean(dr[dbcnKat_IdWarehouse]);
                if (!AdminCategory)
                {
                    ZakazanaKategorie.Add(id, true);
                    continue;
                }
                if (ZakazanaKategorie.ContainsKey(parCategory))
                {
                    ZakazanaKategorie.Add(id, true);
                    continue;
                }
                // An accepted category gets a bit even when its level turns out to be something
                // other than 1, 2 or 3.
                IDtoBit.Add(id, PoradiBitu);
                PoradiBitu++;
                int lvl = 999;
                int order = 999;
                // The level is read from the url column and the sort order from the order column.
                // A value that does not convert leaves 999, which matches no branch below, so the
                // category stays out of the tree but keeps its bit.
                try { lvl = Convert.ToInt32(dr["url"]); } catch { }
                try { order = Convert.ToInt32(dr["order"]); } catch { }
                if (lvl == 1)
                {
                    nazev1 = (string)dr[dbcnKat_Name];
                    nazev2 = (string)dr[dbcnKat_Nicename];
                    //  pokud je to prvni nadurovnew kategorie a ma nazev "akce","výprodej"
                    //  pak je top
                    if (nazev1.ToLower() == "akce" || nazev1.ToLower() == "výprodej")
                    {
                        // Level-1 categories named "akce" or "výprodej", compared in lower case,
                        // become the Top variant; all others become the regular one.
                        cat1 = new VM_CategoryL1_Top();
                    }
                    else
                    {
                        cat1 = new VM_CategoryL1_Reg();
                    }

                    cat1.id = id;
                    cat1.Level = IntToCategoryLvl(lvl);
                    cat1.Name = nazev1;
                    cat1.stringorder = nazev2;
                    cat1.order = order;
                    ret.Add(cat1);
                    id_VMCategory.Add(cat1.id, cat1);
                }
                else if (lvl == 2)
                {
                    cat2 = new VM_CategoryL2
                    {
                        id = id,
                        Level = IntToCategoryLvl(lvl),
                        order = order,
                        Name = (string)dr[dbcnKat_Name],
                        stringorder = (string)dr[dbcnKat_Nicename]
                    };
                    // A level-2 category is linked only when its parent is an already-built
                    // level-1 entry. It is stored in id_cat either way, so its level-3 children
                    // can attach to it even when it is not in the tree.
                    if (id_VMCategory.ContainsKey(parCategory))
                    {
                        IDToParents.Add(cat2.id, new List<int>() { parCategory });
                        id_VMCategory[parCategory].AddChild(cat2);
                    }

                    id_cat.Add(cat2.id, cat2);
                }
                else if (lvl == 3)
                {
                    cat3 = new VM_CategoryL3
                    {
                        id = id,
                        Level = IntToCategoryLvl(lvl),
                        order = order,
                        Name = (string)dr[dbcnKat_Name],
                        stringorder = (string)dr[dbcnKat_Nicename]
                    };
                    if (id_cat.ContainsKey(parCategory))
                    {
                        IDToParents.Add(cat3.id, new List<int>() { parCategory });
                        // The grandparent is copied from the parent's own parent list, which
                        // exists only if the parent was linked at level 2.
                        if (IDToParents.ContainsKey(parCategory))
                        {
                            IDToParents[cat3.id].Add(IDToParents[parCategory][0]);
                        }
                        id_cat[parCategory].AddChild(cat3);
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Converts invoice rows from getFaktury into view objects. Dates are parsed with
        /// DateTime.Parse and the total with decimal.Parse, both in the current culture, so a NULL
        /// cell throws. Status 20 marks an invoice paid; 10 and every other value leave it unpaid.
        /// </summary>
        public static ObservableCollection<eis_salesinvoice> getSalesInvoices(DBType dbType)
        {
            ObservableCollection<eis_salesinvoice> ret = new ObservableCollection<eis_salesinvoice>();
            DataTable t = getFaktury(dbType);
            foreach (DataRow dr in t.Rows)
            {
                eis_salesinvoice invoice = new eis_salesinvoice();
                DateTime date = DateTime.Parse(dr[itcnFaktury_Datum].ToString());
                DateTime dateDue = DateTime.Parse(dr[itcnFaktury_Splatnost].ToString());
                decimal TotalAmountVat = decimal.Parse(dr[itcnFaktury_HodnotaSDPH].ToString());
                int stav = int.Parse(dr[itcnFaktury_Stav].ToString());
                invoice.Paid = false;
                if (stav == 10)
                {
                    invoice.Paid = false;
                }
                else if (stav == 20)
                {
                    invoice.Paid = true;
                }

                invoice.VoucherNr = dr[itcnFaktury_Cislo].ToString();
                invoice.DateCreated = date;
                invoice.DateDue = dateDue;
                invoice.TotalAmountVat = TotalAmountVat;
                ret.Add(invoice);
            }
            return ret;
        }

        /// <summary>
        /// Reads global sales orders newest first. Status 10 becomes Expeding; every other value
        /// becomes Done. The voucher number is read through dbcnProd_Kod, which holds the same
        /// column name, vouchernr. Dates and totals are parsed in the current culture, so a NULL
        /// cell throws.
        /// </summary>
        public static ObservableCollection<eis_salesorder> getSalesOrders(DBType dbType)
        {
            ObservableCollection<eis_salesorder> ret = new ObservableCollection<eis_salesorder>();
            DataTable t = dbGetDataTable(dbType, "SELECT * FROM ", T_eis_salesorder, " ORDER BY datecreated DESC;");
            foreach (DataRow dr in t.Rows)
            {
                eis_salesorder order = new eis_salesorder();
                DateTime date = DateTime.Parse(dr["datecreated"].ToString());
                decimal TotalAmountVat = decimal.Parse(dr["totalamountvatmst"].ToString());
                decimal TotalAmount = decimal.Parse(dr["totalamountmst"].ToString());
                int stav = int.Parse(dr["status"].ToString());
                order.Status = SalesOrderStatus.Done; //na serveru je 20 což dělalo problémz s tím že v appce je takový status není definován a vyhodilo to chyby

                if (stav == 10)
                {
                    order.Status = SalesOrderStatus.Expeding;
                }


                order.VoucherNr = dr[dbcnProd_Kod].ToString();
                order.DateCreated = date;
                order.TotalAmount = TotalAmount;
                order.TotalAmountVat = TotalAmountVat;
                order.Name = dr[dbcnObjCela_OdbNazev].ToString();
                order.Ico = dr[dbcnObjCela_OdbIC].ToString();
                order.Dic = dr[dbcnObjCela_OdbDIC].ToString();
                order.Street = dr[dbcnObjCela_OdbUlice].ToString();
                order.Zipcode = dr[dbcnObjCela_OdbPSC].ToString();
                order.City = dr[dbcnObjCela_OdbMesto].ToString();
                ret.Add(order);
            }
            return ret;
        }

        /// <summary>
        /// metoda, která vytvoří kolekci produktů
        /// </summary>
        public static ObservableCollection<VM_eis_product> getProducts(DBType dbType, Dictionary<int, BitArray> ProdToCatBitArray, Dictionary<int, BitArray> Statuses, Dictionary<int, ProductPrices> prices)
        {
            // Builds the product view models and, on the way, refills the two filter parameters on
            // VM_APP. First it reads agb_hlavni and, for each master product (pripravek), merges
            // the application months and collects application-type slugs. Next it registers twelve
            // month filters and one filter per distinct application type. Then it creates one
            // VM_eis_product per GetProducts row, combining the caller's category and status bits
            // with its master product's months and slugs. Prices come from the prices dictionary
            // with fallbacks, and equal descriptions share one description id.
            Dictionary<string, int> hashToID = new Dictionary<string, int>();
            int idNew = 0;
            //velká dt
            DataTable hlavniDataTable = GetHlavni(dbType);
            Dictionary<string, OSAPP_MasterProduct> MasterProducts = new Dictionary<string, OSAPP_MasterProduct>();
            Dictionary<string, string> newDict = new Dictionary<string, string>();
            // Both parameters are replaced on every call, so filter keys and positions from an
            // earlier call are discarded.
            EvraDor.DI.DI.VM_APP.Parametr_Use = new OSApp_Parameter_int
            {
                Name = "Použití",
                TypFiltru = ParamaterFilterType.Checkboxes,
                keysToInfo = new Dictionary<int, ParameterKeyInfo>()
            };

            EvraDor.DI.DI.VM_APP.Parametr_Pouziti = new OSApp_Parameter_string()
            {
                Name = "Použití",
                TypFiltru = ParamaterFilterType.Checkboxes,
                keysToInfo = new Dictionary<string, ParameterKeyInfo>()
            };
            // Rows are processed in table order, and several rows can share one pripravek.
            foreach (DataRow hlavniRow in hlavniDataTable.Rows)
            {
                var crop = hlavniRow["plodina"].ToString();
                var indication = hlavniRow["indikace"].ToString();
                var masterProductName = hlavniRow["pripravek"].ToString();
                var dose = hlavniRow["davkovani"].ToString();
                var applicationType = hlavniRow["typaplikace"].ToString();
                var note = hlavniRow["poznamka"].ToString();
                var applicationMonths = hlavniRow["mesicaplikace"].ToString();

                // typaplikace holds comma-separated application types. Each one is slugged for the
                // key and lower-cased for display, so " Postřik, Moření" gives two keys shown as
                // "postřik" and "moření". Entries whose slug is empty are dropped, and the first
                // display name seen for a slug is kept.
                string[] typApplicationSplit = applicationType.Split(',');

                List<string> valuesForKeys = new List<string>();

                foreach (string application in typApplicationSplit)
                {
                    string slug = EvraDor.G.U.GenerateSlug(application.Trim());
                    string applicationName = application.ToLowerInvariant().Trim();
                    if (slug.Length > 0)
                    {
                        if (!newDict.ContainsKey(slug))
                        {
                            newDict.Add(slug, applicationName);
                        }

                        if (!valuesForKeys.Contains(slug))
                        {
                            valuesForKeys.Add(slug);
                        }
                    }
                }


                // Once a master product's month list reaches twelve entries, later rows skip
                // parsing months for it, since the union cannot grow any further.
                bool ignoreApplicationMonths = false;
                if (MasterProducts.ContainsKey(masterProductName) && MasterProducts[masterProductName].Mesice.Count() == 12)
                {
                    ignoreApplicationMonths = true;
                }

                if (!ignoreApplicationMonths)
                {
                    IEnumerable<int> newMonths = EvraDor.G.U.ParseCommaSeparatedStringToIntList(applicationMonths);
                    if (!MasterProducts.ContainsKey(masterProductName))
                    {
                        OSAPP_MasterProduct tmpMasterProduct = new OSAPP_MasterProduct { Mesice = newMonths };
                        MasterProducts.Add(masterProductName, tmpMasterProduct);
                    }
                    else
                    {
                        // Months from several rows of the same master product are merged with
                        // Union, which drops duplicates: "3,4" and "4,5" give 3, 4, 5.
                        MasterProducts[masterProductName].Mesice = MasterProducts[masterProductName].Mesice.Union(newMonths);
                    }
                }


                // By this point the master product always has an entry, because it was either
                // added just above or already had twelve months.
                if (MasterProducts[masterProductName].TypAplikace == null)
                {
                    MasterProducts[masterProductName].TypAplikace = new List<string>();
                }

                // The slug list is replaced rather than merged, so the last agb_hlavni row of a
                // master product decides its application types.
                MasterProducts[masterProductName].TypAplikace = valuesForKeys;
            }




            //měsíce


            for (int i = 0; i < 12; i++)
            {
                // Month filter keys are 0–11, at positions UseFlagStartingIndex + i, and each is
                // labelled with the Czech name of month i+1.
                EvraDor.DI.DI.VM_APP.Parametr_Use.keysToInfo.Add(i, new ParameterKeyInfo
                {
                    FilterFit = EvraDor.G.U.UseFlagStartingIndex + i,
                    order = EvraDor.G.U.UseFlagStartingIndex + i,
                    Name = new DateTime(2015, i + 1, 1).ToString("MMMM", CultureInfo.CreateSpecificCulture("cs"))
                });
            }

            //pouziti
            var aList = newDict.ToList();
            //sort the list by vlaue of pair
            aList.Sort((pair1, pair2) => pair1.Value.CompareTo(pair2.Value));
            // Application-type filters take the positions right after the twelve months, in
            // alphabetical order of display name: the first sorted name gets UseFlagStartingIndex
            // + 12, the next + 13. Their keys are the slugs, which is how products are matched to
            // them further down.
            int pouzitiFirstIndex = EvraDor.G.U.UseFlagStartingIndex + 12;

            VM_ParametrValueList_Control tmpControl = new VM_ParametrValueList_Control();
            tmpControl.Columns = 6;
            tmpControl.Rows = new List<VM_ParametrValueList_Row>();
            VM_ParametrValueList_Row tmpRow = new VM_ParametrValueList_Row();
            tmpRow.Items = new List<VM_ParametrValueList_Item>();
            int index3 = tmpControl.Columns;
            for (int i = 0; i < aList.Count(); i++)
            {
                if (index3 == 6)
                {
                    tmpRow = new VM_ParametrValueList_Row();
                    tmpRow.Items = new List<VM_ParametrValueList_Item>();
                }

                VM_ParametrValueList_Item tmpItem = new VM_ParametrValueList_Item
                {
                    FilterFit = pouzitiFirstIndex + i,
                    Name = aList.ElementAt(i).Value
                };
                EvraDor.DI.DI.VM_APP.Parametr_Pouziti.keysToInfo.Add(aList.ElementAt(i).Key, new ParameterKeyInfo
                {
                    FilterFit = pouzitiFirstIndex + i,
                    order = pouzitiFirstIndex + i,
                    Name = aList.ElementAt(i).Value
                });
                tmpRow.Items.Add(tmpItem);
                index3++;

            }

            DataTable productsTable = GetProducts(dbType);

            ObservableCollection<VM_eis_product> Retarr = new ObservableCollection<VM_eis_product>();
            foreach (DataRow dr in productsTable.Rows)
            {
                int id = Convert.ToInt32(dr[itcnObjProd_IdProd]);
                int pocetKsVKartonu = Convert.ToInt32(dr[itcnObjProd_KsVKartonu]);
                string cislo = (string)dr[itcnObjProd_Kod];
                string extId = dr[C_eis_product_ExtId].ToString();
                string description = dr[dbcnProd_Popis].ToString();
                string ImgId = dr[C_as_image].ToString();



                bool known;
                string filename;
                // Check_DATAID reports whether the image id is already known and gives the file
                // name to show. Unknown images are queued for download once the product object
                // exists.
                EvraDor.G.U.Check_DATAID(ObjectType.Product, ImgId, out known, out filename);

                string barCode = dr[C_as_ean].ToString();
                string masterProductName = dr[C_as_masterproduct].ToString();

                decimal dpc = decimal.Parse(dr[itcnObjProd_DPC].ToString());
                // Prices fall back in steps. Without a pricelist entry both prices stay at 999999.
                // With an entry, a MyPrice of 0 is replaced by the product's DPC, and an
                // ActionPrice of 0 by MyPrice. Example: DPC 150 with MyPrice 0 and ActionPrice 0
                // gives PriceNoDiscount 150 and Price 150; MyPrice 120 with ActionPrice 99 gives
                // 120 and 99.
                decimal myPrice = 999999;
                decimal actionPrice = 999999;

                if (prices.ContainsKey(id))
                {
                    myPrice = prices[id].MyPrice;
                    actionPrice = prices[id].ActionPrice;
                }

                if (myPrice == 0)
                {
                    myPrice = dpc;
                }
                if (actionPrice == 0)
                {
                    actionPrice = myPrice;
                }
                // Descriptions are keyed by their MD5 hash. The first distinct text gets id 1 and
                // the next new text 2; each new id is registered once with
                // VM_APP.AddDescriptionID, so products with equal descriptions share one id.
                string descriptionHash = G.GU.StringToMD5(description);
                int descriptionID = 0;
                if (!hashToID.ContainsKey(descriptionHash))
                {
                    idNew++;
                    hashToID.Add(descriptionHash, idNew);
                    descriptionID = idNew;
                    EvraDor.DI.DI.VM_APP.AddDescriptionID(idNew, description);
                }
                else
                {
                    descriptionID = hashToID[descriptionHash];
                }
                int ID_VatCode = Convert.ToInt32(dr[dbcnProd_IdDPH]);

                // Products without an entry in the category or status dictionaries get new, empty
                // arrays of the configured sizes.
                BitArray BAcategories = ProdToCatBitArray.ContainsKey(id) ? ProdToCatBitArray[id] : new BitArray(G.C.CategoryBitArraySize);
                // A status array taken from Statuses is the caller's own BitArray, so the month
                // and usage bits set below also change that dictionary entry.
                BitArray BAStatuses = Statuses.ContainsKey(id) ? Statuses[id] : new BitArray(G.C.FilterBitArraySize);

                // Products whose master product has no agb_hlavni row get no month or usage bits.
                if (MasterProducts.ContainsKey(masterProductName))
                {
                    OSAPP_MasterProduct tmpMasterProduct = MasterProducts[masterProductName];
                    foreach (int month in tmpMasterProduct.Mesice)
                    {
                        // Month bits are set at 12 + month, so month 3 sets bit 15.
                        BAStatuses.Set(12 + month, true);
                    }

                    // A slug sets a bit only if it was registered as a filter above, and it sets
                    // it at that filter's FilterFit position.
                    foreach (string slugedName in tmpMasterProduct.TypAplikace)
                    {
                        if (EvraDor.DI.DI.VM_APP.Parametr_Pouziti.keysToInfo.ContainsKey(slugedName))
                        {
                            BAStatuses.Set(EvraDor.DI.DI.VM_APP.Parametr_Pouziti.keysToInfo[slugedName].FilterFit, true);
                        }
                    }
                }



                decimal points = Math.Round(RandomNumberBetween(0, 10), 2, MidpointRounding.ToEven);
                string warning = "";
                if ((int)Math.Round(RandomNumberBetween(0, 1), 2, MidpointRounding.ToEven) > 0)
                {
                    warning = "zjišťujeme stav";
                }

                VM_eis_product product = new VM_eis_product()
                {
                    eis_productid = id,
                    Package = pocetKsVKartonu,
                    ProductCategoriesFlags = BAcategories,
                    ProductFilterFlags = BAStatuses,
                    DescriptionID = descriptionID,
                    VoucherNr = (string)dr[itcnObjProd_Kod],
                    Name = (string)dr[itcnObjProd_Nazev],
                    ID_VatCode = ID_VatCode,
                    PriceDPC = dpc,
                    Price = actionPrice,
                    PriceNoDiscount = myPrice,
                    ExtId = extId,
                    BarCode = barCode,
                    ImagePath = filename,
                    Points = points,
                    WarehouseQtyComment1 = warning,
                    WarehouseQty1 = (int)Math.Round(RandomNumberBetween(0, 5000), 0, MidpointRounding.ToEven),
                    WarehouseQtyComment2 = warning,
                    WarehouseQty2 = (int)Math.Round(RandomNumberBetween(0, 5000), 0, MidpointRounding.ToEven)

                };
                if (!known) { EvraDor.HUB.HUB.APP_DOWNLOADER.AddDataToDownload(ImgId, ObjectType.Product, product); }

                int[,] predictions = new int[12, 2];
                for (int month = 0; month < 12; month++)
                {
                    for (int column = 0; column < 2; column++)
                    {
                        predictions[month, column] = (int)Math.Round(RandomNumberBetween(0, 100), 0, MidpointRounding.ToEven);
                    }
                }
                product.setPredictions(predictions);
                Retarr.Add(product);
            }

            return Retarr;
        }

        static readonly Random random = new Random();
        /// <summary>
        /// Returns minValue plus a NextDouble fraction of the range, so the result lies in
        /// [minValue, maxValue). For 0 and 10, a draw of 0.25 gives 2.5.
        /// </summary>
        private static decimal RandomNumberBetween(decimal minValue, decimal maxValue)
        {
            var next = (decimal)random.NextDouble();

            return minValue + (next * (maxValue - minValue));
        }

        #region syncro a kopie databáze

        /// <summary>
        /// Copies the public database into a new in-memory connection and then closes the public
        /// connection. From then on DBType.MEMORY queries work, while PUBLIC_DATA,
        /// AttachPublicToPrivate and GetSQLiteConnectionUniversal are left with a closed
        /// connection. The in-memory copy lasts only as long as dbMEMORY stays open.
        /// </summary>
        internal static void copyToMemory()
        {
            dbMEMORY = new SQLiteConnection("Data Source=:memory:");
            dbMEMORY.Open();
            // BackupDatabase with -1 copies every page of the public main schema into the memory
            // main schema in a single step.
            dbConPublic.BackupDatabase(dbMEMORY, "main", "main", -1, null, 0);
            dbConPublic.Close();

        }

        #endregion


        #region native database specific

        /// <summary>
        /// Cached copy of sysfiles, filled by getFilesTable. Every lookup below that reads it needs
        /// getFilesTable to have run first; until then the field is null.
        /// </summary>
        static DataTable sysFilesTable;
        /// <summary>
        /// Status icons are looked up by object id under agb_vrnproductstatusimage, with no
        /// attribute filter.
        /// </summary>
        public static BitmapImage getGuiIconBitmapImageFromDb(String iconId)
        {
            return getBitmapImageFromDb("agb_vrnproductstatusimage", iconId, "");
        }
        /// <summary>
        /// Returns the first cached sysfiles row matching all three filters as a WPF BitmapImage,
        /// where an empty filter matches any value. Leading zeros are stripped from objectid first,
        /// so "0046" becomes "46", and an id made only of zeros becomes empty and then matches
        /// every row. Returns null when nothing matches.
        /// </summary>
        public static BitmapImage getBitmapImageFromDb(String  objectname, String  objectid, String  objectattribute)
        {
            for (;objectid.StartsWith("0") && objectid.Length > 0;objectid = objectid.Substring(1)) ;
            int i = -1;
            // This variant stops at the first match, while getImageFromDb and the file lookups
            // keep scanning and use the last matching row.
            for (int j = 0; j < sysFilesTable.Rows.Count; j++)
            {
                if (objectname == "" || sysFilesTable.Rows[j][dbcnFiles_ObjectName].ToString() == objectname)
                {
                    if (objectid == "" || sysFilesTable.Rows[j][dbcnFiles_ObjectId].ToString() == objectid)
                    {
                        if (objectattribute == "" || sysFilesTable.Rows[j]["objectattribute"].ToString() == objectattribute)
                        {
                            i = j;
                            break;
                        }
                    }
                }
            }
            if (i == -1)
            {
                return null;
            }
            byte[] ret = (byte[])sysFilesTable.Rows[i][dbcnFiles_Content];
            if (ret is null)
            {
                return null;
            }
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            // OnLoad makes the decoder read the whole stream during EndInit, so the bitmap no
            // longer depends on the MemoryStream afterwards.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = new MemoryStream(ret);
            bitmap.EndInit();
            return bitmap;

        }

        #endregion
        /// <summary>
        /// One entry per product, filled by all its pricelist rows: warehouse 1 sets MyPrice and
        /// warehouse 2 sets ActionPrice. Rows for other warehouses still create an entry with
        /// default prices.
        /// </summary>
        public static Dictionary<int, ProductPrices> GetProductPrices(DBType dbType)
        {
            DataTable table = dbGetDataTable(dbType, "SELECT eis_productid, pricemst, eis_warehouseid", " FROM ", T_eis_pricelist, ";");
            Dictionary<int, ProductPrices> ret = new Dictionary<int, ProductPrices>();
            foreach (DataRow row in table.Rows)
            {
                // Each value is turned into text and parsed back, both in the current culture, so
                // the decimal separator survives the round trip.
                int prodID = Convert.ToInt32(row["eis_productid"].ToString());
                decimal price = Convert.ToDecimal(row["pricemst"].ToString());
                int whID = Convert.ToInt32(row["eis_warehouseid"].ToString());
                if (!ret.ContainsKey(prodID))
                {
                    ret.Add(prodID, new ProductPrices());
                }
                // Warehouse ids other than 1 and 2 fall through without setting either price.
                switch (whID)
                {
                    case 1:
                        ret[prodID].MyPrice = price;
                        break;
                    case 2:
                        ret[prodID].ActionPrice = price;
                        break;

                }
            }
            return ret;
        }
        /// <summary>
        /// Turns eis_productstatus rows into one BitArray per product. Codes 10–50 go to bits 0–4,
        /// 110–130 to bits 5–7 and 210–230 to bits 8–10, so type 120 sets bit 6. Other codes are
        /// skipped, so a product whose statuses are all unknown gets no entry. Several rows for one
        /// product set several bits in the same array.
        /// </summary>
        public static Dictionary<int, BitArray> GetProductStatuses(DBType dbType)
        {
            DataTable table = dbGetDataTable(dbType, "SELECT eis_productid, type", " FROM ", T_eis_productstatus, ";");
            Dictionary<int, BitArray> ret = new Dictionary<int, BitArray>();
            foreach (DataRow row in table.Rows)
            {
                int prodID = Convert.ToInt32(row["eis_productid"].ToString());
                int statusId = Convert.ToInt32(row["type"].ToString());
                int bitarrayPos = 0;
                switch (statusId)
                {
                    //od 10 do 50 = produkt statuses prepared for using
                    //od 110 a vice prirodni...
                    case 10:
                        bitarrayPos = 0;
                        break;
                    case 20:
                        bitarrayPos = 1;
                        break;
                    case 30:
                        bitarrayPos = 2;
                        break;
                    case 40:
                        bitarrayPos = 3;
                        break;
                    case 50:
                        bitarrayPos = 4;
                        break;

                    case 110:
                        bitarrayPos = 5;
                        break;

                    case 120:
                        bitarrayPos = 6;
                        break;

                    case 130:
                        bitarrayPos = 7;
                        break;

                    case 210:
                        bitarrayPos = 8;
                        break;

                    case 220:
                        bitarrayPos = 9;
                        break;

                    case 230:
                        bitarrayPos = 10;
                        break;

                    // continue inside the switch moves straight on to the next row of the foreach.
                    default:
                        continue;
                }



                if (!ret.ContainsKey(prodID))
                {
                    ret.Add(prodID, new BitArray(G.C.FilterBitArraySize));
                }

                ret[prodID].Set(bitarrayPos, true);



            }
            return ret;
        }
        /// <summary>
        /// Reads the whole agb_hlavni table (crop, indication, preparation, application type and
        /// months, dose, note); getProducts uses it to build the month and usage filters.
        /// </summary>
        public static DataTable GetHlavni(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
               "plodina,indikace,pripravek,typaplikace,mesicaplikace,davkovani,poznamka",
               " FROM ", " agb_hlavni ;");
        }
        /// <summary>
        /// Selects the catalogue rows of idCompany ordered by name. Key columns are renamed to the
        /// itcn… aliases, and several generic eis_product columns are renamed to what getProducts
        /// reads them as: excerpt as ean, nicename as masterproduct, variants as image, and so on.
        /// description, eis_vatcodeid and extid keep their own names. Nothing else is joined, so
        /// prices and statuses come from separate queries.
        /// </summary>
        public static DataTable GetProducts(DBType dbType)
        {
            string Dotaz = concatStr("SELECT ",
                edbi(T_eis_product), ".", edbi(dbcnProd_IdProd), " AS '", itcnObjProd_IdProd, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_Kod), " AS '", itcnObjProd_Kod, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_Nazev), " AS '", itcnObjProd_Nazev, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_KsVKartonu), " AS '", itcnObjProd_KsVKartonu, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_DPC), " AS '", itcnObjProd_DPC, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_Popis), ",",
                edbi(dbcnProd_IdDPH), ",",
                edbi(C_eis_product_ExtId), ",",
                edbi(T_eis_product), ".", edbi(C_eis_product_excerpt), " AS '", C_as_ean, "', ",
                edbi(T_eis_product), ".", edbi(C_eis_product_nicename), " AS '", C_as_masterproduct, "', ",
                edbi(T_eis_product), ".", edbi(C_eis_product_pricelistextid), " AS '", C_as_prepoctenebaleni, "', ",
                edbi(T_eis_product), ".", edbi(C_eis_product_shortdescription), " AS '", C_eis_product_shortdescription, "', ",
                edbi(T_eis_product), ".", edbi(C_eis_product_warranty), " AS '", C_as_prirodni, "', ",
                edbi(T_eis_product), ".", edbi(C_eis_product_variants), " AS '", C_as_image, "'",
             " FROM ", T_eis_product
             );

            Dotaz = concatStr(Dotaz, " WHERE ", T_eis_product, ".", dbcnProd_IdComp, " = ", idCompany.ToString());
            Dotaz = concatStr(Dotaz, " ORDER BY ", T_eis_product, ".", edbi(dbcnProd_Nazev), " ASC");
            return dbGetDataTable(dbType, Dotaz);
        }

        /// <summary>
        /// Builds the filtered product list for the current order. It left-joins the order lines of
        /// idAktualObj and inner-joins the VAT code, so products without a matching VAT row drop
        /// out. It left-joins eis_productstatus once per status code, and the pricelist of
        /// idCompany for the mother customer idCustomerMatka. Points per unit come from
        /// agb_vrnbodovycenik for extIdCustomerMatka, 0 when missing, times getKoeficient.
        /// idCompany, idAktualObj, idCustomerMatka and extIdCustomerMatka must be set first.
        /// </summary>
        public static DataTable getProducts(DBType dbType, string searchString, bool filtrovatKategorie, string seznamKategorii, bool filterAkce, bool filterNovinky, bool filterAktObj, bool filtrovatProdukty, string seznamProduktu)
        {
            // Each PSn join matches only rows of one status code, so a non-NULL PSn column means
            // the product has that status; PS4, for example, carries type 50.
            string Dotaz = concatStr("SELECT ",
                edbi(T_eis_product), ".", edbi(dbcnProd_IdProd), " AS '", itcnObjProd_IdProd, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_Kod), " AS '", itcnObjProd_Kod, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_Nazev), " AS '", itcnObjProd_Nazev, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_KsVKartonu), " AS '", itcnObjProd_KsVKartonu, "', ",
                edbi(T_eis_pricelist), ".", edbi(dbcnCenik_CenaBezDPH), " AS '", itcnObjProd_MojeCenaBezDPH, "', ",
                "  IFNULL((select bc.pocetbodu   from agb_vrnbodovycenik bc where bc.productextid=", T_eis_product, ".extid", "  and bc.mothercustomerextid = ", edbs(extIdCustomerMatka), " ),0)* ", getKoeficient(dbType), " AS '", itcnObjProd_BoduZaKs, "', ",
                edbi(T_eis_salesorderlinelocal), ".", edbi(dbcnObjProd_ObjPocet), " AS '", itcnObjProd_ObjPocet, "', ",
                edbi(T_eis_salesorderlinelocal), ".", edbi(dbcnObjProd_CelkCenaBezDPH), " AS '", itcnObjProd_CelkCenaBezDPH, "', ",
                edbi(T_eis_salesorderlinelocal), ".", edbi(dbcnObjProd_CelkBodu), " AS '", itcnObjProd_CelkBodu, "', ",
                edbi(T_eis_product), ".", edbi(dbcnProd_DPC), " AS '", itcnObjProd_DPC, "', ",
                edbi(T_eis_vatcode), ".", edbi(dbcnProdDPH_Procenta), " AS '", itcnObjProd_DPH, "', ",
            "PS1", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypOCenAkce, "', ",
            "PS2", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypOBodAkce, "', ",
            "PS3", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypODoprodej, "', ",
            "PS4", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypONovinka, "', ",
            "PS5", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypODocNedost, "', ",
            "PS6", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypPTV, "', ",
            "PS7", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypPTisk, "',",
            "PS8", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypTChem, "',",
            "PS9", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypTPriro, "',",
            "PS10", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypTEkolo, "',",
            "PS11", ".", edbi(dbcnProdStat_Type), " AS '", itcnObjProd_TypPBezProdavace, "'",

            " FROM ",
            T_eis_product,
            " LEFT OUTER JOIN ", T_eis_salesorderlinelocal,
            " ON ", T_eis_product, ".", dbcnProd_IdProd, " = ", T_eis_salesorderlinelocal, ".", dbcnObjProd_IdProd,
            " AND ", T_eis_salesorderlinelocal + "." + dbcnObjProd_IdObj + " = " + idAktualObj.ToString(),
            " INNER JOIN ", T_eis_vatcode,
            " ON ", T_eis_product, ".", dbcnProd_IdDPH, " = ", T_eis_vatcode, ".", dbcnProdDPH_IdDPH,

            " LEFT OUTER JOIN ", T_eis_productstatus, " PS1",
            " ON ", "(PS1.", dbcnProdStat_Type, " = ", itcvObjProd_TypOCenAkce, " AND PS1.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS2",
            " ON ", "(PS2.", dbcnProdStat_Type, " = ", itcvObjProd_TypOBodAkce, " AND PS2.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS3",
            " ON ", "(PS3.", dbcnProdStat_Type, " = ", itcvObjProd_TypODoprodej, " AND PS3.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS4",
            " ON ", "(PS4.", dbcnProdStat_Type, " = ", itcvObjProd_TypONovinka, " AND PS4.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS5",
            " ON ", "(PS5.", dbcnProdStat_Type, " = ", itcvObjProd_TypODocNedost, " AND PS5.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS6",
            " ON ", "(PS6.", dbcnProdStat_Type, " = ", itcvObjProd_TypPTV, " AND PS6.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS7",
            " ON ", "(PS7.", dbcnProdStat_Type, " = ", itcvObjProd_TypPTisk, " AND PS7.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS8",
            " ON ", "(PS8.", dbcnProdStat_Type, " = ", itcvObjProd_TypTChem, " AND PS8.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS9",
            " ON ", "(PS9.", dbcnProdStat_Type, " = ", itcvObjProd_TypTPriro, " AND PS9.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS10",
            " ON ", "(PS10.", dbcnProdStat_Type, " = ", itcvObjProd_TypTEkolo, " AND PS10.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",
            " LEFT OUTER JOIN ", T_eis_productstatus, " PS11",
            " ON ", "(PS11.", dbcnProdStat_Type, " = ", itcvObjProd_TypPBezProdavace, " AND PS11.", dbcnProdStat_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd, ")",

            " LEFT OUTER JOIN ", T_eis_pricelist,
            " ON ", T_eis_pricelist, ".", dbcnCenik_IdComp, " = ", idCompany.ToString(),
            " AND ", T_eis_pricelist, ".", dbcnCenik_IdCust, " = ", edbs(idCustomerMatka.ToString()),
            " AND ", T_eis_pricelist, ".", dbcnCenik_IdProd, " = ", T_eis_product, ".", dbcnProd_IdProd
              );

            // The company filter opens the WHERE clause, so each optional filter below is joined
            // with AND.
            Dotaz = concatStr(Dotaz, " WHERE ", T_eis_product, ".", dbcnProd_IdComp, " = ", idCompany.ToString());

            bool prvniSloupec = true;
            if (filterAkce)
            {
                if (!prvniSloupec)
                {
                    Dotaz = concatStr(Dotaz, " WHERE ");
                    prvniSloupec = true;
                }
                else
                {
                    Dotaz = concatStr(Dotaz, " AND ");
                }
                Dotaz = concatStr(Dotaz,
                    "(", "PS1.", dbcnProdStat_Type, " = ", itcvObjProd_TypOCenAkce, " OR ",
                    "PS2.", dbcnProdStat_Type, " = ", itcvObjProd_TypOBodAkce,
                    ")"
                    );
            }
            if (filterNovinky)
            {
                if (!prvniSloupec)
                {
                    Dotaz = concatStr(Dotaz, " WHERE ");
                    prvniSloupec = true;
                }
                else
                {
                    Dotaz = concatStr(Dotaz, " AND ");
                }
                Dotaz = concatStr(Dotaz,
                    "PS4.", dbcnProdStat_Type, " = ", itcvObjProd_TypONovinka
                    );
            }
            if (filterAktObj)
            {
                if (!prvniSloupec)
                {
                    Dotaz = concatStr(Dotaz, " WHERE ");
                    prvniSloupec = true;
                }
                else
                {
                    Dotaz = concatStr(Dotaz, " AND ");
                }
                Dotaz = concatStr(Dotaz,
                    edbi(T_eis_salesorderlinelocal), ".", edbi(dbcnObjProd_ObjPocet), "IS NOT NULL"
                    );
            }
            // Category filtering goes through getListOfProducts, which returns product ids as a
            // comma list that edbsList quotes again. Categories with no products produce an empty
            // IN list, which SQLite accepts and which matches no row.
            if (filtrovatKategorie)
            {
                string seznamProduktuPodleKategorii = getListOfProducts(dbType, seznamKategorii);

                if (!prvniSloupec)
                {
                    Dotaz = concatStr(Dotaz, " WHERE ");
                    prvniSloupec = true;
                }
                else
                {
                    Dotaz = concatStr(Dotaz, " AND ");
                }
                Dotaz = concatStr(Dotaz,
                    T_eis_product, ".", dbcnProd_IdProd, " IN (", edbsList(seznamProduktuPodleKategorii), ")"
                    );
            }
            if (filtrovatProdukty)
            {
                if (!prvniSloupec)
                {
                    Dotaz = concatStr(Dotaz, " WHERE ");
                    prvniSloupec = true;
                }
                else
                {
                    Dotaz = concatStr(Dotaz, " AND ");
                }
                Dotaz = concatStr(Dotaz,
                    T_eis_product, ".", dbcnProd_IdProd, " IN (", edbsList(seznamProduktu), ")"
                    );

            }
            // The search is a substring match on the product name, ignoring case, or on the code.
            // The term is lower-cased and has its quotes doubled before it is embedded in the SQL.
            if (searchString != "")
            {
                searchString = searchString.ToLower().Replace("'", "''");
                if (!prvniSloupec)
                {
                    Dotaz = concatStr(Dotaz, " WHERE ");
                    prvniSloupec = true;
                }
                else
                {
                    Dotaz = concatStr(Dotaz, " AND ");
                }
                // SQLite's NOCASE and LIKE fold only ASCII letters, so the nested replace calls
                // first lower-case the name's Czech upper-case accented letters. "ŽLUTÝ" becomes
                // "žLUTý", which a search for "žlut" then matches because LIKE ignores ASCII case.
                // The code column gets no such folding.
                Dotaz = concatStr(Dotaz,
                    "(",
                    "(replace(", //ě, š, č, ř, ý, á, í, é, ů, ú,ť, ď, ó,ň,ž
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    "replace(",
                    T_eis_product, ".", dbcnProd_Nazev, ", 'Ě', 'ě')", //ě
                    ", 'Š', 'š')",
                    ", 'Č', 'č')",
                    ", 'Ř', 'ř')",
                    ", 'Ý', 'ý')",
                    ", 'Á', 'á')",
                    ", 'Í', 'í')",
                    ", 'É', 'é')",
                    ", 'Ů', 'ů')",
                    ", 'Ú', 'ú')",
                    ", 'Ť', 'ť')",
                    ", 'Ď', 'ď')",
                    ", 'Ó', 'ó')",
                    ", 'Ň', 'ň')",
                    ", 'Ž', 'ž') like '%", searchString, "%' COLLATE NOCASE)",
                    " OR ", "(", T_eis_product, ".", dbcnProd_Kod, " like '%", searchString, "%')",
                    ")"

                    );
            }
            // When listing the current order, rows follow the order-line number; otherwise they
            // follow the product name.
            if (filterAktObj)
            {
                Dotaz = concatStr(Dotaz, " ORDER BY ", T_eis_salesorderlinelocal, ".", edbi(dbcnObjProd_CisloRadku), " ASC");
            }
            else
            {
                Dotaz = concatStr(Dotaz, " ORDER BY ", T_eis_product, ".", edbi(dbcnProd_Nazev), " ASC");
            }

            return dbGetDataTable(dbType, Dotaz);
        }

        /// <summary>
        /// Returns the public connection object itself; after copyToMemory that connection is
        /// closed.
        /// </summary>
        public static SQLiteConnection GetSQLiteConnectionUniversal()
        {
            return dbConPublic;
        }

        /// <summary>
        /// Returns the public sync connection object itself, as opened by connectDBs.
        /// </summary>
        public static SQLiteConnection GetSQLiteConnectionSync()
        {
            return dbConSync_PUBLIC;
        }

        /// <summary>
        /// Joins the parts with a StringBuilder. A null part adds nothing, which is why edbs(null)
        /// yields ''.
        /// </summary>
        private static string concatStr(params string[] strings)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strings.Length; i++)
            {
                sb.Append(strings[i]);
            }
            return sb.ToString();
        }

        public static byte[] ikona()
        {

            return new byte[1];
        }

        #endregion
        #region BEZ PRÁCE S SQLITE ENGINE
        /// <summary>
        /// Runs a statement that returns no rows on the connection for dbType; exceptions propagate
        /// to the caller.
        /// </summary>
        private static void dbExecuteStr(DBType dbType, String sqlText)
        {
            SQLiteCommand cmd = new SQLiteCommand(DBSelector(dbType));
            cmd.CommandText = sqlText;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Joins the parts into one statement and executes it.
        /// </summary>
        private static void dbExecute(DBType dbType, params string[] strings)
        {
            dbExecuteStr(dbType, concatStr(strings));
        }


        /// <summary>
        /// Maps the validator mode to the table's DATA or SYNC target; any other mode throws.
        /// </summary>
        public static SQLiteConnection DBSelector(ValidatorMode _mode, PogTableInfo pti)
        {
            switch (_mode)
            {
                case ValidatorMode.DATA:
                    return DBSelector(pti.DATA_Target);
                case ValidatorMode.SYNC:
                    return DBSelector(pti.SYNC_Target);
                default:
                    throw new Exception("Neznámý mód validace");
            }
        }

        /// <summary>
        /// Maps DBType to the connection fields. Each field is valid only after its connect call
        /// (MEMORY only after copyToMemory); otherwise the returned object may be null or closed.
        /// </summary>
        public static SQLiteConnection DBSelector(DBType dbType)
        {
            switch (dbType)
            {
                case DBType.MEMORY:
                    return dbMEMORY;
                case DBType.SYNC:
                    return dbConSync_PUBLIC;
                case DBType.PUBLIC_DATA:
                    return dbConPublic;
                case DBType.PRIVATE_DATA:
                    return dbConPrivate;
                default:
                    throw new Exception("Unknow database ");
            }
        }

        /// <summary>
        /// PUBLIC maps to the public sync connection, and MEMORY throws NotImplementedException.
        /// </summary>
        public static SQLiteConnection DBSelector(SYNC_DBTarget SyncDBTarget)
        {
            switch (SyncDBTarget)
            {
                case SYNC_DBTarget.MEMORY:
                    throw new NotImplementedException();
                case SYNC_DBTarget.PUBLIC:
                    return dbConSync_PUBLIC;
                case SYNC_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PUBLIC:
                    // Needs an activated app. A Landator user gets the individual sync database;
                    // everyone else gets the public one.
                    if (EvraDor.DI.DI.VM_APP.isActivated)
                    {
                        if (EvraDor.DI.DI.VM_APP.isLandatorUser)
                        {
                            return dbConSyncINDIVIDUAL;
                        }
                        return dbConSync_PUBLIC;
                    }
                    else
                    {
                        throw new Exception("Aplikace není aktivována!!");
                    }
                default:
                    throw new Exception("Neznamy typ SYNCTarget");
            }
        }

        /// <summary>
        /// PUBLIC maps to the public data connection and PRIVATE_ACTIVATED to the private one with
        /// no activation check; MEMORY throws NotImplementedException.
        /// </summary>
        public static SQLiteConnection DBSelector(DATA_DBTarget DATADBTarget)
        {
            switch (DATADBTarget)
            {
                case DATA_DBTarget.MEMORY:
                    throw new NotImplementedException();
                case DATA_DBTarget.PUBLIC:
                    return dbConPublic;
                case DATA_DBTarget.PRIVATE_ACTIVATED:
                    return dbConPrivate;
                case DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE:
                    // Needs an activated app. A Landator user gets the individual data database;
                    // everyone else gets the private one.
                    if (EvraDor.DI.DI.VM_APP.isActivated)
                    {
                        if (EvraDor.DI.DI.VM_APP.isLandatorUser)
                        {
                            return dbConData_INDIVIDUAL;
                        }
                        return dbConPrivate;
                    }
                    else
                    {
                        throw new Exception("Aplikace není aktivována!!");
                    }
                default:
                    throw new Exception("Neznamy typ DATATarget");
            }
        }

        private static DataTable dbGetDataTableStr(DBType dbType, String CommandText)
        {
            return dbGetDataTableStr(DBSelector(dbType), CommandText);
        }

        private static DataTable dbGetDataTableStr(DATA_DBTarget dbTarget, String CommandText)
        {
            return dbGetDataTableStr(DBSelector(dbTarget), CommandText);
        }

        private static DataTable dbGetDataTableStr(SYNC_DBTarget dbTarget, String CommandText)
        {
            return dbGetDataTableStr(DBSelector(dbTarget), CommandText);
        }

        /// <summary>
        /// Fills a new DataSet with the query result and returns its first table. The table stays
        /// attached to that DataSet, which getProduktVyrobkyData relies on when it reads
        /// tab.DataSet.
        /// </summary>
        private static DataTable dbGetDataTableStr(SQLiteConnection _sqlCon, String CommandText)
        {
            DataSet dts = new DataSet();
            SQLiteDataAdapter da = new SQLiteDataAdapter(CommandText, _sqlCon);
            dts.Reset();
            da.Fill(dts);
            return dts.Tables[0];
        }

        private static DataTable dbGetDataTable(DBType dbType, params string[] strings)
        {
            return dbGetDataTableStr(dbType, concatStr(strings));
        }

        private static DataTable dbGetDataTable(SQLiteConnection cn, params string[] strings)
        {
            return dbGetDataTableStr(cn, concatStr(strings));
        }

        private static DataTable dbGetDataTable(SYNC_DBTarget dbTarget, params string[] strings)
        {
            return dbGetDataTableStr(dbTarget, concatStr(strings));
        }

        /// <summary>
        /// Returns the first column of the first row as bytes. No row gives null, while a NULL cell
        /// comes back as DBNull and fails the cast.
        /// </summary>
        private static byte[] dbGetByteArrayStr(DBType dbType, String CommandText)
        {
            SQLiteCommand scmd = new SQLiteCommand(CommandText, DBSelector(dbType));
            return (byte[])scmd.ExecuteScalar();
        }

        private static byte[] dbGetByteArray(DBType dbType, params string[] strings)
        {
            return dbGetByteArrayStr(dbType, concatStr(strings));
        }
        #endregion

        /// <summary>
        /// Looks up the id of the eshop whose name equals the constant "OS".
        /// </summary>
        private static DataTable getEshopId(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnDarkyEshop_IdEshop), " FROM ",
                edbi(T_eis_eshop), " WHERE ",
                edbi(dbcnDarkyEshop_Nazev), " = ", edbs(itcvDarkyEshop_Nazev));
        }

        /// <summary>
        /// Wraps an identifier in double quotes, SQL's standard identifier quoting. Double quotes
        /// inside the name are not doubled, so identifiers must not contain them.
        /// </summary>
        public static string edbi(string identifier)
        {
            return concatStr("\"", identifier, "\"");
        }

        /// <summary>
        /// Builds a SQL string literal by doubling quotes and wrapping the text in single quotes:
        /// it's becomes 'it''s', and null becomes ''.
        /// </summary>
        public static string edbs(string stringLiteral)
        {
            return concatStr("'", stringLiteral?.Replace("'", "''"), "'");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted literals for an IN clause: "3, 4,,5" gives '3',
        /// '4', '5'. Blank items are dropped, and null or empty input gives an empty string.
        /// </summary>
        private static string edbsList(string list)
        {
            return string.Join(", ", (list ?? "").Split(',')
                .Select(s => s.Trim())
                .Where(s => s.Length > 0)
                .Select(s => edbs(s)));
        }

        /// <summary>
        /// Returns the extid of a warehouse id; Rows[0] throws when the id has no row.
        /// </summary>
        private static string getExtIdWarehouse(DBType dbType, string myIdWarehouse)
        {
            //SELECT extid FROM eis_warehouse WHERE evidioid = ?;
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnSklady_ExtIdSkladu), " FROM ",
                edbi(T_eis_warehouse), " WHERE ",
                edbi(dbcnSklady_IdSkladu), " = ", edbs(myIdWarehouse)).Rows[0][dbcnSklady_ExtIdSkladu].ToString();
        }

        /// <summary>
        /// bodový koeficient
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        private static string getKoeficient(DBType dbType)
        {
            // Non-admins read the coefficient from the first agb_vrnnastaveni row with any comma
            // turned into a dot, so "1,5" becomes "1.5"; getProducts pastes this text straight
            // into SQL arithmetic. Admins get BodovyKoeficient. A missing row makes Rows[0] throw.
            if (!isAdmin)
            {
                return dbGetDataTable(dbType, "SELECT ",
               "koeficient", " FROM ",
               "agb_vrnnastaveni").Rows[0]["koeficient"].ToString().Replace(',', '.');
            }
            else
            {

                return BodovyKoeficient;
            }

        }

        /// <summary>
        /// Returns the extid of a customer id; Rows[0] throws when there is no row.
        /// </summary>
        private static string getCustExtId(DBType dbType, string myIdCust)
        {
            //SELECT extid FROM "eis_customer" WHERE evidioid = ?;
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_ExtIdCust), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_IdCust), " = ", edbs(myIdCust)).Rows[0][dbcnOdb_ExtIdCust].ToString();
        }

        /// <summary>
        /// A customer is a mother company when its del_company is empty, and a NULL cell also reads
        /// as empty. Example: customer A with an empty del_company is a mother, and customer B with
        /// del_company "A" is not.
        /// </summary>
        private static bool jeMaterskaSpol(DBType dbType, string myIdCust)
        {
            //if (not del_company)
            //	zakaznik = materska

            string ExtIDParentSpolecnosti = dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_ExtIdCustPar), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_IdCust), " = ", edbs(myIdCust)).Rows[0][dbcnOdb_ExtIdCustPar].ToString();
            if (ExtIDParentSpolecnosti == "")
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the mother's extid: the customer's own extid for a mother, otherwise its
        /// del_company value. For B above that is "A".
        /// </summary>
        private static string getMaterskaSpolExtId(DBType dbType, string myIdCust)
        {

            //if (not del_company)
            //	zakaznik = materska
            if (jeMaterskaSpol(dbType, myIdCust))
            {
                return getCustExtId(dbType, myIdCust);
            }
            else
            {
                return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_ExtIdCustPar), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_IdCust), " = ", edbs(myIdCust)).Rows[0][dbcnOdb_ExtIdCustPar].ToString();
            }
        }
        /// <summary>
        /// Resolves the mother's extid back to its evidioid; Rows[0] throws if no customer carries
        /// that extid.
        /// </summary>
        private static string getMaterskaSpolId(DBType dbType, string myIdCust)
        {
            string mExtId = getMaterskaSpolExtId(dbType, myIdCust);
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_IdCust), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_ExtIdCust), " = ", edbs(mExtId)).Rows[0][dbcnOdb_IdCust].ToString();
        }
        /// <summary>
        /// Lists id and extid of every customer whose del_company equals the mother's extid. For
        /// both A and B above this gives the customers under A, not A itself.
        /// </summary>
        private static DataTable getTableDeti(DBType dbType, string myIdCust)
        {
            string mExtId = getMaterskaSpolExtId(dbType, myIdCust);
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_IdCust), ", ",
                edbi(dbcnOdb_ExtIdCust), //extid child
                " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_ExtIdCustPar), " = ", edbs(mExtId));
        }
        /// <summary>
        /// Mother-company state read by getDodaciAdresy, getProducts and getNedodaneZbozi. The
        /// class does not assign these fields, so callers set them once the customer is known.
        /// </summary>
        public static DataTable tableDeti;
        public static bool jeMatka;
        public static string extIdCustomerMatka;
        public static string idCustomerMatka;


        /// <summary>
        /// Returns the user, customer and contact ids for an external user id within idCompany, or
        /// an empty table when the user is unknown.
        /// </summary>
        public static DataTable getIdsUserCustCont(DBType dbType, string myUserExtId)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnUser_IdUser), ", ",
                edbi(dbcnUser_IdCust), ", ",
                edbi(dbcnUser_IdCont), " FROM ",
                edbi(T_eis_user), " WHERE ",
                edbi(dbcnUser_IdComp), " = ", idCompany.ToString(), " AND ",
                edbi(dbcnUser_ExtIdUser), " = ", edbs(myUserExtId));

        }

        /// <summary>
        /// primárně zde bude dělané v metodě pro synchronizaci, sekundárně mže sloužit
        /// pro výpis vašeho skaldu.
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="myCustomerId"></param>
        /// <returns></returns>
        public static DataTable getIdWarehouse(DBType dbType, int myCustomerId)
        {
            // Returns the warehouse id stored on the customer row with that evidioid within
            // idCompany.
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_IdWarehouse), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_IdComp), " = ", idCompany.ToString(), " AND ",
                edbi(dbcnOdb_IdCust), " = ", myCustomerId.ToString());
        }
        #region filtrovaní dat v závislosti na požadatavcích --grafického rozhranní--
        /// <summary>
        /// Returns the categories of idCompany ordered by the url column, which holds the level,
        /// then by nicename. getCategoriesOBJ needs parents before children and gets that from this
        /// ordering.
        /// </summary>
        public static DataTable getCategories(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
               edbi(dbcnKat_Id), ", ", edbi(dbcnKat_Name), ", ", edbi(dbcnKat_Url), ", ",
               edbi(dbcnKat_Nicename), ", ",
               edbi(dbcnKat_Poradi), ", ", edbi(dbcnKat_ParId), ", ", edbi(dbcnKat_Description), ", ",
               edbi(dbcnKat_IdWarehouse),
               " FROM ", T_eis_category,
               " WHERE ", edbi(dbcnKat_IdComp), " = ", idCompany.ToString(),
               " ORDER BY ", edbi(dbcnKat_Url), ",", edbi(dbcnKat_Nicename), " ASC");
        }

        /// <summary>
        /// Returns the next line id across all local order lines: the highest
        /// eis_salesorderlinelocalid plus one, or 1 when there is none. A maximum of 7 gives 8.
        /// </summary>
        public static int getObjProdNewId(DBType dbType, string objId)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", "MAX(", edbi(dbcnObjProd_IdLine), ") ", " FROM ", edbi(T_eis_salesorderlinelocal));
            if ((tab.Rows.Count == 0))
            {
                return 1;
            }
            else if ((tab.Rows[0][0].ToString() == ""))
            {
                return 1;
            }
            else
            {
                return (Convert.ToInt32(tab.Rows[0][0].ToString())) + 1;
            }
        }

        /// <summary>
        /// Returns the invoice-address details of one customer by evidioid; the phone number comes
        /// from inv_phone1.
        /// </summary>
        public static DataTable getOdberatelInfo(DBType dbType, string myIdCust)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_IdCust), ", ",
               //konkretní odběratel-firma a odpovedný pracovník
               edbi(dbcnOdb_ExtIdCust), ", ", //root
                edbi(dbcnOdb_Nazev), ", ",
                edbi(dbcnOdb_IC), ", ",
                edbi(dbcnOdb_DIC), ", ",
                edbi(dbcnOdb_Ulice), ", ",
                edbi(dbcnOdb_Mesto), ", ",
                edbi(dbcnOdb_PSC), ", ",
                edbi(dbcnOdb_Tel), ", ",
                edbi(dbcnOdb_Fax), ", ",
                edbi(dbcnOdb_Email), ", ",
                edbi(dbcnOdb_Web), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_IdCust), " = ", edbs(myIdCust));
        }
        /// <summary>
        /// V klientovy bude fungovat jako udaj o firmach
        /// alespon pro namespaceGUI
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public static List<Nastaveni.DodaciAdresa> getDodaciAdresy(DBType dbType)
        {
            // Builds the delivery-address list. A mother company with no children (tableDeti
            // empty) gets its own address. A mother with children gets one address per customer
            // whose del_company equals extIdCustomerInit, sorted by id, without its own. Any other
            // customer gets only its own address. jeMatka, tableDeti, idCustomerInit and
            // extIdCustomerInit must be set first, and Rows[0] throws when idCustomerInit has no
            // row.
            List<Nastaveni.DodaciAdresa> _Ret = new List<Nastaveni.DodaciAdresa>();
            if (jeMatka)
            {
                if (tableDeti.Rows.Count == 0)
                {
                    DataTable dtable = dbGetDataTable(dbType, "SELECT ",
                         edbi(dbcnOdb_IdCust), ", ",
                         edbi(dbcnOdb_ExtIdCust), ", ",
                         edbi(dbcnOdb_DelNazev), ", ",
                         edbi(dbcnOdb_DelUlice), ", ",
                         edbi(dbcnOdb_DelMesto), ", ",
                         edbi(dbcnOdb_DelPSC), ", ",
                         edbi(dbcnOdb_DelTel), ", ",
                          edbi(dbcnOdb_DelFax), ", ",
                         edbi(dbcnOdb_DelEmail),
                         " FROM ",
                         edbi(T_eis_customer),
                         " WHERE ",
                         edbi(dbcnOdb_IdCust), " = ", idCustomerInit.ToString());

                    // DodaciAdresa is declared without new and its fields are filled one by one,
                    // so it is a value type whose every field must be assigned before Add. A field
                    // added to it must therefore be set in all three branches here.
                    Nastaveni.DodaciAdresa dadr;
                    dadr.adrIdCust = dtable.Rows[0][dbcnOdb_IdCust].ToString();
                    dadr.adrExtIdCust = dtable.Rows[0][dbcnOdb_ExtIdCust].ToString();
                    dadr.nazev = dtable.Rows[0][dbcnOdb_DelNazev].ToString();
                    dadr.ulice = dtable.Rows[0][dbcnOdb_DelUlice].ToString();
                    dadr.mesto = dtable.Rows[0][dbcnOdb_DelMesto].ToString();
                    dadr.psc = dtable.Rows[0][dbcnOdb_DelPSC].ToString();
                    dadr.tel = dtable.Rows[0][dbcnOdb_DelTel].ToString();
                    dadr.fax = dtable.Rows[0][dbcnOdb_DelFax].ToString();
                    dadr.email = dtable.Rows[0][dbcnOdb_DelEmail].ToString();
                    _Ret.Add(dadr);
                }
                else
                {
                    DataTable dtable = dbGetDataTable(dbType, "SELECT ",
                       edbi(dbcnOdb_IdCust), ", ",
                       edbi(dbcnOdb_ExtIdCust), ", ",
                       edbi(dbcnOdb_DelNazev), ", ",
                       edbi(dbcnOdb_DelUlice), ", ",
                       edbi(dbcnOdb_DelMesto), ", ",
                       edbi(dbcnOdb_DelPSC), ", ",
                       edbi(dbcnOdb_DelTel), ", ",
                        edbi(dbcnOdb_DelFax), ", ",
                       edbi(dbcnOdb_DelEmail),
                       " FROM ",
                       edbi(T_eis_customer),
                       " WHERE ",
                       edbi(dbcnOdb_ExtIdCustPar), " = ", edbs(extIdCustomerInit), " ORDER BY ", edbi(dbcnOdb_IdCust), " ASC");

                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        Nastaveni.DodaciAdresa dadr;
                        dadr.adrIdCust = dtable.Rows[i][dbcnOdb_IdCust].ToString();
                        dadr.adrExtIdCust = dtable.Rows[i][dbcnOdb_ExtIdCust].ToString();
                        dadr.nazev = dtable.Rows[i][dbcnOdb_DelNazev].ToString();
                        dadr.ulice = dtable.Rows[i][dbcnOdb_DelUlice].ToString();
                        dadr.mesto = dtable.Rows[i][dbcnOdb_DelMesto].ToString();
                        dadr.psc = dtable.Rows[i][dbcnOdb_DelPSC].ToString();
                        dadr.tel = dtable.Rows[i][dbcnOdb_DelTel].ToString();
                        dadr.fax = dtable.Rows[i][dbcnOdb_DelFax].ToString();
                        dadr.email = dtable.Rows[i][dbcnOdb_DelEmail].ToString();
                        _Ret.Add(dadr);
                    }
                }
            }
            else
            {
                DataTable dtable = dbGetDataTable(dbType, "SELECT ",
                     edbi(dbcnOdb_IdCust), ", ",
                     edbi(dbcnOdb_ExtIdCust), ", ",
                     edbi(dbcnOdb_DelNazev), ", ",
                     edbi(dbcnOdb_DelUlice), ", ",
                     edbi(dbcnOdb_DelMesto), ", ",
                     edbi(dbcnOdb_DelPSC), ", ",
                     edbi(dbcnOdb_DelTel), ", ",
                      edbi(dbcnOdb_DelFax), ", ",
                     edbi(dbcnOdb_DelEmail),
                     " FROM ",
                     edbi(T_eis_customer),
                     " WHERE ",
                     edbi(dbcnOdb_IdCust), " = ", idCustomerInit.ToString());

                Nastaveni.DodaciAdresa dadr;
                dadr.adrIdCust = dtable.Rows[0][dbcnOdb_IdCust].ToString();
                dadr.adrExtIdCust = dtable.Rows[0][dbcnOdb_ExtIdCust].ToString();
                dadr.nazev = dtable.Rows[0][dbcnOdb_DelNazev].ToString();
                dadr.ulice = dtable.Rows[0][dbcnOdb_DelUlice].ToString();
                dadr.mesto = dtable.Rows[0][dbcnOdb_DelMesto].ToString();
                dadr.psc = dtable.Rows[0][dbcnOdb_DelPSC].ToString();
                dadr.tel = dtable.Rows[0][dbcnOdb_DelTel].ToString();
                dadr.fax = dtable.Rows[0][dbcnOdb_DelFax].ToString();
                dadr.email = dtable.Rows[0][dbcnOdb_DelEmail].ToString();
                _Ret.Add(dadr);
            }
            return _Ret;

        }

        /// <summary>
        /// Reads every row of agb_oskontakty: the office data plus five OZ and three OB contact
        /// slots.
        /// </summary>
        public static DataTable getKontDet(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnKontDet_StOblast), ", ",
                edbi(dbcnKontDet_StNazev), ", ",
                edbi(dbcnKontDet_StAdresa), ", ",
                edbi(dbcnKontDet_StVedouci), ", ",
                edbi(dbcnKontDet_StTelefon), ", ",
                edbi(dbcnKontDet_StMobil), ", ",
                edbi(dbcnKontDet_StFax), ", ",
                edbi(dbcnKontDet_StEmail), ", ",
                edbi(dbcnKontDet_Oz1Kod), ", ",
                edbi(dbcnKontDet_Oz2Kod), ", ",
                edbi(dbcnKontDet_Oz3Kod), ", ",
                edbi(dbcnKontDet_Oz4Kod), ", ",
                edbi(dbcnKontDet_Oz5Kod), ", ",
                edbi(dbcnKontDet_Oz1Jmeno), ", ",
                edbi(dbcnKontDet_Oz2Jmeno), ", ",
                edbi(dbcnKontDet_Oz3Jmeno), ", ",
                edbi(dbcnKontDet_Oz4Jmeno), ", ",
                edbi(dbcnKontDet_Oz5Jmeno), ", ",
                edbi(dbcnKontDet_Oz1Telefon), ", ",
                edbi(dbcnKontDet_Oz2Telefon), ", ",
                edbi(dbcnKontDet_Oz3Telefon), ", ",
                edbi(dbcnKontDet_Oz4Telefon), ", ",
                edbi(dbcnKontDet_Oz5Telefon), ", ",
                edbi(dbcnKontDet_Oz1Email), ", ",
                edbi(dbcnKontDet_Oz2Email), ", ",
                edbi(dbcnKontDet_Oz3Email), ", ",
                edbi(dbcnKontDet_Oz4Email), ", ",
                edbi(dbcnKontDet_Oz5Email), ", ",
                edbi(dbcnKontDet_Oz1Nazev), ", ",
                edbi(dbcnKontDet_Oz2Nazev), ", ",
                edbi(dbcnKontDet_Oz3Nazev), ", ",
                edbi(dbcnKontDet_Oz4Nazev), ", ",
                edbi(dbcnKontDet_Oz5Nazev), ", ",
                edbi(dbcnKontDet_Ob1Nazev), ", ",
                edbi(dbcnKontDet_Ob2Nazev), ", ",
                edbi(dbcnKontDet_Ob3Nazev), ", ",
                edbi(dbcnKontDet_Ob1Jmeno), ", ",
                edbi(dbcnKontDet_Ob2Jmeno), ", ",
                edbi(dbcnKontDet_Ob3Jmeno), ", ",
                edbi(dbcnKontDet_Ob1Kontakt), ", ",
                edbi(dbcnKontDet_Ob2Kontakt), ", ",
                edbi(dbcnKontDet_Ob3Kontakt),

                " FROM ",
                edbi(T_agb_oskontakty));
        }

        /// <summary>
        /// Returns the name of customer idCustomer within idCompany, or an empty table when no row
        /// matches.
        /// </summary>
        public static DataTable getOdberatelNazev(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnOdb_Nazev), " FROM ",
                edbi(T_eis_customer), " WHERE ",
                edbi(dbcnOdb_IdComp), " = ", idCompany.ToString(), " AND ",
                edbi(dbcnOdb_IdCust), " = ", idCustomer.ToString());
        }
        /// <summary>
        /// Returns the surname of contact idContact within idCompany, or an empty table when no row
        /// matches.
        /// </summary>
        public static DataTable getKontaktJmeno(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnKont_Jmeno), " FROM ",
                edbi(T_eis_contact), " WHERE ",
                edbi(dbcnKont_IdComp), " = ", idCompany.ToString(), " AND ",
                edbi(dbcnKont_IdCont), " = ", idContact.ToString());
        }

        /// <summary>
        /// Returns the supplier details of company idCompany from eis_company.
        /// </summary>
        public static DataTable getDodavatelInfo(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnDod_Nazev), ", ",
                edbi(dbcnDod_IC), ", ",
                edbi(dbcnDod_DIC), ", ",
                edbi(dbcnDod_Ulice), ", ",
                edbi(dbcnDod_PSC), ", ",
                edbi(dbcnDod_Mesto), ", ",
                edbi(dbcnDod_Tel), ", ",
                edbi(dbcnDod_Fax), ", ",
                edbi(dbcnDod_Web),
                " FROM ",
                edbi(T_eis_company), " WHERE ",
                edbi(dbcnDod_IdComp), " = ", idCompany.ToString());
        }
        /// <summary>
        /// Returns the name, code and description of one product within idCompany; the id is
        /// compared as a quoted literal.
        /// </summary>
        public static DataTable getProduktDetaily(DBType dbType, string prodId)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnProd_Nazev), ", ",
                edbi(dbcnProd_Kod), ", ",
                edbi(dbcnProd_Popis),
                " FROM ",
                T_eis_product,
                " WHERE ",
                edbi(dbcnProd_IdComp), " = ", idCompany.ToString(), " AND ",
                edbi(dbcnProd_IdProd), " = ", edbs(prodId));
        }

        public static ObservableCollection<VM_eis_product> GetProduct()
        {

            return new ObservableCollection<VM_eis_product>();
        }

        /// <summary>
        /// nalezne ID produkutů které nalezei k danému ID kategorie, nutné pro tbdoré skóre a odebrat při půjšě aktualizaci 
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        /// 
        public static string getListOfProducts(DBType dbType, string seznamKategorii)
        {
            // Returns the distinct product ids linked to any of the given categories in idCompany
            // as one comma list. Categories "3,4" might give "12, 15"; no match gives "".
            DataTable tab = dbGetDataTable(dbType, "SELECT DISTINCT ",
               dbcnRelProdKat_IdProd,
                " FROM ", T_eis_product_categories,
                " WHERE ", dbcnRelProdKat_IdComp, " = ", idCompany.ToString(),
                " AND ", dbcnRelProdKat_IdCat,
               " IN (",
               edbsList(seznamKategorii),
                ")");

            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                if (i > 0)
                {
                    stringBuilder.Append(", ");
                }
                stringBuilder.Append(tab.Rows[i][dbcnRelProdKat_IdProd].ToString());
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Maps each product of idCompany to its distinct category ids, in ascending category order
        /// because of the ORDER BY. The Contains check keeps each list free of repeats.
        /// </summary>
        public static Dictionary<int, List<int>> get_eis_product_categories(DBType dbType)
        {
            string query = "SELECT DISTINCT " + dbcnRelProdKat_IdProd +
                ", " + dbcnRelProdKat_IdCat +
                " FROM " + T_eis_product_categories +
                " WHERE " + dbcnRelProdKat_IdComp + " = " + idCompany.ToString() +
                " order by " + dbcnRelProdKat_IdCat + " ASC;";
            DataTable tab = dbGetDataTable(dbType, query);
            Dictionary<int, List<int>> ret = new Dictionary<int, List<int>>();
            foreach (DataRow row in tab.Rows)
            {
                int prodID = Convert.ToInt32(row[dbcnRelProdKat_IdProd].ToString());
                int catID = Convert.ToInt32(row[dbcnRelProdKat_IdCat].ToString());
                if (!ret.ContainsKey(prodID))
                {
                    ret.Add(prodID, new List<int>());
                }

                if (!ret[prodID].Contains(catID))
                    ret[prodID].Add(catID);
            }
            return ret;
        }

        /// <summary>
        /// vrátí popis produktu k danému id
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="prodId"></param>
        /// <returns></returns>
        public static DataTable getProductDetails(DBType dbType, string prodId)
        {
            // Returns the description of one product within idCompany.
            return dbGetDataTable(dbType,
                "SELECT ",
                dbcnProd_Popis,
                " FROM ",
                T_eis_product, " WHERE ",
                edbi(dbcnProd_IdComp), " = ", idCompany.ToString(),
                " AND ",
                edbi(dbcnProd_IdProd), " = ", edbs(prodId));
        }


        #endregion filtrovaní dat v závislosti na požadatavcích --grafického rozhranní--

        /// <summary>
        /// Parses text as a double after turning dots into commas, so it assumes a current culture
        /// whose decimal separator is a comma: "12.5" becomes "12,5" and reads as 12.5. Empty text
        /// gives 0, which is also how a NULL SUM arrives here.
        /// </summary>
        public static double stringToDouble(string str_in)
        {
            if (str_in == "")
            {
                return 0;
            }
            return Convert.ToDouble(convStrDC(str_in));
        }

        /// <summary>
        /// Replaces each comma with a dot, character by character: "12,5" becomes "12.5". Used to
        /// write numbers into SQL.
        /// </summary>
        private static string convStrCD(string str_in)
        {
            string str_out = "";
            for (int i = 0; (i < str_in.Length); i++)
            {
                if ((str_in[i] == ','))
                {
                    str_out = str_out + ".";
                }
                else
                {
                    str_out = str_out + str_in[i].ToString();
                }
            }
            return str_out;
        }

        /// <summary>
        /// Replaces each dot with a comma: "12.5" becomes "12,5".
        /// </summary>
        private static string convStrDC(string str_in)
        {
            string str_out = "";
            for (int i = 0; (i < str_in.Length); i++)
            {
                if ((str_in[i] == '.'))
                {
                    str_out = str_out + ",";
                }
                else
                {
                    str_out = str_out + str_in[i].ToString();
                }
            }
            return str_out;
        }

        private static string convStrDblToDB(string str_in)
        {
            return convStrCD(str_in);
        }

        private static string convStrDblFromDB(string str_in)
        {
            return convStrDC(str_in);
        }


        /// <summary>
        /// Nastaví množství u produktu 
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="prodId"></param>
        /// <param name="newQuant"></param>
        public static void setObjProdQuant(DBType dbType, string prodId, int newQuant, bool addInsteadOfSet)
        {
        }

        /// <summary>
        /// Recomputes the totals of the current-order line for one product from a fresh getProducts
        /// row. Example: price 100, VAT 21 and 2 points per unit at quantity 3 give 300 without
        /// VAT, 363 with VAT and 6 points. The product must have a line in order idAktualObj,
        /// because an empty quantity cannot be converted, and its row must exist, since Rows[0] is
        /// read.
        /// </summary>
        public static void prepocitejCenu(DBType dbType, string prodId)
        {

            // The product-id filter is used with a one-item list, so only that product's row comes
            // back.
            DataTable table = getProducts(dbType, "", false, "", false, false, false, true, prodId.ToString());
            double cena = Convert.ToDouble(table.Rows[0][itcnObjProd_MojeCenaBezDPH].ToString());
            double body = Convert.ToDouble(table.Rows[0][itcnObjProd_BoduZaKs].ToString());
            double dph = Convert.ToDouble(table.Rows[0][itcnObjProd_DPH].ToString());
            int quantity = Convert.ToInt32(table.Rows[0][itcnObjProd_ObjPocet].ToString());
            double celkovacena = cena * quantity;
            double celkovacenasdph = celkovacena * (1 + dph / 100);
            double celkovebody = body * quantity;
            // Totals are formatted in the current culture, then commas become dots before the
            // values are stored as quoted text.
            dbExecute(dbType, "UPDATE ", T_eis_salesorderlinelocal, " SET ", 
                dbcnObjProd_CelkCenaBezDPH, "='", convStrDblToDB(celkovacena.ToString()), "', ",
                dbcnObjProd_CelkCenaSDPH, "='", convStrDblToDB(celkovacenasdph.ToString()), "', ",
                dbcnObjProd_CelkBodu, "='", convStrDblToDB(celkovebody.ToString()), "'", 
                " WHERE ", dbcnObjProd_IdComp, " = ", idCompany.ToString(),
                " AND ", dbcnObjProd_IdObj, " = ", idAktualObj.ToString(),
                " AND ", dbcnObjProd_IdProd, " = ", edbs(prodId));
        }
        /// <summary>
        /// Returns the terms of delivery for eshop idEshop ordered by id; with findOneTOD the
        /// result is narrowed to one id.
        /// </summary>
        public static DataTable getTermsOfDelivery(DBType dbType, bool findOneTOD, string idTermOfDel)
        {
            String opr_filtr_TOD = "";
            if (findOneTOD) { opr_filtr_TOD = " AND " + dbcnTermOfDel_IdTOD + " = " + edbs(idTermOfDel); }

            return dbGetDataTable(dbType, "SELECT ",
            dbcnTermOfDel_IdTOD, ", ",
            dbcnTermOfDel_ExtIdTOD, ", ",
            dbcnTermOfDel_Nazev,
            " FROM ",
            T_eis_termofdelivery,
            " WHERE ",
            dbcnTermOfDel_IdEshop, " = ", edbs(idEshop.ToString()), opr_filtr_TOD,
            " ORDER BY ", edbi(dbcnTermOfDel_IdTOD), " ASC");
        }



        /// <summary>
        /// Returns the next line number within the current order: the highest order value plus one,
        /// or 1 for an empty order.
        /// </summary>
        public static int getAktObjNoveCisloRadku(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ",
                "MAX(", edbi(dbcnObjProd_CisloRadku), ") ",
                " FROM ", edbi(T_eis_salesorderlinelocal),
                " WHERE ", edbi(dbcnObjProd_IdObj), " = ", edbs(idAktualObj.ToString()));
            if ((tab.Rows.Count == 0))
            {

                return 1;
            }
            else if ((tab.Rows[0][0].ToString() == ""))
            {
                return 1;
            }
            else
            {
                return (Convert.ToInt32(tab.Rows[0][0].ToString())) + 1;
            }
        }

        public static string getAktualSkladId()
        {
            return idWarehouse.ToString();
        }

        /// <summary>
        /// Returns the id and description of every warehouse, with quoted identifiers;
        /// getWarehouses returns the same columns unquoted.
        /// </summary>
        public static DataTable getWarehousesInfo(DBType dbType)
        {
            return dbGetDataTable(dbType,
                "SELECT ", edbi(dbcnSklady_IdSkladu), ", ", edbi(dbcnSklady_Nazev),
                " FROM ", edbi(T_eis_warehouse));
        }
        /// <summary>
        /// Returns the gifts valid today, cheapest first, with four colour columns added to each
        /// row. The colour set comes from the first band, checked from 1 to 6, whose upper limit
        /// exceeds the price; otherwise band 7 is used. With limits 100 and 500, a price of 250
        /// takes band 2. Values come from nastaveni with "#" in front, so nastaveni must be loaded
        /// first.
        /// </summary>
        public static DataTable getDarky(DBType dbType, bool findOneDarek, string extIdDarek)
        {
            // Today's date as yyyy-MM-dd text, compared against the validity columns.
            string dayNow = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
            string opr_filtr_Darek = "";
            if (findOneDarek) { opr_filtr_Darek = " AND " + edbi(dbcnDarkySeznam_ExtIdDarek) + " = " + edbs(extIdDarek); }

            DataTable returner = dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnDarkySeznam_ExtIdDarek), ", ",
                edbi(dbcnDarkySeznam_ExtIdProdukt), ", ",
                edbi(dbcnDarkySeznam_Nazev), ", ",
                edbi(dbcnDarkySeznam_PlatnostOd), ", ",
                edbi(dbcnDarkySeznam_PlatnostDo), ", ",
                edbi(dbcnDarkySeznam_Cena),
                " FROM ",
                edbi(T_agb_vrndarekdata),
                " WHERE ",
                edbi(dbcnDarkySeznam_PlatnostOd), " <= ", "datetime(", edbs(dayNow), ")", " AND ",
                edbi(dbcnDarkySeznam_PlatnostDo), " >= ", "datetime(", edbs(dayNow), ")",
                opr_filtr_Darek,
                " ORDER BY ",
                edbi(dbcnDarkySeznam_Cena), " ASC"
                );

            // Columns added this way are string-typed and exist only in the returned table.
            returner.Columns.Add("barvaHTML");
            returner.Columns.Add("barvaDestnikHTML");
            returner.Columns.Add("barvaDestnikHTMLa");
            returner.Columns.Add("barvaDestnikHTMLb");
            for (int counter = 0; (counter < returner.Rows.Count); counter++)
            {
                // The price is parsed with stringToDouble, so its comma-culture assumption applies
                // here too.
                double cena = stringToDouble(returner.Rows[counter][dbcnDarkySeznam_Cena].ToString());
                if (cena < nastaveni.bodovePasmoMax1)
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml1;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml1;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml1a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml1b;
                }
                else if (cena < nastaveni.bodovePasmoMax2)
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml2;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml2;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml2a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml2b;
                }
                else if (cena < nastaveni.bodovePasmoMax3)
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml3;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml3;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml3a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml3b;
                }
                else if (cena < nastaveni.bodovePasmoMax4)
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml4;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml4;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml4a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml4b;
                }
                else if (cena < nastaveni.bodovePasmoMax5)
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml5;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml5;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml5a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml5b;
                }
                else if (cena < nastaveni.bodovePasmoMax6)
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml6;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml6;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml6a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml6b;
                }
                else
                {
                    returner.Rows[counter]["barvaHTML"] = "#" + nastaveni.darkyBarvaHtml7;
                    returner.Rows[counter]["barvaDestnikHTML"] = "#" + nastaveni.darkyBarvaDestnikHtml7;
                    returner.Rows[counter]["barvaDestnikHTMLa"] = "#" + nastaveni.darkyBarvaDestnikHtml7a;
                    returner.Rows[counter]["barvaDestnikHTMLb"] = "#" + nastaveni.darkyBarvaDestnikHtml7b;
                }
            }
            return returner;
        }
        /// <summary>
        /// Reads the agb_osconfig row with the seven gift colour triples and the five link columns;
        /// the column names come from LC.
        /// </summary>
        public static DataTable getNastaveni(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(LC.dbcnNastaveni_DarkyBarva1), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva2), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva3), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva4), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva5), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva6), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva7), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva1a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva2a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva3a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva4a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva5a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva6a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva7a), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva1b), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva2b), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva3b), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva4b), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva5b), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva6b), ", ",
                edbi(LC.dbcnNastaveni_DarkyBarva7b), ", ",
                edbi(LC.dbcnNastaveni_LinkBanner), ", ",
                edbi(LC.dbcnNastaveni_LinkTop), ", ",
                edbi(LC.dbcnNastaveni_LinkBottomLeft), ", ",
                edbi(LC.dbcnNastaveni_LinkBottomMiddle), ", ",
                edbi(LC.dbcnNastaveni_LinkBottomRight),
                " FROM ",
                edbi(T_agb_osconfig)
                );
        }

        /// <summary>
        /// Returns the sum of confirmed points (typbodu 1) for extIdUser, floored, so 12.7 gives
        /// 12. SUM returns one row even when no data matches, holding NULL, which stringToDouble
        /// turns into 0.
        /// </summary>
        public static int getPriznaneBody(DBType dbType)
        {
            DataTable returner = dbGetDataTable(dbType, "SELECT SUM(pocetbodu) AS soucet FROM agb_vrnpohyb ",
                " WHERE zakaznikosobaid = ", edbs(extIdUser), " AND typbodu = 1");
            if (returner.Rows.Count >= 1)
            {
                return (int)Math.Floor(stringToDouble(returner.Rows[0]["soucet"].ToString()));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same calculation for typbodu 0.
        /// </summary>
        public static int getNepriznaneBody(DBType dbType)
        {
            DataTable returner = dbGetDataTable(dbType, "SELECT SUM(pocetbodu) AS soucet FROM agb_vrnpohyb ",
                " WHERE zakaznikosobaid = ", edbs(extIdUser), " AND typbodu = 0");
            if (returner.Rows.Count >= 1)
            {
                return (int)Math.Floor(stringToDouble(returner.Rows[0]["soucet"].ToString()));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the activation key from the first agb_osdatalocal row. With no row, the database
        /// status is set to 0 (corrupted) and "" is returned.
        /// </summary>
        public static string getActKey(DBType dbType)
        {
            DataTable akTab = dbGetDataTable(dbType, "SELECT actkey FROM agb_osdatalocal");
            if (akTab.Rows.Count >= 1)
            {
                return akTab.Rows[0]["actkey"].ToString();
            }
            else
            {
                SetDBCorupted(dbType);
                return "";
            }
        }

        /// <summary>
        /// Writes status 1 to row 1 of agb_osdatalocal, creating the row if needed.
        /// </summary>
        public static void SetDBOk(DBType dbType)
        {
            setDBStatus(dbType, 1);
        }

        public static void SetDBCorupted(DBType dbType)
        {
            setDBStatus(dbType, 0);
        }

        /// <summary>
        /// Marks status 0 first, then sets the activation key on every agb_osdatalocal row, so the
        /// database stays marked corrupted until SetDBOk runs.
        /// </summary>
        public static void setActKey(DBType dbType, string s)
        {
            SetDBCorupted(dbType);
            dbExecute(dbType, "UPDATE agb_osdatalocal SET actkey = ", edbs(s));
        }
        /// <summary>
        /// True when row 1 of agb_osdatalocal exists.
        /// </summary>
        public static bool getStatusExists(DBType dbType)
        {
            DataTable returner = dbGetDataTable(dbType, "select dbstatus from agb_osdatalocal where agb_osdatalocalid = 1;");
            return returner.Rows.Count > 0;
        }

        /// <summary>
        /// Updates status and date on row 1, or creates row 1 with the status, the current date and
        /// a monthstamp. The monthstamp is the current month plus a random 8, 9 or 10, wrapped into
        /// 1–12: month 11 plus 9 gives 20, stored as 8. Exceptions go to ErrorCodes.RaiseException
        /// with a fixed code and the message.
        /// </summary>
        public static void setDBStatus(DBType dbType, int _newDBStatus)
        {
            string tmpStr = "";
            try
            {
                if (getStatusExists(dbType))
                {
                    dbExecute(dbType, "UPDATE agb_osdatalocal set dbstatus= " + _newDBStatus.ToString() + ", dbdate=datetime('now') where agb_osdatalocalid = 1;");
                }
                else
                {
                    int ms = new Random().Next(8, 11) + DateTime.Now.Month;
                    if (ms > 12) { ms = ms - 12; }
                    dbExecute(dbType, "INSERT OR REPLACE INTO agb_osdatalocal (agb_osdatalocalid,dbstatus,dbdate,monthstamp) " +
                        "VALUES(1," + _newDBStatus.ToString() + ",datetime('now')," + ms.ToString() + ")");

                }
            }
            catch (Exception ex)
            {
                ErrorCodes.RaiseException(-51, ex.Message + " " + tmpStr);
            }
        }

        /// <summary>
        /// Sets monthstamp on every agb_osdatalocal row.
        /// </summary>
        public static void setMonthstamp(DBType dbType, int i)
        {
            dbExecute(dbType, "UPDATE agb_osdatalocal SET monthstamp = ", i.ToString() + ";");
        }

        /// <summary>
        /// Finds the agb_vyrobky row whose kody text contains the product's vouchernr and fills the
        /// four ref values from the first such row. It is a substring match, so vouchernr "12" also
        /// matches a kody value of "123". With no match, the refs keep what the caller passed in.
        /// </summary>
        public static void getProduktVyrobkyData(DBType dbType, string idProduktu, ref string sPripravek, ref string sPopis, ref string sbaleni, ref string sTypvyrobku)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", "pripravek,popis,baleni,typvyrobku", " FROM ",
                " agb_vyrobky ", " WHERE ", " kody like  '%' || (select vouchernr from eis_product  where evidioid = ", edbs(idProduktu), ") || '%'");
            // These checks walk from the table to its DataSet and back; because dbGetDataTableStr
            // returns the DataSet's first table, Tables[0] is tab itself.
            if (!(tab.DataSet == null) && !(tab.DataSet.Tables == null) && tab.DataSet.Tables.Count > 0 &&
    !(tab.DataSet.Tables[0].Rows == null) && tab.DataSet.Tables[0].Rows.Count > 0)
            {
                sPripravek = tab.DataSet.Tables[0].Rows[0][0].ToString();
                sPopis = tab.DataSet.Tables[0].Rows[0][1].ToString();
                sbaleni = tab.DataSet.Tables[0].Rows[0][2].ToString();
                sTypvyrobku = tab.DataSet.Tables[0].Rows[0][3].ToString();
            }
        }

        /// <summary>
        /// Returns the agb_hlavni rows whose preparation name matches exactly.
        /// </summary>
        public static DataTable getProduktHlavniData(DBType dbType, string sPripravek)
        {
            return dbGetDataTable(dbType, "SELECT ", "plodina,indikace,typaplikace,mesicaplikace,davkovani,poznamka", " FROM ",
                " agb_hlavni ", " WHERE ", " pripravek =  '", sPripravek?.Replace("'", "''"), "'");
        }
        /// <summary>
        /// Returns advice rows whose lower-cased crop equals splodina. The argument is not
        /// lower-cased here, and SQLite's lower folds only ASCII, so callers must pass lower-case
        /// text.
        /// </summary>
        public static DataTable getPlodinaPoradenstviData(DBType dbType, string splodina)
        {
            return dbGetDataTable(dbType, "SELECT ", "porplodina,pormesic,porcinnosti,porvyrobky", " FROM ",
                " agb_poradenstvi ", " WHERE ", " lower(porplodina) =  '", splodina?.Replace("'", "''"), "'");
        }
        /// <summary>
        /// Same query as getPlodinaPoradenstviData; true when it returns at least one row.
        /// </summary>
        public static bool getExistsPlodinaPoradenstviData(DBType dbType, string splodina)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", "porplodina,pormesic,porcinnosti,porvyrobky", " FROM ",
                " agb_poradenstvi ", " WHERE ", " lower(porplodina) =  '", splodina?.Replace("'", "''"), "'");
            return (tab.DataSet.Tables[0].Rows.Count > 0);
        }
        /// <summary>
        /// Returns the invoices of customer idCustomer within idCompany, under their original
        /// column names.
        /// </summary>
        public static DataTable getFakturyOld(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnFaktury_IdFaktury), ", ",
                edbi(dbcnFaktury_Cislo), ", ",
                edbi(dbcnFaktury_Datum), ", ",
                edbi(dbcnFaktury_HodnotaSDPH), ", ",
                edbi(dbcnFaktury_Splatnost), ", ",
                edbi(dbcnFaktury_Stav),
                " FROM ",
                edbi(T_eis_salesinvoice),
                " WHERE ",
                edbi(dbcnFaktury_IdComp), " = ", idCompany.ToString(), " AND ",
                edbi(dbcnFaktury_IdCust), " = ", idCustomer.ToString());
        }
        /// <summary>
        /// Returns all invoices newest first, with aliased columns that getSalesInvoices reads.
        /// Unlike getFakturyOld, it has no company or customer filter.
        /// </summary>
        public static DataTable getFaktury(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_IdFaktury), " AS ", edbs(itcnFaktury_IdFaktury), ", ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_Cislo), " AS ", edbs(itcnFaktury_Cislo), ", ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_Datum), " AS ", edbs(itcnFaktury_Datum), ", ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_HodnotaSDPH), " AS ", edbs(itcnFaktury_HodnotaSDPH), ", ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_Splatnost), " AS ", edbs(itcnFaktury_Splatnost), ", ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_Stav), " AS ", edbs(itcnFaktury_Stav), ", ",
                edbi(T_eis_salesinvoice), ".cus_company AS ", edbs("cus_company"), ", ",
                edbi(T_eis_salesinvoice), ".", edbi(dbcnFaktury_IdCust), " AS ", edbs("id_customer"),
                " FROM ",
                T_eis_salesinvoice,
                " ORDER BY ", edbi(dbcnFaktury_Datum), " DESC ;");
        }
        #endregion
        /// <summary>
        /// Decodes the file content as text with Encoding.Default; returns "" when no row is found.
        /// </summary>
        public static string getFileString(DBType dbType, String objectname, String objectattribute)
        {
            byte[] filearray = getFileBytes(dbType, objectname, objectattribute);
            if (object.Equals(filearray, null))
            {
                return "";
            }
            return System.Text.Encoding.Default.GetString(filearray);
        }


        /// <summary>
        /// id je přejato do application z ASP_NET_MVC z tabulky user
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="myExtIdUser"></param>
        /// <returns></returns>
        public static string getUserIdFromUserExtId(DBType dbType, string myExtIdUser)
        {
            // Returns the evidioid of the user with the given extid, or "" when there is none.
            DataTable _dt = dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnUser_IdUser), " FROM ", edbi(T_eis_user), " WHERE ",
                edbi(dbcnUser_ExtIdUser), " = ", edbs(myExtIdUser));
            if (_dt.Rows.Count == 0) { return ""; }            
            return _dt.Rows[0][dbcnUser_IdUser].ToString();
        }
        /// <summary>
        /// Je vubec algoritmus povolen v kodu (}User}Customer}Activity.is_warehouse_selection_enabled)
        /// pokud je povolen (Target DB == Sync_DB == Native DB == Sync_DB),
        /// tak teprv je potřeba zjistit, zdali user může zvolit sklad pro danou objednávku
        /// to zjistí z tabulky eis_customer ve sloupci 'status', který rozhoduje o tom, zdali zvolit sklad
        /// </summary>
        /// <param name="myExtIdUser">id z tabulky user</param>
        /// <returns></returns>
        public static bool canChooseWarehouse(DBType dbType, string myExtIdUser)
        {
            // True when the user's customer row has status "1". The user must resolve to an
            // existing customer: with no match, the empty id finds no row and Rows[0] throws.
            DataTable tabUser = getIdsUserCustCont(dbType, myExtIdUser);
            string tmpIdCust = "";
            if (tabUser.Rows.Count >= 1) { tmpIdCust = tabUser.Rows[0][dbcnUser_IdCust].ToString(); }

            tabUser = dbGetDataTable(dbType, "SELECT ",
            "status", " FROM ",
            "eis_customer", " WHERE ",
            "evidioid = ", edbs(tmpIdCust));
            if (tabUser.Rows[0]["status"].ToString() == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static DataTable getWarehouses(DBType dbType)
        {
            return dbGetDataTable(dbType,
                "SELECT ", dbcnSklady_IdSkladu, ", ", dbcnSklady_Nazev,
                " FROM ",
                T_eis_warehouse);
        }

        /// <summary>
        /// Converts "12" to 12; "", "abc" or "12.5" give 0.
        /// </summary>
        public static int ConvToIntOr0(String str)
        {
            try
            {
                return Convert.ToInt32(str);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the delivery day: the third working day (svatek '0') after today in the calendar
        /// table, formatted as day.month.year without leading zeros. With fewer than three such
        /// days, it falls back to today plus seven days. The datum cell must come back as a
        /// DateTime for the cast to work.
        /// </summary>
        public static String getDenDodani(DBType dbType)
        {
            int tmpPrvniKterySpadaPod = 3;
            int fallbackDays = 7;
            string dayNow = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
            DataTable tab = dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnKalendar_Datum), " FROM ",
                edbi(T_agb_oskalendar), " WHERE ",
                edbi(dbcnKalendar_Volno), " = ", edbs(itcvKalendar_Volno_Neni), " AND ",
                edbi(dbcnKalendar_Datum), " > ", "datetime(", edbs(dayNow), ")",
                " ORDER BY ", edbi(dbcnKalendar_Datum), " ASC");
            DateTime dt;
            // tmpPrvniKterySpadaPod is 3, so the row at index 2, the third working day, is taken.
            if (tab.Rows.Count >= tmpPrvniKterySpadaPod)
            {
                dt = (DateTime)tab.Rows[tmpPrvniKterySpadaPod - 1][dbcnKalendar_Datum];
            }
            else
            {
                dt = DateTime.Now.AddDays(fallbackDays);
            }
            return (dt.Day.ToString() + "." + dt.Month.ToString() + "." + dt.Year.ToString());
        }
        /// <summary>
        /// Lists undelivered goods for the current customer. A line qualifies when its order is
        /// within nedodaneZboziDny days, less was delivered (weight) than ordered, and the ordered
        /// amount exceeds delivered plus already re-inserted (vlozeno). A customer that is its own
        /// mother sees every order whose cus_company is the mother; anyone else sees only orders
        /// with their own customer id. nedodano is ordered minus delivered, and vlozitKs is that
        /// minus inserted, floored at 0. Ordered 10, delivered 4, inserted 2 gives 6 and 4.
        /// </summary>
        public static DataTable getNedodaneZbozi(DBType dbType)
        {
            DataTable returner = dbGetDataTable(dbType,
                "SELECT ",
                "eis_product.vouchernr", " AS ", edbs("kodProduktu"), ", ",
                "eis_product.name", " AS ", edbs("nazevProduktu"), ", ",
                "eis_product.evidioid", " AS ", edbs("idProduktu"), ", ",
                "eis_salesorder.vouchernr", " AS ", edbs("cisloObjednavky"), ", ",
                "eis_salesorder.datecreated", " AS ", edbs("datumObjednavky"), ", ",
                "eis_salesorderline.quantity", " AS ", edbs("objednano"), ", ",
                "eis_salesorderline.weight", " AS ", edbs("dodano"), ", ",
                "eis_salesorderline.extid", " AS ", edbs("extIdRadku"), ", ",
                "agb_osnedodanezbozilocal.vlozeno", " AS ", edbs("driveVlozeno"),
                " FROM ", "eis_salesorderline", " LEFT OUTER JOIN ", T_eis_product, " ON ",
                "eis_salesorderline.productextid = eis_product.extid",
                " LEFT OUTER JOIN ", "eis_salesorder", " ON ",
                "eis_salesorderline.eis_salesorderid = eis_salesorder.evidioid",
                " LEFT OUTER JOIN ", "agb_osnedodanezbozilocal", " ON ",
                "eis_salesorderline.extid = agb_osnedodanezbozilocal.eis_salesorderlineextid",
                " WHERE ( ",
                " ( ",
                "  (", edbs(idCustomer.ToString()), " = ", edbs(idCustomerMatka.ToString()), " AND eis_salesorder.cus_company = ", edbs(extIdCustomerMatka), ")",
                " OR (", edbs(idCustomer.ToString()), " <> ", edbs(idCustomerMatka.ToString()), " AND ", "eis_salesorder.", dbcnObjCelaGlobal_IdCust, " = ", idCustomer.ToString(), ")",
                " ) ",
                "  AND ( ",
                "  eis_salesorder.datecreated > date('now','-", nedodaneZboziDny.ToString(), " day')",
                " and ",
                " eis_salesorderline.weight < eis_salesorderline.quantity ",
                " and ",
                " eis_salesorderline.quantity > (ifnull(agb_osnedodanezbozilocal.vlozeno,0) + eis_salesorderline.weight)",
                "  ) )"
                );
            // The four added columns are strings, so vlozitKs holds text such as "4" and the
            // pruning compares it with "0".
            returner.Columns.Add("nedodano");
            returner.Columns.Add("vlozitKs");
            returner.Columns.Add("vlozitText");
            returner.Columns.Add("vymazatText");
            for (int i = 0; (i < returner.Rows.Count); i++)
            {
                // ConvToIntOr0 turns a NULL or non-integer cell into 0, so a line with no
                // agb_osnedodanezbozilocal match counts 0 units as already inserted.
                int objednano = ConvToIntOr0(returner.Rows[i]["objednano"].ToString());
                int dodano = ConvToIntOr0(returner.Rows[i]["dodano"].ToString());
                int driveVlozeno = ConvToIntOr0(returner.Rows[i]["driveVlozeno"].ToString());
                int zbyva = objednano - dodano;
                int vlozit;
                // Example: with 6 remaining and 8 already inserted, vlozitKs becomes 0, and the
                // row is pruned below.
                if (driveVlozeno >= zbyva)
                {
                    vlozit = 0;
                }
                else
                {
                    vlozit = zbyva - driveVlozeno;
                }
                returner.Rows[i]["nedodano"] = zbyva;
                returner.Rows[i]["vlozitKs"] = vlozit;
                returner.Rows[i]["vlozitText"] = "vložit";
                returner.Rows[i]["vymazatText"] = "vymazat";
            }
            // Pruning: each pass marks as Deleted the last remaining row whose vlozitKs is "0" or
            // whose order is older than the window, until no such row is left. Delete only marks
            // rows that came from Fill, so Rows.Count does not shrink; callers must skip Deleted
            // rows or call AcceptChanges.
            bool uz_jsme_se_sesuvali = false;
            while (uz_jsme_se_sesuvali == false)
            {
                int tmpRadekProSmazani = -1;
                for (int i = 0; i < returner.Rows.Count; i++)
                {
                    if (returner.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DateTime tmpDatum = (DateTime)returner.Rows[i]["datumObjednavky"];
                        // The age check compares calendar dates. With nedodaneZboziDny at 15, an
                        // order placed 15 days ago is kept and one placed 16 days ago is pruned.
                        if (returner.Rows[i]["vlozitKs"].ToString() == "0" || tmpDatum.AddDays(nedodaneZboziDny).Date < DateTime.Now.Date)
                        {
                            tmpRadekProSmazani = i;
                        }
                    }
                }
                if (tmpRadekProSmazani == -1) { uz_jsme_se_sesuvali = true; }
                else
                {
                    // Delete only changes the row's state, and the RowState test above is what
                    // stops the same row from being picked again.
                    returner.Rows[tmpRadekProSmazani].Delete();
                }
                if (returner.Rows.Count == 0) { uz_jsme_se_sesuvali = true; }
            }

            return returner;
        }
        /// <summary>
        /// kontrola na nedodané zboží - vrací TRUE jsetliže
        /// je produkt vpravo v seznamu (nedodaňe)
        /// na aktuánním skladu
        /// </summary>
        /// <param name="idProd"></param>
        /// <returns></returns>
        public static bool jeProduktNaAktSklade(DBType dbType, string idProd)
        {
            // True when the product is linked to a category that belongs to warehouse idWarehouse.
            DataTable returner = dbGetDataTable(dbType,
                "SELECT ",
                edbi("eis_product_categories"), ".", edbi("eis_productid"),
                " FROM ",
                edbi("eis_product_categories"),
                " LEFT OUTER JOIN ", "eis_category", " ON ",
                edbi("eis_product_categories"), ".", edbi("eis_categoryid"), " = ",
                edbi("eis_category"), ".", edbi("evidioid"),
                " WHERE ",
                edbi("eis_product_categories"), ".", edbi("eis_productid"), " = ", edbs(idProd),
                " AND ",
                edbi("eis_category"), ".", edbi("eis_warehouseid"), " = ", edbs(idWarehouse.ToString())
                );
            if (returner.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the next id for agb_osnedodanezbozilocal: the highest id plus one, or 1 when the
        /// table is empty.
        /// </summary>
        public static int getNedodaneZboziNewId(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", "MAX(", edbi("agb_osnedodanezbozilocalid"), ") ",
                " FROM ", edbi("agb_osnedodanezbozilocal"));
            if ((tab.Rows.Count == 0))
            {
                return 1;
            }
            else if ((tab.Rows[0][0].ToString() == ""))
            {
                return 1;
            }
            else
            {
                return (Convert.ToInt32(tab.Rows[0][0].ToString())) + 1;
            }
        }
        /// <summary>
        /// Records that pocet units of an order line were put back into an order, under a fresh id.
        /// getNedodaneZbozi subtracts these units from what remains.
        /// </summary>
        public static void vlozenoNedodaneZbozi(DBType dbType, string extIdRadku, int pocet)
        {
            dbExecute(dbType, "INSERT INTO ", edbi("agb_osnedodanezbozilocal"), " (",
                edbi("agb_osnedodanezbozilocalid"), ", ",
                edbi("eis_salesorderlineextid"), ", ",
                edbi("vlozeno"), ") VALUES (",
                edbs(getNedodaneZboziNewId(dbType).ToString()), ", ",
                edbs(extIdRadku), ", ",
                edbs(pocet.ToString()), ")"
                );
        }

        /// <summary>
        /// Maps "OZ001" to "OZ020" to 1–20. Anything else, including "OZ21" or lower case, gives
        /// -1.
        /// </summary>
        public static int convOZtoIndex(string oz)
        {
            switch (oz)
            {
                case "OZ001":
                    return 1;
                case "OZ002":
                    return 2;
                case "OZ003":
                    return 3;
                case "OZ004":
                    return 4;
                case "OZ005":
                    return 5;
                case "OZ006":
                    return 6;
                case "OZ007":
                    return 7;
                case "OZ008":
                    return 8;
                case "OZ009":
                    return 9;
                case "OZ010":
                    return 10;
                case "OZ011":
                    return 11;
                case "OZ012":
                    return 12;
                case "OZ013":
                    return 13;
                case "OZ014":
                    return 14;
                case "OZ015":
                    return 15;
                case "OZ016":
                    return 16;
                case "OZ017":
                    return 17;
                case "OZ018":
                    return 18;
                case "OZ019":
                    return 19;
                case "OZ020":
                    return 20;
            }
            return -1;
        }

        /// <summary>
        /// Returns the region index of the dealer linked to extIdCustomerInit, or -1 when there is
        /// no dealer row or the code is unknown.
        /// </summary>
        public static int getIndexOblasti(DBType dbType)
        {
            DataTable t = dbGetDataTable(dbType, "SELECT ", edbi("kod"), " FROM ", edbi("agb_vrndealer"), " WHERE ", edbi("customerextid"), " = ", edbs(extIdCustomerInit));
            if (t.Rows.Count == 0)
            {
                return -1;
            }
            string oz = t.Rows[0]["kod"].ToString();
            return convOZtoIndex(oz);
        }
        /// <summary>
        /// ZJISTÍ ZDAALI UŽIVATEL 
        /// jako přihlášený 
        /// je administrator
        /// OBĚCNEhO UŽIVATELE
        /// či 
        /// SPEC USERA UŽIVATELE
        /// -pro potřebu administrace
        /// 
        /// </summary>
        /// <param name="funkce"></param>
        /// <returns></returns>
        private static bool isLimitedAdminUser(string funkce)
        {
            // True exactly for the twenty OZ codes; getNonAdminUsers then limits these users to
            // their own region's customers.
            return funkce == "OZ001" ||
                    funkce == "OZ002" ||
                    funkce == "OZ003" ||
                    funkce == "OZ004" ||
                    funkce == "OZ005" ||
                    funkce == "OZ006" ||
                    funkce == "OZ007" ||
                    funkce == "OZ008" ||
                    funkce == "OZ009" ||
                    funkce == "OZ010" ||
                    funkce == "OZ011" ||
                    funkce == "OZ012" ||
                    funkce == "OZ013" ||
                    funkce == "OZ014" ||
                    funkce == "OZ015" ||
                    funkce == "OZ016" ||
                    funkce == "OZ017" ||
                    funkce == "OZ018" ||
                    funkce == "OZ019" ||
                    funkce == "OZ020";
        }

        /// <summary>
        /// Returns the user's function column, or the G.C.csNOTEXISTS marker when the user has no
        /// row.
        /// </summary>
        private static string getAdminUserFunction(DBType dbType, string extIdUser)
        {
            DataTable t = dbGetDataTable(dbType, "SELECT ", "function", " FROM ", T_eis_user, " WHERE ", dbcnUser_ExtIdUser, " = ", edbs(extIdUser));
            String funkce = G.C.csNOTEXISTS;
            if (t.Rows.Count > 0)
            {
                funkce = t.Rows[0]["function"].ToString();
            }
            return funkce;
        }

        /// <summary>
        /// Any function outside the twenty codes gives OZ_full, including the not-found marker. The
        /// function text is also returned through Funkce, for use with getNonAdminUsers.
        /// </summary>
        public static G.GE.OSAccountRightType getIsLimitedAdminUser(DBType dbType, string extIdUser, out String Funkce)
        {
            Funkce = getAdminUserFunction(dbType, extIdUser);
            return (!isLimitedAdminUser(Funkce)) ? G.GE.OSAccountRightType.OZ_full : G.GE.OSAccountRightType.OZ_limited;
        }

        /// <summary>
        /// Lists users with their customer name, contact, mother extid and warehouse, excluding the
        /// admin customer. OZ_full sees every user. OZ_limited sees only customers whose own extid,
        /// or whose company's extid, has a dealer row with the user's OZ code. The inner joins drop
        /// users without a customer or contact, and any other right type throws.
        /// </summary>
        public static DataTable getNonAdminUsers(DBType dbType, G.GE.OSAccountRightType RightType, string Funkce)
        {
            if ((RightType != G.GE.OSAccountRightType.OZ_full) && (RightType != G.GE.OSAccountRightType.OZ_limited))
            {
                throw new Exception("metoda getNonAdminUsers očekává pouze práva Limited nebo Full");
            }

            DataTable tab = null;
            if (RightType == G.GE.OSAccountRightType.OZ_limited)
            {
                String OZcode = Funkce;
                tab = dbGetDataTable(dbType,
                    "SELECT ",
                    T_eis_user, ".", dbcnUser_ExtIdUser, " AS ", edbs(itcnUser_ExtIdUser), ", ",
                    T_eis_customer, ".", dbcnOdb_Nazev, " AS ", edbs(itcnOdb_Nazev), ", ",
                    T_eis_contact, ".", dbcnKont_Jmeno, " AS ", edbs(itcnKont_Jmeno), ", ",
                    T_eis_customer, ".", dbcnOdb_ExtIdCustMatka, " AS ", edbs(itcnOdb_ExtIdCust), ", ",
                    T_eis_customer, ".", dbcnOdb_IdWarehouse, " AS ", edbs("id_warehouse"),
                    " FROM ",
                    T_eis_user,
                    " INNER JOIN ",
                    T_eis_customer,
                    " ON ",
                    T_eis_user, ".", dbcnUser_IdCust, "=", T_eis_customer, ".", dbcnOdb_IdCust,
                    " INNER JOIN ",
                    T_eis_contact,
                    " ON ",
                    T_eis_user, ".", dbcnUser_IdCont, "=", T_eis_contact, ".", dbcnKont_IdCont,
                    " LEFT JOIN ",
                    "agb_vrndealer", " D1" ,
                    " ON ",
                    T_eis_customer, ".", dbcnOdb_ExtIdCust, "=", "D1", ".", "customerextid",
                    " LEFT JOIN ",
                    "agb_vrndealer", " D2",
                    " ON ",
                    T_eis_customer, ".", "company", "=", "D2", ".", "customerextid",
                    " WHERE ",
                    T_eis_customer, ".", dbcnOdb_ExtIdCust, " != ", edbs(G.C.csCUSTOMER_ADMIN_EXTID), " AND ",
                    "(", "D1.kod = ", edbs(OZcode), " OR ", "D2.kod = ", edbs(OZcode), ")"
                    );
            }
            else
            {
                tab = dbGetDataTable(dbType,
                    "SELECT ",
                    T_eis_user, ".", dbcnUser_ExtIdUser, " AS ", edbs(itcnUser_ExtIdUser), ", ",
                    T_eis_customer, ".", dbcnOdb_Nazev, " AS ", edbs(itcnOdb_Nazev), ", ",
                    T_eis_contact, ".", dbcnKont_Jmeno, " AS ", edbs(itcnKont_Jmeno), ", ",
                    T_eis_customer, ".", dbcnOdb_ExtIdCustMatka, " AS ", edbs(itcnOdb_ExtIdCust), ", ", //musím přhodtifhnout na mtku aby se mi zakaznik tzv tykal
                    T_eis_customer, ".",dbcnOdb_IdWarehouse, " AS ", edbs("id_warehouse"),
                    " FROM ",
                    T_eis_user,
                    " INNER JOIN ",
                    T_eis_customer,
                    " ON ",
                    T_eis_user, ".", dbcnUser_IdCust, "=", T_eis_customer, ".", dbcnOdb_IdCust,
                    " INNER JOIN ",
                    T_eis_contact,
                    " ON ",
                    T_eis_user, ".", dbcnUser_IdCont, "=", T_eis_contact, ".", dbcnKont_IdCont,

                    " WHERE ",
                    T_eis_customer, ".", dbcnOdb_ExtIdCust, " != ", edbs(G.C.csCUSTOMER_ADMIN_EXTID)
                    );
                
            }
            return tab;
        }

        /// <summary>
        /// Returns the VAT codes by id. The name column must be "0", "1" or "2", mapped to Low,
        /// Base and Zero; any other name throws. Duplicate ids keep the first row, and a NULL
        /// percent fails Convert.ToInt32.
        /// </summary>
        public static Dictionary<int, myVatCode> GetVatCodes(DBType dbType)
        {
            DataTable table = dbGetDataTable(dbType, "SELECT ", edbi(dbcnProd_IdProd), " ,",
                edbi("percent"), " ,",
                edbi(dbcnProd_Nazev), " ,",
                edbi(C_eis_product_ExtId), //this might be empty
                " FROM ",
                edbi("eis_vatcode"));
            Dictionary<int, myVatCode> ret = new Dictionary<int, myVatCode>();
            foreach (DataRow dr in table.Rows)
            {
                int id = Convert.ToInt32(dr[0]);
                int percent = Convert.ToInt32(dr[1]);
                string nazev = "";
                string ext_id = "";
                if (!object.Equals(dr[3].ToString(), null)) { ext_id = dr[3].ToString(); }
                if (!object.Equals(dr[2].ToString(), null)) { nazev = dr[2].ToString(); }
                VatType vt;
                switch (nazev)
                {
                    case "0":
                        vt = VatType.Low;
                        break;
                    case "1":
                        vt = VatType.Base;
                        break;
                    case "2":
                        vt = VatType.Zero;
                        break;
                    default:
                        throw new NotImplementedException("Neznamy typ DPH (T_eis_vatcode->name) ocekavano 0,1,2 skutecny obsah -" + nazev + "-");

                }

                myVatCode tmpcode = new myVatCode()
                {
                    EXTID = ext_id,
                    procentoDPH = percent,
                    VatType = vt

                };
                if (!ret.ContainsKey(id))
                {
                    ret.Add(id, tmpcode);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the warehouses by id, with the name column read into Kod and description into
        /// Name. Duplicate ids keep the first row.
        /// </summary>
        public static Dictionary<int, myWarehouse> GetWarehouses(DBType dbType)
        {
            DataTable table = dbGetDataTable(dbType, "SELECT ", edbi(dbcnProd_IdProd), " ,",
                edbi(dbcnProd_Nazev), " ,",
                edbi(dbcnProd_Popis), " ,",
                edbi(C_eis_product_ExtId), //might be empty
                " FROM ",
                edbi("eis_warehouse"));
            Dictionary<int, myWarehouse> ret = new Dictionary<int, myWarehouse>();
            foreach (DataRow dr in table.Rows)
            {
                int id = Convert.ToInt32(dr[0]);
                string kod = "";
                string nazev = "";
                string ext_id = "";
                if (!object.Equals(dr[3].ToString(), null)) { ext_id = dr[3].ToString(); }
                if (!object.Equals(dr[2].ToString(), null)) { nazev = dr[2].ToString(); }
                if (!object.Equals(dr[1].ToString(), null)) { kod = dr[1].ToString(); }

                myWarehouse tmpcode = new myWarehouse()
                {
                    EXTID = ext_id,
                    Kod = kod,
                    Name = nazev

                };
                if (!ret.ContainsKey(id))
                {
                    ret.Add(id, tmpcode);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the percent of the VAT code whose extid is 0; Rows[0] throws when there is none.
        /// </summary>
        public static string getSazbaDphNizsi(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", edbi("percent"), " FROM ", edbi("eis_vatcode"), " WHERE ", edbi(C_eis_product_ExtId), " = ", "0");
            return tab.Rows[0]["percent"].ToString();
        }

        /// <summary>
        /// Returns the percent of the VAT code whose extid is 1; Rows[0] throws when there is none.
        /// </summary>
        public static string getSazbaDphVyssi(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", edbi("percent"), " FROM ", edbi("eis_vatcode"), " WHERE ", edbi(C_eis_product_ExtId), " = ", "1");
            return tab.Rows[0]["percent"].ToString();
        }

        /// <summary>
        /// Returns the sysfiles ids of the files attached to the product.
        /// </summary>
        public static DataTable getProductImageCount(DBType dbType, string selectedProdId)
        {
            return dbGetDataTable(dbType, "SELECT sysfilesid FROM sysfiles WHERE objectname = 'eis_product' AND objectid = " + edbs(selectedProdId));
        }
        public static byte[] getProductImageByteArray2(DBType dbType, string selectedProdId)
        {
            return dbGetByteArray(dbType, "SELECT content FROM sysfiles WHERE objectname = 'eis_product' AND objectid = '1041'");
        }


        /// <summary>
        /// Reads the image bytes straight from the database, returning null when the product has no
        /// file.
        /// </summary>
        public static byte[] getProductImageByteArray(DBType dbType, string selectedProdId)
        {
            return dbGetByteArray(dbType, "SELECT content FROM sysfiles WHERE objectname = 'eis_product' AND objectid = " + edbs(selectedProdId));
        }

        public static MemoryStream getProductImageMemoryStream2(DBType dbType, string selectedProdId)
        {
            return new MemoryStream(dbGetByteArray(dbType, "SELECT content FROM sysfiles WHERE objectname = 'eis_product' AND objectid = '1041'"));
        }


        /// <summary>
        /// Wraps the database bytes in a MemoryStream, returning null when there is no file.
        /// </summary>
        public static MemoryStream getProductImageMemoryStream(DBType dbType, string selectedProdId)

        {
            byte[] b = getProductImageByteArray(dbType, selectedProdId);
            if (b == null) { return null; }
            return new MemoryStream(b);

        }

        /// <summary>
        /// Reads the image bytes from sysfiles by product id and decodes them with GDI+ with
        /// validation on. The MemoryStream is left open, as a GDI+ Image created from a stream
        /// needs that stream for its whole lifetime.
        /// </summary>
        public static Image getProduktImageOld(DBType dbType, string idProduktu)
        { //SELECT sysfilesid FROM sysfiles WHERE objectname = 'eis_product' AND objectid = '46403';
            byte[] tab = dbGetByteArray(dbType, "SELECT ",
                edbi(dbcnFiles_Content), " FROM ",
                edbi(T_sysfiles), " WHERE ",
                edbi(T_sysfiles), ".", edbi(dbcnFiles_ObjectName), " = ", edbs(itcvFiles_ObjectName_Produkt), " AND ",
                edbi(T_sysfiles), ".", edbi(dbcnFiles_ObjectId), " = ", edbs(idProduktu));
            if (tab == null) { return null; }
            return Image.FromStream(new MemoryStream(tab), true);
        }

        /// <summary>
        /// Same lookup done through the cached table, under the eis_product object name.
        /// </summary>
        public static Image getProduktImage(string selectedProdId)
        {
            return getImageFromDb(T_eis_product, selectedProdId, "");
        }
        /// <summary>
        /// Loads every sysfiles row, content included, into sysFilesTable. The cache does not
        /// refresh itself, so it reflects the state at the time of this call.
        /// </summary>
        public static void getFilesTable(DBType dbType)
        {
            sysFilesTable = dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnFiles_ObjectName), ", ",
                edbi(dbcnFiles_ObjectId), ", ",
                edbi("objectattribute"), ", ",
                edbi(dbcnFiles_Content), ", ",
                edbi(dbcnFiles_FileName),
                " FROM ",
                edbi(T_sysfiles)
                );

        }
        //omezení jen na agrická data
        public static Image getGuiImageFromDb(String imageDbName)
        {
            // GUI images are identified only by attribute under agb_osconfig.
            return getImageFromDb("agb_osconfig", "", imageDbName);
        }
        public static Image getGuiIconImageFromDb(String iconId)
        {
            return getImageFromDb("agb_vrnproductstatusimage", iconId, "");
        }


        /// <summary>
        /// Cached lookup that returns a GDI+ Image, with the same filter and zero-stripping rules
        /// as getBitmapImageFromDb. Without a break, the scan runs to the end, so the last matching
        /// row wins.
        /// </summary>
        public static Image getImageFromDb(String  objectname, String  objectid, String  objectattribute)
        {
            for (; objectid.StartsWith("0") && objectid.Length > 0; objectid = objectid.Substring(1)) ;
            int i = -1;
            for (int j = 0; j < sysFilesTable.Rows.Count; j++)
            {
                if ((objectname == "" || sysFilesTable.Rows[j][dbcnFiles_ObjectName].ToString() == objectname))
                {
                    if (objectid == "" || sysFilesTable.Rows[j][dbcnFiles_ObjectId].ToString() == objectid)
                    {
                        if (objectattribute == "" || sysFilesTable.Rows[j]["objectattribute"].ToString() == objectattribute)
                        {
                            i = j;
                        }
                    }
                }
            }
            if (i == -1)
            {
                return null;
            }

            byte[] ret = (byte[])sysFilesTable.Rows[i][dbcnFiles_Content];
            if (ret is null)
            {
                return null;
            }

            // The stream stays open, since a GDI+ Image created from a stream needs it for the
            // image's whole lifetime.
            return Image.FromStream(new MemoryStream(ret), true);


        }

        /// <summary>
        /// Returns the support files of one type, with id, name and date under aliased names.
        /// </summary>
        public static DataTable getPodpora(DBType dbType, string typ)
        {
            return dbGetDataTable(dbType, "SELECT ",
                edbi(T_agb_vrnpodpora), ".", edbi(dbcnPodpora_IdPodpora), " AS ", edbs(itcnPodpora_IdPodpora), ", ",
                edbi(T_agb_vrnpodpora), ".", edbi(dbcnPodpora_Nazev), " AS ", edbs(itcnPodpora_Nazev), ", ",
                edbi(T_agb_vrnpodpora), ".", edbi(dbcnPodpora_Datum), " AS ", edbs(itcnPodpora_Datum),
                " FROM ",
                T_agb_vrnpodpora,
                " WHERE ",
                dbcnPodpora_Typ, " = ", edbs(typ)
                );
        }
        /// <summary>
        /// tohle ztech dvou funkcí je přechodné řešení
        /// </summary>
        /// <param name="podporaId"></param>
        /// <returns></returns>
        public static string getFileTypePodpora(string podporaId)
        {
            return getFileType("agb_vrnpodpora", podporaId, "");
        }


        public static string getFileNamePodpora(string podporaId)
        {
            return getFileName("agb_vrnpodpora", podporaId, "");
        }

        public static string getFileTypeFaktura(string fakturaId)
        {
            return getFileType("eis_salesinvoice", fakturaId, "");
        }
        public static string getFileNameFaktura(string fakturaId)
        {
            return getFileName("eis_salesinvoice", fakturaId, "");
        }
        /// <summary>
        /// Returns the file type of the last matching cached row, or "not_found" when none matches.
        /// </summary>
        public static string getFileType(string objectname, string objectid, string objectattribute)
        {
            int _i = -1;
            for (int j = 0; (j < sysFilesTable.Rows.Count); j++)
            {
                if (objectname == "" || sysFilesTable.Rows[j]["objectname"].ToString() == objectname)
                {
                    if (objectid == "" || sysFilesTable.Rows[j]["objectid"].ToString() == objectid)
                    {
                        if (objectattribute == "" || sysFilesTable.Rows[j]["objectattribute"].ToString() == objectattribute)
                        {
                            _i = j;
                        }
                    }
                }
            }
            if (_i == -1) { return "not_found"; }
            return convFileNameToFileType(sysFilesTable.Rows[_i]["filename"].ToString());
        }

        /// <summary>
        /// Returns the file name of the last matching cached row, or "not_found" when none matches.
        /// </summary>
        public static string getFileName(string objectname, string objectid, string objectattribute)
        {
            int _i = -1;
            for (int j = 0; (j < sysFilesTable.Rows.Count); j++)
            {
                if (objectname == "" || sysFilesTable.Rows[j]["objectname"].ToString() == objectname)
                {
                    if (objectid == "" || sysFilesTable.Rows[j]["objectid"].ToString() == objectid)
                    {
                        if (objectattribute == "" || sysFilesTable.Rows[j]["objectattribute"].ToString() == objectattribute)
                        {
                            _i = j;
                        }
                    }
                }
            }
            if (_i == -1) { return "not_found"; }
            return sysFilesTable.Rows[_i]["filename"].ToString();
        }

        public static string getFileTypeN( string fileName)
        {
            if (fileName == "") { return "none"; }
            string[] parts = fileName.Split('.');
            if (parts.Length == 0) { return "none"; }
            string ext = parts[parts.Length - 1];
            if (ext == "jpg" || ext == "jpeg")
            {
                return "jpeg";
            }
            else { if (ext == "pdf") { return "pdf"; } else { return "unknown"; } }

        }

        /// <summary>
        /// Checks the extension case-sensitively: "scan.pdf" gives "pdf", "a.jpg" gives "jpeg",
        /// "a.JPG" or a name without a dot gives "unknown", and "" gives "none". getFileTypeN
        /// behaves the same way.
        /// </summary>
        public static string convFileNameToFileType(string fileName)
        {
            if (fileName == "") { return "none"; }
            string[] parts = fileName.Split('.');
            if (parts.Length == 0) { return "none"; }
            string ext = parts[parts.Length - 1];
            if (ext == "jpg" || ext == "jpeg")
            {
                return "jpeg";
            }
            else { if (ext == "pdf") { return "pdf"; } else { return "unknown"; } }
        }

        /// <summary>
        /// Writes the content of the sysfiles row with that evidioid to filePath, replacing any
        /// existing file. With no row the content is null, which File.WriteAllBytes rejects with an
        /// exception.
        /// </summary>
        public static void saveFileToDisk(DBType dbType, string filePath, string fileId)
        {

            byte[] content = dbGetByteArray(dbType, "SELECT ",
                edbi(dbcnFiles_Content), " FROM ",
                edbi(T_sysfiles), " WHERE ",
                edbi(T_sysfiles), ".", edbi(dbcnFiles_IdFile), " = ", edbs(fileId));
            File.WriteAllBytes(filePath, content);

        }

        /// <summary>
        /// vrátí obsah souboru podle názvu a atributu objektu
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="objectname"></param>
        /// <param name="objectattribute"></param>
        /// <returns></returns>
        public static byte[] getFileBytes(DBType dbType, string objectname, string objectattribute)
        {
            // Returns the content of the first sysfiles row with that object name and attribute,
            // or null when none exists.
            return dbGetByteArray(dbType, "SELECT ",
                edbi(dbcnFiles_Content), " FROM ",
                edbi(T_sysfiles), " WHERE ",
                edbi(T_sysfiles), ".", edbi(dbcnFiles_ObjectName), " = ", edbs(objectname)
                , " AND objectattribute = ", edbs(objectattribute)
                );
        }
        //MISTO, ID objektu které je k dispozici je id zakazníka nicméně přiloha by měla být nahrávana do sysfiles, odkud si jí budeme tahat 
        //tohle bylo řešeno nepřímo
        public static byte[] getFileContent(string objectname, string objectid, string objectattribute)
        {
            // Returns the cached byte content of the last matching row, or null when none matches.
            int _i = -1;
            for (int j = 0; (j < sysFilesTable.Rows.Count); j++)
            {
                if (objectname == "" || sysFilesTable.Rows[j]["objectname"].ToString() == objectname)
                {
                    if (objectid == "" || sysFilesTable.Rows[j]["objectid"].ToString() == objectid)
                    {
                        if (objectattribute == "" || sysFilesTable.Rows[j]["objectattribute"].ToString() == objectattribute)
                        {
                            _i = j;
                        }
                    }
                }
            }
            if (_i == -1) { return null; }
            return (byte[])sysFilesTable.Rows[_i][dbcnFiles_Content];
        }

        public static byte[] getFileContentPodpora(string podporaId)
        {
            return getFileContent("agb_vrnpodpora", podporaId, "");
        }

        public static byte[] getFileContentFaktura(string fakturaId)
        {
            return getFileContent("eis_salesinvoice", fakturaId, "");
        }
   
        #region nepoužíva se ani se nebude používat
        public static Dictionary<string, string> getSalesOrderHeaderInfo(DBType dbType, string sTable, int id)
        {
            Dictionary<string, string> header = new Dictionary<string, string>();
            string idFieldName = dbcnProd_IdProd;
            if (sTable == "eis_salesorderlocal") { idFieldName = C_eis_salesorder_ID; }
            DataTable tab = dbGetDataTable(dbType, "SELECT * FROM ",
                sTable, " WHERE ",
                idFieldName, " = ", id.ToString(), ";");
            header.Add(dbcnProd_Nazev, tab.Rows[0][dbcnProd_Nazev].ToString());
            header.Add("ico", tab.Rows[0]["ICO"].ToString());
            header.Add("dic", tab.Rows[0]["DIC"].ToString());
            header.Add("city", tab.Rows[0]["City"].ToString());
            header.Add("street", tab.Rows[0]["street"].ToString());
            header.Add("zipcode", tab.Rows[0]["zipcode"].ToString());
            header.Add(dbcnProd_Kod, tab.Rows[0][dbcnProd_Kod].ToString());
            header.Add("datecreated", tab.Rows[0]["datecreated"].ToString());
            header.Add("totalamountmst", tab.Rows[0]["TotalAmountMst"].ToString());
            header.Add("totalamountvatmst", tab.Rows[0]["TotalAmountVatMst"].ToString());
            header.Add("cus_name", tab.Rows[0]["Cus_Name"].ToString());
            header.Add("cus_ico", tab.Rows[0]["Cus_ICO"].ToString());
            header.Add("cus_dic", tab.Rows[0]["Cus_DIC"].ToString());
            header.Add("cus_street", tab.Rows[0]["Cus_Street"].ToString());
            header.Add("cus_zipcode", tab.Rows[0]["Cus_ZipCode"].ToString());
            header.Add("cus_city", tab.Rows[0]["Cus_City"].ToString());
            header.Add("del_name", tab.Rows[0]["Del_Name"].ToString());
            header.Add("del_street", tab.Rows[0]["Del_Street"].ToString());
            header.Add("del_zipcode", tab.Rows[0]["Del_ZipCode"].ToString());
            header.Add("del_city", tab.Rows[0]["Del_City"].ToString());
            header.Add("note", tab.Rows[0]["Note"].ToString());
            header.Add("eis_termofdeliveryid", tab.Rows[0]["eis_termofdeliveryid"].ToString());
            return header;
        }

        public static Dictionary<int, Dictionary<string, string>> getSalesOrderLinesInfo(DBType dbType, string sTable, int id)
        {
            string idFieldName = "eis_salesorderid";
            string historyOrActive = "eis_salesorderline";
            if (sTable == "eis_salesorderlocal")
            {
                idFieldName = "eis_salesorderlocalid";
                historyOrActive = "eis_salesorderlinelocal";
            }
            Dictionary<int, Dictionary<string, string>> linesInfo = new Dictionary<int, Dictionary<string, string>>();
            DataTable tab = dbGetDataTable(dbType, "SELECT l.quantity, l.eis_productid, l.eis_unitid,l.unitpricemst,l.pricevatmst,l.eis_vatcodeid ,",
                "l.pricemst,l.productname,l.productdescription, v.percent, p.name as name2",
                " FROM ", historyOrActive, " l left outer join eis_vatcode v on l.eis_vatcodeid = v.evidioid",
                " left outer join eis_product p on l.eis_productid = p.evidioid",
                "  WHERE ", idFieldName, " = ", id.ToString(), ";"
                );
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                DataRow row = tab.Rows[i];
                linesInfo.Add(i, new Dictionary<string, string>()); //řada ID --> Klíč // ID numerické označení slupců ...
                linesInfo[i].Add("quantity", row[dbcnObjProd_ObjPocet].ToString());
                linesInfo[i].Add(T_eis_product, row["eis_productid"].ToString());
                linesInfo[i].Add("eis_unit", row[dbcnProd_IdJednotky].ToString());
                linesInfo[i].Add("unitpricemst", row["UnitPriceMst"].ToString());
                linesInfo[i].Add(dbcnProd_DPC, row["PriceVatMst"].ToString());
                linesInfo[i].Add("eis_vatcode", row["eis_VatCodeid"].ToString());
                linesInfo[i].Add("pricemst", row["PriceMst"].ToString());
                linesInfo[i].Add("productname", row["ProductName"].ToString());
                linesInfo[i].Add("productdescription", row["ProductDescription"].ToString());
                linesInfo[i].Add("percent", row["Percent"].ToString());
                linesInfo[i].Add("productdescription2", row["name2"].ToString());
            }
            return linesInfo;
        }
        #endregion

        /// <summary>
        /// Přepíše názvy produktů v řádcích lokálních objednávek podle aktuálních názvů produktů
        /// </summary>
        /// <param name="dbType"></param>
        public static void rewriteProductNames(DBType dbType)
        {
            // The inner join limits the update to lines whose product still exists, and each line
            // gets its own UPDATE.
            DataTable tab = dbGetDataTable(dbType, "SELECT ",
                edbi("eis_salesorderlinelocal"), ".", edbi("eis_salesorderlinelocalid"), " AS ", edbs("lineid"), ", ",
                edbi("eis_product"), ".", edbi("name"), " AS ", edbs("newname"),
                " FROM ", edbi("eis_salesorderlinelocal"), " INNER JOIN ", edbi("eis_product"), " ON ",
                edbi("eis_salesorderlinelocal"), ".", edbi("eis_productid"), " = ", edbi("eis_product"), ".", edbi(dbcnProd_IdProd)
                );
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                dbExecute(dbType, "UPDATE ", "eis_salesorderlinelocal",
               " SET ", "productname", " = ", edbs(tab.Rows[i]["newname"].ToString()),
               " WHERE ", edbi("eis_salesorderlinelocalid"), " = ", edbs(tab.Rows[i]["lineid"].ToString()));
            }
        }

        /// <summary>
        /// panelenabled "1" shows the news panel; the method reads Rows[0], so a config row must
        /// exist.
        /// </summary>
        public static bool getFormNovinkyVisibility(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", edbi("panelenabled"), " FROM ", edbi("agb_osconfig"));
            if (tab.Rows[0]["panelenabled"].ToString() == "1") { return true; } else { return false; }
        }

        public static DataTable getFormNovinkyTexts(DBType dbType)
        {
            return dbGetDataTable(dbType, "SELECT ", edbi("panelheader"), ", ", edbi("paneltext"), " FROM ", edbi("agb_osconfig"));
        }

        /// <summary>
        /// The panel image is fetched from the cached sysfiles table by the attribute panelimage.
        /// </summary>
        public static Image getFormNovinkyImage(DBType dbType)
        {
            dbGetDataTable(dbType, "SELECT ", edbi("panelimage"), " FROM ", edbi("agb_osconfig"))
                .Rows[0]["panelimage"].ToString();
            return getImageFromDb("agb_osconfig", "", "panelimage");
        }

        /// <summary>
        /// True when the current order idAktualObj has no lines.
        /// </summary>
        public static bool jeAktObjPrazdna(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ",
                edbi(dbcnObjProd_IdLine),
                " FROM ",
                edbi(T_eis_salesorderlinelocal),
                " WHERE ",
                edbi(dbcnObjProd_IdObj),
                " = ",
                edbs(idAktualObj.ToString()));
            if ((tab.Rows.Count == 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Flips ignoreproxy between "1" and "0" on every agb_osdatalocal row; when there is no
        /// row, nothing is updated.
        /// </summary>
        public static void changeIgnoreProxy(DBType dbType)
        {
            string newValue = "";
            if (getIgnoreProxy(dbType))
            {
                newValue = "0";
            }
            else
            {
                newValue = "1";
            }
            dbExecute(dbType, "UPDATE ", edbi("agb_osdatalocal"), " SET ", "ignoreproxy", " = ", newValue);
        }

        /// <summary>
        /// Reads ignoreproxy from the first row; returns false when there is no row.
        /// </summary>
        public static bool getIgnoreProxy(DBType dbType)
        {
            DataTable tab = dbGetDataTable(dbType, "SELECT ", edbi("ignoreproxy"), " FROM ", edbi("agb_osdatalocal"));
            if (tab.Rows.Count > 0)
            {
                if (tab.Rows[0]["ignoreproxy"].ToString() == "1") { return true; } else { return false; }
            }
            else
            {
                return false;
            }
        }

    }
}
