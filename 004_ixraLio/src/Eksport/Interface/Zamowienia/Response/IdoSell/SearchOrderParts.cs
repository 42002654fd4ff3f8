namespace ixraLio.Eksport.Interface.Zamowienia.Response.IdoSell
{
    public class Error
    {
    }

    public class Prepaid
    {
    }

    public class Productsresult
    {
    }
}
