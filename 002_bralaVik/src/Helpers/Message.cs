namespace bralaVik.Helpers
{
    /// <summary>
    /// Outcome of one ERP operation: whether it went through, the id it produced and the message
    /// with the stack trace of a failure.
    /// </summary>
    public class Message
    {
        public int Id { get; set; }
        public bool Result { get; set; }
        public string Msg { get; set; }
        public string StackTrace { get; set; }
    }
}
