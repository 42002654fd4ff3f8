namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Statuses
{
    public class Statusy
    {
    }
}
