namespace lormeVan.Magazyny
{
    /// <summary>
    /// Which flag of a warehouse's row in dbo.magazyny_kolejnosc a query reads: taken for orders,
    /// for inter-warehouse moves (MM), for the stock export.
    /// </summary>
    public enum WarehouseOrderingFlag
    {
        Orders,
        InterWarehouseMove,
        Export
    }
}
