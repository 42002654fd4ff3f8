// Stand-in for the maker's ixraLio.pl.dalvevio.www web reference (a generated ASMX client of the
// GOshop product-traits SOAP service that the first commit calls but does not hold): the operations
// the GOShop parameter export uses, sent as SOAP over HTTP to Url.
namespace ixraLio.pl.dalvevio.www
{
    public partial class Connector : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        [System.Web.Services.Protocols.SoapRpcMethod("urn:ixraLio.pl.dalvevio.www#SetTraitWithValues", RequestNamespace = "urn:ixraLio.pl.dalvevio.www", ResponseNamespace = "urn:ixraLio.pl.dalvevio.www")]
        public bool SetTraitWithValues(int p0, string p1, string[] p2)
        {
            object[] results = Invoke("SetTraitWithValues", new object[] { p0, p1, p2 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod("urn:ixraLio.pl.dalvevio.www#getProductIDOnCatalogNumer", RequestNamespace = "urn:ixraLio.pl.dalvevio.www", ResponseNamespace = "urn:ixraLio.pl.dalvevio.www")]
        public int getProductIDOnCatalogNumer(string p0)
        {
            object[] results = Invoke("getProductIDOnCatalogNumer", new object[] { p0 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod("urn:ixraLio.pl.dalvevio.www#doAuth", RequestNamespace = "urn:ixraLio.pl.dalvevio.www", ResponseNamespace = "urn:ixraLio.pl.dalvevio.www")]
        public bool doAuth(string p0, string p1)
        {
            object[] results = Invoke("doAuth", new object[] { p0, p1 });
            return (bool)results[0];
        }

    }
}
