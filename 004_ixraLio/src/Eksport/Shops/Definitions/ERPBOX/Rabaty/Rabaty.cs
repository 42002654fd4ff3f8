namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Rabaty
{
}
