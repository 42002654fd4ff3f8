// Stand-in for the maker's calbetro.WSDL.IAI_GetMenu client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetMenu",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_GetMenu
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetMenu", ConfigurationName = "calbetro.WSDL.IAI_GetMenu.ApiMenuPortType")]
    public interface ApiMenuPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_GetMenu#getMenu", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        getMenuResponseType getMenu(getMenuRequestType getMenuRequestType);

    }

    public partial class ApiMenuPortTypeClient : System.ServiceModel.ClientBase<ApiMenuPortType>, ApiMenuPortType
    {
        public getMenuResponseType getMenu(getMenuRequestType getMenuRequestType) => Channel.getMenu(getMenuRequestType);

        public ApiMenuPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetMenu", "http://127.0.0.1/IAI_GetMenu"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetMenu", "http://127.0.0.1/IAI_GetMenu"))
        {
        }
    }

    public partial class authenticateType
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }

    public partial class getMenuItemType
    {
    }

    public partial class getMenuParamsType
    {
        public bool levelSpecified { get; set; }
        public int level { get; set; }
        public bool menu_idSpecified { get; set; }
        public int menu_id { get; set; }
        public string lang_id { get; set; }
        public bool shop_idSpecified { get; set; }
        public int shop_id { get; set; }
    }

    public partial class getMenuRequestType
    {
        public calbetro.WSDL.IAI_GetMenu.getMenuParamsType @params { get; set; }
        public calbetro.WSDL.IAI_GetMenu.authenticateType authenticate { get; set; }
    }

    public partial class getMenuResponseType
    {
        public List<getMenuItemType> result { get; set; }
    }

    public partial class Result
    {
    }
}
