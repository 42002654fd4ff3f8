/*
 * Adds a long run of optional product attributes to the product record. Each is a public string
 * property whose getter and setter only read and write a private backing field, with no checks,
 * defaults or conversion. XmlSerializer uses the XmlElementAttribute on each property to map it to
 * a child element of the product element. The element is named after the property unless the
 * attribute gives a name, and Form=Unqualified puts that element in no namespace. Reading a
 * document fills the properties one element at a time. Writing an instance emits one element for
 * each property whose value is not null. No property here reads or changes another, so they can be
 * set in any order and any subset may be present.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {

    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// Maps to a &lt;materialjar&gt; child element. Because the property is a string, whatever
        /// text the element holds, for example "glass", is stored unchanged and never checked
        /// against a list of allowed values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialjar {
            get {
                return this.materialjarField;
            }
            set {
                this.materialjarField = value;
            }
        }
        
        /// <summary>
        /// The element name comes from the property name exactly. Renaming cuisinemachine would
        /// make XmlSerializer stop matching &lt;cuisinemachine&gt; in existing documents and write
        /// a different element name on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cuisinemachine {
            get {
                return this.cuisinemachineField;
            }
            set {
                this.cuisinemachineField = value;
            }
        }
        
        /// <summary>
        /// The content is a count but is kept as text:
        /// &lt;numberoffaucetholes&gt;2&lt;/numberoffaucetholes&gt; gives the string "2", and a
        /// value such as "two" is accepted just as readily. Callers must parse it and handle
        /// failure themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoffaucetholes {
            get {
                return this.numberoffaucetholesField;
            }
            set {
                this.numberoffaucetholesField = value;
            }
        }
        
        /// <summary>
        /// Flag-like values stay strings rather than bool, so "yes", "Yes" and "true" are three
        /// distinct values. Whatever code compares withoverflow decides how those are treated.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withoverflow {
            get {
                return this.withoverflowField;
            }
            set {
                this.withoverflowField = value;
            }
        }
        
        /// <summary>
        /// Setting typeofcocktailglass to null makes XmlSerializer leave the element out when
        /// writing. Setting it to an empty string writes an empty &lt;typeofcocktailglass/&gt;
        /// element instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcocktailglass {
            get {
                return this.typeofcocktailglassField;
            }
            set {
                this.typeofcocktailglassField = value;
            }
        }
        
        /// <summary>
        /// On reading, an empty &lt;handblown/&gt; element yields "". A missing element means the
        /// setter is never called, so a null check and an empty check tell those two cases apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handblown {
            get {
                return this.handblownField;
            }
            set {
                this.handblownField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer needs both the public getter and the public setter. Without the setter it
        /// skips a string property like typeofwineglass when reading and writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwineglass {
            get {
                return this.typeofwineglassField;
            }
            set {
                this.typeofwineglassField = value;
            }
        }
        
        /// <summary>
        /// Any unit is part of the text, so a value like "1500 W" stays one string. No numeric
        /// conversion or unit handling happens at this layer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heatingcapacity {
            get {
                return this.heatingcapacityField;
            }
            set {
                this.heatingcapacityField = value;
            }
        }
        
        /// <summary>
        /// The setter stores the value as given, with no trimming and no null check. Whatever the
        /// serializer passes in, including surrounding spaces, reaches callers as part of
        /// materialheelsurface.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialheelsurface {
            get {
                return this.materialheelsurfaceField;
            }
            set {
                this.materialheelsurfaceField = value;
            }
        }
        
        /// <summary>
        /// Form=Unqualified means &lt;typingspeed&gt; is read and written without a namespace, even
        /// when the enclosing element lives in one. An element in a namespace would not match this
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typingspeed {
            get {
                return this.typingspeedField;
            }
            set {
                this.typingspeedField = value;
            }
        }
        
        /// <summary>
        /// Like the other properties here, remotecontroltype depends on no other member. It can be
        /// assigned before or after the rest without changing the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remotecontroltype {
            get {
                return this.remotecontroltypeField;
            }
            set {
                this.remotecontroltypeField = value;
            }
        }
        
        /// <summary>
        /// wirelesscameracoupling sits next to afassistlight and tripodsocket, but no code here
        /// keeps their values consistent with one another. Each is read and written on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wirelesscameracoupling {
            get {
                return this.wirelesscameracouplingField;
            }
            set {
                this.wirelesscameracouplingField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored reference directly. Reading swivelheadtowards twice with
        /// no assignment in between gives the same string both times.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string swivelheadtowards {
            get {
                return this.swivelheadtowardsField;
            }
            set {
                this.swivelheadtowardsField = value;
            }
        }
        
        /// <summary>
        /// Reads and writes of tripodsocket touch only its own backing field, so assigning it has
        /// no effect on how any other element is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tripodsocket {
            get {
                return this.tripodsocketField;
            }
            set {
                this.tripodsocketField = value;
            }
        }
        
        /// <summary>
        /// The property accepts any text. Characters such as &lt; or &amp; are escaped by the XML
        /// writer on output and unescaped on input, so callers always store and read the plain
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftabletextiles {
            get {
                return this.typeoftabletextilesField;
            }
            set {
                this.typeoftabletextilesField = value;
            }
        }
        
        /// <summary>
        /// An instance round-trips. Deserialize it, change typeofchristmasdecoration, serialize it
        /// again, and the element reappears with the new text while the other properties are
        /// written from their own fields as before.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofchristmasdecoration {
            get {
                return this.typeofchristmasdecorationField;
            }
            set {
                this.typeofchristmasdecorationField = value;
            }
        }
        
        /// <summary>
        /// A list-like value is kept as one string. If a feed sends "A, B", it arrives as that
        /// single text, and any splitting is left to whoever reads suitablefortypecountry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypecountry {
            get {
                return this.suitablefortypecountryField;
            }
            set {
                this.suitablefortypecountryField = value;
            }
        }
        
        /// <summary>
        /// lengthofdry is separate from every other length element. Nothing here converts or
        /// compares it, so its unit and format are whatever the feed supplies.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthofdry {
            get {
                return this.lengthofdryField;
            }
            set {
                this.lengthofdryField = value;
            }
        }
        
        /// <summary>
        /// Example: &lt;includinghookforclotheshangers&gt;no&lt;/includinghookforclotheshangers&gt;
        /// sets the string "no". That value is non-null and non-empty, so a null check alone only
        /// shows the element was present, not what it said.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinghookforclotheshangers {
            get {
                return this.includinghookforclotheshangersField;
            }
            set {
                this.includinghookforclotheshangersField = value;
            }
        }
        
        /// <summary>
        /// The element name is the lowercase property name, and XML names are case-sensitive. An
        /// element spelled with different capitals in a feed would not fill afassistlight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string afassistlight {
            get {
                return this.afassistlightField;
            }
            set {
                this.afassistlightField = value;
            }
        }
        
        /// <summary>
        /// golfshafttype gets no value from this code. A product document without the element keeps
        /// whatever the backing field held before deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string golfshafttype {
            get {
                return this.golfshafttypeField;
            }
            set {
                this.golfshafttypeField = value;
            }
        }
        
        /// <summary>
        /// includinghocker is stored verbatim. The setter neither validates nor normalizes it, so
        /// "Yes" and "yes" both survive exactly as written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinghocker {
            get {
                return this.includinghockerField;
            }
            set {
                this.includinghockerField = value;
            }
        }
        
        /// <summary>
        /// Holds a measurement as text, such as "28 cm". Any arithmetic, for instance comparing it
        /// with another diameter, needs a parse step outside this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterpantopside {
            get {
                return this.diameterpantopsideField;
            }
            set {
                this.diameterpantopsideField = value;
            }
        }
        
        /// <summary>
        /// kindofpan and diameterpantopside are separate elements. Setting one neither requires nor
        /// fills the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofpan {
            get {
                return this.kindofpanField;
            }
            set {
                this.kindofpanField = value;
            }
        }
        
        /// <summary>
        /// numberofeggs stays text: "6" stays "6". A conversion with int.Parse throws on text like
        /// "6 pieces", so int.TryParse is the way to turn it into a number without an exception.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofeggs {
            get {
                return this.numberofeggsField;
            }
            set {
                this.numberofeggsField = value;
            }
        }
        
        /// <summary>
        /// adjustableboiledness is mapped one-to-one to an element of the same name. Its content is
        /// not interpreted here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableboiledness {
            get {
                return this.adjustableboilednessField;
            }
            set {
                this.adjustableboilednessField = value;
            }
        }
        
        /// <summary>
        /// tostiterminal is mapped under exactly that element name. The spelling in a feed must
        /// match it character for character for the value to be read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tostiterminal {
            get {
                return this.tostiterminalField;
            }
            set {
                this.tostiterminalField = value;
            }
        }
        
        /// <summary>
        /// toastlift and the neighbouring defrostfunction are independent flag-like strings. No
        /// code here derives one from the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toastlift {
            get {
                return this.toastliftField;
            }
            set {
                this.toastliftField = value;
            }
        }
        
        /// <summary>
        /// An empty string here still produces an element on output. Only null drops
        /// &lt;defrostfunction&gt; from the written XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string defrostfunction {
            get {
                return this.defrostfunctionField;
            }
            set {
                this.defrostfunctionField = value;
            }
        }
        
        /// <summary>
        /// suitableformanychips is taken as raw text. Deciding whether it means yes, no or a count
        /// is up to the code that reads it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableformanychips {
            get {
                return this.suitableformanychipsField;
            }
            set {
                this.suitableformanychipsField = value;
            }
        }
        
        /// <summary>
        /// includingteafilter, like every string property here, is set only through its setter by
        /// the serializer, never through a constructor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingteafilter {
            get {
                return this.includingteafilterField;
            }
            set {
                this.includingteafilterField = value;
            }
        }
        
        /// <summary>
        /// Writing an instance with includingknifeblock set produces
        /// &lt;includingknifeblock&gt;…&lt;/includingknifeblock&gt; as a child of the product
        /// element, with no namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingknifeblock {
            get {
                return this.includingknifeblockField;
            }
            set {
                this.includingknifeblockField = value;
            }
        }
        
        /// <summary>
        /// softstart follows the same pattern as the other flags. The backing field is the only
        /// state it touches.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string softstart {
            get {
                return this.softstartField;
            }
            set {
                this.softstartField = value;
            }
        }
        
        /// <summary>
        /// readdisplay is a text value. If several documents use different wordings for the same
        /// meaning, each wording stays as it was received.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string readdisplay {
            get {
                return this.readdisplayField;
            }
            set {
                this.readdisplayField = value;
            }
        }
        
        /// <summary>
        /// lightdirection has no enumeration behind it. Any text, including an empty string, is
        /// stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightdirection {
            get {
                return this.lightdirectionField;
            }
            set {
                this.lightdirectionField = value;
            }
        }
        
        /// <summary>
        /// suitablefortypeofbottles may carry several items in one string. The class does not split
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofbottles {
            get {
                return this.suitablefortypeofbottlesField;
            }
            set {
                this.suitablefortypeofbottlesField = value;
            }
        }
        
        /// <summary>
        /// typeofdrinkingbagaccessory is written and read under its own element name and does not
        /// interact with the sleeping-bag fields that follow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdrinkingbagaccessory {
            get {
                return this.typeofdrinkingbagaccessoryField;
            }
            set {
                this.typeofdrinkingbagaccessoryField = value;
            }
        }
        
        /// <summary>
        /// sleepingbaglength, sleepingbagwidth and sleepingbagweight are three separate elements.
        /// Nothing here computes one from another or checks that all three are present together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleepingbaglength {
            get {
                return this.sleepingbaglengthField;
            }
            set {
                this.sleepingbaglengthField = value;
            }
        }
        
        /// <summary>
        /// A width of "80 cm" is stored as "80 cm". No unit is stripped, so comparing two widths
        /// needs parsing first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleepingbagwidth {
            get {
                return this.sleepingbagwidthField;
            }
            set {
                this.sleepingbagwidthField = value;
            }
        }
        
        /// <summary>
        /// maximumbodyheight is independent of sleepingbaglength. No code here checks that one fits
        /// within the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumbodyheight {
            get {
                return this.maximumbodyheightField;
            }
            set {
                this.maximumbodyheightField = value;
            }
        }
        
        /// <summary>
        /// sleepingbagtype is free text, with no list of accepted values enforced at this layer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleepingbagtype {
            get {
                return this.sleepingbagtypeField;
            }
            set {
                this.sleepingbagtypeField = value;
            }
        }
        
        /// <summary>
        /// linkable is a flag-like string. A missing element, an empty element and a "no" are three
        /// different states for callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string linkable {
            get {
                return this.linkableField;
            }
            set {
                this.linkableField = value;
            }
        }
        
        /// <summary>
        /// positionofzipper is kept exactly as read, with no mapping to fixed values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string positionofzipper {
            get {
                return this.positionofzipperField;
            }
            set {
                this.positionofzipperField = value;
            }
        }
        
        /// <summary>
        /// usemosquitonet maps to an element of the same name in no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usemosquitonet {
            get {
                return this.usemosquitonetField;
            }
            set {
                this.usemosquitonetField = value;
            }
        }
        
        /// <summary>
        /// typeofcampingchair and includingheadrest are separate elements, and neither implies the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcampingchair {
            get {
                return this.typeofcampingchairField;
            }
            set {
                this.typeofcampingchairField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingheadrest {
            get {
                return this.includingheadrestField;
            }
            set {
                this.includingheadrestField = value;
            }
        }
        
        /// <summary>
        /// optionsforsportshoes may hold a combined list in one string. It is stored whole.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsforsportshoes {
            get {
                return this.optionsforsportshoesField;
            }
            set {
                this.optionsforsportshoesField = value;
            }
        }
        
        /// <summary>
        /// thermolengthtrousers and fitthermalpants are independent strings. The class links them
        /// in no way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thermolengthtrousers {
            get {
                return this.thermolengthtrousersField;
            }
            set {
                this.thermolengthtrousersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fitthermalpants {
            get {
                return this.fitthermalpantsField;
            }
            set {
                this.fitthermalpantsField = value;
            }
        }
        
        /// <summary>
        /// A range such as "-10 to 40" stays one string, and the minus sign needs no special
        /// handling because nothing is parsed. operatingtemperature and comforttemperature are
        /// separate elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operatingtemperature {
            get {
                return this.operatingtemperatureField;
            }
            set {
                this.operatingtemperatureField = value;
            }
        }
        
        /// <summary>
        /// hardwarecolor holds whatever colour text the feed supplies, unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardwarecolor {
            get {
                return this.hardwarecolorField;
            }
            set {
                this.hardwarecolorField = value;
            }
        }
        
        /// <summary>
        /// The element name is given explicitly as "built-inpump" because a hyphen cannot appear in
        /// a C# identifier. Renaming the property builtinpump does not change the XML, but editing
        /// that string would break matching with existing documents.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("built-inpump", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string builtinpump {
            get {
                return this.builtinpumpField;
            }
            set {
                this.builtinpumpField = value;
            }
        }
        
        /// <summary>
        /// seasonalindication is free text. Any season wording is stored as received.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seasonalindication {
            get {
                return this.seasonalindicationField;
            }
            set {
                this.seasonalindicationField = value;
            }
        }
        
        /// <summary>
        /// materialouterfabric is a separate element from materialcloth and materialbody further
        /// down. They are never merged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialouterfabric {
            get {
                return this.materialouterfabricField;
            }
            set {
                this.materialouterfabricField = value;
            }
        }
        
        /// <summary>
        /// blackout is a flag-like string, compared only by whatever code reads it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string blackout {
            get {
                return this.blackoutField;
            }
            set {
                this.blackoutField = value;
            }
        }
        
        /// <summary>
        /// jeanswaistsize and jeanslengthsize are separate elements. Nothing here splits a combined
        /// size across them or joins them back.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jeanswaistsize {
            get {
                return this.jeanswaistsizeField;
            }
            set {
                this.jeanswaistsizeField = value;
            }
        }
        
        /// <summary>
        /// includingneedletoinflateballs is mapped to an element with exactly this long name, which
        /// must match the feed exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingneedletoinflateballs {
            get {
                return this.includingneedletoinflateballsField;
            }
            set {
                this.includingneedletoinflateballsField = value;
            }
        }
        
        /// <summary>
        /// dampingpoint and the later damping property are distinct elements. A feed filling one
        /// leaves the setter of the other uncalled.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dampingpoint {
            get {
                return this.dampingpointField;
            }
            set {
                this.dampingpointField = value;
            }
        }
        
        /// <summary>
        /// shoewidth is text, so a width code and a numeric width are both stored without change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoewidth {
            get {
                return this.shoewidthField;
            }
            set {
                this.shoewidthField = value;
            }
        }
        
        /// <summary>
        /// bootheight, shaftheight and shaftwidth are three independent values. No code here checks
        /// them against each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bootheight {
            get {
                return this.bootheightField;
            }
            set {
                this.bootheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofrainboots {
            get {
                return this.kindofrainbootsField;
            }
            set {
                this.kindofrainbootsField = value;
            }
        }
        
        /// <summary>
        /// shaftheight keeps any unit inside the string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shaftheight {
            get {
                return this.shaftheightField;
            }
            set {
                this.shaftheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shaftwidth {
            get {
                return this.shaftwidthField;
            }
            set {
                this.shaftwidthField = value;
            }
        }
        
        /// <summary>
        /// The attribute's first argument overrides the default name, so the serializer looks for
        /// &lt;self-inflating&gt;, not &lt;selfinflating&gt;. A feed using the unhyphenated form
        /// would leave this property unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("self-inflating", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selfinflating {
            get {
                return this.selfinflatingField;
            }
            set {
                this.selfinflatingField = value;
            }
        }
        
        /// <summary>
        /// damping holds the text of its own element only. See dampingpoint for the separate value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string damping {
            get {
                return this.dampingField;
            }
            set {
                this.dampingField = value;
            }
        }
        
        /// <summary>
        /// walkingpatternshoe, modelshoe and shoecategory are parallel descriptive strings. None is
        /// derived from the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string walkingpatternshoe {
            get {
                return this.walkingpatternshoeField;
            }
            set {
                this.walkingpatternshoeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelshoe {
            get {
                return this.modelshoeField;
            }
            set {
                this.modelshoeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoecategory {
            get {
                return this.shoecategoryField;
            }
            set {
                this.shoecategoryField = value;
            }
        }
        
        /// <summary>
        /// withheels is flag-like text. "yes" and "no" are both non-null, so only the content tells
        /// them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withheels {
            get {
                return this.withheelsField;
            }
            set {
                this.withheelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsandals {
            get {
                return this.typeofsandalsField;
            }
            set {
                this.typeofsandalsField = value;
            }
        }
        
        /// <summary>
        /// shapeshoenose is mapped to the element of the same name and stored untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapeshoenose {
            get {
                return this.shapeshoenoseField;
            }
            set {
                this.shapeshoenoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jeanslengthsize {
            get {
                return this.jeanslengthsizeField;
            }
            set {
                this.jeanslengthsizeField = value;
            }
        }
        
        /// <summary>
        /// sleepingbagweight is independent of the other sleeping-bag dimensions above. A value
        /// like "1.2 kg" stays text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleepingbagweight {
            get {
                return this.sleepingbagweightField;
            }
            set {
                this.sleepingbagweightField = value;
            }
        }
        
        /// <summary>
        /// comforttemperature is separate from operatingtemperature. Both may be present, and no
        /// consistency between them is checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comforttemperature {
            get {
                return this.comforttemperatureField;
            }
            set {
                this.comforttemperatureField = value;
            }
        }
        
        /// <summary>
        /// pfasfree is mapped under exactly this name. Its value is not interpreted here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pfasfree {
            get {
                return this.pfasfreeField;
            }
            set {
                this.pfasfreeField = value;
            }
        }
        
        /// <summary>
        /// includingshelfs and includingbackwall are independent flag-like strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingshelfs {
            get {
                return this.includingshelfsField;
            }
            set {
                this.includingshelfsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingbackwall {
            get {
                return this.includingbackwallField;
            }
            set {
                this.includingbackwallField = value;
            }
        }
        
        /// <summary>
        /// materialcloth, kindofumbrella, foldablehandle and opensautomatically are separate
        /// elements. Setting one has no effect on the rest.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialcloth {
            get {
                return this.materialclothField;
            }
            set {
                this.materialclothField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofumbrella {
            get {
                return this.kindofumbrellaField;
            }
            set {
                this.kindofumbrellaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foldablehandle {
            get {
                return this.foldablehandleField;
            }
            set {
                this.foldablehandleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string opensautomatically {
            get {
                return this.opensautomaticallyField;
            }
            set {
                this.opensautomaticallyField = value;
            }
        }
        
        /// <summary>
        /// typeprofile is free text stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeprofile {
            get {
                return this.typeprofileField;
            }
            set {
                this.typeprofileField = value;
            }
        }
        
        /// <summary>
        /// typeofinsulation keeps the exact wording of the feed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofinsulation {
            get {
                return this.typeofinsulationField;
            }
            set {
                this.typeofinsulationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionscloset {
            get {
                return this.optionsclosetField;
            }
            set {
                this.optionsclosetField = value;
            }
        }
        
        /// <summary>
        /// heightfolded, widthfolded and collapseddepth are three separate elements, and the third
        /// follows a different naming pattern. Each must be matched by its exact name, with no
        /// pattern-based mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightfolded {
            get {
                return this.heightfoldedField;
            }
            set {
                this.heightfoldedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthfolded {
            get {
                return this.widthfoldedField;
            }
            set {
                this.widthfoldedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string collapseddepth {
            get {
                return this.collapseddepthField;
            }
            set {
                this.collapseddepthField = value;
            }
        }
        
        /// <summary>
        /// includingropes and includingpegs are independent. A document may carry either, both or
        /// neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingropes {
            get {
                return this.includingropesField;
            }
            set {
                this.includingropesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpegs {
            get {
                return this.includingpegsField;
            }
            set {
                this.includingpegsField = value;
            }
        }
        
        /// <summary>
        /// The count is text, so &lt;amountofclosedsides&gt;3&lt;/amountofclosedsides&gt; gives
        /// "3", and converting it to a number is up to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amountofclosedsides {
            get {
                return this.amountofclosedsidesField;
            }
            set {
                this.amountofclosedsidesField = value;
            }
        }
        
        /// <summary>
        /// usagepartytent and typeofpartytent are different elements and are never combined.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usagepartytent {
            get {
                return this.usagepartytentField;
            }
            set {
                this.usagepartytentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpartytent {
            get {
                return this.typeofpartytentField;
            }
            set {
                this.typeofpartytentField = value;
            }
        }
        
        /// <summary>
        /// dustproof is a flag-like string, with no conversion to bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dustproof {
            get {
                return this.dustproofField;
            }
            set {
                this.dustproofField = value;
            }
        }
        
        /// <summary>
        /// coatingtype is separate from phasecoating further down. The two are never merged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coatingtype {
            get {
                return this.coatingtypeField;
            }
            set {
                this.coatingtypeField = value;
            }
        }
        
        /// <summary>
        /// typebinoculars and typebinocularsglass are distinct elements despite the shared prefix.
        /// Each maps only to its own exact name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebinoculars {
            get {
                return this.typebinocularsField;
            }
            set {
                this.typebinocularsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebinocularsglass {
            get {
                return this.typebinocularsglassField;
            }
            set {
                this.typebinocularsglassField = value;
            }
        }
        
        /// <summary>
        /// Three magnification elements exist independently: magnificationbinoculars, magnification
        /// and minimummagnification. A reader wanting any of them has to check each property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string magnificationbinoculars {
            get {
                return this.magnificationbinocularsField;
            }
            set {
                this.magnificationbinocularsField = value;
            }
        }
        
        /// <summary>
        /// nightmode is a flag-like string stored verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nightmode {
            get {
                return this.nightmodeField;
            }
            set {
                this.nightmodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foldableeyepiece {
            get {
                return this.foldableeyepieceField;
            }
            set {
                this.foldableeyepieceField = value;
            }
        }
        
        /// <summary>
        /// opticaldesign is free descriptive text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string opticaldesign {
            get {
                return this.opticaldesignField;
            }
            set {
                this.opticaldesignField = value;
            }
        }
        
        /// <summary>
        /// A decimal such as "21.2" stays text. If it is parsed, double.Parse under a culture that
        /// uses a comma as the decimal separator would not read it as 21.2, so
        /// CultureInfo.InvariantCulture keeps the result stable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string twilightfactor {
            get {
                return this.twilightfactorField;
            }
            set {
                this.twilightfactorField = value;
            }
        }
        
        /// <summary>
        /// theaterbinoculars is independent of typebinoculars. No code here keeps the two
        /// consistent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string theaterbinoculars {
            get {
                return this.theaterbinocularsField;
            }
            set {
                this.theaterbinocularsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string glassprism {
            get {
                return this.glassprismField;
            }
            set {
                this.glassprismField = value;
            }
        }
        
        /// <summary>
        /// includesdioptercorrection is flag-like text. An absent element, an empty element and an
        /// explicit "no" remain distinguishable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesdioptercorrection {
            get {
                return this.includesdioptercorrectionField;
            }
            set {
                this.includesdioptercorrectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string illumination {
            get {
                return this.illuminationField;
            }
            set {
                this.illuminationField = value;
            }
        }
        
        /// <summary>
        /// materialbody is separate from materialjar and materialouterfabric. Each material element
        /// fills only its own property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialbody {
            get {
                return this.materialbodyField;
            }
            set {
                this.materialbodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gasfilled {
            get {
                return this.gasfilledField;
            }
            set {
                this.gasfilledField = value;
            }
        }
        
        /// <summary>
        /// exitpupil may carry a unit, as in "5 mm". The value is not split into number and unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exitpupil {
            get {
                return this.exitpupilField;
            }
            set {
                this.exitpupilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string phasecoating {
            get {
                return this.phasecoatingField;
            }
            set {
                this.phasecoatingField = value;
            }
        }
        
        /// <summary>
        /// magnification is a separate element from magnificationbinoculars and
        /// minimummagnification. A zoom range like "10-30x" is kept as one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string focussystem {
            get {
                return this.focussystemField;
            }
            set {
                this.focussystemField = value;
            }
        }
        
        /// <summary>
        /// diameterlens and lensdiameter further down are two different elements. A feed using one
        /// leaves the other unset, so code wanting a lens diameter has to check both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterlens {
            get {
                return this.diameterlensField;
            }
            set {
                this.diameterlensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationbinoculars {
            get {
                return this.applicationbinocularsField;
            }
            set {
                this.applicationbinocularsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closestfocusingdistance {
            get {
                return this.closestfocusingdistanceField;
            }
            set {
                this.closestfocusingdistanceField = value;
            }
        }
        
        /// <summary>
        /// numberofeyepieces and numberofsuppliedeyepieces are independent strings. Neither is
        /// checked against the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofeyepieces {
            get {
                return this.numberofeyepiecesField;
            }
            set {
                this.numberofeyepiecesField = value;
            }
        }
        
        /// <summary>
        /// includingdigitalcompass and withlcdscreen are separate flag-like strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdigitalcompass {
            get {
                return this.includingdigitalcompassField;
            }
            set {
                this.includingdigitalcompassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withlcdscreen {
            get {
                return this.withlcdscreenField;
            }
            set {
                this.withlcdscreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimummagnification {
            get {
                return this.minimummagnificationField;
            }
            set {
                this.minimummagnificationField = value;
            }
        }
        
        /// <summary>
        /// lensdiameter is the second lens-diameter element. It is not merged with diameterlens.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lensdiameter {
            get {
                return this.lensdiameterField;
            }
            set {
                this.lensdiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofobservation {
            get {
                return this.suitablefortypeofobservationField;
            }
            set {
                this.suitablefortypeofobservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofsuppliedeyepieces {
            get {
                return this.numberofsuppliedeyepiecesField;
            }
            set {
                this.numberofsuppliedeyepiecesField = value;
            }
        }
        
        /// <summary>
        /// typeoftelescope and typeoftelescopemount are separate elements. The mount value is not
        /// validated against the telescope type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftelescope {
            get {
                return this.typeoftelescopeField;
            }
            set {
                this.typeoftelescopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tablemodel {
            get {
                return this.tablemodelField;
            }
            set {
                this.tablemodelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftelescopemount {
            get {
                return this.typeoftelescopemountField;
            }
            set {
                this.typeoftelescopemountField = value;
            }
        }
        
        /// <summary>
        /// usersegment is free text, stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usersegment {
            get {
                return this.usersegmentField;
            }
            set {
                this.usersegmentField = value;
            }
        }
        
        /// <summary>
        /// focallength is text such as "900 mm". No arithmetic is done on it here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string focallength {
            get {
                return this.focallengthField;
            }
            set {
                this.focallengthField = value;
            }
        }
        
        /// <summary>
        /// apertureratio is stored as received, such as "1:5". It is not computed from focallength
        /// and lensdiameter, so the three values can disagree without any check here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string apertureratio {
            get {
                return this.apertureratioField;
            }
            set {
                this.apertureratioField = value;
            }
        }
    }
}
