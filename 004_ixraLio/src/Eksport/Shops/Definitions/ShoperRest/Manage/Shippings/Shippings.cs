/*
 * Holds one page of a shipping-method listing, using the same count/pages/page/list paging shape
 * as the payment listing. Each entry nests countries, cost ranges, a single pl_PL translation,
 * linked payments and gauges. Keys bind by property name, and most values stay as strings.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Shippings
{
    public class Shippings
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public List[] list { get; set; }
    }

    public class List
    {
        public string shipping_id { get; set; }
        public string cost { get; set; }
        public string depend_on_w { get; set; }
        public string tax_id { get; set; }
        public string max_weight { get; set; }
        public string min_weight { get; set; }
        public string free_shipping { get; set; }
        public string order { get; set; }
        public string pkwiu { get; set; }
        public string max_cost { get; set; }
        public string visible { get; set; }
        public string mobile { get; set; }
        public string engine { get; set; }
        public string zone_id { get; set; }
        public string callback_url { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string description { get; set; }
        public string vendor_description { get; set; }
        public string active { get; set; }
        public string is_default { get; set; }
        public string lang_id { get; set; }
        public Countries countries { get; set; }
        public Range[] ranges { get; set; }
        public Translations translations { get; set; }
        public Payment[] payments { get; set; }
        public object[] gauges { get; set; }
    }

    /// <summary>
    /// Only one country key, _179, is modelled. Any other key in this object has nothing to bind
    /// to.
    /// </summary>
    public class Countries
    {
        public string _179 { get; set; }
    }

    public class Translations
    {
        public Pl_PL pl_PL { get; set; }
    }

    public class Pl_PL
    {
        public string translation_id { get; set; }
        public string shipping_id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string description { get; set; }
        public string vendor_description { get; set; }
        public string active { get; set; }
        public string is_default { get; set; }
        public string lang_id { get; set; }
    }

    /// <summary>
    /// Range values from, to and price are strings. Comparing them as weights or prices needs a
    /// numeric parse first.
    /// </summary>
    public class Range
    {
        public string range_id { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public string price { get; set; }
    }

    /// <summary>
    /// Unlike the string fields elsewhere in this file, cost is decimal and percent is bool.
    /// Incoming values must therefore be numeric or boolean to bind here.
    /// </summary>
    public class Payment
    {
        public decimal cost { get; set; }
        public bool percent { get; set; }
        public string payment_id { get; set; }
    }
}
