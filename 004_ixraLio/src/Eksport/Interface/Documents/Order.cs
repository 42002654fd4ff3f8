namespace ixraLio.Eksport.Interface.Documents
{
    /// <summary>
    /// One receipt (paragon) read from a shop: the shop's receipt and order numbers, the buyer's
    /// invoice data, the lines, and the ERP document built from the order (OrderEmo).
    /// </summary>
    public class Order
    {
        public int receipt_id { get; set; }
        public int series_id { get; set; }
        public string receipt_full_nr { get; set; }
        public int order_id { get; set; }
        /// <summary>
        /// Unix time of the receipt.
        /// </summary>
        public int date_add { get; set; }
        public string payment_method { get; set; }
        public string nip { get; set; }
        public string currency { get; set; }
        public Product[] products { get; set; }
        public string invoice_fullname { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_address { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_city { get; set; }
        public string invoice_country { get; set; }
        /// <summary>
        /// ERP order the receipt belongs to, once known.
        /// </summary>
        public int? ErpId { get; set; }
        public bralaVik.web.dok OrderEmo { get; set; }
    }
}
