/*
 * Response to adding a shipment, carrying only a numeric id.
 */
namespace ixraLio.Eksport.Shops.Definitions.Sellasist.OutPut.AddOrderShipment
{
    public class AddOrderShipment
    {
        public int id { get; set; }
    }
}
