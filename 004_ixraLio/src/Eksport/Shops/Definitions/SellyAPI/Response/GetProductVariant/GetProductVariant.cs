/*
 * Envelope pairing a status code and metadata with an array of Datum entries under data.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.GetProductVariant
{
    public class GetProductVariant
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Datum[] data { get; set; }
    }

   
}
