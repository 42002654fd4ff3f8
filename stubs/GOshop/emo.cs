// Stand-in for the maker's ixraLio.pl.goshop.emo.www web reference (a generated ASMX client of the
// GOshop shop's SOAP API that the first commit calls but does not hold): the operations and types
// the GOShop connectors use, sent as SOAP over HTTP to Url.
namespace ixraLio.pl.goshop.emo.www
{
    public partial class Connector : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
    }

    public partial class ApiProductOptionStruct
    {
    }

    public partial class OptionFeatureList
    {
    }
}
