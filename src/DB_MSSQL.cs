/*
 * Reads data from one SQL Server database through a single static connection opened by Init.
 * ReadSQLtoDataTable runs a query and returns its first result table. getOSAccounts turns the rows
 * of a person-to-firm join into OSApp_Account objects. Init must run before any query, since
 * otherwise the connection field is null and the read returns null.
 */
using EvraDor.Models;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;

namespace EvraDor
{
    public static class DB_MSSQL
    {
        /// <summary>
        /// Opened once and reused by every query; each call to connectDBs replaces it.
        /// </summary>
        static SqlConnection dbConMoney;




        const string sConnectionString = @"Data Source=sqlhost.example\MONEY;Initial Catalog=S4_Agenda_DEVEL;Integrated Security=True";


        public static void Init()
        {

            // Init does not report whether the open succeeded; a failed open shows up only as null
            // from later reads.
            connectDBs();
        }
        /// <summary>
        /// Returns null both when the query fails and when it yields no result set, because
        /// Tables[0] then throws inside the inner try.
        /// </summary>
        public static DataTable ReadSQLtoDataTable(string sSQL)
        {


            try
            {
                SqlDataAdapter adapterMoney = new SqlDataAdapter(new SqlCommand(sSQL, dbConMoney));

                DataSet dsMoney = new DataSet();
                try
                {
                    adapterMoney.Fill(dsMoney);
                   
                    return dsMoney.Tables[0];
                }
                catch (Exception e)
                {
                    return null;
                }

            }
            catch (Exception e)
            {
                return null;
            }   
        }
 
        static bool connectDBs()
        {
            try
            {
                dbConMoney = new SqlConnection(sConnectionString);

                dbConMoney.Open();

                return true;
       
            }
            catch
            {
                return false;
            }

        }


        public static ObservableCollection<OSApp_Account> getOSAccounts()
        {
            // Joins each person to its firm by Parent_ID, returns both IDs in lower case and
            // orders the rows by person ID.
            DataTable TableOSAccounts = ReadSQLtoDataTable("select\r\nlower(o.[ID]) as EXTID_eis_user \r\n,lower(o.[Parent_ID]) as EXTID_eis_customer\r\n,o.[Jmeno] as USER_Jmeno \r\n,o.[Prijmeni]as USER_Prijmeni \r\n,o.[AdresaNazev]as USER_AdresaNazev \r\n,o.[Kod] as Kod \r\n, case when o.Kod like 'OZ9%' then 2 else 1 end as Prava \r\n, f.[kod] as CUSTOMER_Kod \r\n, f.[Nazev] as CUSTOMER_Nazev \r\n\r\nfrom [Adresar_Osoba] o\r\n    join [Adresar_Firma] f on o.[Parent_ID] = f.ID\r\norder by o.[ID]\r\n;");

            ObservableCollection<OSApp_Account> ListOSAccounts = new ObservableCollection<OSApp_Account>();

            // A failed read gives a null table and so an empty list. Every column read below must be
            // non-null, since casting DBNull to string throws InvalidCastException.
            if (TableOSAccounts == null)
                return ListOSAccounts;
            foreach (DataRow row in TableOSAccounts.Rows)
            {
                OSApp_Account account = new OSApp_Account
                {
                    EXTID_eis_user = (string)row["EXTID_eis_user"],
                    EXTID_eis_customer = (string)row["EXTID_eis_customer"],
                    USER_AdresaNazev = (string)row["USER_AdresaNazev"],
                    USER_Prijmeni = (string)row["USER_Prijmeni"],
                    USER_Jmeno= (string)row["USER_Jmeno"],
                    USER_Kod = (string)row["Kod"],
                    CUSTOMER_Nazev = (string)row["CUSTOMER_Nazev"],
                    CUSTOMER_Kod = (string)row["CUSTOMER_Kod"]

                };

                ListOSAccounts.Add(account);
            }
            return ListOSAccounts;
        }
    }
}
