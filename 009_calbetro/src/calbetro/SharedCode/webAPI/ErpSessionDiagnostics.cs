using System.Collections.Generic;

namespace calbetro.SharedCode.webAPI
{
    /// <summary>
    /// Diagnostyka połączeń ERP i aktywnych lease per sesja - <b>bez otwierania nowego polaczenia</b>.
    /// </summary>
    public class ErpSessionDiagnostics
    {
        public int TotalConnections { get; set; }
        public int TotalActiveLeases { get; set; }
        public long TotalLeaseRequests { get; set; }
        public List<ErpSessionUsage> Sessions { get; set; }
    }

    /// <summary>
    /// TotalActiveLeases is never filled by GetDiagnostics, so it stays 0.
    /// </summary>
    public class ErpSessionUsage
    {
        public string SessionId { get; set; }
        public int ActiveLeases { get; set; }
        public int TotalActiveLeases { get; set; }
    }
}
