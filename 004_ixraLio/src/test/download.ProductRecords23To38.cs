/*
 * Declares plain data holders with public get and set auto-properties and no logic. Each numbered
 * product record carries identity fields, a wholesale price, and two arrays typed to the dynamic
 * price class and offer class of the same number. Values enter only through the setters, so
 * whatever fills an instance decides which members are set. A new object starts with null strings
 * and arrays, zero numbers, false for seed, and null for a dynamic price's price. The numbered
 * types share no base class or interface, so data moves between numbers only by copying member by
 * member.
 */
namespace test
{
    // ProductRecord23 to ProductRecord38 with their Dynamicprice and Offer records: the shapes of
    // ProductSlot24 to ProductSlot39 of Articles, the same members as ProductRecord22 and Offer21.

    public class Offer22
    {
        /// <summary>
        /// None of Offer22's members is nullable, so an unset availability, offerId, rank, shopId
        /// or source reads as 0 and cannot be told apart from a real 0.
        /// </summary>
        public int availability { get; set; }
        public string name { get; set; }
        public int offerId { get; set; }
        public string offerName { get; set; }
        public string offerUrl { get; set; }
        /// <summary>
        /// price is a single-precision float with about seven significant digits. For example,
        /// 12345.67 is stored as 12345.669921875, so money totals built from it can drift by
        /// fractions of a cent.
        /// </summary>
        public float price { get; set; }
        public int rank { get; set; }
        public int shopId { get; set; }
        public string shopUrl { get; set; }
        public int source { get; set; }
        /// <summary>
        /// seed is false until something sets it, so false also covers offers where it was never
        /// given.
        /// </summary>
        public bool seed { get; set; }
    }

    /// <summary>
    /// ProductRecord23 takes only Dynamicprice23 and Offer23 arrays, so arrays of another number
    /// cannot be assigned to it. Both arrays stay null until set, so code walking them must allow
    /// for null as well as for zero length.
    /// </summary>
    public class ProductRecord23
    {
        public string client_id { get; set; }
        public Dynamicprice23[] dynamicPrice { get; set; }
        /// <summary>
        /// ean is a string, so leading zeros survive. A value such as "0123" held as an int would
        /// become 123.
        /// </summary>
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Array order is whatever was assigned. Each offer's rank is a separate int, and nothing
        /// here keeps the two in step.
        /// </summary>
        public Offer23[] offers { get; set; }
        public string producer { get; set; }
        /// <summary>
        /// wholesale_price is a non-nullable float, so a missing price reads as 0 and looks the
        /// same as a real zero.
        /// </summary>
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// In Dynamicprice23, price is float?, so null means no price, while 0 is a real price of zero.
    /// Test HasValue before doing arithmetic.
    /// </summary>
    public class Dynamicprice23
    {
        public string channel { get; set; }
        public float? price { get; set; }
        /// <summary>
        /// rule_id is typed object, so any value fits, for example a boxed int or a string. Readers
        /// must check its runtime type before casting, or the cast throws InvalidCastException.
        /// </summary>
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer23 has the same members as Offer22 but is a separate type, so an Offer22 array cannot
    /// be placed in ProductRecord23.offers.
    /// </summary>
    public class Offer23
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
    /// ProductRecord24 pairs with Dynamicprice24 and Offer24 only, so changing a member here does
    /// not change any other numbered record.
    /// </summary>
    public class ProductRecord24
    {
        public string client_id { get; set; }
        /// <summary>
        /// A null array and an empty Dynamicprice24 array are different states; a foreach over null
        /// throws NullReferenceException.
        /// </summary>
        public Dynamicprice24[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer24[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// As with every dynamic price class here, a price of null differs from a price of 0.
    /// </summary>
    public class Dynamicprice24
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer24 members default to 0, null or false until set.
    /// </summary>
    public class Offer24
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
    /// ProductRecord25 takes Dynamicprice25 and Offer25 arrays; a member added here must be added
    /// to each numbered record that is meant to match.
    /// </summary>
    public class ProductRecord25
    {
        public string client_id { get; set; }
        public Dynamicprice25[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer25[] offers { get; set; }
        public string producer { get; set; }
        /// <summary>
        /// wholesale_price and each offer's price are separate float values, and nothing here
        /// relates them.
        /// </summary>
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice25 holds channel and rule_name as strings that may be null.
    /// </summary>
    public class Dynamicprice25
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer25 keeps shopUrl and offerUrl as separate strings; nothing here checks their form.
    /// </summary>
    public class Offer25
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
    /// ProductRecord26 keeps id as an int, so an id above 2147483647 cannot be stored.
    /// </summary>
    public class ProductRecord26
    {
        public string client_id { get; set; }
        public Dynamicprice26[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer26[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice26's nullable price lets a rule with no computed price still be listed.
    /// </summary>
    public class Dynamicprice26
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer26's availability and source are plain ints, so any int value is accepted.
    /// </summary>
    public class Offer26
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
    /// ProductRecord27 uses Dynamicprice27 and Offer27.
    /// </summary>
    public class ProductRecord27
    {
        public string client_id { get; set; }
        public Dynamicprice27[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer27[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice27's rule_id accepts any object, including null.
    /// </summary>
    public class Dynamicprice27
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer27 holds name and offerName as two separate strings, and either one may be null.
    /// </summary>
    public class Offer27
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
    /// ProductRecord28 is tied to Dynamicprice28 and Offer28 by its array types.
    /// </summary>
    public class ProductRecord28
    {
        public string client_id { get; set; }
        public Dynamicprice28[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer28[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice28 has no member linking it to a particular offer; only its place in the
    /// record's array ties it to that record.
    /// </summary>
    public class Dynamicprice28
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer28's price is a float like every other offer price, with the same rounding limits.
    /// </summary>
    public class Offer28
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
    /// ProductRecord29 uses Dynamicprice29 and Offer29; a record with no offers can hold null or an
    /// empty array.
    /// </summary>
    public class ProductRecord29
    {
        public string client_id { get; set; }
        public Dynamicprice29[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer29[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice29's price stays null until it is set.
    /// </summary>
    public class Dynamicprice29
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer29's shopId is an int with no link in this code to any shop type.
    /// </summary>
    public class Offer29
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
    /// ProductRecord30 pairs with Dynamicprice30 and Offer30.
    /// </summary>
    public class ProductRecord30
    {
        public string client_id { get; set; }
        public Dynamicprice30[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer30[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Before reading Dynamicprice30's rule_id, check its runtime type.
    /// </summary>
    public class Dynamicprice30
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer30's seed defaults to false.
    /// </summary>
    public class Offer30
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
    /// ProductRecord31 holds Dynamicprice31 and Offer31 arrays; either may be null.
    /// </summary>
    public class ProductRecord31
    {
        public string client_id { get; set; }
        public Dynamicprice31[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer31[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice31's price uses float?, so a missing price is null.
    /// </summary>
    public class Dynamicprice31
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer31's rank is an int, and nothing here keeps rank values unique or in sequence.
    /// </summary>
    public class Offer31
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
    /// ProductRecord32 is bound to Dynamicprice32 and Offer32.
    /// </summary>
    public class ProductRecord32
    {
        public string client_id { get; set; }
        public Dynamicprice32[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer32[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice32 holds rule_id as object and rule_name as string, and nothing here keeps the
    /// two consistent.
    /// </summary>
    public class Dynamicprice32
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer32's members default to zero, null or false.
    /// </summary>
    public class Offer32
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
    /// ProductRecord33 uses Dynamicprice33 and Offer33 arrays.
    /// </summary>
    public class ProductRecord33
    {
        public string client_id { get; set; }
        public Dynamicprice33[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer33[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice33's price can be null as well as zero, and each case needs its own handling.
    /// </summary>
    public class Dynamicprice33
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer33's offerId is an int, and nothing here makes it unique within a record.
    /// </summary>
    public class Offer33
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
    /// ProductRecord34 pairs with Dynamicprice34 and Offer34.
    /// </summary>
    public class ProductRecord34
    {
        public string client_id { get; set; }
        public Dynamicprice34[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer34[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice34's rule_id is typed object.
    /// </summary>
    public class Dynamicprice34
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer34's price rounds like every float offer price here.
    /// </summary>
    public class Offer34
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
    /// ProductRecord35 takes Dynamicprice35 and Offer35 arrays only.
    /// </summary>
    public class ProductRecord35
    {
        public string client_id { get; set; }
        public Dynamicprice35[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer35[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice35's channel is a free string that nothing here checks.
    /// </summary>
    public class Dynamicprice35
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer35's availability is an unchecked int.
    /// </summary>
    public class Offer35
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
    /// ProductRecord36 is tied to Dynamicprice36 and Offer36.
    /// </summary>
    public class ProductRecord36
    {
        public string client_id { get; set; }
        public Dynamicprice36[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer36[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice36's price is null until set.
    /// </summary>
    public class Dynamicprice36
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer36's source is an unchecked int.
    /// </summary>
    public class Offer36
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
    /// ProductRecord37 uses Dynamicprice37 and Offer37 arrays, which may be null.
    /// </summary>
    public class ProductRecord37
    {
        public string client_id { get; set; }
        public Dynamicprice37[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer37[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice37's rule_id can hold any runtime type.
    /// </summary>
    public class Dynamicprice37
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer37's members default to zero, null or false.
    /// </summary>
    public class Offer37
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
    /// ProductRecord38 is the last numbered record here and pairs with Dynamicprice38 and Offer38.
    /// </summary>
    public class ProductRecord38
    {
        public string client_id { get; set; }
        public Dynamicprice38[] dynamicPrice { get; set; }
        public string ean { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public Offer38[] offers { get; set; }
        public string producer { get; set; }
        public float wholesale_price { get; set; }
    }

    /// <summary>
    /// Dynamicprice38's price is nullable, as in every other dynamic price class.
    /// </summary>
    public class Dynamicprice38
    {
        public string channel { get; set; }
        public float? price { get; set; }
        public object rule_id { get; set; }
        public string rule_name { get; set; }
    }

    /// <summary>
    /// Offer38 mirrors the other offer classes member for member but cannot be assigned to or from
    /// them.
    /// </summary>
    public class Offer38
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
}
