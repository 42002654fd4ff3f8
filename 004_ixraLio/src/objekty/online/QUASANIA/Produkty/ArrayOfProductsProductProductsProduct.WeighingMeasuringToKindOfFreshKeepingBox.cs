/*
 * Maps product attribute elements onto plain string properties of
 * ArrayOfProductsProductProductsProduct, so that XmlSerializer can read and write them. Each
 * getter returns its backing field, and each setter stores the incoming value as it is, with no
 * parsing, trimming or checking. The XML text is therefore exactly what callers see. Every element
 * is marked Unqualified, so it is read and written without a namespace. The element name is the
 * property name, except for two names that contain hyphens and are given explicitly. The
 * properties share no state and need no call order, and a property whose element is absent keeps
 * its default of null.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    
    
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// Unqualified form means the serializer writes &lt;weighingmeasuring&gt; with no namespace
        /// and only matches an element with no namespace when reading. An element with the same
        /// local name but a namespace does not bind here; the serializer treats it as unknown and
        /// leaves this property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weighingmeasuring {
            get {
                // Returns the stored text as it is. The result is null when the property was never
                // set, and also after deserializing XML that had no such element, because nothing
                // assigns a default.
                return this.weighingmeasuringField;
            }
            set {
                // Stores the value as given, null included. On serialization a null string is left
                // out of the output entirely, so setting null removes the element rather than
                // writing an empty one.
                this.weighingmeasuringField = value;
            }
        }
        
        /// <summary>
        /// Element names are matched case-sensitively, as XML requires. A source element spelled
        /// with capitals, for example &lt;KindOfWorkGloves&gt;, would not fill this property and
        /// would be skipped as unknown.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofworkgloves {
            get {
                return this.kindofworkglovesField;
            }
            set {
                this.kindofworkglovesField = value;
            }
        }
        
        /// <summary>
        /// An empty element such as &lt;typeofpet/&gt; deserializes to an empty string, not null.
        /// Callers can tell "present but blank" apart from "absent" only by checking for null and
        /// for empty separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpet {
            get {
                return this.typeofpetField;
            }
            set {
                // XmlSerializer only handles public properties that have both a getter and a
                // setter. Removing or hiding this setter would stop the element being read back,
                // and depending on the change could drop it from the output as well.
                this.typeofpetField = value;
            }
        }
        
        /// <summary>
        /// All values are free text. Nothing limits barbecuetype to a fixed set of codes, so
        /// spelling or case differences in the input reach callers unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string barbecuetype {
            get {
                return this.barbecuetypeField;
            }
            set {
                this.barbecuetypeField = value;
            }
        }
        
        /// <summary>
        /// The serializer stores the element's text content here; surrounding whitespace in the XML
        /// text is kept in the string rather than trimmed by this setter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indicator {
            get {
                return this.indicatorField;
            }
            set {
                this.indicatorField = value;
            }
        }
        
        /// <summary>
        /// One element fills one string. If several options are written inside the single element
        /// with a separator, the separator stays part of the text and no splitting happens here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string barbecueoptions {
            get {
                return this.barbecueoptionsField;
            }
            set {
                this.barbecueoptionsField = value;
            }
        }
        
        /// <summary>
        /// Although the name reads like a yes/no field, the type is string. Values such as "true",
        /// "yes" and "1" are all stored as different text, and any flag test must compare text
        /// exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinggrille {
            get {
                return this.includinggrilleField;
            }
            set {
                // Plain assignment with no side effects. Setting this property changes no other
                // property, and the order in which a deserializer or caller sets properties has no
                // effect on the result.
                this.includinggrilleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingthermometer {
            get {
                return this.includingthermometerField;
            }
            set {
                this.includingthermometerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsideburner {
            get {
                return this.includingsideburnerField;
            }
            set {
                this.includingsideburnerField = value;
            }
        }
        
        /// <summary>
        /// Held as text, not as a number, so "2", " 2" and "two" are all accepted. Changing the
        /// type to int would make deserialization throw on any text that does not parse as an
        /// integer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofburners {
            get {
                return this.numberofburnersField;
            }
            set {
                this.numberofburnersField = value;
            }
        }
        
        /// <summary>
        /// No list of allowed locations is enforced. Any string, including one longer than a
        /// consumer expects, is accepted and written back as it is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforlocation {
            get {
                return this.suitableforlocationField;
            }
            set {
                this.suitableforlocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsideshelf {
            get {
                return this.includingsideshelfField;
            }
            set {
                this.includingsideshelfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcharcoalbarbecue {
            get {
                return this.kindofcharcoalbarbecueField;
            }
            set {
                this.kindofcharcoalbarbecueField = value;
            }
        }
        
        /// <summary>
        /// Like the other included-part fields, this one is independent: no rule links it to
        /// barbecuetype or kindofcharcoalbarbecue, so conflicting combinations deserialize without
        /// complaint.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingundercarriage {
            get {
                return this.includingundercarriageField;
            }
            set {
                this.includingundercarriageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinghose {
            get {
                return this.includinghoseField;
            }
            set {
                this.includinghoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingremovableashpan {
            get {
                return this.includingremovableashpanField;
            }
            set {
                this.includingremovableashpanField = value;
            }
        }
        
        /// <summary>
        /// A measurement kept as a string. Any unit or decimal mark in the source text, for example
        /// "47 cm" or "47,5", is stored verbatim, and converting it to a number is the caller's
        /// job.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diametergrillingsurface {
            get {
                return this.diametergrillingsurfaceField;
            }
            set {
                this.diametergrillingsurfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elementsbarbecueutensils {
            get {
                return this.elementsbarbecueutensilsField;
            }
            set {
                this.elementsbarbecueutensilsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string laundryaccessory {
            get {
                return this.laundryaccessoryField;
            }
            set {
                this.laundryaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suspensionmethodbathroom {
            get {
                return this.suspensionmethodbathroomField;
            }
            set {
                this.suspensionmethodbathroomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebathroomrack {
            get {
                return this.typebathroomrackField;
            }
            set {
                this.typebathroomrackField = value;
            }
        }
        
        /// <summary>
        /// The text is not range-checked. Zero, negative or non-numeric values pass through the
        /// setter and are serialized back exactly as stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoffloors {
            get {
                return this.numberoffloorsField;
            }
            set {
                this.numberoffloorsField = value;
            }
        }
        
        /// <summary>
        /// Changing the XmlElementAttribute arguments changes the XML contract for this element,
        /// while renaming the property without adding an explicit name changes the element name
        /// too. Both break exchange with data already written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string storagetype {
            get {
                return this.storagetypeField;
            }
            set {
                this.storagetypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcoatrack {
            get {
                return this.typeofcoatrackField;
            }
            set {
                this.typeofcoatrackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofrods {
            get {
                return this.numberofrodsField;
            }
            set {
                this.numberofrodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmirror {
            get {
                return this.typeofmirrorField;
            }
            set {
                this.typeofmirrorField = value;
            }
        }
        
        /// <summary>
        /// pileheight and pile are separate strings with no cross-check. A pileheight can be
        /// present while pile is null, and the reverse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pileheight {
            get {
                return this.pileheightField;
            }
            set {
                this.pileheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pile {
            get {
                return this.pileField;
            }
            set {
                this.pileField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim. Where the text lists several items, their order and separators survive
        /// a read/write round trip unchanged, because the setter does no processing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pestcontrolagainst {
            get {
                return this.pestcontrolagainstField;
            }
            set {
                this.pestcontrolagainstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typefloorlamp {
            get {
                return this.typefloorlampField;
            }
            set {
                this.typefloorlampField = value;
            }
        }
        
        /// <summary>
        /// Another flag-like value typed as string, so an absent element gives null, an empty
        /// element gives "", and any other text is kept as written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withadjustablereadingarm {
            get {
                return this.withadjustablereadingarmField;
            }
            set {
                this.withadjustablereadingarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wearingtype {
            get {
                return this.wearingtypeField;
            }
            set {
                this.wearingtypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withcollector {
            get {
                return this.withcollectorField;
            }
            set {
                this.withcollectorField = value;
            }
        }
        
        /// <summary>
        /// The explicit name is required because "typeofleafpick-up" contains a hyphen, which a C#
        /// identifier cannot. Reading &lt;typeofleafpick-up&gt;x&lt;/typeofleafpick-up&gt; sets
        /// typeofleafpickup to "x", while an element spelled typeofleafpickup without the hyphen
        /// would not bind at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofleafpick-up", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofleafpickup {
            get {
                return this.typeofleafpickupField;
            }
            set {
                // The property can be renamed freely without affecting the XML, because the
                // element name comes from the attribute string, not from the identifier.
                this.typeofleafpickupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withnosewheel {
            get {
                return this.withnosewheelField;
            }
            set {
                this.withnosewheelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withshreddingfunction {
            get {
                return this.withshreddingfunctionField;
            }
            set {
                this.withshreddingfunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofclock {
            get {
                return this.typeofclockField;
            }
            set {
                this.typeofclockField = value;
            }
        }
        
        /// <summary>
        /// Flag-like names in this class are not normalized. "Yes" and "yes" stay different
        /// strings, so comparisons should choose their case rules on purpose.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string silentclockwork {
            get {
                return this.silentclockworkField;
            }
            set {
                this.silentclockworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hourindication {
            get {
                return this.hourindicationField;
            }
            set {
                this.hourindicationField = value;
            }
        }
        
        /// <summary>
        /// The serializer does not check the content of this text. It converts characters that are
        /// special in XML, such as &lt; and &amp;, into escaped form when writing and back into the
        /// plain characters when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string radiocontrolledtime {
            get {
                return this.radiocontrolledtimeField;
            }
            set {
                this.radiocontrolledtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcandleholder {
            get {
                return this.typeofcandleholderField;
            }
            set {
                this.typeofcandleholderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwatersyringe {
            get {
                return this.typeofwatersyringeField;
            }
            set {
                this.typeofwatersyringeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsculpture {
            get {
                return this.typeofsculptureField;
            }
            set {
                this.typeofsculptureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wateringpart {
            get {
                return this.wateringpartField;
            }
            set {
                this.wateringpartField = value;
            }
        }
        
        /// <summary>
        /// The same element appearing more than once for one product is not merged into a list,
        /// because the property holds a single string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbarbecuecleaning {
            get {
                return this.typeofbarbecuecleaningField;
            }
            set {
                this.typeofbarbecuecleaningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string growingsupply {
            get {
                return this.growingsupplyField;
            }
            set {
                this.growingsupplyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofhairs {
            get {
                return this.typeofhairsField;
            }
            set {
                this.typeofhairsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dishwashingproduct {
            get {
                return this.dishwashingproductField;
            }
            set {
                this.dishwashingproductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bendable {
            get {
                return this.bendableField;
            }
            set {
                this.bendableField = value;
            }
        }
        
        /// <summary>
        /// Consumers that switch on this text should handle null, empty and unknown values, since
        /// the setter accepts all three.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffloor {
            get {
                return this.typeoffloorField;
            }
            set {
                this.typeoffloorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforgardencombisystem {
            get {
                return this.suitableforgardencombisystemField;
            }
            set {
                this.suitableforgardencombisystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcleaningagent {
            get {
                return this.typeofcleaningagentField;
            }
            set {
                this.typeofcleaningagentField = value;
            }
        }
        
        /// <summary>
        /// No Order is set on any element, so the serializer writes elements in the type's member
        /// order. Moving a property declaration can change the position of its element in the
        /// output, which matters to readers that expect a fixed sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string photoformat {
            get {
                return this.photoformatField;
            }
            set {
                this.photoformatField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text. For example, "12" and "012" are stored as different strings, and
        /// comparing them as text orders "100" before "20".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofphotos {
            get {
                return this.numberofphotosField;
            }
            set {
                this.numberofphotosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofphotoframe {
            get {
                return this.typeofphotoframeField;
            }
            set {
                this.typeofphotoframeField = value;
            }
        }
        
        /// <summary>
        /// Width and length are stored separately with no check that both are present or use the
        /// same unit, so one can be null while the other holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string photosizewidth {
            get {
                return this.photosizewidthField;
            }
            set {
                this.photosizewidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string photosizelength {
            get {
                return this.photosizelengthField;
            }
            set {
                this.photosizelengthField = value;
            }
        }
        
        /// <summary>
        /// Named explicitly because "includingpasse-partout" contains a hyphen. An element written
        /// as includingpassepartout without the hyphen would not match and would be ignored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("includingpasse-partout", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpassepartout {
            get {
                return this.includingpassepartoutField;
            }
            set {
                // As with the other properties, null here means the element is left out on write,
                // while an empty string writes an empty element.
                this.includingpassepartoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapephotoframe {
            get {
                return this.shapephotoframeField;
            }
            set {
                this.shapephotoframeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbowlplate {
            get {
                return this.typeofbowlplateField;
            }
            set {
                this.typeofbowlplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsprinkler {
            get {
                return this.typeofsprinklerField;
            }
            set {
                this.typeofsprinklerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofkitchentextiles {
            get {
                return this.typeofkitchentextilesField;
            }
            set {
                this.typeofkitchentextilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toiletaccessory {
            get {
                return this.toiletaccessoryField;
            }
            set {
                this.toiletaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdinnerknife {
            get {
                return this.typeofdinnerknifeField;
            }
            set {
                this.typeofdinnerknifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofkitchenknife {
            get {
                return this.typeofkitchenknifeField;
            }
            set {
                this.typeofkitchenknifeField = value;
            }
        }
        
        /// <summary>
        /// Free text; nothing ties this value to any other sensor- or blade-related property of the
        /// same product.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sensortype {
            get {
                return this.sensortypeField;
            }
            set {
                this.sensortypeField = value;
            }
        }
        
        /// <summary>
        /// A diameter stored as a string, so any unit suffix and decimal mark in the source are
        /// kept as is. Parsing it later depends on the culture used; for example, "2,5" and "2.5"
        /// parse differently under different cultures.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bladediameter {
            get {
                return this.bladediameterField;
            }
            set {
                this.bladediameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withvalve {
            get {
                return this.withvalveField;
            }
            set {
                this.withvalveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftowelholder {
            get {
                return this.typeoftowelholderField;
            }
            set {
                this.typeoftowelholderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cigaretteaccessory {
            get {
                return this.cigaretteaccessoryField;
            }
            set {
                this.cigaretteaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffloorwipe {
            get {
                return this.typeoffloorwipeField;
            }
            set {
                this.typeoffloorwipeField = value;
            }
        }
        
        /// <summary>
        /// moptype, typeoffloorwipe and typeoffloorwipersystem are independent strings. Setting one
        /// does not clear or change the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moptype {
            get {
                return this.moptypeField;
            }
            set {
                this.moptypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffloorwipersystem {
            get {
                return this.typeoffloorwipersystemField;
            }
            set {
                this.typeoffloorwipersystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string floorwiperset {
            get {
                return this.floorwipersetField;
            }
            set {
                this.floorwipersetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string windowdecoration {
            get {
                return this.windowdecorationField;
            }
            set {
                this.windowdecorationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dooraccessory {
            get {
                return this.dooraccessoryField;
            }
            set {
                this.dooraccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpestcontrol {
            get {
                return this.typeofpestcontrolField;
            }
            set {
                this.typeofpestcontrolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bakingaccessory {
            get {
                return this.bakingaccessoryField;
            }
            set {
                this.bakingaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stylecontainer {
            get {
                return this.stylecontainerField;
            }
            set {
                this.stylecontainerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofweedremover {
            get {
                return this.typeofweedremoverField;
            }
            set {
                this.typeofweedremoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplate {
            get {
                return this.typeofplateField;
            }
            set {
                this.typeofplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sawingtooltype {
            get {
                return this.sawingtooltypeField;
            }
            set {
                this.sawingtooltypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofstoragebox {
            get {
                return this.typeofstorageboxField;
            }
            set {
                this.typeofstorageboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwastebin {
            get {
                return this.typeofwastebinField;
            }
            set {
                this.typeofwastebinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforlightbox {
            get {
                return this.suitableforlightboxField;
            }
            set {
                this.suitableforlightboxField = value;
            }
        }
        
        /// <summary>
        /// A count held as text. Parsing with int.Parse throws on null or non-numeric input, so
        /// callers needing a number should use TryParse and handle failure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberjettypeshandshower {
            get {
                return this.numberjettypeshandshowerField;
            }
            set {
                this.numberjettypeshandshowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string equippedwithledlights {
            get {
                return this.equippedwithledlightsField;
            }
            set {
                this.equippedwithledlightsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeshowerhead {
            get {
                return this.typeshowerheadField;
            }
            set {
                this.typeshowerheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterhandshower {
            get {
                return this.diameterhandshowerField;
            }
            set {
                this.diameterhandshowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includessoapdish {
            get {
                return this.includessoapdishField;
            }
            set {
                this.includessoapdishField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fixingbracketsadjustableinheight {
            get {
                return this.fixingbracketsadjustableinheightField;
            }
            set {
                this.fixingbracketsadjustableinheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string showerexecution {
            get {
                return this.showerexecutionField;
            }
            set {
                this.showerexecutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string craneversion {
            get {
                return this.craneversionField;
            }
            set {
                this.craneversionField = value;
            }
        }
        
        /// <summary>
        /// A length kept as a string, so the serializer applies no rounding or unit conversion, and
        /// the same text goes out as came in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthslidingbar {
            get {
                return this.lengthslidingbarField;
            }
            set {
                this.lengthslidingbarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thermostatic {
            get {
                return this.thermostaticField;
            }
            set {
                this.thermostaticField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthhose {
            get {
                return this.lengthhoseField;
            }
            set {
                this.lengthhoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string squeegeetype {
            get {
                return this.squeegeetypeField;
            }
            set {
                this.squeegeetypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cutleryaccessory {
            get {
                return this.cutleryaccessoryField;
            }
            set {
                this.cutleryaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tapasaccessory {
            get {
                return this.tapasaccessoryField;
            }
            set {
                this.tapasaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingrings {
            get {
                return this.includingringsField;
            }
            set {
                this.includingringsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialcurtain {
            get {
                return this.materialcurtainField;
            }
            set {
                this.materialcurtainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofopener {
            get {
                return this.kindofopenerField;
            }
            set {
                this.kindofopenerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wastebinaccessory {
            get {
                return this.wastebinaccessoryField;
            }
            set {
                this.wastebinaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoficecreamaccessory {
            get {
                return this.typeoficecreamaccessoryField;
            }
            set {
                this.typeoficecreamaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationcleaningagent {
            get {
                return this.applicationcleaningagentField;
            }
            set {
                this.applicationcleaningagentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofashtray {
            get {
                return this.typeofashtrayField;
            }
            set {
                this.typeofashtrayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string drylength {
            get {
                return this.drylengthField;
            }
            set {
                this.drylengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcoffeeaccessory {
            get {
                return this.typeofcoffeeaccessoryField;
            }
            set {
                this.typeofcoffeeaccessoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftable {
            get {
                return this.typeoftableField;
            }
            set {
                this.typeoftableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contentsofset {
            get {
                return this.contentsofsetField;
            }
            set {
                this.contentsofsetField = value;
            }
        }
        
        /// <summary>
        /// maximumheight and minimumheight are not checked against each other. A minimum larger
        /// than the maximum deserializes without error, and comparing the two as text orders "100"
        /// before "90".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumheight {
            get {
                return this.maximumheightField;
            }
            set {
                // Assignment does not check the value against minimumheight, and the order in
                // which the two are set does not matter.
                this.maximumheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumheight {
            get {
                return this.minimumheightField;
            }
            set {
                this.minimumheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optiontoenlarge {
            get {
                return this.optiontoenlargeField;
            }
            set {
                this.optiontoenlargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdrawers {
            get {
                return this.includingdrawersField;
            }
            set {
                this.includingdrawersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formtableleg {
            get {
                return this.formtablelegField;
            }
            set {
                this.formtablelegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialtable {
            get {
                return this.materialtableField;
            }
            set {
                this.materialtableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialtablebase {
            get {
                return this.materialtablebaseField;
            }
            set {
                this.materialtablebaseField = value;
            }
        }
        
        /// <summary>
        /// A capacity stored as text, not as a number. Values such as "2000", "2.000" and "2000
        /// mAh" are all accepted and must be normalized by the caller before any arithmetic.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string capacityinmah {
            get {
                return this.capacityinmahField;
            }
            set {
                this.capacityinmahField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clotheslinetype {
            get {
                return this.clotheslinetypeField;
            }
            set {
                this.clotheslinetypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dryingoptions {
            get {
                return this.dryingoptionsField;
            }
            set {
                this.dryingoptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofkitchenrollholder {
            get {
                return this.typeofkitchenrollholderField;
            }
            set {
                this.typeofkitchenrollholderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withfoilholder {
            get {
                return this.withfoilholderField;
            }
            set {
                this.withfoilholderField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim like every other property here. An absent element leaves null, which
        /// callers should treat separately from a blank value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inaset {
            get {
                return this.inasetField;
            }
            set {
                this.inasetField = value;
            }
        }
        
        /// <summary>
        /// A flag-like string; XmlSerializer does not convert it to bool, so "true" and "True"
        /// survive as different text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string freezersafe {
            get {
                return this.freezersafeField;
            }
            set {
                this.freezersafeField = value;
            }
        }
        
        /// <summary>
        /// Follows the same rules as the rest: the element has no namespace, the name is matched
        /// case-sensitively, the value is stored as text without conversion, and null is left out
        /// of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindoffreshkeepingbox {
            get {
                return this.kindoffreshkeepingboxField;
            }
            set {
                // The last setter likewise stores the value with no validation. The field it
                // writes is read only by the matching getter above.
                this.kindoffreshkeepingboxField = value;
            }
        }
    }
}
