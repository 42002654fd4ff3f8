namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Warehouse
{
}
