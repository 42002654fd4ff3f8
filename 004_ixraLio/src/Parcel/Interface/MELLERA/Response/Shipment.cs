namespace ixraLio.Parcel.Interface.MELLERA.Response
{
    /// <summary>
    /// Przesyłka MelleRa (POST v1/organizations/{id}/shipments, GET v1/shipments/{id}). Numer
    /// nadania pojawia się po potwierdzeniu przesyłki, do tego czasu tracking_number jest pusty.
    /// </summary>
    public class Shipment
    {
        public long id { get; set; }
        public string status { get; set; }
        public string tracking_number { get; set; }
        public System.DateTime? created_at { get; set; }
        public string message { get; set; }
    }
}
