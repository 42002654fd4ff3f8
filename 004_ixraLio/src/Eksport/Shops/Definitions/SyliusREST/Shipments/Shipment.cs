namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Shipments
{
    /// <summary>
    /// One page of shipments/: the paging links and the shipments under _embedded.items.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Shipment
    {
        public int page { get; set; }
        public int limit { get; set; }
        public int pages { get; set; }
        public int total { get; set; }
        public _Links _links { get; set; }
        public _Embedded _embedded { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links
    {
        public Self self { get; set; }
        public First first { get; set; }
        public Last last { get; set; }
        public Next next { get; set; }
    }
}
