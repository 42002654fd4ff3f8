/*
 * Holds the plain data classes that Newtonsoft.Json writes to, and reads from, the nested JSON
 * objects of a shipment request. They cover commodities and customs detail, export control, label
 * and doc-tab layout, shipping documents, and per-package line items with their special services.
 * The classes hold no logic; each property carries a JsonProperty attribute that fixes its exact
 * JSON key, so renaming a C# property leaves the wire format unchanged while editing an attribute
 * string changes it. Several classes are reused under more than one parent, such as
 * ShippingDocumentFormat, CustomerImageUsage and DocTabZoneSpecification, so a change to one of
 * them alters every place it appears.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FedEx.ShipApi.Models
{
    /// <summary>
    /// One goods line for customs, with value, quantity, origin, classification and licence fields
    /// side by side; Quantity is the only value-type property in this class that cannot be left
    /// unset.
    /// </summary>
    public class Commodity
    {
        [JsonProperty("clearanceItemDetail")]
        public List<ClearanceItemDetail> ClearanceItemDetail { get; set; }

        [JsonProperty("unitPrice")]
        public Money UnitPrice { get; set; }

        [JsonProperty("additionalMeasures")]
        public List<AdditionalMeasure> AdditionalMeasures { get; set; }

        /// <summary>
        /// Nullable, so an unset piece count stays distinct from zero; whether a null is written as
        /// JSON null or left out depends on the serializer settings in use.
        /// </summary>
        [JsonProperty("numberOfPieces")]
        public int? NumberOfPieces { get; set; }

        /// <summary>
        /// A plain decimal, so it is always written: an object built without setting it sends 0,
        /// and reading JSON with no quantity key leaves it at 0.
        /// </summary>
        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }

        [JsonProperty("quantityUnits")]
        public string QuantityUnits { get; set; }

        [JsonProperty("customsValue")]
        public Money CustomsValue { get; set; }

        [JsonProperty("countryOfManufacture")]
        public string CountryOfManufacture { get; set; }

        /// <summary>
        /// The JSON key keeps a lowercase c followed by a capital I, so the attribute, not the
        /// property name, decides the spelling the API sees.
        /// </summary>
        [JsonProperty("cIMarksAndNumbers")]
        public string CIMarksAndNumbers { get; set; }

        [JsonProperty("harmonizedCode")]
        public string HarmonizedCode { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("weight")]
        public Weight Weight { get; set; }

        [JsonProperty("exportLicenseNumber")]
        public string ExportLicenseNumber { get; set; }

        /// <summary>
        /// Held as a raw string with no date parsing, so whatever text is assigned is sent
        /// unchanged and its format is up to the caller.
        /// </summary>
        [JsonProperty("exportLicenseExpirationDate")]
        public string ExportLicenseExpirationDate { get; set; }

        [JsonProperty("partNumber")]
        public string PartNumber { get; set; }

        [JsonProperty("purpose")]
        public string Purpose { get; set; }

        /// <summary>
        /// Nested object rather than a flat string, so the origin criterion travels one level
        /// deeper as usmcaDetail.originCriterion.
        /// </summary>
        [JsonProperty("usmcaDetail")]
        public UsmcaDetail UsmcaDetail { get; set; }

    }

    /// <summary>
    /// Pairs a type and id string with contact and address objects for a party tied to clearing one
    /// commodity; all four may be left null.
    /// </summary>
    public class ClearanceItemDetail
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("contact")]
        public Contact Contact { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }
    }

    public class AdditionalMeasure
    {
        /// <summary>
        /// Like Commodity.Quantity, a non-nullable decimal that is 0 whenever it is not set.
        /// </summary>
        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// StringEnumConverter writes the WeightUnit member name as a JSON string instead of its
        /// integer value, and parses names back on read; a null Units stays null rather than
        /// becoming the enum's first member.
        /// </summary>
        [JsonProperty("units")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public WeightUnit? Units { get; set; }

    }

    public class UsmcaDetail
    {
        [JsonProperty("originCriterion")]
        public string OriginCriterion { get; set; }
    }

    public class RecipientCustomsId
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    public class CustomsOption
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// Export-control data for the shipment: destination control nests one level deeper, while the
    /// filing option, compliance statement and permit number are plain strings passed through as
    /// is.
    /// </summary>
    public class ExportDetail
    {
        [JsonProperty("destinationControlDetail")]
        public DestinationControlDetail DestinationControlDetail { get; set; }

        [JsonProperty("b13AFilingOption")]
        public string B13AFilingOption { get; set; }

        [JsonProperty("exportComplianceStatement")]
        public string ExportComplianceStatement { get; set; }

        [JsonProperty("permitNumber")]
        public string PermitNumber { get; set; }

    }

    public class DestinationControlDetail
    {
        [JsonProperty("endUser")]
        public string EndUser { get; set; }

        /// <summary>
        /// A single string, while DestinationCountries beside it is a list, so only one statement
        /// type value can be carried here.
        /// </summary>
        [JsonProperty("statementTypes")]
        public string StatementTypes { get; set; }

        [JsonProperty("destinationCountries")]
        public List<string> DestinationCountries { get; set; }
    }

    public class DeclarationStatementDetail
    {
        [JsonProperty("usmcaLowValueStatementDetail")]
        public UsmcaLowValueStatementDetail UsmcaLowValueStatementDetail { get; set; }
    }

    public class UsmcaLowValueStatementDetail
    {
        [JsonProperty("countryOfOriginLowValueDocumentRequested")]
        public bool? CountryOfOriginLowValueDocumentRequested { get; set; }

        [JsonProperty("customsRole")]
        public string CustomsRole { get; set; }
    }

    /// <summary>
    /// All four fields are plain strings, so hub ids and endorsement values are not checked before
    /// they are sent.
    /// </summary>
    public class SmartPostInfoDetail
    {
        [JsonProperty("ancillaryEndorsement")]
        public string AncillaryEndorsement { get; set; }

        [JsonProperty("hubId")]
        public string HubId { get; set; }

        [JsonProperty("indicia")]
        public string Indicia { get; set; }

        [JsonProperty("specialServices")]
        public string SpecialServices { get; set; }

    }

    /// <summary>
    /// Controls how labels are produced; apart from Resolution every scalar is a string, so values
    /// such as format, stock type or rotation are not checked here and a mistyped value reaches the
    /// API unchanged.
    /// </summary>
    public class LabelSpecification
    {
        [JsonProperty("labelFormatType")]
        public string LabelFormatType { get; set; }

        [JsonProperty("labelOrder")]
        public string LabelOrder { get; set; }

        [JsonProperty("customerSpecifiedDetail")]
        public CustomerSpecifiedLabelDetail CustomerSpecifiedDetail { get; set; }

        /// <summary>
        /// Reuses the Party type for the origin printed on the label.
        /// </summary>
        [JsonProperty("printedLabelOrigin")]
        public Party PrintedLabelOrigin { get; set; }

        [JsonProperty("labelStockType")]
        public string LabelStockType { get; set; }

        [JsonProperty("labelRotation")]
        public string LabelRotation { get; set; }

        [JsonProperty("imageType")]
        public string ImageType { get; set; }

        [JsonProperty("labelPrintingOrientation")]
        public string LabelPrintingOrientation { get; set; }

        [JsonProperty("returnedDispositionDetail")]
        public string ReturnedDispositionDetail { get; set; }

        /// <summary>
        /// Nullable int, so an unset resolution is distinct from 0.
        /// </summary>
        [JsonProperty("resolution")]
        public int? Resolution { get; set; }
    }

    /// <summary>
    /// Groups label customisations: masked fields as a string list, regulatory and extra label
    /// requests as object lists, and one doc-tab layout.
    /// </summary>
    public class CustomerSpecifiedLabelDetail
    {
        [JsonProperty("maskedData")]
        public List<string> MaskedData { get; set; }

        [JsonProperty("regulatoryLabels")]
        public List<RegulatoryLabelDetail> RegulatoryLabels { get; set; }

        [JsonProperty("additionalLabels")]
        public List<AdditionalLabelDetail> AdditionalLabels { get; set; }

        [JsonProperty("docTabContent")]
        public DocTabContent DocTabContent { get; set; }
    }

    public class RegulatoryLabelDetail
    {
        [JsonProperty("generationOptions")]
        public string GenerationOptions { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    public class AdditionalLabelDetail
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Nullable, so an unset count differs from an explicit 0 copies.
        /// </summary>
        [JsonProperty("count")]
        public int? Count { get; set; }
    }

    /// <summary>
    /// Doc-tab layout holding a type string beside two alternative content blocks, zone-based and
    /// barcoded; the class does not enforce which block is filled.
    /// </summary>
    public class DocTabContent
    {
        [JsonProperty("docTabContentType")]
        public string DocTabContentType { get; set; }

        /// <summary>
        /// The JSON key is zone001 while the property is DocTabZone001; the attribute keeps the two
        /// names apart.
        /// </summary>
        [JsonProperty("zone001")]
        public DocTabZone DocTabZone001 { get; set; }

        [JsonProperty("barcoded")]
        public BarcodedDocTabContent Barcoded { get; set; }
    }

    public class DocTabZone
    {
        [JsonProperty("docTabZoneSpecifications")]
        public List<DocTabZoneSpecification> DocTabZoneSpecifications { get; set; }
    }

    /// <summary>
    /// One zone entry holding both a data field reference and a literal value as strings; nothing
    /// here requires exactly one of them to be set.
    /// </summary>
    public class DocTabZoneSpecification
    {
        [JsonProperty("zoneNumber")]
        public int? ZoneNumber { get; set; }

        [JsonProperty("header")]
        public string Header { get; set; }

        [JsonProperty("dataField")]
        public string DataField { get; set; }

        [JsonProperty("literalValue")]
        public string LiteralValue { get; set; }

        [JsonProperty("justification")]
        public string Justification { get; set; }
    }

    public class BarcodedDocTabContent
    {
        [JsonProperty("symbology")]
        public string Symbology { get; set; }

        /// <summary>
        /// Reuses DocTabZoneSpecification, so the barcoded tab accepts the same zone fields,
        /// including ZoneNumber and Justification.
        /// </summary>
        [JsonProperty("specification")]
        public DocTabZoneSpecification Specification { get; set; }
    }

    /// <summary>
    /// Each document kind has its own property, while ShippingDocumentTypes lists the requested
    /// kinds as strings; nothing in this class links that list to which detail objects are filled
    /// in.
    /// </summary>
    public class ShippingDocumentSpecification
    {
        [JsonProperty("generalAgencyAgreementDetail")]
        public ShippingDocumentDetail GeneralAgencyAgreementDetail { get; set; }

        [JsonProperty("returnInstructionsDetail")]
        public ReturnInstructionsDetail ReturnInstructionsDetail { get; set; }

        /// <summary>
        /// Op900Detail, CertificateOfOrigin and CommercialInvoiceDetail all use
        /// ShippingDocumentWithImageDetail, so they take the same image, signature and format
        /// fields.
        /// </summary>
        [JsonProperty("op900Detail")]
        public ShippingDocumentWithImageDetail Op900Detail { get; set; }

        [JsonProperty("usmcaCertificationOfOriginDetail")]
        public UsmcaCertificationOfOriginDetail UsmcaCertificationOfOriginDetail { get; set; }

        /// <summary>
        /// Same type as UsmcaCertificationOfOriginDetail above, sent under a different JSON key.
        /// </summary>
        [JsonProperty("usmcaCommercialInvoiceCertificationOfOriginDetail")]
        public UsmcaCertificationOfOriginDetail UsmcaCommercialInvoiceCertificationOfOriginDetail { get; set; }

        [JsonProperty("shippingDocumentTypes")]
        public List<string> ShippingDocumentTypes { get; set; }

        [JsonProperty("certificateOfOrigin")]
        public ShippingDocumentWithImageDetail CertificateOfOrigin { get; set; }

        [JsonProperty("commercialInvoiceDetail")]
        public ShippingDocumentWithImageDetail CommercialInvoiceDetail { get; set; }
    }

    public class ShippingDocumentDetail
    {
        [JsonProperty("documentFormat")]
        public ShippingDocumentFormat DocumentFormat { get; set; }
    }

    public class ReturnInstructionsDetail
    {
        [JsonProperty("customText")]
        public string CustomText { get; set; }

        [JsonProperty("documentFormat")]
        public ShippingDocumentFormat DocumentFormat { get; set; }
    }

    /// <summary>
    /// Adds image usages and a signature name to the shared document format, for the documents that
    /// can carry customer images.
    /// </summary>
    public class ShippingDocumentWithImageDetail
    {
        [JsonProperty("customerImageUsages")]
        public List<CustomerImageUsage> CustomerImageUsages { get; set; }

        [JsonProperty("signatureName")]
        public string SignatureName { get; set; }

        [JsonProperty("documentFormat")]
        public ShippingDocumentFormat DocumentFormat { get; set; }
    }

    /// <summary>
    /// Shared by ShippingDocumentWithImageDetail and UsmcaCertificationOfOriginDetail, so changing
    /// it changes both.
    /// </summary>
    public class CustomerImageUsage
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("providedImageType")]
        public string ProvidedImageType { get; set; }
    }

    /// <summary>
    /// Format block used by every document detail class in this file, so a change here affects all
    /// of them.
    /// </summary>
    public class ShippingDocumentFormat
    {
        /// <summary>
        /// Three-state flag; null leaves the choice unset rather than meaning false.
        /// </summary>
        [JsonProperty("provideInstructions")]
        public bool? ProvideInstructions { get; set; }

        [JsonProperty("optionsRequested")]
        public PendingShipmentProcessingOptions OptionsRequested { get; set; }

        [JsonProperty("stockType")]
        public string StockType { get; set; }

        /// <summary>
        /// Each entry pairs a disposition type with optional email details, so one document can be
        /// routed several ways.
        /// </summary>
        [JsonProperty("dispositions")]
        public List<ShippingDocumentDispositionDetail> Dispositions { get; set; }

        [JsonProperty("locale")]
        public string Locale { get; set; }

        [JsonProperty("docType")]
        public string DocType { get; set; }
    }

    public class ShippingDocumentDispositionDetail
    {
        /// <summary>
        /// The JSON key is eMailDetail with a capital M, unlike the EmailDetail property; the same
        /// pattern applies to eMailRecipients below.
        /// </summary>
        [JsonProperty("eMailDetail")]
        public ShippingDocumentEmailDetail EmailDetail { get; set; }

        [JsonProperty("dispositionType")]
        public string DispositionType { get; set; }
    }

    public class ShippingDocumentEmailDetail
    {
        [JsonProperty("eMailRecipients")]
        public List<ShippingDocumentEmailRecipient> EmailRecipients { get; set; }

        [JsonProperty("locale")]
        public string Locale { get; set; }

        [JsonProperty("grouping")]
        public string Grouping { get; set; }
    }

    public class ShippingDocumentEmailRecipient
    {
        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("recipientType")]
        public string RecipientType { get; set; }
    }

    /// <summary>
    /// Certification of origin settings; the certifier, importer and producer specifications are
    /// strings, while Producer reuses Party for full party details.
    /// </summary>
    public class UsmcaCertificationOfOriginDetail
    {
        [JsonProperty("customerImageUsages")]
        public List<CustomerImageUsage> CustomerImageUsages { get; set; }

        [JsonProperty("documentFormat")]
        public ShippingDocumentFormat DocumentFormat { get; set; }

        [JsonProperty("certifierSpecification")]
        public string CertifierSpecification { get; set; }

        [JsonProperty("importerSpecification")]
        public string ImporterSpecification { get; set; }

        [JsonProperty("producerSpecification")]
        public string ProducerSpecification { get; set; }

        [JsonProperty("producer")]
        public Party Producer { get; set; }

        [JsonProperty("blanketPeriod")]
        public BlanketPeriod BlanketPeriod { get; set; }

        [JsonProperty("certifierJobTitle")]
        public string CertifierJobTitle { get; set; }
    }

    /// <summary>
    /// Begins and Ends are raw strings; no date format or order is checked, so a start later than
    /// the end is accepted here.
    /// </summary>
    public class BlanketPeriod
    {
        [JsonProperty("begins")]
        public string Begins { get; set; }

        [JsonProperty("ends")]
        public string Ends { get; set; }
    }

    /// <summary>
    /// One package in the shipment, carrying its weight, dimensions, declared value, content
    /// records and per-package services.
    /// </summary>
    public class RequestedPackageLineItem
    {
        /// <summary>
        /// A string, not an integer, so it is sent as a JSON string.
        /// </summary>
        [JsonProperty("sequenceNumber")]
        public string SequenceNumber { get; set; }

        [JsonProperty("subPackagingType")]
        public string SubPackagingType { get; set; }

        [JsonProperty("customerReferences")]
        public List<CustomerReference> CustomerReferences { get; set; }

        [JsonProperty("declaredValue")]
        public Money DeclaredValue { get; set; }

        [JsonProperty("weight")]
        public Weight Weight { get; set; }

        [JsonProperty("dimensions")]
        public Dimensions Dimensions { get; set; }

        /// <summary>
        /// Nullable; left unset it stays distinct from a count of 0.
        /// </summary>
        [JsonProperty("groupPackageCount")]
        public int? GroupPackageCount { get; set; }

        [JsonProperty("itemDescriptionForClearance")]
        public string ItemDescriptionForClearance { get; set; }

        /// <summary>
        /// The property name is singular but it holds a list of content records for the package.
        /// </summary>
        [JsonProperty("contentRecord")]
        public List<PackageContentRecord> ContentRecord { get; set; }

        [JsonProperty("itemDescription")]
        public string ItemDescription { get; set; }

        [JsonProperty("variableHandlingChargeDetail")]
        public VariableHandlingChargeDetail VariableHandlingChargeDetail { get; set; }

        [JsonProperty("packageSpecialServices")]
        public PackageSpecialServices PackageSpecialServices { get; set; }
    }

    public class PackageContentRecord
    {
        [JsonProperty("itemNumber")]
        public string ItemNumber { get; set; }

        /// <summary>
        /// Nullable, so an unreported received quantity differs from 0.
        /// </summary>
        [JsonProperty("receivedQuantity")]
        public int? ReceivedQuantity { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("partNumber")]
        public string PartNumber { get; set; }
    }

    /// <summary>
    /// SpecialServiceTypes lists service codes as strings while the detail objects beside it hold
    /// each service's parameters; nothing here ties a listed code to a filled detail object.
    /// </summary>
    public class PackageSpecialServices
    {
        [JsonProperty("specialServiceTypes")]
        public List<string> SpecialServiceTypes { get; set; }

        [JsonProperty("signatureOptionType")]
        public string SignatureOptionType { get; set; }

        [JsonProperty("priorityAlertDetail")]
        public PriorityAlertDetail PriorityAlertDetail { get; set; }

        [JsonProperty("signatureOptionDetail")]
        public SignatureOptionDetail SignatureOptionDetail { get; set; }

        [JsonProperty("alcoholDetail")]
        public AlcoholDetail AlcoholDetail { get; set; }

        [JsonProperty("dangerousGoodsDetail")]
        public DangerousGoodsDetail DangerousGoodsDetail { get; set; }

        [JsonProperty("packageCODDetail")]
        public PackageCodDetail PackageCodDetail { get; set; }

        /// <summary>
        /// Nullable box count, so unset differs from 0.
        /// </summary>
        [JsonProperty("pieceCountVerificationBoxCount")]
        public int? PieceCountVerificationBoxCount { get; set; }

        [JsonProperty("batteryDetails")]
        public List<BatteryDetail> BatteryDetails { get; set; }

        /// <summary>
        /// Reuses Weight for the amount of dry ice in the package.
        /// </summary>
        [JsonProperty("dryIceWeight")]
        public Weight DryIceWeight { get; set; }

        [JsonProperty("standaloneBatteryDetails")]
        public List<StandaloneBatteryDetail> StandaloneBatteryDetails { get; set; }
    }

    public class PriorityAlertDetail
    {
        [JsonProperty("enhancementTypes")]
        public List<string> EnhancementTypes { get; set; }

        [JsonProperty("content")]
        public List<string> Content { get; set; }
    }

    public class SignatureOptionDetail
    {
        [JsonProperty("signatureReleaseNumber")]
        public string SignatureReleaseNumber { get; set; }
    }

    public class AlcoholDetail
    {
        [JsonProperty("alcoholRecipientType")]
        public string AlcoholRecipientType { get; set; }

        [JsonProperty("shipperAgreementType")]
        public string ShipperAgreementType { get; set; }
    }

    /// <summary>
    /// CargoAircraftOnly is a three-state flag, and Options is a string list whose values are not
    /// checked here.
    /// </summary>
    public class DangerousGoodsDetail
    {
        [JsonProperty("cargoAircraftOnly")]
        public bool? CargoAircraftOnly { get; set; }

        [JsonProperty("regulation")]
        public string Regulation { get; set; }

        [JsonProperty("accessibility")]
        public string Accessibility { get; set; }

        [JsonProperty("options")]
        public List<string> Options { get; set; }
    }

    /// <summary>
    /// Wraps the collection amount in Money, so amount and currency travel together as one nested
    /// object.
    /// </summary>
    public class PackageCodDetail
    {
        [JsonProperty("codCollectionAmount")]
        public Money CodCollectionAmount { get; set; }
    }

    /// <summary>
    /// Describes one battery entry with packing, regulatory and material types as strings.
    /// </summary>
    public class BatteryDetail
    {
        [JsonProperty("batteryPackingType")]
        public string BatteryPackingType { get; set; }

        [JsonProperty("batteryRegulatoryType")]
        public string BatteryRegulatoryType { get; set; }

        [JsonProperty("batteryMaterialType")]
        public string BatteryMaterialType { get; set; }
    }

    /// <summary>
    /// Carries only the material type, unlike BatteryDetail above, which also has packing and
    /// regulatory types.
    /// </summary>
    public class StandaloneBatteryDetail
    {
        [JsonProperty("batteryMaterialType")]
        public string BatteryMaterialType { get; set; }
    }
}
