/*
 * Holds one account's user and customer fields plus a warehouse ID, from which two warehouse
 * values are derived on demand.
 */
using static OS_LandaTor_Dalteto.G.GE;

namespace EvraDor.Models
{
    public class OSApp_Account
    {
        public string EXTID_eis_user { get; set; }
        public string EXTID_eis_customer { get; set; }
        public int ID_eis_warehouse { get; set; }
        /// <summary>
        /// Computed on each read and never stored, so changing ID_eis_warehouse changes what both
        /// getters return next time.
        /// </summary>
        public string getCUSTOMER_Warehouse_KOD => DI.DI.VM_APP.getWarehouse_KOD(ID_eis_warehouse);
        public string getCUSTOMER_Warehouse_EXTID => DI.DI.VM_APP.getWarehouse_EXTID(ID_eis_warehouse);
        public string USER_Jmeno { get; set; }
        public string USER_Prijmeni { get; set; }
        public string USER_AdresaNazev { get; set; }
        public string USER_Kod { get; set; }
        public OSAccountRightType USER_Prava { get; set; }
        public string CUSTOMER_Nazev { get; set; }
        public string CUSTOMER_Kod { get; set; }
        public string CUSTOMER_evidioId { get; set; }
    }
}
