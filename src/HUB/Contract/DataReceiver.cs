using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LandaTor_Dalteto.G
{
    /// <summary>
    /// Collects the parts of each data id sent by the hub (HUB_2_CLI_SendData) and writes the
    /// whole file once every part up to the last one is in.
    /// </summary>
    public class DataReceiver
    {
        private class DataParts
        {
            public SortedDictionary<int, byte[]> Parts = new SortedDictionary<int, byte[]>();
            public int LastPart = -1;
        }

        private ConcurrentDictionary<string, DataParts> Received = new ConcurrentDictionary<string, DataParts>();

        public void ReceiveDataIDChunk(string dataID, int part, bool last, byte[] data)
        {
            var d = Received.GetOrAdd(dataID, id => new DataParts());
            lock (d)
            {
                d.Parts[part] = data ?? new byte[0];
                if (last)
                    d.LastPart = part;
            }
        }

        /// <summary>
        /// True when the last part and every part before it have arrived.
        /// </summary>
        public bool isDone(string dataID)
        {
            if (!Received.TryGetValue(dataID, out var d))
                return false;
            lock (d)
            {
                return d.LastPart >= 0 && Enumerable.Range(0, d.LastPart + 1).All(i => d.Parts.ContainsKey(i));
            }
        }

        /// <summary>
        /// Writes the parts in order to filePath and forgets the data id.
        /// </summary>
        public void StoreAndRemove_DataID(string dataID, string filePath)
        {
            if (!Received.TryRemove(dataID, out var d))
                return;
            using (var fs = new FileStream(filePath, FileMode.Create))
            {
                foreach (var part in d.Parts.Values)
                    fs.Write(part, 0, part.Length);
            }
        }
    }
}
