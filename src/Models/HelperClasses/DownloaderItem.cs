/*
 * Records one pending download: its object type, target object, current state, and a local time
 * defaulting to when the item was created.
 */
using System;

using EvraDor.E;

namespace EvraDor.Models.HelperClasses
{
    public class DownloaderItem
    {
        public ObjectType ObjectType { get; set; }

        public object TargetObject { get; set; }

        public DownloadState State { get; set; }

        public DateTime dtLastStateChange { get; set; } = DateTime.Now;
    }
}
