/*
 * Holds a large set of optional product attributes as plain text, so that a product record can be
 * read from or written to XML by XmlSerializer. Every property in this part of the partial class
 * is a public string whose getter returns its own backing field and whose setter stores the
 * incoming value unchanged, with no parsing, trimming or validation. Most properties take their
 * XML element name directly from the property name, while eight carry an XmlElementAttribute that
 * supplies a hyphenated element name that a C# identifier cannot hold. Each setter touches only
 * its own field, so the properties here can be assigned in any order and setting one never changes
 * another.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko {
    using System.Xml.Serialization;

    public partial class productsProduct {

        /// <summary>
        /// No XmlElementAttribute is applied here, so XmlSerializer uses the property name as the
        /// element name and reads or writes &lt;typeofnumberrecognition&gt;. Element matching is
        /// exact and case-sensitive, so renaming this property, even only changing its casing,
        /// would stop it from binding to existing XML; the same rule holds for every property in
        /// this file that has no attribute.
        /// </summary>
        public string typeofnumberrecognition {
            get {
                // Returns the stored text untouched. When a document lacks this element the
                // serializer never calls the setter, so the result is whatever the backing field
                // held before deserialization, and callers must not assume a value is present.
                return this.typeofnumberrecognitionField;
            }
            set {
                // Stores the value exactly as given, including null and text with leading or
                // trailing spaces. An empty element such as <typeofnumberrecognition/>
                // deserializes to an empty string, so "empty" and "absent" are two different
                // states that a reader has to test for separately.
                this.typeofnumberrecognitionField = value;
            }
        }

        /// <summary>
        /// Kept as text even though the name suggests a count: element content 4 arrives as the
        /// string "4", and content that is not a number is stored just as readily. Code that needs
        /// an integer must parse the value itself and handle failure, for example through
        /// int.TryParse.
        /// </summary>
        public string maximumnumberofhandsets {
            get {
                return this.maximumnumberofhandsetsField;
            }
            set {
                this.maximumnumberofhandsetsField = value;
            }
        }

        /// <summary>
        /// Flag-like values stay strings and are not mapped to bool, so any test against them
        /// compares exact text. If the XML carried "Yes", a comparison with "yes" using == would be
        /// false, because ordinal string equality in .NET is case-sensitive.
        /// </summary>
        public string illuminateddisplay {
            get {
                return this.illuminateddisplayField;
            }
            set {
                this.illuminateddisplayField = value;
            }
        }

        /// <summary>
        /// Shares nothing with illuminateddisplay above: each of the two has its own backing field
        /// and its own element, so a document may supply one, both or neither, and no rule here
        /// keeps them consistent.
        /// </summary>
        public string illuminatedkeys {
            get {
                return this.illuminatedkeysField;
            }
            set {
                this.illuminatedkeysField = value;
            }
        }

        public string coolwall {
            get {
                return this.coolwallField;
            }
            set {
                this.coolwallField = value;
            }
        }

        public string includescookbook {
            get {
                return this.includescookbookField;
            }
            set {
                this.includescookbookField = value;
            }
        }

        /// <summary>
        /// Whatever the element's text holds, this property keeps it as one string; nothing here
        /// splits, orders or normalizes it, so any internal structure in the value is left for the
        /// reading code to interpret.
        /// </summary>
        public string temperaturesettings {
            get {
                return this.temperaturesettingsField;
            }
            set {
                this.temperaturesettingsField = value;
            }
        }

        public string warningsignal {
            get {
                return this.warningsignalField;
            }
            set {
                this.warningsignalField = value;
            }
        }

        /// <summary>
        /// Despite its short, common name, this property binds only to an element spelled exactly
        /// &lt;service&gt;; XmlSerializer does not infer element names from meaning or from
        /// similarly named properties elsewhere in the class.
        /// </summary>
        public string service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }

        public string waferform {
            get {
                return this.waferformField;
            }
            set {
                this.waferformField = value;
            }
        }

        /// <summary>
        /// Each property owns its own field and setter, so assigning numberwaffles has no effect on
        /// waferform above. There is no cross-field rule, such as requiring a form when a count is
        /// given; such checks would have to live in the code that consumes the object.
        /// </summary>
        public string numberwaffles {
            get {
                return this.numberwafflesField;
            }
            set {
                this.numberwafflesField = value;
            }
        }

        public string kindofcupormug {
            get {
                return this.kindofcupormugField;
            }
            set {
                this.kindofcupormugField = value;
            }
        }

        public string typeofdesk {
            get {
                return this.typeofdeskField;
            }
            set {
                this.typeofdeskField = value;
            }
        }

        public string optionsdesk {
            get {
                return this.optionsdeskField;
            }
            set {
                this.optionsdeskField = value;
            }
        }

        public string typeofstatueorfigure {
            get {
                return this.typeofstatueorfigureField;
            }
            set {
                this.typeofstatueorfigureField = value;
            }
        }

        /// <summary>
        /// Month and year are two separate strings, with introductionyear further down, not a
        /// DateTime. Nothing combines or validates them, so a month can be set without a year and
        /// either may hold text that is not a valid date part.
        /// </summary>
        public string introductionmonth {
            get {
                return this.introductionmonthField;
            }
            set {
                this.introductionmonthField = value;
            }
        }

        public string cocktailaccessory {
            get {
                return this.cocktailaccessoryField;
            }
            set {
                this.cocktailaccessoryField = value;
            }
        }

        public string airfunction {
            get {
                return this.airfunctionField;
            }
            set {
                this.airfunctionField = value;
            }
        }

        public string lamppart {
            get {
                return this.lamppartField;
            }
            set {
                this.lamppartField = value;
            }
        }

        /// <summary>
        /// A count stored as text: element content 3 becomes "3". An empty element yields an empty
        /// string, which int.Parse would reject with a FormatException, so parsing code should
        /// treat that case explicitly.
        /// </summary>
        public string itemsofclothingperhanger {
            get {
                return this.itemsofclothingperhangerField;
            }
            set {
                this.itemsofclothingperhangerField = value;
            }
        }

        public string suitableforthetypeofclothing {
            get {
                return this.suitableforthetypeofclothingField;
            }
            set {
                this.suitableforthetypeofclothingField = value;
            }
        }

        public string kindofhook {
            get {
                return this.kindofhookField;
            }
            set {
                this.kindofhookField = value;
            }
        }

        /// <summary>
        /// Bound to the lowercase element &lt;cri&gt; exactly as the property is spelled; an
        /// element with different casing in the input would be treated as unknown and skipped,
        /// leaving this property unset.
        /// </summary>
        public string cri {
            get {
                return this.criField;
            }
            set {
                this.criField = value;
            }
        }

        /// <summary>
        /// A measurement held as text, so any unit written inside the element stays part of the
        /// string and is not separated or converted; a numeric comparison needs parsing first.
        /// </summary>
        public string armrestheight {
            get {
                return this.armrestheightField;
            }
            set {
                this.armrestheightField = value;
            }
        }

        public string elementstablewareset {
            get {
                return this.elementstablewaresetField;
            }
            set {
                this.elementstablewaresetField = value;
            }
        }

        public string overprint {
            get {
                return this.overprintField;
            }
            set {
                this.overprintField = value;
            }
        }

        public string typeofsleeper {
            get {
                return this.typeofsleeperField;
            }
            set {
                this.typeofsleeperField = value;
            }
        }

        public string comfort {
            get {
                return this.comfortField;
            }
            set {
                this.comfortField = value;
            }
        }

        /// <summary>
        /// Type and capacity are stored independently, so a document may give a capacity without a
        /// type or the reverse. Neither setter looks at the other field.
        /// </summary>
        public string memorycardtype {
            get {
                return this.memorycardtypeField;
            }
            set {
                this.memorycardtypeField = value;
            }
        }

        /// <summary>
        /// The value is not normalized, so two capacities that mean the same amount but are written
        /// differently compare as unequal strings; comparisons should be made on parsed values.
        /// </summary>
        public string memorycardcapacity {
            get {
                return this.memorycardcapacityField;
            }
            set {
                this.memorycardcapacityField = value;
            }
        }

        /// <summary>
        /// Boolean-sounding, yet kept as raw text; the getter never converts or defaults it, so a
        /// missing element and an explicit "no"-style value remain distinguishable to callers.
        /// </summary>
        public string adjustableinlength {
            get {
                return this.adjustableinlengthField;
            }
            set {
                this.adjustableinlengthField = value;
            }
        }

        public string occasionallyclickableseat {
            get {
                return this.occasionallyclickableseatField;
            }
            set {
                this.occasionallyclickableseatField = value;
            }
        }

        public string materialtoiletseat {
            get {
                return this.materialtoiletseatField;
            }
            set {
                this.materialtoiletseatField = value;
            }
        }

        public string withreducer {
            get {
                return this.withreducerField;
            }
            set {
                this.withreducerField = value;
            }
        }

        public string toiletform {
            get {
                return this.toiletformField;
            }
            set {
                this.toiletformField = value;
            }
        }

        public string universallyapplicable {
            get {
                return this.universallyapplicableField;
            }
            set {
                this.universallyapplicableField = value;
            }
        }

        public string typeofweatherinstrument {
            get {
                return this.typeofweatherinstrumentField;
            }
            set {
                this.typeofweatherinstrumentField = value;
            }
        }

        /// <summary>
        /// Like every property in this file, the setter performs no check, so the object can hold
        /// any combination of values, including ones a product could not have; validation belongs
        /// to the consumer.
        /// </summary>
        public string scrollwheel {
            get {
                return this.scrollwheelField;
            }
            set {
                this.scrollwheelField = value;
            }
        }

        public string mouseshape {
            get {
                return this.mouseshapeField;
            }
            set {
                this.mouseshapeField = value;
            }
        }

        public string mouseoperation {
            get {
                return this.mouseoperationField;
            }
            set {
                this.mouseoperationField = value;
            }
        }

        /// <summary>
        /// A single string rather than a collection: if several systems are named inside one
        /// element, they come back together as one value, and splitting them is left to the caller.
        /// </summary>
        public string suitableforoperatingsystem {
            get {
                return this.suitableforoperatingsystemField;
            }
            set {
                this.suitableforoperatingsystemField = value;
            }
        }

        /// <summary>
        /// The value is text, so a count of positions written as digits must still be parsed before
        /// arithmetic; "10" + "2" in C# concatenates to "102" instead of adding.
        /// </summary>
        public string adjustablepositions {
            get {
                return this.adjustablepositionsField;
            }
            set {
                this.adjustablepositionsField = value;
            }
        }

        public string spaceforcomputerkeyboard {
            get {
                return this.spaceforcomputerkeyboardField;
            }
            set {
                this.spaceforcomputerkeyboardField = value;
            }
        }

        /// <summary>
        /// XML element names may contain hyphens but C# identifiers may not, so this attribute
        /// binds the property to &lt;anti-radiation&gt; instead of the default
        /// &lt;antiradiation&gt;; without it, input using the hyphenated name would leave the
        /// property unset. Form Unqualified puts the element in no namespace, so it is written
        /// without a prefix and matched only when unqualified in the input.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-radiation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiradiation {
            get {
                return this.antiradiationField;
            }
            set {
                this.antiradiationField = value;
            }
        }

        public string typeofcase {
            get {
                return this.typeofcaseField;
            }
            set {
                this.typeofcaseField = value;
            }
        }

        public string protectionside {
            get {
                return this.protectionsideField;
            }
            set {
                this.protectionsideField = value;
            }
        }

        public string icecrusher {
            get {
                return this.icecrusherField;
            }
            set {
                this.icecrusherField = value;
            }
        }

        public string housingmaterial {
            get {
                return this.housingmaterialField;
            }
            set {
                this.housingmaterialField = value;
            }
        }

        /// <summary>
        /// Stored verbatim, so the case and spelling used by the source XML survive a round trip: a
        /// value read and written back produces the same element text.
        /// </summary>
        public string typefryer {
            get {
                return this.typefryerField;
            }
            set {
                this.typefryerField = value;
            }
        }

        /// <summary>
        /// A count kept as text; "2" here is just two characters, and the serializer never checks
        /// that the content is numeric or non-negative.
        /// </summary>
        public string numberfryingbaskets {
            get {
                return this.numberfryingbasketsField;
            }
            set {
                this.numberfryingbasketsField = value;
            }
        }

        public string antiodor {
            get {
                return this.antiodorField;
            }
            set {
                this.antiodorField = value;
            }
        }

        /// <summary>
        /// Because the value is text, ordering temperatures as strings gives wrong results: "90"
        /// sorts after "200" since the character '9' comes after '2'. Parse to a number before
        /// comparing or sorting.
        /// </summary>
        public string maximumtemperature {
            get {
                return this.maximumtemperatureField;
            }
            set {
                this.maximumtemperatureField = value;
            }
        }

        public string fonduepantype {
            get {
                return this.fonduepantypeField;
            }
            set {
                this.fonduepantypeField = value;
            }
        }

        public string canmaterial {
            get {
                return this.canmaterialField;
            }
            set {
                this.canmaterialField = value;
            }
        }

        public string formwaterduct {
            get {
                return this.formwaterductField;
            }
            set {
                this.formwaterductField = value;
            }
        }

        public string somesandwiches {
            get {
                return this.somesandwichesField;
            }
            set {
                this.somesandwichesField = value;
            }
        }

        public string tostiform {
            get {
                return this.tostiformField;
            }
            set {
                this.tostiformField = value;
            }
        }

        public string cooltouchhandle {
            get {
                return this.cooltouchhandleField;
            }
            set {
                this.cooltouchhandleField = value;
            }
        }

        /// <summary>
        /// Reads and writes only &lt;completedindication&gt;; the serializer ignores elements it
        /// has no member for, so a differently named element in the input would not reach this
        /// property.
        /// </summary>
        public string completedindication {
            get {
                return this.completedindicationField;
            }
            set {
                this.completedindicationField = value;
            }
        }

        public string removablefatcollector {
            get {
                return this.removablefatcollectorField;
            }
            set {
                this.removablefatcollectorField = value;
            }
        }

        public string antiadhesive {
            get {
                return this.antiadhesiveField;
            }
            set {
                this.antiadhesiveField = value;
            }
        }

        public string repairtype {
            get {
                return this.repairtypeField;
            }
            set {
                this.repairtypeField = value;
            }
        }

        /// <summary>
        /// Independent of movable further down: each binds to its own element name, and the
        /// serializer never falls back from one to the other, so a value under one element does not
        /// appear in the other property.
        /// </summary>
        public string mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }

        public string includingwindowsealingkit {
            get {
                return this.includingwindowsealingkitField;
            }
            set {
                this.includingwindowsealingkitField = value;
            }
        }

        /// <summary>
        /// The hyphen in the element name cannot appear in an identifier, so the attribute pins
        /// &lt;built-inordisplaceable&gt;. Because the element name now comes from the attribute,
        /// renaming the property would not change the XML, whereas renaming an unattributed one
        /// would. Unqualified form keeps the element outside any namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("built-inordisplaceable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string builtinordisplaceable {
            get {
                return this.builtinordisplaceableField;
            }
            set {
                this.builtinordisplaceableField = value;
            }
        }

        public string conditioningtype {
            get {
                return this.conditioningtypeField;
            }
            set {
                this.conditioningtypeField = value;
            }
        }

        public string movable {
            get {
                return this.movableField;
            }
            set {
                this.movableField = value;
            }
        }

        /// <summary>
        /// The unit appears in the name but the value is plain text: content 9000 arrives as "9000"
        /// and is neither converted nor range-checked, so any conversion to another unit must parse
        /// first.
        /// </summary>
        public string coolingcapacitybtu {
            get {
                return this.coolingcapacitybtuField;
            }
            set {
                this.coolingcapacitybtuField = value;
            }
        }

        public string diameterdrainpipe {
            get {
                return this.diameterdrainpipeField;
            }
            set {
                this.diameterdrainpipeField = value;
            }
        }

        /// <summary>
        /// Maps the hyphenated element &lt;air-conditioningfilter&gt; onto this identifier; the
        /// default name derived from the property would be &lt;airconditioningfilter&gt;, which a
        /// document using the hyphen would not match. Unqualified form means no namespace is
        /// attached on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("air-conditioningfilter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string airconditioningfilter {
            get {
                return this.airconditioningfilterField;
            }
            set {
                this.airconditioningfilterField = value;
            }
        }

        /// <summary>
        /// Nothing ties this value to temperaturesettings or maximumtemperature; each is its own
        /// string and the setters never consult one another.
        /// </summary>
        public string adjustablethermostat {
            get {
                return this.adjustablethermostatField;
            }
            set {
                this.adjustablethermostatField = value;
            }
        }

        public string maximumnoise {
            get {
                return this.maximumnoiseField;
            }
            set {
                this.maximumnoiseField = value;
            }
        }

        public string aircleaningfunction {
            get {
                return this.aircleaningfunctionField;
            }
            set {
                this.aircleaningfunctionField = value;
            }
        }

        /// <summary>
        /// If this text is parsed as a decimal, the culture matters: decimal.Parse("2.5") under a
        /// culture whose decimal separator is a comma does not give 2.5, so
        /// CultureInfo.InvariantCulture is the usual choice for values taken from XML.
        /// </summary>
        public string suitablefornumberofcubicmeters {
            get {
                return this.suitablefornumberofcubicmetersField;
            }
            set {
                this.suitablefornumberofcubicmetersField = value;
            }
        }

        /// <summary>
        /// Binds to &lt;domoticaplatform&gt; exactly as spelled; input must use the same spelling,
        /// since element matching does no fuzzy or alternative-name lookup.
        /// </summary>
        public string domoticaplatform {
            get {
                return this.domoticaplatformField;
            }
            set {
                this.domoticaplatformField = value;
            }
        }

        public string suitableforchristmastree {
            get {
                return this.suitableforchristmastreeField;
            }
            set {
                this.suitableforchristmastreeField = value;
            }
        }

        /// <summary>
        /// Stored independently of suitableforchristmastree above; a document may set either one,
        /// both or neither, and no code here relates them.
        /// </summary>
        public string especiallyforchristmas {
            get {
                return this.especiallyforchristmasField;
            }
            set {
                this.especiallyforchristmasField = value;
            }
        }

        public string pestcontrol {
            get {
                return this.pestcontrolField;
            }
            set {
                this.pestcontrolField = value;
            }
        }

        public string typeofclingfilmbags {
            get {
                return this.typeofclingfilmbagsField;
            }
            set {
                this.typeofclingfilmbagsField = value;
            }
        }

        public string withpineconedecoration {
            get {
                return this.withpineconedecorationField;
            }
            set {
                this.withpineconedecorationField = value;
            }
        }

        public string withsnowdecoration {
            get {
                return this.withsnowdecorationField;
            }
            set {
                this.withsnowdecorationField = value;
            }
        }

        /// <summary>
        /// Bound to &lt;typeofhandlehandles&gt; exactly as the property is spelled; the element
        /// name is taken literally, so input must use this same form.
        /// </summary>
        public string typeofhandlehandles {
            get {
                return this.typeofhandlehandlesField;
            }
            set {
                this.typeofhandlehandlesField = value;
            }
        }

        public string withdrawstringclosure {
            get {
                return this.withdrawstringclosureField;
            }
            set {
                this.withdrawstringclosureField = value;
            }
        }

        public string headphonefor {
            get {
                return this.headphoneforField;
            }
            set {
                this.headphoneforField = value;
            }
        }

        public string typeofinputoutput {
            get {
                return this.typeofinputoutputField;
            }
            set {
                this.typeofinputoutputField = value;
            }
        }

        public string kindofmicrophone {
            get {
                return this.kindofmicrophoneField;
            }
            set {
                this.kindofmicrophoneField = value;
            }
        }

        /// <summary>
        /// As with other flag-like properties, the getter does not turn a missing value into a
        /// default such as false; whatever the backing field holds is returned unchanged.
        /// </summary>
        public string noisecancelling {
            get {
                return this.noisecancellingField;
            }
            set {
                this.noisecancellingField = value;
            }
        }

        /// <summary>
        /// The setter accepts any string, so a value assigned in code and later serialized is
        /// written as element text as-is; XmlSerializer escapes characters such as &lt; and &amp;
        /// on output.
        /// </summary>
        public string dressupprops {
            get {
                return this.dressuppropsField;
            }
            set {
                this.dressuppropsField = value;
            }
        }

        public string typeoffinish {
            get {
                return this.typeoffinishField;
            }
            set {
                this.typeoffinishField = value;
            }
        }

        public string includinglighting {
            get {
                return this.includinglightingField;
            }
            set {
                this.includinglightingField = value;
            }
        }

        public string includinghangers {
            get {
                return this.includinghangersField;
            }
            set {
                this.includinghangersField = value;
            }
        }

        public string extendable {
            get {
                return this.extendableField;
            }
            set {
                this.extendableField = value;
            }
        }

        /// <summary>
        /// A duration kept as text, not a TimeSpan; nothing here interprets units or format, so
        /// "how long" must be worked out by the caller after parsing.
        /// </summary>
        public string candleburntime {
            get {
                return this.candleburntimeField;
            }
            set {
                this.candleburntimeField = value;
            }
        }

        public string suitablefortypeofmattress {
            get {
                return this.suitablefortypeofmattressField;
            }
            set {
                this.suitablefortypeofmattressField = value;
            }
        }

        /// <summary>
        /// Pairs with introductionmonth only by meaning: the two are assigned independently and
        /// never validated together, so a four-digit year with no month is stored just as readily
        /// as both together.
        /// </summary>
        public string introductionyear {
            get {
                return this.introductionyearField;
            }
            set {
                this.introductionyearField = value;
            }
        }

        public string kindofchristmashanger {
            get {
                return this.kindofchristmashangerField;
            }
            set {
                this.kindofchristmashangerField = value;
            }
        }

        public string thicknessofnib {
            get {
                return this.thicknessofnibField;
            }
            set {
                this.thicknessofnibField = value;
            }
        }

        public string inkcolour {
            get {
                return this.inkcolourField;
            }
            set {
                this.inkcolourField = value;
            }
        }

        public string suitableforchargingbatterymodel {
            get {
                return this.suitableforchargingbatterymodelField;
            }
            set {
                this.suitableforchargingbatterymodelField = value;
            }
        }

        /// <summary>
        /// A count in text form; it is not related to suitableforchargingbatterymodel above, and
        /// neither setter checks that the other has been supplied.
        /// </summary>
        public string numberofchargeablebatteries {
            get {
                return this.numberofchargeablebatteriesField;
            }
            set {
                this.numberofchargeablebatteriesField = value;
            }
        }

        public string typedecorationsnow {
            get {
                return this.typedecorationsnowField;
            }
            set {
                this.typedecorationsnowField = value;
            }
        }

        /// <summary>
        /// Each read returns the same stored string until a setter call replaces it; the getter has
        /// no side effects, so it can be called any number of times.
        /// </summary>
        public string interactive {
            get {
                return this.interactiveField;
            }
            set {
                this.interactiveField = value;
            }
        }

        public string typechristmasvillage {
            get {
                return this.typechristmasvillageField;
            }
            set {
                this.typechristmasvillageField = value;
            }
        }

        public string lighting {
            get {
                return this.lightingField;
            }
            set {
                this.lightingField = value;
            }
        }

        public string antidrip {
            get {
                return this.antidripField;
            }
            set {
                this.antidripField = value;
            }
        }

        /// <summary>
        /// Text, not an integer; "0", an empty string and a missing element are three different
        /// states here, and only the parsing code can decide how to treat each.
        /// </summary>
        public string numberofcupsatatime {
            get {
                return this.numberofcupsatatimeField;
            }
            set {
                this.numberofcupsatatimeField = value;
            }
        }

        /// <summary>
        /// Digits are allowed inside XML names as long as the name does not begin with one, so the
        /// default element &lt;runson12volt&gt; is valid and no attribute is needed to map this
        /// property.
        /// </summary>
        public string runson12volt {
            get {
                return this.runson12voltField;
            }
            set {
                this.runson12voltField = value;
            }
        }

        public string warmingfunctionality {
            get {
                return this.warmingfunctionalityField;
            }
            set {
                this.warmingfunctionalityField = value;
            }
        }

        public string automaticdescaling {
            get {
                return this.automaticdescalingField;
            }
            set {
                this.automaticdescalingField = value;
            }
        }

        public string removablewatertank {
            get {
                return this.removablewatertankField;
            }
            set {
                this.removablewatertankField = value;
            }
        }

        public string anticalciumfilter {
            get {
                return this.anticalciumfilterField;
            }
            set {
                this.anticalciumfilterField = value;
            }
        }

        public string typeofcoffee {
            get {
                return this.typeofcoffeeField;
            }
            set {
                this.typeofcoffeeField = value;
            }
        }

        /// <summary>
        /// Separate from adjustablecoffeestrength below; the two are independent strings, so one
        /// adjustable setting says nothing about the other.
        /// </summary>
        public string adjustablecoffeequantity {
            get {
                return this.adjustablecoffeequantityField;
            }
            set {
                this.adjustablecoffeequantityField = value;
            }
        }

        public string adjustablecoffeestrength {
            get {
                return this.adjustablecoffeestrengthField;
            }
            set {
                this.adjustablecoffeestrengthField = value;
            }
        }

        public string milkfrother {
            get {
                return this.milkfrotherField;
            }
            set {
                this.milkfrotherField = value;
            }
        }

        /// <summary>
        /// Like the other coffee-related properties around it, this one stores raw element text;
        /// there is no enum or fixed set of allowed values enforced by the setter.
        /// </summary>
        public string adjustablevolumeofwater {
            get {
                return this.adjustablevolumeofwaterField;
            }
            set {
                this.adjustablevolumeofwaterField = value;
            }
        }

        public string waterfilter {
            get {
                return this.waterfilterField;
            }
            set {
                this.waterfilterField = value;
            }
        }

        public string waterlevelindicator {
            get {
                return this.waterlevelindicatorField;
            }
            set {
                this.waterlevelindicatorField = value;
            }
        }

        public string switchontimer {
            get {
                return this.switchontimerField;
            }
            set {
                this.switchontimerField = value;
            }
        }

        public string cupwarmer {
            get {
                return this.cupwarmerField;
            }
            set {
                this.cupwarmerField = value;
            }
        }

        public string aromacontrol {
            get {
                return this.aromacontrolField;
            }
            set {
                this.aromacontrolField = value;
            }
        }

        public string adjustablegrindingdegree {
            get {
                return this.adjustablegrindingdegreeField;
            }
            set {
                this.adjustablegrindingdegreeField = value;
            }
        }

        /// <summary>
        /// If the element appears in the document but is empty, the result is an empty string; if
        /// it is missing, the setter is not called at all, so the backing field keeps its earlier
        /// value.
        /// </summary>
        public string coffeebeancontainer {
            get {
                return this.coffeebeancontainerField;
            }
            set {
                this.coffeebeancontainerField = value;
            }
        }

        public string swingfilter {
            get {
                return this.swingfilterField;
            }
            set {
                this.swingfilterField = value;
            }
        }

        /// <summary>
        /// Binds to &lt;latticeroof&gt; only; withroof further down is a separate element and a
        /// separate field, and setting one leaves the other as it was.
        /// </summary>
        public string latticeroof {
            get {
                return this.latticeroofField;
            }
            set {
                this.latticeroofField = value;
            }
        }

        public string sunscreen {
            get {
                return this.sunscreenField;
            }
            set {
                this.sunscreenField = value;
            }
        }

        public string withroof {
            get {
                return this.withroofField;
            }
            set {
                this.withroofField = value;
            }
        }

        public string typeofoutdoorrun {
            get {
                return this.typeofoutdoorrunField;
            }
            set {
                this.typeofoutdoorrunField = value;
            }
        }

        /// <summary>
        /// The serializer matches elements by name, not by their position among siblings, so when
        /// reading, this value is found under its own element name wherever the document places it.
        /// </summary>
        public string typeofrodent {
            get {
                return this.typeofrodentField;
            }
            set {
                this.typeofrodentField = value;
            }
        }

        public string suitableforspaceto {
            get {
                return this.suitableforspacetoField;
            }
            set {
                this.suitableforspacetoField = value;
            }
        }

        public string typealgaecontrol {
            get {
                return this.typealgaecontrolField;
            }
            set {
                this.typealgaecontrolField = value;
            }
        }

        public string suitableforunderwater {
            get {
                return this.suitableforunderwaterField;
            }
            set {
                this.suitableforunderwaterField = value;
            }
        }

        public string pondmaintenance {
            get {
                return this.pondmaintenanceField;
            }
            set {
                this.pondmaintenanceField = value;
            }
        }

        /// <summary>
        /// A length held as text; arithmetic such as adding several rolls requires parsing each
        /// value first, since string + string concatenates.
        /// </summary>
        public string lengthonroll {
            get {
                return this.lengthonrollField;
            }
            set {
                this.lengthonrollField = value;
            }
        }

        public string typeshowerseat {
            get {
                return this.typeshowerseatField;
            }
            set {
                this.typeshowerseatField = value;
            }
        }

        /// <summary>
        /// minimumlength and maximumlength below are separate strings with no cross-check: a
        /// document may supply only one, or a minimum larger than the maximum, and both are stored
        /// unchanged. Compare them only after parsing, since as text "9" sorts after "10".
        /// </summary>
        public string minimumlength {
            get {
                return this.minimumlengthField;
            }
            set {
                this.minimumlengthField = value;
            }
        }

        /// <summary>
        /// The upper bound is independent of minimumlength above; nothing here enforces minimum ≤
        /// maximum.
        /// </summary>
        public string maximumlength {
            get {
                return this.maximumlengthField;
            }
            set {
                this.maximumlengthField = value;
            }
        }

        public string pondconstruction {
            get {
                return this.pondconstructionField;
            }
            set {
                this.pondconstructionField = value;
            }
        }

        public string typeofstair {
            get {
                return this.typeofstairField;
            }
            set {
                this.typeofstairField = value;
            }
        }

        /// <summary>
        /// The value is text, so any unit or fraction in it is kept exactly as received; it is not
        /// related to the unfolded size anywhere in this code.
        /// </summary>
        public string productlengthfoldedin {
            get {
                return this.productlengthfoldedinField;
            }
            set {
                this.productlengthfoldedinField = value;
            }
        }

        public string positioncornersofa {
            get {
                return this.positioncornersofaField;
            }
            set {
                this.positioncornersofaField = value;
            }
        }

        /// <summary>
        /// Stored independently of typeofsofa and positioncornersofa nearby; there is no rule that
        /// a sleep function requires any particular sofa type.
        /// </summary>
        public string withsleepfunction {
            get {
                return this.withsleepfunctionField;
            }
            set {
                this.withsleepfunctionField = value;
            }
        }

        public string seatingcomfort {
            get {
                return this.seatingcomfortField;
            }
            set {
                this.seatingcomfortField = value;
            }
        }

        public string typeofsofa {
            get {
                return this.typeofsofaField;
            }
            set {
                this.typeofsofaField = value;
            }
        }

        public string loungesettype {
            get {
                return this.loungesettypeField;
            }
            set {
                this.loungesettypeField = value;
            }
        }

        public string materialwallbar {
            get {
                return this.materialwallbarField;
            }
            set {
                this.materialwallbarField = value;
            }
        }

        /// <summary>
        /// Text only; a pack size written as digits must still be parsed before use in
        /// calculations, and non-numeric content is accepted by the setter.
        /// </summary>
        public string packsize {
            get {
                return this.packsizeField;
            }
            set {
                this.packsizeField = value;
            }
        }

        public string materialtentpoles {
            get {
                return this.materialtentpolesField;
            }
            set {
                this.materialtentpolesField = value;
            }
        }

        /// <summary>
        /// The element name follows the property's spelling exactly, so changing this identifier
        /// would change the element it reads and writes; a rename that must keep existing XML
        /// working needs an XmlElementAttribute carrying the current name.
        /// </summary>
        public string maxworkingheigth {
            get {
                return this.maxworkingheigthField;
            }
            set {
                this.maxworkingheigthField = value;
            }
        }

        public string typecakemaker {
            get {
                return this.typecakemakerField;
            }
            set {
                this.typecakemakerField = value;
            }
        }

        public string placementofpatioheater {
            get {
                return this.placementofpatioheaterField;
            }
            set {
                this.placementofpatioheaterField = value;
            }
        }

        public string typeofblanket {
            get {
                return this.typeofblanketField;
            }
            set {
                this.typeofblanketField = value;
            }
        }

        /// <summary>
        /// An output count kept as a string; together with numberopticaloutputs below, each value
        /// is independent and unvalidated.
        /// </summary>
        public string hdmioutputs {
            get {
                return this.hdmioutputsField;
            }
            set {
                this.hdmioutputsField = value;
            }
        }

        public string numberopticaloutputs {
            get {
                return this.numberopticaloutputsField;
            }
            set {
                this.numberopticaloutputsField = value;
            }
        }

        /// <summary>
        /// A short, general name that still maps only to &lt;playing&gt;; nothing links it to
        /// decoderformat or includesamplifier nearby.
        /// </summary>
        public string playing {
            get {
                return this.playingField;
            }
            set {
                this.playingField = value;
            }
        }

        public string decoderformat {
            get {
                return this.decoderformatField;
            }
            set {
                this.decoderformatField = value;
            }
        }

        public string includesamplifier {
            get {
                return this.includesamplifierField;
            }
            set {
                this.includesamplifierField = value;
            }
        }

        /// <summary>
        /// Flag-like text; to treat it as a boolean, callers must decide how to interpret each
        /// possible string, since the setter accepts any value.
        /// </summary>
        public string smarttv {
            get {
                return this.smarttvField;
            }
            set {
                this.smarttvField = value;
            }
        }

        public string typetoysmakeup {
            get {
                return this.typetoysmakeupField;
            }
            set {
                this.typetoysmakeupField = value;
            }
        }

        /// <summary>
        /// Each setter call overwrites the previous value completely; there is no merging or
        /// appending of text.
        /// </summary>
        public string cabledisconnectable {
            get {
                return this.cabledisconnectableField;
            }
            set {
                this.cabledisconnectableField = value;
            }
        }

        public string dressingtable {
            get {
                return this.dressingtableField;
            }
            set {
                this.dressingtableField = value;
            }
        }

        public string typeofthermosflask {
            get {
                return this.typeofthermosflaskField;
            }
            set {
                this.typeofthermosflaskField = value;
            }
        }

        /// <summary>
        /// Supplies the hyphenated element name &lt;double-walled&gt;, which the identifier cannot
        /// contain; with Unqualified form the element carries no namespace when written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("double-walled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doublewalled {
            get {
                return this.doublewalledField;
            }
            set {
                this.doublewalledField = value;
            }
        }

        public string heelshape {
            get {
                return this.heelshapeField;
            }
            set {
                this.heelshapeField = value;
            }
        }

        public string hammocktype {
            get {
                return this.hammocktypeField;
            }
            set {
                this.hammocktypeField = value;
            }
        }

        /// <summary>
        /// Binds to &lt;grease-repellent&gt;; a document writing &lt;greaserepellent&gt; without
        /// the hyphen would not reach this property, because the attribute replaces the default
        /// name rather than adding to it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("grease-repellent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greaserepellent {
            get {
                return this.greaserepellentField;
            }
            set {
                this.greaserepellentField = value;
            }
        }

        /// <summary>
        /// Unattributed, so the element is &lt;fingersensitive&gt;; nearby properties mix
        /// hyphenated and unhyphenated element names, and each must match the exact form used in
        /// the XML.
        /// </summary>
        public string fingersensitive {
            get {
                return this.fingersensitiveField;
            }
            set {
                this.fingersensitiveField = value;
            }
        }

        public string typeofworkgloves {
            get {
                return this.typeofworkglovesField;
            }
            set {
                this.typeofworkglovesField = value;
            }
        }

        public string coldresistant {
            get {
                return this.coldresistantField;
            }
            set {
                this.coldresistantField = value;
            }
        }

        /// <summary>
        /// Maps the property to &lt;abrasion-resistant&gt;; a C# identifier cannot include the
        /// hyphen, so this attribute is what lets the element round-trip. Unqualified form means no
        /// namespace prefix on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("abrasion-resistant", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string abrasionresistant {
            get {
                return this.abrasionresistantField;
            }
            set {
                this.abrasionresistantField = value;
            }
        }

        /// <summary>
        /// Unlike abrasionresistant just above, this property has no attribute, so it binds to
        /// &lt;cutresistant&gt; with no hyphen; the two naming styles sit side by side here.
        /// </summary>
        public string cutresistant {
            get {
                return this.cutresistantField;
            }
            set {
                this.cutresistantField = value;
            }
        }

        /// <summary>
        /// Also unattributed, hence &lt;heatresistant&gt;; adding a hyphen to the element in the
        /// input would stop it from binding.
        /// </summary>
        public string heatresistant {
            get {
                return this.heatresistantField;
            }
            set {
                this.heatresistantField = value;
            }
        }

        public string headphonejack {
            get {
                return this.headphonejackField;
            }
            set {
                this.headphonejackField = value;
            }
        }

        public string typeofradio {
            get {
                return this.typeofradioField;
            }
            set {
                this.typeofradioField = value;
            }
        }

        public string receptionofradio {
            get {
                return this.receptionofradioField;
            }
            set {
                this.receptionofradioField = value;
            }
        }

        public string kindofnose {
            get {
                return this.kindofnoseField;
            }
            set {
                this.kindofnoseField = value;
            }
        }

        /// <summary>
        /// Stored as given, so a class written in different notations in different documents is not
        /// unified; comparisons depend on the exact text.
        /// </summary>
        public string safetyclass {
            get {
                return this.safetyclassField;
            }
            set {
                this.safetyclassField = value;
            }
        }

        public string shoeheight {
            get {
                return this.shoeheightField;
            }
            set {
                this.shoeheightField = value;
            }
        }

        /// <summary>
        /// Flag-like text with no default; an absent element leaves the property unset rather than
        /// false.
        /// </summary>
        public string fullyreflective {
            get {
                return this.fullyreflectiveField;
            }
            set {
                this.fullyreflectiveField = value;
            }
        }

        public string thermo {
            get {
                return this.thermoField;
            }
            set {
                this.thermoField = value;
            }
        }

        public string includesradioreception {
            get {
                return this.includesradioreceptionField;
            }
            set {
                this.includesradioreceptionField = value;
            }
        }

        public string helmetmount {
            get {
                return this.helmetmountField;
            }
            set {
                this.helmetmountField = value;
            }
        }

        /// <summary>
        /// Bound to &lt;snrvalue&gt; as spelled; if the text carries a unit suffix or a decimal
        /// comma, it is kept verbatim and must be handled when parsing.
        /// </summary>
        public string snrvalue {
            get {
                return this.snrvalueField;
            }
            set {
                this.snrvalueField = value;
            }
        }

        public string includingmicrophone {
            get {
                return this.includingmicrophoneField;
            }
            set {
                this.includingmicrophoneField = value;
            }
        }

        public string controlaudio {
            get {
                return this.controlaudioField;
            }
            set {
                this.controlaudioField = value;
            }
        }

        public string splashproof {
            get {
                return this.splashproofField;
            }
            set {
                this.splashproofField = value;
            }
        }

        public string voicecontrol {
            get {
                return this.voicecontrolField;
            }
            set {
                this.voicecontrolField = value;
            }
        }

        public string turnableearcups {
            get {
                return this.turnableearcupsField;
            }
            set {
                this.turnableearcupsField = value;
            }
        }

        /// <summary>
        /// A capacity stored as text; conversions between units need parsing first, and no range is
        /// enforced.
        /// </summary>
        public string pumpcapacity {
            get {
                return this.pumpcapacityField;
            }
            set {
                this.pumpcapacityField = value;
            }
        }

        /// <summary>
        /// Binds to &lt;powder-free&gt;; the default element would have been &lt;powderfree&gt;,
        /// which a document using the hyphen would not match. Unqualified form keeps the element
        /// outside any namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("powder-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powderfree {
            get {
                return this.powderfreeField;
            }
            set {
                this.powderfreeField = value;
            }
        }

        public string europeanstandard {
            get {
                return this.europeanstandardField;
            }
            set {
                this.europeanstandardField = value;
            }
        }

        /// <summary>
        /// No hyphen here, unlike powderfree just above: this element is &lt;latexfree&gt;, taken
        /// directly from the property name.
        /// </summary>
        public string latexfree {
            get {
                return this.latexfreeField;
            }
            set {
                this.latexfreeField = value;
            }
        }

        public string typeofuse {
            get {
                return this.typeofuseField;
            }
            set {
                this.typeofuseField = value;
            }
        }

        public string biodegradable {
            get {
                return this.biodegradableField;
            }
            set {
                this.biodegradableField = value;
            }
        }

        public string kindofpatiofurniturepillow {
            get {
                return this.kindofpatiofurniturepillowField;
            }
            set {
                this.kindofpatiofurniturepillowField = value;
            }
        }

        public string withintegratedbattery {
            get {
                return this.withintegratedbatteryField;
            }
            set {
                this.withintegratedbatteryField = value;
            }
        }

        public string withscreenprotector {
            get {
                return this.withscreenprotectorField;
            }
            set {
                this.withscreenprotectorField = value;
            }
        }

        public string withwindow {
            get {
                return this.withwindowField;
            }
            set {
                this.withwindowField = value;
            }
        }

        /// <summary>
        /// A degree kept as text; whatever scale is used is not checked, and ordering such values
        /// as strings can misplace multi-digit numbers.
        /// </summary>
        public string degreeoffallprotection {
            get {
                return this.degreeoffallprotectionField;
            }
            set {
                this.degreeoffallprotectionField = value;
            }
        }

        /// <summary>
        /// Only part of the element name is hyphenated, so the attribute spells
        /// &lt;includingauto-wakefunction&gt; exactly; the default from the property name would be
        /// &lt;includingautowakefunction&gt;, which a document using the hyphen would not match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("includingauto-wakefunction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingautowakefunction {
            get {
                return this.includingautowakefunctionField;
            }
            set {
                this.includingautowakefunctionField = value;
            }
        }

        public string coverprint {
            get {
                return this.coverprintField;
            }
            set {
                this.coverprintField = value;
            }
        }

        public string heatingcapacity {
            get {
                return this.heatingcapacityField;
            }
            set {
                this.heatingcapacityField = value;
            }
        }

        public string typerod {
            get {
                return this.typerodField;
            }
            set {
                this.typerodField = value;
            }
        }

        /// <summary>
        /// Independent of numberofbatteriesrequired below; a count may be present without this
        /// flag, and neither setter checks the other.
        /// </summary>
        public string withbattery {
            get {
                return this.withbatteryField;
            }
            set {
                this.withbatteryField = value;
            }
        }

        /// <summary>
        /// Text, not an integer; an empty element gives an empty string that int.Parse would
        /// reject, so parsing code should handle it.
        /// </summary>
        public string numberofbatteriesrequired {
            get {
                return this.numberofbatteriesrequiredField;
            }
            set {
                this.numberofbatteriesrequiredField = value;
            }
        }

        public string tubediameter {
            get {
                return this.tubediameterField;
            }
            set {
                this.tubediameterField = value;
            }
        }

        public string withrainsuncover {
            get {
                return this.withrainsuncoverField;
            }
            set {
                this.withrainsuncoverField = value;
            }
        }

        public string thicknesssole {
            get {
                return this.thicknesssoleField;
            }
            set {
                this.thicknesssoleField = value;
            }
        }

        /// <summary>
        /// The unit is in the name, but the value is not converted; content 120 arrives as "120"
        /// and any other unit written in the text is kept as-is.
        /// </summary>
        public string sleevelengthinmillimeters {
            get {
                return this.sleevelengthinmillimetersField;
            }
            set {
                this.sleevelengthinmillimetersField = value;
            }
        }

        public string typetoiletaccessory {
            get {
                return this.typetoiletaccessoryField;
            }
            set {
                this.typetoiletaccessoryField = value;
            }
        }

        public string typeoflaundry {
            get {
                return this.typeoflaundryField;
            }
            set {
                this.typeoflaundryField = value;
            }
        }

        /// <summary>
        /// A count of washes stored as text; the setter does no range check, so any value a
        /// document supplies is kept.
        /// </summary>
        public string numberofwashes {
            get {
                return this.numberofwashesField;
            }
            set {
                this.numberofwashesField = value;
            }
        }

        public string kindofmailbox {
            get {
                return this.kindofmailboxField;
            }
            set {
                this.kindofmailboxField = value;
            }
        }

        public string numberofpillows {
            get {
                return this.numberofpillowsField;
            }
            set {
                this.numberofpillowsField = value;
            }
        }

        public string lockbutton {
            get {
                return this.lockbuttonField;
            }
            set {
                this.lockbuttonField = value;
            }
        }

        /// <summary>
        /// Bound to &lt;typeofmeasuringtape&gt; exactly; like every unattributed property here, its
        /// element name changes if the identifier is renamed.
        /// </summary>
        public string typeofmeasuringtape {
            get {
                return this.typeofmeasuringtapeField;
            }
            set {
                this.typeofmeasuringtapeField = value;
            }
        }

        public string suitableforsandingmachine {
            get {
                return this.suitableforsandingmachineField;
            }
            set {
                this.suitableforsandingmachineField = value;
            }
        }

        /// <summary>
        /// Held as text, so grain sizes written as numbers sort wrongly as strings: "80" comes
        /// after "120" because '8' follows '1'. Parse before ordering.
        /// </summary>
        public string grain {
            get {
                return this.grainField;
            }
            set {
                this.grainField = value;
            }
        }

        public string typeoffoil {
            get {
                return this.typeoffoilField;
            }
            set {
                this.typeoffoilField = value;
            }
        }

        public string protective {
            get {
                return this.protectiveField;
            }
            set {
                this.protectiveField = value;
            }
        }

        public string materialhandle {
            get {
                return this.materialhandleField;
            }
            set {
                this.materialhandleField = value;
            }
        }

        /// <summary>
        /// Each element name is taken literally from its own property, so input must use
        /// &lt;werbankwithvice&gt; as spelled here; it shares no naming rule with
        /// workbenchwithdrawers and workbenchonwheels below.
        /// </summary>
        public string werbankwithvice {
            get {
                return this.werbankwithviceField;
            }
            set {
                this.werbankwithviceField = value;
            }
        }

        public string workbenchwithdrawers {
            get {
                return this.workbenchwithdrawersField;
            }
            set {
                this.workbenchwithdrawersField = value;
            }
        }

        public string workbenchonwheels {
            get {
                return this.workbenchonwheelsField;
            }
            set {
                this.workbenchonwheelsField = value;
            }
        }

        public string handmade {
            get {
                return this.handmadeField;
            }
            set {
                this.handmadeField = value;
            }
        }

        /// <summary>
        /// Stored verbatim; nothing relates it to heatingcapacity above or withremotecontrol below.
        /// </summary>
        public string kindofheater {
            get {
                return this.kindofheaterField;
            }
            set {
                this.kindofheaterField = value;
            }
        }

        public string withremotecontrol {
            get {
                return this.withremotecontrolField;
            }
            set {
                this.withremotecontrolField = value;
            }
        }

        public string suitablefortypeofdoor {
            get {
                return this.suitablefortypeofdoorField;
            }
            set {
                this.suitablefortypeofdoorField = value;
            }
        }

        public string wirelessswitching {
            get {
                return this.wirelessswitchingField;
            }
            set {
                this.wirelessswitchingField = value;
            }
        }

        /// <summary>
        /// The unit is in the name but the value is text: content 2000 becomes "2000", and no limit
        /// or numeric check is applied.
        /// </summary>
        public string maximumloadinwatts {
            get {
                return this.maximumloadinwattsField;
            }
            set {
                this.maximumloadinwattsField = value;
            }
        }

        public string kindofgrounding {
            get {
                return this.kindofgroundingField;
            }
            set {
                this.kindofgroundingField = value;
            }
        }

        /// <summary>
        /// Flag-like text; the getter returns exactly what was set, so any interpretation as a
        /// yes/no value belongs to the caller.
        /// </summary>
        public string impactdriver {
            get {
                return this.impactdriverField;
            }
            set {
                this.impactdriverField = value;
            }
        }

        public string solderingtipdiameter {
            get {
                return this.solderingtipdiameterField;
            }
            set {
                this.solderingtipdiameterField = value;
            }
        }

        public string presslever {
            get {
                return this.pressleverField;
            }
            set {
                this.pressleverField = value;
            }
        }

        /// <summary>
        /// maximumdiameter and minimumdiameter below are separate strings; nothing here checks that
        /// the maximum is not smaller than the minimum.
        /// </summary>
        public string maximumdiameter {
            get {
                return this.maximumdiameterField;
            }
            set {
                this.maximumdiameterField = value;
            }
        }

        /// <summary>
        /// The lower bound is stored independently of maximumdiameter above, and a document may
        /// supply either one alone.
        /// </summary>
        public string minimumdiameter {
            get {
                return this.minimumdiameterField;
            }
            set {
                this.minimumdiameterField = value;
            }
        }

        public string kindofdrillset {
            get {
                return this.kindofdrillsetField;
            }
            set {
                this.kindofdrillsetField = value;
            }
        }

        /// <summary>
        /// Kept as text exactly as received; codes in different notations are not normalized, so
        /// equality tests depend on the precise string.
        /// </summary>
        public string ipcertification {
            get {
                return this.ipcertificationField;
            }
            set {
                this.ipcertificationField = value;
            }
        }

        /// <summary>
        /// Like the other unattributed properties, bound to the lowercase element &lt;nfc&gt;; an
        /// element with different casing in the input is treated as unknown and skipped.
        /// </summary>
        public string nfc {
            get {
                return this.nfcField;
            }
            set {
                this.nfcField = value;
            }
        }
    }
}
