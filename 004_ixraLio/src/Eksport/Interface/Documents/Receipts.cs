namespace ixraLio.Eksport.Interface.Documents
{
    /// <summary>
    /// Receipt list response. The orders array uses Order from another file.
    /// </summary>
    public class Receipts
    {
        public string status { get; set; }
        public Order[] orders { get; set; }
    }
    /// <summary>
    /// Receipt line. tax_rate is nullable, so a missing rate is different from 0.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// nazwa
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// cena brutto
        /// </summary>
        public decimal price_brutto { get; set; }
        public decimal? tax_rate { get; set; }
        public decimal quantity { get; set; }
        public string sku { get; set; }
        public string ean { get; set; }
        public string unit { get; set; }
    }

    /// <summary>
    /// Słoenik serii i Typów dokumnetów
    /// </summary>
    public class Series
    {
        /// <summary>
        /// Id serii
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Nazwa serii
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Typy documetnów dla danej serii
        /// </summary>
        public string Documents { get; set; }
}
}
