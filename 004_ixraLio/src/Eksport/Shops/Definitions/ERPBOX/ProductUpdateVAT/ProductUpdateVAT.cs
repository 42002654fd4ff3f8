namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductUpdateVAT
{
}
