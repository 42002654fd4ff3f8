namespace wapro2sklep.model
{
    /// <summary>
    /// The job a permanent_error row belongs to (pe_Type, stored as its integer value).
    /// </summary>
    public enum TypeError
    {
        Orders
    }
}
