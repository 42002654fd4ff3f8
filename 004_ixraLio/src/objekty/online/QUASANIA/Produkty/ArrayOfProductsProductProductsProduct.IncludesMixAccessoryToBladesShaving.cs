/*
 * Maps a product's XML child elements to and from string properties of the partial class
 * ArrayOfProductsProductProductsProduct for XmlSerializer. Each property passes a string straight
 * through to its own backing field. Each carries XmlElementAttribute with unqualified form, so it
 * binds to a child element in no namespace whose name equals the property name unless the
 * attribute supplies one. When reading, the serializer calls a property's setter when it meets the
 * matching element. When writing, it calls each getter and emits an element for each non-null
 * value. No property reads or changes another, so these members share no state and need no call
 * order.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    using System.Xml.Serialization;

    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// With no explicit name, the element name comes from the property itself, so only
        /// &lt;includesmixaccessory&gt; in exact lowercase binds here; &lt;IncludesMixAccessory&gt;
        /// is treated as an unknown node and skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesmixaccessory {
            get {
                // Returns the stored reference unchanged, with no lazy default. If the element was
                // never read, this yields whatever the field already held.
                return this.includesmixaccessoryField;
            }
            set {
                // Stores the value with no trimming, length check or null guard; during
                // deserialization the serializer passes the element's text here exactly as read.
                this.includesmixaccessoryField = value;
            }
        }
        
        /// <summary>
        /// An empty element such as &lt;turbofeature/&gt; deserializes to the empty string "", not
        /// null. Absence of the element leaves the setter uncalled, so code looking for missing
        /// data must test both cases.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string turbofeature {
            get {
                return this.turbofeatureField;
            }
            set {
                this.turbofeatureField = value;
            }
        }
        
        /// <summary>
        /// Unqualified form puts the element in no namespace: &lt;materialstand
        /// xmlns="urn:x"&gt;steel&lt;/materialstand&gt; does not bind here even though its local
        /// name matches.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialstand {
            get {
                return this.materialstandField;
            }
            set {
                this.materialstandField = value;
            }
        }
        
        /// <summary>
        /// Yes/no-style data stays text: "yes", "Yes" and "1" are three different strings here, and
        /// nothing maps them to a bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdirectoutlet {
            get {
                return this.includingdirectoutletField;
            }
            set {
                this.includingdirectoutletField = value;
            }
        }
        
        /// <summary>
        /// When this property is null at serialization time, no &lt;removablestand&gt; element is
        /// written at all, rather than an empty or nil-marked element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablestand {
            get {
                return this.removablestandField;
            }
            set {
                this.removablestandField = value;
            }
        }
        
        /// <summary>
        /// The element text is kept whole, so a list such as "bag, case" remains one string;
        /// splitting it into items is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string storageaccessories {
            get {
                return this.storageaccessoriesField;
            }
            set {
                this.storageaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// Measurements keep their unit text: &lt;jawwidth&gt;12 mm&lt;/jawwidth&gt; yields "12
        /// mm", so any numeric comparison needs parsing that also removes the unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jawwidth {
            get {
                return this.jawwidthField;
            }
            set {
                this.jawwidthField = value;
            }
        }
        
        /// <summary>
        /// A range is held as one string, for example "0-150 mm"; no lower or upper bound is
        /// extracted, ordered or checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string measuringrange {
            get {
                return this.measuringrangeField;
            }
            set {
                this.measuringrangeField = value;
            }
        }
        
        /// <summary>
        /// XML escaping is undone on read and reapplied on write, so "&amp;lt;0.1 mm" in the
        /// document becomes "&lt;0.1 mm" in this property and is written back as "&amp;lt;0.1 mm".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accuracyofmeasurement {
            get {
                return this.accuracyofmeasurementField;
            }
            set {
                this.accuracyofmeasurementField = value;
            }
        }
        
        /// <summary>
        /// Nothing ties this to carryingcapacity further down; both are independent strings, and
        /// either may be set, empty or null without affecting the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumcarryingcapacity {
            get {
                return this.maximumcarryingcapacityField;
            }
            set {
                this.maximumcarryingcapacityField = value;
            }
        }
        
        /// <summary>
        /// Whitespace inside the element text is kept, so " 8 mm " does not equal "8 mm"; trim
        /// before comparing values from different products.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tilethickness {
            get {
                return this.tilethicknessField;
            }
            set {
                this.tilethicknessField = value;
            }
        }
        
        /// <summary>
        /// Code outside the serializer can assign any string here, including null. Null then makes
        /// serialization leave out &lt;maximumcuttingdepth&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumcuttingdepth {
            get {
                return this.maximumcuttingdepthField;
            }
            set {
                this.maximumcuttingdepthField = value;
            }
        }
        
        /// <summary>
        /// Binds only to &lt;dustextraction&gt;; a differently spelled tag in incoming data is
        /// skipped and leaves this property untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dustextraction {
            get {
                return this.dustextractionField;
            }
            set {
                this.dustextractionField = value;
            }
        }
        
        /// <summary>
        /// A value read here is the raw element text, so "Plunge router" and "plunge router" count
        /// as distinct values in any grouping done on this string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typemillingmachine {
            get {
                return this.typemillingmachineField;
            }
            set {
                this.typemillingmachineField = value;
            }
        }
        
        /// <summary>
        /// The getter returns an immutable string, so a caller holding the result cannot alter what
        /// is stored; only the setter replaces it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batteryplatform {
            get {
                return this.batteryplatformField;
            }
            set {
                this.batteryplatformField = value;
            }
        }
        
        /// <summary>
        /// Renaming this property would change the element name XmlSerializer expects, because no
        /// explicit name is given. Existing XML with &lt;typecarafe&gt; would then stop binding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typecarafe {
            get {
                return this.typecarafeField;
            }
            set {
                this.typecarafeField = value;
            }
        }
        
        /// <summary>
        /// A volume such as "1.8 l" is kept with its unit and its decimal separator as written.
        /// Parsing it with a comma culture would read "1.8" differently, so parse with the culture
        /// of the source data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contentwatertank {
            get {
                return this.contentwatertankField;
            }
            set {
                this.contentwatertankField = value;
            }
        }
        
        /// <summary>
        /// Holds the literal element text. If the document repeats this element, use only one
        /// occurrence, since a single string cannot hold several values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string automaticwaterdosage {
            get {
                return this.automaticwaterdosageField;
            }
            set {
                this.automaticwaterdosageField = value;
            }
        }
        
        /// <summary>
        /// Free text naming compatible systems is stored as one string; matching a product to a
        /// system means searching inside it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforcoffeesystem {
            get {
                return this.suitableforcoffeesystemField;
            }
            set {
                this.suitableforcoffeesystemField = value;
            }
        }
        
        /// <summary>
        /// The explicit name is needed because an XML name may contain a hyphen but a C# identifier
        /// cannot. The property drops the hyphen while the attribute keeps
        /// "suitableforsoy-oralmondmilk", so the element still matches. Renaming the property is
        /// harmless, but editing the quoted string breaks the binding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("suitableforsoy-oralmondmilk", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsoyoralmondmilk {
            get {
                return this.suitableforsoyoralmondmilkField;
            }
            set {
                this.suitableforsoyoralmondmilkField = value;
            }
        }
        
        /// <summary>
        /// Text is stored verbatim, so "yes" and "Yes " (trailing space) are two values; normalize
        /// before using this as a filter key.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string onetouchcoffeespecialties {
            get {
                return this.onetouchcoffeespecialtiesField;
            }
            set {
                this.onetouchcoffeespecialtiesField = value;
            }
        }
        
        /// <summary>
        /// Reading &lt;serveshotwater&gt;&lt;/serveshotwater&gt; sets "" through the setter below,
        /// while a missing element leaves the field as it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serveshotwater {
            get {
                return this.serveshotwaterField;
            }
            set {
                this.serveshotwaterField = value;
            }
        }
        
        /// <summary>
        /// No parsing takes place, so a malformed value never makes deserialization fail here; it
        /// surfaces only where a caller interprets the string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descalingwarning {
            get {
                return this.descalingwarningField;
            }
            set {
                this.descalingwarningField = value;
            }
        }
        
        /// <summary>
        /// Element text with mixed content or child elements is not expected here; the property
        /// holds only a single string value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string standbytuning {
            get {
                return this.standbytuningField;
            }
            set {
                this.standbytuningField = value;
            }
        }
        
        /// <summary>
        /// A count is kept as text: &lt;numberofprograms&gt;5&lt;/numberofprograms&gt; gives "5",
        /// not an int. A caller needing a number must parse it, and "5+" would fail there rather
        /// than here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofprograms {
            get {
                return this.numberofprogramsField;
            }
            set {
                this.numberofprogramsField = value;
            }
        }
        
        /// <summary>
        /// Unqualified form applies when writing too: the element is emitted without a namespace
        /// prefix even if the parent element has one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightweight {
            get {
                return this.lightweightField;
            }
            set {
                this.lightweightField = value;
            }
        }
        
        /// <summary>
        /// Like every member here, this property only stores; it has no change notification, so
        /// callers that cache derived values must re-read it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ergonomichandle {
            get {
                return this.ergonomichandleField;
            }
            set {
                this.ergonomichandleField = value;
            }
        }
        
        /// <summary>
        /// The element name is the short word "manual"; because matching is case-sensitive,
        /// &lt;Manual&gt; in the source data would not bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
            }
        }
        
        /// <summary>
        /// A connection description such as "Bluetooth" is held exactly as given; no list of
        /// allowed values is checked on assignment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typewirelessheadsetconnection {
            get {
                return this.typewirelessheadsetconnectionField;
            }
            set {
                this.typewirelessheadsetconnectionField = value;
            }
        }
        
        /// <summary>
        /// Setting this to "" on an object being written produces an empty &lt;kindofheadphone
        /// /&gt; element, unlike null, which produces none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofheadphone {
            get {
                return this.kindofheadphoneField;
            }
            set {
                this.kindofheadphoneField = value;
            }
        }
        
        /// <summary>
        /// The getter never throws, even before any assignment; it simply returns the field's
        /// current value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colordisplay {
            get {
                return this.colordisplayField;
            }
            set {
                this.colordisplayField = value;
            }
        }
        
        /// <summary>
        /// Entity references in the text, for example "&amp;amp;", arrive here decoded as "&amp;",
        /// and are escaped again when written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string backlight {
            get {
                return this.backlightField;
            }
            set {
                this.backlightField = value;
            }
        }
        
        /// <summary>
        /// Category-like values are free text; two products of the same kind can differ only in
        /// spelling and still be stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcalculator {
            get {
                return this.typeofcalculatorField;
            }
            set {
                this.typeofcalculatorField = value;
            }
        }
        
        /// <summary>
        /// Deserializing replaces this value with the element text; no merge with a previous value
        /// happens.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforexam {
            get {
                return this.suitableforexamField;
            }
            set {
                this.suitableforexamField = value;
            }
        }
        
        /// <summary>
        /// A boolean-looking field kept as a string; "true" here is four characters and compares
        /// equal only to the same exact text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withintegratedprinter {
            get {
                return this.withintegratedprinterField;
            }
            set {
                this.withintegratedprinterField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;withhood&gt; only; the setter below receives "" for an empty tag and is not
        /// called at all when the tag is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withhood {
            get {
                return this.withhoodField;
            }
            set {
                this.withhoodField = value;
            }
        }
        
        /// <summary>
        /// Any number of parts listed in the source end up in this single string, in the order they
        /// were written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string playgroundequipmentparts {
            get {
                return this.playgroundequipmentpartsField;
            }
            set {
                this.playgroundequipmentpartsField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; case-insensitive checks such as string.Equals with
        /// StringComparison.OrdinalIgnoreCase are the caller's choice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforoutdoor {
            get {
                return this.suitableforoutdoorField;
            }
            set {
                this.suitableforoutdoorField = value;
            }
        }
        
        /// <summary>
        /// Assignment from code and from deserialization go through the same setter, so both paths
        /// store values the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string torchtype {
            get {
                return this.torchtypeField;
            }
            set {
                this.torchtypeField = value;
            }
        }
        
        /// <summary>
        /// Independent of stackablechairs further down; nothing prevents both from holding
        /// contradictory text for one product.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string collapsiblechairs {
            get {
                return this.collapsiblechairsField;
            }
            set {
                this.collapsiblechairsField = value;
            }
        }
        
        /// <summary>
        /// Null and "" behave differently on output: null omits &lt;ponddecoration&gt;, while ""
        /// writes it empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ponddecoration {
            get {
                return this.ponddecorationField;
            }
            set {
                this.ponddecorationField = value;
            }
        }
        
        /// <summary>
        /// Length and width of the board are separate strings, with no check that units match; "120
        /// cm" and "0.38 m" can coexist.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthironingboard {
            get {
                // Returns exactly what was last set or read, for example "120 cm", with no unit
                // conversion.
                return this.lengthironingboardField;
            }
            set {
                this.lengthironingboardField = value;
            }
        }
        
        /// <summary>
        /// Free-form text; no list restricts which iron types may appear.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string irontype {
            get {
                return this.irontypeField;
            }
            set {
                this.irontypeField = value;
            }
        }
        
        /// <summary>
        /// Several options in the source stay joined in one string; nothing splits them on commas
        /// or semicolons.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsironingboard {
            get {
                return this.optionsironingboardField;
            }
            set {
                this.optionsironingboardField = value;
            }
        }
        
        /// <summary>
        /// Pairs with lengthironingboard only by naming; each is read, stored and written on its
        /// own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthironingboard {
            get {
                return this.widthironingboardField;
            }
            set {
                this.widthironingboardField = value;
            }
        }
        
        /// <summary>
        /// A flag-like string; an absent element and a value of "no" are distinguishable here,
        /// since only the latter sets the field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flashlightfunction {
            get {
                return this.flashlightfunctionField;
            }
            set {
                this.flashlightfunctionField = value;
            }
        }
        
        /// <summary>
        /// Holds the element text with its original capitalization, so "Tomato" and "tomato" sort
        /// and group separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofseed {
            get {
                return this.kindofseedField;
            }
            set {
                this.kindofseedField = value;
            }
        }
        
        /// <summary>
        /// A time or season is kept as text such as "March-May"; nothing parses it into dates or
        /// months.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seedtime {
            get {
                return this.seedtimeField;
            }
            set {
                this.seedtimeField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;palmrest&gt;; names are matched as whole local names, so a longer tag like
        /// &lt;palmrestmaterial&gt; does not land here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string palmrest {
            get {
                return this.palmrestField;
            }
            set {
                this.palmrestField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; the setter performs no conversion or validation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typemousepad {
            get {
                return this.typemousepadField;
            }
            set {
                this.typemousepadField = value;
            }
        }
        
        /// <summary>
        /// Reading the same object twice from different documents overwrites this with the second
        /// document's text when that element is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbeaker {
            get {
                return this.typeofbeakerField;
            }
            set {
                this.typeofbeakerField = value;
            }
        }
        
        /// <summary>
        /// A yes/no-style text field; callers deciding whether installation is included must
        /// interpret the string themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinginstallation {
            get {
                return this.includinginstallationField;
            }
            set {
                this.includinginstallationField = value;
            }
        }
        
        /// <summary>
        /// Unrelated in code to collapsiblechairs; each is a separate element and a separate field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stackablechairs {
            get {
                return this.stackablechairsField;
            }
            set {
                this.stackablechairsField = value;
            }
        }
        
        /// <summary>
        /// Material text is kept as written, including any separators between several materials.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialsharpeningsection {
            get {
                return this.materialsharpeningsectionField;
            }
            set {
                this.materialsharpeningsectionField = value;
            }
        }
        
        /// <summary>
        /// Deserialized verbatim; leading or trailing line breaks inside the element text remain
        /// part of the value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofknifesharpener {
            get {
                return this.typeofknifesharpenerField;
            }
            set {
                this.typeofknifesharpenerField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text: "3" stays "3", and a value like "3 in 1" is accepted without
        /// complaint.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoffunctions {
            get {
                return this.numberoffunctionsField;
            }
            set {
                this.numberoffunctionsField = value;
            }
        }
        
        /// <summary>
        /// A diameter such as "58 mm" keeps its unit; code that groups filters by size must strip
        /// the unit before comparing numbers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string camerafilterdiameter {
            get {
                return this.camerafilterdiameterField;
            }
            set {
                this.camerafilterdiameterField = value;
            }
        }
        
        /// <summary>
        /// Element name and property name coincide, so this binds to &lt;kindofcamerafilter&gt;
        /// exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcamerafilter {
            get {
                return this.kindofcamerafilterField;
            }
            set {
                this.kindofcamerafilterField = value;
            }
        }
        
        /// <summary>
        /// Compatible camera types are held as one string; no parsing into a collection happens.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforcameratype {
            get {
                return this.suitableforcameratypeField;
            }
            set {
                this.suitableforcameratypeField = value;
            }
        }
        
        /// <summary>
        /// A numeric-looking value kept as text, for example "60"; int.Parse would accept that, but
        /// not "60 (ISO 100)".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string guidenumberflash {
            get {
                return this.guidenumberflashField;
            }
            set {
                this.guidenumberflashField = value;
            }
        }
        
        /// <summary>
        /// The getter and setter touch only this property's own field; reading or writing it leaves
        /// all other members unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofflash {
            get {
                return this.typeofflashField;
            }
            set {
                this.typeofflashField = value;
            }
        }
        
        /// <summary>
        /// Though the name suggests two choices, any text is accepted; the string is not limited to
        /// two values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dynamicorcapacitor {
            get {
                return this.dynamicorcapacitorField;
            }
            set {
                this.dynamicorcapacitorField = value;
            }
        }
        
        /// <summary>
        /// Stored exactly as in the source; an empty element yields "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeprofessionalmicrophone {
            get {
                return this.typeprofessionalmicrophoneField;
            }
            set {
                this.typeprofessionalmicrophoneField = value;
            }
        }
        
        /// <summary>
        /// Free text; no list of accepted techniques is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string techniquestudiolamp {
            get {
                return this.techniquestudiolampField;
            }
            set {
                this.techniquestudiolampField = value;
            }
        }
        
        /// <summary>
        /// Written back out only when non-null, in the same unqualified form it was read in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwindshield {
            get {
                return this.typeofwindshieldField;
            }
            set {
                this.typeofwindshieldField = value;
            }
        }
        
        /// <summary>
        /// Holds the element's text content only; any attributes on &lt;camerabagmodel&gt; are not
        /// captured by this string property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string camerabagmodel {
            get {
                return this.camerabagmodelField;
            }
            set {
                this.camerabagmodelField = value;
            }
        }
        
        /// <summary>
        /// A maximum kept as text, for example "100"; any upper-limit check against a page count
        /// must parse it first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumnumberofpages {
            get {
                return this.maximumnumberofpagesField;
            }
            set {
                this.maximumnumberofpagesField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;typeofsettinglamp&gt;; assignments from code bypass no rules because none
        /// exist in the setter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsettinglamp {
            get {
                return this.typeofsettinglampField;
            }
            set {
                this.typeofsettinglampField = value;
            }
        }
        
        /// <summary>
        /// Text is preserved with its spacing and case, for example "Paper roll".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string studiobackgroundtype {
            get {
                return this.studiobackgroundtypeField;
            }
            set {
                this.studiobackgroundtypeField = value;
            }
        }
        
        /// <summary>
        /// The getter below returns the last stored string, or the field's prior value when
        /// &lt;usestudiolamp&gt; never appeared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usestudiolamp {
            get {
                return this.usestudiolampField;
            }
            set {
                this.usestudiolampField = value;
            }
        }
        
        /// <summary>
        /// The name is used exactly as spelled, "substitstructurelightingtype", so the incoming
        /// element must carry this exact spelling to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substitstructurelightingtype {
            get {
                return this.substitstructurelightingtypeField;
            }
            set {
                this.substitstructurelightingtypeField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text; "2" and "two" are both accepted and would need different handling
        /// by a caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberoflenses {
            get {
                return this.suitablefornumberoflensesField;
            }
            set {
                this.suitablefornumberoflensesField = value;
            }
        }
        
        /// <summary>
        /// Length, width and depth of the mounting are three unrelated strings; nothing checks that
        /// all are present or share a unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mountinglength {
            get {
                return this.mountinglengthField;
            }
            set {
                this.mountinglengthField = value;
            }
        }
        
        /// <summary>
        /// Paired with mountinglength only by naming; either can be null while the other is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mountingwidth {
            get {
                return this.mountingwidthField;
            }
            set {
                this.mountingwidthField = value;
            }
        }
        
        /// <summary>
        /// Independent of maximumcarryingcapacity above; a product may carry one, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carryingcapacity {
            get {
                return this.carryingcapacityField;
            }
            set {
                this.carryingcapacityField = value;
            }
        }
        
        /// <summary>
        /// Stored as element text with no list of allowed kinds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofchildrencutlery {
            get {
                return this.kindofchildrencutleryField;
            }
            set {
                this.kindofchildrencutleryField = value;
            }
        }
        
        /// <summary>
        /// A width kept with whatever unit the source used, such as "60 cm".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthsleeper {
            get {
                return this.widthsleeperField;
            }
            set {
                this.widthsleeperField = value;
            }
        }
        
        /// <summary>
        /// A per-package count as text:
        /// &lt;numberofproductsperpackage&gt;10&lt;/numberofproductsperpackage&gt; yields "10", and
        /// totals across packages need parsing first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofproductsperpackage {
            get {
                return this.numberofproductsperpackageField;
            }
            set {
                this.numberofproductsperpackageField = value;
            }
        }
        
        /// <summary>
        /// Free text; matching by kind relies on exact string equality unless the caller normalizes
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofhobby {
            get {
                return this.kindofhobbyField;
            }
            set {
                this.kindofhobbyField = value;
            }
        }
        
        /// <summary>
        /// A yes/no-style string; a missing element leaves the field untouched rather than setting
        /// "no".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withprotectiveinnerlayer {
            get {
                return this.withprotectiveinnerlayerField;
            }
            set {
                this.withprotectiveinnerlayerField = value;
            }
        }
        
        /// <summary>
        /// Several labels, if present, remain one concatenated string as written in the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qualitylabel {
            get {
                return this.qualitylabelField;
            }
            set {
                this.qualitylabelField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;sportsskippingrope&gt; only; the setter stores the text without inspection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sportsskippingrope {
            get {
                return this.sportsskippingropeField;
            }
            set {
                this.sportsskippingropeField = value;
            }
        }
        
        /// <summary>
        /// A capacity count held as text, for example "24"; a caller comparing capacities must
        /// convert it to a number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberofcards {
            get {
                return this.suitablefornumberofcardsField;
            }
            set {
                this.suitablefornumberofcardsField = value;
            }
        }
        
        /// <summary>
        /// Stapler types are free text; nothing restricts or splits them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofstapler {
            get {
                return this.suitablefortypeofstaplerField;
            }
            set {
                this.suitablefortypeofstaplerField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim, so a code like "T10" keeps its exact case.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inkrefilltype {
            get {
                return this.inkrefilltypeField;
            }
            set {
                this.inkrefilltypeField = value;
            }
        }
        
        /// <summary>
        /// A range as one string, for example "0-10"; no bounds are derived from it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rangegauge {
            get {
                return this.rangegaugeField;
            }
            set {
                this.rangegaugeField = value;
            }
        }
        
        /// <summary>
        /// Without this explicit name, the serializer would look for &lt;withselfadhesivestrip&gt;
        /// and ignore an element spelled with the hyphen; the quoted string keeps the hyphen that
        /// the property name cannot contain.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("withself-adhesivestrip", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withselfadhesivestrip {
            get {
                // Returns the value read from <withself-adhesivestrip>, or the field's prior value
                // if that element was absent.
                return this.withselfadhesivestripField;
            }
            set {
                this.withselfadhesivestripField = value;
            }
        }
        
        /// <summary>
        /// Free text with original spelling and case.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofservingbowl {
            get {
                return this.typeofservingbowlField;
            }
            set {
                this.typeofservingbowlField = value;
            }
        }
        
        /// <summary>
        /// A count of holes kept as text, for example "2"; nothing checks that it is a whole
        /// number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofgrindingholes {
            get {
                return this.numberofgrindingholesField;
            }
            set {
                this.numberofgrindingholesField = value;
            }
        }
        
        /// <summary>
        /// Text naming suitable pencils stays whole; any split by size or type is up to callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pencilsharpenersuitablefor {
            get {
                return this.pencilsharpenersuitableforField;
            }
            set {
                this.pencilsharpenersuitableforField = value;
            }
        }
        
        /// <summary>
        /// A flag-like string; "yes" and "no" are only conventions of the data, not checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withcover {
            get {
                return this.withcoverField;
            }
            set {
                this.withcoverField = value;
            }
        }
        
        /// <summary>
        /// Independent of withcover; both are separate elements and may disagree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withpencilholder {
            get {
                return this.withpencilholderField;
            }
            set {
                this.withpencilholderField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; an empty &lt;includingsunroof/&gt; yields "", not null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsunroof {
            get {
                return this.includingsunroofField;
            }
            set {
                this.includingsunroofField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;typechristmasgarland&gt; exactly; case and spelling must match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typechristmasgarland {
            get {
                return this.typechristmasgarlandField;
            }
            set {
                this.typechristmasgarlandField = value;
            }
        }
        
        /// <summary>
        /// A length with unit text, for example "30 cm", kept unparsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pendulumlength {
            get {
                return this.pendulumlengthField;
            }
            set {
                this.pendulumlengthField = value;
            }
        }
        
        /// <summary>
        /// Free text; no list of accepted chalk kinds is applied.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofchalk {
            get {
                return this.kindofchalkField;
            }
            set {
                this.kindofchalkField = value;
            }
        }
        
        /// <summary>
        /// A button count held as text: "4" stays "4", and "4 + 1" is accepted as is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberbuttons {
            get {
                return this.numberbuttonsField;
            }
            set {
                this.numberbuttonsField = value;
            }
        }
        
        /// <summary>
        /// Game categories are kept as one string; nothing splits them into tags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gametype {
            get {
                return this.gametypeField;
            }
            set {
                this.gametypeField = value;
            }
        }
        
        /// <summary>
        /// A hole count as text; comparing counts across products requires parsing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofperforationholes {
            get {
                return this.numberofperforationholesField;
            }
            set {
                this.numberofperforationholesField = value;
            }
        }
        
        /// <summary>
        /// The unit appears in the name, yet the value is still a string, so "0.5" and "0,5" are
        /// distinct and parse differently by culture.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string penciltipthicknessinmm {
            get {
                return this.penciltipthicknessinmmField;
            }
            set {
                this.penciltipthicknessinmmField = value;
            }
        }
        
        /// <summary>
        /// Free text; the setter accepts any accessory description.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeledstripaccessory {
            get {
                return this.typeledstripaccessoryField;
            }
            set {
                this.typeledstripaccessoryField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; nothing interprets what the function text means.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arisefunction {
            get {
                return this.arisefunctionField;
            }
            set {
                this.arisefunctionField = value;
            }
        }
        
        /// <summary>
        /// Element text only; attributes on &lt;typetoiletbrush&gt; are not captured here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetoiletbrush {
            get {
                return this.typetoiletbrushField;
            }
            set {
                this.typetoiletbrushField = value;
            }
        }
        
        /// <summary>
        /// A yes/no-style string with no conversion to bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingumbrella {
            get {
                return this.includingumbrellaField;
            }
            set {
                this.includingumbrellaField = value;
            }
        }
        
        /// <summary>
        /// Independent of includingumbrella; each property binds to its own element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingseat {
            get {
                return this.includingseatField;
            }
            set {
                this.includingseatField = value;
            }
        }
        
        /// <summary>
        /// A dish count kept as text, for example "3".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofsteamdishes {
            get {
                return this.numberofsteamdishesField;
            }
            set {
                this.numberofsteamdishesField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;labelonback&gt;; null leaves the element out when writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string labelonback {
            get {
                return this.labelonbackField;
            }
            set {
                this.labelonbackField = value;
            }
        }
        
        /// <summary>
        /// Completes the mounting dimensions with the same lack of cross-checks as length and
        /// width.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mountingdepth {
            get {
                return this.mountingdepthField;
            }
            set {
                this.mountingdepthField = value;
            }
        }
        
        /// <summary>
        /// No rule keeps this at or below maxworkingheight: "200 cm" here with "150 cm" there is
        /// stored without complaint.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minworkingheight {
            get {
                return this.minworkingheightField;
            }
            set {
                this.minworkingheightField = value;
            }
        }
        
        /// <summary>
        /// The upper working height as text; any comparison with the minimum must parse both
        /// strings with the same unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxworkingheight {
            get {
                return this.maxworkingheightField;
            }
            set {
                this.maxworkingheightField = value;
            }
        }
        
        /// <summary>
        /// Main and sub material are separate strings; submaterial may be set while this one is
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mainmaterial {
            get {
                return this.mainmaterialField;
            }
            set {
                this.mainmaterialField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim, including any separators between several materials.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string submaterial {
            get {
                return this.submaterialField;
            }
            set {
                this.submaterialField = value;
            }
        }
        
        /// <summary>
        /// Any text is accepted; values are not limited to "open" or "closed".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string openorclosedcloset {
            get {
                return this.openorclosedclosetField;
            }
            set {
                this.openorclosedclosetField = value;
            }
        }
        
        /// <summary>
        /// Free text; matching door kinds depends on exact string equality.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdoor {
            get {
                return this.kindofdoorField;
            }
            set {
                this.kindofdoorField = value;
            }
        }
        
        /// <summary>
        /// A yes/no-style string; absence of the element leaves the field unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinglegs {
            get {
                return this.includinglegsField;
            }
            set {
                this.includinglegsField = value;
            }
        }
        
        /// <summary>
        /// A bulb count kept as text; "3" must be parsed to do arithmetic.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflightbulbs {
            get {
                return this.numberoflightbulbsField;
            }
            set {
                this.numberoflightbulbsField = value;
            }
        }
        
        /// <summary>
        /// A branch count as text; a non-numeric value is stored without error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofbranches {
            get {
                return this.numberofbranchesField;
            }
            set {
                this.numberofbranchesField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;typeofinsertioncover&gt; exactly; case must match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofinsertioncover {
            get {
                return this.typeofinsertioncoverField;
            }
            set {
                this.typeofinsertioncoverField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text with no bool conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesfoldingbracket {
            get {
                return this.includesfoldingbracketField;
            }
            set {
                this.includesfoldingbracketField = value;
            }
        }
        
        /// <summary>
        /// Independent of includingtoprollers; each is its own element and field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingstabilitybeam {
            get {
                return this.includingstabilitybeamField;
            }
            set {
                this.includingstabilitybeamField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; an empty element yields "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingtoprollers {
            get {
                return this.includingtoprollersField;
            }
            set {
                this.includingtoprollersField = value;
            }
        }
        
        /// <summary>
        /// A height with unit text, for example "2.9 m", kept unparsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumstandingheight {
            get {
                return this.maximumstandingheightField;
            }
            set {
                this.maximumstandingheightField = value;
            }
        }
        
        /// <summary>
        /// Free text; no list of ladder kinds is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofladder {
            get {
                return this.kindofladderField;
            }
            set {
                this.kindofladderField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim, so case and spelling carry through to output unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeblender {
            get {
                return this.typeblenderField;
            }
            set {
                this.typeblenderField = value;
            }
        }
        
        /// <summary>
        /// Binds to &lt;bladesshaving&gt;. It follows the same rules as the other members:
        /// unqualified, string-typed, omitted on write when null, and set on read only when the
        /// element is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bladesshaving {
            get {
                return this.bladesshavingField;
            }
            set {
                // Stores the value as given, with no conversion; like the other setters, it also
                // accepts null.
                this.bladesshavingField = value;
            }
        }
    }
}
