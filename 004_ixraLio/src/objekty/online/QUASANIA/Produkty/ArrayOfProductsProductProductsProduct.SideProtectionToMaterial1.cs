/*
 * Maps a long run of product attribute elements onto string properties of this product class so
 * that XmlSerializer can read and write them. Each property is a plain accessor over its own
 * backing field and carries an XmlElement attribute with unqualified form, so the element is
 * matched by its local name in no namespace. The element name is the property name, except for
 * four properties whose XML names contain hyphens that a C# identifier cannot hold. Every value
 * stays raw text: nothing here parses, converts, trims or validates, so callers reading numeric or
 * yes/no style attributes must interpret the strings themselves.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    #pragma warning disable
    public partial class ArrayOfProductsProductProductsProduct {
        /// <summary>
        /// Form=Unqualified makes XmlSerializer read and write &lt;sideprotection&gt; with no
        /// namespace. With no name argument, the element name comes from the property, so renaming
        /// this property also renames the element the serializer looks for.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sideprotection {
            // If the element was absent during deserialization, the setter never ran, and this
            // returns whatever the field already held, which is null for an uninitialized string
            // field.
            get { return this.sideprotectionField; }
            // XmlSerializer passes the element's text here unchanged. An empty element such as
            // <sideprotection/> arrives as an empty string, not null, so null and empty stand for
            // different input cases.
            set { this.sideprotectionField = value; }
        }
        /// <summary>
        /// Held as a string, so a weight such as "9 kg" or "9,5" deserializes without error.
        /// Nothing converts it to a number, and any comparison or arithmetic needs a parse by the
        /// caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minrecommendedweightchild {
            get { return this.minrecommendedweightchildField; }
            set { this.minrecommendedweightchildField = value; }
        }
        /// <summary>
        /// Independent of maximumlengthchild below. No code checks that the minimum is at most the
        /// maximum, so a feed with the two swapped is stored unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumlengthchild {
            get { return this.minimumlengthchildField; }
            set { this.minimumlengthchildField = value; }
        }
        /// <summary>
        /// The element name is exactly maxrecommendedweight, without the child suffix its minimum
        /// counterpart uses. Matching is exact and case-sensitive, so an element spelled any other
        /// way does not fill this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxrecommendedweight {
            get { return this.maxrecommendedweightField; }
            set { this.maxrecommendedweightField = value; }
        }
        /// <summary>
        /// Stored separately from minimumlengthchild. A value like "100" here next to "120" there
        /// is accepted as is, because no range rule links the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumlengthchild {
            get { return this.maximumlengthchildField; }
            set { this.maximumlengthchildField = value; }
        }
        /// <summary>
        /// This flag-like attribute is a string, so whatever token the feed uses is stored
        /// verbatim. No bool conversion happens, and tests must compare against the exact text the
        /// feed sends.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coatremovable {
            get { return this.coatremovableField; }
            set { this.coatremovableField = value; }
        }
        /// <summary>
        /// Kept as text, so a code such as "0123" keeps its leading zero. Had the property been an
        /// int, the serializer would have turned it into 123.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carseatcode {
            get { return this.carseatcodeField; }
            set { this.carseatcodeField = value; }
        }
        /// <summary>
        /// adjustableshoulderstrap, adjustableheadrest, adjustablebeltheight, adjustableback and
        /// the plain adjustable further down are five distinct elements with five separate fields.
        /// A value under one never shows up in another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableshoulderstrap {
            get { return this.adjustableshoulderstrapField; }
            set { this.adjustableshoulderstrapField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableheadrest {
            get { return this.adjustableheadrestField; }
            set { this.adjustableheadrestField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablebeltheight {
            get { return this.adjustablebeltheightField; }
            set { this.adjustablebeltheightField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableback {
            get { return this.adjustablebackField; }
            set { this.adjustablebackField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string methodofattachment {
            get { return this.methodofattachmentField; }
            set { this.methodofattachmentField = value; }
        }
        /// <summary>
        /// maxcarryingcapacity and maxloadcapacity further down map to different elements. A feed
        /// that uses only one of them leaves the other untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxcarryingcapacity {
            get { return this.maxcarryingcapacityField; }
            set { this.maxcarryingcapacityField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thickness {
            get { return this.thicknessField; }
            set { this.thicknessField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selftailoring {
            get { return this.selftailoringField; }
            set { this.selftailoringField = value; }
        }
        /// <summary>
        /// A yes/no style attribute held as free text. A value like "Yes", "yes" or "1" is kept
        /// exactly as received, so case-sensitive comparisons by callers see them as different.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dishwasherproof {
            get { return this.dishwasherproofField; }
            set { this.dishwasherproofField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antibacterial {
            get { return this.antibacterialField; }
            set { this.antibacterialField = value; }
        }
        /// <summary>
        /// The explicit name "anti-slipmatapplication" is needed because a C# identifier cannot
        /// contain a hyphen, so the property drops it. Reading
        /// &lt;anti-slipmatapplication&gt;x&lt;/anti-slipmatapplication&gt; sets
        /// antislipmatapplication to "x". Without the name argument, the serializer would look for
        /// &lt;antislipmatapplication&gt;, skip the feed's element and leave this property
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-slipmatapplication", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antislipmatapplication {
            get { return this.antislipmatapplicationField; }
            set { this.antislipmatapplicationField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manufacturerswarranty {
            get { return this.manufacturerswarrantyField; }
            set { this.manufacturerswarrantyField = value; }
        }
        /// <summary>
        /// wirelesscharging and qicertified further down are separate elements. Nothing derives one
        /// from the other, so a product may carry either, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wirelesscharging {
            get { return this.wirelesschargingField; }
            set { this.wirelesschargingField = value; }
        }
        /// <summary>
        /// suitablefortypeofdevice and suitablefordevice below are two elements. One name
        /// containing the other does not cause any overlap in matching, because element names are
        /// compared whole.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofdevice {
            get { return this.suitablefortypeofdeviceField; }
            set { this.suitablefortypeofdeviceField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefordevice {
            get { return this.suitablefordeviceField; }
            set { this.suitablefordeviceField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quickchargefunction {
            get { return this.quickchargefunctionField; }
            set { this.quickchargefunctionField = value; }
        }
        /// <summary>
        /// powerconnection, powersupply, firstconnection and secondconnection each bind to their
        /// own element. Their text is not parsed into any connector type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powerconnection {
            get { return this.powerconnectionField; }
            set { this.powerconnectionField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingcable {
            get { return this.includingcableField; }
            set { this.includingcableField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withstem {
            get { return this.withstemField; }
            set { this.withstemField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforwindoworfloor {
            get { return this.suitableforwindoworfloorField; }
            set { this.suitableforwindoworfloorField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stemlength {
            get { return this.stemlengthField; }
            set { this.stemlengthField = value; }
        }
        /// <summary>
        /// A count held as text. For example, "12" stays the string "12", and a non-numeric value
        /// such as "12+" is accepted just the same.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofconsumerunits {
            get { return this.numberofconsumerunitsField; }
            set { this.numberofconsumerunitsField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingwasher {
            get { return this.includingwasherField; }
            set { this.includingwasherField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingmicrofibrecloth {
            get { return this.includingmicrofibreclothField; }
            set { this.includingmicrofibreclothField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handletype {
            get { return this.handletypeField; }
            set { this.handletypeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustable {
            get { return this.adjustableField; }
            set { this.adjustableField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcarcleaningproduct {
            get { return this.typeofcarcleaningproductField; }
            set { this.typeofcarcleaningproductField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substancepolish {
            get { return this.substancepolishField; }
            set { this.substancepolishField = value; }
        }
        /// <summary>
        /// A percentage held as a string, so "3", "3%" and "3,0" are all accepted. No range check
        /// keeps the value between 0 and 100.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string percentageofhydrogenperoxide {
            get { return this.percentageofhydrogenperoxideField; }
            set { this.percentageofhydrogenperoxideField = value; }
        }
        /// <summary>
        /// A list of brands, if sent, arrives as one string with its separators still inside. This
        /// property does not split it into items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbrands {
            get { return this.suitableforbrandsField; }
            set { this.suitableforbrandsField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placingphoneholder {
            get { return this.placingphoneholderField; }
            set { this.placingphoneholderField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumscreensizephone {
            get { return this.minimumscreensizephoneField; }
            set { this.minimumscreensizephoneField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chargingviausb {
            get { return this.chargingviausbField; }
            set { this.chargingviausbField = value; }
        }
        /// <summary>
        /// suitableformaterial, cleaningproductsuitableformaterial and material1 are three
        /// unrelated elements. Filling one leaves the others as they were.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableformaterial {
            get { return this.suitableformaterialField; }
            set { this.suitableformaterialField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gluetype {
            get { return this.gluetypeField; }
            set { this.gluetypeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dryingtime {
            get { return this.dryingtimeField; }
            set { this.dryingtimeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cleaningproductsuitableformaterial {
            get { return this.cleaningproductsuitableformaterialField; }
            set { this.cleaningproductsuitableformaterialField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reflective {
            get { return this.reflectiveField; }
            set { this.reflectiveField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindoftape {
            get { return this.kindoftapeField; }
            set { this.kindoftapeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doublesided {
            get { return this.doublesidedField; }
            set { this.doublesidedField = value; }
        }
        /// <summary>
        /// Each typeof… property here is an independent string element. No enumeration restricts
        /// the allowed values, so any text from the feed is stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typekneeprotection {
            get { return this.typekneeprotectionField; }
            set { this.typekneeprotectionField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofrimcleaner {
            get { return this.typeofrimcleanerField; }
            set { this.typeofrimcleanerField = value; }
        }
        /// <summary>
        /// A per-bulb light figure held as a string. For example, "800" is stored as "800", and
        /// totals over several bulbs must be computed after parsing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lumenperbulb {
            get { return this.lumenperbulbField; }
            set { this.lumenperbulbField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofkit {
            get { return this.typeofkitField; }
            set { this.typeofkitField = value; }
        }
        /// <summary>
        /// The unit is only in the element name. A value "30" is kept as "30", and nothing converts
        /// it from or to other units.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterincm {
            get { return this.diameterincmField; }
            set { this.diameterincmField = value; }
        }
        /// <summary>
        /// size, sizeadvice, shoesize, comfortersize and dimensions are five separate elements. A
        /// feed's &lt;size&gt; never fills any of the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string size {
            get { return this.sizeField; }
            set { this.sizeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumscreensize {
            get { return this.maximumscreensizeField; }
            set { this.maximumscreensizeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fireretardant {
            get { return this.fireretardantField; }
            set { this.fireretardantField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcablewires {
            get { return this.numberofcablewiresField; }
            set { this.numberofcablewiresField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qicertified {
            get { return this.qicertifiedField; }
            set { this.qicertifiedField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powersupply {
            get { return this.powersupplyField; }
            set { this.powersupplyField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withratchet {
            get { return this.withratchetField; }
            set { this.withratchetField = value; }
        }
        /// <summary>
        /// Separate from maxcarryingcapacity above. Both can hold values at once, and nothing
        /// reconciles them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxloadcapacity {
            get { return this.maxloadcapacityField; }
            set { this.maxloadcapacityField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string secondconnection {
            get { return this.secondconnectionField; }
            set { this.secondconnectionField = value; }
        }
        /// <summary>
        /// firstconnection and secondconnection are matched by name, not by position, so each reads
        /// its own element's text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firstconnection {
            get { return this.firstconnectionField; }
            set { this.firstconnectionField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbarbecue {
            get { return this.suitableforbarbecueField; }
            set { this.suitableforbarbecueField = value; }
        }
        /// <summary>
        /// Like the other count attributes, this is stored as text. A value "0" is just the string
        /// "0", and no special handling applies to zero.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberpiecesinpackage {
            get { return this.numberpiecesinpackageField; }
            set { this.numberpiecesinpackageField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforcarmodel {
            get { return this.suitableforcarmodelField; }
            set { this.suitableforcarmodelField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frontorrear {
            get { return this.frontorrearField; }
            set { this.frontorrearField = value; }
        }
        /// <summary>
        /// washable and disposable below are independent flags. Nothing checks that they agree with
        /// each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washable {
            get { return this.washableField; }
            set { this.washableField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string disposable {
            get { return this.disposableField; }
            set { this.disposableField = value; }
        }
        /// <summary>
        /// watchbatterytype, batterytype and batterymodel map to three elements. A battery
        /// description spread across them stays in three separate fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watchbatterytype {
            get { return this.watchbatterytypeField; }
            set { this.watchbatterytypeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rechargeable {
            get { return this.rechargeableField; }
            set { this.rechargeableField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batterytype {
            get { return this.batterytypeField; }
            set { this.batterytypeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batterymodel {
            get { return this.batterymodelField; }
            set { this.batterymodelField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforcar {
            get { return this.suitableforcarField; }
            set { this.suitableforcarField = value; }
        }
        /// <summary>
        /// Free text, not a bool. An absent element leaves the field at its prior value, which
        /// differs from an explicit empty element that sets "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batteriesincluded {
            get { return this.batteriesincludedField; }
            set { this.batteriesincludedField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withwheels {
            get { return this.withwheelsField; }
            set { this.withwheelsField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withhandle {
            get { return this.withhandleField; }
            set { this.withhandleField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwastebinsystem {
            get { return this.typeofwastebinsystemField; }
            set { this.typeofwastebinsystemField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcoating {
            get { return this.typeofcoatingField; }
            set { this.typeofcoatingField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofroom {
            get { return this.suitablefortypeofroomField; }
            set { this.suitablefortypeofroomField = value; }
        }
        /// <summary>
        /// A width held as text. A value such as "70-90" keeps its range form because no numeric
        /// parsing takes place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefordoorwidth {
            get { return this.suitablefordoorwidthField; }
            set { this.suitablefordoorwidthField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string separableinnerbucket {
            get { return this.separableinnerbucketField; }
            set { this.separableinnerbucketField = value; }
        }
        /// <summary>
        /// A compartment count stored as a string. Callers needing an integer must parse it and
        /// handle values that are not numeric.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcompartments {
            get { return this.numberofcompartmentsField; }
            set { this.numberofcompartmentsField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialcover {
            get { return this.materialcoverField; }
            set { this.materialcoverField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpedal {
            get { return this.includingpedalField; }
            set { this.includingpedalField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinglid {
            get { return this.includinglidField; }
            set { this.includinglidField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hangingmethod {
            get { return this.hangingmethodField; }
            set { this.hangingmethodField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foldable {
            get { return this.foldableField; }
            set { this.foldableField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fingerprintproof {
            get { return this.fingerprintproofField; }
            set { this.fingerprintproofField = value; }
        }
        /// <summary>
        /// Like diameterincm, the unit is implied only by the element name. The stored text is not
        /// scaled or checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string depthincm {
            get { return this.depthincmField; }
            set { this.depthincmField = value; }
        }
        /// <summary>
        /// This element is antislip exactly, distinct from the hyphenated anti-slipmatapplication
        /// above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antislip {
            get { return this.antislipField; }
            set { this.antislipField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string airtight {
            get { return this.airtightField; }
            set { this.airtightField = value; }
        }
        /// <summary>
        /// The explicit name "soft-close" maps the hyphenated element onto softclose. Removing the
        /// name argument would make the serializer expect &lt;softclose&gt;, and a feed sending
        /// &lt;soft-close&gt; would no longer fill this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("soft-close", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string softclose {
            // On serialization, the element is written with the hyphenated name from the
            // attribute, not the property name. A non-null value here therefore produces
            // <soft-close>.
            get { return this.softcloseField; }
            set { this.softcloseField = value; }
        }
        /// <summary>
        /// The app and connectivity attributes that follow are all strings. Requirement flags like
        /// this one are kept as the feed's own text, with no conversion to bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string apprequiredforfullfunctionality {
            get { return this.apprequiredforfullfunctionalityField; }
            set { this.apprequiredforfullfunctionalityField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appworksonoperatingsystem {
            get { return this.appworksonoperatingsystemField; }
            set { this.appworksonoperatingsystemField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bluetoothrequired {
            get { return this.bluetoothrequiredField; }
            set { this.bluetoothrequiredField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string compatibletoconnect {
            get { return this.compatibletoconnectField; }
            set { this.compatibletoconnectField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connectsindependentlytointernet {
            get { return this.connectsindependentlytointernetField; }
            set { this.connectsindependentlytointernetField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mobiledataconnectionpossible {
            get { return this.mobiledataconnectionpossibleField; }
            set { this.mobiledataconnectionpossibleField = value; }
        }
        /// <summary>
        /// paidservicesrequired and sharinguserdatarequired below are separate text elements.
        /// Nothing in this class combines them or derives one from the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paidservicesrequired {
            get { return this.paidservicesrequiredField; }
            set { this.paidservicesrequiredField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sharinguserdatarequired {
            get { return this.sharinguserdatarequiredField; }
            set { this.sharinguserdatarequiredField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soundfeature {
            get { return this.soundfeatureField; }
            set { this.soundfeatureField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string supportwithupdates {
            get { return this.supportwithupdatesField; }
            set { this.supportwithupdatesField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toystheme {
            get { return this.toysthemeField; }
            set { this.toysthemeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wifirequired {
            get { return this.wifirequiredField; }
            set { this.wifirequiredField = value; }
        }
        /// <summary>
        /// Stored as free text. No list of allowed values is enforced, so any element content is
        /// accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string animal {
            get { return this.animalField; }
            set { this.animalField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplayfigure {
            get { return this.typeofplayfigureField; }
            set { this.typeofplayfigureField = value; }
        }
        /// <summary>
        /// Plain text only. Nothing in this class treats the value as a matching rule or format.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pattern {
            get { return this.patternField; }
            set { this.patternField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizeadvice {
            get { return this.sizeadviceField; }
            set { this.sizeadviceField = value; }
        }
        /// <summary>
        /// Held as a string, so sizes like "42" and "42,5" and ranges like "40-41" are all stored
        /// without conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoesize {
            get { return this.shoesizeField; }
            set { this.shoesizeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fit {
            get { return this.fitField; }
            set { this.fitField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoeheight {
            get { return this.shoeheightField; }
            set { this.shoeheightField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablesole {
            get { return this.removablesoleField; }
            set { this.removablesoleField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heeltype {
            get { return this.heeltypeField; }
            set { this.heeltypeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableformicrowave {
            get { return this.suitableformicrowaveField; }
            set { this.suitableformicrowaveField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardorsoftsole {
            get { return this.hardorsoftsoleField; }
            set { this.hardorsoftsoleField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofslipper {
            get { return this.typeofslipperField; }
            set { this.typeofslipperField = value; }
        }
        /// <summary>
        /// comfortersize is distinct from size and dimensions. A comforter measurement appears here
        /// only when the feed uses this exact element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comfortersize {
            get { return this.comfortersizeField; }
            set { this.comfortersizeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string especiallyforchildren {
            get { return this.especiallyforchildrenField; }
            set { this.especiallyforchildrenField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dimensions {
            get { return this.dimensionsField; }
            set { this.dimensionsField = value; }
        }
        /// <summary>
        /// The explicit name "iron-free" is required because of the hyphen; the property is
        /// ironfree. Dropping the argument would rebind the property to an &lt;ironfree&gt;
        /// element, and &lt;iron-free&gt; values would be skipped on reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("iron-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ironfree {
            get { return this.ironfreeField; }
            set { this.ironfreeField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefordryer {
            get { return this.suitablefordryerField; }
            set { this.suitablefordryerField = value; }
        }
        /// <summary>
        /// A width held as text. No relation to numberofpillowcases is enforced, so a width may be
        /// present with no count and the reverse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthpillowcase {
            get { return this.widthpillowcaseField; }
            set { this.widthpillowcaseField = value; }
        }
        /// <summary>
        /// A count kept as text. For example, "2" stays "2", and no check ties it to the other
        /// pillowcase data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpillowcases {
            get { return this.numberofpillowcasesField; }
            set { this.numberofpillowcasesField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructions {
            get { return this.washinginstructionsField; }
            set { this.washinginstructionsField = value; }
        }
        /// <summary>
        /// The hyphen sits inside the word, "typeoftuck-instrip", and the property drops it to
        /// typeoftuckinstrip. The name argument is the only thing that makes the serializer match
        /// the feed's hyphenated element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeoftuck-instrip", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftuckinstrip {
            get { return this.typeoftuckinstripField; }
            set { this.typeoftuckinstripField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffashion {
            get { return this.typeoffashionField; }
            set { this.typeoffashionField = value; }
        }
        /// <summary>
        /// With no name argument, the element must be exactly &lt;material1&gt;. A feed element
        /// named &lt;material&gt; does not land here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string material1 {
            // Returns the stored text unchanged. A null result means either the element never
            // appeared or the property was never set.
            get { return this.material1Field; }
            // Assigning null makes the serializer omit <material1> from output. Assigning an empty
            // string writes an empty <material1/> element instead.
            set { this.material1Field = value; }
        }
    }
}
