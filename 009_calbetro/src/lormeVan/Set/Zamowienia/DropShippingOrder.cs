namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// One drop-shipping order line bought from a distributor: what (SKU, Item), how many, at what
    /// purchase price and currency, into which warehouse, for which shop order.
    /// </summary>
    public class DropShippingOrder
    {
        public string Distributor { get; set; } = string.Empty;

        public int DistributorId { get; set; }

        public string DistributoraTaxID { get; set; } = string.Empty;

        public decimal PurchasePrice { get; set; }

        public string SKU { get; set; } = string.Empty;

        public int Item { get; set; }

        public decimal Qty { get; set; }

        public int Warehouse { get; set; }

        public string OrderNumber { get; set; } = string.Empty;

        public string Waluta { get; set; } = "PLN";

        public bool CenyNetto { get; set; } = true;

        public int SkutekMagazynowy { get; set; } = 1;

        public int OrderWarehouse { get; set; }

        public int Cennik { get; set; }

        public long ShopId { get; set; }

        public int IdOrder { get; set; }

        public string Unit { get; set; } = string.Empty;
    }
}
