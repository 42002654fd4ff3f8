/*
 * Holds one record of an XML document as string properties that
 * System.Xml.Serialization.XmlSerializer fills and reads back. Each property is bound to one child
 * element in no namespace. The element name is the property name unless the XmlElementAttribute
 * gives one explicitly, as it does for the hyphenated names. When reading, the serializer calls
 * each setter with that element's text. When writing, it calls each getter and emits the element.
 * Every accessor simply passes a value to or from its own backing field, so prices, counts, sizes,
 * flags and texts stay exactly as the document spelled them, and any parsing or checking is left
 * to the caller.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string voltage {
            // XmlSerializer calls this getter when writing. A null value makes it leave the
            // <voltage> element out entirely, while an empty string writes an empty <voltage />
            // element, so null and "" do not come back the same way.
            get {
                return this.voltageField;
            }
            // Called by XmlSerializer with the element's text when a <voltage> child is read. If
            // the element is absent, the setter is never called and the property keeps whatever
            // value it already had.
            set {
                this.voltageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string video {
            // The element name comes from the property name. Renaming this property to Video would
            // make the serializer look for <Video> instead, because XML element names are
            // case-sensitive, and documents using <video> would then leave it unset.
            get {
                return this.videoField;
            }
            // Any text the element carries is stored as given; no length check or format check
            // runs in this setter.
            set {
                this.videoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcarlamp {
            // Form=Unqualified makes the serializer match this element only in no namespace, even
            // if the enclosing element sits in one. An element of this local name in a declared
            // namespace is not bound here and is skipped as unknown.
            get {
                return this.typeofcarlampField;
            }
            set {
                this.typeofcarlampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subcategory {
            // Returned as stored. Nothing in this class ties subcategory to category, so the two
            // values are never checked against each other.
            get {
                return this.subcategoryField;
            }
            set {
                this.subcategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stock {
            // Kept as text: "5", "5.0" and "" are three different values here. Any numeric use
            // needs an explicit parse by the caller.
            get {
                return this.stockField;
            }
            // An empty <stock/> element calls this setter with an empty string rather than null.
            // Callers that treat a missing count as zero must test for both null and empty.
            set {
                this.stockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sku {
            // The getter does no trimming or case folding. Two records whose sku text differs only
            // in surrounding spaces or letter case hold different strings.
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string size_family {
            // An underscore is valid in both C# identifiers and XML names, so no explicit element
            // name is needed and this maps to <size_family> exactly.
            get {
                return this.size_familyField;
            }
            set {
                this.size_familyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signalingword {
            // Returned exactly as read. When the serializer writes it back, it escapes characters
            // such as < and & again, so the stored text itself needs no escaping.
            get {
                return this.signalingwordField;
            }
            set {
                this.signalingwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shipping_size {
            // Stored as free text. Any unit or dimension format inside it is not interpreted
            // anywhere in this class.
            get {
                return this.shipping_sizeField;
            }
            set {
                // Plain assignment, with no event or dirty flag. Changing the value after
                // deserialization affects only what a later serialization writes.
                this.shipping_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product_group {
            // Like the other grouping values, this only carries text; the class keeps no relation
            // between product_group and product_family.
            get {
                return this.product_groupField;
            }
            set {
                this.product_groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product_family {
            get {
                return this.product_familyField;
            }
            set {
                this.product_familyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string price {
            // Returned as raw element text, so the decimal separator is whatever the document
            // used. For example, "12.50" parsed as a decimal under a culture that uses the dot as
            // a group separator can become 1250, so the caller must choose the culture when
            // converting.
            get {
                return this.priceField;
            }
            // Accepts any text, including text that is not a number, because the element is mapped
            // to string and never parsed. A malformed price therefore only surfaces when some
            // caller converts it.
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powerwatt {
            // The unit suggested by the name is not enforced; the string comes back exactly as
            // read, whatever it contains.
            get {
                return this.powerwattField;
            }
            set {
                this.powerwattField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpolesplugs {
            // A count kept as a string, so "2" and "02" are different values. Convert before
            // comparing or summing.
            get {
                return this.numberofpolesplugsField;
            }
            set {
                this.numberofpolesplugsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofchairs {
            // No range check runs here; a negative or non-numeric value read from the document is
            // stored unchanged.
            get {
                return this.numberofchairsField;
            }
            set {
                this.numberofchairsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string precautionarystatement {
            // Long or multi-line text is returned whole. The serializer puts all of the element's
            // text into this one string and does not split it.
            get {
                return this.precautionarystatementField;
            }
            set {
                this.precautionarystatementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpiecesinpackage {
            // Stored as text. Callers that multiply by this value must parse it first and handle
            // an empty string from an empty element.
            get {
                return this.numberofpiecesinpackageField;
            }
            set {
                this.numberofpiecesinpackageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            // The element matched is <name> in no namespace. A property called name needs no
            // special mapping for XmlSerializer.
            get {
                return this.nameField;
            }
            set {
                // Every assignment replaces the previous value outright; nothing is merged or
                // appended.
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string material {
            // Free text; the class does not restrict it to any list of materials.
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string isofix {
            // Flag-like values stay strings, so "1", "yes" and "true" are all possible stored
            // values and none is turned into a bool.
            get {
                return this.isofixField;
            }
            set {
                this.isofixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manuallanguage {
            // Holds the element text as one string; if it lists several languages, splitting them
            // is left to the caller.
            get {
                return this.manuallanguageField;
            }
            set {
                this.manuallanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image_6 {
            // Only six fixed image properties exist, image_1 through image_6. An image element
            // with any other name has no matching member, so the serializer raises its
            // UnknownElement event and the value is not kept.
            get {
                return this.image_6Field;
            }
            set {
                this.image_6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image_5 {
            // The numbered image properties are independent. A record may fill image_5 while
            // image_1 stays unset, so a caller cannot stop at the first null.
            get {
                return this.image_5Field;
            }
            set {
                this.image_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image_4 {
            // Like the other image members, it holds the element text unchanged; no check is made
            // that it names a reachable resource.
            get {
                return this.image_4Field;
            }
            set {
                this.image_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image_3 {
            get {
                return this.image_3Field;
            }
            set {
                this.image_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image_2 {
            get {
                return this.image_2Field;
            }
            set {
                this.image_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image_1 {
            // Matching is by element name, so the order in which the image properties appear here
            // does not decide which element fills which property.
            get {
                return this.image_1Field;
            }
            set {
                // Keep this setter public: XmlSerializer ignores properties without a public
                // setter, so making it private would stop <image_1> from being read.
                this.image_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hazardstatements {
            // Multi-part text stays one string; any separator between statements is kept exactly
            // as the document had it.
            get {
                return this.hazardstatementsField;
            }
            set {
                this.hazardstatementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gender {
            // Free text; nothing here restricts the values or maps them to an enum.
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ean {
            // Kept as a string, which keeps leading zeros that a numeric type would drop: "0123"
            // stays four characters.
            get {
                return this.eanField;
            }
            set {
                // No check digit or length check runs here; whatever the element holds is stored.
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                // The description may contain markup or line breaks as delivered. XmlSerializer
                // unescapes XML entities, so "&amp;" arrives here as "&".
                return this.descriptionField;
            }
            // If the source wrapped the description in a CDATA section, it still arrives here as
            // plain text. Writing it back emits escaped text rather than CDATA.
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string consumer_price {
            // Separate from price. The class neither compares the two nor derives one from the
            // other, so each comes straight from its own element.
            get {
                return this.consumer_priceField;
            }
            set {
                this.consumer_priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colourtemperature {
            // Text only; any unit or number inside it stays embedded in the string.
            get {
                return this.colourtemperatureField;
            }
            set {
                this.colourtemperatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colour {
            // Distinct from colourtemperature. Each element fills only its own property.
            get {
                return this.colourField;
            }
            set {
                this.colourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clothingsize {
            // Returned unchanged; size lists or ranges in the text are not parsed.
            get {
                return this.clothingsizeField;
            }
            set {
                this.clothingsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cemarking {
            // A marking value kept as text, so an empty element and a missing element give "" and
            // the prior value respectively.
            get {
                return this.cemarkingField;
            }
            set {
                this.cemarkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string category {
            // Case and spelling are kept exactly as read, so grouping records by category is
            // sensitive to differences in letter case.
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brand {
            // The stored text is returned without normalisation.
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-wash", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionswash {
            // The attribute gives the element name washinginstructions-wash because a hyphen is
            // not allowed in a C# identifier. The property name can change freely while the XML
            // name stays fixed by this string.
            get {
                return this.washinginstructionswashField;
            }
            set {
                this.washinginstructionswashField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-bleach", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionsbleach {
            // As with the other washinginstructions members, the XML name comes from the attribute
            // string. A typo there, not in the property name, is what would stop the element from
            // matching.
            get {
                return this.washinginstructionsbleachField;
            }
            set {
                this.washinginstructionsbleachField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-dry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionsdry {
            // Bound to washinginstructions-dry through the attribute; renaming the property leaves
            // the mapping intact.
            get {
                return this.washinginstructionsdryField;
            }
            set {
                this.washinginstructionsdryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-iron", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionsiron {
            // Bound to washinginstructions-iron; the four washing properties are set
            // independently, and a record may carry any subset of them.
            get {
                return this.washinginstructionsironField;
            }
            set {
                this.washinginstructionsironField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agegroup {
            // Distinct from age. Both are separate elements, and neither is derived from the
            // other.
            get {
                return this.agegroupField;
            }
            set {
                this.agegroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includedaccessories {
            // Any list in this text stays one string; no collection is built from it.
            get {
                return this.includedaccessoriesField;
            }
            set {
                this.includedaccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removableplates {
            // Stored as text; a yes/no style value is not converted.
            get {
                return this.removableplatesField;
            }
            set {
                this.removableplatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofjacket {
            get {
                return this.kindofjacketField;
            }
            set {
                this.kindofjacketField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pantsoptions {
            get {
                return this.pantsoptionsField;
            }
            set {
                this.pantsoptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lcddisplay {
            // Another flag kept as text; a caller testing it must compare strings, for example
            // against the exact values the document uses.
            get {
                return this.lcddisplayField;
            }
            set {
                this.lcddisplayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ballsize {
            // Size text is returned as read, with any unit still attached.
            get {
                return this.ballsizeField;
            }
            set {
                this.ballsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headsize {
            get {
                return this.headsizeField;
            }
            set {
                this.headsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wheelmounting {
            // Free text, passed straight through.
            get {
                return this.wheelmountingField;
            }
            set {
                this.wheelmountingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string screwsize {
            get {
                return this.screwsizeField;
            }
            set {
                this.screwsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string application {
            // Returned as stored; no validation.
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warrantycertificatelanguage {
            // Like the other language properties, this holds one string and does not split
            // multiple languages.
            get {
                return this.warrantycertificatelanguageField;
            }
            set {
                this.warrantycertificatelanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productlanguage {
            get {
                return this.productlanguageField;
            }
            set {
                this.productlanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powerplug {
            // Text value, not an enum; new plug values in a document need no change here.
            get {
                return this.powerplugField;
            }
            set {
                this.powerplugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wheelsize {
            // Distinct from rimsize. Each element fills only its own property.
            get {
                return this.wheelsizeField;
            }
            set {
                this.wheelsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string volume {
            // Independent of volumeinml. Nothing keeps the two in step, so a record may hold
            // either, both or neither.
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string viscosity {
            // Kept as written; a grade or number inside the text is not parsed.
            get {
                return this.viscosityField;
            }
            set {
                this.viscosityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string languagepackaging {
            get {
                return this.languagepackagingField;
            }
            set {
                this.languagepackagingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icescrapertype {
            get {
                return this.icescrapertypeField;
            }
            set {
                this.icescrapertypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tousefor {
            // Free text returned unchanged.
            get {
                return this.touseforField;
            }
            set {
                this.touseforField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string targetaudience {
            get {
                return this.targetaudienceField;
            }
            set {
                this.targetaudienceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rimsize {
            get {
                return this.rimsizeField;
            }
            set {
                this.rimsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bandwidth {
            // Paired in name with bandheight, but the two are separate elements and are set
            // independently.
            get {
                return this.bandwidthField;
            }
            set {
                this.bandwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bandheight {
            get {
                return this.bandheightField;
            }
            set {
                this.bandheightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carbrand {
            // No list of allowed values is enforced here.
            get {
                return this.carbrandField;
            }
            set {
                this.carbrandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cablelength {
            // Length text with any unit included; no conversion happens.
            get {
                return this.cablelengthField;
            }
            set {
                this.cablelengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stitchsize {
            get {
                return this.stitchsizeField;
            }
            set {
                this.stitchsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmaintenanceproduct {
            // Stored as text; callers comparing it must match the document's exact spelling and
            // case.
            get {
                return this.typeofmaintenanceproductField;
            }
            set {
                this.typeofmaintenanceproductField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warninglabel {
            get {
                return this.warninglabelField;
            }
            set {
                this.warninglabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcarpaintrepair {
            get {
                return this.typeofcarpaintrepairField;
            }
            set {
                this.typeofcarpaintrepairField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string precautionarymeasures {
            // Long safety text is held whole in one string.
            get {
                return this.precautionarymeasuresField;
            }
            set {
                this.precautionarymeasuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightinkg {
            // The unit is only in the name. The string is returned as read, and nothing converts
            // it to or from weightingrams.
            get {
                return this.weightinkgField;
            }
            set {
                this.weightinkgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powersourceused {
            get {
                return this.powersourceusedField;
            }
            set {
                this.powersourceusedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string levelofenergyconsumption2021 {
            // The digits are part of the element name, so only <levelofenergyconsumption2021>
            // fills this. An element with a different suffix maps to no property and is skipped.
            get {
                return this.levelofenergyconsumption2021Field;
            }
            set {
                this.levelofenergyconsumption2021Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("e-mark", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emark {
            // The attribute maps the hyphenated element e-mark; without it the serializer would
            // expect <emark>.
            get {
                return this.emarkField;
            }
            set {
                this.emarkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofoutputs {
            // A count held as text; parse it before doing arithmetic.
            get {
                return this.numberofoutputsField;
            }
            set {
                this.numberofoutputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string knowncharacters {
            // Free text; any list of names stays one string.
            get {
                return this.knowncharactersField;
            }
            set {
                this.knowncharactersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string age {
            // Kept as text, so a range written in the document stays a string rather than being
            // split into numbers.
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batteriesrequired {
            // A flag-like text value; it is not converted to bool.
            get {
                return this.batteriesrequiredField;
            }
            set {
                this.batteriesrequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicycle {
            get {
                return this.typeofbicycleField;
            }
            set {
                this.typeofbicycleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mips {
            // Returned as stored; no meaning is applied to the value here.
            get {
                return this.mipsField;
            }
            set {
                this.mipsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflightsource {
            // Distinct from kindofflashlight and typeofcarlamp; each is its own element.
            get {
                return this.typeoflightsourceField;
            }
            set {
                this.typeoflightsourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofflashlight {
            get {
                return this.kindofflashlightField;
            }
            set {
                this.kindofflashlightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typestraps {
            get {
                return this.typestrapsField;
            }
            set {
                this.typestrapsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofbikes {
            // Count kept as text; an empty element gives "".
            get {
                return this.numberofbikesField;
            }
            set {
                this.numberofbikesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withseatbeltsystem {
            get {
                return this.withseatbeltsystemField;
            }
            set {
                this.withseatbeltsystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthincm {
            // The unit is only in the name: a value written in another unit is returned unchanged,
            // and nothing checks it against lengthincm or heightincm.
            get {
                return this.widthincmField;
            }
            set {
                this.widthincmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wattageperlightpoint {
            // Distinct from powerwatt and numberoflightpoints. The class does not multiply or
            // otherwise derive one of these from the others.
            get {
                return this.wattageperlightpointField;
            }
            set {
                this.wattageperlightpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflightpoints {
            // A count kept as a string; convert it before combining it with wattageperlightpoint.
            get {
                return this.numberoflightpointsField;
            }
            set {
                this.numberoflightpointsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lumen {
            // Numeric-looking text; parse it with a chosen culture if a number is needed.
            get {
                return this.lumenField;
            }
            set {
                this.lumenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightprotectionclass {
            get {
                return this.lightprotectionclassField;
            }
            set {
                this.lightprotectionclassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthincm {
            // Same handling as widthincm: text as read, with no conversion between units.
            get {
                return this.lengthincmField;
            }
            set {
                this.lengthincmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indoororoutdoor {
            get {
                return this.indoororoutdoorField;
            }
            set {
                this.indoororoutdoorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinglightbulb {
            // A yes/no style value held as text.
            get {
                return this.includinglightbulbField;
            }
            set {
                this.includinglightbulbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightincm {
            // Independent of the other dimension properties; each element sets only its own field.
            get {
                return this.heightincmField;
            }
            set {
                this.heightincmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fitting {
            get {
                return this.fittingField;
            }
            set {
                this.fittingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string energylevel {
            // Distinct from levelofenergyconsumption2021. The two are separate elements, and
            // neither fills the other.
            get {
                return this.energylevelField;
            }
            set {
                this.energylevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connectionvoltage {
            // Separate element from voltage; both can be present and hold different text.
            get {
                return this.connectionvoltageField;
            }
            set {
                this.connectionvoltageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustmentpossibilities {
            get {
                return this.adjustmentpossibilitiesField;
            }
            set {
                this.adjustmentpossibilitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inflatable {
            get {
                return this.inflatableField;
            }
            set {
                this.inflatableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string volumeinml {
            // The ml unit is only in the name; no conversion to or from volume happens.
            get {
                return this.volumeinmlField;
            }
            set {
                this.volumeinmlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fueltype {
            // Free text, passed through unchanged.
            get {
                return this.fueltypeField;
            }
            set {
                this.fueltypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string additivetype {
            get {
                return this.additivetypeField;
            }
            set {
                this.additivetypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcleaningcloth {
            get {
                return this.typeofcleaningclothField;
            }
            set {
                this.typeofcleaningclothField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spongetype {
            get {
                return this.spongetypeField;
            }
            set {
                this.spongetypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string especiallyforcar {
            // A flag-like value kept as a string.
            get {
                return this.especiallyforcarField;
            }
            set {
                this.especiallyforcarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string useintypecar {
            get {
                return this.useintypecarField;
            }
            set {
                this.useintypecarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofclosure {
            get {
                return this.typeofclosureField;
            }
            set {
                this.typeofclosureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withdimming {
            // A flag kept as text; comparing it with bool values requires an explicit conversion
            // by the caller.
            get {
                return this.withdimmingField;
            }
            set {
                this.withdimmingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string replaceablelamp {
            get {
                return this.replaceablelampField;
            }
            set {
                this.replaceablelampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightingcontrol {
            get {
                return this.lightingcontrolField;
            }
            set {
                this.lightingcontrolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthcorduntilstartlightbulbs {
            // Length text returned as read; it is not compared with cordlengthinmeters.
            get {
                return this.lengthcorduntilstartlightbulbsField;
            }
            set {
                this.lengthcorduntilstartlightbulbsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdecoration {
            get {
                return this.includingdecorationField;
            }
            set {
                this.includingdecorationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flashfunction {
            get {
                return this.flashfunctionField;
            }
            set {
                this.flashfunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string distancebetweenlightfixtures {
            // Distance text with any unit included; no parsing.
            get {
                return this.distancebetweenlightfixturesField;
            }
            set {
                this.distancebetweenlightfixturesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cordlengthinmeters {
            // The unit is only in the name and is not enforced; the string comes back exactly as
            // the document had it.
            get {
                return this.cordlengthinmetersField;
            }
            set {
                this.cordlengthinmetersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controlviamobileapp {
            get {
                return this.controlviamobileappField;
            }
            set {
                this.controlviamobileappField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string phonemodel {
            // Free text; several models in one element stay one string.
            get {
                return this.phonemodelField;
            }
            set {
                this.phonemodelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmodel {
            get {
                return this.typeofmodelField;
            }
            set {
                this.typeofmodelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string figure {
            get {
                return this.figureField;
            }
            set {
                this.figureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightingrams {
            // Independent of weightinkg. Nothing keeps the two consistent, so a record can hold
            // both, either or neither.
            get {
                return this.weightingramsField;
            }
            set {
                this.weightingramsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seasonalyear {
            // A year kept as text, so it is neither validated nor parsed into a date.
            get {
                return this.seasonalyearField;
            }
            set {
                this.seasonalyearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seasonalcollection {
            // Returned unchanged; it is not tied to seasonalyear.
            get {
                return this.seasonalcollectionField;
            }
            set {
                this.seasonalcollectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingheatingoption {
            get {
                return this.includingheatingoptionField;
            }
            set {
                this.includingheatingoptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofairfreshener {
            get {
                return this.typeofairfreshenerField;
            }
            set {
                this.typeofairfreshenerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warrantyvaliditytime {
            // Duration text, not a TimeSpan; any unit inside the string is left for the caller to
            // interpret.
            get {
                return this.warrantyvaliditytimeField;
            }
            set {
                this.warrantyvaliditytimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string viewdirectionchild {
            get {
                return this.viewdirectionchildField;
            }
            set {
                this.viewdirectionchildField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleepfunction {
            // Like every property here, a plain field read with no locking. An instance written
            // from several threads needs synchronisation outside this class.
            get {
                return this.sleepfunctionField;
            }
            set {
                // The last value written is what a later serialization emits as <sleepfunction>. A
                // null here leaves the element out of the output.
                this.sleepfunctionField = value;
            }
        }
    }
}
