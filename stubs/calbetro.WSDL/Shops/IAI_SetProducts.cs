// Stand-in for the maker's calbetro.WSDL.IAI_SetProducts client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetProducts",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_SetProducts
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetProducts", ConfigurationName = "calbetro.WSDL.IAI_SetProducts.ApiProductsPortType")]
    public interface ApiProductsPortType
    {
    }

    public partial class ApiProductsPortTypeClient : System.ServiceModel.ClientBase<ApiProductsPortType>, ApiProductsPortType
    {
        public ApiProductsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetProducts", "http://127.0.0.1/IAI_SetProducts"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetProducts", "http://127.0.0.1/IAI_SetProducts"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class paramsType
    {
    }

    public partial class producerCodesStandardType
    {
    }

    public partial class productAvailabilityManagementTypeType
    {
    }

    public partial class productLongDescriptionLangDataType
    {
    }

    public partial class productLongDescriptionsType
    {
    }

    public partial class productNameLangDataType
    {
    }

    public partial class productNamesType
    {
    }

    public partial class productShopsAttributeType
    {
    }

    public partial class productShopsPricesConfigType
    {
    }

    public partial class productSizeType
    {
    }

    public partial class productStockQuantitiesType
    {
    }

    public partial class productStocksDataType
    {
    }

    public partial class productType
    {
    }

    public partial class productTypeType
    {
    }

    public partial class requestType
    {
    }

    public partial class settingAddingProducerAllowedType
    {
    }

    public partial class settingCalculateBasePriceSizesType
    {
    }

    public partial class settingModificationTypeType
    {
    }

    public partial class settingsType
    {
    }

    public partial class shopInVisibleType
    {
    }
}
