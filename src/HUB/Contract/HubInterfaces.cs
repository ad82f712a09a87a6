using System.Threading.Tasks;

namespace LandaTor_Dalteto.G
{
    /// <summary>
    /// Messages the hub sends to every connection.
    /// </summary>
    public interface IHUB_2_ALL_VOID
    {
        void HUB_2_ALL_broadcastMessage(string smessage);
        void HUB_2_ALL_Identify();
    }

    /// <summary>
    /// Messages the hub sends to a client.
    /// </summary>
    public interface IHUB_2_CLI_TASK
    {
        Task HUB_2_CLI_Activate(string sKeyData);
        Task HUB_2_CLI_Allow();
        Task HUB_2_CLI_DisAllow(string sReason);
        Task HUB_2_CLI_OrderState(string sOrder);
        Task HUB_2_CLI_SendData(string dataID, int part, bool Last, byte[] data);
    }

    /// <summary>
    /// Calls any connection makes on the hub.
    /// </summary>
    public interface INONHUB_ALL_2_HUB
    {
        void ALL_2_HUB_Disconnect(string AppId);
        void ALL_2_HUB_Ping();
        void ALL_2_HUB_Send(string message);
    }

    /// <summary>
    /// Calls a client makes on the hub.
    /// </summary>
    public interface INONHUB_CLI_2_HUB
    {
        void CLI_2_HUB_Allowed(string AppId, string Hash);
        void CLI_2_HUB_ConnectAsClient(string AppId);
        void CLI_2_HUB_RequestActivation(string AppId, string sCode, string sMessage);
        void CLI_2_HUB_RequestData(string AppId, string dataID);
        void CLI_2_HUB_SendOrder(string AppId, string order);
    }
}
