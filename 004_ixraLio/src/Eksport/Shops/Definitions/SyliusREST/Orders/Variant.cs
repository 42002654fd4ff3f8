/*
 * Models parts of an order as the shop's REST API returns it, mapped through Newtonsoft JSON. It
 * covers Variant with its tax category and channel prices, units with adjustments, payments and
 * shipments with their methods, and the chains of _links objects that each hold an href to a
 * related resource. Most members are skipped on write when null, but a few carry no such setting
 * and are written as null under default settings. Variant is the only type with logic: its code
 * passes through Shops.SyliusREST.SKUConvert in both directions, and the stored form sits in a
 * private member that is serialized as well.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Orders
{
    [Obfuscation(Exclude =true, ApplyToMembers = true)]
    public class Variant
    {
        /// <summary>
        /// Holds the converted code that code's setter produced. Newtonsoft serializes a private
        /// property when it carries JsonProperty, so this value is also written and read under the
        /// JSON key "_code" alongside "code". On read, both keys set this member, so if both are
        /// present the one that comes later in the document wins.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        private String _code { get; set; }
        /// <summary>
        /// id and position are plain int, so the null-skip has no effect on write and an unset id
        /// is written as 0. On read, a JSON null is skipped and leaves them at 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        /// <summary>
        /// Every read returns SKUConvert(_code, true) and every write stores SKUConvert(value,
        /// false). A value assigned here therefore reads back unchanged only when those two calls
        /// undo each other. A null _code is still passed to SKUConvert, and its result decides
        /// whether "code" is written.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String code { get { return Shops.SyliusREST.SKUConvert(_code, true); } set { _code = Shops.SyliusREST.SKUConvert(value, false); } }
        /// <summary>
        /// Kept as Object[] so each element is read into whatever Newtonsoft makes of it, with no
        /// fixed shape.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Object[] optionValues { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int position { get; set; }
        /// <summary>
        /// Read and written through DictionaryConverterWithType with string keys and Pl_PL values.
        /// There is no null-skip here, so a null map is written as null under default serializer
        /// settings.
        /// </summary>
        [JsonConverter(typeof(DictionaryConverterWithType<String, Pl_PL>))]
        public Dictionary<String, Pl_PL> translations { get; set; }
        /// <summary>
        /// version is an int with no attribute, so it is always written, as 0 when unset.
        /// </summary>
        public int version { get; set; }
        /// <summary>
        /// tracked is a plain bool, so an unset value is written as false rather than left out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool tracked { get; set; }
        /// <summary>
        /// No null-skip here, so a Variant without a tax category is written with a null
        /// taxCategory under default settings.
        /// </summary>
        public Taxcategory taxCategory { get; set; }
        /// <summary>
        /// Also goes through DictionaryConverterWithType. Each string key maps to one
        /// Channelpricings holding a channel code and a price.
        /// </summary>
        [JsonConverter(typeof(DictionaryConverterWithType<String, Channelpricings>))]
        public Dictionary<String, Channelpricings> channelPricings { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links4 _links { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productName { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Taxcategory
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links3 _links { get; set; }
    }
    /// <summary>
    /// All the numbered SelfN classes, and the single-link _LinksN classes, have the same shape of
    /// one href string. Each is still a separate class, so a change to one does not reach the
    /// others.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links3
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self3 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self3
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Channelpricings
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string channelCode { get; set; }
        /// <summary>
        /// A plain decimal, not nullable, so an unset price is written as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal price { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links4
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self4 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self4
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }

    /// <summary>
    /// Groups the links named order, product and variant, each typed as its own single-href class.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links5
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Order order { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Product product { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Variant1 variant { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Order
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }

    /// <summary>
    /// Holds only the href of a linked variant. It is a separate type from Variant, which carries
    /// the variant data itself.
    /// </summary>
    public class Variant1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    /// <summary>
    /// adjustmentsTotal is a field of its own; nothing here sums the adjustments list into it, so
    /// it holds whatever the JSON gave.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Unit
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public List<Adjustment> adjustments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int adjustmentsTotal { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Adjustment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string label { get; set; }
        /// <summary>
        /// Amounts here and in Payment are int with no fractional part, unlike the decimal prices
        /// in Channelpricings.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int amount { get; set; }
    }

    /// <summary>
    /// Has the same fields as Adjustment plus a shipment, which is typed as Shipment, not
    /// Shipment3. amount and shipment carry no null-skip, so a missing shipment is written as null
    /// under default settings.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Adjustment1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string label { get; set; }
        public int amount { get; set; }
        public Shipment shipment { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Shipment3
    {
        /// <summary>
        /// The JSON key is "method", and PropertyName ties it to the C# name _method, so renaming
        /// the property leaves the JSON unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "method", NullValueHandling = NullValueHandling.Ignore)] public MethodShipment _method { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class MethodShipment
    {
        public string code { get; set; }
    }



    /// <summary>
    /// The payment's method is embedded in full, with nested shipping methods and their payment
    /// methods, while _links carries only hrefs.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Payment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Method method { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string state { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public _Links9 _links { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Method
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int position { get; set; }
        /// <summary>
        /// Uses the same converter and the same Pl_PL type as Variant.translations, so a change to
        /// Pl_PL affects both maps.
        /// </summary>
        [JsonConverter(typeof(DictionaryConverterWithType<String, Pl_PL>))]
        public Dictionary<String, Pl_PL> translations { get; set; }
        /// <summary>
        /// Each shipping method nests its payment methods. Paymentmethod holds only id, code,
        /// position and links, so the nesting stops there.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Shippingmethod[] shippingMethods { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public _Links6 _links { get; set; }
    }
    /// <summary>
    /// Serves as the value type for every string key in the translation maps. id is an int and is
    /// written as 0 when unset.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Pl_PL
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string locale { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string description { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links6
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self5 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self5
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Shippingmethod
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public bool enabled { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Paymentmethod[] paymentMethods { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public _Links7 _links { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links7
    {
        /// <summary>
        /// Shipping method links carry a zone href besides self.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Zone zone { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self6 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Zone
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self6
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Paymentmethod
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int position { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public _Links8 _links { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links8
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self7 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self7
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links9
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Order1 order { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self8 self { get; set; }
        /// <summary>
        /// The lower-case property name is the JSON key written. On read, Newtonsoft also matches a
        /// key that differs only in case. The type PaymentMethod holds just an href, unlike
        /// Paymentmethod.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public PaymentMethod paymentmethod { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Order1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self8
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PaymentMethod
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Shipment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string state { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Method1 method { get; set; }
        /// <summary>
        /// _links is the only Shipment member without a null-skip, so an unset value is written as
        /// null under default settings.
        /// </summary>
        public _Links12 _links { get; set; }
    }
    /// <summary>
    /// Repeats Shippingmethod's fields with its own nested classes (Paymentmethod1, _Links10), so
    /// the two must be changed separately.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Method1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public bool enabled { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Paymentmethod1[] paymentMethods { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public _Links10 _links { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links10
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Zone1 zone { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self9 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Zone1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self9
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Paymentmethod1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int position { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public _Links11 _links { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links11
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self10 self { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self10
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links12
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Order2 order { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Self11 self { get; set; }
        /// <summary>
        /// As in _Links9, the lower-case name is the JSON key, and the type ShippingMethod is only
        /// an href, not the full Shippingmethod.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public ShippingMethod shippingmethod { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Order2
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self11
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ShippingMethod
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string href { get; set; }
    }
}
