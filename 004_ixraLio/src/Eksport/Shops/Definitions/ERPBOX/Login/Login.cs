namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Login
{
}
