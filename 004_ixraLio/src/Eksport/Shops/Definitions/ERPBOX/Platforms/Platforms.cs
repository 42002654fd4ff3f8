namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms
{
    public class Platform
    {
    }
}
