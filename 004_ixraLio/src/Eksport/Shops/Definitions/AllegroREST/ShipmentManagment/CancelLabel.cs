/*
 * Pairs a command id with an input that names the shipment to act on.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ShipmentManagment
{
    public class CancelLabel
    {
        public string commandId { get; set; }

        public Input input { get; set; }

    }

    public class Input
    {
        public string shipmentId { get; set; }
    }

}
