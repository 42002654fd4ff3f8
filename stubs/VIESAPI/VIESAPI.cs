// Stand-in for the VIESAPI client library (VIESAPI.VIESAPIClient, a paid web service that checks EU
// VAT numbers; no registry serves it). The service is a billed account service that can't be
// reached from here, so it is not rebuilt: every query answers null with the error code and text
// of a connection that failed, which the callers read from LastErrorCode and LastError.
using System;

namespace VIESAPI
{
    public class VIESData
    {
        public string UID { get; set; }
        public string CountryCode { get; set; }
        public string VATNumber { get; set; }
        public bool Valid { get; set; }
        public string TraderName { get; set; }
        public string TraderAddress { get; set; }
        public string ID { get; set; }
        public DateTime? Date { get; set; }
    }

    public class AccountStatus { }

    public class VIESAPIClient
    {
        private const int ConnectionFailed = 7;

        public VIESAPIClient(string id, string key) { }

        public int LastErrorCode { get; private set; }
        public string LastError { get; private set; } = string.Empty;

        public AccountStatus GetAccountStatus() => Fail<AccountStatus>();

        public VIESData GetVIESData(string euvat) => Fail<VIESData>();

        private T Fail<T>() where T : class
        {
            LastErrorCode = ConnectionFailed;
            LastError = "The VIESAPI service can't be reached from this build.";
            return null;
        }
    }
}
