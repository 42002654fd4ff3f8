namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.AddInvoice
{
}
