/*
 * Typed shape of the full product feed. DuzyJSON wraps one data array, and each Datum row carries
 * descriptive text, sizes and weights for the product and its three pack levels, certifications,
 * printing options, image links and status flags. Newtonsoft.Json fills it by property name. Text
 * fields accept anything, while the int, float, bool and DateTime fields need matching JSON
 * values. For those value-typed fields a missing property leaves 0, false or DateTime.MinValue,
 * and a JSON null makes deserialization throw, which fails the whole document rather than one row.
 */
namespace ixraLio.objekty.online.AODACi.DuzyJSON {
    using System;
    public class DuzyJSON {
        public Datum[] data {
            get; set;
        }
    }
    public class Datum {
        public string productCode {
            get; set;
        }
        public string productSKU {
            get; set;
        }
        public string productName {
            get; set;
        }
        public string productLongName {
            get; set;
        }
        public string productShortDesc {
            get; set;
        }
        public string productFullDesc {
            get; set;
        }
        public string productColour {
            get; set;
        }
        /// <summary>
        /// Unlike the other colour fields this is an int. A string "007" is parsed to 7 and loses
        /// its leading zeros, and text such as "12A" or a fraction such as 1.5 throws.
        /// </summary>
        public int productColourCode {
            get; set;
        }
        public string productColourPMS {
            get; set;
        }
        public string productCategoryDesc {
            get; set;
        }
        public string productSubcategoryDesc {
            get; set;
        }
        public string catalog {
            get; set;
        }
        public string brand {
            get; set;
        }
        public string keywords {
            get; set;
        }
        /// <summary>
        /// The combined size is kept as the supplied text next to the separate float dimensions
        /// below; nothing here checks that the two agree.
        /// </summary>
        public string productCombinedSizeCM {
            get; set;
        }
        /// <summary>
        /// Dimensions and weights are floats, so a value such as 0.1 is held only approximately. A
        /// missing one reads as 0, which cannot be told apart from a real zero.
        /// </summary>
        public float productLengthCM {
            get; set;
        }
        public float productHeightCM {
            get; set;
        }
        public float productWidthCM {
            get; set;
        }
        public float productDiameterCM {
            get; set;
        }
        public float productWeightKG {
            get; set;
        }
        public string individualPackCombSizeCM {
            get; set;
        }
        public float individualPackLengthCM {
            get; set;
        }
        public float individualPackHeightCM {
            get; set;
        }
        public float individualPackWidthCM {
            get; set;
        }
        public float individualPackDiameterCM {
            get; set;
        }
        /// <summary>
        /// Pack quantities are whole ints: a JSON string "10" is still accepted and parsed, but
        /// 10.5 throws.
        /// </summary>
        public int individualPackQty {
            get; set;
        }
        /// <summary>
        /// Expects a JSON true or false; other text such as "yes" makes deserialization throw.
        /// </summary>
        public bool individualRepackaging {
            get; set;
        }
        public string individualPackMaterial {
            get; set;
        }
        public string interiorPackCombSizeCM {
            get; set;
        }
        public float interiorPackLengthCM {
            get; set;
        }
        public float interiorPackHeightCM {
            get; set;
        }
        public float interiorPackWidthCM {
            get; set;
        }
        public float interiorPackDiameterCM {
            get; set;
        }
        public int interiorPackQty {
            get; set;
        }
        /// <summary>
        /// Each of the interior and exterior pack levels carries two weights, without and with the
        /// product, and both default to 0 when absent.
        /// </summary>
        public float interiorPackWeightNoProdKG {
            get; set;
        }
        public float interiorPackWeightWithProdKG {
            get; set;
        }
        public string exteriorPackCombSizeCM {
            get; set;
        }
        public float exteriorPackLengthCM {
            get; set;
        }
        public float exteriorPackHeightCM {
            get; set;
        }
        public float exteriorPackWidthCM {
            get; set;
        }
        public float exteriorPackDiameterCM {
            get; set;
        }
        public int exteriorPackQty {
            get; set;
        }
        public float exteriorPackWeightNoProdKG {
            get; set;
        }
        public float exteriorPackWeightWithProdKG {
            get; set;
        }
        public string productOriginCountry {
            get; set;
        }
        public string productTaricCode {
            get; set;
        }
        public string productEANCode {
            get; set;
        }
        public string productMaterial {
            get; set;
        }
        public string interiorPackMaterial {
            get; set;
        }
        public string exteriorPackMaterial {
            get; set;
        }
        public string productVolume {
            get; set;
        }
        public string productCapacity {
            get; set;
        }
        public string productGrammage {
            get; set;
        }
        public string productPaperSize {
            get; set;
        }
        public string productInkColour {
            get; set;
        }
        public string productFeature1 {
            get; set;
        }
        public string productFeature2 {
            get; set;
        }
        public string productFeature3 {
            get; set;
        }
        public bool productHasBattery {
            get; set;
        }
        public bool productIsDangerousGood {
            get; set;
        }
        public string productBatteryCapacity {
            get; set;
        }
        public string productBatteryType {
            get; set;
        }
        public string productBatteryInstallation {
            get; set;
        }
        public bool productIsRecyclable {
            get; set;
        }
        public float productPercentageRecycledMaterial {
            get; set;
        }
        public float productCO2Footprint {
            get; set;
        }
        /// <summary>
        /// These certification flags are strings, unlike the bool flags above, so they are kept
        /// exactly as received and must be compared as text.
        /// </summary>
        public string productHasOrganicCertification {
            get; set;
        }
        public string productHasFairtradeCertification {
            get; set;
        }
        public string productHasFSCCertification {
            get; set;
        }
        public string productHasGOTSCertification {
            get; set;
        }
        public string productHasStandardCertifications {
            get; set;
        }
        public string productOrganicCertification {
            get; set;
        }
        public string productFairtradeCertification {
            get; set;
        }
        public string productFSCCertification {
            get; set;
        }
        public string productGOTSCertification {
            get; set;
        }
        public string productStandardCertifications {
            get; set;
        }
        public string printingTechniqueDefaultCode {
            get; set;
        }
        public string printingTechniqueDefaultName {
            get; set;
        }
        public string printingTechniqueDefaultMaxColours {
            get; set;
        }
        public string printingTechniqueDefaultLocation {
            get; set;
        }
        /// <summary>
        /// The default technique's limits are ints, while the AllOptions limits below are strings.
        /// Only the default limits are therefore checked for whole numbers during deserialization,
        /// and a non-numeric one throws.
        /// </summary>
        public int printingTechniqueDefaultMaxWidthMM {
            get; set;
        }
        public int printingTechniqueDefaultMaxHeightMM {
            get; set;
        }
        public int printingTechniqueDefaultMaxDiameterMM {
            get; set;
        }
        public string printingTechniqueDefaultCombinedSizeMM {
            get; set;
        }
        public string printingTechniqueAllOptionsCode {
            get; set;
        }
        public string printingTechniqueAllOptionsName {
            get; set;
        }
        public string printingTechniqueAllOptionsMaxColours {
            get; set;
        }
        public string printingTechniqueAllOptionsMaxWidthMM {
            get; set;
        }
        public string printingTechniqueAllOptionsMaxHeightMM {
            get; set;
        }
        public string printingTechniqueAllOptionsMaxDiameterMM {
            get; set;
        }
        public string printingTechniqueAllOptionsCombinedSizeMM {
            get; set;
        }
        /// <summary>
        /// Link and image fields are plain strings with no URL validation; an absent one is null,
        /// not empty.
        /// </summary>
        public string printingSpecificationsLink {
            get; set;
        }
        public string productMainImage {
            get; set;
        }
        public string productPrintingImage1 {
            get; set;
        }
        public string productPrintingImage2 {
            get; set;
        }
        public string productPrintingImage3 {
            get; set;
        }
        public string productPackagingImage {
            get; set;
        }
        public string productFrontImage {
            get; set;
        }
        public string productBackImage {
            get; set;
        }
        public string productDetailsImage1 {
            get; set;
        }
        public string productDetailsImage2 {
            get; set;
        }
        public string productDetailsImage3 {
            get; set;
        }
        public string productContextImage1 {
            get; set;
        }
        public string productContextImage2 {
            get; set;
        }
        public string productDefaultPrintTechImage {
            get; set;
        }
        public string productVideoLinks {
            get; set;
        }
        public string product2ndLifeBoxImage {
            get; set;
        }
        public string productSetImage {
            get; set;
        }
        public string productViewImage1 {
            get; set;
        }
        public string productViewImage2 {
            get; set;
        }
        public string productViewImage3 {
            get; set;
        }
        public string productKPIImage {
            get; set;
        }
        /// <summary>
        /// Each image list arrives as a single string, and this type does not split it into
        /// entries.
        /// </summary>
        public string productOtherImagesList {
            get; set;
        }
        public string productAllImagesList {
            get; set;
        }
        public string productSustainabilityIdentityCard {
            get; set;
        }
        public string productCertificationIdentityCard {
            get; set;
        }
        public string productSheet {
            get; set;
        }
        public string printingTemplates {
            get; set;
        }
        public bool productIsNew {
            get; set;
        }
        /// <summary>
        /// Newtonsoft.Json parses dates from ISO-style text. A missing date leaves
        /// DateTime.MinValue, and a JSON null throws because DateTime is not nullable.
        /// </summary>
        public DateTime launchDate {
            get; set;
        }
        public bool productIsStockout {
            get; set;
        }
        public DateTime updateDate {
            get; set;
        }
    }
}
