// Stand-in for the maker's calbetro.WSDL.SandboxOrlenPaczka / WebOrlenPaczka clients of the Orlen Paczka
// WebServicePwR (generated WCF proxies the first commit calls but does not hold): the operations that
// Parcel/Interface/OrlenPaczka.cs uses, sent as SOAP over HTTP to the address of each namespace's appSettings key.
// Answers come as DataSets, as the service gives them.

namespace calbetro.WSDL.SandboxOrlenPaczka
{
    /// <summary>
    /// A client generated from a WSDL file typically has a parameterless constructor that loads the
    /// endpoint named by this ConfigurationName from the &lt;client&gt; section of app.config. This
    /// stub's client instead passes its own binding and address to ClientBase, so that section is
    /// not read. It also lacks the other constructors that generated clients offer, which take an
    /// endpoint name, a binding or an address.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "calbetro.WSDL.SandboxOrlenPaczka.WebServicePwRSoap")]
    public interface WebServicePwRSoap
    {
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#GivePartnerStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GivePartnerStatus(string PartnerID, string PartnerKey);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#GiveMePackStatusFullHistory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GiveMePackStatusFullHistory(string PackCode, string PartnerID, string PartnerKey);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#LabelPrintDuplicate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        LabelPrintDuplicateResult LabelPrintDuplicate(string PartnerID, string PartnerKey, string PackCode);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#GenerateLabelBusinessPack", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GenerateLabelBusinessPack(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string PrintAdress, string Param31, string Param32, string Param33, string Param34, string Param35, string Param36, string Param37, string Param38, string Param39, string Param40, string Param41, string Param42, string Param43, string Param44, string Param45, string Param46, string Param47, ref byte[] LabelData);

    }

    public partial class WebServicePwRSoapClient : System.ServiceModel.ClientBase<WebServicePwRSoap>, WebServicePwRSoap
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.SandboxOrlenPaczka", else it is this machine.
        /// </summary>
        public WebServicePwRSoapClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SandboxOrlenPaczka", "http://127.0.0.1:47935/orlen/sandbox"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SandboxOrlenPaczka", "http://127.0.0.1:47935/orlen/sandbox"))
        {
        }

        public System.Data.DataSet GivePartnerStatus(string PartnerID, string PartnerKey) => Channel.GivePartnerStatus(PartnerID, PartnerKey);

        public System.Data.DataSet GiveMePackStatusFullHistory(string PackCode, string PartnerID, string PartnerKey) => Channel.GiveMePackStatusFullHistory(PackCode, PartnerID, PartnerKey);

        public LabelPrintDuplicateResult LabelPrintDuplicate(string PartnerID, string PartnerKey, string PackCode) => Channel.LabelPrintDuplicate(PartnerID, PartnerKey, PackCode);

        public System.Data.DataSet GenerateLabelBusinessPack(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string PrintAdress, string Param31, string Param32, string Param33, string Param34, string Param35, string Param36, string Param37, string Param38, string Param39, string Param40, string Param41, string Param42, string Param43, string Param44, string Param45, string Param46, string Param47, ref byte[] LabelData) => Channel.GenerateLabelBusinessPack(PartnerID, PartnerKey, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, PhoneNumber, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, PrintAdress, Param31, Param32, Param33, Param34, Param35, Param36, Param37, Param38, Param39, Param40, Param41, Param42, Param43, Param44, Param45, Param46, Param47, ref LabelData);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public partial class LabelPrintDuplicateResult
    {
        public byte[] Label { get; set; }
        public string Err { get; set; }
        public string ErrDes { get; set; }
    }
}

namespace calbetro.WSDL.WebOrlenPaczka
{
    /// <summary>
    /// As in the sandbox namespace, the parameterless constructor builds its binding and address
    /// from the "calbetro.WSDL.WebOrlenPaczka" appSettings key, not from the endpoint that this
    /// ConfigurationName names in app.config. It is also the only constructor this client offers.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "calbetro.WSDL.WebOrlenPaczka.WebServicePwRSoap")]
    public interface WebServicePwRSoap
    {
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#GivePartnerStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GivePartnerStatus(string PartnerID, string PartnerKey);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#GiveMePackStatusFullHistory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GiveMePackStatusFullHistory(string PackCode, string PartnerID, string PartnerKey);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#LabelPrintDuplicate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        LabelPrintDuplicateResult LabelPrintDuplicate(string PartnerID, string PartnerKey, string PackCode);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/#GenerateLabelBusinessPack", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GenerateLabelBusinessPack(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string PrintAdress, string Param31, string Param32, string Param33, string Param34, string Param35, string Param36, string Param37, string Param38, string Param39, string Param40, string Param41, string Param42, string Param43, string Param44, string Param45, string Param46, string Param47, ref byte[] LabelData);

    }

    public partial class WebServicePwRSoapClient : System.ServiceModel.ClientBase<WebServicePwRSoap>, WebServicePwRSoap
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.WebOrlenPaczka", else it is this machine.
        /// </summary>
        public WebServicePwRSoapClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.WebOrlenPaczka", "http://127.0.0.1:47935/orlen"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.WebOrlenPaczka", "http://127.0.0.1:47935/orlen"))
        {
        }

        public System.Data.DataSet GivePartnerStatus(string PartnerID, string PartnerKey) => Channel.GivePartnerStatus(PartnerID, PartnerKey);

        public System.Data.DataSet GiveMePackStatusFullHistory(string PackCode, string PartnerID, string PartnerKey) => Channel.GiveMePackStatusFullHistory(PackCode, PartnerID, PartnerKey);

        public LabelPrintDuplicateResult LabelPrintDuplicate(string PartnerID, string PartnerKey, string PackCode) => Channel.LabelPrintDuplicate(PartnerID, PartnerKey, PackCode);

        public System.Data.DataSet GenerateLabelBusinessPack(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string PrintAdress, string Param31, string Param32, string Param33, string Param34, string Param35, string Param36, string Param37, string Param38, string Param39, string Param40, string Param41, string Param42, string Param43, string Param44, string Param45, string Param46, string Param47, ref byte[] LabelData) => Channel.GenerateLabelBusinessPack(PartnerID, PartnerKey, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, PhoneNumber, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, PrintAdress, Param31, Param32, Param33, Param34, Param35, Param36, Param37, Param38, Param39, Param40, Param41, Param42, Param43, Param44, Param45, Param46, Param47, ref LabelData);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public partial class LabelPrintDuplicateResult
    {
        public byte[] Label { get; set; }
        public string Err { get; set; }
        public string ErrDes { get; set; }
    }
}
