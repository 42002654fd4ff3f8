namespace ixraLio.Helpers
{
    /// <summary>
    /// Outcome of an action on a web API service (install, reinstall, start, stop, check) as the
    /// settings screen shows it: IsError with ErrMsg, or Msg; App is the service name the install
    /// used and AssignedId the id of the WebAPI record it created.
    /// </summary>
    public class ErrorService
    {
        public bool IsError { get; set; }

        public string ErrMsg { get; set; } = string.Empty;

        public string Msg { get; set; } = string.Empty;

        public string App { get; set; } = string.Empty;

        public int AssignedId { get; set; }
    }
}
