namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// One line of a shop document: the product (SKU, EAN), the quantity and the unit price net
    /// and gross at the VAT rate in percent.
    /// </summary>
    public class Lines
    {
        public string SKU { get; set; } = string.Empty;

        public string EAN { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string Unit { get; set; } = string.Empty;

        public decimal Qty { get; set; }

        public decimal Net { get; set; }

        public decimal Gross { get; set; }

        public decimal VAT { get; set; }

        public bool IsService { get; set; }

        /// <summary>
        /// The product code of the line in the document a correction corrects.
        /// </summary>
        public string Sell_GoodsCode { get; set; } = string.Empty;
    }
}
