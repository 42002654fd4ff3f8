// Stand-in for the maker's ixraLio.pl.dalvevio.www web reference (a generated ASMX client of the
// GOshop product-traits SOAP service that the first commit calls but does not hold): the operations
// the GOShop parameter export uses, sent as SOAP over HTTP to Url.
namespace ixraLio.pl.dalvevio.www
{
    public partial class Connector : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
    }
}
