// Stand-in for the maker's ixraLio.pl.dalvevio.www web reference (a generated ASMX client of the
// GOshop product-traits SOAP service that the first commit calls but does not hold): the operations
// the GOShop parameter export uses, sent as SOAP over HTTP to Url (the shop's address that the caller sets). The SOAP
// namespace is GOshop's, named after the shop's SOAP API documentation at www.goshop.pl that the callers cite.
namespace ixraLio.pl.dalvevio.www
{
    [System.Web.Services.WebServiceBinding(Name = "ConnectorBinding", Namespace = Ns)]
    public partial class Connector : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        internal const string Ns = "http://www.goshop.pl/";

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "SetTraitWithValues", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool SetTraitWithValues(int p0, string p1, string[] p2)
        {
            object[] results = Invoke("SetTraitWithValues", new object[] { p0, p1, p2 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductIDOnCatalogNumer", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int getProductIDOnCatalogNumer(string p0)
        {
            object[] results = Invoke("getProductIDOnCatalogNumer", new object[] { p0 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "doAuth", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool doAuth(string p0, string p1)
        {
            object[] results = Invoke("doAuth", new object[] { p0, p1 });
            return (bool)results[0];
        }

    }
}
