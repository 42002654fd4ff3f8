/*
 * Holds one page of a payment-method listing. count, pages and page describe the paging, and list
 * holds the entries. There are no JSON attributes, so keys bind by property name. Nearly every
 * value is kept as a string, including IDs and flags.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Payments
{
    public class Payments
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public List[] list { get; set; }
    }

    /// <summary>
    /// This List is a local class, not System.Collections.Generic.List. Each of these namespaces
    /// declares its own List, Translations and Pl_PL.
    /// </summary>
    public class List
    {
        public string payment_id { get; set; }
        public string name { get; set; }
        public string order { get; set; }
        public string install { get; set; }
        public string visible { get; set; }
        public Translations translations { get; set; }
        public string[] currencies { get; set; }
    }

    /// <summary>
    /// Only the pl_PL key is modelled. Translations under any other key have no property to receive
    /// them.
    /// </summary>
    public class Translations
    {
        public Pl_PL pl_PL { get; set; }
    }

    public class Pl_PL
    {
        public string translation_id { get; set; }
        public string payment_id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string vendor_description { get; set; }
        public string active { get; set; }
        public string notify { get; set; }
        public string notify_mail { get; set; }
        public string lang_id { get; set; }
    }
}
