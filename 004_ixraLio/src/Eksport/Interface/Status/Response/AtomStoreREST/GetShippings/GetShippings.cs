/*
 * Shapes the AtomStore REST reply that lists shipping methods, for JSON reading: a status string,
 * a total and one Shipping_Methods entry per method. Each method nests its weekday hours, prices,
 * tax, limits, payment methods, countries and Polish texts in small classes of their own.
 */
namespace ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings
{
    public class GetShippings
    {
        public string status { get; set; }
        public int total { get; set; }
        public Shipping_Methods[] shipping_methods { get; set; }
    }

    /// <summary>
    /// Members typed object accept whatever JSON value arrives, such as null, a number or a string,
    /// and leave interpreting it to the code that reads them. only_registered_users is an int,
    /// while the other switches are bool.
    /// </summary>
    public class Shipping_Methods
    {
        public int id { get; set; }
        public object[] externals { get; set; }
        public string work_title { get; set; }
        public string group { get; set; }
        public string code { get; set; }
        public string email { get; set; }
        public bool active { get; set; }
        /// <summary>
        /// Each weekday has its own class with the same active, from and to members; the hours stay
        /// as strings and are not parsed into times.
        /// </summary>
        public Monday monday { get; set; }
        public Tuesday tuesday { get; set; }
        public Wednesday wednesday { get; set; }
        public Thursday thursday { get; set; }
        public Friday friday { get; set; }
        public Saturday saturday { get; set; }
        public Sunday sunday { get; set; }
        public bool map { get; set; }
        /// <summary>
        /// Named with an underscore because "default" is reserved; a field called "default" binds
        /// through the @default property below.
        /// </summary>
        public bool _default { get; set; }
        /// <summary>
        /// Reads and writes the same value as _default, so setting either one changes both.
        /// </summary>
        public bool @default { get { return _default; } set { _default = value; } }
        public bool no_calculation { get; set; }
        public bool full_address { get; set; }
        public bool multiplication { get; set; }
        public bool shipping_comments { get; set; }
        public int only_registered_users { get; set; }
        /// <summary>
        /// Net and gross prices are float, so a price such as 12.30 is held only approximately;
        /// round before comparing or summing.
        /// </summary>
        public Standard_Price standard_price { get; set; }
        public object percentage { get; set; }
        public object sms_cost { get; set; }
        /// <summary>
        /// The rate is a whole number, so a fractional tax rate cannot be held here.
        /// </summary>
        public Tax tax { get; set; }
        public Weight weight { get; set; }
        public Cart_Value cart_value { get; set; }
        public object max_cart_item_count { get; set; }
        public object free_from_quantity { get; set; }
        public object shipping_time { get; set; }
        public object logo { get; set; }
        public object map_icon { get; set; }
        public Default_Payment_Method default_payment_method { get; set; }
        /// <summary>
        /// Payment methods come twice: one default entry with an id and an untyped name, and the
        /// list of allowed methods with string names.
        /// </summary>
        public Available_Payment_Methods[] available_payment_methods { get; set; }
        public object[] client_groups { get; set; }
        public Country[] countries { get; set; }
        public object[] excluded_product_filters { get; set; }
        /// <summary>
        /// Name, Description and Info each carry one text, under pol only; text in another language
        /// has no member to bind to.
        /// </summary>
        public Name name { get; set; }
        public Description description { get; set; }
        public Info info { get; set; }
    }

    public class Monday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Tuesday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Wednesday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Thursday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Friday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Saturday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Sunday
    {
        public bool active { get; set; }
        public string from { get; set; }
        public string to { get; set; }
    }

    public class Standard_Price
    {
        public float netto { get; set; }
        public float brutto { get; set; }
    }

    public class Tax
    {
        public int rate { get; set; }
        public bool excluded { get; set; }
        public bool released { get; set; }
    }

    public class Weight
    {
        /// <summary>
        /// Weight limits and cart value bounds are untyped, so a missing bound simply stays null.
        /// </summary>
        public object from { get; set; }
        public object to { get; set; }
    }

    public class Cart_Value
    {
        public object min { get; set; }
        public object max { get; set; }
    }

    public class Default_Payment_Method
    {
        public int id { get; set; }
        public object name { get; set; }
    }


    public class Name
    {
        public string pol { get; set; }
    }

    public class Description
    {
        public string pol { get; set; }
    }

    public class Info
    {
        public string pol { get; set; }
    }

    public class Available_Payment_Methods
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Country
    {
        public int id { get; set; }
        public string name { get; set; }
        public object link { get; set; }
        public object shipping_time { get; set; }
    }
}
