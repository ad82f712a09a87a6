/*
 * Records one activity entry with a time, app identifiers and a message, keyed by the integer ID
 * marked [Key].
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvraDor.Models
{
    internal class OSApp_Activity
    {
        [Key]
        public int ID { get; set; }
        public DateTime Time { get; set; }
        public string APP_ID { get; set; }
        public string APP_CODE { get; set; }
        public string APP_Message { get; set; }
    }
}
