/*
 * Holds a pre-activation entry keyed by APP_Code, with an expiry time, an enabled flag and user
 * and customer external IDs.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvraDor.Models
{
    class OSApp_PreActivate
    {

        [Key]
        public string APP_Code { get; set; }
        public DateTime ValidTo { get; set; }
        public bool Enabled { get; set; }
        public string EXTID_eis_user { get; set; }
        public string EXTID_eis_customer { get; set; }
    }
}
