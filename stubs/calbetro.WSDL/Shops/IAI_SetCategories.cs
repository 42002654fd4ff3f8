// Stand-in for the maker's calbetro.WSDL.IAI_SetCategories client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetCategories",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_SetCategories
{
    /// <summary>
    /// Declares the SOAP update call for product categories, and a client that passes update
    /// straight to ClientBase's channel. XmlSerializer omits parent_id when parent_idSpecified is
    /// false.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetCategories", ConfigurationName = "calbetro.WSDL.IAI_SetCategories.ProductsCategoriesPortType")]
    public interface ProductsCategoriesPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_SetCategories#update", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType update(requestType requestType);

    }

    public partial class ProductsCategoriesPortTypeClient : System.ServiceModel.ClientBase<ProductsCategoriesPortType>, ProductsCategoriesPortType
    {
        public responseType update(requestType requestType) => Channel.update(requestType);

        /// <summary>
        /// This is the only constructor. Generated proxies also accept a binding and an address.
        /// </summary>
        public ProductsCategoriesPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetCategories", "http://127.0.0.1/IAI_SetCategories"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetCategories", "http://127.0.0.1/IAI_SetCategories"))
        {
        }
    }

    public partial class authenticateType
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }

    public partial class categoryResultType
    {
        public string parent_id { get; set; }
        public string id { get; set; }
        public string faultString { get; set; }
        public int faultCode { get; set; }
    }

    public partial class categoryType
    {
        public bool parent_idSpecified { get; set; }
        public int parent_id { get; set; }
        public bool idSpecified { get; set; }
        public calbetro.WSDL.IAI_SetCategories.langType[] lang_data { get; set; }
        public string operation { get; set; }
    }

    public partial class langType
    {
        public string plural_name { get; set; }
        public string singular_name { get; set; }
        public string lang_id { get; set; }
    }

    public partial class paramsType
    {
        public calbetro.WSDL.IAI_SetCategories.categoryType[] categories { get; set; }
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_SetCategories.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_SetCategories.authenticateType authenticate { get; set; }
    }

    public partial class responseType
    {
        public Result result { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Result
    {
        public List<calbetro.WSDL.IAI_SetCategories.categoryResultType> categories { get; set; }
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
