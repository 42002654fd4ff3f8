// Stand-in for the maker's calbetro.WSDL.GOshopAPI client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.GOshopAPI",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.GOshopAPI
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:GOshopAPI", ConfigurationName = "calbetro.WSDL.GOshopAPI.GOshopAPISoap")]
    public interface GOshopAPISoap
    {
    }

    public partial class GOshopAPISoapClient : System.ServiceModel.ClientBase<GOshopAPISoap>, GOshopAPISoap
    {
        public GOshopAPISoapClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.GOshopAPI", "http://127.0.0.1/GOshopAPI"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.GOshopAPI", "http://127.0.0.1/GOshopAPI"))
        {
        }
    }

    public partial class ProductCategory
    {
    }

    public partial class ProductTrait
    {
    }

    public partial class ProductTraitToValue
    {
    }

    public partial class TraitQuery
    {
    }

    public partial class TraitUpdateStruct
    {
    }
}
