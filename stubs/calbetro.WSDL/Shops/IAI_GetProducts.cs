// Stand-in for the maker's calbetro.WSDL.IAI_GetProducts client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetProducts",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_GetProducts
{
    /// <summary>
    /// Declares the product read call as a SOAP contract, and a client whose get passes the request
    /// straight to ClientBase's channel. The classes below are the request and answer shapes that
    /// XmlSerializer maps to XML, with each bool *Specified property deciding whether its paired
    /// value is sent.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetProducts", ConfigurationName = "calbetro.WSDL.IAI_GetProducts.ApiProductsPortType")]
    public interface ApiProductsPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_GetProducts#get", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType get(requestType requestType);

    }

    public partial class ApiProductsPortTypeClient : System.ServiceModel.ClientBase<ApiProductsPortType>, ApiProductsPortType
    {
        public responseType get(requestType requestType) => Channel.get(requestType);

        /// <summary>
        /// This is the only constructor. A client generated by svcutil also has constructors that
        /// take an endpoint configuration name, or a binding and an address.
        /// </summary>
        public ApiProductsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetProducts", "http://127.0.0.1/IAI_GetProducts"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetProducts", "http://127.0.0.1/IAI_GetProducts"))
        {
        }
    }

    public partial class authenticateType
    {
        public string authenticateKey { get; set; }
        public string userLogin { get; set; }
    }

    public partial class paramsType
    {
        public calbetro.WSDL.IAI_GetProducts.productParamType[] productParams { get; set; }
        public calbetro.WSDL.IAI_GetProducts.searchByShopsType searchByShops { get; set; }
        public bool resultsPageSpecified { get; set; }
        public int resultsPage { get; set; }
    }

    public partial class productParamType
    {
        public string productName { get; set; }
        public string productProducerCode { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productCode { get; set; }
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_GetProducts.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_GetProducts.authenticateType authenticate { get; set; }
    }

    public partial class resultType
    {
        public List<ProductImages> productImages { get; set; }
        public ProductStocksData productStocksData { get; set; }
        public string delivererName { get; set; }
        public string categoryId { get; set; }
        public string producerName { get; set; }
        public float productVat { get; set; }
        public List<ProductShopsAttributes> productShopsAttributes { get; set; }
        public List<ProductDescriptionsLangData> productDescriptionsLangData { get; set; }
        public string productDisplayedCode { get; set; }
        public string producerCodesStandard { get; set; }
        public ProductUnit productUnit { get; set; }
        public List<ProductSizesAttributes> productSizesAttributes { get; set; }
        public int productId { get; set; }
    }

    public partial class searchByShopsType
    {
        public string searchModeInShops { get; set; }
        public bool shopsMaskSpecified { get; set; }
        public int shopsMask { get; set; }
        public int[] shopsIds { get; set; }
    }

    public partial class ProductDescriptionsLangData
    {
        public string productLongDescription { get; set; }
        public string productName { get; set; }
        public string langId { get; set; }
    }

    public partial class ProductUnit
    {
        public string unitName { get; set; }
    }

    public partial class ProductStocksData
    {
        public List<ProductStocksQuantities> productStocksQuantities { get; set; }
    }

    public partial class ProductSizesAttributes
    {
        public string sizePanelName { get; set; }
        public string sizeId { get; set; }
        public int productSizeWeight { get; set; }
        public string productSizeCodeProducer { get; set; }
        public string productSizeCodeExternal { get; set; }
    }

    public partial class ProductShopsAttributes
    {
        public float productWholesalePrice { get; set; }
        public float productRetailPrice { get; set; }
        public int shopId { get; set; }
    }

    public partial class ProductImages
    {
        public string productImageLargeUrl { get; set; }
    }

    public partial class ProductStocksQuantities
    {
        public List<ProductSizesData> productSizesData { get; set; }
    }

    public partial class ProductSizesData
    {
        public string productSizeCodeExternal { get; set; }
    }

    public partial class responseType
    {
        public calbetro.WSDL.IAI_GetProducts.resultType[] results { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Results
    {
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
