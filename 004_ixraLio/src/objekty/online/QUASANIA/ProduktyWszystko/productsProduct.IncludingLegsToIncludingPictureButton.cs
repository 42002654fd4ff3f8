/*
 * Holds a large set of product attributes as plain strings, each behind a public property whose
 * getter returns its own backing field and whose setter overwrites it. No accessor parses, trims,
 * validates or defaults anything. A property therefore reads back exactly the reference last
 * assigned, null included, and setting one property never changes another. The XmlElement
 * attributes on a few properties tell System.Xml.Serialization which element name to use where the
 * XML name has a hyphen and so cannot be a C# identifier, or to write a nil element for null. The
 * other properties take the serializer's default, an element named after the property. Because
 * every value is text, any numeric, unit or yes/no meaning has to be worked out by the code that
 * reads these values.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    public partial class productsProduct
    {
        /// <summary>
        /// Flags such as this one and the other including... properties are typed string, not bool,
        /// so the field keeps whatever text was assigned or read from XML. Code that tests one must
        /// compare the string itself and decide what null, an empty string or an unfamiliar
        /// spelling means, because nothing here maps them to true or false.
        /// </summary>
        public string includinglegs {
            get {
                return this.includinglegsField;
            }
            set {
                this.includinglegsField = value;
            }
        }
        /// <summary>
        /// Counts are strings too, and turning one into a number is left to the caller.
        /// int.TryParse("3", out n) gives 3, while "3 bulbs", "" or null make TryParse return false
        /// and int.Parse throw. A reader should therefore expect text that is not a bare number and
        /// handle the failed parse.
        /// </summary>
        public string numberoflightbulbs {
            get {
                return this.numberoflightbulbsField;
            }
            set {
                this.numberoflightbulbsField = value;
            }
        }
        /// <summary>
        /// The branch count is stored apart from the bulb count above, so the two can disagree.
        /// Nothing here checks one against the other or derives one from the other.
        /// </summary>
        public string numberofbranches {
            get {
                return this.numberofbranchesField;
            }
            set {
                this.numberofbranchesField = value;
            }
        }
        /// <summary>
        /// Type and kind attributes are free text rather than an enum, so any category value
        /// deserializes without error and a new category needs no code change here. In return,
        /// values that differ only in case or spelling stay different strings, and matching them
        /// needs an explicit comparison such as StringComparison.OrdinalIgnoreCase when case should
        /// not matter.
        /// </summary>
        public string typeofinsertioncover {
            get {
                return this.typeofinsertioncoverField;
            }
            set {
                this.typeofinsertioncoverField = value;
            }
        }
        /// <summary>
        /// This flag begins with includes rather than including, and it maps to its own element.
        /// Without an attribute the element name follows the property name exactly, and XML element
        /// names match case-sensitively, so XML using another spelling would not land in this
        /// field.
        /// </summary>
        public string includesfoldingbracket {
            get {
                return this.includesfoldingbracketField;
            }
            set {
                this.includesfoldingbracketField = value;
            }
        }
        public string includingstabilitybeam {
            get {
                return this.includingstabilitybeamField;
            }
            set {
                this.includingstabilitybeamField = value;
            }
        }
        public string includingtoprollers {
            get {
                return this.includingtoprollersField;
            }
            set {
                this.includingtoprollersField = value;
            }
        }
        /// <summary>
        /// Measurements keep their text form, so ordering them as strings gives text order, not
        /// size order. With an ordinal comparison "90" sorts after "120" because '9' is greater
        /// than '1'. Sorting or filtering by height needs the number parsed out first, and the
        /// unit, if the text carries one, separated from it.
        /// </summary>
        public string maximumstandingheight {
            get {
                return this.maximumstandingheightField;
            }
            set {
                this.maximumstandingheightField = value;
            }
        }
        public string kindofladder {
            get {
                return this.kindofladderField;
            }
            set {
                this.kindofladderField = value;
            }
        }
        /// <summary>
        /// The blender type, blade and jar properties sit together but hold independent values.
        /// Setting the type neither clears nor requires the blade or jar text, so one product can
        /// carry any mix of these, including values that belong to a different kind of product.
        /// </summary>
        public string typeblender {
            get {
                return this.typeblenderField;
            }
            set {
                this.typeblenderField = value;
            }
        }
        public string bladesshaving {
            get {
                return this.bladesshavingField;
            }
            set {
                this.bladesshavingField = value;
            }
        }
        public string materialjar {
            get {
                return this.materialjarField;
            }
            set {
                this.materialjarField = value;
            }
        }
        public string cuisinemachine {
            get {
                return this.cuisinemachineField;
            }
            set {
                this.cuisinemachineField = value;
            }
        }
        /// <summary>
        /// The faucet hole count and the overflow flag below are not linked. A product can report
        /// holes with no overflow value or the reverse, and a caller cannot infer one from the
        /// other.
        /// </summary>
        public string numberoffaucetholes {
            get {
                return this.numberoffaucetholesField;
            }
            set {
                this.numberoffaucetholesField = value;
            }
        }
        public string withoverflow {
            get {
                return this.withoverflowField;
            }
            set {
                this.withoverflowField = value;
            }
        }
        /// <summary>
        /// The cocktail glass and wine glass types are separate elements. A value read into one
        /// never appears in the other, so code that treats glassware in general has to check both.
        /// </summary>
        public string typeofcocktailglass {
            get {
                return this.typeofcocktailglassField;
            }
            set {
                this.typeofcocktailglassField = value;
            }
        }
        public string handblown {
            get {
                return this.handblownField;
            }
            set {
                this.handblownField = value;
            }
        }
        public string typeofwineglass {
            get {
                return this.typeofwineglassField;
            }
            set {
                this.typeofwineglassField = value;
            }
        }
        public string materialheelsurface {
            get {
                return this.materialheelsurfaceField;
            }
            set {
                this.materialheelsurfaceField = value;
            }
        }
        /// <summary>
        /// A speed stays in whatever wording and unit it arrived with. Splitting the number from
        /// the unit, and deciding what an empty value means, is the reader's job, because the
        /// setter stores the text untouched.
        /// </summary>
        public string typingspeed {
            get {
                return this.typingspeedField;
            }
            set {
                this.typingspeedField = value;
            }
        }
        public string typeofplaysets {
            get {
                return this.typeofplaysetsField;
            }
            set {
                this.typeofplaysetsField = value;
            }
        }
        /// <summary>
        /// The remote control type and the wireless camera coupling below are independent strings.
        /// A remote of any type does not set the coupling flag or the reverse.
        /// </summary>
        public string remotecontroltype {
            get {
                return this.remotecontroltypeField;
            }
            set {
                this.remotecontroltypeField = value;
            }
        }
        public string wirelesscameracoupling {
            get {
                return this.wirelesscameracouplingField;
            }
            set {
                this.wirelesscameracouplingField = value;
            }
        }
        /// <summary>
        /// The swivel head, tripod socket and shutter count are independent fields. Each keeps only
        /// the last value written to it, and no default is filled in when the XML leaves the
        /// element out.
        /// </summary>
        public string swivelheadtowards {
            get {
                return this.swivelheadtowardsField;
            }
            set {
                this.swivelheadtowardsField = value;
            }
        }
        public string tripodsocket {
            get {
                return this.tripodsocketField;
            }
            set {
                this.tripodsocketField = value;
            }
        }
        public string numberofshutters {
            get {
                return this.numberofshuttersField;
            }
            set {
                this.numberofshuttersField = value;
            }
        }
        public string typeoftabletextiles {
            get {
                return this.typeoftabletextilesField;
            }
            set {
                this.typeoftabletextilesField = value;
            }
        }
        /// <summary>
        /// The decoration type is one string. A product in several decoration categories has to
        /// carry them packed into this single text, and splitting it back apart falls to the
        /// caller.
        /// </summary>
        public string typeofchristmasdecoration {
            get {
                return this.typeofchristmasdecorationField;
            }
            set {
                this.typeofchristmasdecorationField = value;
            }
        }
        /// <summary>
        /// Suitability is held as one string, not a collection, so several suitable types arrive as
        /// a single piece of text. Any separator inside it is kept as-is and never split here.
        /// </summary>
        public string suitablefortypecountry {
            get {
                return this.suitablefortypecountryField;
            }
            set {
                this.suitablefortypecountryField = value;
            }
        }
        public string funpillows {
            get {
                return this.funpillowsField;
            }
            set {
                this.funpillowsField = value;
            }
        }
        /// <summary>
        /// The property name is used as the XML element name, so the element must be spelled
        /// exactly lengthofdry for its value to be read into this field.
        /// </summary>
        public string lengthofdry {
            get {
                return this.lengthofdryField;
            }
            set {
                this.lengthofdryField = value;
            }
        }
        public string includinghookforclotheshangers {
            get {
                return this.includinghookforclotheshangersField;
            }
            set {
                this.includinghookforclotheshangersField = value;
            }
        }
        /// <summary>
        /// This flag sits among textile and clothes-hanger attributes but has no tie to them. Each
        /// property is a separate field read and written on its own.
        /// </summary>
        public string afassistlight {
            get {
                return this.afassistlightField;
            }
            set {
                this.afassistlightField = value;
            }
        }
        /// <summary>
        /// The shaft type and the footstool flag below are independent entries. Reading one says
        /// nothing about whether the other was present in the XML.
        /// </summary>
        public string golfshafttype {
            get {
                return this.golfshafttypeField;
            }
            set {
                this.golfshafttypeField = value;
            }
        }
        public string includinghocker {
            get {
                return this.includinghockerField;
            }
            set {
                this.includinghockerField = value;
            }
        }
        /// <summary>
        /// The pan diameter and the pan kind are stored apart. The diameter keeps its text with any
        /// unit, so comparing two pans by size first needs the number parsed from both strings in
        /// the same unit.
        /// </summary>
        public string diameterpantopside {
            get {
                return this.diameterpantopsideField;
            }
            set {
                this.diameterpantopsideField = value;
            }
        }
        public string kindofpan {
            get {
                return this.kindofpanField;
            }
            set {
                this.kindofpanField = value;
            }
        }
        /// <summary>
        /// The egg count is text, so "6" and "six" are both accepted and kept unchanged. Only the
        /// first parses with int.TryParse.
        /// </summary>
        public string numberofeggs {
            get {
                return this.numberofeggsField;
            }
            set {
                this.numberofeggsField = value;
            }
        }
        public string adjustableboiledness {
            get {
                return this.adjustableboilednessField;
            }
            set {
                this.adjustableboilednessField = value;
            }
        }
        /// <summary>
        /// The terminal and lift flags below and the defrost flag after them each keep their own
        /// text. A product can carry any subset of them, since no property fills in or clears
        /// another.
        /// </summary>
        public string tostiterminal {
            get {
                return this.tostiterminalField;
            }
            set {
                this.tostiterminalField = value;
            }
        }
        public string toastlift {
            get {
                return this.toastliftField;
            }
            set {
                this.toastliftField = value;
            }
        }
        public string defrostfunction {
            get {
                return this.defrostfunctionField;
            }
            set {
                this.defrostfunctionField = value;
            }
        }
        /// <summary>
        /// This property is used under its own name as the XML element name. Its value, like every
        /// other here, is stored without any check on content or length.
        /// </summary>
        public string suitableformanychips {
            get {
                return this.suitableformanychipsField;
            }
            set {
                this.suitableformanychipsField = value;
            }
        }
        public string includingteafilter {
            get {
                return this.includingteafilterField;
            }
            set {
                this.includingteafilterField = value;
            }
        }
        public string includingknifeblock {
            get {
                return this.includingknifeblockField;
            }
            set {
                this.includingknifeblockField = value;
            }
        }
        /// <summary>
        /// The soft start and display flags are independent strings. An absent element leaves the
        /// field as it was before deserialization set anything, because no setter runs for an
        /// element that is not there.
        /// </summary>
        public string softstart {
            get {
                return this.softstartField;
            }
            set {
                this.softstartField = value;
            }
        }
        public string readdisplay {
            get {
                return this.readdisplayField;
            }
            set {
                this.readdisplayField = value;
            }
        }
        public string lightdirection {
            get {
                return this.lightdirectionField;
            }
            set {
                this.lightdirectionField = value;
            }
        }
        /// <summary>
        /// Bottle types suitable for a product are held as one string. Several types have to be
        /// packed into this text by whoever writes it and split apart by whoever reads it.
        /// </summary>
        public string suitablefortypeofbottles {
            get {
                return this.suitablefortypeofbottlesField;
            }
            set {
                this.suitablefortypeofbottlesField = value;
            }
        }
        /// <summary>
        /// IsNullable=true changes how null is written. With this property null, the serializer
        /// emits &lt;includedaccessories xsi:nil="true" /&gt; instead of leaving the element out.
        /// When reading, an element marked xsi:nil gives null, while an empty
        /// &lt;includedaccessories/&gt; gives an empty string, so callers can tell "explicitly
        /// nothing" from "empty text".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string includedaccessories {
            get {
                return this.includedaccessoriesField;
            }
            set {
                this.includedaccessoriesField = value;
            }
        }
        /// <summary>
        /// This carries the same nullable mapping as includedaccessories. A null value is written
        /// as a nil element rather than omitted, unlike the properties without the attribute, whose
        /// elements simply vanish from the output when their value is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string removableplates {
            get {
                return this.removableplatesField;
            }
            set {
                this.removableplatesField = value;
            }
        }
        /// <summary>
        /// The drinking bag accessory type is one string per product. A product with several
        /// accessory kinds needs them joined into this text.
        /// </summary>
        public string typeofdrinkingbagaccessory {
            get {
                return this.typeofdrinkingbagaccessoryField;
            }
            set {
                this.typeofdrinkingbagaccessoryField = value;
            }
        }
        /// <summary>
        /// Length and width are separate strings with no shared unit field. Nothing checks that
        /// length exceeds width or that both use the same unit, so a calculation using both has to
        /// normalise each one on its own.
        /// </summary>
        public string sleepingbaglength {
            get {
                return this.sleepingbaglengthField;
            }
            set {
                this.sleepingbaglengthField = value;
            }
        }
        public string sleepingbagwidth {
            get {
                return this.sleepingbagwidthField;
            }
            set {
                this.sleepingbagwidthField = value;
            }
        }
        /// <summary>
        /// The maximum body height is independent of the sleeping bag length above, and no fit
        /// check between them is made here.
        /// </summary>
        public string maximumbodyheight {
            get {
                return this.maximumbodyheightField;
            }
            set {
                this.maximumbodyheightField = value;
            }
        }
        public string sleepingbagtype {
            get {
                return this.sleepingbagtypeField;
            }
            set {
                this.sleepingbagtypeField = value;
            }
        }
        /// <summary>
        /// Flags such as linkable and the mosquito net one below follow the same text convention as
        /// the including... properties, and each is written only by its own setter.
        /// </summary>
        public string linkable {
            get {
                return this.linkableField;
            }
            set {
                this.linkableField = value;
            }
        }
        public string positionofzipper {
            get {
                return this.positionofzipperField;
            }
            set {
                this.positionofzipperField = value;
            }
        }
        public string usemosquitonet {
            get {
                return this.usemosquitonetField;
            }
            set {
                this.usemosquitonetField = value;
            }
        }
        public string typeofcampingchair {
            get {
                return this.typeofcampingchairField;
            }
            set {
                this.typeofcampingchairField = value;
            }
        }
        public string includingheadrest {
            get {
                return this.includingheadrestField;
            }
            set {
                this.includingheadrestField = value;
            }
        }
        /// <summary>
        /// Options properties hold a single string even where several options apply. Order and
        /// separators inside the text are whatever the source used.
        /// </summary>
        public string optionsforsportshoes {
            get {
                return this.optionsforsportshoesField;
            }
            set {
                this.optionsforsportshoesField = value;
            }
        }
        public string modelclothing {
            get {
                return this.modelclothingField;
            }
            set {
                this.modelclothingField = value;
            }
        }
        /// <summary>
        /// The clothing length indication is free text, separate from the size properties further
        /// down, so a length and a size are never combined here.
        /// </summary>
        public string clothinglengthindication {
            get {
                return this.clothinglengthindicationField;
            }
            set {
                this.clothinglengthindicationField = value;
            }
        }
        public string removablesole {
            get {
                return this.removablesoleField;
            }
            set {
                this.removablesoleField = value;
            }
        }
        public string thermolengthtrousers {
            get {
                return this.thermolengthtrousersField;
            }
            set {
                this.thermolengthtrousersField = value;
            }
        }
        public string fitthermalpants {
            get {
                return this.fitthermalpantsField;
            }
            set {
                this.fitthermalpantsField = value;
            }
        }
        /// <summary>
        /// A temperature may be negative or written as a range, and it stays text. Parsing it with
        /// the current culture can read a decimal comma or point differently on different machines,
        /// so a reader that needs a number should parse with a fixed culture.
        /// </summary>
        public string operatingtemperature {
            get {
                return this.operatingtemperatureField;
            }
            set {
                this.operatingtemperatureField = value;
            }
        }
        public string hardwarecolor {
            get {
                return this.hardwarecolorField;
            }
            set {
                this.hardwarecolorField = value;
            }
        }
        /// <summary>
        /// The attribute maps the XML element "built-inpump" to this property, because a hyphen
        /// cannot appear in a C# identifier. For example,
        /// &lt;built-inpump&gt;yes&lt;/built-inpump&gt; is read into builtinpump as "yes", and an
        /// element spelled builtinpump without the hyphen would not be matched. Form Unqualified
        /// writes the element without a namespace qualifier.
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
        public string seasonalindication {
            get {
                return this.seasonalindicationField;
            }
            set {
                this.seasonalindicationField = value;
            }
        }
        public string collarshape {
            get {
                return this.collarshapeField;
            }
            set {
                this.collarshapeField = value;
            }
        }
        public string materialouterfabric {
            get {
                return this.materialouterfabricField;
            }
            set {
                this.materialouterfabricField = value;
            }
        }
        /// <summary>
        /// The blackout flag is text, like the other yes/no values. A caller must not assume it is
        /// limited to two spellings.
        /// </summary>
        public string blackout {
            get {
                return this.blackoutField;
            }
            set {
                this.blackoutField = value;
            }
        }
        public string typevest {
            get {
                return this.typevestField;
            }
            set {
                this.typevestField = value;
            }
        }
        /// <summary>
        /// The waist size and the jeans length size further down are separate elements. A size such
        /// as waist 32, length 34 arrives as two strings, and neither setter sees the other.
        /// </summary>
        public string jeanswaistsize {
            get {
                return this.jeanswaistsizeField;
            }
            set {
                this.jeanswaistsizeField = value;
            }
        }
        public string includingneedletoinflateballs {
            get {
                return this.includingneedletoinflateballsField;
            }
            set {
                this.includingneedletoinflateballsField = value;
            }
        }
        /// <summary>
        /// The damping point and the plain damping property below are two distinct elements with
        /// two fields. Writing one leaves the other unchanged, and code that wants either must
        /// check both.
        /// </summary>
        public string dampingpoint {
            get {
                return this.dampingpointField;
            }
            set {
                this.dampingpointField = value;
            }
        }
        public string shoewidth {
            get {
                return this.shoewidthField;
            }
            set {
                this.shoewidthField = value;
            }
        }
        /// <summary>
        /// Boot height, shaft height, shaft width and the shaft length further down are each their
        /// own text. No relation between them, such as shaft height not exceeding boot height, is
        /// kept here.
        /// </summary>
        public string bootheight {
            get {
                return this.bootheightField;
            }
            set {
                this.bootheightField = value;
            }
        }
        public string kindofrainboots {
            get {
                return this.kindofrainbootsField;
            }
            set {
                this.kindofrainbootsField = value;
            }
        }
        public string shaftheight {
            get {
                return this.shaftheightField;
            }
            set {
                this.shaftheightField = value;
            }
        }
        public string shaftwidth {
            get {
                return this.shaftwidthField;
            }
            set {
                this.shaftwidthField = value;
            }
        }
        /// <summary>
        /// The attribute binds the hyphenated element "self-inflating" to this property, the same
        /// way built-inpump is mapped, so only the hyphenated spelling in the XML fills this field.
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
        public string damping {
            get {
                return this.dampingField;
            }
            set {
                this.dampingField = value;
            }
        }
        /// <summary>
        /// The sizes for men, women, children and unisex adults are four independent strings. A
        /// product may fill several or none, and nothing chooses or reconciles between them.
        /// </summary>
        public string sizemen {
            get {
                return this.sizemenField;
            }
            set {
                this.sizemenField = value;
            }
        }
        public string walkingpatternshoe {
            get {
                return this.walkingpatternshoeField;
            }
            set {
                this.walkingpatternshoeField = value;
            }
        }
        public string modelshoe {
            get {
                return this.modelshoeField;
            }
            set {
                this.modelshoeField = value;
            }
        }
        public string shoecategory {
            get {
                return this.shoecategoryField;
            }
            set {
                this.shoecategoryField = value;
            }
        }
        public string jeanslengthsize {
            get {
                return this.jeanslengthsizeField;
            }
            set {
                this.jeanslengthsizeField = value;
            }
        }
        /// <summary>
        /// The sleeping bag weight is text with any unit. Comparing or summing weights needs each
        /// value parsed and brought to one unit by the caller.
        /// </summary>
        public string sleepingbagweight {
            get {
                return this.sleepingbagweightField;
            }
            set {
                this.sleepingbagweightField = value;
            }
        }
        /// <summary>
        /// The comfort temperature is separate from the operating temperature above. Both are free
        /// text and may hold different ranges for the same product.
        /// </summary>
        public string comforttemperature {
            get {
                return this.comforttemperatureField;
            }
            set {
                this.comforttemperatureField = value;
            }
        }
        /// <summary>
        /// Both withstretch and stretch, further down, exist as separate elements. A value under
        /// one is not visible through the other.
        /// </summary>
        public string withstretch {
            get {
                return this.withstretchField;
            }
            set {
                this.withstretchField = value;
            }
        }
        public string kindofpockets {
            get {
                return this.kindofpocketsField;
            }
            set {
                this.kindofpocketsField = value;
            }
        }
        public string sizechildren {
            get {
                return this.sizechildrenField;
            }
            set {
                this.sizechildrenField = value;
            }
        }
        public string sizeadultsunisex {
            get {
                return this.sizeadultsunisexField;
            }
            set {
                this.sizeadultsunisexField = value;
            }
        }
        public string sizewomen {
            get {
                return this.sizewomenField;
            }
            set {
                this.sizewomenField = value;
            }
        }
        /// <summary>
        /// The lining flag is independent of the winter coat lining property further down, which is
        /// its own element and field.
        /// </summary>
        public string withlining {
            get {
                return this.withliningField;
            }
            set {
                this.withliningField = value;
            }
        }
        public string fabricconstruction {
            get {
                return this.fabricconstructionField;
            }
            set {
                this.fabricconstructionField = value;
            }
        }
        /// <summary>
        /// This flag is stored exactly as given. Any decision based on it depends on how the caller
        /// reads the text, since no normalisation happens here.
        /// </summary>
        public string pfasfree {
            get {
                return this.pfasfreeField;
            }
            set {
                this.pfasfreeField = value;
            }
        }
        /// <summary>
        /// The element name is exactly includingshelfs, taken from the property name. XML must use
        /// that spelling for the value to be read.
        /// </summary>
        public string includingshelfs {
            get {
                return this.includingshelfsField;
            }
            set {
                this.includingshelfsField = value;
            }
        }
        public string includingbackwall {
            get {
                return this.includingbackwallField;
            }
            set {
                this.includingbackwallField = value;
            }
        }
        public string materialcloth {
            get {
                return this.materialclothField;
            }
            set {
                this.materialclothField = value;
            }
        }
        public string kindofumbrella {
            get {
                return this.kindofumbrellaField;
            }
            set {
                this.kindofumbrellaField = value;
            }
        }
        public string foldablehandle {
            get {
                return this.foldablehandleField;
            }
            set {
                this.foldablehandleField = value;
            }
        }
        public string opensautomatically {
            get {
                return this.opensautomaticallyField;
            }
            set {
                this.opensautomaticallyField = value;
            }
        }
        public string typeprofile {
            get {
                return this.typeprofileField;
            }
            set {
                this.typeprofileField = value;
            }
        }
        public string typeofinsulation {
            get {
                return this.typeofinsulationField;
            }
            set {
                this.typeofinsulationField = value;
            }
        }
        public string optionscloset {
            get {
                return this.optionsclosetField;
            }
            set {
                this.optionsclosetField = value;
            }
        }
        /// <summary>
        /// Folded height, folded width and the collapsed depth below are three separate strings. No
        /// size or volume is derived from them here, and any one can be missing while the others
        /// are set.
        /// </summary>
        public string heightfolded {
            get {
                return this.heightfoldedField;
            }
            set {
                this.heightfoldedField = value;
            }
        }
        public string widthfolded {
            get {
                return this.widthfoldedField;
            }
            set {
                this.widthfoldedField = value;
            }
        }
        public string collapseddepth {
            get {
                return this.collapseddepthField;
            }
            set {
                this.collapseddepthField = value;
            }
        }
        public string includingropes {
            get {
                return this.includingropesField;
            }
            set {
                this.includingropesField = value;
            }
        }
        public string includingpegs {
            get {
                return this.includingpegsField;
            }
            set {
                this.includingpegsField = value;
            }
        }
        public string seams {
            get {
                return this.seamsField;
            }
            set {
                this.seamsField = value;
            }
        }
        public string optionsforsocks {
            get {
                return this.optionsforsocksField;
            }
            set {
                this.optionsforsocksField = value;
            }
        }
        public string typeofcollar {
            get {
                return this.typeofcollarField;
            }
            set {
                this.typeofcollarField = value;
            }
        }
        public string typesock {
            get {
                return this.typesockField;
            }
            set {
                this.typesockField = value;
            }
        }
        public string giftset {
            get {
                return this.giftsetField;
            }
            set {
                this.giftsetField = value;
            }
        }
        public string shaftlength {
            get {
                return this.shaftlengthField;
            }
            set {
                this.shaftlengthField = value;
            }
        }
        /// <summary>
        /// The third material and its percentage are two unconnected fields. Setting the material
        /// does not require a percentage, and the percentage, such as "20", is kept as text with no
        /// check that the material shares add up to a whole.
        /// </summary>
        public string material3 {
            get {
                return this.material3Field;
            }
            set {
                this.material3Field = value;
            }
        }
        public string percentagematerial3 {
            get {
                return this.percentagematerial3Field;
            }
            set {
                this.percentagematerial3Field = value;
            }
        }
        /// <summary>
        /// The count of closed sides is text, independent of the tent usage and type that follow.
        /// </summary>
        public string amountofclosedsides {
            get {
                return this.amountofclosedsidesField;
            }
            set {
                this.amountofclosedsidesField = value;
            }
        }
        public string usagepartytent {
            get {
                return this.usagepartytentField;
            }
            set {
                this.usagepartytentField = value;
            }
        }
        public string typeofpartytent {
            get {
                return this.typeofpartytentField;
            }
            set {
                this.typeofpartytentField = value;
            }
        }
        public string dustproof {
            get {
                return this.dustproofField;
            }
            set {
                this.dustproofField = value;
            }
        }
        /// <summary>
        /// The coating type here and the phase coating property further down are distinct elements,
        /// so a product can report either, both or neither.
        /// </summary>
        public string coatingtype {
            get {
                return this.coatingtypeField;
            }
            set {
                this.coatingtypeField = value;
            }
        }
        /// <summary>
        /// The binocular properties form a block but each is its own field. The binocular type and
        /// the binocular glass type are two elements, and filling one leaves the other as it was.
        /// </summary>
        public string typebinoculars {
            get {
                return this.typebinocularsField;
            }
            set {
                this.typebinocularsField = value;
            }
        }
        public string typebinocularsglass {
            get {
                return this.typebinocularsglassField;
            }
            set {
                this.typebinocularsglassField = value;
            }
        }
        /// <summary>
        /// Three magnification-like properties exist: this one, magnification and
        /// minimummagnification further down. Each has its own element and field, none is derived
        /// from another, and a reader that wants any magnification must decide which to check.
        /// </summary>
        public string magnificationbinoculars {
            get {
                return this.magnificationbinocularsField;
            }
            set {
                this.magnificationbinocularsField = value;
            }
        }
        public string nightmode {
            get {
                return this.nightmodeField;
            }
            set {
                this.nightmodeField = value;
            }
        }
        public string foldableeyepiece {
            get {
                return this.foldableeyepieceField;
            }
            set {
                this.foldableeyepieceField = value;
            }
        }
        public string opticaldesign {
            get {
                return this.opticaldesignField;
            }
            set {
                this.opticaldesignField = value;
            }
        }
        /// <summary>
        /// The twilight factor is stored as given and is not computed here from the magnification
        /// or lens diameter properties, so it can disagree with them.
        /// </summary>
        public string twilightfactor {
            get {
                return this.twilightfactorField;
            }
            set {
                this.twilightfactorField = value;
            }
        }
        public string theaterbinoculars {
            get {
                return this.theaterbinocularsField;
            }
            set {
                this.theaterbinocularsField = value;
            }
        }
        /// <summary>
        /// The prism glass, diopter correction, illumination and body material values each stand
        /// alone as text and are kept without any check on their content.
        /// </summary>
        public string glassprism {
            get {
                return this.glassprismField;
            }
            set {
                this.glassprismField = value;
            }
        }
        public string includesdioptercorrection {
            get {
                return this.includesdioptercorrectionField;
            }
            set {
                this.includesdioptercorrectionField = value;
            }
        }
        public string illumination {
            get {
                return this.illuminationField;
            }
            set {
                this.illuminationField = value;
            }
        }
        public string materialbody {
            get {
                return this.materialbodyField;
            }
            set {
                this.materialbodyField = value;
            }
        }
        public string gasfilled {
            get {
                return this.gasfilledField;
            }
            set {
                this.gasfilledField = value;
            }
        }
        /// <summary>
        /// The exit pupil is stored text, not a value computed from the lens and magnification
        /// properties in this class.
        /// </summary>
        public string exitpupil {
            get {
                return this.exitpupilField;
            }
            set {
                this.exitpupilField = value;
            }
        }
        public string phasecoating {
            get {
                return this.phasecoatingField;
            }
            set {
                this.phasecoatingField = value;
            }
        }
        public string magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }
        public string focussystem {
            get {
                return this.focussystemField;
            }
            set {
                this.focussystemField = value;
            }
        }
        /// <summary>
        /// The lens diameter appears twice, as diameterlens and lensdiameter, plus diameteraperture
        /// further down. These are three separate elements with three fields, so code reading a
        /// diameter has to choose among them or check all three.
        /// </summary>
        public string diameterlens {
            get {
                return this.diameterlensField;
            }
            set {
                this.diameterlensField = value;
            }
        }
        public string applicationbinoculars {
            get {
                return this.applicationbinocularsField;
            }
            set {
                this.applicationbinocularsField = value;
            }
        }
        public string closestfocusingdistance {
            get {
                return this.closestfocusingdistanceField;
            }
            set {
                this.closestfocusingdistanceField = value;
            }
        }
        /// <summary>
        /// The eyepiece count here and the supplied eyepiece count further down are separate
        /// strings. Nothing enforces that one is at most the other.
        /// </summary>
        public string numberofeyepieces {
            get {
                return this.numberofeyepiecesField;
            }
            set {
                this.numberofeyepiecesField = value;
            }
        }
        public string includingdigitalcompass {
            get {
                return this.includingdigitalcompassField;
            }
            set {
                this.includingdigitalcompassField = value;
            }
        }
        public string withlcdscreen {
            get {
                return this.withlcdscreenField;
            }
            set {
                this.withlcdscreenField = value;
            }
        }
        public string minimummagnification {
            get {
                return this.minimummagnificationField;
            }
            set {
                this.minimummagnificationField = value;
            }
        }
        public string lensdiameter {
            get {
                return this.lensdiameterField;
            }
            set {
                this.lensdiameterField = value;
            }
        }
        public string suitablefortypeofobservation {
            get {
                return this.suitablefortypeofobservationField;
            }
            set {
                this.suitablefortypeofobservationField = value;
            }
        }
        public string numberofsuppliedeyepieces {
            get {
                return this.numberofsuppliedeyepiecesField;
            }
            set {
                this.numberofsuppliedeyepiecesField = value;
            }
        }
        /// <summary>
        /// The telescope type, mount type and table model are independent text values. A mount
        /// value can be present with no telescope type, and nothing here rejects that.
        /// </summary>
        public string typeoftelescope {
            get {
                return this.typeoftelescopeField;
            }
            set {
                this.typeoftelescopeField = value;
            }
        }
        public string tablemodel {
            get {
                return this.tablemodelField;
            }
            set {
                this.tablemodelField = value;
            }
        }
        public string typeoftelescopemount {
            get {
                return this.typeoftelescopemountField;
            }
            set {
                this.typeoftelescopemountField = value;
            }
        }
        public string usersegment {
            get {
                return this.usersegmentField;
            }
            set {
                this.usersegmentField = value;
            }
        }
        public string focallength {
            get {
                return this.focallengthField;
            }
            set {
                this.focallengthField = value;
            }
        }
        /// <summary>
        /// The aperture ratio is kept as text and not derived from the focal length above, so the
        /// two can be inconsistent.
        /// </summary>
        public string apertureratio {
            get {
                return this.apertureratioField;
            }
            set {
                this.apertureratioField = value;
            }
        }
        public string telescopeoptions {
            get {
                return this.telescopeoptionsField;
            }
            set {
                this.telescopeoptionsField = value;
            }
        }
        public string occasionfashion {
            get {
                return this.occasionfashionField;
            }
            set {
                this.occasionfashionField = value;
            }
        }
        /// <summary>
        /// This property and detachablehood further down are two different elements. A hood value
        /// under one spelling is invisible through the other.
        /// </summary>
        public string withdetachablehood {
            get {
                return this.withdetachablehoodField;
            }
            set {
                this.withdetachablehoodField = value;
            }
        }
        /// <summary>
        /// The attribute maps the XML element "pop-up" to popup. Only the hyphenated element name
        /// is matched when reading, and it is also the name written when serializing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pop-up", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string popup {
            get {
                return this.popupField;
            }
            set {
                this.popupField = value;
            }
        }
        public string numberoflensesincluded {
            get {
                return this.numberoflensesincludedField;
            }
            set {
                this.numberoflensesincludedField = value;
            }
        }
        public string includingcrosstable {
            get {
                return this.includingcrosstableField;
            }
            set {
                this.includingcrosstableField = value;
            }
        }
        public string abilitytoconnectcamera {
            get {
                return this.abilitytoconnectcameraField;
            }
            set {
                this.abilitytoconnectcameraField = value;
            }
        }
        public string applicationmicroscope {
            get {
                return this.applicationmicroscopeField;
            }
            set {
                this.applicationmicroscopeField = value;
            }
        }
        /// <summary>
        /// The microscope type and application are separate strings from the telescope properties,
        /// even where the accessory values share similar wording.
        /// </summary>
        public string typemicroscope {
            get {
                return this.typemicroscopeField;
            }
            set {
                this.typemicroscopeField = value;
            }
        }
        public string typeoftelescopeaccessoire {
            get {
                return this.typeoftelescopeaccessoireField;
            }
            set {
                this.typeoftelescopeaccessoireField = value;
            }
        }
        public string diameteraperture {
            get {
                return this.diameterapertureField;
            }
            set {
                this.diameterapertureField = value;
            }
        }
        public string typeofmicroscopeaccessoire {
            get {
                return this.typeofmicroscopeaccessoireField;
            }
            set {
                this.typeofmicroscopeaccessoireField = value;
            }
        }
        /// <summary>
        /// This property and optionsforsocks above are distinct elements. Sock options may arrive
        /// under either name, and each is stored only in its own field.
        /// </summary>
        public string optionssocks {
            get {
                return this.optionssocksField;
            }
            set {
                this.optionssocksField = value;
            }
        }
        public string moistureabsorbent {
            get {
                return this.moistureabsorbentField;
            }
            set {
                this.moistureabsorbentField = value;
            }
        }
        /// <summary>
        /// The medical flag is text and independent of the sock type and moisture properties around
        /// it.
        /// </summary>
        public string medical {
            get {
                return this.medicalField;
            }
            set {
                this.medicalField = value;
            }
        }
        public string withheels {
            get {
                return this.withheelsField;
            }
            set {
                this.withheelsField = value;
            }
        }
        public string heeltype {
            get {
                return this.heeltypeField;
            }
            set {
                this.heeltypeField = value;
            }
        }
        public string typeofsandals {
            get {
                return this.typeofsandalsField;
            }
            set {
                this.typeofsandalsField = value;
            }
        }
        public string shapeshoenose {
            get {
                return this.shapeshoenoseField;
            }
            set {
                this.shapeshoenoseField = value;
            }
        }
        /// <summary>
        /// The cooling technique, cool box kind and solar energy values are separate text fields,
        /// and no combination of them is checked.
        /// </summary>
        public string kindofcoolingtechnique {
            get {
                return this.kindofcoolingtechniqueField;
            }
            set {
                this.kindofcoolingtechniqueField = value;
            }
        }
        public string kindofcoolbox {
            get {
                return this.kindofcoolboxField;
            }
            set {
                this.kindofcoolboxField = value;
            }
        }
        public string solarenergy {
            get {
                return this.solarenergyField;
            }
            set {
                this.solarenergyField = value;
            }
        }
        public string withventopenings {
            get {
                return this.withventopeningsField;
            }
            set {
                this.withventopeningsField = value;
            }
        }
        /// <summary>
        /// The plain stretch element is independent of withstretch above. Both may be set with
        /// different text on the same product.
        /// </summary>
        public string stretch {
            get {
                return this.stretchField;
            }
            set {
                this.stretchField = value;
            }
        }
        public string materialouterlayerglove {
            get {
                return this.materialouterlayergloveField;
            }
            set {
                this.materialouterlayergloveField = value;
            }
        }
        public string typeofskigloves {
            get {
                return this.typeofskiglovesField;
            }
            set {
                this.typeofskiglovesField = value;
            }
        }
        /// <summary>
        /// The insole type, the sole type further down and the removable sole flag above are three
        /// independent fields, so sole information may be split across them.
        /// </summary>
        public string insoletype {
            get {
                return this.insoletypeField;
            }
            set {
                this.insoletypeField = value;
            }
        }
        public string kindofpants {
            get {
                return this.kindofpantsField;
            }
            set {
                this.kindofpantsField = value;
            }
        }
        public string fitwintercoat {
            get {
                return this.fitwintercoatField;
            }
            set {
                this.fitwintercoatField = value;
            }
        }
        /// <summary>
        /// The winter coat fit, closure, lining and type properties are each their own element. The
        /// coat type does not constrain what the others may hold.
        /// </summary>
        public string closurewintercoat {
            get {
                return this.closurewintercoatField;
            }
            set {
                this.closurewintercoatField = value;
            }
        }
        public string materialouterlayerskijacket {
            get {
                return this.materialouterlayerskijacketField;
            }
            set {
                this.materialouterlayerskijacketField = value;
            }
        }
        public string liningwintercoat {
            get {
                return this.liningwintercoatField;
            }
            set {
                this.liningwintercoatField = value;
            }
        }
        public string skipassholder {
            get {
                return this.skipassholderField;
            }
            set {
                this.skipassholderField = value;
            }
        }
        public string withinnersleeve {
            get {
                return this.withinnersleeveField;
            }
            set {
                this.withinnersleeveField = value;
            }
        }
        public string withthumbhole {
            get {
                return this.withthumbholeField;
            }
            set {
                this.withthumbholeField = value;
            }
        }
        /// <summary>
        /// The attribute binds the element "snow-catcher" to this property. Without it the
        /// serializer would expect an element named snowcatcher, and a hyphenated element in the
        /// XML would not be read into this field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("snow-catcher", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string snowcatcher {
            get {
                return this.snowcatcherField;
            }
            set {
                this.snowcatcherField = value;
            }
        }
        public string detachablehood {
            get {
                return this.detachablehoodField;
            }
            set {
                this.detachablehoodField = value;
            }
        }
        public string typewintercoat {
            get {
                return this.typewintercoatField;
            }
            set {
                this.typewintercoatField = value;
            }
        }
        /// <summary>
        /// The generic name means the element is exactly level. Any product kind using that element
        /// shares this single field, with no sign of which category the value belongs to.
        /// </summary>
        public string level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        public string stuffingmaterialclothing {
            get {
                return this.stuffingmaterialclothingField;
            }
            set {
                this.stuffingmaterialclothingField = value;
            }
        }
        public string technology {
            get {
                return this.technologyField;
            }
            set {
                this.technologyField = value;
            }
        }
        public string typeofsleeve {
            get {
                return this.typeofsleeveField;
            }
            set {
                this.typeofsleeveField = value;
            }
        }
        public string forprofessionaluse {
            get {
                return this.forprofessionaluseField;
            }
            set {
                this.forprofessionaluseField = value;
            }
        }
        /// <summary>
        /// The steel, blade and knife handle properties that follow are independent text values.
        /// Dimensions such as blade thickness keep any unit with the number.
        /// </summary>
        public string steeltype {
            get {
                return this.steeltypeField;
            }
            set {
                this.steeltypeField = value;
            }
        }
        public string bladeshape {
            get {
                return this.bladeshapeField;
            }
            set {
                this.bladeshapeField = value;
            }
        }
        public string bladethickness {
            get {
                return this.bladethicknessField;
            }
            set {
                this.bladethicknessField = value;
            }
        }
        public string hardnesssteel {
            get {
                return this.hardnesssteelField;
            }
            set {
                this.hardnesssteelField = value;
            }
        }
        public string heightblade {
            get {
                return this.heightbladeField;
            }
            set {
                this.heightbladeField = value;
            }
        }
        public string lengthblade {
            get {
                return this.lengthbladeField;
            }
            set {
                this.lengthbladeField = value;
            }
        }
        /// <summary>
        /// The cut property and typeofcut below are distinct elements, and a value written under
        /// one is not copied into the other.
        /// </summary>
        public string cut {
            get {
                return this.cutField;
            }
            set {
                this.cutField = value;
            }
        }
        public string typeofcut {
            get {
                return this.typeofcutField;
            }
            set {
                this.typeofcutField = value;
            }
        }
        public string includingsheath {
            get {
                return this.includingsheathField;
            }
            set {
                this.includingsheathField = value;
            }
        }
        public string lengthknifehandle {
            get {
                return this.lengthknifehandleField;
            }
            set {
                this.lengthknifehandleField = value;
            }
        }
        public string materialknifehandle {
            get {
                return this.materialknifehandleField;
            }
            set {
                this.materialknifehandleField = value;
            }
        }
        public string materialblade {
            get {
                return this.materialbladeField;
            }
            set {
                this.materialbladeField = value;
            }
        }
        public string materialflights {
            get {
                return this.materialflightsField;
            }
            set {
                this.materialflightsField = value;
            }
        }
        /// <summary>
        /// This property is used under its own name as the element name, and its value is stored
        /// with no check on its content.
        /// </summary>
        public string byfoot {
            get {
                return this.byfootField;
            }
            set {
                this.byfootField = value;
            }
        }
        /// <summary>
        /// The head circumference is text and may be a single number or a range. Deciding whether a
        /// given head size fits means parsing the text, which is left to the caller.
        /// </summary>
        public string headcircumferenceskihelm {
            get {
                return this.headcircumferenceskihelmField;
            }
            set {
                this.headcircumferenceskihelmField = value;
            }
        }
        public string includingaudioconnection {
            get {
                return this.includingaudioconnectionField;
            }
            set {
                this.includingaudioconnectionField = value;
            }
        }
        public string typehat {
            get {
                return this.typehatField;
            }
            set {
                this.typehatField = value;
            }
        }
        /// <summary>
        /// The attribute maps the hyphenated element "a-gps" to agps. The phone attributes that
        /// follow use the same string convention for flags and counts.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("a-gps", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agps {
            get {
                return this.agpsField;
            }
            set {
                this.agpsField = value;
            }
        }
        public string numberofcardslots {
            get {
                return this.numberofcardslotsField;
            }
            set {
                this.numberofcardslotsField = value;
            }
        }
        /// <summary>
        /// "dual-sim" in the XML becomes dualsim here through the attribute. It is not tied to the
        /// SIM type or included-SIM properties below, so they may disagree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("dual-sim", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dualsim {
            get {
                return this.dualsimField;
            }
            set {
                this.dualsimField = value;
            }
        }
        public string flash {
            get {
                return this.flashField;
            }
            set {
                this.flashField = value;
            }
        }
        public string includingfrontcamera {
            get {
                return this.includingfrontcameraField;
            }
            set {
                this.includingfrontcameraField = value;
            }
        }
        public string includingemergencybutton {
            get {
                return this.includingemergencybuttonField;
            }
            set {
                this.includingemergencybuttonField = value;
            }
        }
        /// <summary>
        /// Including a SIM and the SIM type further down are separate values, so a SIM type can be
        /// given for a product whose included-SIM flag is absent.
        /// </summary>
        public string includingsim {
            get {
                return this.includingsimField;
            }
            set {
                this.includingsimField = value;
            }
        }
        public string communicationstandard {
            get {
                return this.communicationstandardField;
            }
            set {
                this.communicationstandardField = value;
            }
        }
        public string operatingsystem {
            get {
                return this.operatingsystemField;
            }
            set {
                this.operatingsystemField = value;
            }
        }
        /// <summary>
        /// The storage capacity keeps its unit inside the text, so "64 GB" and "64" are both kept
        /// as written. Comparing capacities means parsing each value and agreeing on a unit first.
        /// </summary>
        public string storagecapacity {
            get {
                return this.storagecapacityField;
            }
            set {
                this.storagecapacityField = value;
            }
        }
        public string unlocked {
            get {
                return this.unlockedField;
            }
            set {
                this.unlockedField = value;
            }
        }
        public string typesim {
            get {
                return this.typesimField;
            }
            set {
                this.typesimField = value;
            }
        }
        public string typehandling {
            get {
                return this.typehandlingField;
            }
            set {
                this.typehandlingField = value;
            }
        }
        public string wifi {
            get {
                return this.wifiField;
            }
            set {
                this.wifiField = value;
            }
        }
        public string camera {
            get {
                return this.cameraField;
            }
            set {
                this.cameraField = value;
            }
        }
        /// <summary>
        /// The element name is exactly shockresitance, taken from the property, and XML has to
        /// match that spelling for the value to be read.
        /// </summary>
        public string shockresitance {
            get {
                return this.shockresitanceField;
            }
            set {
                this.shockresitanceField = value;
            }
        }
        public string waistheight {
            get {
                return this.waistheightField;
            }
            set {
                this.waistheightField = value;
            }
        }
        public string typesweater {
            get {
                return this.typesweaterField;
            }
            set {
                this.typesweaterField = value;
            }
        }
        public string volumeofpack {
            get {
                return this.volumeofpackField;
            }
            set {
                this.volumeofpackField = value;
            }
        }
        public string typeofsole {
            get {
                return this.typeofsoleField;
            }
            set {
                this.typeofsoleField = value;
            }
        }
        public string typeofglove {
            get {
                return this.typeofgloveField;
            }
            set {
                this.typeofgloveField = value;
            }
        }
        /// <summary>
        /// A property name may contain digits after the first character, so this one needs no
        /// attribute. Its element name is rotatable360degrees exactly.
        /// </summary>
        public string rotatable360degrees {
            get {
                return this.rotatable360degreesField;
            }
            set {
                this.rotatable360degreesField = value;
            }
        }
        /// <summary>
        /// The picture button flag is text, set and read like every other property here, with no
        /// validation and no effect on any other field.
        /// </summary>
        public string includingpicturebutton {
            get {
                return this.includingpicturebuttonField;
            }
            set {
                this.includingpicturebuttonField = value;
            }
        }
    }
}
