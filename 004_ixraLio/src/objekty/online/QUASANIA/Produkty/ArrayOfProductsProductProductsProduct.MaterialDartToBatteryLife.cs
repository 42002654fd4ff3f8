/*
 * Maps a long run of product attributes onto XML elements for XmlSerializer. Each public property
 * pairs one string backing field with an unqualified element named exactly like the property, from
 * materialdart through batterylife. When the serializer reads a product record, it calls each
 * setter with that element's text. When it writes one, it calls each getter and emits the value as
 * an element. No property here converts, checks or trims its value, so every attribute travels as
 * raw text and callers decide what it means. The properties touch only their own fields, so none
 * depends on another being set first.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    using System.Xml.Serialization;

    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// XmlElementAttribute names no ElementName, so XmlSerializer uses the property name itself
        /// as the element name. XML names are case-sensitive: only &lt;materialdart&gt; binds here,
        /// while &lt;MaterialDart&gt; is treated as an unknown element and skipped. Renaming this
        /// property renames the element in both directions, so existing documents would stop
        /// filling it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialdart {
            // Returns the stored string unchanged. The serializer calls this while writing, and a
            // null result makes it leave the element out entirely, because the attribute keeps the
            // default IsNullable of false.
            get {
                return this.materialdartField;
            }
            // A plain assignment with no check. Whatever text the reader found is kept exactly as
            // given, including an empty string from <materialdart/>.
            set {
                this.materialdartField = value;
            }
        }
        
        /// <summary>
        /// Yes/no-style values stay text here. A value such as "Yes" would make a bool property
        /// fail during parsing, because XmlSerializer accepts only true, false, 1 and 0 for
        /// booleans. This string accepts it as is, so callers must decide themselves which
        /// spellings count as included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingballs {
            get {
                return this.includingballsField;
            }
            set {
                this.includingballsField = value;
            }
        }
        
        /// <summary>
        /// A measurement such as "2.0 mm" is stored with its unit intact, and nothing splits number
        /// from unit. Code comparing thicknesses must parse the text first: plain string comparison
        /// puts "10 mm" before "2 mm" because the character 1 sorts before 2.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rubberthicknessbat {
            get {
                return this.rubberthicknessbatField;
            }
            set {
                this.rubberthicknessbatField = value;
            }
        }
        
        /// <summary>
        /// Form=Unqualified means the element is expected in no namespace. If a parent element
        /// declares a default namespace with xmlns, an unprefixed shaftmaterial child inherits that
        /// namespace, no longer matches, and this property stays unset. Producers must write the
        /// child outside any namespace for it to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shaftmaterial {
            get {
                return this.shaftmaterialField;
            }
            set {
                this.shaftmaterialField = value;
            }
        }
        
        /// <summary>
        /// When the element is absent, the serializer never calls the setter, and the property
        /// keeps whatever the object held before reading. An empty &lt;diameterofwheels/&gt;, by
        /// contrast, does call the setter, with an empty string. That is how a missing value
        /// differs from a blank one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterofwheels {
            get {
                return this.diameterofwheelsField;
            }
            set {
                this.diameterofwheelsField = value;
            }
        }
        
        /// <summary>
        /// The value goes in and out verbatim. A specification written with digits, letters or both
        /// therefore needs no change to this type, and equality checks against it are exact string
        /// comparisons: "7" and " 7" are different values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string abecspecification {
            get {
                return this.abecspecificationField;
            }
            set {
                this.abecspecificationField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer maps a non-collection property only when it is public and has both a
        /// getter and a setter. Removing either accessor here would drop typeofskates from reading
        /// and writing alike, with no error raised.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofskates {
            get {
                return this.typeofskatesField;
            }
            set {
                this.typeofskatesField = value;
            }
        }
        
        /// <summary>
        /// Hardness values are kept as text, so a value like "82A" is stored as is. Turning it into
        /// a number is the caller's job: int.Parse("82A") throws FormatException, so the letter
        /// must be stripped or TryParse used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wheelhardness {
            get {
                return this.wheelhardnessField;
            }
            set {
                this.wheelhardnessField = value;
            }
        }
        
        /// <summary>
        /// Each property in this part keeps its own backing field. Setting typeofinlineskateshoe
        /// never affects typerollerskate or any other attribute, and the setters may run in any
        /// sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofinlineskateshoe {
            get {
                return this.typeofinlineskateshoeField;
            }
            set {
                this.typeofinlineskateshoeField = value;
            }
        }
        
        /// <summary>
        /// Writing follows the getter. An empty string set here still produces an empty
        /// closingskates element, while null suppresses the element. Callers who want the element
        /// left out must assign null rather than "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closingskates {
            get {
                return this.closingskatesField;
            }
            set {
                this.closingskatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typerollerskate {
            get {
                return this.typerollerskateField;
            }
            set {
                this.typerollerskateField = value;
            }
        }
        
        /// <summary>
        /// The short name ground becomes the element name verbatim, with no mapping table in
        /// between. Any rename has to be mirrored by everything that produces or consumes these XML
        /// records.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ground {
            get {
                return this.groundField;
            }
            set {
                this.groundField = value;
            }
        }
        
        /// <summary>
        /// Lengths arrive as text and keep their decimal separator exactly as written. Parsing
        /// later with the invariant culture reads a comma as a group separator:
        /// double.Parse("12,5", CultureInfo.InvariantCulture) gives 125, not 12.5. The culture used
        /// to parse must match the one that wrote the value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sticklength {
            get {
                return this.sticklengthField;
            }
            set {
                this.sticklengthField = value;
            }
        }
        
        /// <summary>
        /// Counts stay strings, so adding two of them concatenates: "2" + "3" yields "23". Convert
        /// with int.TryParse first, which also copes with the empty text of an empty element by
        /// returning false instead of throwing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofballs {
            get {
                return this.numberofballsField;
            }
            set {
                this.numberofballsField = value;
            }
        }
        
        /// <summary>
        /// The setter performs no validation, so whitespace-only or very long text is accepted as
        /// readily as a short word. Any limit on length or allowed values has to be enforced by the
        /// code that consumes this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stretched {
            get {
                return this.stretchedField;
            }
            set {
                this.stretchedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplayer {
            get {
                return this.typeofplayerField;
            }
            set {
                this.typeofplayerField = value;
            }
        }
        
        /// <summary>
        /// A property left null writes no element. A record that never receives a racket
        /// flexibility value therefore produces XML without flexibilityracket, rather than an empty
        /// tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flexibilityracket {
            get {
                return this.flexibilityracketField;
            }
            set {
                this.flexibilityracketField = value;
            }
        }
        
        /// <summary>
        /// Because the getter returns the same reference the setter stored, reading shapeofhead
        /// twice gives identical strings. Strings are immutable, so no caller can alter the stored
        /// value through the returned reference.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapeofhead {
            get {
                return this.shapeofheadField;
            }
            set {
                this.shapeofheadField = value;
            }
        }
        
        /// <summary>
        /// Classification text is matched only as exact text. A lookup that expects a fixed set of
        /// classes must normalise case and surrounding spaces itself, since "Head Light" and "head
        /// light" are stored as two different values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string balanceclass {
            get {
                return this.balanceclassField;
            }
            set {
                this.balanceclassField = value;
            }
        }
        
        /// <summary>
        /// A maximum such as "25 kg" cannot be compared numerically without parsing. The setter
        /// does not reject values that are not numbers, so a range check here would have to live in
        /// calling code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumresistanceband {
            get {
                return this.maximumresistancebandField;
            }
            set {
                this.maximumresistancebandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeresistanceband {
            get {
                return this.typeresistancebandField;
            }
            set {
                this.typeresistancebandField = value;
            }
        }
        
        /// <summary>
        /// Order of elements on output follows how the serializer enumerates the members. Consumers
        /// of the produced XML should look elements up by name, not by position, because the
        /// attributes are spread over several property blocks.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeskating {
            get {
                return this.typeskatingField;
            }
            set {
                this.typeskatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skatematerial {
            get {
                return this.skatematerialField;
            }
            set {
                this.skatematerialField = value;
            }
        }
        
        /// <summary>
        /// The element carries free text. A flag-like value such as ventilation may hold "yes",
        /// "no", a description or nothing, and each is preserved as the source wrote it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ventilation {
            get {
                return this.ventilationField;
            }
            set {
                this.ventilationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removableearpads {
            get {
                return this.removableearpadsField;
            }
            set {
                this.removableearpadsField = value;
            }
        }
        
        /// <summary>
        /// Deserialising into an existing instance only overwrites properties whose elements
        /// appear. Reusing one object for several records can leave includinggoggles from an
        /// earlier record when a later record omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinggoggles {
            get {
                return this.includinggogglesField;
            }
            set {
                this.includinggogglesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsight {
            get {
                return this.includingsightField;
            }
            set {
                this.includingsightField = value;
            }
        }
        
        /// <summary>
        /// Serialising and deserialising again reproduces the same text, because both directions
        /// pass the string through untouched. That round trip holds for every property in this
        /// part.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string helmetconstruction {
            get {
                return this.helmetconstructionField;
            }
            set {
                this.helmetconstructionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialskisocks {
            get {
                return this.materialskisocksField;
            }
            set {
                this.materialskisocksField = value;
            }
        }
        
        /// <summary>
        /// The name is plural, but the value is still one string. A list of options arrives as
        /// whatever single text the source put in the element, and splitting it on a delimiter is
        /// up to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsskisocks {
            get {
                return this.optionsskisocksField;
            }
            set {
                this.optionsskisocksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string support {
            get {
                return this.supportField;
            }
            set {
                this.supportField = value;
            }
        }
        
        /// <summary>
        /// Another inclusion flag kept as text. Testing it with == "true" fails for "True" or "1",
        /// so comparisons should state the case rule and the accepted spellings explicitly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batincluded {
            get {
                return this.batincludedField;
            }
            set {
                this.batincludedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffastening {
            get {
                return this.typeoffasteningField;
            }
            set {
                this.typeoffasteningField = value;
            }
        }
        
        /// <summary>
        /// Only the element's text content is captured. Attributes placed on the typeboardmember
        /// element in the XML are not mapped by this property and are ignored when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeboardmember {
            get {
                return this.typeboardmemberField;
            }
            set {
                this.typeboardmemberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeskatepart {
            get {
                return this.typeskatepartField;
            }
            set {
                this.typeskatepartField = value;
            }
        }
        
        /// <summary>
        /// An element that appears twice in one record calls the setter twice. The later text
        /// replaces the earlier one, so only the last curvature value in a record is kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string curvature {
            get {
                return this.curvatureField;
            }
            set {
                this.curvatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gymnasticsmat {
            get {
                return this.gymnasticsmatField;
            }
            set {
                this.gymnasticsmatField = value;
            }
        }
        
        /// <summary>
        /// Type descriptors such as typeoffitnessmat are matched only as exact text. Filtering
        /// products by type therefore depends on the source spelling each type consistently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffitnessmat {
            get {
                return this.typeoffitnessmatField;
            }
            set {
                this.typeoffitnessmatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableweight {
            get {
                return this.adjustableweightField;
            }
            set {
                this.adjustableweightField = value;
            }
        }
        
        /// <summary>
        /// bodypart and bodyside are independent fields. Nothing here enforces that a side is given
        /// only when a part is, so records with either one alone are valid to this type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bodypart {
            get {
                return this.bodypartField;
            }
            set {
                this.bodypartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bodyside {
            get {
                return this.bodysideField;
            }
            set {
                this.bodysideField = value;
            }
        }
        
        /// <summary>
        /// The combined name is used exactly as the element name. A producer writing separate use
        /// and application elements would fill nothing here, since only useorapplication matches.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string useorapplication {
            get {
                return this.useorapplicationField;
            }
            set {
                this.useorapplicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string patellastrap {
            get {
                return this.patellastrapField;
            }
            set {
                this.patellastrapField = value;
            }
        }
        
        /// <summary>
        /// Closure types are stored as supplied. Code that maps them to display labels must handle
        /// unknown or empty text, because any string can reach this field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbraceclosure {
            get {
                return this.typeofbraceclosureField;
            }
            set {
                this.typeofbraceclosureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hingeorsplint {
            get {
                return this.hingeorsplintField;
            }
            set {
                this.hingeorsplintField = value;
            }
        }
        
        /// <summary>
        /// A protection level such as "2" or "Level 2" is kept verbatim. Sorting by level on the
        /// raw string misorders multi-digit levels, as "10" sorts before "9".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string levelofprotection {
            get {
                return this.levelofprotectionField;
            }
            set {
                this.levelofprotectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflace {
            get {
                return this.typeoflaceField;
            }
            set {
                this.typeoflaceField = value;
            }
        }
        
        /// <summary>
        /// Length text keeps its unit, or lacks one, exactly as the source sent it. A value like
        /// "120" carries no unit information, so consumers must know the expected unit from
        /// elsewhere.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bandlength {
            get {
                return this.bandlengthField;
            }
            set {
                this.bandlengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sportsbramaterial {
            get {
                return this.sportsbramaterialField;
            }
            set {
                this.sportsbramaterialField = value;
            }
        }
        
        /// <summary>
        /// Sizes such as "75B" or "M" mix digits and letters. String is the only plain type that
        /// holds both without a parse step that could fail during deserialisation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brasize {
            get {
                return this.brasizeField;
            }
            set {
                this.brasizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbrackets {
            get {
                return this.suitableforbracketsField;
            }
            set {
                this.suitableforbracketsField = value;
            }
        }
        
        /// <summary>
        /// Size labels for a product variant go through unchanged. Two records with "S" and "s" are
        /// distinct to any exact comparison made on this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizedentalprotection {
            get {
                return this.sizedentalprotectionField;
            }
            set {
                this.sizedentalprotectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kitetype {
            get {
                return this.kitetypeField;
            }
            set {
                this.kitetypeField = value;
            }
        }
        
        /// <summary>
        /// A count of lines stored as text. int.TryParse("2", out n) sets n to 2, while "two" makes
        /// TryParse return false and leaves n at 0. Callers should check the return value rather
        /// than rely on n.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcontrollines {
            get {
                return this.numberofcontrollinesField;
            }
            set {
                this.numberofcontrollinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typefield {
            get {
                return this.typefieldField;
            }
            set {
                this.typefieldField = value;
            }
        }
        
        /// <summary>
        /// typefingersave and withfingersave are unrelated fields with no cross-check. A type can
        /// be present while the with-flag says no, and this type leaves reconciling them to
        /// callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typefingersave {
            get {
                return this.typefingersaveField;
            }
            set {
                this.typefingersaveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withfingersave {
            get {
                return this.withfingersaveField;
            }
            set {
                this.withfingersaveField = value;
            }
        }
        
        /// <summary>
        /// The serializer creates no element for a null value and no value for an absent element.
        /// Null here consistently means the source gave no includingaquagrip information at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingaquagrip {
            get {
                return this.includingaquagripField;
            }
            set {
                this.includingaquagripField = value;
            }
        }
        
        /// <summary>
        /// Thickness values like "100 micron" keep their wording. To compare two records, parse the
        /// numeric part with a fixed culture, not the culture of the machine running the import.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dartflightthickness {
            get {
                return this.dartflightthicknessField;
            }
            set {
                this.dartflightthicknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dartflightshape {
            get {
                return this.dartflightshapeField;
            }
            set {
                this.dartflightshapeField = value;
            }
        }
        
        /// <summary>
        /// Model and closing descriptions for tracksuits are stored as independent strings. Neither
        /// property influences the other during reading or writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeltracksuit {
            get {
                return this.modeltracksuitField;
            }
            set {
                this.modeltracksuitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closingtracksuit {
            get {
                return this.closingtracksuitField;
            }
            set {
                this.closingtracksuitField = value;
            }
        }
        
        /// <summary>
        /// A two-way descriptor is kept as the source's text. Any mapping to a fixed choice of
        /// performance or casual has to tolerate other spellings and empty strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string performanceorcasual {
            get {
                return this.performanceorcasualField;
            }
            set {
                this.performanceorcasualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calfsize {
            get {
                return this.calfsizeField;
            }
            set {
                this.calfsizeField = value;
            }
        }
        
        /// <summary>
        /// Height-based sizes such as "170-176" contain a range. Parsing it means splitting on the
        /// dash first, since int.Parse("170-176") throws FormatException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizeheight {
            get {
                return this.sizeheightField;
            }
            set {
                this.sizeheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingbrake {
            get {
                return this.includingbrakeField;
            }
            set {
                this.includingbrakeField = value;
            }
        }
        
        /// <summary>
        /// Grip sizes may be given in several notations at once. Keeping the raw string avoids
        /// losing any of them, at the cost of parsing later.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gripsize {
            get {
                return this.gripsizeField;
            }
            set {
                this.gripsizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforfitness {
            get {
                return this.suitableforfitnessField;
            }
            set {
                this.suitableforfitnessField = value;
            }
        }
        
        /// <summary>
        /// The count stays textual. Arithmetic on numberoflegs requires conversion, and an empty
        /// element yields "" rather than zero.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflegs {
            get {
                return this.numberoflegsField;
            }
            set {
                this.numberoflegsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string edgepillowthickness {
            get {
                return this.edgepillowthicknessField;
            }
            set {
                this.edgepillowthicknessField = value;
            }
        }
        
        /// <summary>
        /// Trampoline options land in one string like the other option lists. A source that sends
        /// several option elements keeps only the last one, because each setter call overwrites the
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string trampolineoptions {
            get {
                return this.trampolineoptionsField;
            }
            set {
                this.trampolineoptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string balancepoint {
            get {
                return this.balancepointField;
            }
            set {
                this.balancepointField = value;
            }
        }
        
        /// <summary>
        /// Frame lengths such as "27" or "68.6 cm" are kept in whatever unit the source chose.
        /// Mixed units across records can only be reconciled after parsing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string framelength {
            get {
                return this.framelengthField;
            }
            set {
                this.framelengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productweightunstrung {
            get {
                return this.productweightunstrungField;
            }
            set {
                this.productweightunstrungField = value;
            }
        }
        
        /// <summary>
        /// Patterns like "16x19" look like arithmetic but are only text here. No numeric meaning is
        /// extracted, and the value is written back exactly as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stringpattern {
            get {
                return this.stringpatternField;
            }
            set {
                this.stringpatternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingweights {
            get {
                return this.includingweightsField;
            }
            set {
                this.includingweightsField = value;
            }
        }
        
        /// <summary>
        /// includingweights and removableweights are separate flags with no link between them.
        /// Setting one never alters the other, in either direction of serialisation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removableweights {
            get {
                return this.removableweightsField;
            }
            set {
                this.removableweightsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustabledumbbell {
            get {
                return this.adjustabledumbbellField;
            }
            set {
                this.adjustabledumbbellField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dumbbellmaterial {
            get {
                return this.dumbbellmaterialField;
            }
            set {
                this.dumbbellmaterialField = value;
            }
        }
        
        /// <summary>
        /// Null, empty and any other text are all accepted by the setter. Absence, blank and a
        /// stated value remain three distinguishable states for callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingtrainingcomputer {
            get {
                return this.includingtrainingcomputerField;
            }
            set {
                this.includingtrainingcomputerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string beltsize {
            get {
                return this.beltsizeField;
            }
            set {
                this.beltsizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftennisbag {
            get {
                return this.typeoftennisbagField;
            }
            set {
                this.typeoftennisbagField = value;
            }
        }
        
        /// <summary>
        /// Counts of spaces and of rackets are three separate text fields. Totals across them
        /// require parsing each one, since "+" on these strings concatenates: "2" + "1" is "21".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofspacesforrackets {
            get {
                return this.numberofspacesforracketsField;
            }
            set {
                this.numberofspacesforracketsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofspacesforaccessories {
            get {
                return this.numberofspacesforaccessoriesField;
            }
            set {
                this.numberofspacesforaccessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofrackets {
            get {
                return this.numberofracketsField;
            }
            set {
                this.numberofracketsField = value;
            }
        }
        
        /// <summary>
        /// Despite the unit in the name, the value is just text, so nothing guarantees grams.
        /// int.Parse("250") gives 250, while "250 g" throws FormatException and needs its suffix
        /// removed before conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightperpieceingrams {
            get {
                return this.weightperpieceingramsField;
            }
            set {
                this.weightperpieceingramsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qualitybat {
            get {
                return this.qualitybatField;
            }
            set {
                this.qualitybatField = value;
            }
        }
        
        /// <summary>
        /// From here the braces are laid out on separate lines. This changes nothing for the
        /// serializer: these properties map to unqualified elements named after themselves, like
        /// those above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdollhouseproduct
        {
            get
            {
                return this.typeofdollhouseproductField;
            }
            set
            {
                this.typeofdollhouseproductField = value;
            }
        }

        /// <summary>
        /// carriersystem is read and written as one text element. An empty &lt;carriersystem/&gt;
        /// becomes "", and a missing one leaves the prior value in place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carriersystem
        {
            get
            {
                return this.carriersystemField;
            }
            set
            {
                this.carriersystemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string profilewidth
        {
            get
            {
                return this.profilewidthField;
            }
            set
            {
                this.profilewidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string speciallook
        {
            get
            {
                return this.speciallookField;
            }
            set
            {
                this.speciallookField = value;
            }
        }

        /// <summary>
        /// A count of goals stored as text, like the other number-like attributes. Comparison as
        /// strings ranks "10" below "9", so numeric order needs parsing first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofgoals
        {
            get
            {
                return this.numberofgoalsField;
            }
            set
            {
                this.numberofgoalsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialnet
        {
            get
            {
                return this.materialnetField;
            }
            set
            {
                this.materialnetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgoal
        {
            get
            {
                return this.typeofgoalField;
            }
            set
            {
                this.typeofgoalField = value;
            }
        }

        /// <summary>
        /// The spelling moveable is the exact element name expected. A record using a different
        /// spelling, such as movable, is treated as an unknown element and leaves this property
        /// unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moveable
        {
            get
            {
                return this.moveableField;
            }
            set
            {
                this.moveableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interchangeablenet
        {
            get
            {
                return this.interchangeablenetField;
            }
            set
            {
                this.interchangeablenetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialcap
        {
            get
            {
                return this.materialcapField;
            }
            set
            {
                this.materialcapField = value;
            }
        }

        /// <summary>
        /// watchstrapcolour and watchcasecolor use different spellings of colour in their names.
        /// Each must match its element exactly, so aligning the spellings would break binding for
        /// one of them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watchstrapcolour
        {
            get
            {
                return this.watchstrapcolourField;
            }
            set
            {
                this.watchstrapcolourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialofwatchstrap
        {
            get
            {
                return this.materialofwatchstrapField;
            }
            set
            {
                this.materialofwatchstrapField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watchclosuretype
        {
            get
            {
                return this.watchclosuretypeField;
            }
            set
            {
                this.watchclosuretypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dialcolour
        {
            get
            {
                return this.dialcolourField;
            }
            set
            {
                this.dialcolourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watchcasecolor
        {
            get
            {
                return this.watchcasecolorField;
            }
            set
            {
                this.watchcasecolorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablewatchband
        {
            get
            {
                return this.adjustablewatchbandField;
            }
            set
            {
                this.adjustablewatchbandField = value;
            }
        }

        /// <summary>
        /// A diameter such as "42 mm" keeps its unit. Converting it needs the unit stripped, and
        /// the numeric part parsed with an explicit culture so that "42,5" and "42.5" are read as
        /// intended.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterwatchcasing
        {
            get
            {
                return this.diameterwatchcasingField;
            }
            set
            {
                this.diameterwatchcasingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialclockworkglass
        {
            get
            {
                return this.materialclockworkglassField;
            }
            set
            {
                this.materialclockworkglassField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialofwatchcasing
        {
            get
            {
                return this.materialofwatchcasingField;
            }
            set
            {
                this.materialofwatchcasingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapeofwatchcasing
        {
            get
            {
                return this.shapeofwatchcasingField;
            }
            set
            {
                this.shapeofwatchcasingField = value;
            }
        }

        /// <summary>
        /// Water resistance ratings like "5 ATM" or "50 m" mix units across records. The string
        /// preserves each as written, and normalising them is left to consumers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waterresistancewatch
        {
            get
            {
                return this.waterresistancewatchField;
            }
            set
            {
                this.waterresistancewatchField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clockwork
        {
            get
            {
                return this.clockworkField;
            }
            set
            {
                this.clockworkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwatch
        {
            get
            {
                return this.typeofwatchField;
            }
            set
            {
                this.typeofwatchField = value;
            }
        }

        /// <summary>
        /// Watch options share the single-string rule of the other option fields. Repeated option
        /// elements in one record overwrite each other, leaving only the last.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsforwatches
        {
            get
            {
                return this.optionsforwatchesField;
            }
            set
            {
                this.optionsforwatchesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthwatchcasing
        {
            get
            {
                return this.lengthwatchcasingField;
            }
            set
            {
                this.lengthwatchcasingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialsportskirt
        {
            get
            {
                return this.materialsportskirtField;
            }
            set
            {
                this.materialsportskirtField = value;
            }
        }

        /// <summary>
        /// Speed values stay text, so a unit such as "km/h" travels along with the number. Numeric
        /// filtering has to parse the leading figure first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxspeed
        {
            get
            {
                return this.maxspeedField;
            }
            set
            {
                this.maxspeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string griptype
        {
            get
            {
                return this.griptypeField;
            }
            set
            {
                this.griptypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typegrindingjob
        {
            get
            {
                return this.typegrindingjobField;
            }
            set
            {
                this.typegrindingjobField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingwaterlessvalve
        {
            get
            {
                return this.includingwaterlessvalveField;
            }
            set
            {
                this.includingwaterlessvalveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialleotard
        {
            get
            {
                return this.materialleotardField;
            }
            set
            {
                this.materialleotardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofsurface
        {
            get
            {
                return this.suitablefortypeofsurfaceField;
            }
            set
            {
                this.suitablefortypeofsurfaceField = value;
            }
        }

        /// <summary>
        /// itfapproved is a flag-like field stored as text. Accepting any spelling here means
        /// approval checks must define their own true values, for example treating "yes" and "true"
        /// alike.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string itfapproved
        {
            get
            {
                return this.itfapprovedField;
            }
            set
            {
                this.itfapprovedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string officialballfor
        {
            get
            {
                return this.officialballforField;
            }
            set
            {
                this.officialballforField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tennisballtype
        {
            get
            {
                return this.tennisballtypeField;
            }
            set
            {
                this.tennisballtypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string highvisibilitycoating
        {
            get
            {
                return this.highvisibilitycoatingField;
            }
            set
            {
                this.highvisibilitycoatingField = value;
            }
        }

        /// <summary>
        /// typeofvisor maps to its own unqualified element and backing field. It shares nothing
        /// with the goggles lens or the protective box properties that follow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofvisor
        {
            get
            {
                return this.typeofvisorField;
            }
            set
            {
                this.typeofvisorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingprotectivebox
        {
            get
            {
                return this.includingprotectiveboxField;
            }
            set
            {
                this.includingprotectiveboxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialgoggleslens
        {
            get
            {
                return this.materialgoggleslensField;
            }
            set
            {
                this.materialgoggleslensField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgolfbag
        {
            get
            {
                return this.typeofgolfbagField;
            }
            set
            {
                this.typeofgolfbagField = value;
            }
        }

        /// <summary>
        /// Battery life such as "12 h" is kept as written. Any new attribute added beside it needs
        /// the same shape to take part in serialisation: a public string property with getter and
        /// setter, its own field, and an Unqualified element attribute, named exactly like its XML
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batterylife
        {
            get
            {
                return this.batterylifeField;
            }
            set
            {
                this.batterylifeField = value;
            }
        }
    }
}
