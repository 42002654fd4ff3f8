namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses
{
    /// <summary>
    /// The status field of every BaseLinker answer (read by ResponseStatusConverter).
    /// </summary>
    public enum ResponseStatus
    {
        SUCCESS,
        ERROR
    }
}
