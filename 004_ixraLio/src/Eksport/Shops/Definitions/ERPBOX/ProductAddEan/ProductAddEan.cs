namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductAddEan
{
}
