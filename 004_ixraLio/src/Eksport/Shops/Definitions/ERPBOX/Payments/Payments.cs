/*
 * Payment method shape holding a numeric id, a text key and a name.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments
{
    public class Payment
    {
        public int id { get; set; }
        public string key { get; set; }
        public string name { get; set; }
    }
}
