/*
 * Maps one product record's optional attributes to and from XML through XmlSerializer. Each public
 * string property wraps a backing field named after it with a Field suffix. Each property is bound
 * by XmlElementAttribute to a child element that carries no namespace qualification. On
 * deserialization each setter receives the element's text, and on serialization each getter
 * supplies it, so values pass through as strings that are never parsed, trimmed or checked. No
 * property reads or changes another, and no call order is required.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    using System.Xml.Serialization;
    
    
    public partial class ArrayOfProductsProductProductsProduct {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telescopeoptions {
            // Returns null when the input had no telescopeoptions element, and an empty string
            // when the element was present but empty, so callers can tell the two cases apart.
            get {
                return this.telescopeoptionsField;
            }
            // The attribute names no element, so the XML element name is the property name itself;
            // renaming the property changes which element is read and written.
            set {
                this.telescopeoptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withdetachablehood {
            // Kept as text rather than bool, so content such as "yes" deserializes without error,
            // whereas a bool property would throw on anything XmlSerializer cannot read as a
            // boolean.
            get {
                return this.withdetachablehoodField;
            }
            // Independent of detachablehood further down; assigning one never changes the other,
            // and both can be present in the same record.
            set {
                this.withdetachablehoodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pop-up", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string popup {
            // The explicit name in the attribute binds this property to the hyphenated element:
            // <pop-up>yes</pop-up> sets popup to "yes", while an element spelled popup would not
            // match and leaves it null.
            get {
                return this.popupField;
            }
            // Because the element name lives in the attribute, renaming this property leaves the
            // XML it reads and writes unchanged.
            set {
                this.popupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflensesincluded {
            // Holds the count as text: an element containing 3 yields "3", and non-numeric content
            // is accepted as well, so any arithmetic must parse the value and handle failure
            // itself.
            get {
                return this.numberoflensesincludedField;
            }
            // No range check is made, so zero, negative or empty values are stored exactly as
            // written.
            set {
                this.numberoflensesincludedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingcrosstable {
            // Null here means the element was absent; on serialization a null string is left out
            // of the output rather than written as an empty element.
            get {
                return this.includingcrosstableField;
            }
            // Assigning an empty string instead of null makes serialization emit an empty
            // includingcrosstable element.
            set {
                this.includingcrosstableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string abilitytoconnectcamera {
            // XmlSerializer maps only public properties it can both read and write, so removing
            // this getter or the setter would stop the element from being mapped at all.
            get {
                return this.abilitytoconnectcameraField;
            }
            // Characters such as & or < are escaped by the serializer on output and restored on
            // input, so the stored value is the plain unescaped text.
            set {
                this.abilitytoconnectcameraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationmicroscope {
            // Separate from typemicroscope below; nothing keeps the two microscope values
            // consistent with each other.
            get {
                return this.applicationmicroscopeField;
            }
            // Whatever is assigned here is what gets serialized; there is no default value.
            set {
                this.applicationmicroscopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typemicroscope {
            // Returns the raw element text, so comparisons against it are case-sensitive unless
            // the caller handles case.
            get {
                return this.typemicroscopeField;
            }
            set {
                this.typemicroscopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftelescopeaccessoire {
            // The element name matches the property letter for letter, so only an element spelled
            // typeoftelescopeaccessoire binds here.
            get {
                return this.typeoftelescopeaccessoireField;
            }
            // Accepts any string, including null, which clears the value and drops the element
            // from later output.
            set {
                this.typeoftelescopeaccessoireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameteraperture {
            // A measurement kept as text, so units stay inside the value: "70 mm" is stored as is,
            // and comparing apertures requires parsing by the caller.
            get {
                return this.diameterapertureField;
            }
            set {
                this.diameterapertureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmicroscopeaccessoire {
            // Distinct from typeoftelescopeaccessoire above; a record can carry either, both or
            // neither.
            get {
                return this.typeofmicroscopeaccessoireField;
            }
            set {
                this.typeofmicroscopeaccessoireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionssocks {
            // Unqualified means the element is expected in no namespace, so if a default namespace
            // in the input applies to this child, it will not match and the property stays null.
            get {
                return this.optionssocksField;
            }
            // Stored unchanged; any list of options inside the text stays one string and is not
            // split.
            set {
                this.optionssocksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moistureabsorbent {
            // A yes/no style attribute held as free text, so "yes", "Yes" and "1" remain different
            // values.
            get {
                return this.moistureabsorbentField;
            }
            set {
                this.moistureabsorbentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medical {
            // Null when the element is missing from the record; callers should check for null
            // before using the text.
            get {
                return this.medicalField;
            }
            set {
                this.medicalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcoolingtechnique {
            // Independent of kindofcoolbox and kindofcoolboxconnection; none of the three is
            // derived from another.
            get {
                return this.kindofcoolingtechniqueField;
            }
            set {
                this.kindofcoolingtechniqueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcoolbox {
            // Returns exactly what was deserialized or last assigned.
            get {
                return this.kindofcoolboxField;
            }
            set {
                this.kindofcoolboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string solarenergy {
            // No boolean conversion happens here; the text decides its meaning for whoever reads
            // it.
            get {
                return this.solarenergyField;
            }
            set {
                this.solarenergyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withventopenings {
            // Each read goes straight to the backing field, so a value set here is seen by the
            // very next read.
            get {
                return this.withventopeningsField;
            }
            set {
                this.withventopeningsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stretch {
            // Free text, so a percentage such as "5%" keeps its percent sign.
            get {
                return this.stretchField;
            }
            set {
                this.stretchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialouterlayerglove {
            // Glove outer-layer material; kept separate from the ski jacket outer-layer material
            // further down.
            get {
                return this.materialouterlayergloveField;
            }
            set {
                this.materialouterlayergloveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofskigloves {
            // Separate from typeofglove further down; the two elements map to different fields.
            get {
                return this.typeofskiglovesField;
            }
            set {
                this.typeofskiglovesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insoletype {
            // The value is stored verbatim, with no mapping to a fixed set of insole types.
            get {
                return this.insoletypeField;
            }
            set {
                this.insoletypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fitwintercoat {
            // Unqualified form applies here as for every property in this class: the element is
            // matched by local name in no namespace.
            get {
                return this.fitwintercoatField;
            }
            set {
                this.fitwintercoatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closurewintercoat {
            // Null and empty string are both possible results and mean different things: missing
            // element versus empty element.
            get {
                return this.closurewintercoatField;
            }
            set {
                this.closurewintercoatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialouterlayerskijacket {
            // No validation is done, so material names in any language or format are accepted.
            get {
                return this.materialouterlayerskijacketField;
            }
            set {
                this.materialouterlayerskijacketField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string liningwintercoat {
            // Returns the backing field directly, with no fallback value when it is null.
            get {
                return this.liningwintercoatField;
            }
            set {
                this.liningwintercoatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skipassholder {
            // Held as text, so a yes/no answer is not normalized.
            get {
                return this.skipassholderField;
            }
            set {
                this.skipassholderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withinnersleeve {
            // Assigning null removes this element from the next serialization.
            get {
                return this.withinnersleeveField;
            }
            set {
                this.withinnersleeveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withthumbhole {
            // Name-based binding: the element must be spelled withthumbhole exactly, in lower
            // case.
            get {
                return this.withthumbholeField;
            }
            set {
                this.withthumbholeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("snow-catcher", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string snowcatcher {
            // The attribute maps this to the hyphenated snow-catcher element; the C# name drops
            // the hyphen because C# identifiers cannot contain one.
            get {
                return this.snowcatcherField;
            }
            // Renaming this property does not change the element name, which is fixed by the
            // attribute.
            set {
                this.snowcatcherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detachablehood {
            // Counterpart to withdetachablehood above; the two are read from different elements
            // and can hold conflicting text.
            get {
                return this.detachablehoodField;
            }
            set {
                this.detachablehoodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typewintercoat {
            // Returned as stored; no default is substituted when the element is missing.
            get {
                return this.typewintercoatField;
            }
            set {
                this.typewintercoatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string level {
            // A short generic name, but it binds only to an element named exactly level under this
            // product element.
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stuffingmaterialclothing {
            // Stored as plain text, so several materials in one value stay in one string.
            get {
                return this.stuffingmaterialclothingField;
            }
            set {
                this.stuffingmaterialclothingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string technology {
            // Free text; no enumeration restricts which technologies may appear.
            get {
                return this.technologyField;
            }
            set {
                this.technologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsleeve {
            // Value passes through unchanged in both directions.
            get {
                return this.typeofsleeveField;
            }
            set {
                this.typeofsleeveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string forprofessionaluse {
            // Kept as text rather than bool, so values that are not valid XML booleans still
            // deserialize.
            get {
                return this.forprofessionaluseField;
            }
            set {
                this.forprofessionaluseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string steeltype {
            // Steel type is stored unchanged, with no lookup or code conversion.
            get {
                return this.steeltypeField;
            }
            set {
                this.steeltypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bladeshape {
            // Returned verbatim; case and spelling come straight from the source element.
            get {
                return this.bladeshapeField;
            }
            set {
                this.bladeshapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bladethickness {
            // A measurement as text, so "3 mm" and "3" are different stored values, and numeric
            // comparison needs parsing.
            get {
                return this.bladethicknessField;
            }
            set {
                this.bladethicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardnesssteel {
            // The element name keeps the triple s of the property name, so only hardnesssteel
            // binds here.
            get {
                return this.hardnesssteelField;
            }
            set {
                this.hardnesssteelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightblade {
            // Like the other blade dimensions, kept as text including any unit.
            get {
                return this.heightbladeField;
            }
            set {
                this.heightbladeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthblade {
            // Independent of heightblade; nothing checks that the dimensions are consistent.
            get {
                return this.lengthbladeField;
            }
            set {
                this.lengthbladeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cut {
            // Separate from typeofcut below; each binds to its own element.
            get {
                return this.cutField;
            }
            set {
                this.cutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcut {
            // Free text with no fixed set of cut types.
            get {
                return this.typeofcutField;
            }
            set {
                this.typeofcutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsheath {
            // Yes/no style value kept as text, so no boolean parsing can fail here.
            get {
                return this.includingsheathField;
            }
            set {
                this.includingsheathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthknifehandle {
            // Handle length is a string, so units remain part of the value.
            get {
                return this.lengthknifehandleField;
            }
            set {
                this.lengthknifehandleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialknifehandle {
            // Handle material, separate from materialblade below.
            get {
                return this.materialknifehandleField;
            }
            set {
                this.materialknifehandleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialblade {
            // Returns the stored text; null if the element was absent.
            get {
                return this.materialbladeField;
            }
            set {
                this.materialbladeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialflights {
            // No validation; any text becomes the value.
            get {
                return this.materialflightsField;
            }
            set {
                this.materialflightsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string byfoot {
            // Read and written as one unit of text with no processing.
            get {
                return this.byfootField;
            }
            set {
                this.byfootField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headcircumferenceskihelm {
            // A circumference as text: "56-58 cm" would be kept as a range string, not split into
            // numbers.
            get {
                return this.headcircumferenceskihelmField;
            }
            set {
                this.headcircumferenceskihelmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingaudioconnection {
            // Returned as stored; a caller wanting a boolean must interpret the text.
            get {
                return this.includingaudioconnectionField;
            }
            set {
                this.includingaudioconnectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typehat {
            // Free text; the setter accepts null to clear the value.
            get {
                return this.typehatField;
            }
            set {
                this.typehatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("a-gps", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agps {
            // The attribute binds this property to the hyphenated a-gps element; an element named
            // agps would not match.
            get {
                return this.agpsField;
            }
            // The element name comes from the attribute, so this property can be renamed without
            // changing the XML.
            set {
                this.agpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcardslots {
            // A count kept as text; "2" must be parsed before it can be used as a number.
            get {
                return this.numberofcardslotsField;
            }
            set {
                this.numberofcardslotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dual-sim", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dualsim {
            // Bound to the hyphenated dual-sim element through the attribute's explicit name.
            get {
                return this.dualsimField;
            }
            // Stores the value unchanged; no yes/no normalization.
            set {
                this.dualsimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flash {
            // Text value; its meaning is left to the caller.
            get {
                return this.flashField;
            }
            set {
                this.flashField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingfrontcamera {
            // Separate element from flash above; the two are not linked.
            get {
                return this.includingfrontcameraField;
            }
            set {
                this.includingfrontcameraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingemergencybutton {
            // Kept as string, so text that is not a valid boolean still loads without error.
            get {
                return this.includingemergencybuttonField;
            }
            set {
                this.includingemergencybuttonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsim {
            // Null when the element was missing from the input.
            get {
                return this.includingsimField;
            }
            set {
                this.includingsimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string communicationstandard {
            // Free text, so lists of standards stay in one string.
            get {
                return this.communicationstandardField;
            }
            set {
                this.communicationstandardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operatingsystem {
            // Stored verbatim with no version parsing.
            get {
                return this.operatingsystemField;
            }
            set {
                this.operatingsystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string storagecapacity {
            // A capacity as text: "64 GB" keeps its unit, so sorting by capacity requires parsing.
            get {
                return this.storagecapacityField;
            }
            set {
                this.storagecapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unlocked {
            // Yes/no style value held as text.
            get {
                return this.unlockedField;
            }
            set {
                this.unlockedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesim {
            // Separate from includingsim above; each maps its own element.
            get {
                return this.typesimField;
            }
            set {
                this.typesimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typehandling {
            // Returned as stored.
            get {
                return this.typehandlingField;
            }
            set {
                this.typehandlingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wifi {
            // The element must be named wifi exactly; other spellings will not bind.
            get {
                return this.wifiField;
            }
            set {
                this.wifiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shockresitance {
            // The element name follows the property's spelling exactly, so only shockresitance
            // binds here.
            get {
                return this.shockresitanceField;
            }
            set {
                this.shockresitanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesweater {
            // Free text; no fixed list of sweater types is enforced.
            get {
                return this.typesweaterField;
            }
            set {
                this.typesweaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string volumeofpack {
            // A volume as text, with its unit kept inside the value.
            get {
                return this.volumeofpackField;
            }
            set {
                this.volumeofpackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsole {
            // Stored unchanged.
            get {
                return this.typeofsoleField;
            }
            set {
                this.typeofsoleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofglove {
            // Separate from typeofskigloves; the two are independent elements.
            get {
                return this.typeofgloveField;
            }
            set {
                this.typeofgloveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rotatable360degrees {
            // Digits are allowed in the element name, so the element is named rotatable360degrees
            // exactly.
            get {
                return this.rotatable360degreesField;
            }
            set {
                this.rotatable360degreesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpicturebutton {
            // Text value with no boolean conversion.
            get {
                return this.includingpicturebuttonField;
            }
            set {
                this.includingpicturebuttonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withwriststrap {
            // Null clears the value and omits the element from output.
            get {
                return this.withwriststrapField;
            }
            set {
                this.withwriststrapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumadjustablelength {
            // A length as text; any parsing into numbers happens elsewhere.
            get {
                return this.maximumadjustablelengthField;
            }
            set {
                this.maximumadjustablelengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withvacuumsuction {
            // Returned directly from the backing field.
            get {
                return this.withvacuumsuctionField;
            }
            set {
                this.withvacuumsuctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcoolboxconnection {
            // Independent of kindofcoolbox; setting one leaves the other unchanged.
            get {
                return this.kindofcoolboxconnectionField;
            }
            set {
                this.kindofcoolboxconnectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofbelt {
            // Free text.
            get {
                return this.kindofbeltField;
            }
            set {
                this.kindofbeltField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string beltwidth {
            // A width stored as text, unit included.
            get {
                return this.beltwidthField;
            }
            set {
                this.beltwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cuffsize {
            // A size held as text, so ranges such as "S-M" are kept as written.
            get {
                return this.cuffsizeField;
            }
            set {
                this.cuffsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofknife {
            // Stored unchanged; not checked against any knife type list.
            get {
                return this.suitablefortypeofknifeField;
            }
            set {
                this.suitablefortypeofknifeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string runningjacketmaterial {
            // Material description passed through as text.
            get {
                return this.runningjacketmaterialField;
            }
            set {
                this.runningjacketmaterialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withdetachablestrap {
            // Yes/no style value held as a string.
            get {
                return this.withdetachablestrapField;
            }
            set {
                this.withdetachablestrapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withrfidtechnology {
            // Kept as text rather than bool, so unexpected values still load.
            get {
                return this.withrfidtechnologyField;
            }
            set {
                this.withrfidtechnologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelwallet {
            // Returned as stored.
            get {
                return this.modelwalletField;
            }
            set {
                this.modelwalletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialtent {
            // Tent material as free text.
            get {
                return this.materialtentField;
            }
            set {
                this.materialtentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withremovablesides {
            // Null when the element is absent.
            get {
                return this.withremovablesidesField;
            }
            set {
                this.withremovablesidesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialgoggles {
            // Stored verbatim.
            get {
                return this.materialgogglesField;
            }
            set {
                this.materialgogglesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialparasolecanvas {
            // The element name matches the property exactly, so only materialparasolecanvas binds
            // here.
            get {
                return this.materialparasolecanvasField;
            }
            set {
                this.materialparasolecanvasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialparasolepole {
            // Independent of the canvas material above.
            get {
                return this.materialparasolepoleField;
            }
            set {
                this.materialparasolepoleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsparasolepole {
            // Free text; options are not split into a list.
            get {
                return this.optionsparasolepoleField;
            }
            set {
                this.optionsparasolepoleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withcompartments {
            // Yes/no style value kept as text.
            get {
                return this.withcompartmentsField;
            }
            set {
                this.withcompartmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("led-indicator", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ledindicator {
            // Bound to the hyphenated led-indicator element through the attribute's explicit name.
            get {
                return this.ledindicatorField;
            }
            // Renaming this property does not affect the XML element name.
            set {
                this.ledindicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string backventilation {
            // Returned unchanged.
            get {
                return this.backventilationField;
            }
            set {
                this.backventilationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablebackpiece {
            // Stored as text.
            get {
                return this.adjustablebackpieceField;
            }
            set {
                this.adjustablebackpieceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingstoragecase {
            // Yes/no style value held as a string.
            get {
                return this.includingstoragecaseField;
            }
            set {
                this.includingstoragecaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdustcap {
            // Null clears the value and the element is then omitted.
            get {
                return this.includingdustcapField;
            }
            set {
                this.includingdustcapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withfineandcoarseadjustment {
            // Text value with no boolean parsing.
            get {
                return this.withfineandcoarseadjustmentField;
            }
            set {
                this.withfineandcoarseadjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suppliedmicroscopeaccessories {
            // A list of accessories stays one string and is not split.
            get {
                return this.suppliedmicroscopeaccessoriesField;
            }
            set {
                this.suppliedmicroscopeaccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string digital {
            // Free text; it is not converted to bool.
            get {
                return this.digitalField;
            }
            set {
                this.digitalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofexternalmemory {
            // Stored verbatim.
            get {
                return this.typeofexternalmemoryField;
            }
            set {
                this.typeofexternalmemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofmegapixels {
            // A count kept as text: "12" must be parsed before any numeric use.
            get {
                return this.numberofmegapixelsField;
            }
            set {
                this.numberofmegapixelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string videoresolution {
            // A resolution as text, so a value like "1080p" stays as written.
            get {
                return this.videoresolutionField;
            }
            set {
                this.videoresolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thicknessresistanceband {
            // A thickness as text with its unit kept inside.
            get {
                return this.thicknessresistancebandField;
            }
            set {
                this.thicknessresistancebandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforgoproaccessories {
            // Yes/no style value as a string.
            get {
                return this.suitableforgoproaccessoriesField;
            }
            set {
                this.suitableforgoproaccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string microphoneconnection {
            // Returned as stored.
            get {
                return this.microphoneconnectionField;
            }
            set {
                this.microphoneconnectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vloggingcamera {
            // Text value.
            get {
                return this.vloggingcameraField;
            }
            set {
                this.vloggingcameraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rotatablescreen {
            // Null when the element was missing.
            get {
                return this.rotatablescreenField;
            }
            set {
                this.rotatablescreenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofscreens {
            // A count kept as text, with no check that it is a number.
            get {
                return this.numberofscreensField;
            }
            set {
                this.numberofscreensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string slowmotion {
            // Stored unchanged.
            get {
                return this.slowmotionField;
            }
            set {
                this.slowmotionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablebattery {
            // Yes/no style value as text.
            get {
                return this.removablebatteryField;
            }
            set {
                this.removablebatteryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string photofeature {
            // Free text.
            get {
                return this.photofeatureField;
            }
            set {
                this.photofeatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string timelapsefunction {
            // Stored verbatim.
            get {
                return this.timelapsefunctionField;
            }
            set {
                this.timelapsefunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imagestabilization {
            // Returned as stored; no boolean conversion.
            get {
                return this.imagestabilizationField;
            }
            set {
                this.imagestabilizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deliveredas {
            // Free text describing the delivered form.
            get {
                return this.deliveredasField;
            }
            set {
                this.deliveredasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofnumber {
            // Separate from kindofletter; each maps its own element.
            get {
                return this.kindofnumberField;
            }
            set {
                this.kindofnumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofletter {
            // Stored unchanged.
            get {
                return this.kindofletterField;
            }
            set {
                this.kindofletterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofballoon {
            // Free text.
            get {
                return this.kindofballoonField;
            }
            set {
                this.kindofballoonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpony {
            // Yes/no style value held as a string.
            get {
                return this.includingponyField;
            }
            set {
                this.includingponyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hairwig {
            // Separate from hairlength and hairmodel below; no property derives from another.
            get {
                return this.hairwigField;
            }
            set {
                this.hairwigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hairlength {
            // A length as text; units or categories are kept as written.
            get {
                return this.hairlengthField;
            }
            set {
                this.hairlengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hairmodel {
            // Returned as stored.
            get {
                return this.hairmodelField;
            }
            set {
                this.hairmodelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdressupheadgear {
            // Separate from kindofdressupclothing; each binds its own element.
            get {
                return this.kindofdressupheadgearField;
            }
            set {
                this.kindofdressupheadgearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdressupclothing {
            // Free text.
            get {
                return this.kindofdressupclothingField;
            }
            set {
                this.kindofdressupclothingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dressupas {
            // Null when the element was absent; assigning null omits it on the next serialization.
            get {
                return this.dressupasField;
            }
            set {
                this.dressupasField = value;
            }
        }
    }
}
