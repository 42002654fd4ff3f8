/*
 * Receives a created shipment's id, tracking number and status from JSON.
 */
namespace ixraLio.Parcel.Interface.FURGONETKA.Response
{
    public class CreateShipmentResponse
    {
        public string id              { get; set; }
        public string tracking_number { get; set; }
        public string status          { get; set; }
    }
}
