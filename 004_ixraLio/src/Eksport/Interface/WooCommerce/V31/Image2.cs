/*
 * Holds one image's fields: title, caption and alt text, source URLs with srcset and sizes
 * strings, and width and height for the full, thumbnail, large and gallery-thumbnail forms.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.V31
{
    public class Image2
    {
        public string title { get; set; }
        public string caption { get; set; }
        public string url { get; set; }
        public string alt { get; set; }
        public string src { get; set; }
        public string srcset { get; set; }
        public string sizes { get; set; }
        public string full_src { get; set; }
        /// <summary>
        /// The widths and heights are nullable, so a missing or null size binds as null rather than
        /// 0.
        /// </summary>
        public int? full_src_w { get; set; }
        public int? full_src_h { get; set; }
        public string thumb_src { get; set; }
        public int? thumb_src_w { get; set; }
        public int? thumb_src_h { get; set; }
        public int? src_w { get; set; }
        public int? src_h { get; set; }
        /// <summary>
        /// thumb_srcset and thumb_sizes are typed object, so any JSON value binds and readers must
        /// check its runtime type.
        /// </summary>
        public object thumb_srcset { get; set; }
        public object thumb_sizes { get; set; }
        public string large_src { get; set; }
        public int? large_src_w { get; set; }
        public int? large_src_h { get; set; }
        public string large_srcset { get; set; }
        public string large_sizes { get; set; }
        public string gallery_thumbnail_src { get; set; }
        public int? gallery_thumbnail_src_w { get; set; }
        public int? gallery_thumbnail_src_h { get; set; }
        public string gallery_thumbnail_srcset { get; set; }
        public string gallery_thumbnail_sizes { get; set; }
        /// <summary>
        /// media_embed is nullable, so an absent value stays distinct from false.
        /// </summary>
        public bool? media_embed { get; set; }
    }

}
