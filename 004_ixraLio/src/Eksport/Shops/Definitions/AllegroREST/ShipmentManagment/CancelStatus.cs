/*
 * Reports a command's status string, its errors array and the shipment id it concerns.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ShipmentManagment
{
    public class CancelStatus
    {
        public string commandId { get; set; }
        public string status { get; set; }
        public Error[] errors { get; set; }
        public string shipmentId{ get; set; }

    }
}
