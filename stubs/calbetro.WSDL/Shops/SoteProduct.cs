// Stand-in for the maker's calbetro.WSDL.SoteProduct client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteProduct",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System;

namespace calbetro.WSDL.SoteProduct
{
    public partial class AddProduct
    {
        public string product_options { get; set; }
        public bool wholesale_c_nettoSpecified { get; set; }
        public bool wholesale_c_bruttoSpecified { get; set; }
        public double wholesale_c_netto { get; set; }
        public bool wholesale_b_nettoSpecified { get; set; }
        public bool wholesale_b_bruttoSpecified { get; set; }
        public double wholesale_b_netto { get; set; }
        public bool wholesale_a_bruttoSpecified { get; set; }
        public bool wholesale_a_nettoSpecified { get; set; }
        public double wholesale_a_netto { get; set; }
        public bool weightSpecified { get; set; }
        public double weight { get; set; }
        public string url { get; set; }
        public string man_code { get; set; }
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string uom { get; set; }
        public string tax_id { get; set; }
        public bool stockSpecified { get; set; }
        public double stock { get; set; }
        public string short_description { get; set; }
        public string producer_id { get; set; }
        public bool price_bruttoSpecified { get; set; }
        public double price_brutto { get; set; }
        public double price { get; set; }
        public bool old_price_bruttoSpecified { get; set; }
        public double old_price_brutto { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string category_id { get; set; }
        public string availability_id { get; set; }
        public string active { get; set; }
    }

    public partial class GetProductImageList
    {
        public string _offset { get; set; }
        public string _limit { get; set; }
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string product_id { get; set; }
    }

    public partial class GetProductList
    {
        public bool _modified_fromSpecified { get; set; }
        public DateTime _modified_from { get; set; }
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
        public bool _modified_toSpecified { get; set; }
        public DateTime _modified_to { get; set; }
    }

    public partial class UpdateProduct
    {
        public double price_brutto { get; set; }
        public double wholesale_c_brutto { get; set; }
        public double wholesale_b_brutto { get; set; }
        public double wholesale_a_brutto { get; set; }
        public bool wholesale_c_bruttoSpecified { get; set; }
        public bool wholesale_c_nettoSpecified { get; set; }
        public double wholesale_c_netto { get; set; }
        public bool wholesale_b_bruttoSpecified { get; set; }
        public bool wholesale_b_nettoSpecified { get; set; }
        public double wholesale_b_netto { get; set; }
        public bool wholesale_a_bruttoSpecified { get; set; }
        public bool wholesale_a_nettoSpecified { get; set; }
        public double wholesale_a_netto { get; set; }
        public bool price_bruttoSpecified { get; set; }
        public bool priceSpecified { get; set; }
        public double price { get; set; }
        public string category_id { get; set; }
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public bool weightSpecified { get; set; }
        public double weight { get; set; }
        public string url { get; set; }
        public string uom { get; set; }
        public string tax_id { get; set; }
        public bool stockSpecified { get; set; }
        public double stock { get; set; }
        public string short_description { get; set; }
        public string product_options { get; set; }
        public string producer_id { get; set; }
        public string points_value { get; set; }
        public string points_only { get; set; }
        public string points_earn { get; set; }
        public bool old_price_bruttoSpecified { get; set; }
        public double old_price_brutto { get; set; }
        public bool old_priceSpecified { get; set; }
        public double old_price { get; set; }
        public string name { get; set; }
        public string man_code { get; set; }
        public string is_stock_validated { get; set; }
        public string id { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string availability_id { get; set; }
        public string active { get; set; }
    }

    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteProduct", ConfigurationName = "calbetro.WSDL.SoteProduct.stProductPortType")]
    public interface stProductPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#AssignProductToCategory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AssignProductToCategoryResponse AssignProductToCategory(AssignProductToCategory assignProductToCategory);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#GetProductList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetProductListResponse[] GetProductList(GetProductList getProductList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#CountProductImage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CountProductImageResponse CountProductImage(CountProductImage countProductImage);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#DeleteProductImage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        void DeleteProductImage(DeleteProductImage deleteProductImage);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#GetProductImageList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetProductImageListResponse[] GetProductImageList(GetProductImageList getProductImageList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#UpdateProduct", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        UpdateProductResponse UpdateProduct(UpdateProduct updateProduct);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#AddProduct", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AddProductResponse AddProduct(AddProduct addProduct);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#GetProductByCode", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetProductByCodeResponse GetProductByCode(GetProductByCode getProductByCode);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#AddTax", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AddTaxResponse AddTax(AddTax addTax);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#GetTaxList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetTaxListResponse[] GetTaxList(GetTaxList getTaxList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#CountTax", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CountTaxResponse CountTax(CountTax countTax);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#GetAvailabilityList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetAvailabilityListResponse[] GetAvailabilityList(GetAvailabilityList getAvailabilityList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProduct#CountAvailability", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CountAvailabilityResponse CountAvailability(CountAvailability countAvailability);

    }

    public partial class stProductPortTypeClient : System.ServiceModel.ClientBase<stProductPortType>, stProductPortType
    {
        public AssignProductToCategoryResponse AssignProductToCategory(AssignProductToCategory assignProductToCategory) => Channel.AssignProductToCategory(assignProductToCategory);

        public GetProductListResponse[] GetProductList(GetProductList getProductList) => Channel.GetProductList(getProductList);

        public CountProductImageResponse CountProductImage(CountProductImage countProductImage) => Channel.CountProductImage(countProductImage);

        public void DeleteProductImage(DeleteProductImage deleteProductImage) => Channel.DeleteProductImage(deleteProductImage);

        public GetProductImageListResponse[] GetProductImageList(GetProductImageList getProductImageList) => Channel.GetProductImageList(getProductImageList);

        public UpdateProductResponse UpdateProduct(UpdateProduct updateProduct) => Channel.UpdateProduct(updateProduct);

        public AddProductResponse AddProduct(AddProduct addProduct) => Channel.AddProduct(addProduct);

        public GetProductByCodeResponse GetProductByCode(GetProductByCode getProductByCode) => Channel.GetProductByCode(getProductByCode);

        public AddTaxResponse AddTax(AddTax addTax) => Channel.AddTax(addTax);

        public GetTaxListResponse[] GetTaxList(GetTaxList getTaxList) => Channel.GetTaxList(getTaxList);

        public CountTaxResponse CountTax(CountTax countTax) => Channel.CountTax(countTax);

        public GetAvailabilityListResponse[] GetAvailabilityList(GetAvailabilityList getAvailabilityList) => Channel.GetAvailabilityList(getAvailabilityList);

        public CountAvailabilityResponse CountAvailability(CountAvailability countAvailability) => Channel.CountAvailability(countAvailability);

        public stProductPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteProduct", "http://127.0.0.1/SoteProduct"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteProduct", "http://127.0.0.1/SoteProduct"))
        {
        }


        /// <summary>

        /// The client of a named endpoint: a name ending in "2" is the shop's plain-HTTP endpoint, any

        /// other its HTTPS one; the appSettings key of that name can point it elsewhere.

        /// </summary>

        public stProductPortTypeClient(string endpointConfigurationName) : base(global::calbetro.WSDL.Endpoints.Binding(endpointConfigurationName, endpointConfigurationName.EndsWith("2") ? "http://127.0.0.1/SoteProduct" : "https://127.0.0.1/SoteProduct"), global::calbetro.WSDL.Endpoints.Address(endpointConfigurationName, "http://127.0.0.1/SoteProduct"))

        {

        }
    }

    public partial class AddProductResponse
    {
        public string id { get; set; }
    }

    public partial class AddTax
    {
        public string _culture { get; set; }
        public string is_default { get; set; }
        public string vat_name { get; set; }
        public double vat { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class AddTaxResponse
    {
        public string id { get; set; }
    }

    public partial class AssignProductToCategory
    {
        public string id { get; set; }
        public string category_id { get; set; }
        public string _culture { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class AssignProductToCategoryResponse
    {
        public string _update { get; set; }
    }

    public partial class CountAvailability
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class CountAvailabilityResponse
    {
    }

    public partial class CountProductImage
    {
        public string product_id { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class CountProductImageResponse
    {
        public string _count { get; set; }
    }

    public partial class CountTax
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class CountTaxResponse
    {
        public string _count { get; set; }
    }

    public partial class DeleteProductImage
    {
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string id { get; set; }
    }

    public partial class GetAvailabilityList
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
    }

    public partial class GetAvailabilityListResponse : System.Collections.Generic.List<GetAvailabilityListItem>
    {
        public string id { get; set; }
        public string availability_name { get; set; }
    }

    public partial class GetAvailabilityListItem
    {
        public string id { get; set; }
        public string availability_name { get; set; }
    }

    public partial class GetProductByCode
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string code { get; set; }
    }

    public partial class GetProductByCodeResponse
    {
        public bool wholesale_c_nettoSpecified { get; set; }
        public double wholesale_c_netto { get; set; }
        public bool wholesale_c_bruttoSpecified { get; set; }
        public double wholesale_c_brutto { get; set; }
        public bool wholesale_b_nettoSpecified { get; set; }
        public double wholesale_b_netto { get; set; }
        public bool wholesale_b_bruttoSpecified { get; set; }
        public double wholesale_b_brutto { get; set; }
        public bool wholesale_a_nettoSpecified { get; set; }
        public double wholesale_a_netto { get; set; }
        public bool wholesale_a_bruttoSpecified { get; set; }
        public double wholesale_a_brutto { get; set; }
        public bool weightSpecified { get; set; }
        public double weight { get; set; }
        public string url { get; set; }
        public string uom { get; set; }
        public string tax_id { get; set; }
        public bool stockSpecified { get; set; }
        public double stock { get; set; }
        public string short_description { get; set; }
        public string product_options { get; set; }
        public string producer_id { get; set; }
        public string points_value { get; set; }
        public string points_only { get; set; }
        public string points_earn { get; set; }
        public bool old_price_bruttoSpecified { get; set; }
        public double old_price_brutto { get; set; }
        public bool old_priceSpecified { get; set; }
        public double old_price { get; set; }
        public string name { get; set; }
        public string man_code { get; set; }
        public string is_stock_validated { get; set; }
        public string id { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string availability_id { get; set; }
        public string active { get; set; }
    }

    public partial class GetProductImageListResponse
    {
        public string image { get; set; }
        public string id { get; set; }
    }

    public partial class GetProductListResponse
    {
        public string width { get; set; }
        public bool widthSpecified { get; set; }
        public string depth { get; set; }
        public bool depthSpecified { get; set; }
        public string height { get; set; }
        public bool heightSpecified { get; set; }
        public string man_code { get; set; }
        public string wholesale_a_netto { get; set; }
        public string wholesale_a_brutto { get; set; }
        public bool wholesale_a_nettoSpecified { get; set; }
        public bool wholesale_a_bruttoSpecified { get; set; }
        public string url { get; set; }
        public string category_id { get; set; }
        public string short_description { get; set; }
        public string description { get; set; }
        public string weight { get; set; }
        public double vat { get; set; }
        public double stock { get; set; }
        public double price { get; set; }
        public System.DateTime? updated_at { get; set; }
        public string producer_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string id { get; set; }
        public string uom { get; set; }
    }

    public partial class GetTaxList
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
    }

    public partial class GetTaxListResponse
    {
        public string id { get; set; }
        public double vat { get; set; }
        public string vat_name { get; set; }
        public string is_default { get; set; }
        public System.DateTime? updated_at { get; set; }
    }

    public partial class UpdateProductResponse
    {
        public string _update { get; set; }
    }
}
