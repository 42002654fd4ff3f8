/*
 * Extends productsProduct with a long run of string properties. Each one reads and writes its own
 * backing field with no checks, conversion or side effects, so a getter returns exactly the last
 * value assigned, null included, and setting one property never changes another. Under
 * System.Xml.Serialization, every public read/write property here becomes a child element named
 * after the property. The seven that carry XmlElementAttribute instead bind to hyphenated element
 * names that C# identifiers cannot spell. Because every value stays raw text, numbers, yes/no
 * flags and lists all pass through unchanged, and any parsing or comparison is left to the caller.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko {

    public partial class productsProduct {
        
        /// <summary>
        /// Stores whatever is assigned into typebagField, whether null, empty or any other text,
        /// and returns it unchanged. XmlSerializer binds it to a child element spelled exactly
        /// typebag. Element names are case-sensitive, so an input element written as TypeBag would
        /// be skipped as unknown and this property would stay null.
        /// </summary>
        public string typebag {
            get {
                return this.typebagField;
            }
            set {
                this.typebagField = value;
            }
        }
        
        /// <summary>
        /// Typed as string rather than bool, so any text round-trips. If the type became bool,
        /// XmlSerializer would accept only the xsd:boolean forms true, false, 1 and 0, and would
        /// throw InvalidOperationException while reading any other text in this element.
        /// </summary>
        public string withshoecompartment {
            get {
                return this.withshoecompartmentField;
            }
            set {
                this.withshoecompartmentField = value;
            }
        }
        
        /// <summary>
        /// The property name is also the XML element name. Renaming the property would stop
        /// documents written earlier from filling it, unless an XmlElementAttribute kept the
        /// element name carrierattachment.
        /// </summary>
        public string carrierattachment {
            get {
                return this.carrierattachmentField;
            }
            set {
                this.carrierattachmentField = value;
            }
        }
        
        /// <summary>
        /// A null value makes XmlSerializer leave the element out of the output, while an empty
        /// string writes an empty element. Reading that empty element back gives "" rather than
        /// null, so a caller testing for a missing value has to check both cases.
        /// </summary>
        public string includingglue {
            get {
                return this.includingglueField;
            }
            set {
                this.includingglueField = value;
            }
        }
        
        /// <summary>
        /// Has its own backing field, separate from includingglue and includingchain. Setting any
        /// one of these leaves the other two exactly as they were.
        /// </summary>
        public string includingpaint {
            get {
                return this.includingpaintField;
            }
            set {
                this.includingpaintField = value;
            }
        }
        
        /// <summary>
        /// Compared as text, so "2" and "02" are different values even though they name the same
        /// number. Equality checks by callers compare characters, not numeric size.
        /// </summary>
        public string versionofproduct {
            get {
                return this.versionofproductField;
            }
            set {
                this.versionofproductField = value;
            }
        }
        
        /// <summary>
        /// If the input holds two season elements, the setter runs once for each, and the value
        /// read last is the one kept.
        /// </summary>
        public string season {
            get {
                return this.seasonField;
            }
            set {
                this.seasonField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through with no list of allowed values, so any spelling the source sends is
        /// stored and later written out as given.
        /// </summary>
        public string typeofassemblystand {
            get {
                return this.typeofassemblystandField;
            }
            set {
                this.typeofassemblystandField = value;
            }
        }
        
        /// <summary>
        /// String-typed like the other with* properties, so an absent element (null) and an element
        /// holding a negative word are different states that the caller has to tell apart.
        /// </summary>
        public string withclipclosure {
            get {
                return this.withclipclosureField;
            }
            set {
                this.withclipclosureField = value;
            }
        }
        
        /// <summary>
        /// The setter does not trim, so surrounding spaces in an assigned value are kept in
        /// withtelescopichandleField and returned by the getter as they are.
        /// </summary>
        public string withtelescopichandle {
            get {
                return this.withtelescopichandleField;
            }
            set {
                this.withtelescopichandleField = value;
            }
        }
        
        /// <summary>
        /// Independent of every other property here. Nothing ties its value to includingglue,
        /// includingpaint or any other including* member.
        /// </summary>
        public string includestools {
            get {
                return this.includestoolsField;
            }
            set {
                this.includestoolsField = value;
            }
        }
        
        /// <summary>
        /// The getter does no lazy initialisation, so it returns null until something assigns a
        /// value, either a caller or XmlSerializer when the element is present.
        /// </summary>
        public string nestable {
            get {
                return this.nestableField;
            }
            set {
                this.nestableField = value;
            }
        }
        
        /// <summary>
        /// Separate from includingglue and includingpaint. Reading includingchain tells nothing
        /// about the other two.
        /// </summary>
        public string includingchain {
            get {
                return this.includingchainField;
            }
            set {
                this.includingchainField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so sorting products by this property uses string order. With ordinal
        /// comparison, "10" comes before "9" because the first characters are compared, and '1' is
        /// less than '9'.
        /// </summary>
        public string weightcategory {
            get {
                return this.weightcategoryField;
            }
            set {
                this.weightcategoryField = value;
            }
        }
        
        /// <summary>
        /// Stores exactly what it is given. XmlSerializer writes it back out with the usual
        /// character escaping, so a value containing &lt; or &amp; still round-trips.
        /// </summary>
        public string breathability {
            get {
                return this.breathabilityField;
            }
            set {
                this.breathabilityField = value;
            }
        }
        
        /// <summary>
        /// Holds the measurement as text, so units or separators in the source survive unchanged.
        /// Converting it is the caller's job and depends on culture: double.Parse("12,5") gives
        /// 12.5 under a culture that uses a decimal comma, but 125 under the invariant culture,
        /// where the comma is a group separator.
        /// </summary>
        public string measuringlength {
            get {
                return this.measuringlengthField;
            }
            set {
                this.measuringlengthField = value;
            }
        }
        
        /// <summary>
        /// The field's name gives no limit to two values; any string, including one outside the
        /// pair the name suggests, is stored and returned unchanged.
        /// </summary>
        public string analogordigital {
            get {
                return this.analogordigitalField;
            }
            set {
                this.analogordigitalField = value;
            }
        }
        
        /// <summary>
        /// Separate element from analogordigital. The two can hold values that contradict each
        /// other, because neither setter looks at the other field.
        /// </summary>
        public string digitaldisplay {
            get {
                return this.digitaldisplayField;
            }
            set {
                this.digitaldisplayField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through; null leaves the capconnection element out of serialized output.
        /// </summary>
        public string capconnection {
            get {
                return this.capconnectionField;
            }
            set {
                this.capconnectionField = value;
            }
        }
        
        /// <summary>
        /// Text, not a number. Ordinal string comparison puts "100" before "20" because '1' sorts
        /// before '2', so ordering or range checks on this value need parsing first, and parsing
        /// can fail if units are part of the text.
        /// </summary>
        public string maxtorque {
            get {
                return this.maxtorqueField;
            }
            set {
                this.maxtorqueField = value;
            }
        }
        
        /// <summary>
        /// Same as maxtorque: a length held as a string. int.Parse would throw FormatException on
        /// any value that carries a unit suffix, so callers converting it should use TryParse.
        /// </summary>
        public string screwlength {
            get {
                return this.screwlengthField;
            }
            set {
                this.screwlengthField = value;
            }
        }
        
        /// <summary>
        /// Reads and writes tighteningprovisionField with no side effects, so the order in which
        /// this and other setters are called has no effect on the result.
        /// </summary>
        public string tighteningprovision {
            get {
                return this.tighteningprovisionField;
            }
            set {
                this.tighteningprovisionField = value;
            }
        }
        
        /// <summary>
        /// Separate from typescrewdriver. A value set here is not visible through that property.
        /// </summary>
        public string typeofscrew {
            get {
                return this.typeofscrewField;
            }
            set {
                this.typeofscrewField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text. int.TryParse("3", out n) gives 3, while an empty string or null
        /// makes TryParse return false with n set to 0, so a caller cannot tell "zero" from
        /// "missing" by n alone.
        /// </summary>
        public string numberofpushers {
            get {
                return this.numberofpushersField;
            }
            set {
                this.numberofpushersField = value;
            }
        }
        
        /// <summary>
        /// The name is used as it stands, as the exact XML element name; renaming it changes what
        /// XmlSerializer reads and writes.
        /// </summary>
        public string materialliningworkgloves {
            get {
                return this.materialliningworkglovesField;
            }
            set {
                this.materialliningworkglovesField = value;
            }
        }
        
        public string magnetic {
            get {
                return this.magneticField;
            }
            set {
                this.magneticField = value;
            }
        }
        
        /// <summary>
        /// Has its own field, separate from typeofscrew, includestools and magnetic.
        /// </summary>
        public string typescrewdriver {
            get {
                return this.typescrewdriverField;
            }
            set {
                this.typescrewdriverField = value;
            }
        }
        
        public string hydrating {
            get {
                return this.hydratingField;
            }
            set {
                this.hydratingField = value;
            }
        }
        
        /// <summary>
        /// Stores the assigned reference directly. Since strings are immutable, a caller cannot
        /// change the stored value afterwards except by calling the setter again.
        /// </summary>
        public string withscrub {
            get {
                return this.withscrubField;
            }
            set {
                this.withscrubField = value;
            }
        }
        
        public string naturalingredients {
            get {
                return this.naturalingredientsField;
            }
            set {
                this.naturalingredientsField = value;
            }
        }
        
        /// <summary>
        /// One of several dispenser-related properties (kindofdispenser, typeofdispenser,
        /// dispensertype, typeofcreamdispenser, deodorantdispenser). Each is a separate element and
        /// field, so a value written to one never shows up in another.
        /// </summary>
        public string typesoapdispenser {
            get {
                return this.typesoapdispenserField;
            }
            set {
                this.typesoapdispenserField = value;
            }
        }
        
        public string caring {
            get {
                return this.caringField;
            }
            set {
                this.caringField = value;
            }
        }
        
        /// <summary>
        /// C# identifiers cannot contain a hyphen, so this attribute binds the element
        /// fragrance-free to the property fragrancefree. Without it, XmlSerializer would look for
        /// an element named fragrancefree and leave the value null when reading documents that use
        /// the hyphenated name. Form Unqualified writes the element name without a namespace
        /// qualifier.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("fragrance-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fragrancefree {
            get {
                return this.fragrancefreeField;
            }
            set {
                this.fragrancefreeField = value;
            }
        }
        
        /// <summary>
        /// The name is used exactly as written, both in code and as the XML element name. Any
        /// spelling change here changes which input element fills it.
        /// </summary>
        public string klemdiameterforktube {
            get {
                return this.klemdiameterforktubeField;
            }
            set {
                this.klemdiameterforktubeField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through; the getter returns null if the element was absent from the input.
        /// </summary>
        public string typeofchainguards {
            get {
                return this.typeofchainguardsField;
            }
            set {
                this.typeofchainguardsField = value;
            }
        }
        
        public string optionsforclothing {
            get {
                return this.optionsforclothingField;
            }
            set {
                this.optionsforclothingField = value;
            }
        }
        
        /// <summary>
        /// Any text is accepted, including an empty string, and no list of allowed values is
        /// enforced on assignment.
        /// </summary>
        public string culinarytheme {
            get {
                return this.culinarythemeField;
            }
            set {
                this.culinarythemeField = value;
            }
        }
        
        /// <summary>
        /// String-typed, so a numeric-looking value and a descriptive one are both accepted; a
        /// caller needing a number must parse it and handle failure.
        /// </summary>
        public string strength {
            get {
                return this.strengthField;
            }
            set {
                this.strengthField = value;
            }
        }
        
        /// <summary>
        /// Separate from frametype, materialframe, colorframe and widthframe. Each frame* property
        /// is its own element and field.
        /// </summary>
        public string frameform {
            get {
                return this.frameformField;
            }
            set {
                this.frameformField = value;
            }
        }
        
        public string typelens {
            get {
                return this.typelensField;
            }
            set {
                this.typelensField = value;
            }
        }
        
        /// <summary>
        /// A dimension held as text, like lensheight, nosebridge, leglength and widthframe. None of
        /// them check that the value is positive or numeric, so an inconsistent set of dimensions
        /// is stored without complaint.
        /// </summary>
        public string lenswidth {
            get {
                return this.lenswidthField;
            }
            set {
                this.lenswidthField = value;
            }
        }
        
        public string frametype {
            get {
                return this.frametypeField;
            }
            set {
                this.frametypeField = value;
            }
        }
        
        public string materialframe {
            get {
                return this.materialframeField;
            }
            set {
                this.materialframeField = value;
            }
        }
        
        public string materiallenses {
            get {
                return this.materiallensesField;
            }
            set {
                this.materiallensesField = value;
            }
        }
        
        /// <summary>
        /// Kept as string; a bool would narrow the readable input to true, false, 1 and 0, and
        /// XmlSerializer would fail on any other text in this element.
        /// </summary>
        public string withbluefilter {
            get {
                return this.withbluefilterField;
            }
            set {
                this.withbluefilterField = value;
            }
        }
        
        public string lensheight {
            get {
                return this.lensheightField;
            }
            set {
                this.lensheightField = value;
            }
        }
        
        public string nosebridge {
            get {
                return this.nosebridgeField;
            }
            set {
                this.nosebridgeField = value;
            }
        }
        
        public string leglength {
            get {
                return this.leglengthField;
            }
            set {
                this.leglengthField = value;
            }
        }
        
        public string widthframe {
            get {
                return this.widthframeField;
            }
            set {
                this.widthframeField = value;
            }
        }
        
        /// <summary>
        /// Stores any text with no limit on length or format, and writes it back exactly as held.
        /// </summary>
        public string uvprotection {
            get {
                return this.uvprotectionField;
            }
            set {
                this.uvprotectionField = value;
            }
        }
        
        public string includingglassescase {
            get {
                return this.includingglassescaseField;
            }
            set {
                this.includingglassescaseField = value;
            }
        }
        
        /// <summary>
        /// Independent of typeofhealthcareproduct; setting either leaves the other unchanged.
        /// </summary>
        public string medicaltool {
            get {
                return this.medicaltoolField;
            }
            set {
                this.medicaltoolField = value;
            }
        }
        
        public string colorframe {
            get {
                return this.colorframeField;
            }
            set {
                this.colorframeField = value;
            }
        }
        
        public string typeofhealthcareproduct {
            get {
                return this.typeofhealthcareproductField;
            }
            set {
                this.typeofhealthcareproductField = value;
            }
        }
        
        public string typeofnecklace {
            get {
                return this.typeofnecklaceField;
            }
            set {
                this.typeofnecklaceField = value;
            }
        }
        
        public string typeofpendant {
            get {
                return this.typeofpendantField;
            }
            set {
                this.typeofpendantField = value;
            }
        }
        
        /// <summary>
        /// Content figures such as this and finegoldcontent are text. decimal.Parse("92.5")
        /// succeeds under the invariant culture but throws FormatException if a unit or percent
        /// sign is part of the value.
        /// </summary>
        public string silvercontent {
            get {
                return this.silvercontentField;
            }
            set {
                this.silvercontentField = value;
            }
        }
        
        public string finegoldcontent {
            get {
                return this.finegoldcontentField;
            }
            set {
                this.finegoldcontentField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through; null is omitted from serialized output rather than written as an
        /// empty element.
        /// </summary>
        public string corematerial {
            get {
                return this.corematerialField;
            }
            set {
                this.corematerialField = value;
            }
        }
        
        public string fitsoverglasses {
            get {
                return this.fitsoverglassesField;
            }
            set {
                this.fitsoverglassesField = value;
            }
        }
        
        public string lensfeature {
            get {
                return this.lensfeatureField;
            }
            set {
                this.lensfeatureField = value;
            }
        }
        
        public string lenscoating {
            get {
                return this.lenscoatingField;
            }
            set {
                this.lenscoatingField = value;
            }
        }
        
        public string colorlensgoggles {
            get {
                return this.colorlensgogglesField;
            }
            set {
                this.colorlensgogglesField = value;
            }
        }
        
        /// <summary>
        /// Separate from lensfeature and lenscoating, so a lens attribute stored in one of those is
        /// not reflected here.
        /// </summary>
        public string photochromic {
            get {
                return this.photochromicField;
            }
            set {
                this.photochromicField = value;
            }
        }
        
        public string doublelens {
            get {
                return this.doublelensField;
            }
            set {
                this.doublelensField = value;
            }
        }
        
        public string antifog {
            get {
                return this.antifogField;
            }
            set {
                this.antifogField = value;
            }
        }
        
        public string skirtmaterial {
            get {
                return this.skirtmaterialField;
            }
            set {
                this.skirtmaterialField = value;
            }
        }
        
        /// <summary>
        /// Has its own field, distinct from typeoflink and bracelettype, so each is read and
        /// written on its own.
        /// </summary>
        public string typeofclasp {
            get {
                return this.typeofclaspField;
            }
            set {
                this.typeofclaspField = value;
            }
        }
        
        public string typeofdivinggoggles {
            get {
                return this.typeofdivinggogglesField;
            }
            set {
                this.typeofdivinggogglesField = value;
            }
        }
        
        public string bathroomaccessory {
            get {
                return this.bathroomaccessoryField;
            }
            set {
                this.bathroomaccessoryField = value;
            }
        }
        
        public string shapefoamroller {
            get {
                return this.shapefoamrollerField;
            }
            set {
                this.shapefoamrollerField = value;
            }
        }
        
        /// <summary>
        /// Text, so comparing two hardness values with string comparison follows character order,
        /// not any ranking the values may stand for.
        /// </summary>
        public string hardness {
            get {
                return this.hardnessField;
            }
            set {
                this.hardnessField = value;
            }
        }
        
        public string suitableforbodypart {
            get {
                return this.suitableforbodypartField;
            }
            set {
                this.suitableforbodypartField = value;
            }
        }
        
        /// <summary>
        /// The name is kept as the XML element name; renaming the property silently stops reading
        /// existing data into it.
        /// </summary>
        public string kindofbandaid {
            get {
                return this.kindofbandaidField;
            }
            set {
                this.kindofbandaidField = value;
            }
        }
        
        public string includingfasteningstrap {
            get {
                return this.includingfasteningstrapField;
            }
            set {
                this.includingfasteningstrapField = value;
            }
        }
        
        public string preformedbodyshape {
            get {
                return this.preformedbodyshapeField;
            }
            set {
                this.preformedbodyshapeField = value;
            }
        }
        
        public string typeofrecoverypillow {
            get {
                return this.typeofrecoverypillowField;
            }
            set {
                this.typeofrecoverypillowField = value;
            }
        }
        
        public string recessfortailbone {
            get {
                return this.recessfortailboneField;
            }
            set {
                this.recessfortailboneField = value;
            }
        }
        
        public string removablecover {
            get {
                return this.removablecoverField;
            }
            set {
                this.removablecoverField = value;
            }
        }
        
        /// <summary>
        /// A long free-text value fits here as readily as a short one, since the setter imposes no
        /// maximum length.
        /// </summary>
        public string contraindicationsdonotusewith {
            get {
                return this.contraindicationsdonotusewithField;
            }
            set {
                this.contraindicationsdonotusewithField = value;
            }
        }
        
        /// <summary>
        /// Kept as raw text; the setter does not interpret or normalise any amounts or units in the
        /// value.
        /// </summary>
        public string dosage {
            get {
                return this.dosageField;
            }
            set {
                this.dosageField = value;
            }
        }
        
        public string indicationsworksagainst {
            get {
                return this.indicationsworksagainstField;
            }
            set {
                this.indicationsworksagainstField = value;
            }
        }
        
        public string activesubstances {
            get {
                return this.activesubstancesField;
            }
            set {
                this.activesubstancesField = value;
            }
        }
        
        /// <summary>
        /// Separate from safetouseduringpregnancy, with differently worded names. Each binds only
        /// to its own exact element name, so input using one spelling never fills the other.
        /// </summary>
        public string safeforuseduringbreastfeeding {
            get {
                return this.safeforuseduringbreastfeedingField;
            }
            set {
                this.safeforuseduringbreastfeedingField = value;
            }
        }
        
        public string safetouseduringpregnancy {
            get {
                return this.safetouseduringpregnancyField;
            }
            set {
                this.safetouseduringpregnancyField = value;
            }
        }
        
        public string antiwhitestripes {
            get {
                return this.antiwhitestripesField;
            }
            set {
                this.antiwhitestripesField = value;
            }
        }
        
        public string suitableforwintersports {
            get {
                return this.suitableforwintersportsField;
            }
            set {
                this.suitableforwintersportsField = value;
            }
        }
        
        public string withbronzer {
            get {
                return this.withbronzerField;
            }
            set {
                this.withbronzerField = value;
            }
        }
        
        /// <summary>
        /// One of several substance* properties, including substance, substanceaftersun,
        /// substancemaskserum and substancelipstick. Each maps to its own element, and none falls
        /// back to another when null.
        /// </summary>
        public string substanceofsunscreen {
            get {
                return this.substanceofsunscreenField;
            }
            set {
                this.substanceofsunscreenField = value;
            }
        }
        
        public string kindofdispenser {
            get {
                return this.kindofdispenserField;
            }
            set {
                this.kindofdispenserField = value;
            }
        }
        
        public string sunscreenforskintype {
            get {
                return this.sunscreenforskintypeField;
            }
            set {
                this.sunscreenforskintypeField = value;
            }
        }
        
        public string sunscreenforbodypart {
            get {
                return this.sunscreenforbodypartField;
            }
            set {
                this.sunscreenforbodypartField = value;
            }
        }
        
        public string sweatproof {
            get {
                return this.sweatproofField;
            }
            set {
                this.sweatproofField = value;
            }
        }
        
        /// <summary>
        /// The attribute binds the hyphenated element ph-neutral to phneutral. It changes only the
        /// XML name, so code still uses the property name phneutral.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ph-neutral", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string phneutral {
            get {
                return this.phneutralField;
            }
            set {
                this.phneutralField = value;
            }
        }
        
        /// <summary>
        /// Binds the element hypo-allergenic to hypoallergenic. Removing the attribute would make
        /// reading documents that use the hyphen leave this null, with no error raised.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hypo-allergenic", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hypoallergenic {
            get {
                return this.hypoallergenicField;
            }
            set {
                this.hypoallergenicField = value;
            }
        }
        
        public string antiwrinkle {
            get {
                return this.antiwrinkleField;
            }
            set {
                this.antiwrinkleField = value;
            }
        }
        
        /// <summary>
        /// Separate from spffactor. A caller can set one without the other, so the two can
        /// disagree.
        /// </summary>
        public string withspf {
            get {
                return this.withspfField;
            }
            set {
                this.withspfField = value;
            }
        }
        
        public string especiallyforchildren {
            get {
                return this.especiallyforchildrenField;
            }
            set {
                this.especiallyforchildrenField = value;
            }
        }
        
        /// <summary>
        /// Held as text, not a number. int.Parse("50+") throws FormatException, while int.TryParse
        /// returns false, so code that converts this value must expect non-numeric content.
        /// </summary>
        public string spffactor {
            get {
                return this.spffactorField;
            }
            set {
                this.spffactorField = value;
            }
        }
        
        public string splashscreencarryingmethod {
            get {
                return this.splashscreencarryingmethodField;
            }
            set {
                this.splashscreencarryingmethodField = value;
            }
        }
        
        /// <summary>
        /// A count stored as a string. Before arithmetic, a caller must parse it; int.TryParse on
        /// null or "" returns false.
        /// </summary>
        public string numberofboxesperday {
            get {
                return this.numberofboxesperdayField;
            }
            set {
                this.numberofboxesperdayField = value;
            }
        }
        
        public string pillboxlayout {
            get {
                return this.pillboxlayoutField;
            }
            set {
                this.pillboxlayoutField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through to pillsplitterField, with no link to pillboxlayout or
        /// numberofboxesperday.
        /// </summary>
        public string pillsplitter {
            get {
                return this.pillsplitterField;
            }
            set {
                this.pillsplitterField = value;
            }
        }
        
        public string standside {
            get {
                return this.standsideField;
            }
            set {
                this.standsideField = value;
            }
        }
        
        public string lengthornament {
            get {
                return this.lengthornamentField;
            }
            set {
                this.lengthornamentField = value;
            }
        }
        
        public string typeofprocessing {
            get {
                return this.typeofprocessingField;
            }
            set {
                this.typeofprocessingField = value;
            }
        }
        
        /// <summary>
        /// Distinct from typeofgem and gemcolour. Data supplied under the element typeofgem does
        /// not populate gem.
        /// </summary>
        public string gem {
            get {
                return this.gemField;
            }
            set {
                this.gemField = value;
            }
        }
        
        public string gemcolour {
            get {
                return this.gemcolourField;
            }
            set {
                this.gemcolourField = value;
            }
        }
        
        public string typeofearring {
            get {
                return this.typeofearringField;
            }
            set {
                this.typeofearringField = value;
            }
        }
        
        public string includeswallbracket {
            get {
                return this.includeswallbracketField;
            }
            set {
                this.includeswallbracketField = value;
            }
        }
        
        /// <summary>
        /// Separate from capacityperdispenser. Any total capacity has to be computed by the caller
        /// from both strings after parsing, for example 2 and 50 give 100.
        /// </summary>
        public string numberofdispensers {
            get {
                return this.numberofdispensersField;
            }
            set {
                this.numberofdispensersField = value;
            }
        }
        
        /// <summary>
        /// Separate from skintype, sunscreenforskintype and aftersunforskintype. Each matches only
        /// its own element name.
        /// </summary>
        public string suitableforskintype {
            get {
                return this.suitableforskintypeField;
            }
            set {
                this.suitableforskintypeField = value;
            }
        }
        
        public string component {
            get {
                return this.componentField;
            }
            set {
                this.componentField = value;
            }
        }
        
        public string typeofessentialoil {
            get {
                return this.typeofessentialoilField;
            }
            set {
                this.typeofessentialoilField = value;
            }
        }
        
        public string includingconditioner {
            get {
                return this.includingconditionerField;
            }
            set {
                this.includingconditionerField = value;
            }
        }
        
        /// <summary>
        /// One of the *free properties with no hyphen in its element name, so no
        /// XmlElementAttribute is needed: the property name parabenfree is already a valid element
        /// name.
        /// </summary>
        public string parabenfree {
            get {
                return this.parabenfreeField;
            }
            set {
                this.parabenfreeField = value;
            }
        }
        
        public string siliconfree {
            get {
                return this.siliconfreeField;
            }
            set {
                this.siliconfreeField = value;
            }
        }
        
        public string sulfatefree {
            get {
                return this.sulfatefreeField;
            }
            set {
                this.sulfatefreeField = value;
            }
        }
        
        public string batteryindicator {
            get {
                return this.batteryindicatorField;
            }
            set {
                this.batteryindicatorField = value;
            }
        }
        
        public string usableduringcharging {
            get {
                return this.usableduringchargingField;
            }
            set {
                this.usableduringchargingField = value;
            }
        }
        
        /// <summary>
        /// Stores exactly what is assigned; there is no default value, so it stays null until set.
        /// </summary>
        public string rinsable {
            get {
                return this.rinsableField;
            }
            set {
                this.rinsableField = value;
            }
        }
        
        public string powertypefacialbrush {
            get {
                return this.powertypefacialbrushField;
            }
            set {
                this.powertypefacialbrushField = value;
            }
        }
        
        public string facebrushaccessories {
            get {
                return this.facebrushaccessoriesField;
            }
            set {
                this.facebrushaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// A count held as text, like numberofheatsettings and numberofcolours. Parsing is left to
        /// callers, and a failed parse must be handled there.
        /// </summary>
        public string numberofspeeds {
            get {
                return this.numberofspeedsField;
            }
            set {
                this.numberofspeedsField = value;
            }
        }
        
        public string suitableforfacepart {
            get {
                return this.suitableforfacepartField;
            }
            set {
                this.suitableforfacepartField = value;
            }
        }
        
        public string facialcleaningbrushoption {
            get {
                return this.facialcleaningbrushoptionField;
            }
            set {
                this.facialcleaningbrushoptionField = value;
            }
        }
        
        public string batteryoperated {
            get {
                return this.batteryoperatedField;
            }
            set {
                this.batteryoperatedField = value;
            }
        }
        
        /// <summary>
        /// The most general of the skin-type properties; it does not combine or fall back to
        /// suitableforskintype or the others.
        /// </summary>
        public string skintype {
            get {
                return this.skintypeField;
            }
            set {
                this.skintypeField = value;
            }
        }
        
        public string dockingstation {
            get {
                return this.dockingstationField;
            }
            set {
                this.dockingstationField = value;
            }
        }
        
        public string timer {
            get {
                return this.timerField;
            }
            set {
                this.timerField = value;
            }
        }
        
        /// <summary>
        /// A duration kept as text. The setter does no conversion, so no unit is assumed or added.
        /// </summary>
        public string chargingtime {
            get {
                return this.chargingtimeField;
            }
            set {
                this.chargingtimeField = value;
            }
        }
        
        public string suitableformilkteeth {
            get {
                return this.suitableformilkteethField;
            }
            set {
                this.suitableformilkteethField = value;
            }
        }
        
        public string reusable {
            get {
                return this.reusableField;
            }
            set {
                this.reusableField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through; null is left out of serialized output.
        /// </summary>
        public string structure {
            get {
                return this.structureField;
            }
            set {
                this.structureField = value;
            }
        }
        
        public string massagedeviceforbodypart {
            get {
                return this.massagedeviceforbodypartField;
            }
            set {
                this.massagedeviceforbodypartField = value;
            }
        }
        
        public string typeofmassage {
            get {
                return this.typeofmassageField;
            }
            set {
                this.typeofmassageField = value;
            }
        }
        
        public string typeofmassagedevice {
            get {
                return this.typeofmassagedeviceField;
            }
            set {
                this.typeofmassagedeviceField = value;
            }
        }
        
        public string numberofheatsettings {
            get {
                return this.numberofheatsettingsField;
            }
            set {
                this.numberofheatsettingsField = value;
            }
        }
        
        public string remotecontrol {
            get {
                return this.remotecontrolField;
            }
            set {
                this.remotecontrolField = value;
            }
        }
        
        public string heightadjustable {
            get {
                return this.heightadjustableField;
            }
            set {
                this.heightadjustableField = value;
            }
        }
        
        public string typeofmassageaccessory {
            get {
                return this.typeofmassageaccessoryField;
            }
            set {
                this.typeofmassageaccessoryField = value;
            }
        }
        
        public string heatfunction {
            get {
                return this.heatfunctionField;
            }
            set {
                this.heatfunctionField = value;
            }
        }
        
        /// <summary>
        /// The name is used as it stands, as the element name ethereum, with a plain get and set on
        /// ethereumField.
        /// </summary>
        public string ethereum {
            get {
                return this.ethereumField;
            }
            set {
                this.ethereumField = value;
            }
        }
        
        public string substancemassageproduct {
            get {
                return this.substancemassageproductField;
            }
            set {
                this.substancemassageproductField = value;
            }
        }
        
        /// <summary>
        /// Kept as string, like the other yes/no-style members, so XmlSerializer reads any text
        /// here without a format error.
        /// </summary>
        public string refillable {
            get {
                return this.refillableField;
            }
            set {
                this.refillableField = value;
            }
        }
        
        public string aftersunforskintype {
            get {
                return this.aftersunforskintypeField;
            }
            set {
                this.aftersunforskintypeField = value;
            }
        }
        
        public string substanceaftersun {
            get {
                return this.substanceaftersunField;
            }
            set {
                this.substanceaftersunField = value;
            }
        }
        
        public string substancemaskserum {
            get {
                return this.substancemaskserumField;
            }
            set {
                this.substancemaskserumField = value;
            }
        }
        
        /// <summary>
        /// Binds the element alcohol-free to alcoholfree, because the hyphen is not allowed in a C#
        /// identifier. Without the attribute, input elements with the hyphen would be skipped and
        /// the value would stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("alcohol-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alcoholfree {
            get {
                return this.alcoholfreeField;
            }
            set {
                this.alcoholfreeField = value;
            }
        }
        
        public string skinneeds {
            get {
                return this.skinneedsField;
            }
            set {
                this.skinneedsField = value;
            }
        }
        
        public string hyaluronicacid {
            get {
                return this.hyaluronicacidField;
            }
            set {
                this.hyaluronicacidField = value;
            }
        }
        
        public string salicylicacid {
            get {
                return this.salicylicacidField;
            }
            set {
                this.salicylicacidField = value;
            }
        }
        
        public string reducespores {
            get {
                return this.reducesporesField;
            }
            set {
                this.reducesporesField = value;
            }
        }
        
        public string firming {
            get {
                return this.firmingField;
            }
            set {
                this.firmingField = value;
            }
        }
        
        /// <summary>
        /// Returns null when absent. Because null and "" are distinct, an empty
        /// dermatologicallytested element in the input is still seen as present.
        /// </summary>
        public string dermatologicallytested {
            get {
                return this.dermatologicallytestedField;
            }
            set {
                this.dermatologicallytestedField = value;
            }
        }
        
        /// <summary>
        /// Maps the element oil-free to oilfree, with an Unqualified form, so the element name is
        /// written without a namespace qualifier.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("oil-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oilfree {
            get {
                return this.oilfreeField;
            }
            set {
                this.oilfreeField = value;
            }
        }
        
        public string substanceshowerdetergent {
            get {
                return this.substanceshowerdetergentField;
            }
            set {
                this.substanceshowerdetergentField = value;
            }
        }
        
        public string typeofshampoo {
            get {
                return this.typeofshampooField;
            }
            set {
                this.typeofshampooField = value;
            }
        }
        
        public string suitablefortypeofhair {
            get {
                return this.suitablefortypeofhairField;
            }
            set {
                this.suitablefortypeofhairField = value;
            }
        }
        
        public string haircoloreyebrows {
            get {
                return this.haircoloreyebrowsField;
            }
            set {
                this.haircoloreyebrowsField = value;
            }
        }
        
        public string targetgroupcare {
            get {
                return this.targetgroupcareField;
            }
            set {
                this.targetgroupcareField = value;
            }
        }
        
        public string typeofnailtreatment {
            get {
                return this.typeofnailtreatmentField;
            }
            set {
                this.typeofnailtreatmentField = value;
            }
        }
        
        /// <summary>
        /// Another separate dispenser field, alongside kindofdispenser and typeofdispenser. Which
        /// one holds a value depends only on the element name in the input.
        /// </summary>
        public string dispensertype {
            get {
                return this.dispensertypeField;
            }
            set {
                this.dispensertypeField = value;
            }
        }
        
        /// <summary>
        /// The generic substance element; it is not filled from, and does not fill, any of the more
        /// specific substance* properties.
        /// </summary>
        public string substance {
            get {
                return this.substanceField;
            }
            set {
                this.substanceField = value;
            }
        }
        
        public string mattfinish {
            get {
                return this.mattfinishField;
            }
            set {
                this.mattfinishField = value;
            }
        }
        
        public string longlastingcoloreffect {
            get {
                return this.longlastingcoloreffectField;
            }
            set {
                this.longlastingcoloreffectField = value;
            }
        }
        
        /// <summary>
        /// Stores any text; a caller treating it as a flag has to decide which strings count as
        /// true.
        /// </summary>
        public string vegan {
            get {
                return this.veganField;
            }
            set {
                this.veganField = value;
            }
        }
        
        public string creamsuitablefor {
            get {
                return this.creamsuitableforField;
            }
            set {
                this.creamsuitableforField = value;
            }
        }
        
        public string exfoliating {
            get {
                return this.exfoliatingField;
            }
            set {
                this.exfoliatingField = value;
            }
        }
        
        public string typeofcreamdispenser {
            get {
                return this.typeofcreamdispenserField;
            }
            set {
                this.typeofcreamdispenserField = value;
            }
        }
        
        public string fragranceadded {
            get {
                return this.fragranceaddedField;
            }
            set {
                this.fragranceaddedField = value;
            }
        }
        
        /// <summary>
        /// A percentage stored as text. decimal.Parse("70%") throws FormatException, because
        /// percent signs are not allowed by default, so callers may need to strip the sign or use
        /// TryParse.
        /// </summary>
        public string percentageofethanol {
            get {
                return this.percentageofethanolField;
            }
            set {
                this.percentageofethanolField = value;
            }
        }
        
        public string jewelrythickness {
            get {
                return this.jewelrythicknessField;
            }
            set {
                this.jewelrythicknessField = value;
            }
        }
        
        public string bracelettype {
            get {
                return this.bracelettypeField;
            }
            set {
                this.bracelettypeField = value;
            }
        }
        
        public string typeoflink {
            get {
                return this.typeoflinkField;
            }
            set {
                this.typeoflinkField = value;
            }
        }
        
        /// <summary>
        /// Separate from gem, so the two can hold different values at once.
        /// </summary>
        public string typeofgem {
            get {
                return this.typeofgemField;
            }
            set {
                this.typeofgemField = value;
            }
        }
        
        public string typeoffacemask {
            get {
                return this.typeoffacemaskField;
            }
            set {
                this.typeoffacemaskField = value;
            }
        }
        
        public string skinproblem {
            get {
                return this.skinproblemField;
            }
            set {
                this.skinproblemField = value;
            }
        }
        
        public string substancefacialcleanser {
            get {
                return this.substancefacialcleanserField;
            }
            set {
                this.substancefacialcleanserField = value;
            }
        }
        
        public string typeoffacialcleanser {
            get {
                return this.typeoffacialcleanserField;
            }
            set {
                this.typeoffacialcleanserField = value;
            }
        }
        
        /// <summary>
        /// Separate from kindofconditioner and includingconditioner; each setter writes only its
        /// own field.
        /// </summary>
        public string leaveinconditioner {
            get {
                return this.leaveinconditionerField;
            }
            set {
                this.leaveinconditionerField = value;
            }
        }
        
        public string kindofconditioner {
            get {
                return this.kindofconditionerField;
            }
            set {
                this.kindofconditionerField = value;
            }
        }
        
        public string eyecreamsuitablefor {
            get {
                return this.eyecreamsuitableforField;
            }
            set {
                this.eyecreamsuitableforField = value;
            }
        }
        
        public string kindofeyecreamdispenser {
            get {
                return this.kindofeyecreamdispenserField;
            }
            set {
                this.kindofeyecreamdispenserField = value;
            }
        }
        
        /// <summary>
        /// A volume held as text. double.Parse("1,5") depends on the current culture, giving 1.5
        /// under a culture with a decimal comma and 15 under the invariant culture.
        /// </summary>
        public string volumeinliters {
            get {
                return this.volumeinlitersField;
            }
            set {
                this.volumeinlitersField = value;
            }
        }
        
        /// <summary>
        /// Binds the element anti-perspirant to antiperspirant; the rename affects only the XML
        /// name, not how the value is stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-perspirant", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiperspirant {
            get {
                return this.antiperspirantField;
            }
            set {
                this.antiperspirantField = value;
            }
        }
        
        public string deodorantdispenser {
            get {
                return this.deodorantdispenserField;
            }
            set {
                this.deodorantdispenserField = value;
            }
        }
        
        public string substanceofselftanner {
            get {
                return this.substanceofselftannerField;
            }
            set {
                this.substanceofselftannerField = value;
            }
        }
        
        public string colorintensity {
            get {
                return this.colorintensityField;
            }
            set {
                this.colorintensityField = value;
            }
        }
        
        public string forbodypart {
            get {
                return this.forbodypartField;
            }
            set {
                this.forbodypartField = value;
            }
        }
        
        /// <summary>
        /// Distinct from haircoloreyebrows, which maps to its own element.
        /// </summary>
        public string haircolor {
            get {
                return this.haircolorField;
            }
            set {
                this.haircolorField = value;
            }
        }
        
        public string fragrancetype {
            get {
                return this.fragrancetypeField;
            }
            set {
                this.fragrancetypeField = value;
            }
        }
        
        public string limitededition {
            get {
                return this.limitededitionField;
            }
            set {
                this.limitededitionField = value;
            }
        }
        
        public string skincare {
            get {
                return this.skincareField;
            }
            set {
                this.skincareField = value;
            }
        }
        
        /// <summary>
        /// Held verbatim, so leading zeros in a value such as "007" survive, because nothing
        /// converts it to a number.
        /// </summary>
        public string colorcode {
            get {
                return this.colorcodeField;
            }
            set {
                this.colorcodeField = value;
            }
        }
        
        public string skincolor {
            get {
                return this.skincolorField;
            }
            set {
                this.skincolorField = value;
            }
        }
        
        public string effecthighlighter {
            get {
                return this.effecthighlighterField;
            }
            set {
                this.effecthighlighterField = value;
            }
        }
        
        public string makeupsubstance {
            get {
                return this.makeupsubstanceField;
            }
            set {
                this.makeupsubstanceField = value;
            }
        }
        
        /// <summary>
        /// Text, so ordering by length with string comparison follows character order rather than
        /// numeric size.
        /// </summary>
        public string lengthlashes {
            get {
                return this.lengthlashesField;
            }
            set {
                this.lengthlashesField = value;
            }
        }
        
        public string materialoffakeeyelash {
            get {
                return this.materialoffakeeyelashField;
            }
            set {
                this.materialoffakeeyelashField = value;
            }
        }
        
        public string fakelashproducttype {
            get {
                return this.fakelashproducttypeField;
            }
            set {
                this.fakelashproducttypeField = value;
            }
        }
        
        public string typeeyelash {
            get {
                return this.typeeyelashField;
            }
            set {
                this.typeeyelashField = value;
            }
        }
        
        public string effectlipliner {
            get {
                return this.effectliplinerField;
            }
            set {
                this.effectliplinerField = value;
            }
        }
        
        /// <summary>
        /// Yet another independent dispenser field, apart from dispensertype and kindofdispenser.
        /// </summary>
        public string typeofdispenser {
            get {
                return this.typeofdispenserField;
            }
            set {
                this.typeofdispenserField = value;
            }
        }
        
        public string skinundertone {
            get {
                return this.skinundertoneField;
            }
            set {
                this.skinundertoneField = value;
            }
        }
        
        public string makeupcoverage {
            get {
                return this.makeupcoverageField;
            }
            set {
                this.makeupcoverageField = value;
            }
        }
        
        public string effectmakeup {
            get {
                return this.effectmakeupField;
            }
            set {
                this.effectmakeupField = value;
            }
        }
        
        public string typeofeyebrowpencil {
            get {
                return this.typeofeyebrowpencilField;
            }
            set {
                this.typeofeyebrowpencilField = value;
            }
        }
        
        public string effectlipstick {
            get {
                return this.effectlipstickField;
            }
            set {
                this.effectlipstickField = value;
            }
        }
        
        public string substancelipstick {
            get {
                return this.substancelipstickField;
            }
            set {
                this.substancelipstickField = value;
            }
        }
        
        public string typeoflipstick {
            get {
                return this.typeoflipstickField;
            }
            set {
                this.typeoflipstickField = value;
            }
        }
        
        public string effecteyeshadow {
            get {
                return this.effecteyeshadowField;
            }
            set {
                this.effecteyeshadowField = value;
            }
        }
        
        public string typeofeyeshadow {
            get {
                return this.typeofeyeshadowField;
            }
            set {
                this.typeofeyeshadowField = value;
            }
        }
        
        /// <summary>
        /// A count as text; int.TryParse returns false for null, empty or non-digit values, leaving
        /// the parsed result at 0.
        /// </summary>
        public string numberofcolours {
            get {
                return this.numberofcoloursField;
            }
            set {
                this.numberofcoloursField = value;
            }
        }
        
        public string containsfragrancesgift {
            get {
                return this.containsfragrancesgiftField;
            }
            set {
                this.containsfragrancesgiftField = value;
            }
        }
        
        public string typeofperfume {
            get {
                return this.typeofperfumeField;
            }
            set {
                this.typeofperfumeField = value;
            }
        }
        
        public string materialmakeupbrush {
            get {
                return this.materialmakeupbrushField;
            }
            set {
                this.materialmakeupbrushField = value;
            }
        }
        
        public string typebrushcutting {
            get {
                return this.typebrushcuttingField;
            }
            set {
                this.typebrushcuttingField = value;
            }
        }
        
        /// <summary>
        /// The hyphen in typemake-upbrush sits inside the word, so the attribute is the only place
        /// that spelling appears; the property keeps typemakeupbrush. Dropping the attribute would
        /// change the element name XmlSerializer reads and writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typemake-upbrush", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typemakeupbrush {
            get {
                return this.typemakeupbrushField;
            }
            set {
                this.typemakeupbrushField = value;
            }
        }
        
        /// <summary>
        /// Per-dispenser capacity as text. Multiplying by numberofdispensers needs both values
        /// parsed first, and either parse can fail.
        /// </summary>
        public string capacityperdispenser {
            get {
                return this.capacityperdispenserField;
            }
            set {
                this.capacityperdispenserField = value;
            }
        }
        
        public string holdlevel {
            get {
                return this.holdlevelField;
            }
            set {
                this.holdlevelField = value;
            }
        }
        
        public string substanceofshavingagent {
            get {
                return this.substanceofshavingagentField;
            }
            set {
                this.substanceofshavingagentField = value;
            }
        }
        
        public string functioning {
            get {
                return this.functioningField;
            }
            set {
                this.functioningField = value;
            }
        }
        
        public string forface {
            get {
                return this.forfaceField;
            }
            set {
                this.forfaceField = value;
            }
        }
        
        public string effecteyepencil {
            get {
                return this.effecteyepencilField;
            }
            set {
                this.effecteyepencilField = value;
            }
        }
        
        public string effectconcealer {
            get {
                return this.effectconcealerField;
            }
            set {
                this.effectconcealerField = value;
            }
        }
        
        public string typeofeyelashproduct {
            get {
                return this.typeofeyelashproductField;
            }
            set {
                this.typeofeyelashproductField = value;
            }
        }
        
        public string typeofeyebrowgel {
            get {
                return this.typeofeyebrowgelField;
            }
            set {
                this.typeofeyebrowgelField = value;
            }
        }
        
        public string typeeyebrowpencildispenser {
            get {
                return this.typeeyebrowpencildispenserField;
            }
            set {
                this.typeeyebrowpencildispenserField = value;
            }
        }
        
        public string withmagnifyingeffect {
            get {
                return this.withmagnifyingeffectField;
            }
            set {
                this.withmagnifyingeffectField = value;
            }
        }
        
        /// <summary>
        /// Kept as string, so XmlSerializer will not fail on any text in the element, unlike a bool
        /// property.
        /// </summary>
        public string dimmablelight {
            get {
                return this.dimmablelightField;
            }
            set {
                this.dimmablelightField = value;
            }
        }
        
        public string typeoffixingmirror {
            get {
                return this.typeoffixingmirrorField;
            }
            set {
                this.typeoffixingmirrorField = value;
            }
        }
        
        public string lampsincluded {
            get {
                return this.lampsincludedField;
            }
            set {
                this.lampsincludedField = value;
            }
        }
        
        public string materialeyebrowbrush {
            get {
                return this.materialeyebrowbrushField;
            }
            set {
                this.materialeyebrowbrushField = value;
            }
        }
        
        public string typeofeyebrowtool {
            get {
                return this.typeofeyebrowtoolField;
            }
            set {
                this.typeofeyebrowtoolField = value;
            }
        }
        
        public string effectmascara {
            get {
                return this.effectmascaraField;
            }
            set {
                this.effectmascaraField = value;
            }
        }
        
        public string mascaraprimer {
            get {
                return this.mascaraprimerField;
            }
            set {
                this.mascaraprimerField = value;
            }
        }
        
        public string typeofmascarabrush {
            get {
                return this.typeofmascarabrushField;
            }
            set {
                this.typeofmascarabrushField = value;
            }
        }
        
        public string eyebrowpalette {
            get {
                return this.eyebrowpaletteField;
            }
            set {
                this.eyebrowpaletteField = value;
            }
        }
        
        /// <summary>
        /// The generic effect element, separate from the many effect* and *effect properties such
        /// as effectmakeup and primereffect; none falls back to it.
        /// </summary>
        public string effect {
            get {
                return this.effectField;
            }
            set {
                this.effectField = value;
            }
        }
        
        public string primereffect {
            get {
                return this.primereffectField;
            }
            set {
                this.primereffectField = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through to eyelinereffectField, and, like every property above, independent
        /// of the rest, so the order of assignments makes no difference.
        /// </summary>
        public string eyelinereffect {
            get {
                return this.eyelinereffectField;
            }
            set {
                this.eyelinereffectField = value;
            }
        }
    }
}
