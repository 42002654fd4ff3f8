namespace ixraLio.DropShipping.Dystrybutorzy.Response.Hermon
{
    /// <summary>
    /// Nabywca dokumentu zamówienia Hermon (Document.buyer).
    /// </summary>
    public class Buyer
    {
    }
}
