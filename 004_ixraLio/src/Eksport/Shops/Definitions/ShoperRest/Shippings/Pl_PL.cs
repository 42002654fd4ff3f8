namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings
{
    /// <summary>
    /// A shipping method's name and description in one language.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Pl_PL
    {
        public string name { get; set; }
        public string description { get; set; }
    }
}
