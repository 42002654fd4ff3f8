namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsDelete
{
}
