/*
 * Holds a long run of product attributes as plain text, one private string field behind each
 * public read/write property, so product records can be written to and read from XML with
 * System.Xml.Serialization. Each getter returns its field and each setter overwrites it, with no
 * validation, trimming, parsing or conversion, so whatever text an element carries passes through
 * unchanged in both directions. Every field starts as null and stays null when its element is
 * missing from the input. Most properties use the serializer's default naming, where the element
 * name equals the property name. A handful carry XmlElementAttribute to change the element name or
 * how null is written. No state is shared outside the instance, and no call order is required.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko {
    using System.Xml.Serialization;

    public partial class productsProduct {
        
        /// <summary>
        /// None of the backing fields below has an initializer, so a fresh instance reports null
        /// for every attribute until a setter or the deserializer fills it. XmlSerializer reads and
        /// writes only the public properties, never these private fields. Renaming a field is
        /// therefore invisible in the XML, while renaming a property changes the element name it
        /// binds to.
        /// </summary>
        private string typeofbraceclosureField;

        private string hingeorsplintField;

        private string levelofprotectionField;

        /// <summary>
        /// Although the name reads like a yes/no flag, the value is stored as free text rather than
        /// a bool. Any spelling the feed uses is kept exactly as it arrives, so callers that test
        /// it must compare against the literal text they expect.
        /// </summary>
        private string withinnershortField;

        private string typeofswimmingtrunkField;

        /// <summary>
        /// The property is called typefield, and its backing field follows the same name-plus-Field
        /// pattern as every other one, which produces the doubled ending. Only the property name,
        /// typefield, reaches the XML.
        /// </summary>
        private string typefieldField;

        /// <summary>
        /// typefingersave and withfingersave below are two separate elements with separate storage.
        /// Setting one never fills, clears or checks the other, so a record can carry either one,
        /// both or neither.
        /// </summary>
        private string typefingersaveField;

        private string withfingersaveField;

        private string includingaquagripField;

        private string typeoflaceField;

        /// <summary>
        /// The length is kept as text with no unit attached, so "68" and "68 cm" are both accepted
        /// as they are. Any arithmetic needs the caller to parse the text and to know the unit from
        /// outside this class.
        /// </summary>
        private string bandlengthField;

        private string insolesneakerField;

        private string liningsneakerField;

        private string typeofsneakersField;

        private string sportsbramaterialField;

        private string brasizeField;

        private string suitableforbracketsField;

        private string sizedentalprotectionField;

        private string suitableformicrowaveField;

        private string hardorsoftsoleField;

        private string typeofslipperField;

        private string kitetypeField;

        /// <summary>
        /// A count stored as a string: "2" stays the text "2". Nothing here guarantees the value is
        /// numeric, non-negative or present at all.
        /// </summary>
        private string numberofcontrollinesField;

        private string dartflightthicknessField;

        private string dartflightshapeField;

        private string modeltracksuitField;

        private string closingtracksuitField;

        private string performanceorcasualField;

        /// <summary>
        /// calfsize and sizeheight below are independent text values. Neither is parsed or
        /// range-checked, so an empty element gives "" and a missing element gives null.
        /// </summary>
        private string calfsizeField;

        private string sizeheightField;

        private string includingbrakeField;

        private string gripsizeField;

        private string suitableforfitnessField;

        private string numberoflegsField;

        private string edgepillowthicknessField;

        private string trampolineoptionsField;

        private string balancepointField;

        private string framelengthField;

        /// <summary>
        /// The weight is text, so a value such as "2,5" or "2.5" is stored as is. Which decimal
        /// separator is used depends entirely on the feed.
        /// </summary>
        private string productweightunstrungField;

        private string stringpatternField;

        private string includingweightsField;

        private string removableweightsField;

        private string adjustabledumbbellField;

        private string dumbbellmaterialField;

        private string shoemodelField;

        private string includingtrainingcomputerField;

        private string beltsizeField;

        private string typeoftennisbagField;

        private string numberofspacesforracketsField;

        private string numberofspacesforaccessoriesField;

        private string numberofracketsField;

        /// <summary>
        /// Despite the unit in the name, the class keeps the value as text and never checks that it
        /// is a number of grams or a number at all.
        /// </summary>
        private string weightperpieceingramsField;

        private string kindofdressField;

        private string qualitybatField;

        private string authorityqualitymarkField;

        private string typeofdollhouseproductField;

        private string carriersystemField;

        private string profilewidthField;

        private string modeldressField;

        private string speciallookField;

        private string numberofgoalsField;

        private string materialnetField;

        private string typeofgoalField;

        private string moveableField;

        private string interchangeablenetField;

        private string materialcapField;

        private string watchstrapcolourField;

        private string materialofwatchstrapField;

        private string watchclosuretypeField;

        private string dialcolourField;

        private string watchcasecolorField;

        private string adjustablewatchbandField;

        private string diameterwatchcasingField;

        private string materialclockworkglassField;

        private string materialofwatchcasingField;

        private string shapeofwatchcasingField;

        private string waterresistancewatchField;

        private string clockworkField;

        private string typeofwatchField;

        private string optionsforwatchesField;

        private string lengthwatchcasingField;

        private string wiredbraField;

        private string suitableforprosthesisField;

        private string paddedbraField;

        private string typeofbikinitopField;

        private string shapewearField;

        private string lengthofleggingField;

        private string optionsforleggingsField;

        private string shapewearlevelField;

        private string kindofleggingField;

        private string typeofbikinibottomField;

        private string materialsportskirtField;

        /// <summary>
        /// maxspeed and maximumspeed, declared further down, are two distinct elements with their
        /// own storage. A feed that fills one leaves the other null, and nothing copies a value
        /// between them.
        /// </summary>
        private string maxspeedField;

        private string griptypeField;

        private string typeofswimsuitField;

        private string typegrindingjobField;

        private string includingwaterlessvalveField;

        private string suitablefortypeofsurfaceField;

        private string itfapprovedField;

        private string officialballforField;

        private string tennisballtypeField;

        private string highvisibilitycoatingField;

        private string typeofvisorField;

        private string includingprotectiveboxField;

        private string materialgoggleslensField;

        private string materialleotardField;

        private string typeofgolfbagField;

        private string batterylifeField;

        private string typeofliningField;

        private string kindofgpsField;

        /// <summary>
        /// The two fields below back the only properties in this class whose element declares
        /// IsNullable=true. That changes what is written when the value is null.
        /// </summary>
        private string ballsizeField;

        private string headsizeField;

        private string runningtimeField;

        private string knowngamesField;

        private string gameseriesField;

        /// <summary>
        /// The year is held as text, not as an integer or a date, so no range is enforced and a
        /// value like "0" or "abc" is stored unchanged.
        /// </summary>
        private string yearofpublicationField;

        private string typeoftiresField;

        private string withpushrodField;

        private string dollhouseaccessoriesField;

        private string dollaccessoriesField;

        /// <summary>
        /// The name is used exactly as spelled. The matching property name must equal the element
        /// name in the XML byte for byte, or the value is silently left null on read.
        /// </summary>
        private string clayweigthsinglepotField;

        private string kindofactivitycentreField;

        private string radiographicField;

        private string typetoyvehicleField;

        private string suitableforracetrackField;

        private string mechanicalField;

        private string scaleField;

        private string typeofswingseatField;

        private string typeofblockField;

        private string multifunctionalField;

        private string typeofdrawingboardField;

        private string typeofsledField;

        private string wayofbuildingField;

        private string diameterlengthField;

        private string depthbathField;

        private string kindofswimmingpoolField;

        private string swimmingtargetField;

        private string swimmingpooloptionsField;

        private string typepoolcleanerField;

        private string kindofswimmingpoolfilterField;

        private string typepoolpumpField;

        private string withtimerField;

        private string kindofplaymatField;

        private string modelkitthemeField;

        private string typeofwalkingcarField;

        private string kindofmodellingclayField;

        private string typeofgroundsheetField;

        private string inflatableboatoptionsField;

        private string racetrackseriesField;

        private string numberoftrackpartsField;

        private string kindofracetrackpartField;

        /// <summary>
        /// tracklength and lengthtrack, the latter declared further down, are separate elements
        /// with separate storage. Either may be filled without the other.
        /// </summary>
        private string tracklengthField;

        private string figurineField;

        private string suitableforindoorField;

        private string slideoptionsField;

        private string slidelengthField;

        private string kindofplaysetField;

        private string maximumspeedField;

        /// <summary>
        /// dollsclothing, themefordollclothes and kindofdollclothing below are three independent
        /// text values. None derives from or validates against another.
        /// </summary>
        private string dollsclothingField;

        private string themefordollclothesField;

        private string kindofdollclothingField;

        private string tractorbrandsField;

        private string pedalvehicleoptionsField;

        private string dronecameraField;

        private string maximumreachField;

        private string includingcontrollerField;

        private string batteryvehicleoptionsField;

        private string rubbertiresField;

        private string lengthtrackField;

        /// <summary>
        /// The two go-kart fields below back properties whose element names contain a hyphen. The
        /// C# names drop the hyphen because it is not allowed in an identifier.
        /// </summary>
        private string gokartoptionsField;

        private string typeofgokartField;

        private string includingbottomField;

        private string withslideField;

        private string withfurnitureField;

        private string withsandboxField;

        private string kindofplayhouseField;

        private string withswingField;

        private string withdoorbellField;

        private string withkitchenField;

        private string withclimbingwallField;

        private string withverandaField;

        /// <summary>
        /// The three fields preassembled, pretreatmentwood and predrilledparts back properties
        /// whose XML names contain a hyphen, which the attributes on those properties restore.
        /// </summary>
        private string preassembledField;

        private string pretreatmentwoodField;

        private string includingsunprotectionField;

        private string predrilledpartsField;

        private string typeofdroneField;

        private string paddingtonField;

        private string numberofplayelementsField;

        private string typeofplaytableField;

        private string withwaterdrainField;

        private string withwaterwheelField;

        private string withwaterfountainField;

        private string sizetrampolineField;

        private string hoverboardoptionsField;

        private string typeofselfbalancingelectricvehicleField;

        private string displaybatterystatusField;

        private string typeofwalkietalkieuseField;

        private string includingbabymonitorField;

        private string dualchannelscanfunctionField;

        private string includingchannelscanField;

        private string stopwatchfeatureField;

        private string typeofwalkietalkieField;

        private string includingvoxField;

        private string typediaryField;

        private string closedonallsidesField;

        private string woodensticksField;

        private string includingballboxballsField;

        private string includingwindowsField;

        private string kindofplaytentField;

        private string includingplaytunnelField;

        private string maximumdistanceremotecontrolField;

        private string kindofstampField;

        private string kindofclockField;

        private string difficultyField;

        private string numberofjetsField;

        private string claysetField;

        private string typewheelcenterField;

        private string minimumsteeringwheelheightField;

        private string scooteroptionsField;

        private string approvedbytherdwField;

        private string kindofscooterField;

        /// <summary>
        /// cuddlytoystheme and themecuddlytoys below are two different elements with their own
        /// storage. Which one a record carries depends on the incoming XML, and nothing reconciles
        /// them.
        /// </summary>
        private string cuddlytoysthemeField;

        private string themecuddlytoysField;

        private string knifeshapeField;

        private string typeofstanleyknifeField;

        private string typemodeldecorationField;

        private string growingchairField;

        private string detachableorfixedtrayField;

        private string kindofdollfurnitureField;

        private string kindofironingbeadsField;

        private string typeofshapesorterField;

        private string withplaymatField;

        private string withballpitField;

        private string babyprojectoroptionsField;

        private string pushrodheightField;

        private string storageField;

        private string kindofdollcarriageField;

        private string globeoptionsField;

        /// <summary>
        /// Last backing field of the block. Every field above is paired with exactly one property
        /// below of the same name without the Field suffix.
        /// </summary>
        private string electricallypoweredField;
        
        /// <summary>
        /// Every property in this class follows the pattern shown here: a getter that returns the
        /// field and a setter that replaces it. The setter matters for XML. XmlSerializer skips
        /// read-only non-collection properties, so removing a setter would drop the element from
        /// both output and input without any error.
        /// </summary>
        public string typeofbraceclosure {
            get {
                // The returned string is immutable, so a caller holding it cannot change what is
                // stored. Only a later set replaces the value.
                return this.typeofbraceclosureField;
            }
            set {
                // There is no locking. Because assigning a string reference is atomic, a
                // concurrent reader sees either the old or the new value, never a torn one. A
                // sequence of several sets across properties is still not coordinated.
                this.typeofbraceclosureField = value;
            }
        }
        
        /// <summary>
        /// With no attribute, null and empty serialize differently. Null leaves the element out of
        /// the output, while "" writes an empty element, and reading that empty element back gives
        /// "" rather than null.
        /// </summary>
        public string hingeorsplint {
            get {
                return this.hingeorsplintField;
            }
            set {
                this.hingeorsplintField = value;
            }
        }
        
        /// <summary>
        /// The value is stored exactly as given. Setting "high " with a trailing space keeps the
        /// space, and an equality test against "high" then fails.
        /// </summary>
        public string levelofprotection {
            get {
                return this.levelofprotectionField;
            }
            set {
                this.levelofprotectionField = value;
            }
        }
        
        public string withinnershort {
            get {
                return this.withinnershortField;
            }
            set {
                this.withinnershortField = value;
            }
        }
        
        public string typeofswimmingtrunk {
            get {
                return this.typeofswimmingtrunkField;
            }
            set {
                this.typeofswimmingtrunkField = value;
            }
        }
        
        /// <summary>
        /// Serialized under the element name typefield, matching the property name, since no
        /// attribute overrides it.
        /// </summary>
        public string typefield {
            get {
                return this.typefieldField;
            }
            set {
                this.typefieldField = value;
            }
        }
        
        public string typefingersave {
            get {
                return this.typefingersaveField;
            }
            set {
                this.typefingersaveField = value;
            }
        }
        
        /// <summary>
        /// A yes/no-style value held as text. A check such as withfingersave == "yes" is an
        /// ordinal, case-sensitive comparison, so "Yes" does not match. A null value makes that
        /// test false instead of throwing.
        /// </summary>
        public string withfingersave {
            get {
                return this.withfingersaveField;
            }
            set {
                this.withfingersaveField = value;
            }
        }
        
        public string includingaquagrip {
            get {
                return this.includingaquagripField;
            }
            set {
                this.includingaquagripField = value;
            }
        }
        
        public string typeoflace {
            get {
                return this.typeoflaceField;
            }
            set {
                this.typeoflaceField = value;
            }
        }
        
        /// <summary>
        /// To use the length as a number, parse it first. int.TryParse("68", out n) gives 68, while
        /// "68 cm" makes TryParse return false and leaves n at 0.
        /// </summary>
        public string bandlength {
            get {
                return this.bandlengthField;
            }
            set {
                this.bandlengthField = value;
            }
        }
        
        public string insolesneaker {
            get {
                return this.insolesneakerField;
            }
            set {
                this.insolesneakerField = value;
            }
        }
        
        public string liningsneaker {
            get {
                return this.liningsneakerField;
            }
            set {
                this.liningsneakerField = value;
            }
        }
        
        public string typeofsneakers {
            get {
                return this.typeofsneakersField;
            }
            set {
                this.typeofsneakersField = value;
            }
        }
        
        public string sportsbramaterial {
            get {
                return this.sportsbramaterialField;
            }
            set {
                this.sportsbramaterialField = value;
            }
        }
        
        /// <summary>
        /// Sizes often mix letters and digits, and keeping the value as a string means a value like
        /// "75B" survives a round trip unchanged.
        /// </summary>
        public string brasize {
            get {
                return this.brasizeField;
            }
            set {
                this.brasizeField = value;
            }
        }
        
        public string suitableforbrackets {
            get {
                return this.suitableforbracketsField;
            }
            set {
                this.suitableforbracketsField = value;
            }
        }
        
        public string sizedentalprotection {
            get {
                return this.sizedentalprotectionField;
            }
            set {
                this.sizedentalprotectionField = value;
            }
        }
        
        public string suitableformicrowave {
            get {
                return this.suitableformicrowaveField;
            }
            set {
                this.suitableformicrowaveField = value;
            }
        }
        
        public string hardorsoftsole {
            get {
                return this.hardorsoftsoleField;
            }
            set {
                this.hardorsoftsoleField = value;
            }
        }
        
        public string typeofslipper {
            get {
                return this.typeofslipperField;
            }
            set {
                this.typeofslipperField = value;
            }
        }
        
        public string kitetype {
            get {
                return this.kitetypeField;
            }
            set {
                this.kitetypeField = value;
            }
        }
        
        /// <summary>
        /// int.Parse(numberofcontrollines) throws ArgumentNullException when the element was
        /// missing and FormatException when it was empty. Use int.TryParse when either case can
        /// occur.
        /// </summary>
        public string numberofcontrollines {
            get {
                return this.numberofcontrollinesField;
            }
            set {
                this.numberofcontrollinesField = value;
            }
        }
        
        public string dartflightthickness {
            get {
                return this.dartflightthicknessField;
            }
            set {
                this.dartflightthicknessField = value;
            }
        }
        
        /// <summary>
        /// Stored as text. An empty element gives "", which callers should not confuse with the
        /// null that a missing element gives.
        /// </summary>
        public string dartflightshape {
            get {
                return this.dartflightshapeField;
            }
            set {
                this.dartflightshapeField = value;
            }
        }
        
        public string modeltracksuit {
            get {
                return this.modeltracksuitField;
            }
            set {
                this.modeltracksuitField = value;
            }
        }
        
        public string closingtracksuit {
            get {
                return this.closingtracksuitField;
            }
            set {
                this.closingtracksuitField = value;
            }
        }
        
        public string performanceorcasual {
            get {
                return this.performanceorcasualField;
            }
            set {
                this.performanceorcasualField = value;
            }
        }
        
        /// <summary>
        /// Text only. Nothing relates this size to sizeheight or checks it against any list of
        /// allowed values.
        /// </summary>
        public string calfsize {
            get {
                return this.calfsizeField;
            }
            set {
                this.calfsizeField = value;
            }
        }
        
        public string sizeheight {
            get {
                return this.sizeheightField;
            }
            set {
                this.sizeheightField = value;
            }
        }
        
        public string includingbrake {
            get {
                return this.includingbrakeField;
            }
            set {
                this.includingbrakeField = value;
            }
        }
        
        public string gripsize {
            get {
                return this.gripsizeField;
            }
            set {
                this.gripsizeField = value;
            }
        }
        
        public string suitableforfitness {
            get {
                return this.suitableforfitnessField;
            }
            set {
                this.suitableforfitnessField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text. For example "4" parses to 4, while null passed to int.Parse throws
        /// and "" makes it throw FormatException, so guard both before converting.
        /// </summary>
        public string numberoflegs {
            get {
                return this.numberoflegsField;
            }
            set {
                this.numberoflegsField = value;
            }
        }
        
        public string edgepillowthickness {
            get {
                return this.edgepillowthicknessField;
            }
            set {
                this.edgepillowthicknessField = value;
            }
        }
        
        public string trampolineoptions {
            get {
                return this.trampolineoptionsField;
            }
            set {
                this.trampolineoptionsField = value;
            }
        }
        
        public string balancepoint {
            get {
                return this.balancepointField;
            }
            set {
                this.balancepointField = value;
            }
        }
        
        public string framelength {
            get {
                return this.framelengthField;
            }
            set {
                this.framelengthField = value;
            }
        }
        
        /// <summary>
        /// Parsing the weight depends on culture. double.Parse("2.5", CultureInfo.InvariantCulture)
        /// gives 2.5, but under a culture that uses a comma as the decimal separator,
        /// double.Parse("2.5") without the invariant culture does not give 2.5.
        /// </summary>
        public string productweightunstrung {
            get {
                return this.productweightunstrungField;
            }
            set {
                this.productweightunstrungField = value;
            }
        }
        
        /// <summary>
        /// The value is kept as given. A pattern written with a separator, such as "16x19", stays a
        /// single string and is not split into parts.
        /// </summary>
        public string stringpattern {
            get {
                return this.stringpatternField;
            }
            set {
                this.stringpatternField = value;
            }
        }
        
        public string includingweights {
            get {
                return this.includingweightsField;
            }
            set {
                this.includingweightsField = value;
            }
        }
        
        public string removableweights {
            get {
                return this.removableweightsField;
            }
            set {
                this.removableweightsField = value;
            }
        }
        
        public string adjustabledumbbell {
            get {
                return this.adjustabledumbbellField;
            }
            set {
                this.adjustabledumbbellField = value;
            }
        }
        
        public string dumbbellmaterial {
            get {
                return this.dumbbellmaterialField;
            }
            set {
                this.dumbbellmaterialField = value;
            }
        }
        
        public string shoemodel {
            get {
                return this.shoemodelField;
            }
            set {
                this.shoemodelField = value;
            }
        }
        
        public string includingtrainingcomputer {
            get {
                return this.includingtrainingcomputerField;
            }
            set {
                this.includingtrainingcomputerField = value;
            }
        }
        
        public string beltsize {
            get {
                return this.beltsizeField;
            }
            set {
                this.beltsizeField = value;
            }
        }
        
        public string typeoftennisbag {
            get {
                return this.typeoftennisbagField;
            }
            set {
                this.typeoftennisbagField = value;
            }
        }
        
        /// <summary>
        /// numberofspacesforrackets and numberofspacesforaccessories are separate counts stored as
        /// text. Neither is summed with numberofrackets or checked against it.
        /// </summary>
        public string numberofspacesforrackets {
            get {
                return this.numberofspacesforracketsField;
            }
            set {
                this.numberofspacesforracketsField = value;
            }
        }
        
        public string numberofspacesforaccessories {
            get {
                return this.numberofspacesforaccessoriesField;
            }
            set {
                this.numberofspacesforaccessoriesField = value;
            }
        }
        
        public string numberofrackets {
            get {
                return this.numberofracketsField;
            }
            set {
                this.numberofracketsField = value;
            }
        }
        
        /// <summary>
        /// The name states grams, but a setter accepts any text. Converting "250" with int.Parse
        /// gives 250, and comparisons on the raw string are lexical, so "90" sorts after "250".
        /// </summary>
        public string weightperpieceingrams {
            get {
                return this.weightperpieceingramsField;
            }
            set {
                this.weightperpieceingramsField = value;
            }
        }
        
        public string kindofdress {
            get {
                return this.kindofdressField;
            }
            set {
                this.kindofdressField = value;
            }
        }
        
        public string qualitybat {
            get {
                return this.qualitybatField;
            }
            set {
                this.qualitybatField = value;
            }
        }
        
        public string authorityqualitymark {
            get {
                return this.authorityqualitymarkField;
            }
            set {
                this.authorityqualitymarkField = value;
            }
        }
        
        public string typeofdollhouseproduct {
            get {
                return this.typeofdollhouseproductField;
            }
            set {
                this.typeofdollhouseproductField = value;
            }
        }
        
        public string carriersystem {
            get {
                return this.carriersystemField;
            }
            set {
                this.carriersystemField = value;
            }
        }
        
        public string profilewidth {
            get {
                return this.profilewidthField;
            }
            set {
                this.profilewidthField = value;
            }
        }
        
        public string modeldress {
            get {
                return this.modeldressField;
            }
            set {
                this.modeldressField = value;
            }
        }
        
        public string speciallook {
            get {
                return this.speciallookField;
            }
            set {
                this.speciallookField = value;
            }
        }
        
        /// <summary>
        /// Held as text. Summing or comparing goal counts requires a numeric parse first, because
        /// "10" is less than "9" under ordinal string comparison.
        /// </summary>
        public string numberofgoals {
            get {
                return this.numberofgoalsField;
            }
            set {
                this.numberofgoalsField = value;
            }
        }
        
        public string materialnet {
            get {
                return this.materialnetField;
            }
            set {
                this.materialnetField = value;
            }
        }
        
        public string typeofgoal {
            get {
                return this.typeofgoalField;
            }
            set {
                this.typeofgoalField = value;
            }
        }
        
        public string moveable {
            get {
                return this.moveableField;
            }
            set {
                this.moveableField = value;
            }
        }
        
        public string interchangeablenet {
            get {
                return this.interchangeablenetField;
            }
            set {
                this.interchangeablenetField = value;
            }
        }
        
        public string materialcap {
            get {
                return this.materialcapField;
            }
            set {
                this.materialcapField = value;
            }
        }
        
        /// <summary>
        /// Colour values are free text. The class keeps no list of allowed colours and does not
        /// normalize case, so "Black" and "black" are stored as two different values.
        /// </summary>
        public string watchstrapcolour {
            get {
                return this.watchstrapcolourField;
            }
            set {
                this.watchstrapcolourField = value;
            }
        }
        
        public string materialofwatchstrap {
            get {
                return this.materialofwatchstrapField;
            }
            set {
                this.materialofwatchstrapField = value;
            }
        }
        
        public string watchclosuretype {
            get {
                return this.watchclosuretypeField;
            }
            set {
                this.watchclosuretypeField = value;
            }
        }
        
        public string dialcolour {
            get {
                return this.dialcolourField;
            }
            set {
                this.dialcolourField = value;
            }
        }
        
        public string watchcasecolor {
            get {
                return this.watchcasecolorField;
            }
            set {
                this.watchcasecolorField = value;
            }
        }
        
        public string adjustablewatchband {
            get {
                return this.adjustablewatchbandField;
            }
            set {
                this.adjustablewatchbandField = value;
            }
        }
        
        /// <summary>
        /// A diameter stored without a unit or numeric type. The text a feed supplies, for example
        /// "42", is returned exactly as it was set.
        /// </summary>
        public string diameterwatchcasing {
            get {
                return this.diameterwatchcasingField;
            }
            set {
                this.diameterwatchcasingField = value;
            }
        }
        
        public string materialclockworkglass {
            get {
                return this.materialclockworkglassField;
            }
            set {
                this.materialclockworkglassField = value;
            }
        }
        
        public string materialofwatchcasing {
            get {
                return this.materialofwatchcasingField;
            }
            set {
                this.materialofwatchcasingField = value;
            }
        }
        
        public string shapeofwatchcasing {
            get {
                return this.shapeofwatchcasingField;
            }
            set {
                this.shapeofwatchcasingField = value;
            }
        }
        
        /// <summary>
        /// Text only. Any rating format the feed uses, with or without a unit, is stored unchanged
        /// and never compared against a scale.
        /// </summary>
        public string waterresistancewatch {
            get {
                return this.waterresistancewatchField;
            }
            set {
                this.waterresistancewatchField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim. Nothing ties this value to typeofwatch or optionsforwatches, which are
        /// set and read on their own.
        /// </summary>
        public string clockwork {
            get {
                return this.clockworkField;
            }
            set {
                this.clockworkField = value;
            }
        }
        
        public string typeofwatch {
            get {
                return this.typeofwatchField;
            }
            set {
                this.typeofwatchField = value;
            }
        }
        
        public string optionsforwatches {
            get {
                return this.optionsforwatchesField;
            }
            set {
                this.optionsforwatchesField = value;
            }
        }
        
        public string lengthwatchcasing {
            get {
                return this.lengthwatchcasingField;
            }
            set {
                this.lengthwatchcasingField = value;
            }
        }
        
        public string wiredbra {
            get {
                return this.wiredbraField;
            }
            set {
                this.wiredbraField = value;
            }
        }
        
        public string suitableforprosthesis {
            get {
                return this.suitableforprosthesisField;
            }
            set {
                this.suitableforprosthesisField = value;
            }
        }
        
        public string paddedbra {
            get {
                return this.paddedbraField;
            }
            set {
                this.paddedbraField = value;
            }
        }
        
        public string typeofbikinitop {
            get {
                return this.typeofbikinitopField;
            }
            set {
                this.typeofbikinitopField = value;
            }
        }
        
        /// <summary>
        /// shapewear and shapewearlevel are separate elements. Filling the level does not imply or
        /// require a value here.
        /// </summary>
        public string shapewear {
            get {
                return this.shapewearField;
            }
            set {
                this.shapewearField = value;
            }
        }
        
        public string lengthoflegging {
            get {
                return this.lengthofleggingField;
            }
            set {
                this.lengthofleggingField = value;
            }
        }
        
        public string optionsforleggings {
            get {
                return this.optionsforleggingsField;
            }
            set {
                this.optionsforleggingsField = value;
            }
        }
        
        public string shapewearlevel {
            get {
                return this.shapewearlevelField;
            }
            set {
                this.shapewearlevelField = value;
            }
        }
        
        public string kindoflegging {
            get {
                return this.kindofleggingField;
            }
            set {
                this.kindofleggingField = value;
            }
        }
        
        public string typeofbikinibottom {
            get {
                return this.typeofbikinibottomField;
            }
            set {
                this.typeofbikinibottomField = value;
            }
        }
        
        public string materialsportskirt {
            get {
                return this.materialsportskirtField;
            }
            set {
                this.materialsportskirtField = value;
            }
        }
        
        /// <summary>
        /// Independent of maximumspeed. A reader that wants either one must check both properties,
        /// since each maps to its own element.
        /// </summary>
        public string maxspeed {
            get {
                return this.maxspeedField;
            }
            set {
                this.maxspeedField = value;
            }
        }
        
        public string griptype {
            get {
                return this.griptypeField;
            }
            set {
                this.griptypeField = value;
            }
        }
        
        public string typeofswimsuit {
            get {
                return this.typeofswimsuitField;
            }
            set {
                this.typeofswimsuitField = value;
            }
        }
        
        public string typegrindingjob {
            get {
                return this.typegrindingjobField;
            }
            set {
                this.typegrindingjobField = value;
            }
        }
        
        public string includingwaterlessvalve {
            get {
                return this.includingwaterlessvalveField;
            }
            set {
                this.includingwaterlessvalveField = value;
            }
        }
        
        public string suitablefortypeofsurface {
            get {
                return this.suitablefortypeofsurfaceField;
            }
            set {
                this.suitablefortypeofsurfaceField = value;
            }
        }
        
        /// <summary>
        /// Kept as text even though it reads like a flag. An absent element leaves null, so "not
        /// present" and "not approved" are distinguishable only by that null.
        /// </summary>
        public string itfapproved {
            get {
                return this.itfapprovedField;
            }
            set {
                this.itfapprovedField = value;
            }
        }
        
        public string officialballfor {
            get {
                return this.officialballforField;
            }
            set {
                this.officialballforField = value;
            }
        }
        
        /// <summary>
        /// tennisballtype, officialballfor and itfapproved are three free-text values. None of them
        /// is checked against the others.
        /// </summary>
        public string tennisballtype {
            get {
                return this.tennisballtypeField;
            }
            set {
                this.tennisballtypeField = value;
            }
        }
        
        public string highvisibilitycoating {
            get {
                return this.highvisibilitycoatingField;
            }
            set {
                this.highvisibilitycoatingField = value;
            }
        }
        
        public string typeofvisor {
            get {
                return this.typeofvisorField;
            }
            set {
                this.typeofvisorField = value;
            }
        }
        
        public string includingprotectivebox {
            get {
                return this.includingprotectiveboxField;
            }
            set {
                this.includingprotectiveboxField = value;
            }
        }
        
        public string materialgoggleslens {
            get {
                return this.materialgoggleslensField;
            }
            set {
                this.materialgoggleslensField = value;
            }
        }
        
        public string materialleotard {
            get {
                return this.materialleotardField;
            }
            set {
                this.materialleotardField = value;
            }
        }
        
        public string typeofgolfbag {
            get {
                return this.typeofgolfbagField;
            }
            set {
                this.typeofgolfbagField = value;
            }
        }
        
        /// <summary>
        /// A duration stored as text, so no unit is enforced. TimeSpan or numeric conversion is
        /// left to callers and fails on values such as "" or unit-suffixed text.
        /// </summary>
        public string batterylife {
            get {
                return this.batterylifeField;
            }
            set {
                this.batterylifeField = value;
            }
        }
        
        public string typeoflining {
            get {
                return this.typeofliningField;
            }
            set {
                this.typeofliningField = value;
            }
        }
        
        public string kindofgps {
            get {
                return this.kindofgpsField;
            }
            set {
                this.kindofgpsField = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true makes a null value write an element marked xsi:nil="true" instead of
        /// leaving it out. Reading that element back yields null, and an empty element yields "".
        /// Form=Unqualified writes the element with no namespace, so a reader expecting it in a
        /// namespace will not match it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string ballsize {
            get {
                return this.ballsizeField;
            }
            set {
                this.ballsizeField = value;
            }
        }
        
        /// <summary>
        /// Same settings as ballsize. Null is written as an explicit nil element, the element is
        /// unqualified, and a nil element on input sets the value back to null rather than to "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string headsize {
            get {
                return this.headsizeField;
            }
            set {
                this.headsizeField = value;
            }
        }
        
        /// <summary>
        /// Text only. A value like "90" is stored as given, without knowing whether it counts
        /// minutes or anything else.
        /// </summary>
        public string runningtime {
            get {
                return this.runningtimeField;
            }
            set {
                this.runningtimeField = value;
            }
        }
        
        /// <summary>
        /// Free text that may hold several names in one string. The class never splits it on any
        /// separator.
        /// </summary>
        public string knowngames {
            get {
                return this.knowngamesField;
            }
            set {
                this.knowngamesField = value;
            }
        }
        
        public string gameseries {
            get {
                return this.gameseriesField;
            }
            set {
                this.gameseriesField = value;
            }
        }
        
        /// <summary>
        /// The year is compared as text unless parsed first. Under ordinal comparison "999" sorts
        /// after "2000" because '9' is greater than '2', so sort on int.Parse results instead.
        /// </summary>
        public string yearofpublication {
            get {
                return this.yearofpublicationField;
            }
            set {
                this.yearofpublicationField = value;
            }
        }
        
        public string typeoftires {
            get {
                return this.typeoftiresField;
            }
            set {
                this.typeoftiresField = value;
            }
        }
        
        public string withpushrod {
            get {
                return this.withpushrodField;
            }
            set {
                this.withpushrodField = value;
            }
        }
        
        public string dollhouseaccessories {
            get {
                return this.dollhouseaccessoriesField;
            }
            set {
                this.dollhouseaccessoriesField = value;
            }
        }
        
        public string dollaccessories {
            get {
                return this.dollaccessoriesField;
            }
            set {
                this.dollaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// The element must be spelled exactly as this property name. An input element with a
        /// different spelling is treated as unknown and leaves this value null.
        /// </summary>
        public string clayweigthsinglepot {
            get {
                return this.clayweigthsinglepotField;
            }
            set {
                this.clayweigthsinglepotField = value;
            }
        }
        
        public string kindofactivitycentre {
            get {
                return this.kindofactivitycentreField;
            }
            set {
                this.kindofactivitycentreField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim. Any flag-like text is kept as a string and never interpreted.
        /// </summary>
        public string radiographic {
            get {
                return this.radiographicField;
            }
            set {
                this.radiographicField = value;
            }
        }
        
        public string typetoyvehicle {
            get {
                return this.typetoyvehicleField;
            }
            set {
                this.typetoyvehicleField = value;
            }
        }
        
        public string suitableforracetrack {
            get {
                return this.suitableforracetrackField;
            }
            set {
                this.suitableforracetrackField = value;
            }
        }
        
        public string mechanical {
            get {
                return this.mechanicalField;
            }
            set {
                this.mechanicalField = value;
            }
        }
        
        /// <summary>
        /// A scale such as "1:18" is kept as one string, so the ratio is not split or reduced.
        /// Characters like &amp; or &lt; are escaped by the serializer on write and restored on
        /// read.
        /// </summary>
        public string scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
        
        public string typeofswingseat {
            get {
                return this.typeofswingseatField;
            }
            set {
                this.typeofswingseatField = value;
            }
        }
        
        public string typeofblock {
            get {
                return this.typeofblockField;
            }
            set {
                this.typeofblockField = value;
            }
        }
        
        public string multifunctional {
            get {
                return this.multifunctionalField;
            }
            set {
                this.multifunctionalField = value;
            }
        }
        
        public string typeofdrawingboard {
            get {
                return this.typeofdrawingboardField;
            }
            set {
                this.typeofdrawingboardField = value;
            }
        }
        
        public string typeofsled {
            get {
                return this.typeofsledField;
            }
            set {
                this.typeofsledField = value;
            }
        }
        
        public string wayofbuilding {
            get {
                return this.wayofbuildingField;
            }
            set {
                this.wayofbuildingField = value;
            }
        }
        
        /// <summary>
        /// A single string that may hold a diameter, a length or both. The class does not separate
        /// them or check any unit.
        /// </summary>
        public string diameterlength {
            get {
                return this.diameterlengthField;
            }
            set {
                this.diameterlengthField = value;
            }
        }
        
        /// <summary>
        /// Text only. No depth unit or numeric range is enforced.
        /// </summary>
        public string depthbath {
            get {
                return this.depthbathField;
            }
            set {
                this.depthbathField = value;
            }
        }
        
        public string kindofswimmingpool {
            get {
                return this.kindofswimmingpoolField;
            }
            set {
                this.kindofswimmingpoolField = value;
            }
        }
        
        public string swimmingtarget {
            get {
                return this.swimmingtargetField;
            }
            set {
                this.swimmingtargetField = value;
            }
        }
        
        public string swimmingpooloptions {
            get {
                return this.swimmingpooloptionsField;
            }
            set {
                this.swimmingpooloptionsField = value;
            }
        }
        
        public string typepoolcleaner {
            get {
                return this.typepoolcleanerField;
            }
            set {
                this.typepoolcleanerField = value;
            }
        }
        
        public string kindofswimmingpoolfilter {
            get {
                return this.kindofswimmingpoolfilterField;
            }
            set {
                this.kindofswimmingpoolfilterField = value;
            }
        }
        
        public string typepoolpump {
            get {
                return this.typepoolpumpField;
            }
            set {
                this.typepoolpumpField = value;
            }
        }
        
        public string withtimer {
            get {
                return this.withtimerField;
            }
            set {
                this.withtimerField = value;
            }
        }
        
        public string kindofplaymat {
            get {
                return this.kindofplaymatField;
            }
            set {
                this.kindofplaymatField = value;
            }
        }
        
        public string modelkittheme {
            get {
                return this.modelkitthemeField;
            }
            set {
                this.modelkitthemeField = value;
            }
        }
        
        public string typeofwalkingcar {
            get {
                return this.typeofwalkingcarField;
            }
            set {
                this.typeofwalkingcarField = value;
            }
        }
        
        public string kindofmodellingclay {
            get {
                return this.kindofmodellingclayField;
            }
            set {
                this.kindofmodellingclayField = value;
            }
        }
        
        public string typeofgroundsheet {
            get {
                return this.typeofgroundsheetField;
            }
            set {
                this.typeofgroundsheetField = value;
            }
        }
        
        public string inflatableboatoptions {
            get {
                return this.inflatableboatoptionsField;
            }
            set {
                this.inflatableboatoptionsField = value;
            }
        }
        
        public string racetrackseries {
            // Text value with no link to suitableforracetrack or kindofracetrackpart. Each is read
            // from its own element.
            get {
                return this.racetrackseriesField;
            }
            set {
                this.racetrackseriesField = value;
            }
        }
        
        /// <summary>
        /// A count of parts held as a string. int.TryParse("120", out n) gives 120, and a missing
        /// element gives null, which TryParse rejects by returning false.
        /// </summary>
        public string numberoftrackparts {
            get {
                return this.numberoftrackpartsField;
            }
            set {
                this.numberoftrackpartsField = value;
            }
        }
        
        public string kindofracetrackpart {
            get {
                return this.kindofracetrackpartField;
            }
            set {
                this.kindofracetrackpartField = value;
            }
        }
        
        /// <summary>
        /// Independent of lengthtrack. Both can hold different text on the same record because
        /// nothing syncs them.
        /// </summary>
        public string tracklength {
            get {
                return this.tracklengthField;
            }
            set {
                this.tracklengthField = value;
            }
        }
        
        public string figurine {
            get {
                return this.figurineField;
            }
            set {
                this.figurineField = value;
            }
        }
        
        public string suitableforindoor {
            get {
                return this.suitableforindoorField;
            }
            set {
                this.suitableforindoorField = value;
            }
        }
        
        public string slideoptions {
            get {
                return this.slideoptionsField;
            }
            set {
                this.slideoptionsField = value;
            }
        }
        
        public string slidelength {
            get {
                return this.slidelengthField;
            }
            set {
                this.slidelengthField = value;
            }
        }
        
        public string kindofplayset {
            get {
                return this.kindofplaysetField;
            }
            set {
                this.kindofplaysetField = value;
            }
        }
        
        /// <summary>
        /// Separate from maxspeed. Each reflects only its own element in the input XML.
        /// </summary>
        public string maximumspeed {
            get {
                return this.maximumspeedField;
            }
            set {
                this.maximumspeedField = value;
            }
        }
        
        public string dollsclothing {
            get {
                return this.dollsclothingField;
            }
            set {
                this.dollsclothingField = value;
            }
        }
        
        public string themefordollclothes {
            get {
                return this.themefordollclothesField;
            }
            set {
                this.themefordollclothesField = value;
            }
        }
        
        public string kindofdollclothing {
            get {
                return this.kindofdollclothingField;
            }
            set {
                this.kindofdollclothingField = value;
            }
        }
        
        /// <summary>
        /// Free text. Several brand names in one value are not split into a list.
        /// </summary>
        public string tractorbrands {
            get {
                return this.tractorbrandsField;
            }
            set {
                this.tractorbrandsField = value;
            }
        }
        
        public string pedalvehicleoptions {
            get {
                return this.pedalvehicleoptionsField;
            }
            set {
                this.pedalvehicleoptionsField = value;
            }
        }
        
        public string dronecamera {
            get {
                return this.dronecameraField;
            }
            set {
                this.dronecameraField = value;
            }
        }
        
        /// <summary>
        /// Held as text with no unit. Converting it is up to the caller, who also has to handle
        /// null when the element was absent.
        /// </summary>
        public string maximumreach {
            get {
                return this.maximumreachField;
            }
            set {
                this.maximumreachField = value;
            }
        }
        
        public string includingcontroller {
            get {
                return this.includingcontrollerField;
            }
            set {
                this.includingcontrollerField = value;
            }
        }
        
        public string batteryvehicleoptions {
            get {
                return this.batteryvehicleoptionsField;
            }
            set {
                this.batteryvehicleoptionsField = value;
            }
        }
        
        public string rubbertires {
            get {
                return this.rubbertiresField;
            }
            set {
                this.rubbertiresField = value;
            }
        }
        
        /// <summary>
        /// Paired in meaning with tracklength but stored apart. Setting this property does not
        /// touch tracklength.
        /// </summary>
        public string lengthtrack {
            get {
                return this.lengthtrackField;
            }
            set {
                this.lengthtrackField = value;
            }
        }
        
        /// <summary>
        /// The element name go-kartoptions contains a hyphen, which a C# identifier cannot hold, so
        /// the attribute supplies the real XML name. The property can be renamed freely, but
        /// changing the string breaks reading of existing XML. Form=Unqualified writes the element
        /// without a namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("go-kartoptions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gokartoptions {
            get {
                return this.gokartoptionsField;
            }
            set {
                this.gokartoptionsField = value;
            }
        }
        
        /// <summary>
        /// Maps the hyphenated element typeofgo-kart to this property. Without the attribute, the
        /// serializer would look for typeofgokart and leave the value null for input that uses the
        /// hyphen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofgo-kart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgokart {
            get {
                return this.typeofgokartField;
            }
            set {
                this.typeofgokartField = value;
            }
        }
        
        public string includingbottom {
            get {
                return this.includingbottomField;
            }
            set {
                this.includingbottomField = value;
            }
        }
        
        /// <summary>
        /// One of several with-prefixed values below, each stored as independent text. Combinations
        /// such as a slide with no swing are not checked.
        /// </summary>
        public string withslide {
            get {
                return this.withslideField;
            }
            set {
                this.withslideField = value;
            }
        }
        
        public string withfurniture {
            get {
                return this.withfurnitureField;
            }
            set {
                this.withfurnitureField = value;
            }
        }
        
        public string withsandbox {
            get {
                return this.withsandboxField;
            }
            set {
                this.withsandboxField = value;
            }
        }
        
        public string kindofplayhouse {
            get {
                return this.kindofplayhouseField;
            }
            set {
                this.kindofplayhouseField = value;
            }
        }
        
        public string withswing {
            get {
                return this.withswingField;
            }
            set {
                this.withswingField = value;
            }
        }
        
        public string withdoorbell {
            get {
                return this.withdoorbellField;
            }
            set {
                this.withdoorbellField = value;
            }
        }
        
        public string withkitchen {
            get {
                return this.withkitchenField;
            }
            set {
                this.withkitchenField = value;
            }
        }
        
        public string withclimbingwall {
            get {
                return this.withclimbingwallField;
            }
            set {
                this.withclimbingwallField = value;
            }
        }
        
        public string withveranda {
            get {
                return this.withverandaField;
            }
            set {
                this.withverandaField = value;
            }
        }
        
        /// <summary>
        /// The XML element is pre-assembled with a hyphen, and the string in the attribute must
        /// match the feed exactly. Only the property name is free to change. The element is written
        /// unqualified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre-assembled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string preassembled {
            get {
                return this.preassembledField;
            }
            set {
                this.preassembledField = value;
            }
        }
        
        /// <summary>
        /// Binds the element pre-treatmentwood to this property. Removing the attribute would
        /// change the element name to pretreatmentwood, and input that uses the hyphen would then
        /// be ignored on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre-treatmentwood", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pretreatmentwood {
            get {
                return this.pretreatmentwoodField;
            }
            set {
                this.pretreatmentwoodField = value;
            }
        }
        
        public string includingsunprotection {
            get {
                return this.includingsunprotectionField;
            }
            set {
                this.includingsunprotectionField = value;
            }
        }
        
        /// <summary>
        /// The element is pre-drilledparts. As with the other hyphenated names, no IsNullable is
        /// set, so a null value omits the element on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre-drilledparts", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string predrilledparts {
            get {
                return this.predrilledpartsField;
            }
            set {
                this.predrilledpartsField = value;
            }
        }
        
        public string typeofdrone {
            get {
                return this.typeofdroneField;
            }
            set {
                this.typeofdroneField = value;
            }
        }
        
        /// <summary>
        /// Stored and returned unchanged. Its text is not interpreted anywhere in this class.
        /// </summary>
        public string paddington {
            get {
                return this.paddingtonField;
            }
            set {
                this.paddingtonField = value;
            }
        }
        
        public string numberofplayelements {
            get {
                return this.numberofplayelementsField;
            }
            set {
                this.numberofplayelementsField = value;
            }
        }
        
        public string typeofplaytable {
            get {
                return this.typeofplaytableField;
            }
            set {
                this.typeofplaytableField = value;
            }
        }
        
        public string withwaterdrain {
            get {
                return this.withwaterdrainField;
            }
            set {
                this.withwaterdrainField = value;
            }
        }
        
        public string withwaterwheel {
            get {
                return this.withwaterwheelField;
            }
            set {
                this.withwaterwheelField = value;
            }
        }
        
        public string withwaterfountain {
            get {
                return this.withwaterfountainField;
            }
            set {
                this.withwaterfountainField = value;
            }
        }
        
        /// <summary>
        /// A size in text form. Comparing two sizes needs a numeric parse, since "300" is less than
        /// "40" under ordinal comparison.
        /// </summary>
        public string sizetrampoline {
            get {
                return this.sizetrampolineField;
            }
            set {
                this.sizetrampolineField = value;
            }
        }
        
        public string hoverboardoptions {
            get {
                return this.hoverboardoptionsField;
            }
            set {
                this.hoverboardoptionsField = value;
            }
        }
        
        /// <summary>
        /// A long element name used as is. The property name must match the element name exactly,
        /// character for character.
        /// </summary>
        public string typeofselfbalancingelectricvehicle {
            get {
                return this.typeofselfbalancingelectricvehicleField;
            }
            set {
                this.typeofselfbalancingelectricvehicleField = value;
            }
        }
        
        public string displaybatterystatus {
            get {
                return this.displaybatterystatusField;
            }
            set {
                this.displaybatterystatusField = value;
            }
        }
        
        public string typeofwalkietalkieuse {
            get {
                return this.typeofwalkietalkieuseField;
            }
            set {
                this.typeofwalkietalkieuseField = value;
            }
        }
        
        public string includingbabymonitor {
            get {
                return this.includingbabymonitorField;
            }
            set {
                this.includingbabymonitorField = value;
            }
        }
        
        public string dualchannelscanfunction {
            get {
                return this.dualchannelscanfunctionField;
            }
            set {
                this.dualchannelscanfunctionField = value;
            }
        }
        
        public string includingchannelscan {
            get {
                return this.includingchannelscanField;
            }
            set {
                this.includingchannelscanField = value;
            }
        }
        
        public string stopwatchfeature {
            get {
                return this.stopwatchfeatureField;
            }
            set {
                this.stopwatchfeatureField = value;
            }
        }
        
        /// <summary>
        /// typeofwalkietalkie and typeofwalkietalkieuse are separate elements with separate
        /// storage. Neither is derived from the other.
        /// </summary>
        public string typeofwalkietalkie {
            get {
                return this.typeofwalkietalkieField;
            }
            set {
                this.typeofwalkietalkieField = value;
            }
        }
        
        public string includingvox {
            get {
                return this.includingvoxField;
            }
            set {
                this.includingvoxField = value;
            }
        }
        
        public string typediary {
            get {
                return this.typediaryField;
            }
            set {
                this.typediaryField = value;
            }
        }
        
        public string closedonallsides {
            get {
                return this.closedonallsidesField;
            }
            set {
                this.closedonallsidesField = value;
            }
        }
        
        public string woodensticks {
            get {
                return this.woodensticksField;
            }
            set {
                this.woodensticksField = value;
            }
        }
        
        public string includingballboxballs {
            get {
                return this.includingballboxballsField;
            }
            set {
                this.includingballboxballsField = value;
            }
        }
        
        public string includingwindows {
            get {
                return this.includingwindowsField;
            }
            set {
                this.includingwindowsField = value;
            }
        }
        
        public string kindofplaytent {
            get {
                return this.kindofplaytentField;
            }
            set {
                this.kindofplaytentField = value;
            }
        }
        
        public string includingplaytunnel {
            get {
                return this.includingplaytunnelField;
            }
            set {
                this.includingplaytunnelField = value;
            }
        }
        
        /// <summary>
        /// Text with no unit. A missing element gives null and an empty one gives "", and both make
        /// int.Parse throw.
        /// </summary>
        public string maximumdistanceremotecontrol {
            get {
                return this.maximumdistanceremotecontrolField;
            }
            set {
                this.maximumdistanceremotecontrolField = value;
            }
        }
        
        public string kindofstamp {
            get {
                return this.kindofstampField;
            }
            set {
                this.kindofstampField = value;
            }
        }
        
        public string kindofclock {
            get {
                return this.kindofclockField;
            }
            set {
                this.kindofclockField = value;
            }
        }
        
        public string difficulty {
            get {
                return this.difficultyField;
            }
            set {
                this.difficultyField = value;
            }
        }
        
        /// <summary>
        /// A count held as text. Any numeric check has to parse it first, since the setter accepts
        /// values like "" or "many".
        /// </summary>
        public string numberofjets {
            get {
                return this.numberofjetsField;
            }
            set {
                this.numberofjetsField = value;
            }
        }
        
        public string clayset {
            get {
                return this.claysetField;
            }
            set {
                this.claysetField = value;
            }
        }
        
        public string typewheelcenter {
            get {
                return this.typewheelcenterField;
            }
            set {
                this.typewheelcenterField = value;
            }
        }
        
        /// <summary>
        /// A height stored as a string. Comparing it with pushrodheight, or with any height,
        /// requires parsing both values first.
        /// </summary>
        public string minimumsteeringwheelheight {
            get {
                return this.minimumsteeringwheelheightField;
            }
            set {
                this.minimumsteeringwheelheightField = value;
            }
        }
        
        public string scooteroptions {
            get {
                return this.scooteroptionsField;
            }
            set {
                this.scooteroptionsField = value;
            }
        }
        
        /// <summary>
        /// The name is used exactly as it stands for the XML element. Like the other yes/no-style
        /// values, it is text, not a bool.
        /// </summary>
        public string approvedbytherdw {
            get {
                return this.approvedbytherdwField;
            }
            set {
                this.approvedbytherdwField = value;
            }
        }
        
        public string kindofscooter {
            get {
                return this.kindofscooterField;
            }
            set {
                this.kindofscooterField = value;
            }
        }
        
        /// <summary>
        /// Separate from themecuddlytoys. The two names map to two elements, and a reader must
        /// check both to find a theme value.
        /// </summary>
        public string cuddlytoystheme {
            get {
                return this.cuddlytoysthemeField;
            }
            set {
                this.cuddlytoysthemeField = value;
            }
        }
        
        /// <summary>
        /// Read from its own element only. A value set here is not visible through cuddlytoystheme.
        /// </summary>
        public string themecuddlytoys {
            get {
                return this.themecuddlytoysField;
            }
            set {
                this.themecuddlytoysField = value;
            }
        }
        
        public string knifeshape {
            get {
                return this.knifeshapeField;
            }
            set {
                this.knifeshapeField = value;
            }
        }
        
        public string typeofstanleyknife {
            get {
                return this.typeofstanleyknifeField;
            }
            set {
                this.typeofstanleyknifeField = value;
            }
        }
        
        public string typemodeldecoration {
            get {
                return this.typemodeldecorationField;
            }
            set {
                this.typemodeldecorationField = value;
            }
        }
        
        public string growingchair {
            get {
                return this.growingchairField;
            }
            set {
                this.growingchairField = value;
            }
        }
        
        public string detachableorfixedtray {
            get {
                return this.detachableorfixedtrayField;
            }
            set {
                this.detachableorfixedtrayField = value;
            }
        }
        
        public string kindofdollfurniture {
            get {
                return this.kindofdollfurnitureField;
            }
            set {
                this.kindofdollfurnitureField = value;
            }
        }
        
        public string kindofironingbeads {
            get {
                return this.kindofironingbeadsField;
            }
            set {
                this.kindofironingbeadsField = value;
            }
        }
        
        public string typeofshapesorter {
            get {
                return this.typeofshapesorterField;
            }
            set {
                this.typeofshapesorterField = value;
            }
        }
        
        public string withplaymat {
            get {
                return this.withplaymatField;
            }
            set {
                this.withplaymatField = value;
            }
        }
        
        public string withballpit {
            get {
                return this.withballpitField;
            }
            set {
                this.withballpitField = value;
            }
        }
        
        public string babyprojectoroptions {
            get {
                return this.babyprojectoroptionsField;
            }
            set {
                this.babyprojectoroptionsField = value;
            }
        }
        
        /// <summary>
        /// Text with no unit. It is independent of withpushrod, so a height can be present while
        /// that flag is null, or the other way round.
        /// </summary>
        public string pushrodheight {
            get {
                return this.pushrodheightField;
            }
            set {
                this.pushrodheightField = value;
            }
        }
        
        /// <summary>
        /// Kept as free text. Nothing restricts it to a yes/no value or a capacity figure.
        /// </summary>
        public string storage {
            get {
                return this.storageField;
            }
            set {
                this.storageField = value;
            }
        }
        
        public string kindofdollcarriage {
            get {
                return this.kindofdollcarriageField;
            }
            set {
                this.kindofdollcarriageField = value;
            }
        }
        
        public string globeoptions {
            get {
                return this.globeoptionsField;
            }
            set {
                this.globeoptionsField = value;
            }
        }
        
        /// <summary>
        /// Last property of the class, following the same rules as the rest: no attribute, so null
        /// omits the element and "" writes an empty one, and the text is never converted to a bool.
        /// </summary>
        public string electricallypowered {
            get {
                return this.electricallypoweredField;
            }
            set {
                this.electricallypoweredField = value;
            }
        }
    }
}
