/*
 * Holds the sender's address and contact fields; Mellera copies name, street, house and apartment
 * numbers, city, postal code, country, phone and email into a shipment order's sender.
 */
namespace ixraLio.Parcel
{
    /// <summary>
    /// Dane nadawcy; Delivery.SetObject&lt;ShipperName&gt;("Shipper_") czyta je z ustawień "Shipper_*".
    /// </summary>
    public class ShipperName
    {
        public string name { get; set; }
        public string contactPerson { get; set; }
        public string street { get; set; }
        public string houseNumber { get; set; }
        public string apartmentNumber { get; set; }
        public string city { get; set; }
        public string postalCode { get; set; }
        public string country { get; set; }
        public string contactPhone { get; set; }
        public string contactEmail { get; set; }
        public string AccountNr { get; set; }
        /// <summary>
        /// TaxID starts as an empty string, while the other fields start null.
        /// </summary>
        public string TaxID { get; set; } = string.Empty;
    }
}
