/*
 * Maps a long run of child elements of a product record onto string properties of the partial
 * class ArrayOfProductsProductProductsProduct, so that XmlSerializer can fill them when reading
 * and emit them when writing. Each property passes its value straight through: the getter returns
 * its backing field and the setter stores the incoming value unchanged, with no parsing, trimming,
 * validation or change notice. Every property carries XmlElementAttribute with an unqualified
 * form, so its element is matched by local name in no namespace. The element name is the property
 * name, except for two properties whose XML names contain a hyphen and so are given explicitly.
 * Because every value stays text, any reading of sizes, counts or yes/no flags as numbers or
 * booleans is left to the code that uses these properties.
 */
using System.Windows.Forms;
namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// No name is passed to the attribute, so the element name is the property name letter for
        /// letter. Renaming includeshandlebarplugs would also rename the XML element, and documents
        /// that carry &lt;includeshandlebarplugs&gt; would then no longer fill this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includeshandlebarplugs {
            // Returns the stored text as it is. After a record without this element has been
            // deserialized, and nothing has assigned the property since, the backing field still
            // holds its default of null.
            get {
                return this.includeshandlebarplugsField;
            }
            // Stores the value with no check. When the object is serialized, a null here makes
            // XmlSerializer leave the element out entirely, while an empty string writes an empty
            // <includeshandlebarplugs /> element, so null and "" give different output.
            set {
                this.includeshandlebarplugsField = value;
            }
        }
        
        /// <summary>
        /// The property is kept as a string even though its content reads like a measurement.
        /// &lt;innerdiameter&gt;28 mm&lt;/innerdiameter&gt; leaves innerdiameter equal to "28 mm",
        /// unit included, and nothing here converts the value or checks its range.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string innerdiameter {
            get {
                return this.innerdiameterField;
            }
            set {
                // Number-like strings are not normalized when assigned. "28", "28 mm" and "28mm"
                // remain three distinct values and are written back out exactly as given.
                this.innerdiameterField = value;
            }
        }
        
        /// <summary>
        /// Form=Unqualified means this element must sit in no namespace. If an incoming document
        /// declares a default namespace that its product children inherit, &lt;handlelength&gt; is
        /// not matched and the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handlelength {
            get {
                return this.handlelengthField;
            }
            set {
                this.handlelengthField = value;
            }
        }
        
        /// <summary>
        /// Element matching is case-sensitive. &lt;PerPieceSet&gt; or &lt;perPieceSet&gt; in the
        /// input does not reach this property, and only the exact lowercase spelling perpieceset
        /// does.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string perpieceset {
            get {
                return this.perpiecesetField;
            }
            set {
                this.perpiecesetField = value;
            }
        }
        
        /// <summary>
        /// The setter does not restrict the content to any fixed set of words, so whatever text the
        /// document holds for this element is accepted and kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ergonomically {
            get {
                return this.ergonomicallyField;
            }
            set {
                this.ergonomicallyField = value;
            }
        }
        
        /// <summary>
        /// A list-like value such as "front, rear" is held only as one piece of text. Splitting it
        /// into items, if that is needed, is up to the code that reads typeofchainguards.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofchainguards {
            get {
                return this.typeofchainguardsField;
            }
            set {
                this.typeofchainguardsField = value;
            }
        }
        
        /// <summary>
        /// Flag-like data stays as text. "yes", "Yes", "true" and "1" are four different values
        /// here, and an empty element gives "" rather than false, so any yes/no test has to be
        /// written by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withpressuregauge {
            get {
                return this.withpressuregaugeField;
            }
            set {
                this.withpressuregaugeField = value;
            }
        }
        
        /// <summary>
        /// &lt;maxpressure&gt;8 bar&lt;/maxpressure&gt; yields "8 bar". To use it as a number, the
        /// caller must strip the unit and parse the rest, and that parse can fail on values the XML
        /// still allows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxpressure {
            get {
                return this.maxpressureField;
            }
            set {
                this.maxpressureField = value;
            }
        }
        
        /// <summary>
        /// Counts are text too, so sorting records by numberofteeth compares characters, not
        /// amounts. "110" sorts before "32" because '1' comes before '3'.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofteeth {
            get {
                return this.numberofteethField;
            }
            set {
                this.numberofteethField = value;
            }
        }
        
        /// <summary>
        /// Sizes written with fractions or inch marks pass through unchanged, because the setter
        /// does no parsing. A value such as 1 1/8" is stored exactly as it appears in the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string steeringheadsize {
            get {
                return this.steeringheadsizeField;
            }
            set {
                this.steeringheadsizeField = value;
            }
        }
        
        /// <summary>
        /// The property takes part in XmlSerializer output only because it is public and has both a
        /// getter and a setter. A property without a public setter would not be read or written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mudguardrods {
            get {
                return this.mudguardrodsField;
            }
            set {
                this.mudguardrodsField = value;
            }
        }
        
        /// <summary>
        /// XML escaping is undone on reading and redone on writing. &lt;typeofrearseat&gt;A
        /// &amp;amp; B&lt;/typeofrearseat&gt; is stored as "A &amp; B", and serializing writes the
        /// ampersand escaped again, so callers always work with the unescaped text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofrearseat {
            get {
                return this.typeofrearseatField;
            }
            set {
                this.typeofrearseatField = value;
            }
        }
        
        /// <summary>
        /// Text split over several lines comes back with line breaks as "\n", because XML parsing
        /// normalizes line endings. A value set in code with "\r\n" can therefore differ from the
        /// same value after a save and load.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthofseatpost {
            get {
                return this.lengthofseatpostField;
            }
            set {
                this.lengthofseatpostField = value;
            }
        }
        
        /// <summary>
        /// Content wrapped in a CDATA section is read into this string just like plain text. The
        /// stored value keeps no trace of which form the document used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suspensionseatpost {
            get {
                return this.suspensionseatpostField;
            }
            set {
                this.suspensionseatpostField = value;
            }
        }
        
        /// <summary>
        /// sizeofsteertube is independent of the other steering fields such as steeringheadsize and
        /// lengthsteerer. Setting one never changes or checks the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizeofsteertube {
            get {
                return this.sizeofsteertubeField;
            }
            set {
                this.sizeofsteertubeField = value;
            }
        }
        
        /// <summary>
        /// frontsuspensionfork, suspensionseatpost and the later suspension are three separate
        /// elements. A record may carry any mix of them with no consistency enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frontsuspensionfork {
            get {
                return this.frontsuspensionforkField;
            }
            set {
                this.frontsuspensionforkField = value;
            }
        }
        
        /// <summary>
        /// Values for suspensionexcursion such as "100 mm" or "100" are both accepted. Callers
        /// comparing travel values must bring them to one format themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suspensionexcursion {
            get {
                return this.suspensionexcursionField;
            }
            set {
                this.suspensionexcursionField = value;
            }
        }
        
        /// <summary>
        /// An empty element &lt;braketype/&gt; sets the property to "", not null. Code that tests
        /// only for null will treat such a record as having a value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string braketype {
            get {
                return this.braketypeField;
            }
            set {
                this.braketypeField = value;
            }
        }
        
        /// <summary>
        /// The getter never returns a default substitute. If lengthsteerer was absent in the
        /// source, callers get null and must guard before calling string methods on it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthsteerer {
            get {
                return this.lengthsteererField;
            }
            set {
                this.lengthsteererField = value;
            }
        }
        
        /// <summary>
        /// lengthwire stays text, so "1,5 m" and "1.5 m" are both kept as given. No
        /// culture-specific number parsing takes place here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthwire {
            get {
                return this.lengthwireField;
            }
            set {
                this.lengthwireField = value;
            }
        }
        
        /// <summary>
        /// stem, stemdiameter, lengthstem and handlebarstemangle are separate elements with no
        /// linkage. A stem description can coexist with an empty diameter or length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stem {
            get {
                return this.stemField;
            }
            set {
                this.stemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stemdiameter {
            // Reads back exactly what the last assignment or deserialization stored. There is no
            // caching or derived value behind this getter.
            get {
                return this.stemdiameterField;
            }
            set {
                this.stemdiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthstem {
            get {
                return this.lengthstemField;
            }
            set {
                this.lengthstemField = value;
            }
        }
        
        /// <summary>
        /// An angle given as "7°" is stored with its degree sign. Because XML text is Unicode, the
        /// sign survives a read and write cycle unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handlebarstemangle {
            get {
                return this.handlebarstemangleField;
            }
            set {
                this.handlebarstemangleField = value;
            }
        }
        
        /// <summary>
        /// "0", "" and a missing element are three distinct states for numberofchainrings: the text
        /// "0", an empty string and null. Callers that need a count must decide how to treat each.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofchainrings {
            get {
                return this.numberofchainringsField;
            }
            set {
                this.numberofchainringsField = value;
            }
        }
        
        /// <summary>
        /// attachments is a single string, not a collection. Repeating items inside the element
        /// have to be kept in one text value by the document itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <summary>
        /// stitchspacing accepts any text, including values that contain markup characters. Those
        /// characters are escaped on output so that the XML stays well-formed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stitchspacing {
            get {
                return this.stitchspacingField;
            }
            set {
                this.stitchspacingField = value;
            }
        }
        
        /// <summary>
        /// Matching uses the full name typeofcompressoraccessory. A shortened or differently cased
        /// element such as &lt;TypeOfCompressorAccessory&gt; is not recognized and leaves this
        /// property at null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcompressoraccessory {
            get {
                return this.typeofcompressoraccessoryField;
            }
            set {
                this.typeofcompressoraccessoryField = value;
            }
        }
        
        /// <summary>
        /// typeofgrip is filled only from an element of exactly this name. An attribute named
        /// typeofgrip on the product element would not reach it, because the member is mapped as an
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgrip {
            get {
                return this.typeofgripField;
            }
            set {
                this.typeofgripField = value;
            }
        }
        
        /// <summary>
        /// The hyphen in "suitablefore-bikes" cannot appear in a C# identifier, so the attribute
        /// names the element while the property drops the hyphen.
        /// &lt;suitablefore-bikes&gt;yes&lt;/suitablefore-bikes&gt; fills suitableforebikes with
        /// "yes", and an element spelled &lt;suitableforebikes&gt; would not match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("suitablefore-bikes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforebikes {
            get {
                // The getter hides the hyphenated XML name. Code refers to suitableforebikes,
                // while documents and any XPath queries over them must use suitablefore-bikes.
                return this.suitableforebikesField;
            }
            set {
                this.suitableforebikesField = value;
            }
        }
        
        /// <summary>
        /// pannierposition and panniertype are filled independently. A document may supply one
        /// without the other, leaving the missing one at null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pannierposition {
            get {
                return this.pannierpositionField;
            }
            set {
                this.pannierpositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string panniertype {
            get {
                return this.panniertypeField;
            }
            set {
                this.panniertypeField = value;
            }
        }
        
        /// <summary>
        /// includingraincover holds the flag text as written. An answer in another language, for
        /// example, is kept as it is, since no vocabulary is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingraincover {
            get {
                return this.includingraincoverField;
            }
            set {
                this.includingraincoverField = value;
            }
        }
        
        /// <summary>
        /// lightingtype can hold a combined description as one string, for example "LED, battery".
        /// Nothing here separates the parts.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightingtype {
            get {
                return this.lightingtypeField;
            }
            set {
                this.lightingtypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string confirmationposition {
            get {
                return this.confirmationpositionField;
            }
            set {
                this.confirmationpositionField = value;
            }
        }
        
        /// <summary>
        /// boltdistance keeps its unit inside the text if the source gives one. Two records with
        /// "130 mm" and "130" must be reconciled by the reader before comparison.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string boltdistance {
            get {
                return this.boltdistanceField;
            }
            set {
                this.boltdistanceField = value;
            }
        }
        
        /// <summary>
        /// cranklength and crankdepth are independent text fields. No relation between them is
        /// checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cranklength {
            get {
                return this.cranklengthField;
            }
            set {
                this.cranklengthField = value;
            }
        }
        
        /// <summary>
        /// numberofholes is a string, so "32" and "032" are different values even though both read
        /// as the same count.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofholes {
            get {
                return this.numberofholesField;
            }
            set {
                this.numberofholesField = value;
            }
        }
        
        /// <summary>
        /// outerdiameter is not compared with innerdiameter. A record whose outer value is smaller
        /// than its inner value is accepted unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string outerdiameter {
            get {
                return this.outerdiameterField;
            }
            set {
                this.outerdiameterField = value;
            }
        }
        
        /// <summary>
        /// numberofbullets follows the same string rule as the other counts: arithmetic on it needs
        /// parsing by the caller first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofbullets {
            get {
                return this.numberofbulletsField;
            }
            set {
                this.numberofbulletsField = value;
            }
        }
        
        /// <summary>
        /// maximumrange may contain a unit and a range such as "20-30 m", kept as one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumrange {
            get {
                return this.maximumrangeField;
            }
            set {
                this.maximumrangeField = value;
            }
        }
        
        /// <summary>
        /// numberofincludedbatteries set to null makes serialization omit the element, while "0"
        /// writes &lt;numberofincludedbatteries&gt;0&lt;/numberofincludedbatteries&gt;. The two are
        /// not the same in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofincludedbatteries {
            get {
                return this.numberofincludedbatteriesField;
            }
            set {
                this.numberofincludedbatteriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingbrakecables {
            get {
                return this.includingbrakecablesField;
            }
            set {
                this.includingbrakecablesField = value;
            }
        }
        
        /// <summary>
        /// closure and closureofleg further down are distinct elements. Filling one does not affect
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closure {
            get {
                return this.closureField;
            }
            set {
                this.closureField = value;
            }
        }
        
        /// <summary>
        /// thicknessbikelock is independent of typeoflock. Both may be present, absent or empty in
        /// any combination.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thicknessbikelock {
            get {
                return this.thicknessbikelockField;
            }
            set {
                this.thicknessbikelockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflock {
            get {
                return this.typeoflockField;
            }
            set {
                this.typeoflockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string crankdepth {
            get {
                return this.crankdepthField;
            }
            set {
                this.crankdepthField = value;
            }
        }
        
        /// <summary>
        /// transmission is stored as free text. A gear count and a system name in one value, such
        /// as "3x10", stay together unparsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transmission {
            get {
                return this.transmissionField;
            }
            set {
                this.transmissionField = value;
            }
        }
        
        /// <summary>
        /// luggagerackwidth follows the measurement pattern used throughout: the text is kept
        /// verbatim, with no unit conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string luggagerackwidth {
            get {
                return this.luggagerackwidthField;
            }
            set {
                this.luggagerackwidthField = value;
            }
        }
        
        /// <summary>
        /// withlaptopsection and withextrafrontpocket are separate flag strings. Each one stays
        /// null unless its own element appears.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withlaptopsection {
            get {
                return this.withlaptopsectionField;
            }
            set {
                this.withlaptopsectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withextrafrontpocket {
            get {
                return this.withextrafrontpocketField;
            }
            set {
                this.withextrafrontpocketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicycletools {
            get {
                return this.typeofbicycletoolsField;
            }
            set {
                this.typeofbicycletoolsField = value;
            }
        }
        
        /// <summary>
        /// waterrepellent, waterproof and rainproof are three separate elements. A record may state
        /// different values for each, and no rule here keeps them consistent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waterrepellent {
            get {
                return this.waterrepellentField;
            }
            set {
                this.waterrepellentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detachablesleeves {
            get {
                return this.detachablesleevesField;
            }
            set {
                this.detachablesleevesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lockablepockets {
            get {
                return this.lockablepocketsField;
            }
            set {
                this.lockablepocketsField = value;
            }
        }
        
        /// <summary>
        /// tapedseams, like the other flags, is compared by the caller as text. An uppercase "YES"
        /// and a lowercase "yes" differ unless a case-insensitive comparison is used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tapedseams {
            get {
                return this.tapedseamsField;
            }
            set {
                this.tapedseamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withsuspenders {
            get {
                return this.withsuspendersField;
            }
            set {
                this.withsuspendersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withpad {
            get {
                return this.withpadField;
            }
            set {
                this.withpadField = value;
            }
        }
        
        /// <summary>
        /// uvresistance can hold a rating or a yes/no word. The property has no way to tell which
        /// kind it holds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uvresistance {
            get {
                return this.uvresistanceField;
            }
            set {
                this.uvresistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rainproof {
            get {
                return this.rainproofField;
            }
            set {
                this.rainproofField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string breathable {
            get {
                return this.breathableField;
            }
            set {
                this.breathableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string windproof {
            get {
                return this.windproofField;
            }
            set {
                this.windproofField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicyclerim {
            get {
                return this.typeofbicyclerimField;
            }
            set {
                this.typeofbicyclerimField = value;
            }
        }
        
        /// <summary>
        /// numberoflux is text, so a value such as "1.200" may be meant as a decimal or as a
        /// thousands grouping. Only the reader can decide which.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflux {
            get {
                return this.numberofluxField;
            }
            set {
                this.numberofluxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ballheadsize {
            get {
                return this.ballheadsizeField;
            }
            set {
                this.ballheadsizeField = value;
            }
        }
        
        /// <summary>
        /// connection is matched only under the element name connection. Its meaning depends
        /// entirely on the text supplied.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
        
        /// <summary>
        /// withaltimeter and withcadencesensor are separate flags, each mapped to its own element
        /// and filled independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withaltimeter {
            get {
                return this.withaltimeterField;
            }
            set {
                this.withaltimeterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withcadencesensor {
            get {
                return this.withcadencesensorField;
            }
            set {
                this.withcadencesensorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brakediskmounting {
            get {
                return this.brakediskmountingField;
            }
            set {
                this.brakediskmountingField = value;
            }
        }
        
        /// <summary>
        /// diameterbrakedisc and brakediskmounting are independent. A diameter may be given without
        /// a mounting type, and the reverse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterbrakedisc {
            get {
                return this.diameterbrakediscField;
            }
            set {
                this.diameterbrakediscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthaxis {
            get {
                return this.widthaxisField;
            }
            set {
                this.widthaxisField = value;
            }
        }
        
        /// <summary>
        /// tyres is a single string even though the name is plural. Several tyre descriptions would
        /// have to share one value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tyres {
            get {
                return this.tyresField;
            }
            set {
                this.tyresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsteeringstem {
            get {
                return this.typeofsteeringstemField;
            }
            set {
                this.typeofsteeringstemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforcamperorcaravan {
            get {
                return this.suitableforcamperorcaravanField;
            }
            set {
                this.suitableforcamperorcaravanField = value;
            }
        }
        
        /// <summary>
        /// clampdiameter keeps the text exactly as written, including decimal separators, so "31,8"
        /// and "31.8" stay distinct.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clampdiameter {
            get {
                return this.clampdiameterField;
            }
            set {
                this.clampdiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string socketheight {
            get {
                return this.socketheightField;
            }
            set {
                this.socketheightField = value;
            }
        }
        
        /// <summary>
        /// capacityingrams and maxcapacity are separate elements. No conversion links a value in
        /// one to the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string capacityingrams {
            get {
                return this.capacityingramsField;
            }
            set {
                this.capacityingramsField = value;
            }
        }
        
        /// <summary>
        /// outsidecorner and insidecorner are filled independently from their own elements, with no
        /// check between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string outsidecorner {
            get {
                return this.outsidecornerField;
            }
            set {
                this.outsidecornerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insidecorner {
            get {
                return this.insidecornerField;
            }
            set {
                this.insidecornerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofballhead {
            get {
                return this.typeofballheadField;
            }
            set {
                this.typeofballheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxcapacity {
            get {
                return this.maxcapacityField;
            }
            set {
                this.maxcapacityField = value;
            }
        }
        
        /// <summary>
        /// headcircumferencehelmet can hold a range such as "54-58 cm" as one piece of text.
        /// Checking whether a size falls inside it needs parsing by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headcircumferencehelmet {
            get {
                return this.headcircumferencehelmetField;
            }
            set {
                this.headcircumferencehelmetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialsportshelmet {
            get {
                return this.materialsportshelmetField;
            }
            set {
                this.materialsportshelmetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raincoverfor {
            get {
                return this.raincoverforField;
            }
            set {
                this.raincoverforField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofprotectivecover {
            get {
                return this.typeofprotectivecoverField;
            }
            set {
                this.typeofprotectivecoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watchfunction {
            get {
                return this.watchfunctionField;
            }
            set {
                this.watchfunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calorymeasurement {
            get {
                return this.calorymeasurementField;
            }
            set {
                this.calorymeasurementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heartratemeasurement {
            get {
                return this.heartratemeasurementField;
            }
            set {
                this.heartratemeasurementField = value;
            }
        }
        
        /// <summary>
        /// The short name gps must match exactly in lowercase. &lt;GPS&gt; in the input leaves this
        /// property at null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gps {
            get {
                return this.gpsField;
            }
            set {
                this.gpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string trainingfunction {
            get {
                return this.trainingfunctionField;
            }
            set {
                this.trainingfunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string touchscreen {
            get {
                return this.touchscreenField;
            }
            set {
                this.touchscreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsforglasses {
            get {
                return this.optionsforglassesField;
            }
            set {
                this.optionsforglassesField = value;
            }
        }
        
        /// <summary>
        /// typesportsglasseslens, lenscategory, polarizedlens and colorlenses are four independent
        /// strings with no cross-validation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesportsglasseslens {
            get {
                return this.typesportsglasseslensField;
            }
            set {
                this.typesportsglasseslensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesextralens {
            get {
                return this.includesextralensField;
            }
            set {
                this.includesextralensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interchangeablelens {
            get {
                return this.interchangeablelensField;
            }
            set {
                this.interchangeablelensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lenscategory {
            get {
                return this.lenscategoryField;
            }
            set {
                this.lenscategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string polarizedlens {
            get {
                return this.polarizedlensField;
            }
            set {
                this.polarizedlensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforglasses {
            get {
                return this.suitableforglassesField;
            }
            set {
                this.suitableforglassesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colorlenses {
            get {
                return this.colorlensesField;
            }
            set {
                this.colorlensesField = value;
            }
        }
        
        /// <summary>
        /// screwdiameter keeps thread or size notation as given. A value such as "M5" is not
        /// interpreted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string screwdiameter {
            get {
                return this.screwdiameterField;
            }
            set {
                this.screwdiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbolt {
            get {
                return this.typeofboltField;
            }
            set {
                this.typeofboltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suspension {
            get {
                return this.suspensionField;
            }
            set {
                this.suspensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lined {
            get {
                return this.linedField;
            }
            set {
                this.linedField = value;
            }
        }
        
        /// <summary>
        /// insolestype, cushioning and lengthinsole are mapped separately, and an empty element for
        /// any of them yields "" for that property alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insolestype {
            get {
                return this.insolestypeField;
            }
            set {
                this.insolestypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cushioning {
            get {
                return this.cushioningField;
            }
            set {
                this.cushioningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthinsole {
            get {
                return this.lengthinsoleField;
            }
            set {
                this.lengthinsoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypefoot {
            get {
                return this.suitablefortypefootField;
            }
            set {
                this.suitablefortypefootField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofshoe {
            get {
                return this.suitablefortypeofshoeField;
            }
            set {
                this.suitablefortypeofshoeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofrucksack {
            get {
                return this.typeofrucksackField;
            }
            set {
                this.typeofrucksackField = value;
            }
        }
        
        /// <summary>
        /// compatiblelaptopsize may contain an inch mark or a range. It is stored as written and
        /// re-escaped only where XML requires it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string compatiblelaptopsize {
            get {
                return this.compatiblelaptopsizeField;
            }
            set {
                this.compatiblelaptopsizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelcyclingshoes {
            get {
                return this.modelcyclingshoesField;
            }
            set {
                this.modelcyclingshoesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcyclingshoes {
            get {
                return this.typeofcyclingshoesField;
            }
            set {
                this.typeofcyclingshoesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clothingproperties {
            get {
                return this.clothingpropertiesField;
            }
            set {
                this.clothingpropertiesField = value;
            }
        }
        
        /// <summary>
        /// suitableformotor is plain text. Whatever identifies a motor here is left to the
        /// document's wording.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableformotor {
            get {
                return this.suitableformotorField;
            }
            set {
                this.suitableformotorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closureofleg {
            get {
                return this.closureoflegField;
            }
            set {
                this.closureoflegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bicyclebodytype {
            get {
                return this.bicyclebodytypeField;
            }
            set {
                this.bicyclebodytypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shafttype {
            get {
                return this.shafttypeField;
            }
            set {
                this.shafttypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cranksetversion {
            get {
                return this.cranksetversionField;
            }
            set {
                this.cranksetversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinghood {
            get {
                return this.includinghoodField;
            }
            set {
                this.includinghoodField = value;
            }
        }
        
        /// <summary>
        /// "pre-charged" contains a hyphen, so the attribute gives the element name and the
        /// property is precharged. &lt;pre-charged&gt;yes&lt;/pre-charged&gt; sets precharged to
        /// "yes", and serializing writes the hyphenated name again.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre-charged", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string precharged {
            get {
                return this.prechargedField;
            }
            set {
                this.prechargedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headshape {
            get {
                return this.headshapeField;
            }
            set {
                this.headshapeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnut {
            get {
                return this.typeofnutField;
            }
            set {
                this.typeofnutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withhole {
            get {
                return this.withholeField;
            }
            set {
                this.withholeField = value;
            }
        }
        
        /// <summary>
        /// The element name isolated1000v is matched exactly as spelled, digits and final letter
        /// included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string isolated1000v {
            get {
                return this.isolated1000vField;
            }
            set {
                this.isolated1000vField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withcentering {
            get {
                return this.withcenteringField;
            }
            set {
                this.withcenteringField = value;
            }
        }
        
        /// <summary>
        /// sparkless and waterproof below are flag strings filled only when their exact lowercase
        /// elements are present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sparkless {
            get {
                return this.sparklessField;
            }
            set {
                this.sparklessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waterproof {
            get {
                return this.waterproofField;
            }
            set {
                this.waterproofField = value;
            }
        }
        
        /// <summary>
        /// burninghours is text. A value such as "up to 8" cannot be summed or compared numerically
        /// without parsing by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string burninghours {
            get {
                return this.burninghoursField;
            }
            set {
                this.burninghoursField = value;
            }
        }
        
        /// <summary>
        /// suitablefornavigation is the last mapping shown. Like the rest, it stores the element's
        /// text unchanged, stays null when the element is missing, and causes the element to be
        /// omitted on output when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornavigation {
            get {
                return this.suitablefornavigationField;
            }
            set {
                this.suitablefornavigationField = value;
            }
        }
    }
}
