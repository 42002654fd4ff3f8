// Stand-in for the maker's calbetro.WSDL.IAI_SetProductsStocks client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetProductsStocks",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_SetProductsStocks
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetProductsStocks", ConfigurationName = "calbetro.WSDL.IAI_SetProductsStocks.ApiProductsStocksPortType")]
    public interface ApiProductsStocksPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_SetProductsStocks#get", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType get(getRequestType getRequestType);

    }

    public partial class ApiProductsStocksPortTypeClient : System.ServiceModel.ClientBase<ApiProductsStocksPortType>, ApiProductsStocksPortType
    {
        public responseType get(getRequestType getRequestType) => Channel.get(getRequestType);

        public ApiProductsStocksPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetProductsStocks", "http://127.0.0.1/IAI_SetProductsStocks"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetProductsStocks", "http://127.0.0.1/IAI_SetProductsStocks"))
        {
        }
    }

    public partial class authenticateType
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }

    public partial class getParamsType
    {
        public calbetro.WSDL.IAI_SetProductsStocks.sizeIdentType[] products { get; set; }
    }

    public partial class getProductResponseType
    {
        public Quantities quantities { get; set; }
        public Ident ident { get; set; }
    }

    public partial class getRequestType
    {
        public calbetro.WSDL.IAI_SetProductsStocks.getParamsType @params { get; set; }
        public calbetro.WSDL.IAI_SetProductsStocks.authenticateType authenticate { get; set; }
    }

    public enum identsType
    {
        iai_shop_product_id
    }

    public partial class sizeIdentType
    {
        public string identValue { get; set; }
        public calbetro.WSDL.IAI_SetProductsStocks.identsType identType { get; set; }
    }

    public partial class Ident
    {
        public string identValue { get; set; }
    }

    public partial class Products
    {
    }

    public partial class Quantities
    {
        public List<Orders_unfinished> orders_unfinished { get; set; }
    }

    public partial class Orders_unfinished
    {
        public List<Sizes> sizes { get; set; }
    }

    public partial class responseType
    {
        public calbetro.WSDL.IAI_SetProductsStocks.getProductResponseType[] results { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Sizes
    {
        public float quantity { get; set; }
        public string size_name { get; set; }
    }

    public partial class Results
    {
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
