/*
 * Plain data holder for an article image; ids, flags and sizes are nullable ints, so a missing or
 * null JSON value stays null instead of becoming 0.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull
{
    [System.Reflection.Obfuscation]
    public class Image
    {
        public int? id { get; set; }
        public int? articleId { get; set; }
        /// <summary>
        /// Typed as object, so any token, including null, is kept as given and must be cast before
        /// use.
        /// </summary>
        public object articleDetailId { get; set; }
        public string description { get; set; }
        public string path { get; set; }
        public int? main { get; set; }
        public int? position { get; set; }
        public int? width { get; set; }
        public int? height { get; set; }
        public string relations { get; set; }
        public string extension { get; set; }
        public object parentId { get; set; }
        public int? mediaId { get; set; }
    }
}
