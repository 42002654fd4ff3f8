// Stand-in for the VIESAPI client library (VIESAPI.VIESAPIClient, a paid web service that checks EU
// VAT numbers; no registry serves it). GetVIESData hands the number to the EU VIES checkVat service
// through the project's client calbetro.WSDL.ViesVat (its address the appSettings key
// "calbetro.WSDL.ViesVat", else this machine) and fills VIESData from its answer; a call that fails
// answers null with the failure's code and text in LastErrorCode and LastError. The paid account
// itself can't be had: GetAccountStatus answers null as a connection that failed.
using System;
using System.Xml;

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

        public VIESData GetVIESData(string euvat)
        {
            LastErrorCode = 0;
            LastError = string.Empty;
            try
            {
                var request = new calbetro.WSDL.ViesVat.checkVatApproxRequest
                {
                    Body = new calbetro.WSDL.ViesVat.checkVatApproxRequestBody { countryCode = euvat.Substring(0, 2), vatNumber = euvat.Substring(2) }
                };
                var answer = new calbetro.WSDL.ViesVat.checkVatPortTypeClient().checkVatApprox(request).Body;
                return new VIESData
                {
                    CountryCode = answer.countryCode,
                    VATNumber = answer.vatNumber,
                    Valid = answer.valid,
                    TraderName = answer.traderName,
                    TraderAddress = answer.traderAddress,
                    ID = answer.requestIdentifier,
                    Date = XmlConvert.ToDateTime(answer.requestDate, XmlDateTimeSerializationMode.RoundtripKind)
                };
            }
            catch (Exception ex)
            {
                return Fail<VIESData>(ex.Message);
            }
        }

        private T Fail<T>(string error = "The VIESAPI service can't be reached from this build.") where T : class
        {
            LastErrorCode = ConnectionFailed;
            LastError = error;
            return null;
        }
    }
}
