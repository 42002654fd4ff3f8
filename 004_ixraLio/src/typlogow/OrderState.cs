namespace ixraLio.typlogow
{
    /// <summary>
    /// The order states that StateHelper.GetActionId maps to a log category id.
    /// </summary>
    public enum OrderState
    {
        InsertDocument,
        OrderErpUpdate,
        OrderPacked,
        OrderPackedError,
    }
}
