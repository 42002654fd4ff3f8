namespace ixraLio.Eksport.Interface.Gosbi.Response
{
    /// <summary>
    /// Error answer of the shop's API: its message.
    /// </summary>
    public class Error
    {
        public string error { get; set; }
    }
}
