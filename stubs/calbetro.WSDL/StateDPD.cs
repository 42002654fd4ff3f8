// Stand-in for the maker's calbetro.WSDL.StateDPD client of DPD Polska's DPDInfoServicesObjEvents (generated WCF
// proxy the first commit calls but does not hold): the tracking call that Parcel/Interface/DPD.cs makes, sent as
// SOAP over HTTP to the address of the appSettings key "calbetro.WSDL.StateDPD".

namespace calbetro.WSDL.StateDPD
{
    [System.ServiceModel.ServiceContract(Namespace = "http://events.dpdinfoservices.dpd.com.pl/", ConfigurationName = "calbetro.WSDL.StateDPD.DPDInfoServicesObjEvents")]
    public interface DPDInfoServicesObjEvents
    {
        [System.ServiceModel.OperationContract(Action = "http://events.dpdinfoservices.dpd.com.pl/#getEventsForWaybillV1", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        customerEventsResponseV1 getEventsForWaybillV1(string waybill, eventsSelectTypeEnum eventsSelectType, string language, authDataV1 authDataV1);

    }

    public partial class DPDInfoServicesObjEventsClient : System.ServiceModel.ClientBase<DPDInfoServicesObjEvents>, DPDInfoServicesObjEvents
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.StateDPD", else it is this machine.
        /// </summary>
        public DPDInfoServicesObjEventsClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.StateDPD", "http://127.0.0.1:47933/dpd/events"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.StateDPD", "http://127.0.0.1:47933/dpd/events"))
        {
        }

        public customerEventsResponseV1 getEventsForWaybillV1(string waybill, eventsSelectTypeEnum eventsSelectType, string language, authDataV1 authDataV1) => Channel.getEventsForWaybillV1(waybill, eventsSelectType, language, authDataV1);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://events.dpdinfoservices.dpd.com.pl/")]
    public partial class authDataV1
    {
        public string login { get; set; }
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://events.dpdinfoservices.dpd.com.pl/")]
    public enum eventsSelectTypeEnum
    {
        ALL,
        ONLY_LAST,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://events.dpdinfoservices.dpd.com.pl/")]
    public partial class customerEventsResponseV1
    {
        public customerEventV1[] eventsList { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://events.dpdinfoservices.dpd.com.pl/")]
    public partial class customerEventV1
    {
        public string waybill { get; set; }
        public string businessCode { get; set; }
        public string description { get; set; }
        public string depotName { get; set; }
        public string eventTime { get; set; }
    }
}
