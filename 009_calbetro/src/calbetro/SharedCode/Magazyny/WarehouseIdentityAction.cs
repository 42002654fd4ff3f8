namespace calbetro.SharedCode.Magazyny
{
    /// <summary>
    /// What WarehouseIdentity.Decide says of an untyped warehouse: leave it, or give it the
    /// catalog the verdict names.
    /// </summary>
    public enum WarehouseIdentityAction
    {
        LeaveAlone,
        Resolve
    }
}
