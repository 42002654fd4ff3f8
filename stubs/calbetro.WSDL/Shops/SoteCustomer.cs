// Stand-in for the maker's calbetro.WSDL.SoteCustomer client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteCustomer",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.SoteCustomer
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteCustomer", ConfigurationName = "calbetro.WSDL.SoteCustomer.stUserPortType")]
    public interface stUserPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:SoteCustomer#AddUserProfile", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AddUserProfileResponse AddUserProfile(AddUserProfile addUserProfile);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCustomer#AddUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AddUserResponse AddUser(AddUser addUser);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCustomer#UpdateUserProfile", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        void UpdateUserProfile(UpdateUserProfile updateUserProfile);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCustomer#UpdateUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        UpdateUserResponse UpdateUser(UpdateUser updateUser);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCustomer#GetUserProfileList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetUserProfileListResponse[] GetUserProfileList(GetUserProfileList getUserProfileList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteCustomer#GetUserList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetUserListResponse[] GetUserList(GetUserList getUserList);

    }

    public partial class stUserPortTypeClient : System.ServiceModel.ClientBase<stUserPortType>, stUserPortType
    {
        public AddUserProfileResponse AddUserProfile(AddUserProfile addUserProfile) => Channel.AddUserProfile(addUserProfile);

        public AddUserResponse AddUser(AddUser addUser) => Channel.AddUser(addUser);

        public void UpdateUserProfile(UpdateUserProfile updateUserProfile) => Channel.UpdateUserProfile(updateUserProfile);

        public UpdateUserResponse UpdateUser(UpdateUser updateUser) => Channel.UpdateUser(updateUser);

        public GetUserProfileListResponse[] GetUserProfileList(GetUserProfileList getUserProfileList) => Channel.GetUserProfileList(getUserProfileList);

        public GetUserListResponse[] GetUserList(GetUserList getUserList) => Channel.GetUserList(getUserList);

        public stUserPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteCustomer", "http://127.0.0.1/SoteCustomer"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteCustomer", "http://127.0.0.1/SoteCustomer"))
        {
        }

        /// <summary>
        /// The client of a named endpoint: a name ending in "2" is the shop's plain-HTTP endpoint, any
        /// other its HTTPS one; the appSettings key of that name can point it elsewhere.
        /// </summary>
        public stUserPortTypeClient(string endpointConfigurationName) : base(global::calbetro.WSDL.Endpoints.Binding(endpointConfigurationName, endpointConfigurationName.EndsWith("2") ? "http://127.0.0.1/SoteCustomer" : "https://127.0.0.1/SoteCustomer"), global::calbetro.WSDL.Endpoints.Address(endpointConfigurationName, "http://127.0.0.1/SoteCustomer"))
        {
        }
    }

    public partial class GetUserListResponse
    {
        public string id { get; set; }
        public string discount { get; set; }
        public string wholesale { get; set; }
        public string username { get; set; }
    }

    public partial class GetUserProfileListResponse
    {
        public string id { get; set; }
        public string full_name { get; set; }
        public string address { get; set; }
        public string phone { get; set; }
        public string vat_number { get; set; }
        public string code { get; set; }
        public string town { get; set; }
        public string is_default { get; set; }
        public string is_billing { get; set; }
        public string sf_guard_user_id { get; set; }
    }

    public partial class AddUserResponse
    {
        public string id { get; set; }
    }

    public partial class AddUserProfileResponse
    {
    }

    public partial class UpdateUserResponse
    {
    }

    public partial class AddUser
    {
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string wholesale { get; set; }
        public string password { get; set; }
        public string username { get; set; }
        public bool is_confirmSpecified { get; set; }
        public bool is_confirm { get; set; }
        public bool is_admin_confirmSpecified { get; set; }
        public bool is_admin_confirm { get; set; }
        public bool discountSpecified { get; set; }
        public int discount { get; set; }
    }

    public partial class AddUserProfile
    {
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string vat_number { get; set; }
        public string town { get; set; }
        public string surname { get; set; }
        public string street { get; set; }
        public string sf_guard_user_id { get; set; }
        public string phone { get; set; }
        public string name { get; set; }
        public string is_default { get; set; }
        public string is_billing { get; set; }
        public string house { get; set; }
        public string countries_id { get; set; }
        public string full_name { get; set; }
        public string flat { get; set; }
        public string company { get; set; }
        public string code { get; set; }
        public string address_more { get; set; }
        public string address { get; set; }
    }

    public partial class GetUserList
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
        /// <summary>
        /// This stub has no _modified_to member for this flag to govern, so no modification-date
        /// filter can be sent with GetUserList; a generated XmlSerializer proxy pairs each
        /// ...Specified flag with the optional value it marks as present.
        /// </summary>
        public bool _modified_toSpecified { get; set; }
    }

    public partial class GetUserProfileList
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
        /// <summary>
        /// As in GetUserList, the stub gives this flag no _modified_to value, so GetUserProfileList
        /// requests cannot carry a modification-date filter.
        /// </summary>
        public bool _modified_toSpecified { get; set; }
    }

    public partial class UpdateUser
    {
        public string id { get; set; }
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string wholesale { get; set; }
        public bool is_confirmSpecified { get; set; }
        public bool is_confirm { get; set; }
        public bool is_admin_confirmSpecified { get; set; }
        public bool is_admin_confirm { get; set; }
        public bool discountSpecified { get; set; }
        public string discount { get; set; }
    }

    public partial class UpdateUserProfile
    {
        public string _session_hash { get; set; }
        public string _culture { get; set; }
        public string vat_number { get; set; }
        public string town { get; set; }
        public string surname { get; set; }
        public string street { get; set; }
        public string sf_guard_user_id { get; set; }
        public string phone { get; set; }
        public string name { get; set; }
        public string is_default { get; set; }
        public string is_billing { get; set; }
        public string house { get; set; }
        public string countries_id { get; set; }
        public string full_name { get; set; }
        public string flat { get; set; }
        public string company { get; set; }
        public string code { get; set; }
        public string address_more { get; set; }
        public string address { get; set; }
        public string id { get; set; }
    }
}
