namespace EvraDor.Synchronizator {
    using System;
    
    
    /// <summary>
    ///   Třída zdrojů se silným typem pro vyhledávání lokalizovaných řetězců atd.
    /// </summary>
    // Tato třída byla automaticky generována programem StronglyTypedResourceBuilder
    // prostřednictvím nástroje, jako je ResGen nebo Visual Studio.
    // Pro přidání nebo odebrání člena upravte soubor .ResX a znovu spusťte ResGen
    // s parametrem /str nebo restartujte sadu Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RES {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CS0729")]
        internal RES() {
        }
        
        /// <summary>
        ///   Vrací ukládací prostor ResourceManager používaný touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvraDor.Synchronizator.RES", typeof(RES).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   přiřazení prostředků vyhledávání pomocí této třídy se silným typem.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_hlavni {
            get {
                object obj = ResourceManager.GetObject("class_agb_hlavni", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_osconfig {
            get {
                object obj = ResourceManager.GetObject("class_agb_osconfig", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_osdatalocal {
            get {
                object obj = ResourceManager.GetObject("class_agb_osdatalocal", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_oskalendar {
            get {
                object obj = ResourceManager.GetObject("class_agb_oskalendar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_oskontakty {
            get {
                object obj = ResourceManager.GetObject("class_agb_oskontakty", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_osnedodanezbozilocal {
            get {
                object obj = ResourceManager.GetObject("class_agb_osnedodanezbozilocal", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_poradenstvi {
            get {
                object obj = ResourceManager.GetObject("class_agb_poradenstvi", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrnbodovesety {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrnbodovesety", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrnbodovycenik {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrnbodovycenik", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrndarekdata {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrndarekdata", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrndealer {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrndealer", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrnnastaveni {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrnnastaveni", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrnpodpora {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrnpodpora", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrnpohyb {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrnpohyb", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vrnproductstatusimage {
            get {
                object obj = ResourceManager.GetObject("class_agb_vrnproductstatusimage", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_agb_vyrobky {
            get {
                object obj = ResourceManager.GetObject("class_agb_vyrobky", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eio_activity {
            get {
                object obj = ResourceManager.GetObject("class_eio_activity", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_category {
            get {
                object obj = ResourceManager.GetObject("class_eis_category", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_company {
            get {
                object obj = ResourceManager.GetObject("class_eis_company", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_contact {
            get {
                object obj = ResourceManager.GetObject("class_eis_contact", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_currency {
            get {
                object obj = ResourceManager.GetObject("class_eis_currency", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_customer {
            get {
                object obj = ResourceManager.GetObject("class_eis_customer", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_eshop {
            get {
                object obj = ResourceManager.GetObject("class_eis_eshop", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_pricelist {
            get {
                object obj = ResourceManager.GetObject("class_eis_pricelist", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_product {
            get {
                object obj = ResourceManager.GetObject("class_eis_product", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_product_categories {
            get {
                object obj = ResourceManager.GetObject("class_eis_product_categories", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_productstatus {
            get {
                object obj = ResourceManager.GetObject("class_eis_productstatus", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_salesinvoice {
            get {
                object obj = ResourceManager.GetObject("class_eis_salesinvoice", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_salesorder {
            get {
                object obj = ResourceManager.GetObject("class_eis_salesorder", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_salesorderline {
            get {
                object obj = ResourceManager.GetObject("class_eis_salesorderline", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_salesorderlinelocal {
            get {
                object obj = ResourceManager.GetObject("class_eis_salesorderlinelocal", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_salesorderlocal {
            get {
                object obj = ResourceManager.GetObject("class_eis_salesorderlocal", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_termofdelivery {
            get {
                object obj = ResourceManager.GetObject("class_eis_termofdelivery", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_termofpayment {
            get {
                object obj = ResourceManager.GetObject("class_eis_termofpayment", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_unit {
            get {
                object obj = ResourceManager.GetObject("class_eis_unit", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_user {
            get {
                object obj = ResourceManager.GetObject("class_eis_user", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_vatcode {
            get {
                object obj = ResourceManager.GetObject("class_eis_vatcode", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_eis_warehouse {
            get {
                object obj = ResourceManager.GetObject("class_eis_warehouse", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný prostředek vázaných dat typu System.Byte[].
        /// </summary>
        internal static byte[] class_sysfiles {
            get {
                object obj = ResourceManager.GetObject("class_sysfiles", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Hledá prostředek typu System.Drawing.Bitmap s lokalizovanými daty.
        /// </summary>
        internal static System.Drawing.Bitmap res_transp_dot {
            get {
                object obj = ResourceManager.GetObject("res_transp_dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
