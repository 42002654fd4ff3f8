/*
 * Holds a product's catalogue attributes as plain text in a layout meant for XmlSerializer. The
 * serializer matches each XML child element to the public property of the same name, calls its
 * setter when reading and calls its getter when writing. Every member is a private string field
 * paired with a public property whose getter returns the field and whose setter stores the given
 * value unchanged. So there is no shared state, no validation and no required call order. Seven
 * properties carry an XmlElementAttribute that maps a hyphenated element name, which cannot be a
 * C# identifier, onto a property name without the hyphen. A missing element leaves its property
 * null, and a null property is left out of written XML.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko {
    using System.Xml.Serialization;

    public partial class productsProduct {
        
        /// <summary>
        /// Each backing field starts as null, since nothing here gives it an initial value, and
        /// afterwards holds whatever reference its setter last stored. XmlSerializer neither reads
        /// nor writes private fields, so every value reaches these fields through the matching
        /// public property below. Renaming or removing a property, not a field, is what changes the
        /// XML mapping.
        /// </summary>
        private string lengthslidingbarField;
        
        private string thermostaticField;
        
        private string lengthhoseField;
        
        private string squeegeetypeField;
        
        private string cutleryaccessoryField;
        
        private string tapasaccessoryField;
        
        private string includingringsField;
        
        private string materialcurtainField;
        
        private string kindofopenerField;
        
        private string wastebinaccessoryField;
        
        private string typeoficecreamaccessoryField;
        
        private string applicationcleaningagentField;
        
        /// <summary>
        /// Backs softclose, whose XML element is soft-close. The field and property names drop the
        /// hyphen because a C# identifier cannot contain one.
        /// </summary>
        private string softcloseField;

        private string typeofcapField;

        private string typeofashtrayField;

        private string drylengthField;

        private string typeofcoffeeaccessoryField;

        private string typeoftableField;

        private string contentsofsetField;

        private string maximumheightField;

        private string minimumheightField;

        private string optiontoenlargeField;

        private string includingdrawersField;

        private string formtablelegField;

        private string materialtableField;

        private string materialtablebaseField;

        private string capacityinmahField;

        private string clotheslinetypeField;

        private string dryingoptionsField;

        private string typeofkitchenrollholderField;

        private string withfoilholderField;

        private string inasetField;

        private string freezersafeField;

        private string microwavesafeField;

        private string bpafreeField;

        private string kindoffreshkeepingboxField;

        private string suitablefortypeoffoodField;

        private string windshieldoptionsField;

        private string windscreentypeField;

        private string typebathmatField;

        private string suitableforpapersizeField;

        private string suitablefornumberofringsField;

        private string foldertypeField;

        private string stationeryField;

        private string typeofpenField;

        private string typeofpencilField;

        private string typeofmarkerField;

        private string suitablefortheshowerField;

        private string worksonelectricityField;

        private string typeofcolandersieveField;

        private string typeofteaaccessoryField;

        private string typetowelField;

        private string designerField;

        private string typeoftrayField;

        private string editField;

        private string thicknesscuttingboardField;

        private string cuttingboardwidthField;

        private string cuttingboardlengthField;

        private string typeofofficesupplyField;

        private string typeofplanterflowerpotField;

        private string typeofdrinkingglassField;

        private string diametershowerheadField;

        private string switchingjettypehandshowerField;

        private string switchingjettypeheadshowerField;

        private string numberofspraypatternsshowerheadField;

        private string antislipmatapplicationField;

        private string preprintedField;

        private string typeofetiketField;

        private string whiteboardaccessoryField;

        private string typeofbakingmouldField;

        private string typeofbarbecueaccessoryField;

        private string kindofpatiofurniturecoverField;

        private string gardencovertypeField;

        private string ovensafeField;

        private string gardenchairtypeField;

        private string includingpillowsField;

        private string weedcontrolField;

        private string gardentabletypeField;

        private string parasoltypeField;

        private string includesparasolbaseField;

        private string diameterparasolpoleField;

        private string includingprotectioncoverField;

        private string kindofcoasterField;

        private string typeofpaperField;

        private string numberofsheetsField;

        private string recycledField;

        private string folderfilltypeField;

        private string fittedsheetwidthField;

        private string fittedsheetlengthField;

        private string typeofbarglassField;

        private string typeofbeerglassField;

        private string especiallyforbathroomField;

        private string typeofthumbtackField;

        private string lightsourceField;

        private string lightsourceshapeField;

        private string deskaccessoryField;

        private string powerinwattField;

        private string mattressthicknessField;

        private string deskorganizerField;

        private string typeofspotlightField;

        private string antiallergyField;

        private string typeofpepperandsaltmillField;

        private string bathroomtextilesField;

        private string fireprotectiontypeField;

        private string fireextinguishertypeField;

        private string fireratingField;

        private string withloosebottomField;

        private string typeofplaidField;

        private string typeofduvetField;

        private string doorbelltypeField;

        private string detectsField;

        private string typeofclimatcontrolField;

        private string wallassemblingField;

        private string onoffswitchField;

        private string runsautomaticallyField;

        private string automaticallyturnsonandoffField;

        private string integratedairqualitymeterField;

        private string dehumidificationField;

        private string cleaningtypeField;

        private string heatingfunctionField;

        private string fanshapeField;

        private string bladelessField;

        private string typeoffanField;

        private string lightsourceremovableField;

        private string typeofstoragecoverField;

        private string furnitureaccessorytypeField;

        private string amountofbottlesField;

        private string minimumscreensizelaptopField;

        private string typeoflaptopstandField;

        private string suitableasasidetableField;

        private string suitableforsittingField;

        private string includingstorageField;

        private string shapestoolField;

        private string typestoolField;

        private string typeoffurniturechassisField;

        private string numberofstepspersectionField;

        private string seatheightField;

        private string typeofpillowField;

        private string spraysurfaceField;

        private string learningthemeField;

        private string temperatureindicatorField;

        private string co2meterField;

        private string wirelessweathersensorField;

        private string hygrometerField;

        private string includesbarometerField;

        private string includesaraingaugeField;

        private string includesalarmfunctionField;

        private string includingshiftingmetersField;

        private string includinganemometerField;

        private string timedisplayField;

        private string displaymoonphaseField;

        private string weatherforecastField;

        private string frequencyField;

        private string typetissueholderField;

        private string rightorlefthandedField;

        private string coverforField;

        private string operationField;

        private string includingarmrestField;

        private string furniturefinishingField;

        private string adjustmentmechanismField;

        private string materialchassisField;

        private string materialseatField;

        private string adjustablebackrestField;

        private string paddedseatField;

        private string seatdepthField;

        private string typediningchairField;

        private string revolvingField;

        private string typeoffurnitureField;

        private string massagefunctionField;

        private string bathrobelengthField;

        private string typeofpestcontrolField;

        private string antistaticField;

        private string includinghammerloopField;

        private string includingkneepocketField;

        private string includingdringField;

        private string kindofoverallField;

        private string typeoftentField;

        private string lengthtentField;

        private string tentwidthField;

        private string tentheightField;

        private string headroomField;

        private string weigthtentField;

        private string numberoftemperaturesettingsField;

        private string drillsuitableformaterialField;

        private string drilldiameterField;

        private string lengthofdrillField;

        private string adjustableflameField;

        private string hosestoragetypeField;

        private string materialfillingField;

        private string suitableforbedtypeField;

        private string soundlevelField;

        private string cuttingwidthField;

        private string driveField;

        private string selfdrivingField;

        private string mulchfunctionField;

        private string suitableforbranchdiameterField;

        private string withturnableheadorbladeField;

        private string telescopicField;

        private string kindofleafblowerField;

        private string efficiencyField;

        private string integratedhosereelField;

        private string pressurecontrolfeatureField;

        private string regularityofuseField;

        private string tankcapacityField;

        private string typeofgasolinemotorField;

        private string beveragedispensertypeField;

        private string withtarefunctionField;

        private string typeofcoffeeteaglassField;

        private string suitablefortypeofcoffeeField;

        private string plantnameField;

        private string withnonslipbottomField;

        private string transparentcoverField;

        private string weightvacuumcleanerField;

        private string typeofdustcollectionField;

        private string vacuumcleanerbagorbaglessField;

        private string numberofseatsField;

        private string capacitycollectionreservoirField;

        private string automatedcordrewinderField;

        private string cordstoragespaceField;

        private string dustintakecarpetField;

        private string dustintakehardfloorsField;

        private string dustemissionsField;

        private string kindofvacuumcleanernozzleField;

        private string hepaairfilterField;

        private string rangevacuumcleanerField;

        private string maximumcapacityvacuumbagField;

        private string heightbarstoolField;

        private string withbackrestField;

        private string minimumseatheightField;

        private string answeringmachineField;

        private string handsfreecallsField;

        private string includingphotokeysField;

        private string adjustabletalkvolumeField;

        private string adjustableringtonevolumeField;

        private string interconnectingField;

        /// <summary>
        /// keysizeField ends the list of backing fields. A new attribute needs a field here plus a
        /// public property with both accessors. The property's name, not the field's, becomes the
        /// element name unless an XmlElementAttribute sets another.
        /// </summary>
        private string keysizeField;
        
        /// <summary>
        /// Passes the element text straight through in both directions. During deserialization the
        /// setter receives the content of a lengthslidingbar element, so
        /// &lt;lengthslidingbar&gt;60&lt;/lengthslidingbar&gt; leaves the string "60". A record
        /// without that element leaves the property null.
        /// </summary>
        public string lengthslidingbar {
            get {
                return this.lengthslidingbarField;
            }
            set {
                this.lengthslidingbarField = value;
            }
        }
        
        /// <summary>
        /// Typed as string, so any element text is accepted as it stands. With a bool type,
        /// XmlSerializer would accept only the XML Schema boolean forms true, false, 1 and 0 and
        /// would throw on any other text.
        /// </summary>
        public string thermostatic {
            get {
                return this.thermostaticField;
            }
            set {
                this.thermostaticField = value;
            }
        }
        
        /// <summary>
        /// With no XmlElementAttribute, the element name is the property name, matched
        /// case-sensitively. So lengthhose is read, while LengthHose or length-hose would be
        /// skipped as unknown elements and the property would stay null.
        /// </summary>
        public string lengthhose {
            get {
                return this.lengthhoseField;
            }
            set {
                this.lengthhoseField = value;
            }
        }
        
        /// <summary>
        /// When writing, a null value produces no element at all, whereas an empty string produces
        /// an empty squeegeetype element. Unset and blank therefore look different in the output.
        /// </summary>
        public string squeegeetype {
            get {
                return this.squeegeetypeField;
            }
            set {
                this.squeegeetypeField = value;
            }
        }
        
        /// <summary>
        /// The setter does no trimming or case folding. Two values that differ only in letter case
        /// or spacing stay distinct strings, and any comparison that should ignore such differences
        /// has to normalise them first.
        /// </summary>
        public string cutleryaccessory {
            get {
                return this.cutleryaccessoryField;
            }
            set {
                this.cutleryaccessoryField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored reference, so repeated reads give the same string
        /// instance. Strings are immutable, so no caller can alter the stored value except by
        /// calling the setter.
        /// </summary>
        public string tapasaccessory {
            get {
                return this.tapasaccessoryField;
            }
            set {
                this.tapasaccessoryField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer needs both a public getter and a public setter for a non-collection
        /// property. Dropping either accessor here would silently stop includingrings from being
        /// read or written, without any error.
        /// </summary>
        public string includingrings {
            get {
                return this.includingringsField;
            }
            set {
                this.includingringsField = value;
            }
        }
        
        /// <summary>
        /// No list of allowed values is checked, so any spelling found in the input is stored and
        /// written back unchanged.
        /// </summary>
        public string materialcurtain {
            get {
                return this.materialcurtainField;
            }
            set {
                this.materialcurtainField = value;
            }
        }
        
        /// <summary>
        /// Values live on the instance. Two references to the same productsProduct share them, so a
        /// change made through one reference shows through every other.
        /// </summary>
        public string kindofopener {
            get {
                return this.kindofopenerField;
            }
            set {
                this.kindofopenerField = value;
            }
        }
        
        /// <summary>
        /// Assigning null clears the value, and the next serialization then omits the
        /// wastebinaccessory element entirely.
        /// </summary>
        public string wastebinaccessory {
            get {
                return this.wastebinaccessoryField;
            }
            set {
                this.wastebinaccessoryField = value;
            }
        }
        
        public string typeoficecreamaccessory {
            get {
                return this.typeoficecreamaccessoryField;
            }
            set {
                this.typeoficecreamaccessoryField = value;
            }
        }
        
        /// <summary>
        /// The getter has no side effects and cannot fail. It returns null for a product whose
        /// record did not carry this element.
        /// </summary>
        public string applicationcleaningagent {
            get {
                return this.applicationcleaningagentField;
            }
            set {
                this.applicationcleaningagentField = value;
            }
        }
        
        /// <summary>
        /// The input element is soft-close, which cannot be a C# name, so this attribute binds it
        /// to the property. Without it the serializer would look for softclose, treat a soft-close
        /// element as unknown and leave the property null. Form Unqualified puts the element in no
        /// namespace, so it is matched and written without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("soft-close", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string softclose {
            get {
                return this.softcloseField;
            }
            set {
                this.softcloseField = value;
            }
        }

        public string typeofcap {
            get {
                return this.typeofcapField;
            }
            set {
                this.typeofcapField = value;
            }
        }

        public string typeofashtray {
            get {
                return this.typeofashtrayField;
            }
            set {
                this.typeofashtrayField = value;
            }
        }

        /// <summary>
        /// A length held as text keeps any unit or decimal separator the source used, so "3.5" and
        /// "3,5" stay distinct strings. A numeric property type would instead make deserialization
        /// throw on text that is not a plain XML Schema number.
        /// </summary>
        public string drylength {
            get {
                return this.drylengthField;
            }
            set {
                this.drylengthField = value;
            }
        }

        public string typeofcoffeeaccessory {
            get {
                return this.typeofcoffeeaccessoryField;
            }
            set {
                this.typeofcoffeeaccessoryField = value;
            }
        }

        public string typeoftable {
            get {
                return this.typeoftableField;
            }
            set {
                this.typeoftableField = value;
            }
        }

        /// <summary>
        /// One element yields one string. The property does no splitting on commas or other
        /// separators, so a list written inside the text stays a single value.
        /// </summary>
        public string contentsofset {
            get {
                return this.contentsofsetField;
            }
            set {
                this.contentsofsetField = value;
            }
        }

        /// <summary>
        /// Independent of minimumheight below. Nothing checks that the maximum is not below the
        /// minimum, and either one may be null while the other is set.
        /// </summary>
        public string maximumheight {
            get {
                return this.maximumheightField;
            }
            set {
                this.maximumheightField = value;
            }
        }

        /// <summary>
        /// As strings, "90" sorts after "120" in an ordinal comparison, because '9' is greater than
        /// '1'. Comparing this value with maximumheight therefore gives the right order only after
        /// both are parsed as numbers.
        /// </summary>
        public string minimumheight {
            get {
                return this.minimumheightField;
            }
            set {
                this.minimumheightField = value;
            }
        }

        public string optiontoenlarge {
            get {
                return this.optiontoenlargeField;
            }
            set {
                this.optiontoenlargeField = value;
            }
        }

        public string includingdrawers {
            get {
                return this.includingdrawersField;
            }
            set {
                this.includingdrawersField = value;
            }
        }

        public string formtableleg {
            get {
                return this.formtablelegField;
            }
            set {
                this.formtablelegField = value;
            }
        }

        public string materialtable {
            get {
                return this.materialtableField;
            }
            set {
                this.materialtableField = value;
            }
        }

        /// <summary>
        /// Separate from materialtable. The two materials sit in unrelated strings, and setting one
        /// never touches the other.
        /// </summary>
        public string materialtablebase {
            get {
                return this.materialtablebaseField;
            }
            set {
                this.materialtablebaseField = value;
            }
        }

        /// <summary>
        /// The stored text is whatever the element held, with or without a unit. A caller needing a
        /// number must strip any unit and parse the text, handling null and empty values first.
        /// </summary>
        public string capacityinmah {
            get {
                return this.capacityinmahField;
            }
            set {
                this.capacityinmahField = value;
            }
        }

        public string clotheslinetype {
            get {
                return this.clotheslinetypeField;
            }
            set {
                this.clotheslinetypeField = value;
            }
        }

        public string dryingoptions {
            get {
                return this.dryingoptionsField;
            }
            set {
                this.dryingoptionsField = value;
            }
        }

        public string typeofkitchenrollholder {
            get {
                return this.typeofkitchenrollholderField;
            }
            set {
                this.typeofkitchenrollholderField = value;
            }
        }

        /// <summary>
        /// An empty withfoilholder element gives the empty string rather than null. A check for a
        /// missing value should test for both.
        /// </summary>
        public string withfoilholder {
            get {
                return this.withfoilholderField;
            }
            set {
                this.withfoilholderField = value;
            }
        }

        public string inaset {
            get {
                return this.inasetField;
            }
            set {
                this.inasetField = value;
            }
        }

        /// <summary>
        /// freezersafe, microwavesafe and ovensafe are three unrelated strings. A value in one
        /// implies nothing about the other two, and each is written only when it is not null.
        /// </summary>
        public string freezersafe {
            get {
                return this.freezersafeField;
            }
            set {
                this.freezersafeField = value;
            }
        }

        public string microwavesafe {
            get {
                return this.microwavesafeField;
            }
            set {
                this.microwavesafeField = value;
            }
        }

        /// <summary>
        /// Binds the bpa-free element to bpafree. Element names are case-sensitive, so BPA-free or
        /// bpa_free in the input would not match and the property would stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bpa-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bpafree {
            get {
                return this.bpafreeField;
            }
            set {
                this.bpafreeField = value;
            }
        }

        public string kindoffreshkeepingbox {
            get {
                return this.kindoffreshkeepingboxField;
            }
            set {
                this.kindoffreshkeepingboxField = value;
            }
        }

        public string suitablefortypeoffood {
            get {
                return this.suitablefortypeoffoodField;
            }
            set {
                this.suitablefortypeoffoodField = value;
            }
        }

        public string windshieldoptions {
            get {
                return this.windshieldoptionsField;
            }
            set {
                this.windshieldoptionsField = value;
            }
        }

        /// <summary>
        /// windshieldoptions and windscreentype are separate elements with separate storage, so a
        /// record may fill either, both or neither.
        /// </summary>
        public string windscreentype {
            get {
                return this.windscreentypeField;
            }
            set {
                this.windscreentypeField = value;
            }
        }

        public string typebathmat {
            get {
                return this.typebathmatField;
            }
            set {
                this.typebathmatField = value;
            }
        }

        /// <summary>
        /// The size name is stored exactly as given, with no conversion to dimensions.
        /// </summary>
        public string suitableforpapersize {
            get {
                return this.suitableforpapersizeField;
            }
            set {
                this.suitableforpapersizeField = value;
            }
        }

        /// <summary>
        /// A count held as text. The property accepts non-numeric input, so a numeric read needs
        /// int.TryParse or similar and a rule for values that fail to parse.
        /// </summary>
        public string suitablefornumberofrings {
            get {
                return this.suitablefornumberofringsField;
            }
            set {
                this.suitablefornumberofringsField = value;
            }
        }

        public string foldertype {
            get {
                return this.foldertypeField;
            }
            set {
                this.foldertypeField = value;
            }
        }

        public string stationery {
            get {
                return this.stationeryField;
            }
            set {
                this.stationeryField = value;
            }
        }

        /// <summary>
        /// typeofpen, typeofpencil and typeofmarker are parallel, independent strings, and one
        /// product may fill any subset of them.
        /// </summary>
        public string typeofpen {
            get {
                return this.typeofpenField;
            }
            set {
                this.typeofpenField = value;
            }
        }

        public string typeofpencil {
            get {
                return this.typeofpencilField;
            }
            set {
                this.typeofpencilField = value;
            }
        }

        public string typeofmarker {
            get {
                return this.typeofmarkerField;
            }
            set {
                this.typeofmarkerField = value;
            }
        }

        public string suitablefortheshower {
            get {
                return this.suitablefortheshowerField;
            }
            set {
                this.suitablefortheshowerField = value;
            }
        }

        public string worksonelectricity {
            get {
                return this.worksonelectricityField;
            }
            set {
                this.worksonelectricityField = value;
            }
        }

        public string typeofcolandersieve {
            get {
                return this.typeofcolandersieveField;
            }
            set {
                this.typeofcolandersieveField = value;
            }
        }

        public string typeofteaaccessory {
            get {
                return this.typeofteaaccessoryField;
            }
            set {
                this.typeofteaaccessoryField = value;
            }
        }

        public string typetowel {
            get {
                return this.typetowelField;
            }
            set {
                this.typetowelField = value;
            }
        }

        /// <summary>
        /// Free text. The serializer escapes characters such as &amp; and &lt; when writing and
        /// unescapes them when reading, so the stored string always holds the plain, unescaped
        /// text.
        /// </summary>
        public string designer {
            get {
                return this.designerField;
            }
            set {
                this.designerField = value;
            }
        }

        public string typeoftray {
            get {
                return this.typeoftrayField;
            }
            set {
                this.typeoftrayField = value;
            }
        }

        /// <summary>
        /// Like every property here, reading or writing edit only gets or stores the string and
        /// starts no other action.
        /// </summary>
        public string edit {
            get {
                return this.editField;
            }
            set {
                this.editField = value;
            }
        }

        /// <summary>
        /// thicknesscuttingboard, cuttingboardwidth and cuttingboardlength are three independent
        /// strings with no shared unit or cross-check. The measure comes first in this name and
        /// last in the other two, and every name must be matched exactly.
        /// </summary>
        public string thicknesscuttingboard {
            get {
                return this.thicknesscuttingboardField;
            }
            set {
                this.thicknesscuttingboardField = value;
            }
        }

        public string cuttingboardwidth {
            get {
                return this.cuttingboardwidthField;
            }
            set {
                this.cuttingboardwidthField = value;
            }
        }

        public string cuttingboardlength {
            get {
                return this.cuttingboardlengthField;
            }
            set {
                this.cuttingboardlengthField = value;
            }
        }

        public string typeofofficesupply {
            get {
                return this.typeofofficesupplyField;
            }
            set {
                this.typeofofficesupplyField = value;
            }
        }

        public string typeofplanterflowerpot {
            get {
                return this.typeofplanterflowerpotField;
            }
            set {
                this.typeofplanterflowerpotField = value;
            }
        }

        public string typeofdrinkingglass {
            get {
                return this.typeofdrinkingglassField;
            }
            set {
                this.typeofdrinkingglassField = value;
            }
        }

        /// <summary>
        /// A diameter as text with no separate unit. Two products giving the same diameter in
        /// different units hold strings that do not compare equal.
        /// </summary>
        public string diametershowerhead {
            get {
                return this.diametershowerheadField;
            }
            set {
                this.diametershowerheadField = value;
            }
        }

        /// <summary>
        /// The hand and head variants are separate properties. A value set on one is never copied
        /// to the other.
        /// </summary>
        public string switchingjettypehandshower {
            get {
                return this.switchingjettypehandshowerField;
            }
            set {
                this.switchingjettypehandshowerField = value;
            }
        }

        public string switchingjettypeheadshower {
            get {
                return this.switchingjettypeheadshowerField;
            }
            set {
                this.switchingjettypeheadshowerField = value;
            }
        }

        /// <summary>
        /// A count stored as text, so "5" and "05" are different strings even though both parse to
        /// the same number.
        /// </summary>
        public string numberofspraypatternsshowerhead {
            get {
                return this.numberofspraypatternsshowerheadField;
            }
            set {
                this.numberofspraypatternsshowerheadField = value;
            }
        }

        /// <summary>
        /// Only the first hyphen is part of the element name: anti-slipmatapplication matches,
        /// while anti-slip-mat-application would be skipped as an unknown element. The spaces
        /// around = in this attribute have no effect on the mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-slipmatapplication", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antislipmatapplication {
            get {
                return this.antislipmatapplicationField;
            }
            set {
                this.antislipmatapplicationField = value;
            }
        }

        public string preprinted {
            get {
                return this.preprintedField;
            }
            set {
                this.preprintedField = value;
            }
        }

        public string typeofetiket {
            get {
                return this.typeofetiketField;
            }
            set {
                this.typeofetiketField = value;
            }
        }

        public string whiteboardaccessory {
            get {
                return this.whiteboardaccessoryField;
            }
            set {
                this.whiteboardaccessoryField = value;
            }
        }

        public string typeofbakingmould {
            get {
                return this.typeofbakingmouldField;
            }
            set {
                this.typeofbakingmouldField = value;
            }
        }

        public string typeofbarbecueaccessory {
            get {
                return this.typeofbarbecueaccessoryField;
            }
            set {
                this.typeofbarbecueaccessoryField = value;
            }
        }

        public string kindofpatiofurniturecover {
            get {
                return this.kindofpatiofurniturecoverField;
            }
            set {
                this.kindofpatiofurniturecoverField = value;
            }
        }

        /// <summary>
        /// kindofpatiofurniturecover and gardencovertype are distinct elements. Neither value is
        /// ever derived from the other.
        /// </summary>
        public string gardencovertype {
            get {
                return this.gardencovertypeField;
            }
            set {
                this.gardencovertypeField = value;
            }
        }

        public string ovensafe {
            get {
                return this.ovensafeField;
            }
            set {
                this.ovensafeField = value;
            }
        }

        public string gardenchairtype {
            get {
                return this.gardenchairtypeField;
            }
            set {
                this.gardenchairtypeField = value;
            }
        }

        public string includingpillows {
            get {
                return this.includingpillowsField;
            }
            set {
                this.includingpillowsField = value;
            }
        }

        public string weedcontrol {
            get {
                return this.weedcontrolField;
            }
            set {
                this.weedcontrolField = value;
            }
        }

        public string gardentabletype {
            get {
                return this.gardentabletypeField;
            }
            set {
                this.gardentabletypeField = value;
            }
        }

        public string parasoltype {
            get {
                return this.parasoltypeField;
            }
            set {
                this.parasoltypeField = value;
            }
        }

        /// <summary>
        /// includesparasolbase uses the prefix includes while includingprotectioncover uses
        /// including. Element names must match exactly, so the prefix has to stay as written, and
        /// the same holds for includesbarometer next to includingshiftingmeters.
        /// </summary>
        public string includesparasolbase {
            get {
                return this.includesparasolbaseField;
            }
            set {
                this.includesparasolbaseField = value;
            }
        }

        public string diameterparasolpole {
            get {
                return this.diameterparasolpoleField;
            }
            set {
                this.diameterparasolpoleField = value;
            }
        }

        public string includingprotectioncover {
            get {
                return this.includingprotectioncoverField;
            }
            set {
                this.includingprotectioncoverField = value;
            }
        }

        public string kindofcoaster {
            get {
                return this.kindofcoasterField;
            }
            set {
                this.kindofcoasterField = value;
            }
        }

        public string typeofpaper {
            get {
                return this.typeofpaperField;
            }
            set {
                this.typeofpaperField = value;
            }
        }

        /// <summary>
        /// The sheet count is text. Summing or comparing counts across products means parsing each
        /// value and deciding what to do when parsing fails, because a number is not guaranteed.
        /// </summary>
        public string numberofsheets {
            get {
                return this.numberofsheetsField;
            }
            set {
                this.numberofsheetsField = value;
            }
        }

        public string recycled {
            get {
                return this.recycledField;
            }
            set {
                this.recycledField = value;
            }
        }

        public string folderfilltype {
            get {
                return this.folderfilltypeField;
            }
            set {
                this.folderfilltypeField = value;
            }
        }

        /// <summary>
        /// fittedsheetwidth and fittedsheetlength are independent. Nothing requires both to be
        /// present or to use the same unit.
        /// </summary>
        public string fittedsheetwidth {
            get {
                return this.fittedsheetwidthField;
            }
            set {
                this.fittedsheetwidthField = value;
            }
        }

        public string fittedsheetlength {
            get {
                return this.fittedsheetlengthField;
            }
            set {
                this.fittedsheetlengthField = value;
            }
        }

        public string typeofbarglass {
            get {
                return this.typeofbarglassField;
            }
            set {
                this.typeofbarglassField = value;
            }
        }

        public string typeofbeerglass {
            get {
                return this.typeofbeerglassField;
            }
            set {
                this.typeofbeerglassField = value;
            }
        }

        public string especiallyforbathroom {
            get {
                return this.especiallyforbathroomField;
            }
            set {
                this.especiallyforbathroomField = value;
            }
        }

        public string typeofthumbtack {
            get {
                return this.typeofthumbtackField;
            }
            set {
                this.typeofthumbtackField = value;
            }
        }

        /// <summary>
        /// lightsource, lightsourceshape and lightsourceremovable, declared further down, share a
        /// prefix only. Each is stored and serialized on its own.
        /// </summary>
        public string lightsource {
            get {
                return this.lightsourceField;
            }
            set {
                this.lightsourceField = value;
            }
        }

        public string lightsourceshape {
            get {
                return this.lightsourceshapeField;
            }
            set {
                this.lightsourceshapeField = value;
            }
        }

        public string deskaccessory {
            get {
                return this.deskaccessoryField;
            }
            set {
                this.deskaccessoryField = value;
            }
        }

        /// <summary>
        /// Power held as text, so "1500" here is a string. A numeric total or comparison needs
        /// parsing with a fixed culture, so that separators are read the same way on every machine.
        /// </summary>
        public string powerinwatt {
            get {
                return this.powerinwattField;
            }
            set {
                this.powerinwattField = value;
            }
        }

        public string mattressthickness {
            get {
                return this.mattressthicknessField;
            }
            set {
                this.mattressthicknessField = value;
            }
        }

        public string deskorganizer {
            get {
                return this.deskorganizerField;
            }
            set {
                this.deskorganizerField = value;
            }
        }

        public string typeofspotlight {
            get {
                return this.typeofspotlightField;
            }
            set {
                this.typeofspotlightField = value;
            }
        }

        /// <summary>
        /// Binds the anti-allergy element. The attribute sets no IsNullable, so a null value is
        /// still left out when writing, rather than written as an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-allergy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiallergy {
            get {
                return this.antiallergyField;
            }
            set {
                this.antiallergyField = value;
            }
        }

        public string typeofpepperandsaltmill {
            get {
                return this.typeofpepperandsaltmillField;
            }
            set {
                this.typeofpepperandsaltmillField = value;
            }
        }

        public string bathroomtextiles {
            get {
                return this.bathroomtextilesField;
            }
            set {
                this.bathroomtextilesField = value;
            }
        }

        /// <summary>
        /// fireprotectiontype, fireextinguishertype and firerating are unrelated strings. No rule
        /// ties a rating to a type.
        /// </summary>
        public string fireprotectiontype {
            get {
                return this.fireprotectiontypeField;
            }
            set {
                this.fireprotectiontypeField = value;
            }
        }

        public string fireextinguishertype {
            get {
                return this.fireextinguishertypeField;
            }
            set {
                this.fireextinguishertypeField = value;
            }
        }

        public string firerating {
            get {
                return this.fireratingField;
            }
            set {
                this.fireratingField = value;
            }
        }

        public string withloosebottom {
            get {
                return this.withloosebottomField;
            }
            set {
                this.withloosebottomField = value;
            }
        }

        public string typeofplaid {
            get {
                return this.typeofplaidField;
            }
            set {
                this.typeofplaidField = value;
            }
        }

        public string typeofduvet {
            get {
                return this.typeofduvetField;
            }
            set {
                this.typeofduvetField = value;
            }
        }

        public string doorbelltype {
            get {
                return this.doorbelltypeField;
            }
            set {
                this.doorbelltypeField = value;
            }
        }

        public string detects {
            get {
                return this.detectsField;
            }
            set {
                this.detectsField = value;
            }
        }

        public string typeofclimatcontrol {
            get {
                return this.typeofclimatcontrolField;
            }
            set {
                this.typeofclimatcontrolField = value;
            }
        }

        public string wallassembling {
            get {
                return this.wallassemblingField;
            }
            set {
                this.wallassemblingField = value;
            }
        }

        /// <summary>
        /// Binds on-offswitch, where the hyphen sits between on and off. onoff-switch or
        /// on-off-switch in the input would not match, and the property would stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("on-offswitch", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string onoffswitch {
            get {
                return this.onoffswitchField;
            }
            set {
                this.onoffswitchField = value;
            }
        }

        /// <summary>
        /// runsautomatically and automaticallyturnsonandoff are distinct elements. Their values are
        /// not reconciled and may disagree.
        /// </summary>
        public string runsautomatically {
            get {
                return this.runsautomaticallyField;
            }
            set {
                this.runsautomaticallyField = value;
            }
        }

        public string automaticallyturnsonandoff {
            get {
                return this.automaticallyturnsonandoffField;
            }
            set {
                this.automaticallyturnsonandoffField = value;
            }
        }

        public string integratedairqualitymeter {
            get {
                return this.integratedairqualitymeterField;
            }
            set {
                this.integratedairqualitymeterField = value;
            }
        }

        public string dehumidification {
            get {
                return this.dehumidificationField;
            }
            set {
                this.dehumidificationField = value;
            }
        }

        public string cleaningtype {
            get {
                return this.cleaningtypeField;
            }
            set {
                this.cleaningtypeField = value;
            }
        }

        public string heatingfunction {
            get {
                return this.heatingfunctionField;
            }
            set {
                this.heatingfunctionField = value;
            }
        }

        public string fanshape {
            get {
                return this.fanshapeField;
            }
            set {
                this.fanshapeField = value;
            }
        }

        public string bladeless {
            get {
                return this.bladelessField;
            }
            set {
                this.bladelessField = value;
            }
        }

        public string typeoffan {
            get {
                return this.typeoffanField;
            }
            set {
                this.typeoffanField = value;
            }
        }

        public string lightsourceremovable {
            get {
                return this.lightsourceremovableField;
            }
            set {
                this.lightsourceremovableField = value;
            }
        }

        public string typeofstoragecover {
            get {
                return this.typeofstoragecoverField;
            }
            set {
                this.typeofstoragecoverField = value;
            }
        }

        public string furnitureaccessorytype {
            get {
                return this.furnitureaccessorytypeField;
            }
            set {
                this.furnitureaccessorytypeField = value;
            }
        }

        /// <summary>
        /// A count as text. An empty element yields "", on which int.Parse throws, so a caller
        /// needs TryParse or a null-and-empty check first.
        /// </summary>
        public string amountofbottles {
            get {
                return this.amountofbottlesField;
            }
            set {
                this.amountofbottlesField = value;
            }
        }

        /// <summary>
        /// A minimum stored as text, with no matching maximum property. Comparing it with a screen
        /// size requires parsing both sides.
        /// </summary>
        public string minimumscreensizelaptop {
            get {
                return this.minimumscreensizelaptopField;
            }
            set {
                this.minimumscreensizelaptopField = value;
            }
        }

        public string typeoflaptopstand {
            get {
                return this.typeoflaptopstandField;
            }
            set {
                this.typeoflaptopstandField = value;
            }
        }

        public string suitableasasidetable {
            get {
                return this.suitableasasidetableField;
            }
            set {
                this.suitableasasidetableField = value;
            }
        }

        public string suitableforsitting {
            get {
                return this.suitableforsittingField;
            }
            set {
                this.suitableforsittingField = value;
            }
        }

        public string includingstorage {
            get {
                return this.includingstorageField;
            }
            set {
                this.includingstorageField = value;
            }
        }

        /// <summary>
        /// shapestool and typestool put the word type or shape first and the object last, unlike
        /// the typeof prefix used elsewhere. Each element name must be kept exactly as spelled.
        /// </summary>
        public string shapestool {
            get {
                return this.shapestoolField;
            }
            set {
                this.shapestoolField = value;
            }
        }

        public string typestool {
            get {
                return this.typestoolField;
            }
            set {
                this.typestoolField = value;
            }
        }

        public string typeoffurniturechassis {
            get {
                return this.typeoffurniturechassisField;
            }
            set {
                this.typeoffurniturechassisField = value;
            }
        }

        public string numberofstepspersection {
            get {
                return this.numberofstepspersectionField;
            }
            set {
                this.numberofstepspersectionField = value;
            }
        }

        /// <summary>
        /// seatheight, minimumseatheight and heightbarstool, declared later, are three separate
        /// strings. None is filled from another, so a record carrying only one leaves the other two
        /// null.
        /// </summary>
        public string seatheight {
            get {
                return this.seatheightField;
            }
            set {
                this.seatheightField = value;
            }
        }

        public string typeofpillow {
            get {
                return this.typeofpillowField;
            }
            set {
                this.typeofpillowField = value;
            }
        }

        public string spraysurface {
            get {
                return this.spraysurfaceField;
            }
            set {
                this.spraysurfaceField = value;
            }
        }

        public string learningtheme {
            get {
                return this.learningthemeField;
            }
            set {
                this.learningthemeField = value;
            }
        }

        public string temperatureindicator {
            get {
                return this.temperatureindicatorField;
            }
            set {
                this.temperatureindicatorField = value;
            }
        }

        /// <summary>
        /// The digit in co2meter is legal both in a C# identifier and in an XML element name, so
        /// unlike the hyphenated names it needs no XmlElementAttribute.
        /// </summary>
        public string co2meter {
            get {
                return this.co2meterField;
            }
            set {
                this.co2meterField = value;
            }
        }

        public string wirelessweathersensor {
            get {
                return this.wirelessweathersensorField;
            }
            set {
                this.wirelessweathersensorField = value;
            }
        }

        public string hygrometer {
            get {
                return this.hygrometerField;
            }
            set {
                this.hygrometerField = value;
            }
        }

        public string includesbarometer {
            get {
                return this.includesbarometerField;
            }
            set {
                this.includesbarometerField = value;
            }
        }

        public string includesaraingauge {
            get {
                return this.includesaraingaugeField;
            }
            set {
                this.includesaraingaugeField = value;
            }
        }

        public string includesalarmfunction {
            get {
                return this.includesalarmfunctionField;
            }
            set {
                this.includesalarmfunctionField = value;
            }
        }

        public string includingshiftingmeters {
            get {
                return this.includingshiftingmetersField;
            }
            set {
                this.includingshiftingmetersField = value;
            }
        }

        public string includinganemometer {
            get {
                return this.includinganemometerField;
            }
            set {
                this.includinganemometerField = value;
            }
        }

        public string timedisplay {
            get {
                return this.timedisplayField;
            }
            set {
                this.timedisplayField = value;
            }
        }

        public string displaymoonphase {
            get {
                return this.displaymoonphaseField;
            }
            set {
                this.displaymoonphaseField = value;
            }
        }

        public string weatherforecast {
            get {
                return this.weatherforecastField;
            }
            set {
                this.weatherforecastField = value;
            }
        }

        public string frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }

        public string typetissueholder {
            get {
                return this.typetissueholderField;
            }
            set {
                this.typetissueholderField = value;
            }
        }

        public string rightorlefthanded {
            get {
                return this.rightorlefthandedField;
            }
            set {
                this.rightorlefthandedField = value;
            }
        }

        public string coverfor {
            get {
                return this.coverforField;
            }
            set {
                this.coverforField = value;
            }
        }

        /// <summary>
        /// A plain stored string. Getting or setting it runs no logic and calls nothing else.
        /// </summary>
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }

        public string includingarmrest {
            get {
                return this.includingarmrestField;
            }
            set {
                this.includingarmrestField = value;
            }
        }

        public string furniturefinishing {
            get {
                return this.furniturefinishingField;
            }
            set {
                this.furniturefinishingField = value;
            }
        }

        public string adjustmentmechanism {
            get {
                return this.adjustmentmechanismField;
            }
            set {
                this.adjustmentmechanismField = value;
            }
        }

        public string materialchassis {
            get {
                return this.materialchassisField;
            }
            set {
                this.materialchassisField = value;
            }
        }

        public string materialseat {
            get {
                return this.materialseatField;
            }
            set {
                this.materialseatField = value;
            }
        }

        public string adjustablebackrest {
            get {
                return this.adjustablebackrestField;
            }
            set {
                this.adjustablebackrestField = value;
            }
        }

        public string paddedseat {
            get {
                return this.paddedseatField;
            }
            set {
                this.paddedseatField = value;
            }
        }

        public string seatdepth {
            get {
                return this.seatdepthField;
            }
            set {
                this.seatdepthField = value;
            }
        }

        public string typediningchair {
            get {
                return this.typediningchairField;
            }
            set {
                this.typediningchairField = value;
            }
        }

        public string revolving {
            get {
                return this.revolvingField;
            }
            set {
                this.revolvingField = value;
            }
        }

        public string typeoffurniture {
            get {
                return this.typeoffurnitureField;
            }
            set {
                this.typeoffurnitureField = value;
            }
        }

        public string massagefunction {
            get {
                return this.massagefunctionField;
            }
            set {
                this.massagefunctionField = value;
            }
        }

        public string bathrobelength {
            get {
                return this.bathrobelengthField;
            }
            set {
                this.bathrobelengthField = value;
            }
        }

        public string typeofpestcontrol {
            get {
                return this.typeofpestcontrolField;
            }
            set {
                this.typeofpestcontrolField = value;
            }
        }

        /// <summary>
        /// No XmlElementAttribute is set, so the element name is antistatic without a hyphen. An
        /// anti-static element would not be read into this property.
        /// </summary>
        public string antistatic {
            get {
                return this.antistaticField;
            }
            set {
                this.antistaticField = value;
            }
        }

        public string includinghammerloop {
            get {
                return this.includinghammerloopField;
            }
            set {
                this.includinghammerloopField = value;
            }
        }

        public string includingkneepocket {
            get {
                return this.includingkneepocketField;
            }
            set {
                this.includingkneepocketField = value;
            }
        }

        /// <summary>
        /// Binds includingd-ring, where the hyphen falls after the d. including-dring or
        /// including-d-ring in the input would not reach this property, and it would stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("includingd-ring", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdring {
            get {
                return this.includingdringField;
            }
            set {
                this.includingdringField = value;
            }
        }

        public string kindofoverall {
            get {
                return this.kindofoverallField;
            }
            set {
                this.kindofoverallField = value;
            }
        }

        public string typeoftent {
            get {
                return this.typeoftentField;
            }
            set {
                this.typeoftentField = value;
            }
        }

        /// <summary>
        /// lengthtent puts the measure first, while tentwidth and tentheight put tent first. All
        /// three, together with headroom and weigthtent below, are independent strings, and nothing
        /// checks headroom against tentheight.
        /// </summary>
        public string lengthtent {
            get {
                return this.lengthtentField;
            }
            set {
                this.lengthtentField = value;
            }
        }

        public string tentwidth {
            get {
                return this.tentwidthField;
            }
            set {
                this.tentwidthField = value;
            }
        }

        public string tentheight {
            get {
                return this.tentheightField;
            }
            set {
                this.tentheightField = value;
            }
        }

        public string headroom {
            get {
                return this.headroomField;
            }
            set {
                this.headroomField = value;
            }
        }

        public string weigthtent {
            get {
                return this.weigthtentField;
            }
            set {
                this.weigthtentField = value;
            }
        }

        public string numberoftemperaturesettings {
            get {
                return this.numberoftemperaturesettingsField;
            }
            set {
                this.numberoftemperaturesettingsField = value;
            }
        }

        public string drillsuitableformaterial {
            get {
                return this.drillsuitableformaterialField;
            }
            set {
                this.drillsuitableformaterialField = value;
            }
        }

        /// <summary>
        /// drilldiameter and lengthofdrill are independent text values. A numeric read of either
        /// must handle null, empty and non-numeric text.
        /// </summary>
        public string drilldiameter {
            get {
                return this.drilldiameterField;
            }
            set {
                this.drilldiameterField = value;
            }
        }

        public string lengthofdrill {
            get {
                return this.lengthofdrillField;
            }
            set {
                this.lengthofdrillField = value;
            }
        }

        public string adjustableflame {
            get {
                return this.adjustableflameField;
            }
            set {
                this.adjustableflameField = value;
            }
        }

        public string hosestoragetype {
            get {
                return this.hosestoragetypeField;
            }
            set {
                this.hosestoragetypeField = value;
            }
        }

        public string materialfilling {
            get {
                return this.materialfillingField;
            }
            set {
                this.materialfillingField = value;
            }
        }

        public string suitableforbedtype {
            get {
                return this.suitableforbedtypeField;
            }
            set {
                this.suitableforbedtypeField = value;
            }
        }

        public string soundlevel {
            get {
                return this.soundlevelField;
            }
            set {
                this.soundlevelField = value;
            }
        }

        public string cuttingwidth {
            get {
                return this.cuttingwidthField;
            }
            set {
                this.cuttingwidthField = value;
            }
        }

        public string drive {
            get {
                return this.driveField;
            }
            set {
                this.driveField = value;
            }
        }

        public string selfdriving {
            get {
                return this.selfdrivingField;
            }
            set {
                this.selfdrivingField = value;
            }
        }

        public string mulchfunction {
            get {
                return this.mulchfunctionField;
            }
            set {
                this.mulchfunctionField = value;
            }
        }

        public string suitableforbranchdiameter {
            get {
                return this.suitableforbranchdiameterField;
            }
            set {
                this.suitableforbranchdiameterField = value;
            }
        }

        public string withturnableheadorblade {
            get {
                return this.withturnableheadorbladeField;
            }
            set {
                this.withturnableheadorbladeField = value;
            }
        }

        public string telescopic {
            get {
                return this.telescopicField;
            }
            set {
                this.telescopicField = value;
            }
        }

        public string kindofleafblower {
            get {
                return this.kindofleafblowerField;
            }
            set {
                this.kindofleafblowerField = value;
            }
        }

        public string efficiency {
            get {
                return this.efficiencyField;
            }
            set {
                this.efficiencyField = value;
            }
        }

        public string integratedhosereel {
            get {
                return this.integratedhosereelField;
            }
            set {
                this.integratedhosereelField = value;
            }
        }

        public string pressurecontrolfeature {
            get {
                return this.pressurecontrolfeatureField;
            }
            set {
                this.pressurecontrolfeatureField = value;
            }
        }

        public string regularityofuse {
            get {
                return this.regularityofuseField;
            }
            set {
                this.regularityofuseField = value;
            }
        }

        /// <summary>
        /// Capacity as text, so the culture used for parsing decides the number. double.Parse with
        /// the invariant culture reads "1,5" as 15, because its default number style allows a comma
        /// as thousands separator, while a culture with comma decimals reads it as 1.5.
        /// </summary>
        public string tankcapacity {
            get {
                return this.tankcapacityField;
            }
            set {
                this.tankcapacityField = value;
            }
        }

        public string typeofgasolinemotor {
            get {
                return this.typeofgasolinemotorField;
            }
            set {
                this.typeofgasolinemotorField = value;
            }
        }

        public string beveragedispensertype {
            get {
                return this.beveragedispensertypeField;
            }
            set {
                this.beveragedispensertypeField = value;
            }
        }

        public string withtarefunction {
            get {
                return this.withtarefunctionField;
            }
            set {
                this.withtarefunctionField = value;
            }
        }

        public string typeofcoffeeteaglass {
            get {
                return this.typeofcoffeeteaglassField;
            }
            set {
                this.typeofcoffeeteaglassField = value;
            }
        }

        public string suitablefortypeofcoffee {
            get {
                return this.suitablefortypeofcoffeeField;
            }
            set {
                this.suitablefortypeofcoffeeField = value;
            }
        }

        /// <summary>
        /// Free text, escaped on writing and unescaped on reading like designer. With default
        /// writer settings, a character outside the XML character range makes writing fail with an
        /// exception.
        /// </summary>
        public string plantname {
            get {
                return this.plantnameField;
            }
            set {
                this.plantnameField = value;
            }
        }

        /// <summary>
        /// Binds withnon-slipbottom, with the hyphen inside non-slip only. The hyphen-free name
        /// that the property would get by default is not what this mapping reads or writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("withnon-slipbottom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withnonslipbottom {
            get {
                return this.withnonslipbottomField;
            }
            set {
                this.withnonslipbottomField = value;
            }
        }

        public string transparentcover {
            get {
                return this.transparentcoverField;
            }
            set {
                this.transparentcoverField = value;
            }
        }

        public string weightvacuumcleaner {
            get {
                return this.weightvacuumcleanerField;
            }
            set {
                this.weightvacuumcleanerField = value;
            }
        }

        public string typeofdustcollection {
            get {
                return this.typeofdustcollectionField;
            }
            set {
                this.typeofdustcollectionField = value;
            }
        }

        /// <summary>
        /// typeofdustcollection and vacuumcleanerbagorbagless are stored separately and never
        /// reconciled, so the two may describe the product differently.
        /// </summary>
        public string vacuumcleanerbagorbagless {
            get {
                return this.vacuumcleanerbagorbaglessField;
            }
            set {
                this.vacuumcleanerbagorbaglessField = value;
            }
        }

        public string numberofseats {
            get {
                return this.numberofseatsField;
            }
            set {
                this.numberofseatsField = value;
            }
        }

        public string capacitycollectionreservoir {
            get {
                return this.capacitycollectionreservoirField;
            }
            set {
                this.capacitycollectionreservoirField = value;
            }
        }

        public string automatedcordrewinder {
            get {
                return this.automatedcordrewinderField;
            }
            set {
                this.automatedcordrewinderField = value;
            }
        }

        public string cordstoragespace {
            get {
                return this.cordstoragespaceField;
            }
            set {
                this.cordstoragespaceField = value;
            }
        }

        /// <summary>
        /// dustintakecarpet and dustintakehardfloors are two independent values. Nothing requires
        /// both to be present or in the same format.
        /// </summary>
        public string dustintakecarpet {
            get {
                return this.dustintakecarpetField;
            }
            set {
                this.dustintakecarpetField = value;
            }
        }

        public string dustintakehardfloors {
            get {
                return this.dustintakehardfloorsField;
            }
            set {
                this.dustintakehardfloorsField = value;
            }
        }

        public string dustemissions {
            get {
                return this.dustemissionsField;
            }
            set {
                this.dustemissionsField = value;
            }
        }

        public string kindofvacuumcleanernozzle {
            get {
                return this.kindofvacuumcleanernozzleField;
            }
            set {
                this.kindofvacuumcleanernozzleField = value;
            }
        }

        public string hepaairfilter {
            get {
                return this.hepaairfilterField;
            }
            set {
                this.hepaairfilterField = value;
            }
        }

        public string rangevacuumcleaner {
            get {
                return this.rangevacuumcleanerField;
            }
            set {
                this.rangevacuumcleanerField = value;
            }
        }

        public string maximumcapacityvacuumbag {
            get {
                return this.maximumcapacityvacuumbagField;
            }
            set {
                this.maximumcapacityvacuumbagField = value;
            }
        }

        public string heightbarstool {
            get {
                return this.heightbarstoolField;
            }
            set {
                this.heightbarstoolField = value;
            }
        }

        /// <summary>
        /// withbackrest and adjustablebackrest are separate strings, so a record may set one
        /// without the other.
        /// </summary>
        public string withbackrest {
            get {
                return this.withbackrestField;
            }
            set {
                this.withbackrestField = value;
            }
        }

        public string minimumseatheight {
            get {
                return this.minimumseatheightField;
            }
            set {
                this.minimumseatheightField = value;
            }
        }

        public string answeringmachine {
            get {
                return this.answeringmachineField;
            }
            set {
                this.answeringmachineField = value;
            }
        }

        public string handsfreecalls {
            get {
                return this.handsfreecallsField;
            }
            set {
                this.handsfreecallsField = value;
            }
        }

        public string includingphotokeys {
            get {
                return this.includingphotokeysField;
            }
            set {
                this.includingphotokeysField = value;
            }
        }

        /// <summary>
        /// adjustabletalkvolume and adjustableringtonevolume are separate elements with separate
        /// storage. Neither value affects the other.
        /// </summary>
        public string adjustabletalkvolume {
            get {
                return this.adjustabletalkvolumeField;
            }
            set {
                this.adjustabletalkvolumeField = value;
            }
        }

        public string adjustableringtonevolume {
            get {
                return this.adjustableringtonevolumeField;
            }
            set {
                this.adjustableringtonevolumeField = value;
            }
        }

        public string interconnecting {
            get {
                return this.interconnectingField;
            }
            set {
                this.interconnectingField = value;
            }
        }

        /// <summary>
        /// Returns the stored text or null. The serializer fills it only from an element named
        /// keysize, and any caller may also set it directly before writing.
        /// </summary>
        public string keysize {
            get {
                return this.keysizeField;
            }
            set {
                this.keysizeField = value;
            }
        }
    }
}
