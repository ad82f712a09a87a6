/*
 * Holds created and updated timestamps with user and customer external IDs, none of which are set
 * here.
 */
using System;

namespace EvraDor.Models
{
    class OSApp_TMP
    {
        public DateTime DateTime_Created { get; set; }
        public DateTime DateTime_Updated { get; set; }
        public string EXTID_eis_user { get; set; }
        public string EXTID_eis_customer { get; set; }


    }
}
