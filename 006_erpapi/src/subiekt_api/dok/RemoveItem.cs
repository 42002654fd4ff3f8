namespace subiekt_api.dok
{
    /// <summary>
    /// A line taken off a document by dokument.UsunPozycje: the product and the quantity.
    /// </summary>
    public class RemoveItem
    {
        public int TowId { get; set; }
        public decimal Ilosc { get; set; }
    }
}
