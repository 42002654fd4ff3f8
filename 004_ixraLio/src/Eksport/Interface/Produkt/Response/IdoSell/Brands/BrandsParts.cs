namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Brands
{
    public class Producer
    {
    }
}
