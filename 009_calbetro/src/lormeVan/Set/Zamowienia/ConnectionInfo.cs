namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The login to an ERP database (SQL server and the ERP's operator), handed to code that opens
    /// its own session or starts a program that does (PathDeploy, FileID).
    /// </summary>
    public class ConnectionInfo
    {
        public string Server { get; set; } = string.Empty;

        public string DatabaseName { get; set; } = string.Empty;

        public string UserName { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public bool IsWindowsAuthentication { get; set; }

        public string AppUserName { get; set; } = string.Empty;

        public string AppPassword { get; set; } = string.Empty;

        /// <summary>
        /// Set by the caller when the values above were filled in (decrypted) for this call.
        /// </summary>
        public bool Przekazano { get; set; }

        public string PathDeploy { get; set; } = string.Empty;

        public int FileID { get; set; }
    }
}
