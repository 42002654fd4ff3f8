namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Media
{
}
