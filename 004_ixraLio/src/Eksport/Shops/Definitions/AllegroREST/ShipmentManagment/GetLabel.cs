/*
 * Lists the shipment ids to request together, plus a page size string and a cut-line flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ShipmentManagment
{
    public class GetLabel
    {
        public string[] shipmentIds { get; set; }
        [System.Reflection.Obfuscation]
        public string pageSize { get; set; }
        [System.Reflection.Obfuscation]
        public bool cutLine { get; set; }
    }
}
