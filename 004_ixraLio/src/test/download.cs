/*
 * Holds a nested tree of property-only data classes: an Articles root exposes 39 numbered product
 * slots, each typed by its own product record class, and each record carries arrays of dynamic
 * price entries and offers. With no methods, inheritance or shared interfaces, the numbered copies
 * are linked only by matching member names, so code that walks every slot must handle each type by
 * name, by reflection or through dynamic binding. Every property is a public auto-property holding
 * its type's default (null for strings, arrays and object, 0 for numbers, false for bool) until
 * something sets it.
 */
namespace test
{
    /// <summary>
    /// Each ProductSlotN is typed ProductRecord(N-1), except ProductSlot1, which uses the
    /// unnumbered ProductRecord; for example ProductSlot12 holds a ProductRecord11 and
    /// ProductSlot39 a ProductRecord38. Because every slot has its own type, the slots cannot be
    /// put in one array or list of a shared element type other than object.
    /// </summary>
    public class Articles
    {
        /// <summary>
        /// Unset slots stay null, so a reader must null-check a slot before touching its offers or
        /// dynamicPrice arrays.
        /// </summary>
        public ProductRecord ProductSlot1 { get; set; }
        public ProductRecord1 ProductSlot2 { get; set; }
        public ProductRecord2 ProductSlot3 { get; set; }
        public ProductRecord3 ProductSlot4 { get; set; }
        public ProductRecord4 ProductSlot5 { get; set; }
        public ProductRecord5 ProductSlot6 { get; set; }
        public ProductRecord6 ProductSlot7 { get; set; }
        public ProductRecord7 ProductSlot8 { get; set; }
        public ProductRecord8 ProductSlot9 { get; set; }
        public ProductRecord9 ProductSlot10 { get; set; }
        public ProductRecord10 ProductSlot11 { get; set; }
        public ProductRecord11 ProductSlot12 { get; set; }
        public ProductRecord12 ProductSlot13 { get; set; }
        public ProductRecord13 ProductSlot14 { get; set; }
        public ProductRecord14 ProductSlot15 { get; set; }
        public ProductRecord15 ProductSlot16 { get; set; }
        public ProductRecord16 ProductSlot17 { get; set; }
        public ProductRecord17 ProductSlot18 { get; set; }
        public ProductRecord18 ProductSlot19 { get; set; }
        public ProductRecord19 ProductSlot20 { get; set; }
        public ProductRecord20 ProductSlot21 { get; set; }
        public ProductRecord21 ProductSlot22 { get; set; }
        public ProductRecord22 ProductSlot23 { get; set; }
        public ProductRecord23 ProductSlot24 { get; set; }
        public ProductRecord24 ProductSlot25 { get; set; }
        public ProductRecord25 ProductSlot26 { get; set; }
        public ProductRecord26 ProductSlot27 { get; set; }
        public ProductRecord27 ProductSlot28 { get; set; }
        public ProductRecord28 ProductSlot29 { get; set; }
        public ProductRecord29 ProductSlot30 { get; set; }
        public ProductRecord30 ProductSlot31 { get; set; }
        public ProductRecord31 ProductSlot32 { get; set; }
        public ProductRecord32 ProductSlot33 { get; set; }
        public ProductRecord33 ProductSlot34 { get; set; }
        public ProductRecord34 ProductSlot35 { get; set; }
        public ProductRecord35 ProductSlot36 { get; set; }
        public ProductRecord36 ProductSlot37 { get; set; }
        public ProductRecord37 ProductSlot38 { get; set; }
        /// <summary>
        /// The last slot pairs the number 39 with the suffix 38, keeping the same off-by-one offset
        /// used by every slot after the first.
        /// </summary>
        public ProductRecord38 ProductSlot39 { get; set; }
    }

    /// <summary>
    /// One product entry with identifiers, a name and producer, a wholesale price and two child
    /// arrays. ProductRecord1 through ProductRecord22 repeat this member set, except that
    /// ProductRecord4, 8, 10, 13 and 15 have no ean property.
    /// </summary>
    public class ProductRecord
    {
        /// <summary>
        /// client_id is a string rather than a number, so its value keeps leading zeros and
        /// non-digit characters exactly as set.
        /// </summary>
        public string client_id { get; set; }
        /// <summary>
        /// Left unset this is null, not an empty array, so loops over dynamicPrice need a null
        /// check first; an empty array and a missing array are different states.
        /// </summary>
        public Dynamicprice[] dynamicPrice { get; set; }
        /// <summary>
        /// ean is held as a string, so a code such as 0012345678905 keeps its leading zeros, which
        /// an int or long would drop.
        /// </summary>
        public string ean { get; set; }
        /// <summary>
        /// id is a non-nullable int, so an entry whose id was never set reads as 0 and cannot be
        /// told apart from a real id of 0.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Each element is an Offer, a separate type from Offer1 and the other numbered offers, so
        /// an Offer[] from this record cannot be assigned to another record's offers array.
        /// </summary>
        public Offer[] offers { get; set; }
        public string producer { get; set; }
        /// <summary>
        /// float keeps about seven significant digits: 1234567.89 is stored as 1234567.875, and
        /// above 16777216 not every whole number can be held, so sums or comparisons of prices can
        /// drift from decimal arithmetic.
        /// </summary>
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// One price entry per channel and rule; all 23 Dynamicprice types here, the unnumbered one and
    /// 1 to 22, declare these same four members in the same order.
    /// </summary>
    public class Dynamicprice
    {
        public string channel { get; set; }
        /// <summary>
        /// price is float?, so null means no price was supplied, unlike Offer.price, where a
        /// missing value reads as 0.
        /// </summary>
        public float? price { get; set; }
        /// <summary>
        /// rule_id is typed object, so it can hold a number, a string or any other value; readers
        /// must check its runtime type before converting, and a cast to the wrong type throws
        /// InvalidCastException.
        /// </summary>
        public object rule_id { get; set; }
        /// <summary>
        /// rule_name is a separate string from rule_id, and nothing here keeps the two consistent
        /// with each other.
        /// </summary>
        public string rule_name { get; set; }
    }

    /// <summary>
    /// One shop offer for a product. Offer1 to Offer21 repeat the same eleven members; they differ
    /// only in whether seed is declared right after rank, as here and in Offer8, Offer10, Offer15
    /// and Offer18, or last, which makes no difference to access by name.
    /// </summary>
    public class Offer
    {
        /// <summary>
        /// availability is an int, not a bool or enum, so no range of values is enforced; unset it
        /// reads as 0.
        /// </summary>
        public int availability { get; set; }
        public string name { get; set; }
        /// <summary>
        /// offerId and shopId are separate ints; an offer is tied to its shop only by the shopId
        /// value, with no reference to a shop object.
        /// </summary>
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        /// <summary>
        /// Unlike Dynamicprice.price this is non-nullable, so an offer whose price was never set
        /// reports 0, indistinguishable from a real price of 0.
        /// </summary>
        public float price { get; set; }
        /// <summary>
        /// rank is a plain int with no bounds or uniqueness check, so several offers in one array
        /// may share the same rank.
        /// </summary>
        public int rank { get; set; }
        /// <summary>
        /// seed is a plain bool, so a missing value and an explicit false look the same.
        /// </summary>
        public bool seed { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        /// <summary>
        /// source is an int like availability, with no enumeration restricting its values.
        /// </summary>
        public int source { get; set; }
    }

    /// <summary>
    /// Same members as ProductRecord, but its arrays hold Dynamicprice1 and Offer1, so it is not
    /// interchangeable with ProductRecord; this is the type behind ProductSlot2.
    /// </summary>
    public class ProductRecord1
    {
        public string client_id { get; set; }
        public Dynamicprice1[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer1[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Identical in shape to Dynamicprice but a distinct type, so values must be copied member by
    /// member to move between them.
    /// </summary>
    public class Dynamicprice1
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Matches Offer member for member, with seed moved to the end of the declarations.
    /// </summary>
    public class Offer1
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot3; same shape as ProductRecord, with Dynamicprice2 and Offer2 arrays.
    /// </summary>
    public class ProductRecord2
    {
        public string client_id { get; set; }
        public Dynamicprice2[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer2[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// A separate copy of the four-member price shape, used only by ProductRecord2.
    /// </summary>
    public class Dynamicprice2
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer shape for ProductRecord2's offers, with seed declared last.
    /// </summary>
    public class Offer2
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot4; the full ProductRecord shape, ean included.
    /// </summary>
    public class ProductRecord3
    {
        public string client_id { get; set; }
        public Dynamicprice3[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer3[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice3
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer3
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot5 and the first numbered record with no ean property, so code reading ean
    /// from every slot must allow for its absence here; Type.GetProperty with the name ean returns
    /// null for this type.
    /// </summary>
    public class ProductRecord4
    {
        public string client_id { get; set; }
        public Dynamicprice4[] dynamicPrice { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer4[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice4
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Same eleven members as Offer3; price and availability still read as 0 when unset.
    /// </summary>
    public class Offer4
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot6; ean is present again, alongside Dynamicprice5 and Offer5 arrays.
    /// </summary>
    public class ProductRecord5
    {
        public string client_id { get; set; }
        public Dynamicprice5[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer5[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice5
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer5
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot7, with the same eight members as ProductRecord.
    /// </summary>
    public class ProductRecord6
    {
        public string client_id { get; set; }
        public Dynamicprice6[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer6[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice6
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer6
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot8, with the full member set including ean.
    /// </summary>
    public class ProductRecord7
    {
        public string client_id { get; set; }
        public Dynamicprice7[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer7[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice7
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer7
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot9, which like ProductRecord4 has no ean property.
    /// </summary>
    public class ProductRecord8
    {
        public string client_id { get; set; }
        public Dynamicprice8[] dynamicPrice { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer8[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice8
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer8 declares seed right after rank, as Offer does; its member set matches every other
    /// numbered offer.
    /// </summary>
    public class Offer8
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public bool seed { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot10, back to the full shape with ean.
    /// </summary>
    public class ProductRecord9
    {
        public string client_id { get; set; }
        public Dynamicprice9[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer9[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice9
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer9
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot11, again without ean, so it has seven members instead of eight.
    /// </summary>
    public class ProductRecord10
    {
        public string client_id { get; set; }
        public Dynamicprice10[] dynamicPrice { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Left unset this Offer10 array is null, so callers must check it before iterating.
        /// </summary>
        public Offer10[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice10
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer10 also places seed after rank; no member differs from Offer9.
    /// </summary>
    public class Offer10
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public bool seed { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot12, showing the one-step gap between slot number and type suffix.
    /// </summary>
    public class ProductRecord11
    {
        public string client_id { get; set; }
        public Dynamicprice11[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer11[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice11
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer11
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot13, with ean.
    /// </summary>
    public class ProductRecord12
    {
        public string client_id { get; set; }
        public Dynamicprice12[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer12[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice12
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer12
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot14, with no ean property.
    /// </summary>
    public class ProductRecord13
    {
        public string client_id { get; set; }
        public Dynamicprice13[] dynamicPrice { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer13[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice13
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer13
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot15, with ean.
    /// </summary>
    public class ProductRecord14
    {
        public string client_id { get; set; }
        public Dynamicprice14[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer14[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice14
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer14
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot16 and the last record here without ean; ProductRecord16 through
    /// ProductRecord22 all declare it.
    /// </summary>
    public class ProductRecord15
    {
        public string client_id { get; set; }
        public Dynamicprice15[] dynamicPrice { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer15[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice15
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer15 puts seed after rank, with the same members as the other offers.
    /// </summary>
    public class Offer15
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public bool seed { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot17, the full shape with ean.
    /// </summary>
    public class ProductRecord16
    {
        public string client_id { get; set; }
        public Dynamicprice16[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer16[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice16
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer16
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot18, the full shape with ean.
    /// </summary>
    public class ProductRecord17
    {
        public string client_id { get; set; }
        public Dynamicprice17[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer17[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice17
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer17
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot19, the full shape with ean.
    /// </summary>
    public class ProductRecord18
    {
        public string client_id { get; set; }
        public Dynamicprice18[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer18[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice18
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer18 is the last offer type in this file with seed declared after rank.
    /// </summary>
    public class Offer18
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public bool seed { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot20, the full shape with ean.
    /// </summary>
    public class ProductRecord19
    {
        public string client_id { get; set; }
        public Dynamicprice19[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer19[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice19
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer19
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot21, the full shape with ean.
    /// </summary>
    public class ProductRecord20
    {
        public string client_id { get; set; }
        public Dynamicprice20[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer20[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice20
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer20
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot22, the full shape with ean.
    /// </summary>
    public class ProductRecord21
    {
        public string client_id { get; set; }
        public Dynamicprice21[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer21[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    public class Dynamicprice21
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    public class Offer21
    {
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        public bool seed { get; set; }
    }

    /// <summary>
    /// Type of ProductSlot23, whose arrays hold Dynamicprice22 and Offer22.
    /// </summary>
    public class ProductRecord22
    {
        public string client_id { get; set; }
        public Dynamicprice22[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer22[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Price shape for ProductRecord22; as in every Dynamicprice type, price may be null and
    /// rule_id may hold any object.
    /// </summary>
    public class Dynamicprice22
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }
}
