/*
 * Describes one app instance keyed by its string APP_ID, with discovery and activation times plus
 * a code and a message.
 */
using EvraDor.Synchronizator.Classes;
using System;
using System.ComponentModel.DataAnnotations;

namespace EvraDor.Models
{
    internal class OSApp_Instance
    {
        [Key]
        public string APP_ID { get; set; }
        public DateTime Discovered { get; set; }
        public DateTime Activated { get; set; }
        public string APP_Code { get; set; }
        public string APP_Message { get; set; }
    }
}
