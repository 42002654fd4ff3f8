namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    /// <summary>
    /// One page of the products list (products/): the paging figures, the page links and the
    /// products themselves under _embedded.
    /// </summary>
    public class Collection
    {
        public int page { get; set; }
        public int limit { get; set; }
        public int pages { get; set; }
        public int total { get; set; }
        public _Links _links { get; set; }
        public _Embedded _embedded { get; set; }
    }

    public class _Links
    {
        public Self self { get; set; }
        public First first { get; set; }
        public Last last { get; set; }
    }
}
