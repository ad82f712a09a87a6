/*
 * Forwards each synchronisation database call unchanged to SQLiteFunctions.
 */
using System;
using static EvraDor.Synchronizator.Classes.SE;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// The database calls of mSync, done by SQLiteFunctions.
    /// </summary>
    public static class DBUniversal
    {
        /// <summary>
        /// Always acts on the PRIVATE_DATA database.
        /// </summary>
        public static void ClearRegistration()
        {
            SQLiteFunctions.ClearRegistration(DBType.PRIVATE_DATA);
        }

        /// <summary>
        /// The result and any text put into sError come from SQLiteFunctions for the given
        /// database, user and customer.
        /// </summary>
        public static Boolean isDatabaseReady(DBType dbType, string sUserExtId, string sCustomerExtId, ref string sError)
        {
            return SQLiteFunctions.isDatabaseReady(dbType, sUserExtId, sCustomerExtId, ref sError);
        }
    }
}
