// Stand-in for the maker's calbetro.WSDL.SandboxDPD / WebDPD clients of DPD Polska's DPDPackageObjServices
// (generated WCF proxies the first commit calls but does not hold): the operations and data that
// Parcel/Interface/DPD.cs uses, sent as SOAP over HTTP to the address of each namespace's appSettings key.

namespace calbetro.WSDL.SandboxDPD
{
    [System.ServiceModel.ServiceContract(Namespace = "http://dpdservices.dpd.com.pl/", ConfigurationName = "calbetro.WSDL.SandboxDPD.DPDPackageObjServices")]
    public interface DPDPackageObjServices
    {
        [System.ServiceModel.OperationContract(Action = "http://dpdservices.dpd.com.pl/#findPostalCodeV1", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        findPostalCodeResponseV1 findPostalCodeV1(postalCodeV1 postalCodeV1, authDataV1 authDataV1);

        [System.ServiceModel.OperationContract(Action = "http://dpdservices.dpd.com.pl/#generateSpedLabelsV4", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        documentGenerationResponseV1 generateSpedLabelsV4(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, outputLabelTypeEnumV1 outputLabelType, string labelPrinterStartPosition, authDataV1 authDataV1);

        [System.ServiceModel.OperationContract(Action = "http://dpdservices.dpd.com.pl/#generatePackagesNumbersV9", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        packagesGenerationResponseV9 generatePackagesNumbersV9(packageOpenUMLFeV11[] openUMLFeV11, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1);

    }

    public partial class DPDPackageObjServicesClient : System.ServiceModel.ClientBase<DPDPackageObjServices>, DPDPackageObjServices
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.SandboxDPD", else it is this machine.
        /// </summary>
        public DPDPackageObjServicesClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SandboxDPD", "http://127.0.0.1:47933/dpd/sandbox"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SandboxDPD", "http://127.0.0.1:47933/dpd/sandbox"))
        {
        }

        /// <summary>
        /// Only the parameterless constructor exists in this stub, so callers cannot pass an
        /// endpoint configuration name or their own binding and address, as the constructors of a
        /// generated WCF client class allow.
        /// </summary>
        public findPostalCodeResponseV1 findPostalCodeV1(postalCodeV1 postalCodeV1, authDataV1 authDataV1) => Channel.findPostalCodeV1(postalCodeV1, authDataV1);

        public documentGenerationResponseV1 generateSpedLabelsV4(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, outputLabelTypeEnumV1 outputLabelType, string labelPrinterStartPosition, authDataV1 authDataV1) => Channel.generateSpedLabelsV4(dpdServicesParamsV1, outputDocFormatV1, outputDocPageFormatV1, outputLabelType, labelPrinterStartPosition, authDataV1);

        public packagesGenerationResponseV9 generatePackagesNumbersV9(packageOpenUMLFeV11[] openUMLFeV11, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) => Channel.generatePackagesNumbersV9(openUMLFeV11, pkgNumsGenerationPolicyV1, langCode, authDataV1);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class authDataV1
    {
        public string login { get; set; }
        public string password { get; set; }
        public int masterFid { get; set; }
        public bool masterFidSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class postalCodeV1
    {
        public string countryCode { get; set; }
        public string zipCode { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class findPostalCodeResponseV1
    {
        public string status { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum outputDocFormatDSPEnumV1
    {
        PDF,
        ZPL,
        EPL,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum outputDocPageFormatDSPEnumV1
    {
        A4,
        LBL_PRINTER,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum outputLabelTypeEnumV1
    {
        BIC3,
        EXTENDED,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum policyDSPEnumV1
    {
        STOP_ON_FIRST_ERROR,
        IGNORE_ERRORS,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum sessionTypeDSPEnumV1
    {
        DOMESTIC,
        INTERNATIONAL,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class dpdServicesParamsV1
    {
        public policyDSPEnumV1 policy { get; set; }
        public bool policySpecified { get; set; }
        public sessionDSPV1 session { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class sessionDSPV1
    {
        public packageDSPV1[] packages { get; set; }
        public sessionTypeDSPEnumV1 sessionType { get; set; }
        public bool sessionTypeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageDSPV1
    {
        public parcelDSPV1[] parcels { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class parcelDSPV1
    {
        public string waybill { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class documentGenerationResponseV1
    {
        public byte[] documentData { get; set; }
        public string documentId { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum payerTypeEnumOpenUMLFeV1
    {
        RECEIVER,
        SENDER,
        THIRD_PARTY,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum pkgNumsGenerationPolicyV1
    {
        STOP_ON_FIRST_ERROR,
        IGNORE_ERRORS,
        ALL_OR_NOTHING,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum serviceCurrencyEnum
    {
        PLN,
        EUR,
        CZK,
        RON,
        NIS,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageOpenUMLFeV11
    {
        public packageAddressOpenUMLFeV1 receiver { get; set; }
        public packageAddressOpenUMLFeV1 sender { get; set; }
        public parcelOpenUMLFeV3[] parcels { get; set; }
        public payerTypeEnumOpenUMLFeV1 payerType { get; set; }
        public bool payerTypeSpecified { get; set; }
        public string reference { get; set; }
        public string ref1 { get; set; }
        public string ref2 { get; set; }
        public servicesOpenUMLFeV11 services { get; set; }
        public int thirdPartyFID { get; set; }
        public bool thirdPartyFIDSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageAddressOpenUMLFeV1
    {
        public string address { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string countryCode { get; set; }
        public string email { get; set; }
        public int fid { get; set; }
        public bool fidSpecified { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string postalCode { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class parcelOpenUMLFeV3
    {
        public string content { get; set; }
        public string customerData1 { get; set; }
        public string customerData2 { get; set; }
        public string customerData3 { get; set; }
        public string reference { get; set; }
        public string sizeX { get; set; }
        public string sizeY { get; set; }
        public string sizeZ { get; set; }
        public string weight { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class servicesOpenUMLFeV11
    {
        /// <summary>
        /// This stub's services type has only cod, declaredValue and dpdPickup, so no other DPD
        /// service, such as a delivery guarantee, can be requested, unlike the generated class,
        /// which has elements for them.
        /// </summary>
        public serviceCODOpenUMLFeV1 cod { get; set; }
        public serviceDeclaredValueOpenUMLFeV1 declaredValue { get; set; }
        public serviceDpdPickupOpenUMLFeV1 dpdPickup { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class serviceCODOpenUMLFeV1
    {
        public string amount { get; set; }
        public serviceCurrencyEnum currency { get; set; }
        public bool currencySpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class serviceDeclaredValueOpenUMLFeV1
    {
        public string amount { get; set; }
        public serviceCurrencyEnum currency { get; set; }
        public bool currencySpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class serviceDpdPickupOpenUMLFeV1
    {
        public string pudo { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packagesGenerationResponseV9
    {
        public long SessionId { get; set; }
        public string Status { get; set; }
        public packageResponseV5[] Packages { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageResponseV5
    {
        public long PackageId { get; set; }
        public string Status { get; set; }
        public parcelResponseV3[] Parcels { get; set; }
        public validationDetailsV1[] ValidationDetails { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class parcelResponseV3
    {
        public long ParcelId { get; set; }
        public string Status { get; set; }
        public string Waybill { get; set; }
        public validationDetailsV1[] ValidationDetails { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class validationDetailsV1
    {
        public string ErrorCode { get; set; }
        public string FieldNames { get; set; }
        public string Info { get; set; }
    }
}

namespace calbetro.WSDL.WebDPD
{
    [System.ServiceModel.ServiceContract(Namespace = "http://dpdservices.dpd.com.pl/", ConfigurationName = "calbetro.WSDL.WebDPD.DPDPackageObjServices")]
    public interface DPDPackageObjServices
    {
        [System.ServiceModel.OperationContract(Action = "http://dpdservices.dpd.com.pl/#findPostalCodeV1", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        findPostalCodeResponseV1 findPostalCodeV1(postalCodeV1 postalCodeV1, authDataV1 authDataV1);

        [System.ServiceModel.OperationContract(Action = "http://dpdservices.dpd.com.pl/#generateSpedLabelsV4", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        documentGenerationResponseV1 generateSpedLabelsV4(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, outputLabelTypeEnumV1 outputLabelType, string labelPrinterStartPosition, authDataV1 authDataV1);

        [System.ServiceModel.OperationContract(Action = "http://dpdservices.dpd.com.pl/#generatePackagesNumbersV9", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        packagesGenerationResponseV9 generatePackagesNumbersV9(packageOpenUMLFeV11[] openUMLFeV11, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1);

    }

    public partial class DPDPackageObjServicesClient : System.ServiceModel.ClientBase<DPDPackageObjServices>, DPDPackageObjServices
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.WebDPD", else it is this machine.
        /// </summary>
        public DPDPackageObjServicesClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.WebDPD", "http://127.0.0.1:47933/dpd"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.WebDPD", "http://127.0.0.1:47933/dpd"))
        {
        }

        public findPostalCodeResponseV1 findPostalCodeV1(postalCodeV1 postalCodeV1, authDataV1 authDataV1) => Channel.findPostalCodeV1(postalCodeV1, authDataV1);

        public documentGenerationResponseV1 generateSpedLabelsV4(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, outputLabelTypeEnumV1 outputLabelType, string labelPrinterStartPosition, authDataV1 authDataV1) => Channel.generateSpedLabelsV4(dpdServicesParamsV1, outputDocFormatV1, outputDocPageFormatV1, outputLabelType, labelPrinterStartPosition, authDataV1);

        public packagesGenerationResponseV9 generatePackagesNumbersV9(packageOpenUMLFeV11[] openUMLFeV11, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) => Channel.generatePackagesNumbersV9(openUMLFeV11, pkgNumsGenerationPolicyV1, langCode, authDataV1);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class authDataV1
    {
        public string login { get; set; }
        public string password { get; set; }
        public int masterFid { get; set; }
        public bool masterFidSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class postalCodeV1
    {
        public string countryCode { get; set; }
        public string zipCode { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class findPostalCodeResponseV1
    {
        public string status { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum outputDocFormatDSPEnumV1
    {
        PDF,
        ZPL,
        EPL,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum outputDocPageFormatDSPEnumV1
    {
        A4,
        LBL_PRINTER,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum outputLabelTypeEnumV1
    {
        BIC3,
        EXTENDED,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum policyDSPEnumV1
    {
        STOP_ON_FIRST_ERROR,
        IGNORE_ERRORS,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum sessionTypeDSPEnumV1
    {
        DOMESTIC,
        INTERNATIONAL,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class dpdServicesParamsV1
    {
        public policyDSPEnumV1 policy { get; set; }
        public bool policySpecified { get; set; }
        public sessionDSPV1 session { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class sessionDSPV1
    {
        public packageDSPV1[] packages { get; set; }
        public sessionTypeDSPEnumV1 sessionType { get; set; }
        public bool sessionTypeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageDSPV1
    {
        public parcelDSPV1[] parcels { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class parcelDSPV1
    {
        public string waybill { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class documentGenerationResponseV1
    {
        public byte[] documentData { get; set; }
        public string documentId { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum payerTypeEnumOpenUMLFeV1
    {
        RECEIVER,
        SENDER,
        THIRD_PARTY,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum pkgNumsGenerationPolicyV1
    {
        STOP_ON_FIRST_ERROR,
        IGNORE_ERRORS,
        ALL_OR_NOTHING,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public enum serviceCurrencyEnum
    {
        PLN,
        EUR,
        CZK,
        RON,
        NIS,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageOpenUMLFeV11
    {
        public packageAddressOpenUMLFeV1 receiver { get; set; }
        public packageAddressOpenUMLFeV1 sender { get; set; }
        public parcelOpenUMLFeV3[] parcels { get; set; }
        public payerTypeEnumOpenUMLFeV1 payerType { get; set; }
        public bool payerTypeSpecified { get; set; }
        public string reference { get; set; }
        public string ref1 { get; set; }
        public string ref2 { get; set; }
        public servicesOpenUMLFeV11 services { get; set; }
        public int thirdPartyFID { get; set; }
        public bool thirdPartyFIDSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageAddressOpenUMLFeV1
    {
        public string address { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string countryCode { get; set; }
        public string email { get; set; }
        public int fid { get; set; }
        public bool fidSpecified { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string postalCode { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class parcelOpenUMLFeV3
    {
        public string content { get; set; }
        public string customerData1 { get; set; }
        public string customerData2 { get; set; }
        public string customerData3 { get; set; }
        public string reference { get; set; }
        public string sizeX { get; set; }
        public string sizeY { get; set; }
        public string sizeZ { get; set; }
        public string weight { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class servicesOpenUMLFeV11
    {
        public serviceCODOpenUMLFeV1 cod { get; set; }
        public serviceDeclaredValueOpenUMLFeV1 declaredValue { get; set; }
        public serviceDpdPickupOpenUMLFeV1 dpdPickup { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class serviceCODOpenUMLFeV1
    {
        public string amount { get; set; }
        public serviceCurrencyEnum currency { get; set; }
        public bool currencySpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class serviceDeclaredValueOpenUMLFeV1
    {
        public string amount { get; set; }
        public serviceCurrencyEnum currency { get; set; }
        public bool currencySpecified { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class serviceDpdPickupOpenUMLFeV1
    {
        public string pudo { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packagesGenerationResponseV9
    {
        public long SessionId { get; set; }
        public string Status { get; set; }
        public packageResponseV5[] Packages { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class packageResponseV5
    {
        public long PackageId { get; set; }
        public string Status { get; set; }
        public parcelResponseV3[] Parcels { get; set; }
        public validationDetailsV1[] ValidationDetails { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class parcelResponseV3
    {
        public long ParcelId { get; set; }
        public string Status { get; set; }
        public string Waybill { get; set; }
        public validationDetailsV1[] ValidationDetails { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://dpdservices.dpd.com.pl/")]
    public partial class validationDetailsV1
    {
        public string ErrorCode { get; set; }
        public string FieldNames { get; set; }
        public string Info { get; set; }
    }
}
