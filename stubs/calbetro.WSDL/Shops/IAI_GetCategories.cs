// Stand-in for the maker's calbetro.WSDL.IAI_GetCategories client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetCategories",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_GetCategories
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetCategories", ConfigurationName = "calbetro.WSDL.IAI_GetCategories.ProductsCategoriesPortType")]
    public interface ProductsCategoriesPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_GetCategories#get", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType get(requestType requestType);

    }

    public partial class ProductsCategoriesPortTypeClient : System.ServiceModel.ClientBase<ProductsCategoriesPortType>, ProductsCategoriesPortType
    {
        public responseType get(requestType requestType) => Channel.get(requestType);

        public ProductsCategoriesPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetCategories", "http://127.0.0.1/IAI_GetCategories"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetCategories", "http://127.0.0.1/IAI_GetCategories"))
        {
        }
    }

    public partial class authenticateType
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }

    public partial class categoryType
    {
        public string parent_id { get; set; }
        public List<Lang_data> lang_data { get; set; }
        public string id { get; set; }
    }

    public partial class paramsType
    {
        public bool results_pageSpecified { get; set; }
        public int results_page { get; set; }
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_GetCategories.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_GetCategories.authenticateType authenticate { get; set; }
    }

    public partial class Lang_data
    {
        public string plural_name { get; set; }
    }

    public partial class responseType
    {
        public calbetro.WSDL.IAI_GetCategories.categoryType[] categories { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Categories
    {
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
