namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.GetOrderNotes
{
}
