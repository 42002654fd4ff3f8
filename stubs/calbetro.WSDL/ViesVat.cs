// Stand-in for the maker's calbetro.WSDL.ViesVat client (a generated WCF proxy of the EU VIES
// checkVatService that the first commit calls but does not hold): the checkVatApprox operation that
// TAXEU sends, as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.ViesVat",
// else this machine.

using System.ServiceModel;
using System.Xml.Serialization;

namespace calbetro.WSDL.ViesVat
{
    [ServiceContract(Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat", ConfigurationName = "calbetro.WSDL.ViesVat.checkVatPortType")]
    public interface checkVatPortType
    {
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        checkVatApproxResponse checkVatApprox(checkVatApproxRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class checkVatApproxRequest
    {
        [MessageBodyMember(Name = "checkVatApprox", Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order = 0)]
        [XmlElement(Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
        public checkVatApproxRequestBody Body;
    }

    /// <summary>
    /// The public VIES checkVatApprox request also takes optional trader name, company type,
    /// street, postcode and city fields; this stub declares only the two country codes and two VAT
    /// numbers.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
    public class checkVatApproxRequestBody
    {
        [XmlElement(Order = 0)]
        public string countryCode;

        [XmlElement(Order = 1)]
        public string vatNumber;

        [XmlElement(Order = 2)]
        public string requesterCountryCode;

        [XmlElement(Order = 3)]
        public string requesterVatNumber;
    }

    [MessageContract(IsWrapped = false)]
    public class checkVatApproxResponse
    {
        [MessageBodyMember(Name = "checkVatApproxResponse", Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order = 0)]
        [XmlElement(Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
        public checkVatApproxResponseBody Body;
    }

    /// <summary>
    /// The public VIES answer also carries trader company type, street, postcode, city and match
    /// fields, which this stub does not read.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
    public class checkVatApproxResponseBody
    {
        [XmlElement(Order = 0)]
        public string countryCode;

        [XmlElement(Order = 1)]
        public string vatNumber;

        [XmlElement(Order = 2)]
        public string requestDate;

        [XmlElement(Order = 3)]
        public bool valid;

        [XmlElement(Order = 4)]
        public string traderName;

        [XmlElement(Order = 5)]
        public string traderAddress;

        [XmlElement(Order = 6)]
        public string requestIdentifier;
    }

    public class checkVatPortTypeClient : ClientBase<checkVatPortType>, checkVatPortType
    {
        public checkVatPortTypeClient()
            : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.ViesVat", "http://127.0.0.1/taxation_customs/vies/services/checkVatService"),
                   global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.ViesVat", "http://127.0.0.1/taxation_customs/vies/services/checkVatService"))
        {
        }

        public checkVatApproxResponse checkVatApprox(checkVatApproxRequest request) => Channel.checkVatApprox(request);
    }
}
