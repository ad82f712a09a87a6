using System.Collections.Generic;

namespace LandaTor_Dalteto.G
{
    /// <summary>
    /// An order as it travels to the hub (CLI_2_HUB_SendOrder) and back with its state
    /// (HUB_2_CLI_OrderState), serialised as JSON.
    /// </summary>
    public class TransportOrder
    {
        public string EXTID { get; set; }
        public string VoucherNr { get; set; }
        public string EXTID_Currency { get; set; }
        public string EXTID_Customer { get; set; }
        public string EXTID_User { get; set; }
        public string EXTID_Payment { get; set; }
        public string EXTID_Delivery { get; set; }
        public string EXTID_Warehouse { get; set; }
        public string EXTID_DeliveryAddress { get; set; }
        public string Note { get; set; }
        public bool isLandatorUser { get; set; }
        public OrderTransportState State { get; set; }
        /// <summary>
        /// The order lines numbered from 1.
        /// </summary>
        public Dictionary<int, TransportOrderLine> Lines { get; set; } = new Dictionary<int, TransportOrderLine>();
    }

    public class TransportOrderLine
    {
        public string EXTID_product { get; set; }
        public string EXTID_vatcode { get; set; }
        public decimal Price { get; set; }
        public int Quantity { get; set; }
    }

    /// <summary>
    /// The state the hub reports for an order; sent as its number.
    /// </summary>
    public enum OrderTransportState
    {
        Received = 0,
        Error = 1,
        Done = 2
    }
}
