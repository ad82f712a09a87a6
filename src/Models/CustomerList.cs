/*
 * Plain data holder for one customer and user record as seven string properties, all null until
 * assigned and never validated here.
 */
namespace EvraDor.Models
{
    public class CustomerList
    {
        public string EXTID_eis_customer { get; set; }
        public string USER_Jmeno { get; set; }
        public string USER_Prijmeni { get; set; }
        public string USER_AdresaNazev { get; set; }
        public string USER_Kod { get; set; }
        public string CUSTOMER_Nazev { get; set; }
        public string CUSTOMER_Kod { get; set; }
    }
}
