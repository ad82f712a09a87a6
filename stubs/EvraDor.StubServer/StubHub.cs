// Stands in for the SignalR hub at GC.Config.HUB_URL (/v1): licence server (always refuses), file server and order intake.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;

namespace EvraDor.StubServer
{
    /// <summary>
    /// What the hub keeps between calls: where its files are and the voucher number given to each
    /// order (by EXTID), so a resent order keeps its number.
    /// </summary>
    public class HubState
    {
        public readonly string FilesDirectory;
        public readonly ConcurrentDictionary<string, string> Vouchers = new ConcurrentDictionary<string, string>();
        private int lastVoucher;

        public HubState(string filesDirectory)
        {
            FilesDirectory = Path.GetFullPath(filesDirectory);
        }

        public string NextVoucher()
        {
            return "OS" + Interlocked.Increment(ref lastVoucher).ToString("D6");
        }
    }

    public class StubHub : Hub
    {
        private const int PartSize = 16 * 1024;
        private readonly HubState state;

        public StubHub(HubState state)
        {
            this.state = state;
        }

        /// <summary>
        /// A new connection is asked who it is; the client answers with CLI_2_HUB_ConnectAsClient.
        /// </summary>
        public override Task OnConnectedAsync()
        {
            return Clients.Caller.SendAsync("HUB_2_ALL_Identify");
        }

        public Task CLI_2_HUB_ConnectAsClient(string appId)
        {
            return Groups.AddToGroupAsync(Context.ConnectionId, appId);
        }

        public Task ALL_2_HUB_Disconnect(string appId)
        {
            return Groups.RemoveFromGroupAsync(Context.ConnectionId, appId);
        }

        /// <summary>
        /// The licence re-check: this stand-in holds no licences, so it always refuses.
        /// </summary>
        public Task CLI_2_HUB_Allowed(string appId, string keyHash)
        {
            return Clients.Caller.SendAsync("HUB_2_CLI_DisAllow", "Licence pro tento počítač neexistuje.");
        }

        /// <summary>
        /// An activation request is refused; no key is ever sent (HUB_2_CLI_Activate is never called).
        /// </summary>
        public Task CLI_2_HUB_RequestActivation(string appId, string code, string message)
        {
            return Clients.Caller.SendAsync("HUB_2_CLI_DisAllow", "Aktivace zamítnuta.");
        }

        /// <summary>
        /// Sends files/&lt;dataID&gt; in parts numbered from 0, the last one flagged; an unknown id or
        /// one outside files/ gets no answer.
        /// </summary>
        public async Task CLI_2_HUB_RequestData(string appId, string dataID)
        {
            string path = Path.GetFullPath(Path.Combine(state.FilesDirectory, dataID));
            if (!path.StartsWith(state.FilesDirectory + Path.DirectorySeparatorChar) || !File.Exists(path))
                return;
            byte[] content = await File.ReadAllBytesAsync(path);
            int parts = Math.Max(1, (content.Length + PartSize - 1) / PartSize);
            for (int part = 0; part < parts; part++)
            {
                byte[] data = content.Skip(part * PartSize).Take(PartSize).ToArray();
                await Clients.Caller.SendAsync("HUB_2_CLI_SendData", dataID, part, part == parts - 1, data);
            }
        }

        /// <summary>
        /// Answers a TransportOrder with itself in state Received (0), then in state Done (2) with
        /// the voucher number assigned to its EXTID.
        /// </summary>
        public async Task CLI_2_HUB_SendOrder(string appId, string order)
        {
            JsonObject json = JsonNode.Parse(order).AsObject();
            json["State"] = 0;
            await Clients.Caller.SendAsync("HUB_2_CLI_OrderState", json.ToJsonString());
            json["VoucherNr"] = state.Vouchers.GetOrAdd((string)json["EXTID"] ?? "", _ => state.NextVoucher());
            json["State"] = 2;
            await Clients.Caller.SendAsync("HUB_2_CLI_OrderState", json.ToJsonString());
        }
    }
}
