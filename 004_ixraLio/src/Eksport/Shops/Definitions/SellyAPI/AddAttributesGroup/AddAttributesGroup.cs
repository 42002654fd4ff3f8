/*
 * Request body for adding one attribute group, nested under a data key; none of its members are
 * nullable, so every int is written, including an unset 0.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddAttributesGroup
{
    public class AddAttributesGroup
    {
        public AddAttributeGroup data { get; set; }
    }

    public class AddAttributeGroup
    {
        public int attribute_id { get; set; }
        public string name { get; set; }
        public int position { get; set; }
        public int filter_enabled { get; set; }
        public string description { get; set; }
        public int do_not_show_in_configuration { get; set; }

    }
}
