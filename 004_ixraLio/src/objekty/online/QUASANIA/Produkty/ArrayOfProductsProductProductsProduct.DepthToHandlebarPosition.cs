/*
 * Carries one product's extra attributes as plain text so that XmlSerializer can fill them from
 * XML and write them back to XML. Each private field backs one public string property, and the
 * property's get and set only return or store that field, with no conversion, check or side
 * effect. Deserialization calls the setters and serialization calls the getters, so nothing here
 * needs its calls in any order. Each property's XmlElement attribute maps it to an unqualified
 * child element named after the property, except for three properties whose names contain hyphens.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// This backing field and every field after it starts as null and stays null unless the
        /// serializer finds the matching element or some code calls the property setter. The
        /// serializer reaches the fields only through the public properties, so renaming a field
        /// changes no XML, but renaming a property does.
        /// </summary>
        private string depthField;
        
        /// <summary>
        /// Flag-like attributes such as this one are kept as raw text rather than bool. The XML can
        /// hold any wording, and it round-trips unchanged without ever failing to parse.
        /// </summary>
        private string watertightField;
        
        private string insidedepthField;
        
        private string insidewidthField;
        
        private string includeswallbracketField;
        
        private string typeofsneakersField;
        
        private string includingsensorField;
        
        private string colourlightField;
        
        private string withlampshadeField;
        
        private string numberofcolorslightField;
        
        private string shapewearField;
        
        private string lengthofleggingField;
        
        private string optionsforleggingsField;
        
        private string shapewearlevelField;
        
        private string kindofleggingField;
        
        private string adjustablebottomheightField;
        
        private string openingmechanismField;
        
        private string includingchangingtableField;
        
        private string seatheightField;
        
        private string waterresistantField;
        
        private string insolesneakerField;
        
        private string liningsneakerField;
        
        private string includesdrawersField;
        
        private string typeofduvetField;
        
        private string numberofplayelementsField;
        
        private string withplaymatField;
        
        private string withballpitField;
        
        private string kindofglovesField;
        
        private string typeofshapesorterField;
        
        private string uvprotectionField;
        
        private string wiredbraField;
        
        private string suitableforprosthesisField;
        
        private string paddedbraField;
        
        private string typeofbikinitopField;
        
        private string typeofbikinibottomField;
        
        private string bathrobelengthField;
        
        private string maximumloadcapacityField;
        
        private string withpushrodField;
        
        private string kindofbabyroomaccessoryField;
        
        private string cabinettypeField;
        
        private string includingstorageField;
        
        private string typeoffurniturechassisField;
        
        private string furniturefinishingField;
        
        private string materialchassisField;
        
        private string seatdepthField;
        
        private string numberofseatsField;
        
        private string positioncornersofaField;
        
        private string withsleepfunctionField;
        
        private string seatingcomfortField;
        
        private string typeofsofaField;
        
        private string kindofpantsField;
        
        private string typeofswimsuitField;
        
        private string includinglampField;
        
        private string babyprojectoroptionsField;
        
        private string suitablefortypeofdollField;
        
        private string kindofdollField;
        
        private string typeofuseField;
        
        private string insulatingField;
        
        private string microwavesafeField;
        
        private string antidripField;
        
        private string typeofthermosflaskField;
        
        private string doublewalledField;
        
        private string trouserlengthField;
        
        private string typeofdeskField;
        
        private string cameraField;
        
        private string glovessizeField;
        
        private string touchscreentipField;
        
        private string suitablefortypeofseasonField;
        
        private string suitablefornumberofbikesField;
        
        private string typeofinstrumentField;
        
        private string typeofjugField;
        
        private string axledimensionField;
        
        private string pedaltypeField;
        
        private string artlabelField;
        
        private string useinvehicleField;
        
        private string typeofbicyclelockField;
        
        private string plugincapabilityField;
        
        /// <summary>
        /// This field is shared by no other property. The other diameter-like values (clamp, bell)
        /// have their own fields, so setting one never changes another.
        /// </summary>
        private string diameterField;
        
        private string clampdiameterofsteeringwheelField;
        
        private string bicyclebelldiameterField;
        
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
        
        private string typeofbicyclelightingField;
        
        /// <summary>
        /// This field backs the general length property. It is separate from the length in
        /// millimetres and from the chain-guard, spoke and nipple lengths, and nothing keeps these
        /// fields in step with each other.
        /// </summary>
        private string lengthField;
        
        private string spokethicknessField;
        
        private string spokelengthField;
        
        private string spokenipplelengthField;
        
        private string typeofmudguardField;
        
        private string lengthinmmField;
        
        private string widthinmmField;
        
        private string bottombrackettypeField;
        
        private string bottombracketheightField;
        
        private string typeofwireField;
        
        private string bicyclegearsField;
        
        private string cassettegearratioField;
        
        private string valvelengthField;
        
        private string steeringwidthField;
        
        /// <summary>
        /// This is the last backing field. Each field pairs with exactly one property of matching
        /// name below, so adding an attribute means adding both a field and a property like them.
        /// </summary>
        private string handlebarpositionField;

        /// <summary>
        /// Reads and writes a child element named exactly "depth", with no namespace because the
        /// form is Unqualified. Names are matched case-sensitively, so an element spelled "Depth"
        /// is treated as unknown and this stays null. The text is kept as is: for example, an
        /// element holding "45" yields the string "45", not a number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }

        /// <summary>
        /// No bool conversion happens here. An element holding "yes" gives "yes", an empty element
        /// gives "" and an absent element leaves null, so callers must tell "" apart from null
        /// themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watertight {
            get {
                return this.watertightField;
            }
            set {
                this.watertightField = value;
            }
        }

        /// <summary>
        /// Stored on its own, separate from depth. Nothing compares the two, so an inside depth
        /// larger than the outer depth is kept as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insidedepth {
            get {
                return this.insidedepthField;
            }
            set {
                this.insidedepthField = value;
            }
        }

        /// <summary>
        /// Like insidedepth, this is free text with no link to any outer width value. If the text
        /// holds a unit, as in "30 cm", the unit stays part of the string, and a caller must strip
        /// it before using the value as a number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insidewidth {
            get {
                return this.insidewidthField;
            }
            set {
                this.insidewidthField = value;
            }
        }

        /// <summary>
        /// When the getter returns null, the serializer writes no element for this property at all.
        /// Assigning "" instead produces an empty element, which a later read turns back into ""
        /// rather than null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includeswallbracket {
            get {
                return this.includeswallbracketField;
            }
            set {
                this.includeswallbracketField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsneakers {
            get {
                return this.typeofsneakersField;
            }
            set {
                this.typeofsneakersField = value;
            }
        }

        /// <summary>
        /// The value is whatever text the XML carries. Because the type is string, a value in an
        /// unexpected form never throws during Deserialize; it only surfaces later if calling code
        /// tries to interpret it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsensor {
            get {
                return this.includingsensorField;
            }
            set {
                this.includingsensorField = value;
            }
        }

        /// <summary>
        /// The element name comes straight from the property name, "colourlight". Changing the
        /// spelling of the property, even to a more common spelling, would stop existing XML from
        /// binding to it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colourlight {
            get {
                return this.colourlightField;
            }
            set {
                this.colourlightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withlampshade {
            get {
                return this.withlampshadeField;
            }
            set {
                this.withlampshadeField = value;
            }
        }

        /// <summary>
        /// Although the name suggests a count, the value is held as a string. Reading a number from
        /// it needs an explicit parse, which should handle null, "" and non-digit text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcolorslight {
            get {
                return this.numberofcolorslightField;
            }
            set {
                this.numberofcolorslightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapewear {
            get {
                return this.shapewearField;
            }
            set {
                this.shapewearField = value;
            }
        }

        /// <summary>
        /// Leggings-related values such as this one, optionsforleggings, shapewearlevel and
        /// kindoflegging are independent strings. Setting one neither fills nor clears the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthoflegging {
            get {
                return this.lengthofleggingField;
            }
            set {
                this.lengthofleggingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsforleggings {
            get {
                return this.optionsforleggingsField;
            }
            set {
                this.optionsforleggingsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapewearlevel {
            get {
                return this.shapewearlevelField;
            }
            set {
                this.shapewearlevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindoflegging {
            get {
                return this.kindofleggingField;
            }
            set {
                this.kindofleggingField = value;
            }
        }

        /// <summary>
        /// Another yes/no style value kept as text. Round-tripping keeps the exact casing and
        /// spacing the XML used, because no normalisation happens in the getter or setter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablebottomheight {
            get {
                return this.adjustablebottomheightField;
            }
            set {
                this.adjustablebottomheightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string openingmechanism {
            get {
                return this.openingmechanismField;
            }
            set {
                this.openingmechanismField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingchangingtable {
            get {
                return this.includingchangingtableField;
            }
            set {
                this.includingchangingtableField = value;
            }
        }

        /// <summary>
        /// Like seatdepth, this is stored as raw text, so a value with a unit and one without are
        /// both accepted and kept as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seatheight {
            get {
                return this.seatheightField;
            }
            set {
                this.seatheightField = value;
            }
        }

        /// <summary>
        /// Separate from the watertight property, with its own field and its own element. A product
        /// can carry either, both or neither, and nothing reconciles the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waterresistant {
            get {
                return this.waterresistantField;
            }
            set {
                this.waterresistantField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insolesneaker {
            get {
                return this.insolesneakerField;
            }
            set {
                this.insolesneakerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string liningsneaker {
            get {
                return this.liningsneakerField;
            }
            set {
                this.liningsneakerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesdrawers {
            get {
                return this.includesdrawersField;
            }
            set {
                this.includesdrawersField = value;
            }
        }

        /// <summary>
        /// The value is taken as the complete inner text of the element. Text inside the XML,
        /// including whitespace around it, reaches this property the way the serializer reads it,
        /// and no trimming happens here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofduvet {
            get {
                return this.typeofduvetField;
            }
            set {
                this.typeofduvetField = value;
            }
        }

        /// <summary>
        /// A count kept as a string. For example, an element holding "5" yields "5", and summing
        /// such values needs a numeric parse first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofplayelements {
            get {
                return this.numberofplayelementsField;
            }
            set {
                this.numberofplayelementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withplaymat {
            get {
                return this.withplaymatField;
            }
            set {
                this.withplaymatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withballpit {
            get {
                return this.withballpitField;
            }
            set {
                this.withballpitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofgloves {
            get {
                return this.kindofglovesField;
            }
            set {
                this.kindofglovesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofshapesorter {
            get {
                return this.typeofshapesorterField;
            }
            set {
                this.typeofshapesorterField = value;
            }
        }

        /// <summary>
        /// Like other flag-like attributes, this accepts any text. Code that checks for an
        /// affirmative value must decide which spellings count, because this property does not
        /// restrict them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uvprotection {
            get {
                return this.uvprotectionField;
            }
            set {
                this.uvprotectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wiredbra {
            get {
                return this.wiredbraField;
            }
            set {
                this.wiredbraField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforprosthesis {
            get {
                return this.suitableforprosthesisField;
            }
            set {
                this.suitableforprosthesisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paddedbra {
            get {
                return this.paddedbraField;
            }
            set {
                this.paddedbraField = value;
            }
        }

        /// <summary>
        /// Paired in meaning with typeofbikinibottom, but each has its own element and field. A
        /// record may set one and leave the other null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbikinitop {
            get {
                return this.typeofbikinitopField;
            }
            set {
                this.typeofbikinitopField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbikinibottom {
            get {
                return this.typeofbikinibottomField;
            }
            set {
                this.typeofbikinibottomField = value;
            }
        }

        /// <summary>
        /// Measurement-like value held as text. Comparisons on it are string comparisons unless
        /// parsed first; for example, "100" sorts before "90" as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bathrobelength {
            get {
                return this.bathrobelengthField;
            }
            set {
                this.bathrobelengthField = value;
            }
        }

        /// <summary>
        /// Load capacity is kept as a string, so any unit or range wording in the XML is preserved
        /// verbatim. A consumer that compares capacities has to parse the value itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumloadcapacity {
            get {
                return this.maximumloadcapacityField;
            }
            set {
                this.maximumloadcapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withpushrod {
            get {
                return this.withpushrodField;
            }
            set {
                this.withpushrodField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofbabyroomaccessory {
            get {
                return this.kindofbabyroomaccessoryField;
            }
            set {
                this.kindofbabyroomaccessoryField = value;
            }
        }

        /// <summary>
        /// The element name matches this property name exactly. An empty element produces "", and
        /// an absent one leaves the previous value, which after construction is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cabinettype {
            get {
                return this.cabinettypeField;
            }
            set {
                this.cabinettypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingstorage {
            get {
                return this.includingstorageField;
            }
            set {
                this.includingstorageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffurniturechassis {
            get {
                return this.typeoffurniturechassisField;
            }
            set {
                this.typeoffurniturechassisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string furniturefinishing {
            get {
                return this.furniturefinishingField;
            }
            set {
                this.furniturefinishingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialchassis {
            get {
                return this.materialchassisField;
            }
            set {
                this.materialchassisField = value;
            }
        }

        /// <summary>
        /// Independent of seatheight. Both are raw strings, and no rule here relates them or
        /// requires both to be present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seatdepth {
            get {
                return this.seatdepthField;
            }
            set {
                this.seatdepthField = value;
            }
        }

        /// <summary>
        /// A count as text. For example, an element holding "3" sets this to "3", and writing it
        /// back emits the same element with the same text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofseats {
            get {
                return this.numberofseatsField;
            }
            set {
                this.numberofseatsField = value;
            }
        }

        /// <summary>
        /// Free text for a sofa corner position. It is separate from the general position property
        /// and from handlebarposition; each maps to its own element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string positioncornersofa {
            get {
                return this.positioncornersofaField;
            }
            set {
                this.positioncornersofaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withsleepfunction {
            get {
                return this.withsleepfunctionField;
            }
            set {
                this.withsleepfunctionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seatingcomfort {
            get {
                return this.seatingcomfortField;
            }
            set {
                this.seatingcomfortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsofa {
            get {
                return this.typeofsofaField;
            }
            set {
                this.typeofsofaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofpants {
            get {
                return this.kindofpantsField;
            }
            set {
                this.kindofpantsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofswimsuit {
            get {
                return this.typeofswimsuitField;
            }
            set {
                this.typeofswimsuitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinglamp {
            get {
                return this.includinglampField;
            }
            set {
                this.includinglampField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string babyprojectoroptions {
            get {
                return this.babyprojectoroptionsField;
            }
            set {
                this.babyprojectoroptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofdoll {
            get {
                return this.suitablefortypeofdollField;
            }
            set {
                this.suitablefortypeofdollField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdoll {
            get {
                return this.kindofdollField;
            }
            set {
                this.kindofdollField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofuse {
            get {
                return this.typeofuseField;
            }
            set {
                this.typeofuseField = value;
            }
        }

        /// <summary>
        /// Like microwavesafe and antidrip below, this flag is stored as the text the XML supplies,
        /// with no default value beyond null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insulating {
            get {
                return this.insulatingField;
            }
            set {
                this.insulatingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string microwavesafe {
            get {
                return this.microwavesafeField;
            }
            set {
                this.microwavesafeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antidrip {
            get {
                return this.antidripField;
            }
            set {
                this.antidripField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofthermosflask {
            get {
                return this.typeofthermosflaskField;
            }
            set {
                this.typeofthermosflaskField = value;
            }
        }

        /// <summary>
        /// The explicit name "double-walled" is needed because a hyphen cannot appear in a C#
        /// identifier. The property name drops the hyphen while the XML element keeps it, so an
        /// element spelled "doublewalled" would not bind here.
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

        /// <summary>
        /// Separate from lengthoflegging and bathrobelength. Each length-style attribute has its
        /// own element, so one value is never derived from another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string trouserlength {
            get {
                return this.trouserlengthField;
            }
            set {
                this.trouserlengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdesk {
            get {
                return this.typeofdeskField;
            }
            set {
                this.typeofdeskField = value;
            }
        }

        /// <summary>
        /// Holds only the element's text content as a string. If the XML nested child elements
        /// inside this element instead of plain text, this string property could not take them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string camera {
            get {
                return this.cameraField;
            }
            set {
                this.cameraField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string glovessize {
            get {
                return this.glovessizeField;
            }
            set {
                this.glovessizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string touchscreentip {
            get {
                return this.touchscreentipField;
            }
            set {
                this.touchscreentipField = value;
            }
        }

        /// <summary>
        /// The value is free text. A list of seasons, if the XML carries one, arrives as a single
        /// string, because the property has no collection type and does no splitting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofseason {
            get {
                return this.suitablefortypeofseasonField;
            }
            set {
                this.suitablefortypeofseasonField = value;
            }
        }

        /// <summary>
        /// A count stored as text. Callers that need a number must parse it, and they must handle a
        /// missing element (null) separately from an empty one ("").
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberofbikes {
            get {
                return this.suitablefornumberofbikesField;
            }
            set {
                this.suitablefornumberofbikesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofinstrument {
            get {
                return this.typeofinstrumentField;
            }
            set {
                this.typeofinstrumentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofjug {
            get {
                return this.typeofjugField;
            }
            set {
                this.typeofjugField = value;
            }
        }

        /// <summary>
        /// Dimension strings like this keep whatever format the XML uses, such as a value with a
        /// unit. No parsing happens in the setter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string axledimension {
            get {
                return this.axledimensionField;
            }
            set {
                this.axledimensionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pedaltype {
            get {
                return this.pedaltypeField;
            }
            set {
                this.pedaltypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string artlabel {
            get {
                return this.artlabelField;
            }
            set {
                this.artlabelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string useinvehicle {
            get {
                return this.useinvehicleField;
            }
            set {
                this.useinvehicleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicyclelock {
            get {
                return this.typeofbicyclelockField;
            }
            set {
                this.typeofbicyclelockField = value;
            }
        }

        /// <summary>
        /// Renamed to "plug-incapability" because the hyphen is illegal in the C# name. The
        /// hyphen's position matters: XML using "plugin-capability" or "plugincapability" would
        /// fall to the serializer's unknown-element handling and leave this null.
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
        /// A generic diameter kept apart from the clamp and bell diameters below. Each reads its
        /// own element, so a product may carry several diameters at once.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameter {
            get {
                return this.diameterField;
            }
            set {
                this.diameterField = value;
            }
        }

        /// <summary>
        /// Stored as raw text. A numeric comparison against diameter or bicyclebelldiameter needs
        /// both values parsed first, because string comparison orders digits character by
        /// character.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clampdiameterofsteeringwheel {
            get {
                return this.clampdiameterofsteeringwheelField;
            }
            set {
                this.clampdiameterofsteeringwheelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bicyclebelldiameter {
            get {
                return this.bicyclebelldiameterField;
            }
            set {
                this.bicyclebelldiameterField = value;
            }
        }

        /// <summary>
        /// A general position value, distinct from handlebarposition and positioncornersofa. Only
        /// the element name decides which one the serializer fills.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string installation {
            get {
                return this.installationField;
            }
            set {
                this.installationField = value;
            }
        }

        /// <summary>
        /// Flag-like text. The getter returns exactly what was set or read, so checks such as
        /// equality against an expected word are case-sensitive unless the caller uses a different
        /// comparison.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removable {
            get {
                return this.removableField;
            }
            set {
                this.removableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicyclebasket {
            get {
                return this.typeofbicyclebasketField;
            }
            set {
                this.typeofbicyclebasketField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefordog {
            get {
                return this.suitablefordogField;
            }
            set {
                this.suitablefordogField = value;
            }
        }

        /// <summary>
        /// Kept as a string even if the XML holds a fraction or a measurement with a unit. The text
        /// is preserved exactly, so nothing is lost by rounding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chainsize {
            get {
                return this.chainsizeField;
            }
            set {
                this.chainsizeField = value;
            }
        }

        /// <summary>
        /// Separate from numberofgears and bicyclegears. Three similar-looking attributes each bind
        /// to their own element, and nothing keeps them consistent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofspeed {
            get {
                return this.numberofspeedField;
            }
            set {
                this.numberofspeedField = value;
            }
        }

        /// <summary>
        /// A count as text. For example, an element holding "116" gives "116"; a caller can parse
        /// it to an integer after checking for null or "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflinks {
            get {
                return this.numberoflinksField;
            }
            set {
                this.numberoflinksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withrecess {
            get {
                return this.withrecessField;
            }
            set {
                this.withrecessField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialsaddlecloth {
            get {
                return this.materialsaddleclothField;
            }
            set {
                this.materialsaddleclothField = value;
            }
        }

        /// <summary>
        /// Tyre sizing is split across this property and etrtosize. Both are plain strings set
        /// independently; neither is computed from the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inchsize {
            get {
                return this.inchsizeField;
            }
            set {
                this.inchsizeField = value;
            }
        }

        /// <summary>
        /// The value is held verbatim. Size codes that contain separators such as a hyphen are kept
        /// whole, because no format is imposed on them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string etrtosize {
            get {
                return this.etrtosizeField;
            }
            set {
                this.etrtosizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetyre {
            get {
                return this.typetyreField;
            }
            set {
                this.typetyreField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reflection {
            get {
                return this.reflectionField;
            }
            set {
                this.reflectionField = value;
            }
        }

        /// <summary>
        /// Free text, not an enumeration. Any wording the XML uses is accepted, so a consumer that
        /// branches on it needs a fallback for unexpected values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inneroroutertube {
            get {
                return this.inneroroutertubeField;
            }
            set {
                this.inneroroutertubeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofkickstand {
            get {
                return this.typeofkickstandField;
            }
            set {
                this.typeofkickstandField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthofmountingplate {
            get {
                return this.widthofmountingplateField;
            }
            set {
                this.widthofmountingplateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brakecabletype {
            get {
                return this.brakecabletypeField;
            }
            set {
                this.brakecabletypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebicycleseat {
            get {
                return this.typebicycleseatField;
            }
            set {
                this.typebicycleseatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbelt {
            get {
                return this.typeofbeltField;
            }
            set {
                this.typeofbeltField = value;
            }
        }

        /// <summary>
        /// Paired with recommendedminimalage below, but no rule here checks that the minimum does
        /// not exceed the maximum. Both are strings, so comparing them requires parsing; for
        /// example, "12" and "3" compared as text put "12" first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recommendedmaximalage {
            get {
                return this.recommendedmaximalageField;
            }
            set {
                this.recommendedmaximalageField = value;
            }
        }

        /// <summary>
        /// Counterpart of recommendedmaximalage. Either one may be null on its own when its element
        /// is absent from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recommendedminimalage {
            get {
                return this.recommendedminimalageField;
            }
            set {
                this.recommendedminimalageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofvalve {
            get {
                return this.typeofvalveField;
            }
            set {
                this.typeofvalveField = value;
            }
        }

        /// <summary>
        /// Flag-like value stored as text. As with the others, an empty element becomes "" and a
        /// missing element leaves null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string threaded {
            get {
                return this.threadedField;
            }
            set {
                this.threadedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicyclepump {
            get {
                return this.typeofbicyclepumpField;
            }
            set {
                this.typeofbicyclepumpField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpressureregulator {
            get {
                return this.includingpressureregulatorField;
            }
            set {
                this.includingpressureregulatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoeplatetype {
            get {
                return this.shoeplatetypeField;
            }
            set {
                this.shoeplatetypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string barendtype {
            get {
                return this.barendtypeField;
            }
            set {
                this.barendtypeField = value;
            }
        }

        /// <summary>
        /// Like heightofchainguard, this is a measurement kept as a string, unrelated to the
        /// general length property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthofchainguard {
            get {
                return this.lengthofchainguardField;
            }
            set {
                this.lengthofchainguardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightofchainguard {
            get {
                return this.heightofchainguardField;
            }
            set {
                this.heightofchainguardField = value;
            }
        }

        /// <summary>
        /// A count stored as text. For example, an element holding "36" yields "36", and any
        /// arithmetic on it must parse it first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofspokes {
            get {
                return this.numberofspokesField;
            }
            set {
                this.numberofspokesField = value;
            }
        }

        /// <summary>
        /// Stored apart from numberofspeed and bicyclegears. When XML carries more than one of
        /// these elements, each fills its own property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofgears {
            get {
                return this.numberofgearsField;
            }
            set {
                this.numberofgearsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brakes {
            get {
                return this.brakesField;
            }
            set {
                this.brakesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicyclelighting {
            get {
                return this.typeofbicyclelightingField;
            }
            set {
                this.typeofbicyclelightingField = value;
            }
        }

        /// <summary>
        /// The general length. Unlike lengthinmm, its text may carry any unit or none, so code that
        /// needs millimetres should not assume this value is in them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        /// <summary>
        /// Spoke measurements are three separate strings: thickness, spoke length and nipple
        /// length. A change to one leaves the other two untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spokethickness {
            get {
                return this.spokethicknessField;
            }
            set {
                this.spokethicknessField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spokelength {
            get {
                return this.spokelengthField;
            }
            set {
                this.spokelengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spokenipplelength {
            get {
                return this.spokenipplelengthField;
            }
            set {
                this.spokenipplelengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmudguard {
            get {
                return this.typeofmudguardField;
            }
            set {
                this.typeofmudguardField = value;
            }
        }

        /// <summary>
        /// Expected by name to hold millimetres, but the setter stores any text. A value such as
        /// "250" stays the string "250" until a caller parses it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthinmm {
            get {
                return this.lengthinmmField;
            }
            set {
                this.lengthinmmField = value;
            }
        }

        /// <summary>
        /// Paired with lengthinmm by name only. Each is read and written independently, and either
        /// may be null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthinmm {
            get {
                return this.widthinmmField;
            }
            set {
                this.widthinmmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bottombrackettype {
            get {
                return this.bottombrackettypeField;
            }
            set {
                this.bottombrackettypeField = value;
            }
        }

        /// <summary>
        /// Measurement text, kept separate from bottombrackettype. The two elements bind one to one
        /// with their properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bottombracketheight {
            get {
                return this.bottombracketheightField;
            }
            set {
                this.bottombracketheightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwire {
            get {
                return this.typeofwireField;
            }
            set {
                this.typeofwireField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bicyclegears {
            get {
                return this.bicyclegearsField;
            }
            set {
                this.bicyclegearsField = value;
            }
        }

        /// <summary>
        /// Given the explicit element name "cassette-gearratio" because of the hyphen. Only an
        /// element with exactly that spelling and casing fills this property, and serialization
        /// writes the hyphenated name back.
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
        /// Separate from typeofvalve. Both keep raw text, and the length carries no unit unless the
        /// XML supplies one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valvelength {
            get {
                return this.valvelengthField;
            }
            set {
                this.valvelengthField = value;
            }
        }

        /// <summary>
        /// Width held as a string. It is unrelated to widthinmm and widthofmountingplate, each of
        /// which maps to its own element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string steeringwidth {
            get {
                return this.steeringwidthField;
            }
            set {
                this.steeringwidthField = value;
            }
        }

        /// <summary>
        /// The last property. Like every property above, it is a string with an unqualified element
        /// named after the property, so adding a new attribute means following the same
        /// field-plus-property pattern and adding an explicit element name only when the XML name
        /// is not a valid C# identifier.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handlebarposition {
            get {
                return this.handlebarpositionField;
            }
            set {
                this.handlebarpositionField = value;
            }
        }
    }
}
