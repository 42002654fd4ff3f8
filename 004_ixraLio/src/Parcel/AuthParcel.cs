namespace ixraLio.Parcel
{
    /// <summary>
    /// Dane uwierzytelniające przewoźnika. Delivery.SetObject&lt;AuthParcel&gt;(prefix) wypełnia je z
    /// ustawień o nazwach prefix + nazwa właściwości (np. "DPD_UserName", "Mellera_API"), a
    /// SaveObject zapisuje z powrotem to, co przewoźnik zwrócił w OutputParcel.Auth (np. token FedEx).
    /// </summary>
    public class AuthParcel
    {
        public string UserName { get; set; }
        public string Pwd { get; set; }
        public string UserID { get; set; }
        public string UserID2 { get; set; }
        public string API { get; set; }
        public bool Sandbox { get; set; }
    }
}
