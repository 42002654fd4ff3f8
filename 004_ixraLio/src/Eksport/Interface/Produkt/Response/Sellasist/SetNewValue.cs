/*
 * Variant setup shapes: Group lists its variants and Variants lists its properties, both as name
 * and id Collection pairs, while SetNewValue and SetVariantId carry single ids.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class SetNewValue
    {
        public int id { get; set; }
        public string name { get; set; }
        public int variant_id { get; set; }
    }

    public partial class SetVariantId
    {
        public int product_variant_id { get; set; }
    }

    public partial class Variants
    {
        public int id { get; set; }
        public string name { get; set; }
        public int group_id { get; set; }

        /// <summary>
        /// Collection is shared by properties and group variants, so only a name and an id are kept
        /// for either.
        /// </summary>
        public Collection[] properties { get; set; }
    }

    public partial class Group
    {
        public int id { get; set; }
        public string name { get; set; }

        public Collection[] variants { get; set; }
    }

    public partial class Collection
    {
        public string name { get; set; }
        public int id { get; set; }
    }
}
