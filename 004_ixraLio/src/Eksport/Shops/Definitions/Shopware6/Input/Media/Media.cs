namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Media
{
    /// <summary>
    /// New media entry posted to api/media; the file is uploaded afterwards to the same id.
    /// </summary>
    public class CreateMedia
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Product PATCH that makes a media entry the product's cover.
    /// </summary>
    public class CreateMediaProduct
    {
        public string coverId { get; set; }
    }
}
