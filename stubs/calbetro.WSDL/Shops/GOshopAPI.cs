// Stand-in for the maker's calbetro.WSDL.GOshopAPI client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.GOshopAPI",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;
using System;

namespace calbetro.WSDL.GOshopAPI
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:GOshopAPI", ConfigurationName = "calbetro.WSDL.GOshopAPI.GOshopAPISoap")]
    public interface GOshopAPISoap
    {
        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#ImageAdd", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductImage ImageAdd(int p0, byte[] p1, string p2);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#ImagesList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductImage[] ImagesList(ImageQuery imageQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#OrdersList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        Order[] OrdersList(OrderQuery orderQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#ProductToCategoryList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductToCategory[] ProductToCategoryList(CategoryToProductQuery categoryToProductQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#DescriptionsList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductDescription[] DescriptionsList(DescriptionQuery descriptionQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#AddBasicOption", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductOption AddBasicOption(OptionAddRequest optionAddRequest);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#ProductAdd", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        int ProductAdd(ProductAddStruct productAddStruct);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#AddVariantOption", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductOption AddVariantOption(OptionAddRequest optionAddRequest);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#OptionsStockAndPriceUpdate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        OptionUpdateResponse[] OptionsStockAndPriceUpdate(OptionUpdateRequest[] optionUpdateRequest);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#ProductUpdate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductUpdateResponse[] ProductUpdate(ProductUpdateStruct[] productUpdateStruct);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#OptionsList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductOption[] OptionsList(OptionQuery optionQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#ProductsList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        Product[] ProductsList(ProductQuery productQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#CategoryAdd", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        int? CategoryAdd(string p0, int p1);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#CategoryTreeList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductCategory[] CategoryTreeList();

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#TraitsList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ProductTraitToValue[] TraitsList(TraitQuery traitQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#TraitsUpdate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        void TraitsUpdate(TraitUpdateStruct traitUpdateStruct);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#OrderUpdate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        bool OrderUpdate(OrderUpdateQuery orderUpdateQuery);

        [System.ServiceModel.OperationContract(Action = "urn:GOshopAPI#OrdersStatesList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        OrderState[] OrdersStatesList();

    }

    public partial class GOshopAPISoapClient : System.ServiceModel.ClientBase<GOshopAPISoap>, GOshopAPISoap
    {
        public ProductImage ImageAdd(int p0, byte[] p1, string p2) => Channel.ImageAdd(p0, p1, p2);

        public ProductImage[] ImagesList(ImageQuery imageQuery) => Channel.ImagesList(imageQuery);

        public Order[] OrdersList(OrderQuery orderQuery) => Channel.OrdersList(orderQuery);

        public ProductToCategory[] ProductToCategoryList(CategoryToProductQuery categoryToProductQuery) => Channel.ProductToCategoryList(categoryToProductQuery);

        public ProductDescription[] DescriptionsList(DescriptionQuery descriptionQuery) => Channel.DescriptionsList(descriptionQuery);

        public ProductOption AddBasicOption(OptionAddRequest optionAddRequest) => Channel.AddBasicOption(optionAddRequest);

        public int ProductAdd(ProductAddStruct productAddStruct) => Channel.ProductAdd(productAddStruct);

        public ProductOption AddVariantOption(OptionAddRequest optionAddRequest) => Channel.AddVariantOption(optionAddRequest);

        public OptionUpdateResponse[] OptionsStockAndPriceUpdate(OptionUpdateRequest[] optionUpdateRequest) => Channel.OptionsStockAndPriceUpdate(optionUpdateRequest);

        public ProductUpdateResponse[] ProductUpdate(ProductUpdateStruct[] productUpdateStruct) => Channel.ProductUpdate(productUpdateStruct);

        public ProductOption[] OptionsList(OptionQuery optionQuery) => Channel.OptionsList(optionQuery);

        public Product[] ProductsList(ProductQuery productQuery) => Channel.ProductsList(productQuery);

        public int? CategoryAdd(string p0, int p1) => Channel.CategoryAdd(p0, p1);

        public ProductCategory[] CategoryTreeList() => Channel.CategoryTreeList();

        public ProductTraitToValue[] TraitsList(TraitQuery traitQuery) => Channel.TraitsList(traitQuery);

        public void TraitsUpdate(TraitUpdateStruct traitUpdateStruct) => Channel.TraitsUpdate(traitUpdateStruct);

        public bool OrderUpdate(OrderUpdateQuery orderUpdateQuery) => Channel.OrderUpdate(orderUpdateQuery);

        public OrderState[] OrdersStatesList() => Channel.OrdersStatesList();

        /// <summary>
        /// Unlike a generated client, whose parameterless constructor needs a matching endpoint
        /// configuration and throws without one, this stub always hands ClientBase an explicit
        /// binding and address from Endpoints.
        /// </summary>
        public GOshopAPISoapClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.GOshopAPI", "http://127.0.0.1/GOshopAPI"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.GOshopAPI", "http://127.0.0.1/GOshopAPI"))
        {
        }
    }

    public partial class ProductCategory
    {
        public int ParentId { get; set; }
        public string ProductCategoryName { get; set; }
        public int ProductCategoryId { get; set; }
    }

    public partial class ProductTrait
    {
        public string[] TraitDictionaries { get; set; }
        public string TraitName { get; set; }
    }

    public partial class ProductTraitToValue
    {
        public string TraitValue { get; set; }
        public string TraitName { get; set; }
        public string BaseSKU { get; set; }
    }

    public partial class TraitQuery
    {
        public int PageSize { get; set; }
        public int Page { get; set; }
    }

    public partial class TraitUpdateStruct
    {
        public calbetro.WSDL.GOshopAPI.ProductTrait[] Traits { get; set; }
        public int ProductId { get; set; }
    }

    public partial class CategoryToProductQuery
    {
        public int PageSize { get; set; }
        public int Page { get; set; }
    }

    public partial class DescriptionQuery
    {
        public int PageSize { get; set; }
        public int Page { get; set; }
    }

    public partial class ImageQuery
    {
        public int[] ProductId { get; set; }
    }

    public partial class OptionAddRequest
    {
        public decimal? CatalogPriceGross { get; set; }
        public int Stock { get; set; }
        public int ProductId { get; set; }
        public decimal PriceGross { get; set; }
        public string SKU { get; set; }
        public string EAN { get; set; }
        public OptionDictionaryDefinition[] Dictionaries { get; set; }
    }

    public partial class OptionQuery
    {
        public string EAN { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public bool IncludeOptionDictionaries { get; set; }
        public string SKU { get; set; }
    }

    /// <summary>
    /// Result of one option's stock and price update: whether the shop found the option (by SKU or
    /// EAN) and which product it belongs to.
    /// </summary>
    public partial class OptionUpdateResponse
    {
        public string SKU { get; set; }
        public string EAN { get; set; }
        public long? OptionId { get; set; }
        public int? ProductId { get; set; }
        public bool ItemWasFound { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Result of one product's update; Message is set when the update failed.
    /// </summary>
    public partial class ProductUpdateResponse
    {
        public string BaseSKU { get; set; }
        public int? ProductId { get; set; }
        public bool ItemWasFound { get; set; }
        public string Message { get; set; }
    }

    public partial class OrderQuery
    {
        public int[] InStateId { get; set; }
        public DateTime CreatedLaterThan { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
    }

    public partial class OrderUpdateQuery
    {
        public int NewStateId { get; set; }
        public int OrderId { get; set; }
        public string NewOuterSystemID { get; set; }
    }

    public partial class ProductAddStruct
    {
        public string BaseSKU { get; set; }
        public string BaseEAN { get; set; }
        public decimal Weight { get; set; }
        public int TaxRate { get; set; }
        public string ProducerName { get; set; }
        public bool Active { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public string FullHtmlDescription { get; set; }
        public int[] CategoryId { get; set; }
    }

    public partial class ProductImage
    {
        public long PictureId { get; set; }
        public string SourceImageHash { get; set; }
    }

    public partial class ProductOption
    {
        public string EAN { get; set; }
        public string SKU { get; set; }
        public int Stock { get; set; }
        public Dictionaries[] Dictionaries { get; set; }
        public decimal PriceGross { get; set; }
        public long OptionId { get; set; }
        public int ProductId { get; set; }
    }

    public partial class ProductQuery
    {
        public string BaseSKU { get; set; }
        public int PageSize { get; set; }
        public int Page { get; set; }
        public bool IncludeProductOptions { get; set; }
        public bool IncludeProductImages { get; set; }
        public bool Active { get; set; }
    }

    public partial class OptionUpdateRequest
    {
        public string UpdateBySKU { get; set; }
        public string UpdateByEAN { get; set; }
        public decimal? CatalogPriceGross { get; set; }
        public decimal PriceGross { get; set; }
        public int Stock { get; set; }
    }

    /// <summary>
    /// An order with its buyer (Billing…) and delivery (Delivery…) data, the chosen delivery and
    /// payment, the pickup point as JSON and the lines in Items.
    /// </summary>
    public partial class Order
    {
        public int OrderId { get; set; }
        public DateTime CreatedOn { get; set; }
        public int StateId { get; set; }
        public string Email { get; set; }
        public string CustomerNotes { get; set; }
        public string CompanyOpenHours { get; set; }
        public DateTime? ShippingDateDelayed { get; set; }
        public string ShippingNumber { get; set; }
        public string PickupPointJSON { get; set; }
        public NamedItem Delivery { get; set; }
        public NamedItem Payment { get; set; }
        public decimal ShipmentPriceGross { get; set; }
        public decimal ShipmentTaxRate { get; set; }
        public string BillingDocumentType { get; set; }
        public string BillingTaxIdentifier { get; set; }
        public string BillingCompany { get; set; }
        public string BillingFirstName { get; set; }
        public string BillingSecondName { get; set; }
        public string BillingAddres { get; set; }
        public string BillingAddres2 { get; set; }
        public string BillingAddres3 { get; set; }
        public string BillingPostal { get; set; }
        public string BillingCity { get; set; }
        public string BillingCountry { get; set; }
        public string BillingPhone { get; set; }
        public string DeliveryCompanyName { get; set; }
        public string DeliveryFirstName { get; set; }
        public string DeliveryLastName { get; set; }
        public string DeliveryAddress { get; set; }
        public string DeliveryAddress2 { get; set; }
        public string DeliveryAddress3 { get; set; }
        public string DeliveryPostalCode { get; set; }
        public string DeliveryCity { get; set; }
        public string DeliveryCountry { get; set; }
        public string DeliveryPhone { get; set; }
        public OrderItem[] Items { get; set; }
    }

    public partial class NamedItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// An order line: gross unit and line prices, the VAT rate in percent.
    /// </summary>
    public partial class OrderItem
    {
        public int ProductId { get; set; }
        public string SKU { get; set; }
        public string EAN { get; set; }
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPriceGross { get; set; }
        public decimal TotalPriceGross { get; set; }
        public decimal TaxRate { get; set; }
    }

    public partial class OrderState
    {
        public string StateName { get; set; }
        public int StateId { get; set; }
    }

    public partial class Product
    {
        public ImagesList[] ImagesList { get; set; }
        public calbetro.WSDL.GOshopAPI.ProductOption[] OptionsList { get; set; }
        public string Weight { get; set; }
        public string BaseEAN { get; set; }
        public decimal TaxRate { get; set; }
        public Producer Producer { get; set; }
        public string Name { get; set; }
        public string BaseSKU { get; set; }
        public int ProductId { get; set; }
    }

    public partial class ProductDescription
    {
        public int ProductId { get; set; }
        public string FullHtmlDescription { get; set; }
    }

    public partial class ProductToCategory
    {
        public int ProductId { get; set; }
        public int CategoryId { get; set; }
    }

    public partial class ProductUpdateStruct
    {
        public int TaxRate { get; set; }
        public decimal Weight { get; set; }
        public bool Active { get; set; }
        public string Name { get; set; }
        public string ProducerName { get; set; }
        public string FullHtmlDescription { get; set; }
        public string ShortDescription { get; set; }
        public int[] CategoryId { get; set; }
        public int ProductId { get; set; }
    }

    public partial class Producer
    {
        public string ProducerName { get; set; }
    }

    public partial class ImagesList
    {
        public string ImageUrl { get; set; }
    }

    public partial class Dictionaries
    {
        public string DictionaryValue { get; set; }
        public string FeatureName { get; set; }
    }

    public partial class OptionDictionaryDefinition
    {
        public string FeatureName { get; set; }
        public string DictionaryName { get; set; }
    }
}
