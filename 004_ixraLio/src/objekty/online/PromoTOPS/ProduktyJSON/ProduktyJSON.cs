/*
 * Plain classes describing product data read from JSON: variants with their measurements,
 * packaging and image lists, branding methods, and pictograms. Almost every value is a string, so
 * numbers are neither parsed nor checked here.
 */
namespace ixraLio.objekty.online.PromoTOPS.ProduktyJSON
{
    public class Branding_Methods
    {
        public string position_title { get; set; }
        public string position_key { get; set; }
        public string size { get; set; }
        public string print_technique_title { get; set; }
        public string print_technique_key { get; set; }
        public string print_area { get; set; }
        public string print_codes { get; set; }
        public string handling_code { get; set; }
        public string pretreatment_code { get; set; }
        public string max_number_of_colors { get; set; }
        /// <summary>
        /// The leading underscore is needed because default is a C# keyword. This is the only
        /// boolean in the class.
        /// </summary>
        public bool _default { get; set; }
        public string image { get; set; }
    }

    /// <summary>
    /// Has the same fields as Branding_Methods minus image. The two types are separate, so no
    /// values are shared or converted between them.
    /// </summary>
    public class Branding_Method_Default
    {
        public string position_title { get; set; }
        public string position_key { get; set; }
        public string size { get; set; }
        public string print_technique_title { get; set; }
        public string print_technique_key { get; set; }
        public string print_area { get; set; }
        public string print_codes { get; set; }
        public string handling_code { get; set; }
        public string pretreatment_code { get; set; }
        public string max_number_of_colors { get; set; }
        public bool _default { get; set; }
    }

    public class Pictogram
    {
        public string text { get; set; }
        public string print_export_marker { get; set; }
        public string content { get; set; }
        public string type { get; set; }
        public string image_url { get; set; }
    }

    public class Variant
    {
        public string article_id { get; set; }
        public string colour { get; set; }
        public string ean { get; set; }
        public Size size { get; set; }
        public Weight weight { get; set; }
        public Volume volume { get; set; }
        public Ipu ipu { get; set; }
        public Pu pu { get; set; }
        public Pallet pallet { get; set; }
        /// <summary>
        /// images and images_300 use two distinct but identically shaped types. Either array is
        /// null when the source has no such key.
        /// </summary>
        public Image[] images { get; set; }
        public Images_300[] images_300 { get; set; }
    }

    public class Weight
    {
        /// <summary>
        /// net and gross are text, and unit is held separately. Comparing two weights requires
        /// parsing both values and checking that their units match.
        /// </summary>
        public string net { get; set; }
        public string gross { get; set; }
        public string unit { get; set; }
    }

    public class Volume
    {
        public string volume { get; set; }
        public string volume_unit { get; set; }
    }
    
    public class Image
    {
        public string image_url { get; set; }
    }

    public class Images_300
    {
        public string image_url { get; set; }
    }
}
