namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Tag
{
}
