/*
 * Has no fields or methods, only an empty constructor.
 */
using Microsoft.Data.Sqlite;

namespace EvraDor
{
    public class DB_SQLITE
    {
        public DB_SQLITE()
        {
        }

         
    }

   
}
