namespace bralaVik.Helpers
{
    /// <summary>
    /// Outcome of one ERP operation: whether it went through, the id it produced and the message
    /// with the stack trace of a failure. It is the documents' Message (lormeVan.Set.Faktury), so
    /// an outcome of either name passes where the documents expect theirs.
    /// </summary>
    public class Message : lormeVan.Set.Faktury.Message
    {
    }
}
