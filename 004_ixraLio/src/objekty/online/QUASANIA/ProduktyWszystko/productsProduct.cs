/*
 * Holds a product record as a large set of read/write string properties on productsProduct, each
 * wrapping its own backing field named after the property with a Field suffix. Every getter
 * returns its field unchanged and every setter stores the assigned string unchanged, with no
 * parsing, trimming, validation, defaulting or change notification. Numbers, measurements, prices,
 * counts and yes-or-no style attributes are therefore all kept as text, and any conversion is left
 * to the code that reads them. No accessor touches another property's field, so related values can
 * disagree and nothing here reconciles them. Properties may be set and read in any order; the only
 * state is the instance's own fields.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    public partial class productsProduct {
        /// <summary>
        /// Stored as a string rather than a bool, so whatever text is assigned comes back verbatim
        /// from the getter.
        /// </summary>
        public string withwheels {
            get {
                return this.withwheelsField;
            }
            set {
                this.withwheelsField = value;
            }
        }
        
        /// <summary>
        /// Passes the value straight through; assigning null stores null and the getter then
        /// returns null.
        /// </summary>
        public string withstem {
            get {
                return this.withstemField;
            }
            set {
                this.withstemField = value;
            }
        }
        
        /// <summary>
        /// Any spelling assigned, such as "Yes" or "yes", is kept as given; no case folding happens
        /// here.
        /// </summary>
        public string withseatbeltsystem {
            get {
                return this.withseatbeltsystemField;
            }
            set {
                this.withseatbeltsystemField = value;
            }
        }
        
        /// <summary>
        /// Plain pass-through; reading before any assignment yields whatever the backing field
        /// holds, with no fallback computed.
        /// </summary>
        public string withratchet {
            get {
                return this.withratchetField;
            }
            set {
                this.withratchetField = value;
            }
        }
        
        /// <summary>
        /// The setter keeps the exact string, including surrounding spaces, because nothing trims
        /// it.
        /// </summary>
        public string withhandle {
            get {
                return this.withhandleField;
            }
            set {
                this.withhandleField = value;
            }
        }
        
        /// <summary>
        /// Typed as text, so no check limits which values are accepted.
        /// </summary>
        public string withdimming {
            get {
                return this.withdimmingField;
            }
            set {
                this.withdimmingField = value;
            }
        }
        
        /// <summary>
        /// Read and written independently of chargingviausb and quickchargefunction; setting one
        /// leaves the others unchanged.
        /// </summary>
        public string wirelesscharging {
            get {
                return this.wirelesschargingField;
            }
            set {
                this.wirelesschargingField = value;
            }
        }
        
        /// <summary>
        /// The measurement stays text: assigning "12,5" returns "12,5", with no decimal parsing or
        /// unit conversion.
        /// </summary>
        public string widthincm {
            get {
                return this.widthincmField;
            }
            set {
                this.widthincmField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so string ordering puts "8" after "26" because comparison goes character
        /// by character.
        /// </summary>
        public string wheelsize {
            get {
                return this.wheelsizeField;
            }
            set {
                this.wheelsizeField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; an empty string and null stay distinct values.
        /// </summary>
        public string wheelmounting {
            get {
                return this.wheelmountingField;
            }
            set {
                this.wheelmountingField = value;
            }
        }
        
        /// <summary>
        /// Independent of weightingrams: setting weightinkg to "2" does not set weightingrams to
        /// "2000".
        /// </summary>
        public string weightinkg {
            get {
                return this.weightinkgField;
            }
            set {
                this.weightinkgField = value;
            }
        }
        
        /// <summary>
        /// Separate from weightinkg, so both may be set, one may be set, or they may disagree.
        /// </summary>
        public string weightingrams {
            get {
                return this.weightingramsField;
            }
            set {
                this.weightingramsField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; no multiplication with numberoflightpoints happens here to give a total.
        /// </summary>
        public string wattageperlightpoint {
            get {
                return this.wattageperlightpointField;
            }
            set {
                this.wattageperlightpointField = value;
            }
        }
        
        /// <summary>
        /// Independent of batterytype and batterymodel; each keeps its own string.
        /// </summary>
        public string watchbatterytype {
            get {
                return this.watchbatterytypeField;
            }
            set {
                this.watchbatterytypeField = value;
            }
        }
        
        /// <summary>
        /// Not a bool, so assigning "1", "true" or "ja" is stored exactly as given.
        /// </summary>
        public string washable {
            get {
                return this.washableField;
            }
            set {
                this.washableField = value;
            }
        }
        
        /// <summary>
        /// The duration is text with no unit attached; "2" and "2 years" are both accepted
        /// unchanged.
        /// </summary>
        public string warrantyvaliditytime {
            get {
                return this.warrantyvaliditytimeField;
            }
            set {
                this.warrantyvaliditytimeField = value;
            }
        }
        
        /// <summary>
        /// Independent of manuallanguage, productlanguage and languagepackaging, which each hold
        /// their own string.
        /// </summary>
        public string warrantycertificatelanguage {
            get {
                return this.warrantycertificatelanguageField;
            }
            set {
                this.warrantycertificatelanguageField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no length limit enforced by this setter.
        /// </summary>
        public string warninglabel {
            get {
                return this.warninglabelField;
            }
            set {
                this.warninglabelField = value;
            }
        }
        
        /// <summary>
        /// Independent of volume; assigning one never updates the other.
        /// </summary>
        public string volumeinml {
            get {
                return this.volumeinmlField;
            }
            set {
                this.volumeinmlField = value;
            }
        }
        
        /// <summary>
        /// Separate from volumeinml, so the two can hold different figures for the same product.
        /// </summary>
        public string volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <summary>
        /// Separate from connectionvoltage; the two are stored in different fields.
        /// </summary>
        public string voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so no numeric range check applies.
        /// </summary>
        public string viscosity {
            get {
                return this.viscosityField;
            }
            set {
                this.viscosityField = value;
            }
        }
        
        /// <summary>
        /// Pass-through; the getter returns the last assigned string unchanged.
        /// </summary>
        public string viewdirectionchild {
            get {
                return this.viewdirectionchildField;
            }
            set {
                this.viewdirectionchildField = value;
            }
        }
        
        /// <summary>
        /// Holds text only; nothing here loads, checks or resolves what the string refers to.
        /// </summary>
        public string video {
            get {
                return this.videoField;
            }
            set {
                this.videoField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitableforcar, especiallyforcar and suitableforcarmodel, each with its
        /// own field.
        /// </summary>
        public string useintypecar {
            get {
                return this.useintypecarField;
            }
            set {
                this.useintypecarField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage; assigning again simply replaces the previous value.
        /// </summary>
        public string typestraps {
            get {
                return this.typestrapsField;
            }
            set {
                this.typestrapsField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim without validation against any fixed set of values.
        /// </summary>
        public string typeofwastebinsystem {
            get {
                return this.typeofwastebinsystemField;
            }
            set {
                this.typeofwastebinsystemField = value;
            }
        }
        
        /// <summary>
        /// Free text; the setter accepts any string, including an empty one.
        /// </summary>
        public string typeofrimcleaner {
            get {
                return this.typeofrimcleanerField;
            }
            set {
                this.typeofrimcleanerField = value;
            }
        }
        
        /// <summary>
        /// Pass-through; no lookup or normalisation is applied to the assigned value.
        /// </summary>
        public string typeofmodel {
            get {
                return this.typeofmodelField;
            }
            set {
                this.typeofmodelField = value;
            }
        }
        
        /// <summary>
        /// Separate from typeofcarcleaningproduct; each is read and written on its own field.
        /// </summary>
        public string typeofmaintenanceproduct {
            get {
                return this.typeofmaintenanceproductField;
            }
            set {
                this.typeofmaintenanceproductField = value;
            }
        }
        
        /// <summary>
        /// Independent of typeofcarlamp and replaceablelamp; setting one leaves the others as they
        /// were.
        /// </summary>
        public string typeoflightsource {
            get {
                return this.typeoflightsourceField;
            }
            set {
                this.typeoflightsourceField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; the getter returns it exactly as last set.
        /// </summary>
        public string typeofkit {
            get {
                return this.typeofkitField;
            }
            set {
                this.typeofkitField = value;
            }
        }
        
        /// <summary>
        /// Plain pass-through with no check on the assigned string.
        /// </summary>
        public string typeofcoating {
            get {
                return this.typeofcoatingField;
            }
            set {
                this.typeofcoatingField = value;
            }
        }
        
        /// <summary>
        /// Separate from caseclosure, which has its own field.
        /// </summary>
        public string typeofclosure {
            get {
                return this.typeofclosureField;
            }
            set {
                this.typeofclosureField = value;
            }
        }
        
        /// <summary>
        /// Independent of includingmicrofibrecloth; the two can hold unrelated values.
        /// </summary>
        public string typeofcleaningcloth {
            get {
                return this.typeofcleaningclothField;
            }
            set {
                this.typeofcleaningclothField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged by the setter.
        /// </summary>
        public string typeofcarpaintrepair {
            get {
                return this.typeofcarpaintrepairField;
            }
            set {
                this.typeofcarpaintrepairField = value;
            }
        }
        
        /// <summary>
        /// Pass-through; no relation to typeoflightsource is enforced.
        /// </summary>
        public string typeofcarlamp {
            get {
                return this.typeofcarlampField;
            }
            set {
                this.typeofcarlampField = value;
            }
        }
        
        /// <summary>
        /// Separate from cleaningproductsuitableformaterial and typeofmaintenanceproduct.
        /// </summary>
        public string typeofcarcleaningproduct {
            get {
                return this.typeofcarcleaningproductField;
            }
            set {
                this.typeofcarcleaningproductField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; the getter returns the same reference that was assigned.
        /// </summary>
        public string typeofbicycle {
            get {
                return this.typeofbicycleField;
            }
            set {
                this.typeofbicycleField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no default supplied by the accessor.
        /// </summary>
        public string typeofairfreshener {
            get {
                return this.typeofairfreshenerField;
            }
            set {
                this.typeofairfreshenerField = value;
            }
        }
        
        /// <summary>
        /// Kept as text with no validation.
        /// </summary>
        public string typekneeprotection {
            get {
                return this.typekneeprotectionField;
            }
            set {
                this.typekneeprotectionField = value;
            }
        }
        
        /// <summary>
        /// Free text; any string, null or empty is accepted.
        /// </summary>
        public string tousefor {
            get {
                return this.touseforField;
            }
            set {
                this.touseforField = value;
            }
        }
        
        /// <summary>
        /// A measurement kept as text, so "0.5" and "0,5" are stored as two different strings.
        /// </summary>
        public string thickness {
            get {
                return this.thicknessField;
            }
            set {
                this.thicknessField = value;
            }
        }
        
        /// <summary>
        /// Separate from agegroup, gender and age, each kept in its own field.
        /// </summary>
        public string targetaudience {
            get {
                return this.targetaudienceField;
            }
            set {
                this.targetaudienceField = value;
            }
        }
        
        /// <summary>
        /// Pass-through; the string is not split even if it lists several values.
        /// </summary>
        public string suitableforwindoworfloor {
            get {
                return this.suitableforwindoworfloorField;
            }
            set {
                this.suitableforwindoworfloorField = value;
            }
        }
        
        /// <summary>
        /// Stored unchanged; a comma-separated list stays a single string.
        /// </summary>
        public string suitablefortypeofroom {
            get {
                return this.suitablefortypeofroomField;
            }
            set {
                this.suitablefortypeofroomField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitablefordevice; assigning one never fills the other.
        /// </summary>
        public string suitablefortypeofdevice {
            get {
                return this.suitablefortypeofdeviceField;
            }
            set {
                this.suitablefortypeofdeviceField = value;
            }
        }
        
        /// <summary>
        /// Independent of cleaningproductsuitableformaterial and material.
        /// </summary>
        public string suitableformaterial {
            get {
                return this.suitableformaterialField;
            }
            set {
                this.suitableformaterialField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; no numeric width check is done here.
        /// </summary>
        public string suitablefordoorwidth {
            get {
                return this.suitablefordoorwidthField;
            }
            set {
                this.suitablefordoorwidthField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitablefortypeofdevice and phonemodel.
        /// </summary>
        public string suitablefordevice {
            get {
                return this.suitablefordeviceField;
            }
            set {
                this.suitablefordeviceField = value;
            }
        }
        
        /// <summary>
        /// Independent of suitableforcar and carbrand; nothing keeps them consistent.
        /// </summary>
        public string suitableforcarmodel {
            get {
                return this.suitableforcarmodelField;
            }
            set {
                this.suitableforcarmodelField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitableforcarmodel and especiallyforcar.
        /// </summary>
        public string suitableforcar {
            get {
                return this.suitableforcarField;
            }
            set {
                this.suitableforcarField = value;
            }
        }
        
        /// <summary>
        /// Stored as one string; several brands are not split into a list by this accessor.
        /// </summary>
        public string suitableforbrands {
            get {
                return this.suitableforbrandsField;
            }
            set {
                this.suitableforbrandsField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no validation.
        /// </summary>
        public string suitableforbarbecue {
            get {
                return this.suitableforbarbecueField;
            }
            set {
                this.suitableforbarbecueField = value;
            }
        }
        
        /// <summary>
        /// Free text, returned exactly as assigned.
        /// </summary>
        public string substancepolish {
            get {
                return this.substancepolishField;
            }
            set {
                this.substancepolishField = value;
            }
        }
        
        /// <summary>
        /// Independent of category; setting a subcategory does not set or check category.
        /// </summary>
        public string subcategory {
            get {
                return this.subcategoryField;
            }
            set {
                this.subcategoryField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so "10" and "-3" are both accepted; no numeric parse or range check
        /// happens here.
        /// </summary>
        public string stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage of the assigned string.
        /// </summary>
        public string stitchsize {
            get {
                return this.stitchsizeField;
            }
            set {
                this.stitchsizeField = value;
            }
        }
        
        /// <summary>
        /// A length kept as text with no unit conversion.
        /// </summary>
        public string stemlength {
            get {
                return this.stemlengthField;
            }
            set {
                this.stemlengthField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string spongetype {
            get {
                return this.spongetypeField;
            }
            set {
                this.spongetypeField = value;
            }
        }
        
        /// <summary>
        /// Not a bool; any assigned string is returned verbatim.
        /// </summary>
        public string sleepfunction {
            get {
                return this.sleepfunctionField;
            }
            set {
                this.sleepfunctionField = value;
            }
        }
        
        /// <summary>
        /// No uniqueness or format check is made; two instances may hold the same sku.
        /// </summary>
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <summary>
        /// Separate from size and clothingsize, each with its own field.
        /// </summary>
        public string size_family {
            get {
                return this.size_familyField;
            }
            set {
                this.size_familyField = value;
            }
        }
        
        /// <summary>
        /// Independent of size_family, shipping_size and clothingsize.
        /// </summary>
        public string size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <summary>
        /// Separate from hazardstatements and precautionarystatement; each holds its own text.
        /// </summary>
        public string signalingword {
            get {
                return this.signalingwordField;
            }
            set {
                this.signalingwordField = value;
            }
        }
        
        /// <summary>
        /// Stored as text rather than bool; no check on the value.
        /// </summary>
        public string sideprotection {
            get {
                return this.sideprotectionField;
            }
            set {
                this.sideprotectionField = value;
            }
        }
        
        /// <summary>
        /// Separate from size and from the widthincm, heightincm and depthincm values.
        /// </summary>
        public string shipping_size {
            get {
                return this.shipping_sizeField;
            }
            set {
                this.shipping_sizeField = value;
            }
        }
        
        /// <summary>
        /// Pass-through; the getter returns the last assigned string.
        /// </summary>
        public string shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; any spelling assigned is preserved.
        /// </summary>
        public string separableinnerbucket {
            get {
                return this.separableinnerbucketField;
            }
            set {
                this.separableinnerbucketField = value;
            }
        }
        
        /// <summary>
        /// Free text with no validation.
        /// </summary>
        public string selftailoring {
            get {
                return this.selftailoringField;
            }
            set {
                this.selftailoringField = value;
            }
        }
        
        /// <summary>
        /// Independent of firstconnection; the two strings are stored separately.
        /// </summary>
        public string secondconnection {
            get {
                return this.secondconnectionField;
            }
            set {
                this.secondconnectionField = value;
            }
        }
        
        /// <summary>
        /// A year kept as text, so "2024" and "24" are both accepted unchanged.
        /// </summary>
        public string seasonalyear {
            get {
                return this.seasonalyearField;
            }
            set {
                this.seasonalyearField = value;
            }
        }
        
        /// <summary>
        /// Separate from seasonalyear; nothing ties the two together.
        /// </summary>
        public string seasonalcollection {
            get {
                return this.seasonalcollectionField;
            }
            set {
                this.seasonalcollectionField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage of the assigned string.
        /// </summary>
        public string screwsize {
            get {
                return this.screwsizeField;
            }
            set {
                this.screwsizeField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; separate from wheelsize.
        /// </summary>
        public string rimsize {
            get {
                return this.rimsizeField;
            }
            set {
                this.rimsizeField = value;
            }
        }
        
        /// <summary>
        /// Not a bool; stored exactly as given.
        /// </summary>
        public string replaceablelamp {
            get {
                return this.replaceablelampField;
            }
            set {
                this.replaceablelampField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no check on the value.
        /// </summary>
        public string reflective {
            get {
                return this.reflectiveField;
            }
            set {
                this.reflectiveField = value;
            }
        }
        
        /// <summary>
        /// Independent of batteriesincluded and batteriesrequired.
        /// </summary>
        public string rechargeable {
            get {
                return this.rechargeableField;
            }
            set {
                this.rechargeableField = value;
            }
        }
        
        /// <summary>
        /// Separate from wirelesscharging and chargingviausb.
        /// </summary>
        public string quickchargefunction {
            get {
                return this.quickchargefunctionField;
            }
            set {
                this.quickchargefunctionField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; no conversion to a flag happens here.
        /// </summary>
        public string qicertified {
            get {
                return this.qicertifiedField;
            }
            set {
                this.qicertifiedField = value;
            }
        }
        
        /// <summary>
        /// Separate from language, manuallanguage and languagepackaging.
        /// </summary>
        public string productlanguage {
            get {
                return this.productlanguageField;
            }
            set {
                this.productlanguageField = value;
            }
        }
        
        /// <summary>
        /// Independent of product_family, category and subcategory.
        /// </summary>
        public string product_group {
            get {
                return this.product_groupField;
            }
            set {
                this.product_groupField = value;
            }
        }
        
        /// <summary>
        /// Separate from product_group; the two can differ freely.
        /// </summary>
        public string product_family {
            get {
                return this.product_familyField;
            }
            set {
                this.product_familyField = value;
            }
        }
        
        /// <summary>
        /// Stored as text: "9.99" and "9,99" are both kept as given, so any arithmetic needs
        /// parsing first.
        /// </summary>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <summary>
        /// Separate from precautionarymeasures; each keeps its own string.
        /// </summary>
        public string precautionarystatement {
            get {
                return this.precautionarystatementField;
            }
            set {
                this.precautionarystatementField = value;
            }
        }
        
        /// <summary>
        /// Independent of precautionarystatement and hazardstatements.
        /// </summary>
        public string precautionarymeasures {
            get {
                return this.precautionarymeasuresField;
            }
            set {
                this.precautionarymeasuresField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; separate from wattageperlightpoint.
        /// </summary>
        public string powerwatt {
            get {
                return this.powerwattField;
            }
            set {
                this.powerwattField = value;
            }
        }
        
        /// <summary>
        /// Separate from powersourceused, powerplug and powerconnection.
        /// </summary>
        public string powersupply {
            get {
                return this.powersupplyField;
            }
            set {
                this.powersupplyField = value;
            }
        }
        
        /// <summary>
        /// Pass-through; no relation to powersupply is enforced.
        /// </summary>
        public string powersourceused {
            get {
                return this.powersourceusedField;
            }
            set {
                this.powersourceusedField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string powerplug {
            get {
                return this.powerplugField;
            }
            set {
                this.powerplugField = value;
            }
        }
        
        /// <summary>
        /// Separate from powerplug and powersupply.
        /// </summary>
        public string powerconnection {
            get {
                return this.powerconnectionField;
            }
            set {
                this.powerconnectionField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage of the assigned string.
        /// </summary>
        public string placingphoneholder {
            get {
                return this.placingphoneholderField;
            }
            set {
                this.placingphoneholderField = value;
            }
        }
        
        /// <summary>
        /// Independent of suitablefordevice and suitablefortypeofdevice.
        /// </summary>
        public string phonemodel {
            get {
                return this.phonemodelField;
            }
            set {
                this.phonemodelField = value;
            }
        }
        
        /// <summary>
        /// A percentage kept as text, so "3" and "3%" are both accepted and stay distinct.
        /// </summary>
        public string percentageofhydrogenperoxide {
            get {
                return this.percentageofhydrogenperoxideField;
            }
            set {
                this.percentageofhydrogenperoxideField = value;
            }
        }
        
        /// <summary>
        /// Separate from numberofpiecesinpackage: setting this one to "4" leaves the other
        /// untouched.
        /// </summary>
        public string numberpiecesinpackage {
            get {
                return this.numberpiecesinpackageField;
            }
            set {
                this.numberpiecesinpackageField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text with no numeric check.
        /// </summary>
        public string numberofpolesplugs {
            get {
                return this.numberofpolesplugsField;
            }
            set {
                this.numberofpolesplugsField = value;
            }
        }
        
        /// <summary>
        /// Independent of numberpiecesinpackage and numberofpieces, each with its own field.
        /// </summary>
        public string numberofpiecesinpackage {
            get {
                return this.numberofpiecesinpackageField;
            }
            set {
                this.numberofpiecesinpackageField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so a value like "two" is accepted.
        /// </summary>
        public string numberofoutputs {
            get {
                return this.numberofoutputsField;
            }
            set {
                this.numberofoutputsField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text; no link to wattageperlightpoint is computed.
        /// </summary>
        public string numberoflightpoints {
            get {
                return this.numberoflightpointsField;
            }
            set {
                this.numberoflightpointsField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no numeric validation.
        /// </summary>
        public string numberofconsumerunits {
            get {
                return this.numberofconsumerunitsField;
            }
            set {
                this.numberofconsumerunitsField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; the getter returns it unchanged.
        /// </summary>
        public string numberofcompartments {
            get {
                return this.numberofcompartmentsField;
            }
            set {
                this.numberofcompartmentsField = value;
            }
        }
        
        /// <summary>
        /// A count stored as given, with no range check.
        /// </summary>
        public string numberofchairs {
            get {
                return this.numberofchairsField;
            }
            set {
                this.numberofchairsField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no numeric validation.
        /// </summary>
        public string numberofcablewires {
            get {
                return this.numberofcablewiresField;
            }
            set {
                this.numberofcablewiresField = value;
            }
        }
        
        /// <summary>
        /// Kept as text with no check on the value.
        /// </summary>
        public string numberofbikes {
            get {
                return this.numberofbikesField;
            }
            set {
                this.numberofbikesField = value;
            }
        }
        
        /// <summary>
        /// Separate from description; the setter does not trim or limit length.
        /// </summary>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Stored exactly as assigned.
        /// </summary>
        public string mips {
            get {
                return this.mipsField;
            }
            set {
                this.mipsField = value;
            }
        }
        
        /// <summary>
        /// A weight kept as text; no comparison with maxrecommendedweight is made.
        /// </summary>
        public string minrecommendedweightchild {
            get {
                return this.minrecommendedweightchildField;
            }
            set {
                this.minrecommendedweightchildField = value;
            }
        }
        
        /// <summary>
        /// Independent of maximumscreensize; no check that minimum stays below maximum.
        /// </summary>
        public string minimumscreensizephone {
            get {
                return this.minimumscreensizephoneField;
            }
            set {
                this.minimumscreensizephoneField = value;
            }
        }
        
        /// <summary>
        /// Separate from maximumlengthchild; nothing orders the two values.
        /// </summary>
        public string minimumlengthchild {
            get {
                return this.minimumlengthchildField;
            }
            set {
                this.minimumlengthchildField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; independent of minrecommendedweightchild.
        /// </summary>
        public string maxrecommendedweight {
            get {
                return this.maxrecommendedweightField;
            }
            set {
                this.maxrecommendedweightField = value;
            }
        }
        
        /// <summary>
        /// Separate from maxcarryingcapacity; the two can hold different figures.
        /// </summary>
        public string maxloadcapacity {
            get {
                return this.maxloadcapacityField;
            }
            set {
                this.maxloadcapacityField = value;
            }
        }
        
        /// <summary>
        /// Independent of minimumscreensizephone; no range consistency is enforced.
        /// </summary>
        public string maximumscreensize {
            get {
                return this.maximumscreensizeField;
            }
            set {
                this.maximumscreensizeField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; may be set lower than minimumlengthchild without any error.
        /// </summary>
        public string maximumlengthchild {
            get {
                return this.maximumlengthchildField;
            }
            set {
                this.maximumlengthchildField = value;
            }
        }
        
        /// <summary>
        /// Separate from maxloadcapacity, with its own field.
        /// </summary>
        public string maxcarryingcapacity {
            get {
                return this.maxcarryingcapacityField;
            }
            set {
                this.maxcarryingcapacityField = value;
            }
        }
        
        /// <summary>
        /// Independent of material; each stores its own string.
        /// </summary>
        public string materialcover {
            get {
                return this.materialcoverField;
            }
            set {
                this.materialcoverField = value;
            }
        }
        
        /// <summary>
        /// Separate from materialcover and suitableformaterial.
        /// </summary>
        public string material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <summary>
        /// Independent of warrantyvaliditytime and warrantycertificatelanguage.
        /// </summary>
        public string manufacturerswarranty {
            get {
                return this.manufacturerswarrantyField;
            }
            set {
                this.manufacturerswarrantyField = value;
            }
        }
        
        /// <summary>
        /// Separate from productlanguage, language and languagepackaging.
        /// </summary>
        public string manuallanguage {
            get {
                return this.manuallanguageField;
            }
            set {
                this.manuallanguageField = value;
            }
        }
        
        /// <summary>
        /// Separate from lumen; no multiplication by a bulb count happens here.
        /// </summary>
        public string lumenperbulb {
            get {
                return this.lumenperbulbField;
            }
            set {
                this.lumenperbulbField = value;
            }
        }
        
        /// <summary>
        /// Independent of lumenperbulb; the two can disagree.
        /// </summary>
        public string lumen {
            get {
                return this.lumenField;
            }
            set {
                this.lumenField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no validation.
        /// </summary>
        public string lightprotectionclass {
            get {
                return this.lightprotectionclassField;
            }
            set {
                this.lightprotectionclassField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string lightingcontrol {
            get {
                return this.lightingcontrolField;
            }
            set {
                this.lightingcontrolField = value;
            }
        }
        
        /// <summary>
        /// Separate from energylevel; each keeps its own string.
        /// </summary>
        public string levelofenergyconsumption2021 {
            get {
                return this.levelofenergyconsumption2021Field;
            }
            set {
                this.levelofenergyconsumption2021Field = value;
            }
        }
        
        /// <summary>
        /// A length kept as text with no unit conversion.
        /// </summary>
        public string lengthincm {
            get {
                return this.lengthincmField;
            }
            set {
                this.lengthincmField = value;
            }
        }
        
        /// <summary>
        /// Separate from cordlengthinmeters and cablelength.
        /// </summary>
        public string lengthcorduntilstartlightbulbs {
            get {
                return this.lengthcorduntilstartlightbulbsField;
            }
            set {
                this.lengthcorduntilstartlightbulbsField = value;
            }
        }
        
        /// <summary>
        /// Independent of language, productlanguage and manuallanguage.
        /// </summary>
        public string languagepackaging {
            get {
                return this.languagepackagingField;
            }
            set {
                this.languagepackagingField = value;
            }
        }
        
        /// <summary>
        /// Free text returned exactly as assigned.
        /// </summary>
        public string knowncharacters {
            get {
                return this.knowncharactersField;
            }
            set {
                this.knowncharactersField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string kindoftape {
            get {
                return this.kindoftapeField;
            }
            set {
                this.kindoftapeField = value;
            }
        }
        
        /// <summary>
        /// Kept as text with no validation.
        /// </summary>
        public string kindofflashlight {
            get {
                return this.kindofflashlightField;
            }
            set {
                this.kindofflashlightField = value;
            }
        }
        
        /// <summary>
        /// Stored as a string rather than a bool; any text is accepted.
        /// </summary>
        public string isofix {
            get {
                return this.isofixField;
            }
            set {
                this.isofixField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no check.
        /// </summary>
        public string inflatable {
            get {
                return this.inflatableField;
            }
            set {
                this.inflatableField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string indoororoutdoor {
            get {
                return this.indoororoutdoorField;
            }
            set {
                this.indoororoutdoorField = value;
            }
        }
        
        /// <summary>
        /// Not a bool; any spelling is preserved.
        /// </summary>
        public string includingwasher {
            get {
                return this.includingwasherField;
            }
            set {
                this.includingwasherField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, returned verbatim.
        /// </summary>
        public string includingpedal {
            get {
                return this.includingpedalField;
            }
            set {
                this.includingpedalField = value;
            }
        }
        
        /// <summary>
        /// Separate from typeofcleaningcloth.
        /// </summary>
        public string includingmicrofibrecloth {
            get {
                return this.includingmicrofibreclothField;
            }
            set {
                this.includingmicrofibreclothField = value;
            }
        }
        
        /// <summary>
        /// Independent of replaceablelamp and typeoflightsource.
        /// </summary>
        public string includinglightbulb {
            get {
                return this.includinglightbulbField;
            }
            set {
                this.includinglightbulbField = value;
            }
        }
        
        /// <summary>
        /// Stored as given with no validation.
        /// </summary>
        public string includinglid {
            get {
                return this.includinglidField;
            }
            set {
                this.includinglidField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string includingheatingoption {
            get {
                return this.includingheatingoptionField;
            }
            set {
                this.includingheatingoptionField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; no check on the value.
        /// </summary>
        public string includingdecoration {
            get {
                return this.includingdecorationField;
            }
            set {
                this.includingdecorationField = value;
            }
        }
        
        /// <summary>
        /// Separate from cablelength; the two do not constrain each other.
        /// </summary>
        public string includingcable {
            get {
                return this.includingcableField;
            }
            set {
                this.includingcableField = value;
            }
        }
        
        /// <summary>
        /// The six image slots are independent; image_6 can be set while image_1 is empty.
        /// </summary>
        public string image_6 {
            get {
                return this.image_6Field;
            }
            set {
                this.image_6Field = value;
            }
        }
        
        /// <summary>
        /// One of six separate image slots; no ordering or gap check between them.
        /// </summary>
        public string image_5 {
            get {
                return this.image_5Field;
            }
            set {
                this.image_5Field = value;
            }
        }
        
        /// <summary>
        /// Stored as text only; nothing here fetches or checks what the string points to.
        /// </summary>
        public string image_4 {
            get {
                return this.image_4Field;
            }
            set {
                this.image_4Field = value;
            }
        }
        
        /// <summary>
        /// Independent of the other image slots.
        /// </summary>
        public string image_3 {
            get {
                return this.image_3Field;
            }
            set {
                this.image_3Field = value;
            }
        }
        
        /// <summary>
        /// Separate field from image_1; setting this does not shift any other slot.
        /// </summary>
        public string image_2 {
            get {
                return this.image_2Field;
            }
            set {
                this.image_2Field = value;
            }
        }
        
        /// <summary>
        /// Nothing here requires this first slot to be filled before the others.
        /// </summary>
        public string image_1 {
            get {
                return this.image_1Field;
            }
            set {
                this.image_1Field = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string icescrapertype {
            get {
                return this.icescrapertypeField;
            }
            set {
                this.icescrapertypeField = value;
            }
        }
        
        /// <summary>
        /// A measurement kept as text; no unit conversion.
        /// </summary>
        public string heightincm {
            get {
                return this.heightincmField;
            }
            set {
                this.heightincmField = value;
            }
        }
        
        /// <summary>
        /// Separate from signalingword and precautionarystatement.
        /// </summary>
        public string hazardstatements {
            get {
                return this.hazardstatementsField;
            }
            set {
                this.hazardstatementsField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string hangingmethod {
            get {
                return this.hangingmethodField;
            }
            set {
                this.hangingmethodField = value;
            }
        }
        
        /// <summary>
        /// Independent of withhandle, with its own field.
        /// </summary>
        public string handletype {
            get {
                return this.handletypeField;
            }
            set {
                this.handletypeField = value;
            }
        }
        
        /// <summary>
        /// Kept as text with no validation.
        /// </summary>
        public string gluetype {
            get {
                return this.gluetypeField;
            }
            set {
                this.gluetypeField = value;
            }
        }
        
        /// <summary>
        /// Separate from targetaudience and agegroup.
        /// </summary>
        public string gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage of the assigned string.
        /// </summary>
        public string fueltype {
            get {
                return this.fueltypeField;
            }
            set {
                this.fueltypeField = value;
            }
        }
        
        /// <summary>
        /// Free text; the setter accepts any value.
        /// </summary>
        public string frontorrear {
            get {
                return this.frontorrearField;
            }
            set {
                this.frontorrearField = value;
            }
        }
        
        /// <summary>
        /// Stored as text rather than bool.
        /// </summary>
        public string foldable {
            get {
                return this.foldableField;
            }
            set {
                this.foldableField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no check.
        /// </summary>
        public string flashfunction {
            get {
                return this.flashfunctionField;
            }
            set {
                this.flashfunctionField = value;
            }
        }
        
        /// <summary>
        /// Kept as given.
        /// </summary>
        public string fitting {
            get {
                return this.fittingField;
            }
            set {
                this.fittingField = value;
            }
        }
        
        /// <summary>
        /// Independent of secondconnection.
        /// </summary>
        public string firstconnection {
            get {
                return this.firstconnectionField;
            }
            set {
                this.firstconnectionField = value;
            }
        }
        
        /// <summary>
        /// Not a bool; any text is stored.
        /// </summary>
        public string fireretardant {
            get {
                return this.fireretardantField;
            }
            set {
                this.fireretardantField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string fingerprintproof {
            get {
                return this.fingerprintproofField;
            }
            set {
                this.fingerprintproofField = value;
            }
        }
        
        /// <summary>
        /// Free text returned unchanged.
        /// </summary>
        public string figure {
            get {
                return this.figureField;
            }
            set {
                this.figureField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitableforcar and useintypecar.
        /// </summary>
        public string especiallyforcar {
            get {
                return this.especiallyforcarField;
            }
            set {
                this.especiallyforcarField = value;
            }
        }
        
        /// <summary>
        /// Independent of levelofenergyconsumption2021.
        /// </summary>
        public string energylevel {
            get {
                return this.energylevelField;
            }
            set {
                this.energylevelField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so leading zeros survive; no check-digit or length check is done here.
        /// </summary>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <summary>
        /// A duration kept as text with no unit attached.
        /// </summary>
        public string dryingtime {
            get {
                return this.dryingtimeField;
            }
            set {
                this.dryingtimeField = value;
            }
        }
        
        /// <summary>
        /// Stored as a string, not a bool.
        /// </summary>
        public string doublesided {
            get {
                return this.doublesidedField;
            }
            set {
                this.doublesidedField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; no unit conversion.
        /// </summary>
        public string distancebetweenlightfixtures {
            get {
                return this.distancebetweenlightfixturesField;
            }
            set {
                this.distancebetweenlightfixturesField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no validation.
        /// </summary>
        public string disposable {
            get {
                return this.disposableField;
            }
            set {
                this.disposableField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string dishwasherproof {
            get {
                return this.dishwasherproofField;
            }
            set {
                this.dishwasherproofField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; separate from widthincm and heightincm.
        /// </summary>
        public string diameterincm {
            get {
                return this.diameterincmField;
            }
            set {
                this.diameterincmField = value;
            }
        }
        
        /// <summary>
        /// Separate from name; no length limit or trimming applied.
        /// </summary>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// A measurement kept as text.
        /// </summary>
        public string depthincm {
            get {
                return this.depthincmField;
            }
            set {
                this.depthincmField = value;
            }
        }
        
        /// <summary>
        /// Separate from cablelength and lengthcorduntilstartlightbulbs.
        /// </summary>
        public string cordlengthinmeters {
            get {
                return this.cordlengthinmetersField;
            }
            set {
                this.cordlengthinmetersField = value;
            }
        }
        
        /// <summary>
        /// Independent of apprequiredforfullfunctionality and appworksonoperatingsystem.
        /// </summary>
        public string controlviamobileapp {
            get {
                return this.controlviamobileappField;
            }
            set {
                this.controlviamobileappField = value;
            }
        }
        
        /// <summary>
        /// Separate from price: assigning one never updates the other, so they can differ.
        /// </summary>
        public string consumer_price {
            get {
                return this.consumer_priceField;
            }
            set {
                this.consumer_priceField = value;
            }
        }
        
        /// <summary>
        /// Independent of voltage, with its own field.
        /// </summary>
        public string connectionvoltage {
            get {
                return this.connectionvoltageField;
            }
            set {
                this.connectionvoltageField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so "3000" and "3000K" are both accepted unchanged.
        /// </summary>
        public string colourtemperature {
            get {
                return this.colourtemperatureField;
            }
            set {
                this.colourtemperatureField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string colour {
            get {
                return this.colourField;
            }
            set {
                this.colourField = value;
            }
        }
        
        /// <summary>
        /// Not a bool; any spelling is kept.
        /// </summary>
        public string coatremovable {
            get {
                return this.coatremovableField;
            }
            set {
                this.coatremovableField = value;
            }
        }
        
        /// <summary>
        /// Separate from size and size_family.
        /// </summary>
        public string clothingsize {
            get {
                return this.clothingsizeField;
            }
            set {
                this.clothingsizeField = value;
            }
        }
        
        /// <summary>
        /// Independent of suitableformaterial and typeofcarcleaningproduct.
        /// </summary>
        public string cleaningproductsuitableformaterial {
            get {
                return this.cleaningproductsuitableformaterialField;
            }
            set {
                this.cleaningproductsuitableformaterialField = value;
            }
        }
        
        /// <summary>
        /// Separate from wirelesscharging and quickchargefunction.
        /// </summary>
        public string chargingviausb {
            get {
                return this.chargingviausbField;
            }
            set {
                this.chargingviausbField = value;
            }
        }
        
        /// <summary>
        /// Stored as text rather than a flag.
        /// </summary>
        public string cemarking {
            get {
                return this.cemarkingField;
            }
            set {
                this.cemarkingField = value;
            }
        }
        
        /// <summary>
        /// Independent of subcategory and product_group.
        /// </summary>
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no format check.
        /// </summary>
        public string carseatcode {
            get {
                return this.carseatcodeField;
            }
            set {
                this.carseatcodeField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitableforcar and suitableforbrands.
        /// </summary>
        public string carbrand {
            get {
                return this.carbrandField;
            }
            set {
                this.carbrandField = value;
            }
        }
        
        /// <summary>
        /// Independent of includingcable and cordlengthinmeters.
        /// </summary>
        public string cablelength {
            get {
                return this.cablelengthField;
            }
            set {
                this.cablelengthField = value;
            }
        }
        
        /// <summary>
        /// Separate from suitableforbrands; each keeps its own string.
        /// </summary>
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        /// <summary>
        /// Independent of batterymodel and watchbatterytype.
        /// </summary>
        public string batterytype {
            get {
                return this.batterytypeField;
            }
            set {
                this.batterytypeField = value;
            }
        }
        
        /// <summary>
        /// Separate from batterytype.
        /// </summary>
        public string batterymodel {
            get {
                return this.batterymodelField;
            }
            set {
                this.batterymodelField = value;
            }
        }
        
        /// <summary>
        /// Independent of batteriesincluded; both may hold any text.
        /// </summary>
        public string batteriesrequired {
            get {
                return this.batteriesrequiredField;
            }
            set {
                this.batteriesrequiredField = value;
            }
        }
        
        /// <summary>
        /// Separate from batteriesrequired and rechargeable.
        /// </summary>
        public string batteriesincluded {
            get {
                return this.batteriesincludedField;
            }
            set {
                this.batteriesincludedField = value;
            }
        }
        
        /// <summary>
        /// Separate from bandheight; neither constrains the other.
        /// </summary>
        public string bandwidth {
            get {
                return this.bandwidthField;
            }
            set {
                this.bandwidthField = value;
            }
        }
        
        /// <summary>
        /// Independent of bandwidth.
        /// </summary>
        public string bandheight {
            get {
                return this.bandheightField;
            }
            set {
                this.bandheightField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        /// <summary>
        /// Stored as text rather than bool.
        /// </summary>
        public string antislip {
            get {
                return this.antislipField;
            }
            set {
                this.antislipField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no check.
        /// </summary>
        public string antibacterial {
            get {
                return this.antibacterialField;
            }
            set {
                this.antibacterialField = value;
            }
        }
        
        /// <summary>
        /// Kept as given.
        /// </summary>
        public string airtight {
            get {
                return this.airtightField;
            }
            set {
                this.airtightField = value;
            }
        }
        
        /// <summary>
        /// Separate from age and targetaudience.
        /// </summary>
        public string agegroup {
            get {
                return this.agegroupField;
            }
            set {
                this.agegroupField = value;
            }
        }
        
        /// <summary>
        /// Kept as text; no numeric parse or range check.
        /// </summary>
        public string age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        /// <summary>
        /// Separate from adjustable and the other adjustable flags.
        /// </summary>
        public string adjustmentpossibilities {
            get {
                return this.adjustmentpossibilitiesField;
            }
            set {
                this.adjustmentpossibilitiesField = value;
            }
        }
        
        /// <summary>
        /// Stored as a string, not a bool.
        /// </summary>
        public string adjustableshoulderstrap {
            get {
                return this.adjustableshoulderstrapField;
            }
            set {
                this.adjustableshoulderstrapField = value;
            }
        }
        
        /// <summary>
        /// Independent of adjustableback and adjustablebeltheight.
        /// </summary>
        public string adjustableheadrest {
            get {
                return this.adjustableheadrestField;
            }
            set {
                this.adjustableheadrestField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string adjustablebeltheight {
            get {
                return this.adjustablebeltheightField;
            }
            set {
                this.adjustablebeltheightField = value;
            }
        }
        
        /// <summary>
        /// Kept as given.
        /// </summary>
        public string adjustableback {
            get {
                return this.adjustablebackField;
            }
            set {
                this.adjustablebackField = value;
            }
        }
        
        /// <summary>
        /// Separate from adjustmentpossibilities and the more specific adjustable properties.
        /// </summary>
        public string adjustable {
            get {
                return this.adjustableField;
            }
            set {
                this.adjustableField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string additivetype {
            get {
                return this.additivetypeField;
            }
            set {
                this.additivetypeField = value;
            }
        }
        
        /// <summary>
        /// Independent of agendayear.
        /// </summary>
        public string agendaterm {
            get {
                return this.agendatermField;
            }
            set {
                this.agendatermField = value;
            }
        }
        
        /// <summary>
        /// A year kept as text; separate from publicationyear.
        /// </summary>
        public string agendayear {
            get {
                return this.agendayearField;
            }
            set {
                this.agendayearField = value;
            }
        }
        
        /// <summary>
        /// Separate from controlviamobileapp and appworksonoperatingsystem.
        /// </summary>
        public string apprequiredforfullfunctionality {
            get {
                return this.apprequiredforfullfunctionalityField;
            }
            set {
                this.apprequiredforfullfunctionalityField = value;
            }
        }
        
        /// <summary>
        /// Stored as one string; a list of systems is not split here.
        /// </summary>
        public string appworksonoperatingsystem {
            get {
                return this.appworksonoperatingsystemField;
            }
            set {
                this.appworksonoperatingsystemField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no validation.
        /// </summary>
        public string avireadinglevel {
            get {
                return this.avireadinglevelField;
            }
            set {
                this.avireadinglevelField = value;
            }
        }
        
        /// <summary>
        /// Separate from bindingmethod.
        /// </summary>
        public string bindingblocnote {
            get {
                return this.bindingblocnoteField;
            }
            set {
                this.bindingblocnoteField = value;
            }
        }
        
        /// <summary>
        /// Independent of bindingblocnote.
        /// </summary>
        public string bindingmethod {
            get {
                return this.bindingmethodField;
            }
            set {
                this.bindingmethodField = value;
            }
        }
        
        /// <summary>
        /// Separate from wifirequired and mobiledataconnectionpossible.
        /// </summary>
        public string bluetoothrequired {
            get {
                return this.bluetoothrequiredField;
            }
            set {
                this.bluetoothrequiredField = value;
            }
        }
        
        /// <summary>
        /// Independent of theme, puzzletheme and toystheme.
        /// </summary>
        public string booktheme {
            get {
                return this.bookthemeField;
            }
            set {
                this.bookthemeField = value;
            }
        }
        
        /// <summary>
        /// Separate from calendertheme.
        /// </summary>
        public string calendartype {
            get {
                return this.calendartypeField;
            }
            set {
                this.calendartypeField = value;
            }
        }
        
        /// <summary>
        /// Used with this spelling as it stands; separate from calendartype.
        /// </summary>
        public string calendertheme {
            get {
                return this.calenderthemeField;
            }
            set {
                this.calenderthemeField = value;
            }
        }
        
        /// <summary>
        /// Independent of typeofclosure.
        /// </summary>
        public string caseclosure {
            get {
                return this.caseclosureField;
            }
            set {
                this.caseclosureField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string compatibletoconnect {
            get {
                return this.compatibletoconnectField;
            }
            set {
                this.compatibletoconnectField = value;
            }
        }
        
        /// <summary>
        /// Separate from wifirequired and mobiledataconnectionpossible.
        /// </summary>
        public string connectsindependentlytointernet {
            get {
                return this.connectsindependentlytointernetField;
            }
            set {
                this.connectsindependentlytointernetField = value;
            }
        }
        
        /// <summary>
        /// Stored as a string, not a bool.
        /// </summary>
        public string eroticproduct {
            get {
                return this.eroticproductField;
            }
            set {
                this.eroticproductField = value;
            }
        }
        
        /// <summary>
        /// Independent of typeofeditionpuzzlebook.
        /// </summary>
        public string formatpuzzlebook {
            get {
                return this.formatpuzzlebookField;
            }
            set {
                this.formatpuzzlebookField = value;
            }
        }
        
        /// <summary>
        /// Separate from hangingmethod.
        /// </summary>
        public string hangable {
            get {
                return this.hangableField;
            }
            set {
                this.hangableField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string kindofconstructiontoy {
            get {
                return this.kindofconstructiontoyField;
            }
            set {
                this.kindofconstructiontoyField = value;
            }
        }
        
        /// <summary>
        /// Separate from typeofpuzzle; the two can hold different text.
        /// </summary>
        public string kindofpuzzle {
            get {
                return this.kindofpuzzleField;
            }
            set {
                this.kindofpuzzleField = value;
            }
        }
        
        /// <summary>
        /// Kept as given.
        /// </summary>
        public string kitchen {
            get {
                return this.kitchenField;
            }
            set {
                this.kitchenField = value;
            }
        }
        
        /// <summary>
        /// Independent of languagegame, productlanguage and manuallanguage.
        /// </summary>
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <summary>
        /// Separate from language.
        /// </summary>
        public string languagegame {
            get {
                return this.languagegameField;
            }
            set {
                this.languagegameField = value;
            }
        }
        
        /// <summary>
        /// Independent of connectsindependentlytointernet and wifirequired.
        /// </summary>
        public string mobiledataconnectionpossible {
            get {
                return this.mobiledataconnectionpossibleField;
            }
            set {
                this.mobiledataconnectionpossibleField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so "3" and "March" are both accepted; separate from publicationyear.
        /// </summary>
        public string monthofrelease {
            get {
                return this.monthofreleaseField;
            }
            set {
                this.monthofreleaseField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text with no numeric check.
        /// </summary>
        public string numberofpages {
            get {
                return this.numberofpagesField;
            }
            set {
                this.numberofpagesField = value;
            }
        }
        
        /// <summary>
        /// Separate from numberofpieces and numberofpiecespuzzle.
        /// </summary>
        public string numberofparts {
            get {
                return this.numberofpartsField;
            }
            set {
                this.numberofpartsField = value;
            }
        }
        
        /// <summary>
        /// Independent of numberofpiecesinpackage and numberofpiecespuzzle.
        /// </summary>
        public string numberofpieces {
            get {
                return this.numberofpiecesField;
            }
            set {
                this.numberofpiecesField = value;
            }
        }
        
        /// <summary>
        /// Separate from numberofpieces; nothing keeps them equal.
        /// </summary>
        public string numberofpiecespuzzle {
            get {
                return this.numberofpiecespuzzleField;
            }
            set {
                this.numberofpiecespuzzleField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so a range like "2-4" is stored as given.
        /// </summary>
        public string numberofplayers {
            get {
                return this.numberofplayersField;
            }
            set {
                this.numberofplayersField = value;
            }
        }
        
        /// <summary>
        /// Separate from sharinguserdatarequired.
        /// </summary>
        public string paidservicesrequired {
            get {
                return this.paidservicesrequiredField;
            }
            set {
                this.paidservicesrequiredField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string papersize {
            get {
                return this.papersizeField;
            }
            set {
                this.papersizeField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no validation.
        /// </summary>
        public string partyoccasion {
            get {
                return this.partyoccasionField;
            }
            set {
                this.partyoccasionField = value;
            }
        }
        
        /// <summary>
        /// Kept as given.
        /// </summary>
        public string periodicdivision {
            get {
                return this.periodicdivisionField;
            }
            set {
                this.periodicdivisionField = value;
            }
        }
        
        /// <summary>
        /// Separate from figure and theme.
        /// </summary>
        public string print {
            get {
                return this.printField;
            }
            set {
                this.printField = value;
            }
        }
        
        /// <summary>
        /// A year kept as text; independent of monthofrelease.
        /// </summary>
        public string publicationyear {
            get {
                return this.publicationyearField;
            }
            set {
                this.publicationyearField = value;
            }
        }
        
        /// <summary>
        /// Separate from theme and kindofpuzzle.
        /// </summary>
        public string puzzletheme {
            get {
                return this.puzzlethemeField;
            }
            set {
                this.puzzlethemeField = value;
            }
        }
        
        /// <summary>
        /// Independent of paidservicesrequired.
        /// </summary>
        public string sharinguserdatarequired {
            get {
                return this.sharinguserdatarequiredField;
            }
            set {
                this.sharinguserdatarequiredField = value;
            }
        }
        
        /// <summary>
        /// Stored as a string, not a bool.
        /// </summary>
        public string sitonsuitcase {
            get {
                return this.sitonsuitcaseField;
            }
            set {
                this.sitonsuitcaseField = value;
            }
        }
        
        /// <summary>
        /// Pass-through storage.
        /// </summary>
        public string soundfeature {
            get {
                return this.soundfeatureField;
            }
            set {
                this.soundfeatureField = value;
            }
        }
        
        /// <summary>
        /// Kept as given.
        /// </summary>
        public string supportwithupdates {
            get {
                return this.supportwithupdatesField;
            }
            set {
                this.supportwithupdatesField = value;
            }
        }
        
        /// <summary>
        /// Separate from booktheme, puzzletheme, toystheme and calendertheme.
        /// </summary>
        public string theme {
            get {
                return this.themeField;
            }
            set {
                this.themeField = value;
            }
        }
        
        /// <summary>
        /// Independent of theme.
        /// </summary>
        public string toystheme {
            get {
                return this.toysthemeField;
            }
            set {
                this.toysthemeField = value;
            }
        }
        
        /// <summary>
        /// Separate from formatpuzzlebook.
        /// </summary>
        public string typeofeditionpuzzlebook {
            get {
                return this.typeofeditionpuzzlebookField;
            }
            set {
                this.typeofeditionpuzzlebookField = value;
            }
        }
        
        /// <summary>
        /// Free text stored unchanged.
        /// </summary>
        public string typeofinstrument {
            get {
                return this.typeofinstrumentField;
            }
            set {
                this.typeofinstrumentField = value;
            }
        }
        
        /// <summary>
        /// Pass-through with no validation.
        /// </summary>
        public string typeofnotebook {
            get {
                return this.typeofnotebookField;
            }
            set {
                this.typeofnotebookField = value;
            }
        }
        
        /// <summary>
        /// Separate from kindofpuzzle; each keeps its own field.
        /// </summary>
        public string typeofpuzzle {
            get {
                return this.typeofpuzzleField;
            }
            set {
                this.typeofpuzzleField = value;
            }
        }
        
        /// <summary>
        /// Independent of bluetoothrequired and connectsindependentlytointernet.
        /// </summary>
        public string wifirequired {
            get {
                return this.wifirequiredField;
            }
            set {
                this.wifirequiredField = value;
            }
        }
    }
}
