/*
 * Reads a contacts reply: Info holds an array of Contact, and each contact has its own arrays of
 * Email and Phone entries, so one contact may carry several addresses and numbers.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Contact
{
    [System.Reflection.Obfuscation]
    public class Info
    {
        public Contact[] contacts { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Contact
    {
        public string id { get; set; }
        public string name { get; set; }
        public Email[] emails { get; set; }
        public Phone[] phones { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Email
    {
        public string address { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Phone
    {
        public string number { get; set; }
    }
}
