/*
 * Request body pairing a photo_id with a position; both are ints and are always written.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageToVariant
{
    public class AddProductImageToVariant
    {
        public int position { get; set; }
        public int photo_id { get; set; }
    }
}
