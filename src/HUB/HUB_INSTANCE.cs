/*
 * Owns the client's SignalR hub connection and handles the messages the hub sends to it. HUB_Start
 * builds the connection, registers the receivers and uses a 30-second DispatcherTimer to retry
 * HUB_Reconnect until a connection succeeds. The Closed event restarts that timer. Incoming calls
 * set or clear the activation key, update orders and reassemble file chunks into local file
 * storage. Outgoing calls send only while connected. HUB_Start must run first, because the
 * reconnect and send methods read _connection, which is null until then.
 */
using LandaTor_Dalteto.G;
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.G;
using EvraDor.Models.HelperClasses;
using EvraDor.Synchronizator.Classes;
using Microsoft.AspNetCore.SignalR.Client;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Threading;

namespace EvraDor.HUB
{
    public static class HUB
    {
        /// <summary>
        /// Shared instance. The timer tick and the Identify handler call back through this field
        /// rather than through this, so HUB_Start has to be called on this same instance.
        /// </summary>
        public static HUB_Instance APP_HUB = new HUB_Instance();
        public static Downloader APP_DOWNLOADER = new Downloader();
    }

    public class HUB_Instance : IHUB_2_ALL_VOID, IHUB_2_CLI_TASK, INONHUB_ALL_2_HUB, INONHUB_CLI_2_HUB
    {
        private HubConnection _connection;
       
        /// <summary>
        /// Runs on each timer tick. It attempts a start only from the Disconnected state, so a tick
        /// during Connecting does nothing. A failed start is swallowed and the next tick tries
        /// again. The timer stops once the state is Connected.
        /// </summary>
        public async Task HUB_Reconnect()
        {
            if (_connection.State == HubConnectionState.Disconnected)
            {
                try
                {
                    await _connection.StartAsync();
                }
                catch (Exception) { }
            }

            if (_connection.State == HubConnectionState.Connected)
            {
                _timer.Stop();
            }
        }

        private void registerReceivers()
        {
            // Each name must match the method the hub invokes, and the generic type arguments must
            // match the order and types of the arguments the hub sends.
            _connection.On<string>("HUB_2_ALL_broadcastMessage", HUB_2_ALL_broadcastMessage);
            _connection.On("HUB_2_ALL_Identify", HUB_2_ALL_Identify);
            _connection.On<string>("HUB_2_CLI_Activate", HUB_2_CLI_Activate);
            _connection.On<string, int, bool, byte[]>("HUB_2_CLI_SendData", HUB_2_CLI_SendData);
            _connection.On("HUB_2_CLI_Allow", HUB_2_CLI_Allow);
            _connection.On<string>("HUB_2_CLI_DisAllow", HUB_2_CLI_DisAllow);
            _connection.On<string>("HUB_2_CLI_OrderState", HUB_2_CLI_OrderState);
        }

        /// <summary>
        /// DispatcherTimer ticks on the Dispatcher of the thread that creates it, which here is the
        /// thread that constructs HUB_Instance.
        /// </summary>
        private DispatcherTimer _timer = new DispatcherTimer();
        public async Task HUB_Start()
        {
            // HUBCONNECT
            _connection = new HubConnectionBuilder()
                .WithUrl(OS_LandaTor_Dalteto.G.GC.Config.HUB_URL)
                .Build();

            registerReceivers();

            // The arguments are days, hours, minutes and seconds, giving 30 seconds.
            _timer.Interval = new TimeSpan(0, 0, 0, 30);
            // The task that HUB_Reconnect returns is not awaited, so a tick does not wait for the
            // start attempt to finish.
            _timer.Tick += (sender, e) => { HUB.APP_HUB.HUB_Reconnect(); };

            // The builder configures no automatic reconnect, so recovery after a drop depends on
            // this handler restarting the timer.
            _connection.Closed += async (error) =>
            {
                if (_timer.IsEnabled == false)
                {
                    _timer.Start();
                }
            };

            try
            {
                // The timer is started before the first attempt, so a failed StartAsync, whose
                // exception is swallowed below, is still retried every 30 seconds. On success the
                // timer is stopped straight away.
                if (_timer.IsEnabled == false)
                {
                    _timer.Start();
                }
                await _connection.StartAsync();
                _timer.Stop();
            }
            catch (Exception ex)
            {
            }
        }

        public void HUB_2_ALL_broadcastMessage(string smessage)
        {
        }

        /// <summary>
        /// Stores the key and switches to the Synchronize page only when
        /// Security.testActKeyFromHexString accepts it.
        /// </summary>
        public async Task HUB_2_CLI_Activate(string sKeyData)
        {
            string sHash, sOby;
            if (Security.testActKeyFromHexString(sKeyData, out sHash, out sOby)==true)
            {
                DB.setActKey(Synchronizator.Classes.SE.DBType.PRIVATE_DATA, sKeyData);
                DI.DI.VM_APP.GoToPage(DataModels.ApplicationPage.Synchronize);
            }
        }

        /// <summary>
        /// Turns each pair of hex digits into one byte, so "0aFF" gives 0x0A, 0xFF. An odd length
        /// makes the last Substring throw, and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        private byte[] HexStringToByteArray(String hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        public static string ByteArrayToString(byte[] ba)
        {
            // ASCII decoding turns every byte above 127 into '?'.
            return System.Text.Encoding.ASCII.GetString(ba);
        }


        public async Task HUB_2_CLI_Allow()
        {

        }

        public async Task HUB_2_CLI_DisAllow(string sReason)
        {
            try
            {
                // Writes an empty activation key. A failing write is swallowed, so this handler
                // never throws back into the connection.
                DB.setActKey(Synchronizator.Classes.SE.DBType.PRIVATE_DATA, "");
            }
            catch { }
        }

        public async Task HUB_2_CLI_OrderState(string sOrder)
        {
            DI.DI.VM_APP.updateOrder(sOrder);
        }

        /// <summary>
        /// Resolves both paths to absolute form and requires the candidate to start with the root
        /// plus a trailing separator. For a root of C:\store, both C:\store2\x and C:\store\..\x
        /// are rejected. An unset root counts as the working directory, and any exception from
        /// GetFullPath is treated as outside.
        /// </summary>
        private static bool IsInsideFileStorage(string sPath)
        {
            try
            {
                string sRoot = OS_LandaTor_Dalteto.G.C.CLIENT_FILESTORAGE;
                string sBase = Path.GetFullPath(string.IsNullOrEmpty(sRoot) ? "." : sRoot)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string sFull = Path.GetFullPath(sPath);
                return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rejects a dataID whose path leaves the file storage before any chunk is buffered. Chunks
        /// accumulate in DOWNLOADED_DATAIDS until isDone returns true, and then the file is written
        /// and its entry removed.
        /// </summary>
        public async Task HUB_2_CLI_SendData(string dataID, int part, bool Last, byte[] data)
        {
            string sFilePath = Path.Combine(OS_LandaTor_Dalteto.G.C.CLIENT_FILESTORAGE, dataID);
            if (!IsInsideFileStorage(sFilePath))
            {
                return;
            }

            DI.DI.VM_APP.DOWNLOADED_DATAIDS.ReceiveDataIDChunk(dataID, part, Last, data);

            if (DI.DI.VM_APP.DOWNLOADED_DATAIDS.isDone(dataID) == true)
            {
                // dataID can contain subfolders, so the target folder is created before writing.
                string p = Path.GetDirectoryName(sFilePath);
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }

                DI.DI.VM_APP.DOWNLOADED_DATAIDS.StoreAndRemove_DataID(dataID, sFilePath);

            }
        }

        public void HUB_2_ALL_Identify()
        {
            // Runs on the UI thread. Invoke blocks the receive callback only until
            // CLI_2_HUB_ConnectAsClient reaches its first await.
            Application.Current.Dispatcher.Invoke(() =>
            {
                HUB.APP_HUB.CLI_2_HUB_ConnectAsClient(Security.GetAppId());
            });
        }

        /// <summary>
        /// Being async void, the caller can neither await this nor see its errors. Nothing is sent
        /// unless the state is Connected, and any exception is dropped. Every CLI_2_HUB method
        /// below follows the same guard-and-swallow pattern.
        /// </summary>
        public async void ALL_2_HUB_Disconnect(string AppId)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("ALL_2_HUB_Disconnect", AppId);
                }
            }
            catch (Exception ex) { }
        }

        public void ALL_2_HUB_Ping()
        {
            throw new NotImplementedException();
        }

        public async void ALL_2_HUB_Send(string message)
        {
            throw new NotImplementedException();
        }

        public async void CLI_2_HUB_Allowed(string AppId, string Hash)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("CLI_2_HUB_Allowed", AppId, Hash);
                }
            }
            catch (Exception ex) { }
        }

        public async void CLI_2_HUB_ConnectAsClient(string AppId)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("CLI_2_HUB_ConnectAsClient", AppId);
                }
            }
            catch (Exception ex) { }
        }

        public async void CLI_2_HUB_RequestActivation(string AppId, string sCode, string sMessage)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("CLI_2_HUB_RequestActivation", AppId, sCode, sMessage);
                }
            }
            catch (Exception ex) { }
        }

        public async void CLI_2_HUB_RequestData(string AppId, string dataID)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    // The invoke is handed to Task.Run and not awaited, so the surrounding catch
                    // does not see its failures and the method returns before the request is sent.
                    Task.Run(() => _connection.InvokeAsync("CLI_2_HUB_RequestData", AppId, dataID));
                }
            }
            catch (Exception ex)
            {
            }
        }

        public async void CLI_2_HUB_SendOrder(string AppId, string order)
        {
            try
            {
                if (_connection.State == HubConnectionState.Connected)
                {
                    await _connection.InvokeAsync("CLI_2_HUB_SendOrder", AppId, order);
                }
            }
            catch (Exception ex) { }
        }
    }
}
