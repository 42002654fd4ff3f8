/*
 * Response to adding a variant: a status code, metadata with links, allowed methods and editable
 * fields, and the variant itself deserialized into ProductVariant.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductVariantResponse
{
    public class AddProductVariantResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public ProductVariant data { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
        public string[] fields_edit { get; set; }
    }
}
