// Stand-in for the maker's calbetro.WSDL.SoteCategory client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteCategory",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.SoteCategory
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteCategory", ConfigurationName = "calbetro.WSDL.SoteCategory.stCategoryPortType")]
    public interface stCategoryPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:SoteCategory#AddCategory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AddCategoryResponse AddCategory(AddCategory addCategory);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCategory#GetCategoryList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetCategoryListResponse[] GetCategoryList(GetCategoryList getCategoryList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCategory#CountCategory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CountCategoryResponse CountCategory(CountCategory countCategory);

    }

    public partial class stCategoryPortTypeClient : System.ServiceModel.ClientBase<stCategoryPortType>, stCategoryPortType
    {
        public AddCategoryResponse AddCategory(AddCategory addCategory) => Channel.AddCategory(addCategory);

        public GetCategoryListResponse[] GetCategoryList(GetCategoryList getCategoryList) => Channel.GetCategoryList(getCategoryList);

        public CountCategoryResponse CountCategory(CountCategory countCategory) => Channel.CountCategory(countCategory);

        public stCategoryPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteCategory", "http://127.0.0.1/SoteCategory"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteCategory", "http://127.0.0.1/SoteCategory"))
        {
        }

        /// <summary>
        /// The client of a named endpoint: a name ending in "2" is the shop's plain-HTTP endpoint, any
        /// other its HTTPS one; the appSettings key of that name can point it elsewhere.
        /// </summary>
        public stCategoryPortTypeClient(string endpointConfigurationName) : base(global::calbetro.WSDL.Endpoints.Binding(endpointConfigurationName, endpointConfigurationName.EndsWith("2") ? "http://127.0.0.1/SoteCategory" : "https://127.0.0.1/SoteCategory"), global::calbetro.WSDL.Endpoints.Address(endpointConfigurationName, "http://127.0.0.1/SoteCategory"))
        {
        }
    }

    public partial class GetCategoryList
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
    }

    public partial class GetCategoryListResponse
    {
        public string name { get; set; }
        public string parent_id { get; set; }
        public string id { get; set; }
    }

    public partial class AddCategory
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string name { get; set; }
        public string parent_id { get; set; }
        public string is_active { get; set; }
    }

    public partial class AddCategoryResponse
    {
        public string id { get; set; }
    }

    public partial class CountCategory
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class CountCategoryResponse
    {
        public string _count { get; set; }
    }
}
