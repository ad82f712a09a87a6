/*
 * Maps table names onto the APP_TABLES enum and holds string keys: three sets of seven gift keys
 * (plain, "a" and "b" suffixes) and five link keys.
 */
using System;

namespace EvraDor.L
{
    public static class LC
    {
        /// <summary>
        /// This Enum.Parse overload is case-sensitive. It throws ArgumentException for an unknown
        /// name and ArgumentNullException for null. It also accepts a numeric string such as "2"
        /// and returns that value even when no member has it.
        /// </summary>
        public static Synchronizator.Classes.SE.APP_TABLES getTable(string sTableName)
        {
            return (Synchronizator.Classes.SE.APP_TABLES) Enum.Parse(typeof(Synchronizator.Classes.SE.APP_TABLES), sTableName);
	    }


        /// <summary>
        /// These fields are static but not readonly, so any code can reassign a key at run time,
        /// and every later reader sees the new value.
        /// </summary>
        public static string dbcnNastaveni_DarkyBarva1 = "gift1";
        public static string dbcnNastaveni_DarkyBarva2 = "gift2";
        public static string dbcnNastaveni_DarkyBarva3 = "gift3";
        public static string dbcnNastaveni_DarkyBarva4 = "gift4";
        public static string dbcnNastaveni_DarkyBarva5 = "gift5";
        public static string dbcnNastaveni_DarkyBarva6 = "gift6";
        public static string dbcnNastaveni_DarkyBarva7 = "gift7";

        public static string dbcnNastaveni_DarkyBarva1a = "gift1a";
        public static string dbcnNastaveni_DarkyBarva2a = "gift2a";
        public static string dbcnNastaveni_DarkyBarva3a = "gift3a";
        public static string dbcnNastaveni_DarkyBarva4a = "gift4a";
        public static string dbcnNastaveni_DarkyBarva5a = "gift5a";
        public static string dbcnNastaveni_DarkyBarva6a = "gift6a";
        public static string dbcnNastaveni_DarkyBarva7a = "gift7a";

        public static string dbcnNastaveni_DarkyBarva1b = "gift1b";
        public static string dbcnNastaveni_DarkyBarva2b = "gift2b";
        public static string dbcnNastaveni_DarkyBarva3b = "gift3b";
        public static string dbcnNastaveni_DarkyBarva4b = "gift4b";
        public static string dbcnNastaveni_DarkyBarva5b = "gift5b";
        public static string dbcnNastaveni_DarkyBarva6b = "gift6b";
        public static string dbcnNastaveni_DarkyBarva7b = "gift7b";

        public static string dbcnNastaveni_LinkBanner = "bnadvertlink";
        public static string dbcnNastaveni_LinkTop = "bntoplink";
        public static string dbcnNastaveni_LinkBottomLeft = "bnbottomleftlink";
        public static string dbcnNastaveni_LinkBottomMiddle = "bnbottommiddlelink";
        public static string dbcnNastaveni_LinkBottomRight = "bnbottomrightlink";


    }
}
