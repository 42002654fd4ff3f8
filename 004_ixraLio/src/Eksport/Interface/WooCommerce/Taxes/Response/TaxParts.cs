namespace ixraLio.Eksport.Interface.WooCommerce.Taxes.Response
{
    /// <summary>
    /// One tax rate of the shop (GET taxes); its id is what a product names as tax_class.
    /// </summary>
    public class Tax
    {
        public int id { get; set; }
        public string country { get; set; }
        public decimal? rate { get; set; }
        public string name { get; set; }
        public string @class { get; set; }
        public _Links _links { get; set; }
    }
}
