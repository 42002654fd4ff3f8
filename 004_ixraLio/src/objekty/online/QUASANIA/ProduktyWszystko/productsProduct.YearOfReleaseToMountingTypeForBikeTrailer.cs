/*
 * Maps XML child elements onto plain string properties so that XmlSerializer can fill this partial
 * class from XML and write it back. Each attribute pairs a private backing field with a public
 * get/set property that stores and returns the value unchanged, with no parsing, trimming or
 * validation. Most properties take their element name from the property name itself. The few whose
 * element names contain a hyphen carry an XmlElement attribute that names the element and marks it
 * unqualified. No member reads or writes another member's field, so properties can be set in any
 * order and changing one never affects the rest.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    public partial class productsProduct {
        
        /// <summary>
        /// None of these backing fields has an initializer, so each starts as the language default
        /// of null and reads back as null through its property until something assigns it.
        /// </summary>
        private string yearofreleaseField;
        
        private string artlabelField;
        
        private string useinvehicleField;
        
        private string typeofbicyclelockField;
        
        /// <summary>
        /// Backs plugincapability. Its XML element name contains a hyphen, which a C# identifier
        /// cannot hold, so the hyphen appears only in the attribute on the property and the field
        /// name leaves it out.
        /// </summary>
        private string plugincapabilityField;
        
        private string clampdiameterofsteeringwheelField;
        
        private string diameterField;
        
        private string axledimensionField;
        
        private string bicyclebelldiameterField;
        
        private string pedaltypeField;
        
        private string positionField;
        
        private string installationField;
        
        private string removableField;
        
        private string typeofbicyclebasketField;
        
        private string suitablefordogField;
        
        private string chainsizeField;
        
        private string numberofspeedField;
        
        private string numberoflinksField;
        
        private string withrecessField;
        
        private string materialsaddleclothField;
        
        private string inchsizeField;
        
        private string etrtosizeField;
        
        private string typetyreField;
        
        private string reflectionField;
        
        private string inneroroutertubeField;
        
        private string typeofkickstandField;
        
        private string widthofmountingplateField;
        
        private string brakecabletypeField;
        
        private string typebicycleseatField;
        
        private string methodofattachmentField;
        
        private string adjustablefootrestField;
        
        private string typeofbeltField;
        
        private string recommendedmaximalageField;
        
        private string recommendedminimalageField;
        
        private string typeofvalveField;
        
        private string threadedField;
        
        private string typeofbicyclepumpField;
        
        private string includingpressureregulatorField;
        
        private string shoeplatetypeField;
        
        private string barendtypeField;
        
        private string lengthofchainguardField;
        
        private string heightofchainguardField;
        
        private string numberofspokesField;
        
        private string numberofgearsField;
        
        private string brakesField;
        
        private string waterresistantField;
        
        private string typeofbicyclelightingField;
        
        /// <summary>
        /// Backs length and is independent of lengthinmm below. Assigning one never touches the
        /// other, so the two can hold different text at the same time.
        /// </summary>
        private string lengthField;
        
        private string spokethicknessField;
        
        private string spokelengthField;
        
        private string spokenipplelengthField;
        
        private string typeofmudguardField;
        
        /// <summary>
        /// Backs lengthinmm. The unit in the name is not enforced: the field keeps whatever text
        /// was assigned, with or without a unit.
        /// </summary>
        private string lengthinmmField;
        
        private string widthinmmField;
        
        private string bottombrackettypeField;
        
        private string bottombracketheightField;
        
        private string typeofwireField;
        
        private string bicyclegearsField;
        
        /// <summary>
        /// Backs cassettegearratio, one of the hyphen-mapped members. The field name plays no part
        /// in the element name, which comes only from the attribute on the property.
        /// </summary>
        private string cassettegearratioField;
        
        private string valvelengthField;
        
        private string steeringwidthField;
        
        private string handlebarpositionField;
        
        private string includeshandlebarplugsField;
        
        private string innerdiameterField;
        
        private string handlelengthField;
        
        private string perpiecesetField;
        
        private string ergonomicallyField;
        
        private string withpressuregaugeField;
        
        private string maxpressureField;
        
        private string numberofteethField;
        
        private string steeringheadsizeField;
        
        private string mudguardrodsField;
        
        private string typeofrearseatField;
        
        private string lengthofseatpostField;
        
        private string suspensionseatpostField;
        
        private string sizeofsteertubeField;
        
        private string frontsuspensionforkField;
        
        private string suspensionexcursionField;
        
        private string braketypeField;
        
        private string lengthsteererField;
        
        private string lengthwireField;
        
        private string stemField;
        
        private string stemdiameterField;
        
        private string lengthstemField;
        
        private string handlebarstemangleField;
        
        private string numberofchainringsField;
        
        private string attachmentsField;
        
        private string stitchspacingField;
        
        private string typeofcompressoraccessoryField;
        
        private string maximumloadcapacityField;
        
        private string typeofgripField;
        
        /// <summary>
        /// Backs suitableforebikes, whose element name is set by an attribute on the property
        /// rather than taken from the property name.
        /// </summary>
        private string suitableforebikesField;
        
        private string pannierpositionField;
        
        private string panniertypeField;
        
        private string includingraincoverField;
        
        private string lightingtypeField;
        
        private string confirmationpositionField;
        
        private string includingsensorField;
        
        private string boltdistanceField;
        
        private string cranklengthField;
        
        private string numberofholesField;
        
        private string outerdiameterField;
        
        private string numberofbulletsField;
        
        private string maximumrangeField;
        
        private string numberofincludedbatteriesField;
        
        private string collapsibleField;
        
        private string includingbrakecablesField;
        
        private string closureField;
        
        private string thicknessbikelockField;
        
        private string typeoflockField;
        
        private string crankdepthField;
        
        private string transmissionField;
        
        private string patternField;
        
        private string luggagerackwidthField;
        
        private string withlaptopsectionField;
        
        private string withextrafrontpocketField;
        
        private string typeofbicycletoolsField;

        private string sleevelengthField;

        /// <summary>
        /// The four washing-instruction fields each back a property with its own hyphenated element
        /// name, so they are read and written as four separate elements and never as one combined
        /// value.
        /// </summary>
        private string washinginstructionswashField;

        private string washinginstructionsbleachField;

        private string washinginstructionsdryField;

        private string washinginstructionsironField;

        private string sportField;

        private string sizeadviceField;

        private string waterrepellentField;

        private string detachablesleevesField;

        private string lockablepocketsField;

        private string tapedseamsField;

        private string withsuspendersField;

        private string withpadField;

        private string uvresistanceField;

        private string rainproofField;

        private string breathableField;

        private string insulatingField;

        private string windproofField;

        private string typeofbicyclerimField;

        private string numberofluxField;

        private string ballheadsizeField;

        private string connectionField;

        private string withaltimeterField;

        private string withcadencesensorField;

        private string brakediskmountingField;

        private string diameterbrakediscField;

        private string helmetsizeheadcircumferenceField;

        private string widthaxisField;

        private string tyresField;

        private string typeofsteeringstemField;

        private string suitableforcamperorcaravanField;

        private string glovessizeField;

        private string touchscreentipField;

        private string clampdiameterField;

        private string shoesizeField;

        private string socketheightField;

        private string capacityingramsField;

        private string outsidecornerField;

        private string insidecornerField;

        private string typeofballheadField;

        private string maxcapacityField;

        private string trouserlengthField;

        private string suitablefortypeofseasonField;

        private string headcircumferencehelmetField;

        private string materialsportshelmetField;

        private string suitablefornumberofbikesField;

        private string raincoverforField;

        private string typeofprotectivecoverField;

        private string watchfunctionField;

        private string calorymeasurementField;

        private string heartratemeasurementField;

        private string gpsField;

        private string trainingfunctionField;

        private string touchscreenField;

        private string optionsforglassesField;

        private string typesportsglasseslensField;

        private string includesextralensField;

        private string interchangeablelensField;

        private string lenscategoryField;

        private string polarizedlensField;

        private string suitableforglassesField;

        private string colorlensesField;

        private string screwdiameterField;

        private string typeofboltField;

        private string suspensionField;

        private string linedField;

        private string sportswearoptionsField;

        private string sportsteamField;

        private string suitableforsportsField;

        private string materialouterlayerField;
        
        /// <summary>
        /// Backs year, which is separate from yearofrelease. The class never copies one into the
        /// other or reconciles them.
        /// </summary>
        private string yearField;
        
        private string insolestypeField;
        
        private string cushioningField;
        
        private string lengthinsoleField;
        
        private string suitablefortypefootField;
        
        private string suitablefortypeofshoeField;
        
        private string typeofrucksackField;
        
        private string compatiblelaptopsizeField;
        
        private string sportscompetitionsField;
        
        private string typeoffashionField;
        
        private string fitField;
        
        /// <summary>
        /// material1 and material2 pair with percentagematerial1 and percentagematerial2 only by
        /// name. No member links a material to its percentage.
        /// </summary>
        private string material1Field;
        
        private string material2Field;
        
        private string percentagematerial1Field;
        
        private string percentagematerial2Field;
        
        private string modelcyclingshoesField;
        
        private string typeofcyclingshoesField;
        
        private string clothingpropertiesField;
        
        private string suitableformotorField;
        
        private string closureoflegField;
        
        private string bicyclebodytypeField;
        
        /// <summary>
        /// Backs precharged. The XML element for it is spelled with a hyphen, set by the attribute
        /// on the property.
        /// </summary>
        private string prechargedField;
        
        private string typeofbottleField;
        
        private string watercolumnField;
        
        private string shafttypeField;
        
        private string cranksetversionField;
        
        private string includinghoodField;
        
        private string headshapeField;
        
        private string typeofnutField;
        
        private string waterproofField;
        
        private string burninghoursField;

        private string withholeField;

        /// <summary>
        /// Backs isolated1000v. The digits and letters after them are part of the name, and because
        /// the property has no attribute they are also part of the element name.
        /// </summary>
        private string isolated1000vField;

        private string withcenteringField;

        private string suitablefornavigationField;

        private string heartratesensorField;

        private string withmapviewField;

        private string withpowersensorField;

        private string registrationfunctionField;

        private string typeofbicyclecomputerField;

        private string connectiontypeField;

        private string wirelessField;

        private string selfadhesiveField;

        private string sparklessField;

        private string quickswitchsystemField;

        /// <summary>
        /// Backs typeofmultitool, whose element name has a hyphen and is set by an attribute on the
        /// property.
        /// </summary>
        private string typeofmultitoolField;

        private string numberofattachmentsField;

        private string caseincludedField;

        private string numberofaccessoiresField;

        private string tiltableField;

        private string typebikecarrierField;

        private string typeofgearsField;

        private string typedollstransportField;

        private string suitablefortypeofdollField;

        private string kindofdollField;

        private string typeofbiketrailerField;

        /// <summary>
        /// Last backing field. A new attribute added to the class would follow the same pattern: a
        /// field, then a property whose name is the element name unless an attribute overrides it.
        /// </summary>
        private string mountingtypeforbiketrailerField;

        /// <summary>
        /// XmlSerializer takes the element name from the property name and matches it
        /// case-sensitively, so &lt;yearofrelease&gt; fills this property but &lt;YearOfRelease&gt;
        /// does not. Renaming the property would change which element is read and written.
        /// </summary>
        public string yearofrelease {
            // Returns the stored reference as it is. There is no lazy default, so a property that
            // was never assigned reads as null.
            get {
                return this.yearofreleaseField;
            }
            // Stores whatever the caller passes, including null or an empty string. Nothing is
            // trimmed, parsed or checked, and the setter raises nothing.
            set {
                this.yearofreleaseField = value;
            }
        }
        
        /// <summary>
        /// Kept as an opaque string, and the serializer writes it back exactly as stored. When the
        /// value is null, XmlSerializer leaves the element out of the output rather than writing an
        /// empty one.
        /// </summary>
        public string artlabel {
            get {
                return this.artlabelField;
            }
            set {
                this.artlabelField = value;
            }
        }
        
        /// <summary>
        /// An empty &lt;useinvehicle/&gt; element deserializes to an empty string, not null, so
        /// callers can tell a value that is present but blank from one that is absent.
        /// </summary>
        public string useinvehicle {
            get {
                return this.useinvehicleField;
            }
            set {
                this.useinvehicleField = value;
            }
        }
        
        /// <summary>
        /// No enumeration backs this property. Any text is accepted and round-trips unchanged, so
        /// two spellings of the same kind count as different values.
        /// </summary>
        public string typeofbicyclelock {
            get {
                return this.typeofbicyclelockField;
            }
            set {
                this.typeofbicyclelockField = value;
            }
        }
        
        /// <summary>
        /// The element is named plug-incapability, which cannot be a C# identifier because of the
        /// hyphen, so this attribute supplies the name. Form Unqualified reads and writes the
        /// element with no namespace. Renaming the property leaves the XML unchanged, but editing
        /// this string changes which element is matched, and files using the old name would then
        /// leave the property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("plug-incapability", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plugincapability {
            get {
                return this.plugincapabilityField;
            }
            set {
                this.plugincapabilityField = value;
            }
        }
        
        /// <summary>
        /// Separate from clampdiameter further down. Each is filled only from its own element, and
        /// neither falls back to the other when empty.
        /// </summary>
        public string clampdiameterofsteeringwheel {
            get {
                return this.clampdiameterofsteeringwheelField;
            }
            set {
                this.clampdiameterofsteeringwheelField = value;
            }
        }
        
        /// <summary>
        /// Distinct from innerdiameter, outerdiameter, stemdiameter, screwdiameter and
        /// diameterbrakedisc. Each has its own element and field, and a value in one is never seen
        /// through another.
        /// </summary>
        public string diameter {
            get {
                return this.diameterField;
            }
            set {
                this.diameterField = value;
            }
        }
        
        /// <summary>
        /// Plain text, so a dimension written with units or separators is kept exactly as it
        /// appears in the element.
        /// </summary>
        public string axledimension {
            get {
                return this.axledimensionField;
            }
            set {
                this.axledimensionField = value;
            }
        }
        
        /// <summary>
        /// A measurement held as a string. Nothing converts units, so comparing two values only
        /// compares their text.
        /// </summary>
        public string bicyclebelldiameter {
            get {
                return this.bicyclebelldiameterField;
            }
            set {
                this.bicyclebelldiameterField = value;
            }
        }
        
        /// <summary>
        /// Accepts any text. The empty string and null stay distinct: only a null value is dropped
        /// when the object is serialized again.
        /// </summary>
        public string pedaltype {
            get {
                return this.pedaltypeField;
            }
            set {
                this.pedaltypeField = value;
            }
        }
        
        /// <summary>
        /// The name is generic, and other position-like properties such as handlebarposition,
        /// pannierposition and confirmationposition are separate members that never read this one.
        /// </summary>
        public string position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; assigning a new value simply replaces the previous reference.
        /// </summary>
        public string installation {
            get {
                return this.installationField;
            }
            set {
                this.installationField = value;
            }
        }
        
        /// <summary>
        /// A flag-like value that is not a bool here. Any text, for example "yes" or "1", is kept
        /// as given, and nothing maps it to true or false.
        /// </summary>
        public string removable {
            get {
                return this.removableField;
            }
            set {
                this.removableField = value;
            }
        }
        
        /// <summary>
        /// Kept as free text. Because there is no attribute, the element must be spelled exactly
        /// typeofbicyclebasket, in lower case.
        /// </summary>
        public string typeofbicyclebasket {
            get {
                return this.typeofbicyclebasketField;
            }
            set {
                this.typeofbicyclebasketField = value;
            }
        }
        
        /// <summary>
        /// Another flag-like string. Code that tests it must compare text and decide for itself how
        /// to treat null, empty and unexpected values.
        /// </summary>
        public string suitablefordog {
            get {
                return this.suitablefordogField;
            }
            set {
                this.suitablefordogField = value;
            }
        }
        
        /// <summary>
        /// Stored as a string, so a size written as a fraction or with a unit is kept whole and
        /// never split into parts.
        /// </summary>
        public string chainsize {
            get {
                return this.chainsizeField;
            }
            set {
                this.chainsizeField = value;
            }
        }
        
        /// <summary>
        /// A count held as text. Ordinal sorting treats "11" as less than "9" because the
        /// characters are compared from the left, so callers must parse the value before ordering
        /// by it.
        /// </summary>
        public string numberofspeed {
            get {
                return this.numberofspeedField;
            }
            set {
                this.numberofspeedField = value;
            }
        }
        
        /// <summary>
        /// A count held as text, so an element containing 116 becomes the string "116". Sorting by
        /// this property puts "116" before "98", because '1' sorts before '9'.
        /// </summary>
        public string numberoflinks {
            get {
                return this.numberoflinksField;
            }
            set {
                this.numberoflinksField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text with no conversion. Absent, empty and any other value are three different
        /// states as far as this class is concerned.
        /// </summary>
        public string withrecess {
            get {
                return this.withrecessField;
            }
            set {
                this.withrecessField = value;
            }
        }
        
        /// <summary>
        /// Free text. The serializer escapes characters such as &amp; and &lt; when writing, so any
        /// value set here produces well-formed XML.
        /// </summary>
        public string materialsaddlecloth {
            get {
                return this.materialsaddleclothField;
            }
            set {
                this.materialsaddleclothField = value;
            }
        }
        
        /// <summary>
        /// A value such as 27.5 stays the exact string "27.5". No number parsing happens, so the
        /// current culture's decimal separator never affects it.
        /// </summary>
        public string inchsize {
            get {
                return this.inchsizeField;
            }
            set {
                this.inchsizeField = value;
            }
        }
        
        /// <summary>
        /// Held as the text from its own element. No other property derives from it or checks it,
        /// including inchsize.
        /// </summary>
        public string etrtosize {
            get {
                return this.etrtosizeField;
            }
            set {
                this.etrtosizeField = value;
            }
        }
        
        /// <summary>
        /// Free text, and assigning it leaves every other tyre-related property, such as tyres and
        /// inneroroutertube, untouched.
        /// </summary>
        public string typetyre {
            get {
                return this.typetyreField;
            }
            set {
                this.typetyreField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text, stored unchanged. A value of "no" is still a non-empty string, so a
        /// plain null-or-empty test does not tell yes from no.
        /// </summary>
        public string reflection {
            get {
                return this.reflectionField;
            }
            set {
                this.reflectionField = value;
            }
        }
        
        /// <summary>
        /// A single string even though the name covers two choices. Which choice applies is written
        /// in the text itself and is not split into separate members.
        /// </summary>
        public string inneroroutertube {
            get {
                return this.inneroroutertubeField;
            }
            set {
                this.inneroroutertubeField = value;
            }
        }
        
        /// <summary>
        /// Kept as given. A null here means either that the element was absent or that the property
        /// was cleared.
        /// </summary>
        public string typeofkickstand {
            get {
                return this.typeofkickstandField;
            }
            set {
                this.typeofkickstandField = value;
            }
        }
        
        /// <summary>
        /// A width held as text. Units, if any, are part of the string.
        /// </summary>
        public string widthofmountingplate {
            get {
                return this.widthofmountingplateField;
            }
            set {
                this.widthofmountingplateField = value;
            }
        }
        
        /// <summary>
        /// Separate from braketype and brakes. The class keeps all three independently.
        /// </summary>
        public string brakecabletype {
            get {
                return this.brakecabletypeField;
            }
            set {
                this.brakecabletypeField = value;
            }
        }
        
        /// <summary>
        /// Free text with no list of allowed values.
        /// </summary>
        public string typebicycleseat {
            get {
                return this.typebicycleseatField;
            }
            set {
                this.typebicycleseatField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim. This is a different member from attachments and numberofattachments,
        /// each with its own element.
        /// </summary>
        public string methodofattachment {
            get {
                return this.methodofattachmentField;
            }
            set {
                this.methodofattachmentField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text, not a bool.
        /// </summary>
        public string adjustablefootrest {
            get {
                return this.adjustablefootrestField;
            }
            set {
                this.adjustablefootrestField = value;
            }
        }
        
        /// <summary>
        /// Free text. Setting it to an empty string produces an empty element on output, whereas
        /// null produces no element at all.
        /// </summary>
        public string typeofbelt {
            get {
                return this.typeofbeltField;
            }
            set {
                this.typeofbeltField = value;
            }
        }
        
        /// <summary>
        /// Nothing checks that this is at least recommendedminimalage. As text, "12" compared
        /// ordinally with "3" comes first, so an age range must be parsed before it is compared.
        /// </summary>
        public string recommendedmaximalage {
            get {
                return this.recommendedmaximalageField;
            }
            set {
                this.recommendedmaximalageField = value;
            }
        }
        
        /// <summary>
        /// Pairs with recommendedmaximalage only by name. Either one can be set while the other
        /// stays null.
        /// </summary>
        public string recommendedminimalage {
            get {
                return this.recommendedminimalageField;
            }
            set {
                this.recommendedminimalageField = value;
            }
        }
        
        /// <summary>
        /// Free text, kept separate from valvelength.
        /// </summary>
        public string typeofvalve {
            get {
                return this.typeofvalveField;
            }
            set {
                this.typeofvalveField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text stored unchanged.
        /// </summary>
        public string threaded {
            get {
                return this.threadedField;
            }
            set {
                this.threadedField = value;
            }
        }
        
        /// <summary>
        /// Free text. Its element must be spelled typeofbicyclepump exactly.
        /// </summary>
        public string typeofbicyclepump {
            get {
                return this.typeofbicyclepumpField;
            }
            set {
                this.typeofbicyclepumpField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text with no conversion. withpressuregauge is a different member.
        /// </summary>
        public string includingpressureregulator {
            get {
                return this.includingpressureregulatorField;
            }
            set {
                this.includingpressureregulatorField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string shoeplatetype {
            get {
                return this.shoeplatetypeField;
            }
            set {
                this.shoeplatetypeField = value;
            }
        }
        
        /// <summary>
        /// Stored as given. Assigning it never changes includeshandlebarplugs or any other
        /// handlebar member.
        /// </summary>
        public string barendtype {
            get {
                return this.barendtypeField;
            }
            set {
                this.barendtypeField = value;
            }
        }
        
        /// <summary>
        /// A length kept as text, independent of length and lengthinmm.
        /// </summary>
        public string lengthofchainguard {
            get {
                return this.lengthofchainguardField;
            }
            set {
                this.lengthofchainguardField = value;
            }
        }
        
        /// <summary>
        /// A measurement held as text, set independently of lengthofchainguard.
        /// </summary>
        public string heightofchainguard {
            get {
                return this.heightofchainguardField;
            }
            set {
                this.heightofchainguardField = value;
            }
        }
        
        /// <summary>
        /// A count held as text, so an element containing 36 gives "36". Text such as "thirty-six"
        /// would also be accepted, because nothing parses the value.
        /// </summary>
        public string numberofspokes {
            get {
                return this.numberofspokesField;
            }
            set {
                this.numberofspokesField = value;
            }
        }
        
        /// <summary>
        /// One of three gear-related members, alongside typeofgears and bicyclegears. They are
        /// filled from different elements and never reconciled.
        /// </summary>
        public string numberofgears {
            get {
                return this.numberofgearsField;
            }
            set {
                this.numberofgearsField = value;
            }
        }
        
        /// <summary>
        /// Separate from braketype, brakecabletype and includingbrakecables.
        /// </summary>
        public string brakes {
            get {
                return this.brakesField;
            }
            set {
                this.brakesField = value;
            }
        }
        
        /// <summary>
        /// Kept apart from waterproof, waterrepellent and rainproof. Each comes from its own
        /// element, and none implies another.
        /// </summary>
        public string waterresistant {
            get {
                return this.waterresistantField;
            }
            set {
                this.waterresistantField = value;
            }
        }
        
        /// <summary>
        /// Separate from lightingtype further down; the two are never merged.
        /// </summary>
        public string typeofbicyclelighting {
            get {
                return this.typeofbicyclelightingField;
            }
            set {
                this.typeofbicyclelightingField = value;
            }
        }
        
        /// <summary>
        /// Generic length, independent of every more specific length member in the class.
        /// </summary>
        public string length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <summary>
        /// A measurement as text.
        /// </summary>
        public string spokethickness {
            get {
                return this.spokethicknessField;
            }
            set {
                this.spokethicknessField = value;
            }
        }
        
        /// <summary>
        /// A measurement as text, independent of spokethickness and spokenipplelength.
        /// </summary>
        public string spokelength {
            get {
                return this.spokelengthField;
            }
            set {
                this.spokelengthField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string spokenipplelength {
            get {
                return this.spokenipplelengthField;
            }
            set {
                this.spokenipplelengthField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from mudguardrods.
        /// </summary>
        public string typeofmudguard {
            get {
                return this.typeofmudguardField;
            }
            set {
                this.typeofmudguardField = value;
            }
        }
        
        /// <summary>
        /// Despite the unit in the name, any text is accepted, including a value that carries a
        /// different unit or none.
        /// </summary>
        public string lengthinmm {
            get {
                return this.lengthinmmField;
            }
            set {
                this.lengthinmmField = value;
            }
        }
        
        /// <summary>
        /// Same handling as lengthinmm: text only, with no unit check.
        /// </summary>
        public string widthinmm {
            get {
                return this.widthinmmField;
            }
            set {
                this.widthinmmField = value;
            }
        }
        
        /// <summary>
        /// Free text, independent of bottombracketheight.
        /// </summary>
        public string bottombrackettype {
            get {
                return this.bottombrackettypeField;
            }
            set {
                this.bottombrackettypeField = value;
            }
        }
        
        /// <summary>
        /// A measurement held as text.
        /// </summary>
        public string bottombracketheight {
            get {
                return this.bottombracketheightField;
            }
            set {
                this.bottombracketheightField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from lengthwire.
        /// </summary>
        public string typeofwire {
            get {
                return this.typeofwireField;
            }
            set {
                this.typeofwireField = value;
            }
        }
        
        /// <summary>
        /// Overlaps in name with numberofgears and typeofgears, but has its own element and field.
        /// </summary>
        public string bicyclegears {
            get {
                return this.bicyclegearsField;
            }
            set {
                this.bicyclegearsField = value;
            }
        }
        
        /// <summary>
        /// The element is cassette-gearratio. The attribute keeps the hyphenated name on the wire
        /// while the property drops the hyphen, and Form Unqualified keeps the element out of any
        /// namespace. The value itself is plain text, so a ratio range keeps its own punctuation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cassette-gearratio", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cassettegearratio {
            get {
                return this.cassettegearratioField;
            }
            set {
                this.cassettegearratioField = value;
            }
        }
        
        /// <summary>
        /// A length as text, independent of typeofvalve.
        /// </summary>
        public string valvelength {
            get {
                return this.valvelengthField;
            }
            set {
                this.valvelengthField = value;
            }
        }
        
        /// <summary>
        /// A width as text.
        /// </summary>
        public string steeringwidth {
            get {
                return this.steeringwidthField;
            }
            set {
                this.steeringwidthField = value;
            }
        }
        
        /// <summary>
        /// Free text, independent of the generic position.
        /// </summary>
        public string handlebarposition {
            get {
                return this.handlebarpositionField;
            }
            set {
                this.handlebarpositionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string includeshandlebarplugs {
            get {
                return this.includeshandlebarplugsField;
            }
            set {
                this.includeshandlebarplugsField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text. Nothing compares it with outerdiameter.
        /// </summary>
        public string innerdiameter {
            get {
                return this.innerdiameterField;
            }
            set {
                this.innerdiameterField = value;
            }
        }
        
        /// <summary>
        /// A measurement as text.
        /// </summary>
        public string handlelength {
            get {
                return this.handlelengthField;
            }
            set {
                this.handlelengthField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string perpieceset {
            get {
                return this.perpiecesetField;
            }
            set {
                this.perpiecesetField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string ergonomically {
            get {
                return this.ergonomicallyField;
            }
            set {
                this.ergonomicallyField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withpressuregauge {
            get {
                return this.withpressuregaugeField;
            }
            set {
                this.withpressuregaugeField = value;
            }
        }
        
        /// <summary>
        /// A value such as "8 bar" stays one string with its unit inside. Any numeric use needs the
        /// caller to split and parse it.
        /// </summary>
        public string maxpressure {
            get {
                return this.maxpressureField;
            }
            set {
                this.maxpressureField = value;
            }
        }
        
        /// <summary>
        /// A count held as text.
        /// </summary>
        public string numberofteeth {
            get {
                return this.numberofteethField;
            }
            set {
                this.numberofteethField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from sizeofsteertube and lengthsteerer.
        /// </summary>
        public string steeringheadsize {
            get {
                return this.steeringheadsizeField;
            }
            set {
                this.steeringheadsizeField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string mudguardrods {
            get {
                return this.mudguardrodsField;
            }
            set {
                this.mudguardrodsField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from typebicycleseat.
        /// </summary>
        public string typeofrearseat {
            get {
                return this.typeofrearseatField;
            }
            set {
                this.typeofrearseatField = value;
            }
        }
        
        /// <summary>
        /// A length as text.
        /// </summary>
        public string lengthofseatpost {
            get {
                return this.lengthofseatpostField;
            }
            set {
                this.lengthofseatpostField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text, independent of suspension and frontsuspensionfork.
        /// </summary>
        public string suspensionseatpost {
            get {
                return this.suspensionseatpostField;
            }
            set {
                this.suspensionseatpostField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string sizeofsteertube {
            get {
                return this.sizeofsteertubeField;
            }
            set {
                this.sizeofsteertubeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string frontsuspensionfork {
            get {
                return this.frontsuspensionforkField;
            }
            set {
                this.frontsuspensionforkField = value;
            }
        }
        
        /// <summary>
        /// A measurement as text.
        /// </summary>
        public string suspensionexcursion {
            get {
                return this.suspensionexcursionField;
            }
            set {
                this.suspensionexcursionField = value;
            }
        }
        
        /// <summary>
        /// Generic brake type, kept apart from brakes and brakecabletype.
        /// </summary>
        public string braketype {
            get {
                return this.braketypeField;
            }
            set {
                this.braketypeField = value;
            }
        }
        
        /// <summary>
        /// A length as text.
        /// </summary>
        public string lengthsteerer {
            get {
                return this.lengthsteererField;
            }
            set {
                this.lengthsteererField = value;
            }
        }
        
        /// <summary>
        /// A length as text, separate from typeofwire.
        /// </summary>
        public string lengthwire {
            get {
                return this.lengthwireField;
            }
            set {
                this.lengthwireField = value;
            }
        }
        
        /// <summary>
        /// Free text. stemdiameter, lengthstem and typeofsteeringstem are separate members.
        /// </summary>
        public string stem {
            get {
                return this.stemField;
            }
            set {
                this.stemField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text.
        /// </summary>
        public string stemdiameter {
            get {
                return this.stemdiameterField;
            }
            set {
                this.stemdiameterField = value;
            }
        }
        
        /// <summary>
        /// A length as text.
        /// </summary>
        public string lengthstem {
            get {
                return this.lengthstemField;
            }
            set {
                this.lengthstemField = value;
            }
        }
        
        /// <summary>
        /// An angle kept as text, so any degree sign or sign character stays in the string.
        /// </summary>
        public string handlebarstemangle {
            get {
                return this.handlebarstemangleField;
            }
            set {
                this.handlebarstemangleField = value;
            }
        }
        
        /// <summary>
        /// A count held as text.
        /// </summary>
        public string numberofchainrings {
            get {
                return this.numberofchainringsField;
            }
            set {
                this.numberofchainringsField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from numberofattachments and methodofattachment.
        /// </summary>
        public string attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string stitchspacing {
            get {
                return this.stitchspacingField;
            }
            set {
                this.stitchspacingField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofcompressoraccessory {
            get {
                return this.typeofcompressoraccessoryField;
            }
            set {
                this.typeofcompressoraccessoryField = value;
            }
        }
        
        /// <summary>
        /// Kept apart from maxcapacity and capacityingrams. Each has its own element.
        /// </summary>
        public string maximumloadcapacity {
            get {
                return this.maximumloadcapacityField;
            }
            set {
                this.maximumloadcapacityField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofgrip {
            get {
                return this.typeofgripField;
            }
            set {
                this.typeofgripField = value;
            }
        }
        
        /// <summary>
        /// The element is suitablefore-bikes, and the attribute maps that hyphenated name onto this
        /// property. If the attribute string were changed, elements with the old name would no
        /// longer fill the property, which would then stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("suitablefore-bikes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforebikes {
            get {
                return this.suitableforebikesField;
            }
            set {
                this.suitableforebikesField = value;
            }
        }
        
        /// <summary>
        /// Free text, independent of position and panniertype.
        /// </summary>
        public string pannierposition {
            get {
                return this.pannierpositionField;
            }
            set {
                this.pannierpositionField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string panniertype {
            get {
                return this.panniertypeField;
            }
            set {
                this.panniertypeField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text, separate from raincoverfor.
        /// </summary>
        public string includingraincover {
            get {
                return this.includingraincoverField;
            }
            set {
                this.includingraincoverField = value;
            }
        }
        
        /// <summary>
        /// Separate from typeofbicyclelighting.
        /// </summary>
        public string lightingtype {
            get {
                return this.lightingtypeField;
            }
            set {
                this.lightingtypeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string confirmationposition {
            get {
                return this.confirmationpositionField;
            }
            set {
                this.confirmationpositionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string includingsensor {
            get {
                return this.includingsensorField;
            }
            set {
                this.includingsensorField = value;
            }
        }
        
        /// <summary>
        /// A distance as text.
        /// </summary>
        public string boltdistance {
            get {
                return this.boltdistanceField;
            }
            set {
                this.boltdistanceField = value;
            }
        }
        
        /// <summary>
        /// A length as text, independent of crankdepth and cranksetversion.
        /// </summary>
        public string cranklength {
            get {
                return this.cranklengthField;
            }
            set {
                this.cranklengthField = value;
            }
        }
        
        /// <summary>
        /// A count held as text.
        /// </summary>
        public string numberofholes {
            get {
                return this.numberofholesField;
            }
            set {
                this.numberofholesField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text.
        /// </summary>
        public string outerdiameter {
            get {
                return this.outerdiameterField;
            }
            set {
                this.outerdiameterField = value;
            }
        }
        
        /// <summary>
        /// A count held as text.
        /// </summary>
        public string numberofbullets {
            get {
                return this.numberofbulletsField;
            }
            set {
                this.numberofbulletsField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string maximumrange {
            get {
                return this.maximumrangeField;
            }
            set {
                this.maximumrangeField = value;
            }
        }
        
        /// <summary>
        /// A count held as text.
        /// </summary>
        public string numberofincludedbatteries {
            get {
                return this.numberofincludedbatteriesField;
            }
            set {
                this.numberofincludedbatteriesField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string collapsible {
            get {
                return this.collapsibleField;
            }
            set {
                this.collapsibleField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string includingbrakecables {
            get {
                return this.includingbrakecablesField;
            }
            set {
                this.includingbrakecablesField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from closureofleg.
        /// </summary>
        public string closure {
            get {
                return this.closureField;
            }
            set {
                this.closureField = value;
            }
        }
        
        /// <summary>
        /// A thickness as text.
        /// </summary>
        public string thicknessbikelock {
            get {
                return this.thicknessbikelockField;
            }
            set {
                this.thicknessbikelockField = value;
            }
        }
        
        /// <summary>
        /// Separate from typeofbicyclelock, though the names are close.
        /// </summary>
        public string typeoflock {
            get {
                return this.typeoflockField;
            }
            set {
                this.typeoflockField = value;
            }
        }
        
        /// <summary>
        /// A measurement as text.
        /// </summary>
        public string crankdepth {
            get {
                return this.crankdepthField;
            }
            set {
                this.crankdepthField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string transmission {
            get {
                return this.transmissionField;
            }
            set {
                this.transmissionField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string pattern {
            get {
                return this.patternField;
            }
            set {
                this.patternField = value;
            }
        }
        
        /// <summary>
        /// A width as text.
        /// </summary>
        public string luggagerackwidth {
            get {
                return this.luggagerackwidthField;
            }
            set {
                this.luggagerackwidthField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withlaptopsection {
            get {
                return this.withlaptopsectionField;
            }
            set {
                this.withlaptopsectionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withextrafrontpocket {
            get {
                return this.withextrafrontpocketField;
            }
            set {
                this.withextrafrontpocketField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from typeofmultitool.
        /// </summary>
        public string typeofbicycletools {
            get {
                return this.typeofbicycletoolsField;
            }
            set {
                this.typeofbicycletoolsField = value;
            }
        }
        
        /// <summary>
        /// Free text, independent of detachablesleeves.
        /// </summary>
        public string sleevelength {
            get {
                return this.sleevelengthField;
            }
            set {
                this.sleevelengthField = value;
            }
        }
        
        /// <summary>
        /// The first of four washing-instruction members, each mapped by attribute to its own
        /// hyphenated element. This one reads and writes washinginstructions-wash with no
        /// namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-wash", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionswash {
            get {
                return this.washinginstructionswashField;
            }
            set {
                this.washinginstructionswashField = value;
            }
        }
        
        /// <summary>
        /// Mapped to washinginstructions-bleach. It is filled independently of the wash, dry and
        /// iron members.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-bleach", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionsbleach {
            get {
                return this.washinginstructionsbleachField;
            }
            set {
                this.washinginstructionsbleachField = value;
            }
        }
        
        /// <summary>
        /// Mapped to washinginstructions-dry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-dry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionsdry {
            get {
                return this.washinginstructionsdryField;
            }
            set {
                this.washinginstructionsdryField = value;
            }
        }
        
        /// <summary>
        /// Mapped to washinginstructions-iron. It is the last of the four hyphenated washing
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("washinginstructions-iron", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string washinginstructionsiron {
            get {
                return this.washinginstructionsironField;
            }
            set {
                this.washinginstructionsironField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from suitableforsports and sportscompetitions.
        /// </summary>
        public string sport {
            get {
                return this.sportField;
            }
            set {
                this.sportField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string sizeadvice {
            get {
                return this.sizeadviceField;
            }
            set {
                this.sizeadviceField = value;
            }
        }
        
        /// <summary>
        /// Separate from waterproof and waterresistant.
        /// </summary>
        public string waterrepellent {
            get {
                return this.waterrepellentField;
            }
            set {
                this.waterrepellentField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string detachablesleeves {
            get {
                return this.detachablesleevesField;
            }
            set {
                this.detachablesleevesField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string lockablepockets {
            get {
                return this.lockablepocketsField;
            }
            set {
                this.lockablepocketsField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string tapedseams {
            get {
                return this.tapedseamsField;
            }
            set {
                this.tapedseamsField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withsuspenders {
            get {
                return this.withsuspendersField;
            }
            set {
                this.withsuspendersField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withpad {
            get {
                return this.withpadField;
            }
            set {
                this.withpadField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string uvresistance {
            get {
                return this.uvresistanceField;
            }
            set {
                this.uvresistanceField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text, independent of the other water-related members.
        /// </summary>
        public string rainproof {
            get {
                return this.rainproofField;
            }
            set {
                this.rainproofField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string breathable {
            get {
                return this.breathableField;
            }
            set {
                this.breathableField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string insulating {
            get {
                return this.insulatingField;
            }
            set {
                this.insulatingField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string windproof {
            get {
                return this.windproofField;
            }
            set {
                this.windproofField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofbicyclerim {
            get {
                return this.typeofbicyclerimField;
            }
            set {
                this.typeofbicyclerimField = value;
            }
        }

        /// <summary>
        /// A count held as text.
        /// </summary>
        public string numberoflux {
            get {
                return this.numberofluxField;
            }
            set {
                this.numberofluxField = value;
            }
        }

        /// <summary>
        /// A size as text, separate from typeofballhead.
        /// </summary>
        public string ballheadsize {
            get {
                return this.ballheadsizeField;
            }
            set {
                this.ballheadsizeField = value;
            }
        }

        /// <summary>
        /// Separate from connectiontype; each comes from its own element.
        /// </summary>
        public string connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withaltimeter {
            get {
                return this.withaltimeterField;
            }
            set {
                this.withaltimeterField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withcadencesensor {
            get {
                return this.withcadencesensorField;
            }
            set {
                this.withcadencesensorField = value;
            }
        }
        
        /// <summary>
        /// Free text, independent of diameterbrakedisc.
        /// </summary>
        public string brakediskmounting {
            get {
                return this.brakediskmountingField;
            }
            set {
                this.brakediskmountingField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text.
        /// </summary>
        public string diameterbrakedisc {
            get {
                return this.diameterbrakediscField;
            }
            set {
                this.diameterbrakediscField = value;
            }
        }
        
        /// <summary>
        /// Kept apart from headcircumferencehelmet; the class holds both without linking them.
        /// </summary>
        public string helmetsizeheadcircumference {
            get {
                return this.helmetsizeheadcircumferenceField;
            }
            set {
                this.helmetsizeheadcircumferenceField = value;
            }
        }
        
        /// <summary>
        /// A width as text.
        /// </summary>
        public string widthaxis {
            get {
                return this.widthaxisField;
            }
            set {
                this.widthaxisField = value;
            }
        }

        /// <summary>
        /// Free text, separate from typetyre.
        /// </summary>
        public string tyres {
            get {
                return this.tyresField;
            }
            set {
                this.tyresField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofsteeringstem {
            get {
                return this.typeofsteeringstemField;
            }
            set {
                this.typeofsteeringstemField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string suitableforcamperorcaravan {
            get {
                return this.suitableforcamperorcaravanField;
            }
            set {
                this.suitableforcamperorcaravanField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from shoesize.
        /// </summary>
        public string glovessize {
            get {
                return this.glovessizeField;
            }
            set {
                this.glovessizeField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text, independent of touchscreen.
        /// </summary>
        public string touchscreentip {
            get {
                return this.touchscreentipField;
            }
            set {
                this.touchscreentipField = value;
            }
        }
        
        /// <summary>
        /// Generic clamp diameter, separate from clampdiameterofsteeringwheel.
        /// </summary>
        public string clampdiameter {
            get {
                return this.clampdiameterField;
            }
            set {
                this.clampdiameterField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string shoesize {
            get {
                return this.shoesizeField;
            }
            set {
                this.shoesizeField = value;
            }
        }
        
        /// <summary>
        /// A height as text.
        /// </summary>
        public string socketheight {
            get {
                return this.socketheightField;
            }
            set {
                this.socketheightField = value;
            }
        }
        
        /// <summary>
        /// Despite the unit in the name, this is plain text with no unit enforced.
        /// </summary>
        public string capacityingrams {
            get {
                return this.capacityingramsField;
            }
            set {
                this.capacityingramsField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string outsidecorner {
            get {
                return this.outsidecornerField;
            }
            set {
                this.outsidecornerField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim, independent of outsidecorner.
        /// </summary>
        public string insidecorner {
            get {
                return this.insidecornerField;
            }
            set {
                this.insidecornerField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofballhead {
            get {
                return this.typeofballheadField;
            }
            set {
                this.typeofballheadField = value;
            }
        }
        
        /// <summary>
        /// Separate from maximumloadcapacity.
        /// </summary>
        public string maxcapacity {
            get {
                return this.maxcapacityField;
            }
            set {
                this.maxcapacityField = value;
            }
        }
        
        /// <summary>
        /// A length as text.
        /// </summary>
        public string trouserlength {
            get {
                return this.trouserlengthField;
            }
            set {
                this.trouserlengthField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string suitablefortypeofseason {
            get {
                return this.suitablefortypeofseasonField;
            }
            set {
                this.suitablefortypeofseasonField = value;
            }
        }
        
        /// <summary>
        /// Separate from helmetsizeheadcircumference.
        /// </summary>
        public string headcircumferencehelmet {
            get {
                return this.headcircumferencehelmetField;
            }
            set {
                this.headcircumferencehelmetField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string materialsportshelmet {
            get {
                return this.materialsportshelmetField;
            }
            set {
                this.materialsportshelmetField = value;
            }
        }
        
        /// <summary>
        /// A count held as text.
        /// </summary>
        public string suitablefornumberofbikes {
            get {
                return this.suitablefornumberofbikesField;
            }
            set {
                this.suitablefornumberofbikesField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string raincoverfor {
            get {
                return this.raincoverforField;
            }
            set {
                this.raincoverforField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofprotectivecover {
            get {
                return this.typeofprotectivecoverField;
            }
            set {
                this.typeofprotectivecoverField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string watchfunction {
            get {
                return this.watchfunctionField;
            }
            set {
                this.watchfunctionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string calorymeasurement {
            get {
                return this.calorymeasurementField;
            }
            set {
                this.calorymeasurementField = value;
            }
        }
        
        /// <summary>
        /// Separate from heartratesensor.
        /// </summary>
        public string heartratemeasurement {
            get {
                return this.heartratemeasurementField;
            }
            set {
                this.heartratemeasurementField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string gps {
            get {
                return this.gpsField;
            }
            set {
                this.gpsField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string trainingfunction {
            get {
                return this.trainingfunctionField;
            }
            set {
                this.trainingfunctionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string touchscreen {
            get {
                return this.touchscreenField;
            }
            set {
                this.touchscreenField = value;
            }
        }
        
        /// <summary>
        /// Free text, separate from suitableforglasses.
        /// </summary>
        public string optionsforglasses {
            get {
                return this.optionsforglassesField;
            }
            set {
                this.optionsforglassesField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typesportsglasseslens {
            get {
                return this.typesportsglasseslensField;
            }
            set {
                this.typesportsglasseslensField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string includesextralens {
            get {
                return this.includesextralensField;
            }
            set {
                this.includesextralensField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string interchangeablelens {
            get {
                return this.interchangeablelensField;
            }
            set {
                this.interchangeablelensField = value;
            }
        }
        
        /// <summary>
        /// Stored as given. A category written as a number is still a string.
        /// </summary>
        public string lenscategory {
            get {
                return this.lenscategoryField;
            }
            set {
                this.lenscategoryField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string polarizedlens {
            get {
                return this.polarizedlensField;
            }
            set {
                this.polarizedlensField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string suitableforglasses {
            get {
                return this.suitableforglassesField;
            }
            set {
                this.suitableforglassesField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string colorlenses {
            get {
                return this.colorlensesField;
            }
            set {
                this.colorlensesField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text.
        /// </summary>
        public string screwdiameter {
            get {
                return this.screwdiameterField;
            }
            set {
                this.screwdiameterField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofbolt {
            get {
                return this.typeofboltField;
            }
            set {
                this.typeofboltField = value;
            }
        }
        
        /// <summary>
        /// Generic suspension, separate from suspensionseatpost and frontsuspensionfork.
        /// </summary>
        public string suspension {
            get {
                return this.suspensionField;
            }
            set {
                this.suspensionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string lined {
            get {
                return this.linedField;
            }
            set {
                this.linedField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string sportswearoptions {
            get {
                return this.sportswearoptionsField;
            }
            set {
                this.sportswearoptionsField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string sportsteam {
            get {
                return this.sportsteamField;
            }
            set {
                this.sportsteamField = value;
            }
        }
        
        /// <summary>
        /// Separate from sport and sportscompetitions.
        /// </summary>
        public string suitableforsports {
            get {
                return this.suitableforsportsField;
            }
            set {
                this.suitableforsportsField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string materialouterlayer {
            get {
                return this.materialouterlayerField;
            }
            set {
                this.materialouterlayerField = value;
            }
        }
        
        /// <summary>
        /// Kept apart from yearofrelease. Filling one from XML leaves the other null unless its own
        /// element is present.
        /// </summary>
        public string year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string insolestype {
            get {
                return this.insolestypeField;
            }
            set {
                this.insolestypeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string cushioning {
            get {
                return this.cushioningField;
            }
            set {
                this.cushioningField = value;
            }
        }
        
        /// <summary>
        /// A length as text.
        /// </summary>
        public string lengthinsole {
            get {
                return this.lengthinsoleField;
            }
            set {
                this.lengthinsoleField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string suitablefortypefoot {
            get {
                return this.suitablefortypefootField;
            }
            set {
                this.suitablefortypefootField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string suitablefortypeofshoe {
            get {
                return this.suitablefortypeofshoeField;
            }
            set {
                this.suitablefortypeofshoeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofrucksack {
            get {
                return this.typeofrucksackField;
            }
            set {
                this.typeofrucksackField = value;
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        public string compatiblelaptopsize {
            get {
                return this.compatiblelaptopsizeField;
            }
            set {
                this.compatiblelaptopsizeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string sportscompetitions {
            get {
                return this.sportscompetitionsField;
            }
            set {
                this.sportscompetitionsField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeoffashion {
            get {
                return this.typeoffashionField;
            }
            set {
                this.typeoffashionField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string fit {
            get {
                return this.fitField;
            }
            set {
                this.fitField = value;
            }
        }
        
        /// <summary>
        /// A material name only. Its share is held separately in percentagematerial1.
        /// </summary>
        public string material1 {
            get {
                return this.material1Field;
            }
            set {
                this.material1Field = value;
            }
        }
        
        /// <summary>
        /// Second material name, linked to percentagematerial2 only by name.
        /// </summary>
        public string material2 {
            get {
                return this.material2Field;
            }
            set {
                this.material2Field = value;
            }
        }
        
        /// <summary>
        /// A percentage kept as text. Nothing checks that it and percentagematerial2 add up: "60"
        /// and "40" are stored exactly like "60" and "60".
        /// </summary>
        public string percentagematerial1 {
            get {
                return this.percentagematerial1Field;
            }
            set {
                this.percentagematerial1Field = value;
            }
        }
        
        /// <summary>
        /// A percentage kept as text. It can be set while material2 stays null.
        /// </summary>
        public string percentagematerial2 {
            get {
                return this.percentagematerial2Field;
            }
            set {
                this.percentagematerial2Field = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string modelcyclingshoes {
            get {
                return this.modelcyclingshoesField;
            }
            set {
                this.modelcyclingshoesField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofcyclingshoes {
            get {
                return this.typeofcyclingshoesField;
            }
            set {
                this.typeofcyclingshoesField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string clothingproperties {
            get {
                return this.clothingpropertiesField;
            }
            set {
                this.clothingpropertiesField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string suitableformotor {
            get {
                return this.suitableformotorField;
            }
            set {
                this.suitableformotorField = value;
            }
        }
        
        /// <summary>
        /// Separate from closure.
        /// </summary>
        public string closureofleg {
            get {
                return this.closureoflegField;
            }
            set {
                this.closureoflegField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string bicyclebodytype {
            get {
                return this.bicyclebodytypeField;
            }
            set {
                this.bicyclebodytypeField = value;
            }
        }
        
        /// <summary>
        /// The element is pre-charged, and this attribute maps it onto the hyphen-free property
        /// name with no namespace. The value is flag-like text, not a bool.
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
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofbottle {
            get {
                return this.typeofbottleField;
            }
            set {
                this.typeofbottleField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim. Any unit is part of the text.
        /// </summary>
        public string watercolumn {
            get {
                return this.watercolumnField;
            }
            set {
                this.watercolumnField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string shafttype {
            get {
                return this.shafttypeField;
            }
            set {
                this.shafttypeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string cranksetversion {
            get {
                return this.cranksetversionField;
            }
            set {
                this.cranksetversionField = value;
            }
        }
        
        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string includinghood {
            get {
                return this.includinghoodField;
            }
            set {
                this.includinghoodField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string headshape {
            get {
                return this.headshapeField;
            }
            set {
                this.headshapeField = value;
            }
        }
        
        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofnut {
            get {
                return this.typeofnutField;
            }
            set {
                this.typeofnutField = value;
            }
        }
        
        /// <summary>
        /// Separate from waterresistant, waterrepellent and rainproof.
        /// </summary>
        public string waterproof {
            get {
                return this.waterproofField;
            }
            set {
                this.waterproofField = value;
            }
        }
        
        /// <summary>
        /// A duration held as text.
        /// </summary>
        public string burninghours {
            get {
                return this.burninghoursField;
            }
            set {
                this.burninghoursField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withhole {
            get {
                return this.withholeField;
            }
            set {
                this.withholeField = value;
            }
        }

        /// <summary>
        /// The element name is isolated1000v exactly as written. The value is flag-like text.
        /// </summary>
        public string isolated1000v {
            get {
                return this.isolated1000vField;
            }
            set {
                this.isolated1000vField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withcentering {
            get {
                return this.withcenteringField;
            }
            set {
                this.withcenteringField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string suitablefornavigation {
            get {
                return this.suitablefornavigationField;
            }
            set {
                this.suitablefornavigationField = value;
            }
        }

        /// <summary>
        /// Separate from heartratemeasurement.
        /// </summary>
        public string heartratesensor {
            get {
                return this.heartratesensorField;
            }
            set {
                this.heartratesensorField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withmapview {
            get {
                return this.withmapviewField;
            }
            set {
                this.withmapviewField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string withpowersensor {
            get {
                return this.withpowersensorField;
            }
            set {
                this.withpowersensorField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string registrationfunction {
            get {
                return this.registrationfunctionField;
            }
            set {
                this.registrationfunctionField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string typeofbicyclecomputer {
            get {
                return this.typeofbicyclecomputerField;
            }
            set {
                this.typeofbicyclecomputerField = value;
            }
        }

        /// <summary>
        /// Separate from connection.
        /// </summary>
        public string connectiontype {
            get {
                return this.connectiontypeField;
            }
            set {
                this.connectiontypeField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string wireless {
            get {
                return this.wirelessField;
            }
            set {
                this.wirelessField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string selfadhesive {
            get {
                return this.selfadhesiveField;
            }
            set {
                this.selfadhesiveField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string sparkless {
            get {
                return this.sparklessField;
            }
            set {
                this.sparklessField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string quickswitchsystem {
            get {
                return this.quickswitchsystemField;
            }
            set {
                this.quickswitchsystemField = value;
            }
        }

        /// <summary>
        /// The element is typeofmulti-tool, and the attribute maps it onto this hyphen-free
        /// property with no namespace. It is separate from typeofbicycletools.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofmulti-tool", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmultitool {
            get {
                return this.typeofmultitoolField;
            }
            set {
                this.typeofmultitoolField = value;
            }
        }

        /// <summary>
        /// A count held as text, separate from attachments.
        /// </summary>
        public string numberofattachments {
            get {
                return this.numberofattachmentsField;
            }
            set {
                this.numberofattachmentsField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string caseincluded {
            get {
                return this.caseincludedField;
            }
            set {
                this.caseincludedField = value;
            }
        }

        /// <summary>
        /// A count held as text. The property name keeps its spelling as is, and that exact
        /// spelling is what the element must use.
        /// </summary>
        public string numberofaccessoires {
            get {
                return this.numberofaccessoiresField;
            }
            set {
                this.numberofaccessoiresField = value;
            }
        }

        /// <summary>
        /// Flag-like text.
        /// </summary>
        public string tiltable {
            get {
                return this.tiltableField;
            }
            set {
                this.tiltableField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string typebikecarrier {
            get {
                return this.typebikecarrierField;
            }
            set {
                this.typebikecarrierField = value;
            }
        }

        /// <summary>
        /// Separate from numberofgears and bicyclegears.
        /// </summary>
        public string typeofgears {
            get {
                return this.typeofgearsField;
            }
            set {
                this.typeofgearsField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string typedollstransport {
            get {
                return this.typedollstransportField;
            }
            set {
                this.typedollstransportField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string suitablefortypeofdoll {
            get {
                return this.suitablefortypeofdollField;
            }
            set {
                this.suitablefortypeofdollField = value;
            }
        }

        /// <summary>
        /// Free text.
        /// </summary>
        public string kindofdoll {
            get {
                return this.kindofdollField;
            }
            set {
                this.kindofdollField = value;
            }
        }

        /// <summary>
        /// Free text, independent of mountingtypeforbiketrailer.
        /// </summary>
        public string typeofbiketrailer {
            get {
                return this.typeofbiketrailerField;
            }
            set {
                this.typeofbiketrailerField = value;
            }
        }

        /// <summary>
        /// Last property in the class, following the same rules as the rest: its element name is
        /// its property name, and it holds any string including null.
        /// </summary>
        public string mountingtypeforbiketrailer {
            get {
                return this.mountingtypeforbiketrailerField;
            }
            set {
                this.mountingtypeforbiketrailerField = value;
            }
        }
    }
}
