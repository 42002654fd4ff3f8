namespace ixraLio.Parcel
{
    /// <summary>
    /// Dane wejściowe dla etykiety, statusu i anulowania nadanej już przesyłki.
    /// </summary>
    public class InputLabel
    {
        public AuthParcel Authorization { get; set; }
        public string OrderId { get; set; } = string.Empty;
        public string ShipmentId { get; set; } = string.Empty;
        public string TrackingNumber { get; set; } = string.Empty;
        /// <summary>
        /// Id formatu etykiety przewoźnika (PrintType.TypeLabel).
        /// </summary>
        public int LabelType { get; set; }
    }
}
