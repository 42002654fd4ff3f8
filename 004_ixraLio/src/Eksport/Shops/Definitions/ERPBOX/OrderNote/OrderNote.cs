namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderNote
{
}
