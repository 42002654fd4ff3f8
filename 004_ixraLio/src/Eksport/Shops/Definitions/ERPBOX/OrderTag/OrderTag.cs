namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderTag
{
}
