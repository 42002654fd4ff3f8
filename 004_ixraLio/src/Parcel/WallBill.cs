/*
 * Holds a tracking number, shipment id and byte content as a plain mutable record; the constructor
 * sets both strings to empty.
 */
namespace ixraLio.Parcel
{
    public class WallBill
    {
        public string TrackingNumber;
        private string shipmentId;
        private byte[] content;
        public string ShipmentId { get => shipmentId; set => shipmentId = value; }
        /// <summary>
        /// Content stays null until a caller sets it.
        /// </summary>
        public byte[] Content { get => content; set => content = value; }

        public WallBill()
        {
            TrackingNumber = string.Empty;
            shipmentId = string.Empty;
        }

    }
}
