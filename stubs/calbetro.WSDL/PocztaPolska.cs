// Stand-in for the maker's calbetro.WSDL.labs client of Poczta Polska's Elektroniczny Nadawca (a generated
// web-service proxy the first commit calls but does not hold): the operations and data that
// Parcel/Interface/PocztaPolska.cs uses, sent as SOAP over HTTP to Url with the caller's credentials.
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace calbetro.WSDL.labs
{
    [WebServiceBinding(Name = "ElektronicznyNadawcaBinding", Namespace = Ns)]
    [XmlInclude(typeof(przesylkaType))]
    public partial class ElektronicznyNadawca : SoapHttpClientProtocol
    {
        internal const string Ns = "http://e-nadawca.poczta-polska.pl";

        /// <summary>
        /// A proxy generated by wsdl.exe usually exposes Begin/End and Async forms of each
        /// operation as well. This stub has only synchronous calls, and only for the operations
        /// listed here.
        /// </summary>
        public ElektronicznyNadawca()
        {
            // A generated proxy takes its default Url from the service address written into the
            // WSDL or from application settings. Here Url is whatever Endpoints.Url returns for
            // the key "calbetro.WSDL.labs", and that call is given a loopback address as its
            // second argument.
            Url = Endpoints.Url("calbetro.WSDL.labs", "http://127.0.0.1:47936/websrv/labs.php");
        }

        [SoapDocumentMethod(Ns + "/hello", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("out", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hello([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string @in)
        {
            return (string)Invoke("hello", new object[] { @in })[0];
        }

        [SoapDocumentMethod(Ns + "/getUrzedyNadania", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("urzedyNadania", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public urzadNadaniaFullType[] getUrzedyNadania()
        {
            return (urzadNadaniaFullType[])Invoke("getUrzedyNadania", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "/clearEnvelope", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("retval", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool clearEnvelope([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [XmlIgnore] bool idBuforSpecified,
            [XmlElement("error", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error)
        {
            object[] results = Invoke("clearEnvelope", new object[] { idBufor, idBuforSpecified });
            error = (errorType[])results[1];
            return (bool)results[0];
        }

        [SoapDocumentMethod(Ns + "/addShipment", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("retval", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addShipmentResponseItemType[] addShipment([XmlElement("przesylki", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] przesylkaType[] przesylki,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [XmlIgnore] bool idBuforSpecified)
        {
            return (addShipmentResponseItemType[])Invoke("addShipment", new object[] { przesylki, idBufor, idBuforSpecified })[0];
        }

        [SoapDocumentMethod(Ns + "/getAddresLabelByGuid", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("content", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addressLabelContent[] getAddresLabelByGuid([XmlElement("guid", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [XmlIgnore] bool idBuforSpecified,
            [XmlElement("error", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error)
        {
            object[] results = Invoke("getAddresLabelByGuid", new object[] { guid, idBufor, idBuforSpecified });
            error = (errorType[])results[1];
            return (addressLabelContent[])results[0];
        }

        [SoapDocumentMethod(Ns + "/sendEnvelope", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void sendEnvelope([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int urzadNadania, [XmlIgnore] bool urzadNadaniaSpecified,
            [XmlElement("pakiet", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] pakietType[] pakiet,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [XmlIgnore] bool idBuforSpecified,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] profilType profil,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out int idEnvelope, [XmlIgnore] out bool idEnvelopeSpecified,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out envelopeStatusType envelopeStatus, [XmlIgnore] out bool envelopeStatusSpecified,
            [XmlElement("error", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out string envelopeFilename)
        {
            object[] results = Invoke("sendEnvelope", new object[] { urzadNadania, urzadNadaniaSpecified, pakiet, idBufor, idBuforSpecified, profil });
            idEnvelope = (int)results[0];
            idEnvelopeSpecified = (bool)results[1];
            envelopeStatus = (envelopeStatusType)results[2];
            envelopeStatusSpecified = (bool)results[3];
            error = (errorType[])results[4];
            envelopeFilename = (string)results[5];
        }

        [SoapDocumentMethod(Ns + "/getEnvelopeStatus", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void getEnvelopeStatus([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out envelopeStatusType envelopeStatus, [XmlIgnore] out bool envelopeStatusSpecified,
            [XmlElement("error", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error)
        {
            object[] results = Invoke("getEnvelopeStatus", new object[] { idEnvelope });
            envelopeStatus = (envelopeStatusType)results[0];
            envelopeStatusSpecified = (bool)results[1];
            error = (errorType[])results[2];
        }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class urzadNadaniaFullType
    {
        public int urzadNadania { get; set; }
        public string nazwaWydruk { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class errorType
    {
        public int errorNumber { get; set; }
        public string errorDesc { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class addressLabelContent
    {
        public string guid { get; set; }
        public byte[] pdfContent { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class addShipmentResponseItemType
    {
        public string guid { get; set; }
        public string numerNadania { get; set; }
        public string numerTransakcjiOdbioru { get; set; }
        [XmlElement("error")]
        public errorType[] error { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    [XmlInclude(typeof(pocztex2021KurierType))]
    [XmlInclude(typeof(paczkaPocztowaType))]
    public abstract partial class przesylkaType
    {
        [XmlAttribute]
        public string guid { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class pocztex2021KurierType : przesylkaType
    {
        public adresType adres { get; set; }
        public adresType nadawca { get; set; }
        public pobranieType pobranie { get; set; }
        public ubezpieczenieType ubezpieczenie { get; set; }
        public zawartoscPocztex2021Type zawartosc { get; set; }
        public string opis { get; set; }
        public string sygnatura { get; set; }
        [XmlAttribute]
        public formatPocztex2021Type format { get; set; }
        [XmlIgnore]
        public bool formatSpecified { get; set; }
        [XmlAttribute]
        public int masa { get; set; }
        [XmlIgnore]
        public bool masaSpecified { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class paczkaPocztowaType : przesylkaType
    {
        public adresType adres { get; set; }
        public adresType nadawca { get; set; }
        public ubezpieczenieType ubezpieczenie { get; set; }
        public string opis { get; set; }
        public string sygnatura { get; set; }
        [XmlAttribute]
        public kategoriaType kategoria { get; set; }
        [XmlAttribute]
        public gabarytType gabaryt { get; set; }
        [XmlAttribute]
        public int masa { get; set; }
        [XmlIgnore]
        public bool masaSpecified { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class adresType
    {
        public string nazwa { get; set; }
        public string ulica { get; set; }
        public string numerDomu { get; set; }
        public string numerLokalu { get; set; }
        public string miejscowosc { get; set; }
        public string kodPocztowy { get; set; }
        public string kraj { get; set; }
        public string telefon { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string osobaKontaktowa { get; set; }
        public string nip { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class pobranieType
    {
        public sposobPobraniaType sposobPobrania { get; set; }
        [XmlIgnore]
        public bool sposobPobraniaSpecified { get; set; }
        public int kwotaPobrania { get; set; }
        [XmlIgnore]
        public bool kwotaPobraniaSpecified { get; set; }
        public string nrb { get; set; }
        public string tytulem { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class ubezpieczenieType
    {
        public string rodzaj { get; set; }
        public decimal kwota { get; set; }
        public bool akceptacjaOWU { get; set; }
        [XmlIgnore]
        public bool akceptacjaOWUSpecified { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class zawartoscPocztex2021Type
    {
        [XmlElement("zawartoscInna")]
        public object Item { get; set; }
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class pakietType
    {
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public partial class profilType
    {
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public enum formatPocztex2021Type
    {
        S,
        M,
        L,
        XL,
        [XmlEnum("2XL")]
        XXL
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public enum sposobPobraniaType
    {
        PRZEKAZ,
        RACHUNEK_BANKOWY
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public enum kategoriaType
    {
        EKONOMICZNA,
        PRIORYTETOWA
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public enum gabarytType
    {
        GABARYT_A,
        GABARYT_B
    }

    [XmlType(Namespace = ElektronicznyNadawca.Ns)]
    public enum envelopeStatusType
    {
        WYSLANY,
        DOSTARCZONY,
        PRZYJETY,
        WALIDOWANY,
        BLEDNY
    }
}
