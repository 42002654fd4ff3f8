// Stand-in for the maker's calbetro.WSDL.IAI_SetProductsPictures client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetProductsPictures",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_SetProductsPictures
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetProductsPictures", ConfigurationName = "calbetro.WSDL.IAI_SetProductsPictures.ApiProductsPicturesPortType")]
    public interface ApiProductsPicturesPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_SetProductsPictures#set", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType set(requestType requestType);
    }

    public partial class ApiProductsPicturesPortTypeClient : System.ServiceModel.ClientBase<ApiProductsPicturesPortType>, ApiProductsPicturesPortType
    {
        public responseType set(requestType requestType) => Channel.set(requestType);

        public ApiProductsPicturesPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetProductsPictures", "http://127.0.0.1/IAI_SetProductsPictures"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetProductsPictures", "http://127.0.0.1/IAI_SetProductsPictures"))
        {
        }
    }

    public partial class errorsType
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public partial class productPictureResultType
    {
        public calbetro.WSDL.IAI_SetProductsPictures.productIdentType ident { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.errorsType errors { get; set; }
    }

    public partial class responseType
    {
        public bool isErrors { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.errorsType errors { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.productPictureResultType[] results { get; set; }
    }

    public partial class authenticateType
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }

    public enum identType
    {
        id
    }

    public partial class paramsType
    {
        public calbetro.WSDL.IAI_SetProductsPictures.productPictureType[] productsPictures { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.settingsType settings { get; set; }
    }

    public partial class pictureType
    {
        public bool deleteSpecified { get; set; }
        public bool delete { get; set; }
        public int prio { get; set; }
        public int number { get; set; }
        public string source { get; set; }
    }

    public partial class productIdentType
    {
        public calbetro.WSDL.IAI_SetProductsPictures.identType type { get; set; }
        public string value { get; set; }
    }

    public partial class productPictureType
    {
        public calbetro.WSDL.IAI_SetProductsPictures.settingsType settings { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.pictureType[] pictures { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.productIdentType ident { get; set; }
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_SetProductsPictures.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.authenticateType authenticate { get; set; }
    }

    public partial class settingsType
    {
        public bool applyMacroSpecified { get; set; }
        public bool applyMacro { get; set; }
        public calbetro.WSDL.IAI_SetProductsPictures.sourceType sourceType { get; set; }
    }

    public enum sourceType
    {
        source_data
    }
}
