/*
 * Carries the fields of an existing variant to change and is written by Newtonsoft.Json. For
 * position, Default, vat, price and the three discount groups, the serializer checks a private
 * bool named after the member plus Specified before writing it. Each flag turns true the first
 * time its setter runs, and nothing here resets it, so a reused instance keeps writing any member
 * once assigned.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantUpdate
{
    /// <summary>
    /// Partial update body. The nullable members and those with a Specified flag are left out when
    /// unset; the other int and decimal members are sent even when unset.
    /// </summary>
    public class ProductVariantUpdate
    {
        /// <summary>
        /// Non-nullable, so Ignore never drops it; the Specified flag leaves it out until the caller sets it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int position { get { return _position; } set { _position = value; positionSpecified = true; } }
        /// <summary>
        /// The flag records that the setter ran, not the value, so position = 0 still sets it and
        /// writes "position": 0.
        /// </summary>
        private int _position; private bool positionSpecified;
        [Newtonsoft.Json.JsonProperty(PropertyName = "default", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Default { get { return _Default; } set { _Default = value; DefaultSpecified = true; } }
        /// <summary>
        /// The flag is named after the C# member Default, not the JSON name default, because the
        /// serializer looks up the member name plus Specified.
        /// </summary>
        private int _Default; private bool DefaultSpecified;
        /// <summary>
        /// A null photo_id is dropped, so this body cannot send photo_id as null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? photo_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int vat { get { return _vat; } set { _vat = value; vatSpecified = true; } }
        private int _vat; private bool vatSpecified;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        /// <summary>
        /// Include writes "quantity": null when unset, so quantity appears in every body built from
        /// this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public decimal? quantity { get; set; }
        /// <summary>
        /// price_auction, is_promotion and main_attribute_id are non-nullable and have no Specified
        /// flag, so an update that sets only ean still sends them as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price { get { return _price; } set { _price = value; priceSpecified = true; } }
        private decimal _price; private bool priceSpecified;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_discount_group_1 { get { return _price_discount_group_1; } set { _price_discount_group_1 = value; price_discount_group_1Specified = true; } }
        /// <summary>
        /// Each discount group has its own flag, so assigning only price_discount_group_2 writes
        /// that group and leaves groups 1 and 3 out.
        /// </summary>
        private decimal _price_discount_group_1; private bool price_discount_group_1Specified;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_discount_group_2 { get { return _price_discount_group_2; } set { _price_discount_group_2 = value; price_discount_group_2Specified = true; } }
        private decimal _price_discount_group_2; private bool price_discount_group_2Specified;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_discount_group_3 { get { return _price_discount_group_3; } set { _price_discount_group_3 = value; price_discount_group_3Specified = true; } }
        private decimal _price_discount_group_3; private bool price_discount_group_3Specified;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_auction { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int is_promotion { get; set; }
        /// <summary>
        /// Ignore drops a null string but not an empty one, so code = "" is written as "code": "".
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string delivery_time { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string warehouse_localisation { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int main_attribute_id { get; set; }
    }
}
