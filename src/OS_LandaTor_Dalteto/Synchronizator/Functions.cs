using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    public static class Functions
    {
        /// <summary>
        /// MD5 of the row's values over the listed columns, taken in column-number order and
        /// separated by a unit separator; 32 lower-case hex digits, as the sync table's ismd5
        /// stores it. A byte[] cell counts by its Base64 text.
        /// </summary>
        public static String DataRowToMD5(DataRow _row, Dictionary<String, Int32> _columnNames)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<String, Int32> pair in _columnNames.OrderBy(p => p.Value))
            {
                Object value = _row[pair.Key];
                sb.Append(value is byte[] bytes ? Convert.ToBase64String(bytes) : value.ToString());
                sb.Append('\u001f');
            }
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(sb.ToString()))).ToLowerInvariant();
        }

        public static String EncodeBase64(String _text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(_text));
        }
    }
}
