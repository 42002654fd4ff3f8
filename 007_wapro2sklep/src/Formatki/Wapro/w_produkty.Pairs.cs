namespace wapro2sklep.Formatki.Wapro
{
    /// <summary>
    /// Grouping key of w_produkty's stock rows: product id and warehouse, as ToStany reads it.
    /// </summary>
    internal sealed class StockGroupKey<TId, TMagazyn>
    {
        public readonly TId Id;
        public readonly TMagazyn Magazyn;

        public StockGroupKey(TId id, TMagazyn magazyn)
        {
            Id = id;
            Magazyn = magazyn;
        }

        // Compared by value, as a grouping key must be.
        public override bool Equals(object obj)
        {
            var other = obj as StockGroupKey<TId, TMagazyn>;
            return other != null && Equals(Id, other.Id) && Equals(Magazyn, other.Magazyn);
        }

        public override int GetHashCode()
        {
            return (Id == null ? 0 : Id.GetHashCode()) * 31 + (Magazyn == null ? 0 : Magazyn.GetHashCode());
        }
    }

    /// <summary>
    /// A product's id with its summed stock, as UpdateStan reads it.
    /// </summary>
    internal sealed class ProductStockTotal<TId, TStan>
    {
        public readonly TId IdTowaru;
        public readonly TStan Stan;

        public ProductStockTotal(TId idTowaru, TStan stan)
        {
            IdTowaru = idTowaru;
            Stan = stan;
        }
    }
}
