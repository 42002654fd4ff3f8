namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A component row of the "bundle" table.
    /// </summary>
    public class Bundle
    {
        public int product_id { get; set; }
        public int component_id { get; set; }
        public decimal qty { get; set; }
        public string product_sku { get; set; }
        public string component_sku { get; set; }
    }
}
