// Stand-in for the addressing of the maker's calbetro.WSDL service clients (generated WCF proxies that the
// first commit calls but does not hold). Each client's address is read from the appSettings key named after
// its namespace (for example "calbetro.WSDL.WebDHL"); without it the client talks to this machine.
using System;
using System.Configuration;
using System.ServiceModel;

namespace calbetro.WSDL
{
    public static class Endpoints
    {
        public static string Url(string key, string fallback) => ConfigurationManager.AppSettings[key] ?? fallback;

        public static EndpointAddress Address(string key, string fallback) => new EndpointAddress(Url(key, fallback));

        public static BasicHttpBinding Binding(string key, string fallback)
        {
            bool https = Url(key, fallback).StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            return new BasicHttpBinding(https ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(2)
            };
        }
    }
}
