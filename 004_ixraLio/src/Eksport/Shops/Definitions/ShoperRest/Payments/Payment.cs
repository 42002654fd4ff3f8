namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Payments
{
    /// <summary>
    /// One payment method of the shop with its names per language.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Payment
    {
        public int payment_id { get; set; }
        public string name { get; set; }
        public Translations translations { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Pl_PL
    {
        public string title { get; set; }
        public string description { get; set; }
        public bool? active { get; set; }
    }
}
