namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    /// <summary>
    /// Picture sender for Sote WebAPI. The shop's product service reads a product's pictures
    /// (Produkt.Sote), but has no call that adds one, so no picture is sent from here: like Ceneo's
    /// sender, Send and Pobierz log a warning, and SendCollectedImages does nothing.
    /// </summary>
    class Sote : Ceneo
    {
    }
}
