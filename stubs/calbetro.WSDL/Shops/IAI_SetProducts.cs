// Stand-in for the maker's calbetro.WSDL.IAI_SetProducts client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetProducts",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_SetProducts
{
    /// <summary>
    /// Declares the SOAP update call that writes products with their sizes, stock quantities,
    /// names, descriptions and prices per shop, and a client that passes update straight to
    /// ClientBase's channel. XmlSerializer writes a value that has a bool *Specified companion only
    /// when that flag is true. Values that have no such flag, such as productPriority,
    /// productShopsPricesConfig or the enum settings, are always sent, and an unset enum goes as
    /// its first member.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetProducts", ConfigurationName = "calbetro.WSDL.IAI_SetProducts.ApiProductsPortType")]
    public interface ApiProductsPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_SetProducts#update", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType update(requestType requestType);

    }

    public partial class ApiProductsPortTypeClient : System.ServiceModel.ClientBase<ApiProductsPortType>, ApiProductsPortType
    {
        public responseType update(requestType requestType) => Channel.update(requestType);

        /// <summary>
        /// This is the only constructor. A client generated by svcutil also offers constructors
        /// that take an endpoint configuration name, or a binding and an address.
        /// </summary>
        public ApiProductsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetProducts", "http://127.0.0.1/IAI_SetProducts"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetProducts", "http://127.0.0.1/IAI_SetProducts"))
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
        public calbetro.WSDL.IAI_SetProducts.productType[] products { get; set; }
        public calbetro.WSDL.IAI_SetProducts.settingsType settings { get; set; }
    }

    public enum producerCodesStandardType
    {
        GTIN12,
        GTIN13,
        GTIN14,
        GTIN8,
        None
    }

    public enum productAvailabilityManagementTypeType
    {
        quantityCount
    }

    public partial class productLongDescriptionLangDataType
    {
        public string productLongDescription { get; set; }
        public string langId { get; set; }
    }

    public partial class productLongDescriptionsType
    {
        public calbetro.WSDL.IAI_SetProducts.productLongDescriptionLangDataType[] productLongDescriptionsLangData { get; set; }
    }

    public partial class productNameLangDataType
    {
        public string productName { get; set; }
        public string langId { get; set; }
    }

    public partial class productNamesType
    {
        public calbetro.WSDL.IAI_SetProducts.productNameLangDataType[] productNamesLangData { get; set; }
    }

    public partial class productShopsAttributeType
    {
        public bool shopIdSpecified { get; set; }
        public int shopId { get; set; }
        public bool productWholesalePriceSpecified { get; set; }
        public float productWholesalePrice { get; set; }
        public bool productRetailPriceSpecified { get; set; }
        public float productRetailPrice { get; set; }
        public bool productMinimalPriceSpecified { get; set; }
        public float productMinimalPrice { get; set; }
        public bool shopInVisibleSpecified { get; set; }
        public calbetro.WSDL.IAI_SetProducts.shopInVisibleType shopInVisible { get; set; }
    }

    public enum productShopsPricesConfigType
    {
        @fixed
    }

    public partial class productSizeType
    {
        public int productWeight { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productStocksDataType productStocksData { get; set; }
        public string productSizeCodeProducer { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string sizePanelName { get; set; }
        public string sizeId { get; set; }
    }

    public partial class productStockQuantitiesType
    {
        public bool productSizeQuantitySpecified { get; set; }
        public int stockId { get; set; }
        public decimal productSizeQuantity { get; set; }
    }

    public partial class productStocksDataType
    {
        public calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType[] productStocksQuantities { get; set; }
    }

    public partial class productType
    {
        public string producerName { get; set; }
        public bool categoryIdSpecified { get; set; }
        public int categoryId { get; set; }
        public bool productWeightSpecified { get; set; }
        public int productWeight { get; set; }
        public string delivererName { get; set; }
        public bool productVatSpecified { get; set; }
        public float productVat { get; set; }
        public string productInVisible { get; set; }
        public bool sizesGroupIdSpecified { get; set; }
        public int sizesGroupId { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productSizeType[] productSizes { get; set; }
        public string currencyId { get; set; }
        public bool productAvailabilityManagementTypeSpecified { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productAvailabilityManagementTypeType productAvailabilityManagementType { get; set; }
        public int productPriority { get; set; }
        public bool productInWrapperSpecified { get; set; }
        public int productInWrapper { get; set; }
        public string productEnableInPos { get; set; }
        public bool productType1Specified { get; set; }
        /// <summary>
        /// This property has no XmlElement attribute, so XmlSerializer writes the element name
        /// productType1. A generated proxy gives such a member a new name because C# does not allow
        /// a member named like its class, and it maps the member back to the element productType.
        /// </summary>
        public calbetro.WSDL.IAI_SetProducts.productTypeType productType1 { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productNamesType productNames { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productLongDescriptionsType productLongDescriptions { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productShopsPricesConfigType productShopsPricesConfig { get; set; }
        public bool shopsMaskSpecified { get; set; }
        public int shopsMask { get; set; }
        public string productTaxCode { get; set; }
        public calbetro.WSDL.IAI_SetProducts.producerCodesStandardType producerCodesStandard { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productShopsAttributeType[] productShopsAttributes { get; set; }
        public string productSizeCodeProducer { get; set; }
        public string productDisplayedCode { get; set; }
        public string productSizeCodeExternal { get; set; }
        public bool delivererIdSpecified { get; set; }
        public int delivererId { get; set; }
        public bool availableProfileSpecified { get; set; }
        public int availableProfile { get; set; }
        public bool producerCodesStandardSpecified { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productParameterDistinctionType[] productParametersDistinction { get; set; }
        public calbetro.WSDL.IAI_SetProducts.productParametersDistinctionChangeModeType productParametersDistinctionChangeMode { get; set; }
        public bool productIdSpecified { get; set; }
        public int productId { get; set; }
    }

    public enum productParametersDistinctionChangeModeType
    {
        NEW
    }

    public enum productTypeType
    {
        normal
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_SetProducts.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_SetProducts.authenticateType authenticate { get; set; }
    }

    public enum settingAddingProducerAllowedType
    {
        TRUE,
        no,
        yes
    }

    public enum settingCalculateBasePriceSizesType
    {
        no
    }

    public enum settingModificationTypeType
    {
        PRODUCTS_ONLY_AVAILABLE,
        all,
        edit
    }

    public partial class settingsType
    {
        public calbetro.WSDL.IAI_SetProducts.settingCalculateBasePriceSizesType settingCalculateBasePriceSizes { get; set; }
        public calbetro.WSDL.IAI_SetProducts.settingAddingProducerAllowedType settingAddingProducerAllowed { get; set; }
        public calbetro.WSDL.IAI_SetProducts.settingModificationTypeType settingModificationType { get; set; }
    }

    public enum shopInVisibleType
    {
        no,
        yes
    }

    public partial class productParameterDistinctionType
    {
        public string parameterValueName { get; set; }
        public bool parameterValueIdSpecified { get; set; }
        public int parameterValueId { get; set; }
        public string parameterName { get; set; }
        public bool parameterIdSpecified { get; set; }
        public int parameterId { get; set; }
    }

    public partial class responseType
    {
        public Results results { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Results
    {
        public List<productResultType> productsResults { get; set; }
    }

    public partial class Errors
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public partial class productResultType
    {
        public ProductResultDetails[] productResultDetails { get; set; }
        public int productId { get; set; }
        public string productIndex { get; set; }
        public faultType[] faults { get; set; }
    }

    public partial class ProductResultDetails
    {
        public faultType fault { get; set; }
    }

    public partial class faultType
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }
}
