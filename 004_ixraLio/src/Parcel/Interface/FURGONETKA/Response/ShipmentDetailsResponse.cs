/*
 * Same three string fields as CreateShipmentResponse, declared as its own type.
 */
namespace ixraLio.Parcel.Interface.FURGONETKA.Response
{
    public class ShipmentDetailsResponse
    {
        public string id              { get; set; }
        public string tracking_number { get; set; }
        public string status          { get; set; }
    }
}
