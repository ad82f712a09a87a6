/*
 * Tracks pending data requests by ID in a concurrent dictionary and sends each newly added ID to
 * the hub once, on a background task.
 */
using EvraDor.E;
using EvraDor.HUB;
using EvraDor.Synchronizator.Classes;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace EvraDor.Models.HelperClasses
{
    public class Downloader
    {
        private ConcurrentDictionary<string, DownloaderItem> DataID_to_DataToReceive = new ConcurrentDictionary<string, DownloaderItem>();

        public void DownloadTick()
        {
        }

        public void AddDataToDownload(string _DataID, ObjectType _objectType, object _object)
        {
            // A repeated ID returns early so no second request goes out; the TryAdd below still
            // covers two threads passing this check at once.
            if (DataID_to_DataToReceive.ContainsKey(_DataID))
            {
                return;
            }
            var d = new DownloaderItem
            {
                State = DownloadState.Requested,
                ObjectType = _objectType,
                TargetObject = _object
            };
            if (DataID_to_DataToReceive.TryAdd(_DataID, d))
            {
                // The request is not awaited, so the caller returns at once and any failure inside
                // it is not observed here.
                Task.Run(() => HUB.HUB.APP_HUB.CLI_2_HUB_RequestData(Security.GetAppId(), _DataID));
            }
        }
    }
}
