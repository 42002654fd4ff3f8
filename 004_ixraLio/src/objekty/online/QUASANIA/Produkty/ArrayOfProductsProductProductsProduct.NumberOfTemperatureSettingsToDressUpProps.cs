/*
 * Maps one product's descriptive attributes between XML child elements and string properties, for
 * use with System.Xml.Serialization.XmlSerializer. Each public property is a plain pass-through to
 * a backing field. When XML is read, the serializer calls each setter with the matching element's
 * text, and when XML is written it calls each getter. Every element is marked Unqualified, so it
 * is matched and written without a namespace. Four properties give an explicit element name
 * because the XML name contains a hyphen, which a C# identifier cannot hold; every other element
 * name is simply the property name.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    using System.Xml.Serialization;

    /// <remarks/>
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoftemperaturesettings {
            // The value stays text even though it reads as a count: an element
            // <numberoftemperaturesettings>5</numberoftemperaturesettings> yields the string "5",
            // so a caller must parse it before comparing or adding.
            get {
                return this.numberoftemperaturesettingsField;
            }
            set {
                // No check is made here, so null, an empty string or a non-numeric word such as
                // "many" is stored as given; the serializer uses this setter while reading XML.
                this.numberoftemperaturesettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string drillsuitableformaterial {
            // Returns null when the XML had no drillsuitableformaterial element, because the
            // serializer then never calls the setter and the field keeps its default.
            get {
                return this.drillsuitableformaterialField;
            }
            set {
                // Assigning null means the element is left out on the next serialization, since
                // null strings are not written unless IsNullable is set on the attribute.
                this.drillsuitableformaterialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string drilldiameter {
            // Any unit in the source text stays inside the string, e.g. "8 mm" comes back exactly
            // as "8 mm", with no numeric conversion or unit handling.
            get {
                return this.drilldiameterField;
            }
            set {
                // An empty string assigned here is written back as an empty element such as
                // <drilldiameter />, unlike null, which omits the element.
                this.drilldiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthofdrill {
            // The element name is taken from the property name, so renaming this property would
            // change the XML name and stop existing documents from filling it.
            get {
                return this.lengthofdrillField;
            }
            set {
                // Stores the reference as is; strings are immutable, so later changes elsewhere
                // cannot alter this value.
                this.lengthofdrillField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableflame {
            // Yes/no style values are not turned into bool: whatever text the element holds, such
            // as "yes" or "1", is returned unchanged.
            get {
                return this.adjustableflameField;
            }
            set {
                // Because there is no conversion, two spellings of the same answer are kept as two
                // different strings, and comparisons must allow for that.
                this.adjustableflameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hosestoragetype {
            // Element matching is case-sensitive, so <HoseStorageType> in the input would not bind
            // here and this getter would return null.
            get {
                return this.hosestoragetypeField;
            }
            set {
                // Unknown or misspelled elements are skipped by the serializer rather than routed
                // to this setter, so a typo in the input shows up only as a missing value.
                this.hosestoragetypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialfilling {
            // Returns the raw element text; no trimming or normalising is done by this property.
            get {
                return this.materialfillingField;
            }
            set {
                // The setter has no side effects on any other property; each attribute of the
                // product is held independently.
                this.materialfillingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soundlevel {
            // A level written with its unit, e.g. "65 dB", stays one string; numeric sorting needs
            // parsing first.
            get {
                return this.soundlevelField;
            }
            set {
                // Overwrites any earlier value; if the same element appears more than once in the
                // input, the value read last is the one that remains.
                this.soundlevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cuttingwidth {
            // Returns the width text exactly as read, with any unit kept inside the string.
            get {
                return this.cuttingwidthField;
            }
            set {
                // No range check: a negative or zero width in the text is accepted as is.
                this.cuttingwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selfdriving {
            // Flag-like values stay strings here, so the absence of the element (null) and an
            // explicit "no" remain distinguishable.
            get {
                return this.selfdrivingField;
            }
            set {
                // Assigned by the serializer only when a selfdriving element without namespace is
                // present.
                this.selfdrivingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mulchfunction {
            // Unqualified form means the element must appear without a namespace; a namespaced
            // mulchfunction element would not match.
            get {
                return this.mulchfunctionField;
            }
            set {
                // Plain store; the value is not validated against any list of allowed answers.
                this.mulchfunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbranchdiameter {
            // A range such as "up to 40 mm" stays as one text value; nothing splits it into
            // numbers.
            get {
                return this.suitableforbranchdiameterField;
            }
            set {
                // Stores the value unchanged for the getter and for later serialization.
                this.suitableforbranchdiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withturnableheadorblade {
            // Returns null when the element is absent, so callers displaying it need a null check.
            get {
                return this.withturnableheadorbladeField;
            }
            set {
                // Accepts any text; the serializer passes an empty string for an element with no
                // content.
                this.withturnableheadorbladeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telescopic {
            // The getter has no fallback or default, so a missing element is seen only as null.
            get {
                return this.telescopicField;
            }
            set {
                // Writing this property back out emits a telescopic element with the same text,
                // making a read then write round trip keep the value.
                this.telescopicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofleafblower {
            // Returns the stored text; the set of possible kinds is not restricted by this class.
            get {
                return this.kindofleafblowerField;
            }
            set {
                // Plain assignment; a caller may set it directly as well as through
                // deserialization.
                this.kindofleafblowerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string integratedhosereel {
            // Null and "" differ on output: null omits integratedhosereel, "" writes an empty
            // element.
            get {
                return this.integratedhosereelField;
            }
            set {
                // Stores the value with no validation.
                this.integratedhosereelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pressurecontrolfeature {
            // Returns the feature text verbatim.
            get {
                return this.pressurecontrolfeatureField;
            }
            set {
                // Any value, including whitespace only text, is kept as given.
                this.pressurecontrolfeatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string regularityofuse {
            // Returns the text describing use; nothing here maps it to a fixed set.
            get {
                return this.regularityofuseField;
            }
            set {
                // Plain store used by the serializer while reading.
                this.regularityofuseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tankcapacity {
            // A capacity such as "1.5 l" stays text, so the decimal separator in the source is
            // never interpreted and cannot cause a culture-dependent parse error here.
            get {
                return this.tankcapacityField;
            }
            set {
                // Parsing, if a caller needs it, must choose the culture itself, since "1,5" and
                // "1.5" are both stored unchanged.
                this.tankcapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgasolinemotor {
            // Returns the stored motor type text.
            get {
                return this.typeofgasolinemotorField;
            }
            set {
                // Plain store; no coupling to tankcapacity or any other field.
                this.typeofgasolinemotorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string beveragedispensertype {
            // Returns null when the element is absent.
            get {
                return this.beveragedispensertypeField;
            }
            set {
                // Accepts whatever text the XML holds.
                this.beveragedispensertypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withtarefunction {
            // Yes/no style value kept as text, so no boolean parse can fail on unexpected input.
            get {
                return this.withtarefunctionField;
            }
            set {
                // Plain store of the raw value.
                this.withtarefunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcoffeeteaglass {
            // Element name equals the property name; renaming the property renames the XML
            // element.
            get {
                return this.typeofcoffeeteaglassField;
            }
            set {
                // No validation on assignment.
                this.typeofcoffeeteaglassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plantname {
            // Returns the name text exactly as read.
            get {
                return this.plantnameField;
            }
            set {
                // Any string, including null, is accepted.
                this.plantnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string efficiency {
            // A percentage such as "90%" stays one string with its sign.
            get {
                return this.efficiencyField;
            }
            set {
                // Plain store; nothing derived is recomputed when this changes.
                this.efficiencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("withnon-slipbottom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withnonslipbottom {
            // The XML element here is withnon-slipbottom, set explicitly in the attribute because
            // a hyphen cannot appear in a C# identifier; an input element spelled
            // withnonslipbottom would not bind and this returns null.
            get {
                return this.withnonslipbottomField;
            }
            set {
                // Since the element name is fixed in the attribute, renaming this property leaves
                // the XML name unchanged, unlike the properties that take their name by default.
                this.withnonslipbottomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transparentcover {
            // Returns the stored text.
            get {
                return this.transparentcoverField;
            }
            set {
                // Plain store with no checks.
                this.transparentcoverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightvacuumcleaner {
            // A weight with its unit, e.g. "4.2 kg", is kept as one string.
            get {
                return this.weightvacuumcleanerField;
            }
            set {
                // Plain store; numeric use needs parsing by the caller.
                this.weightvacuumcleanerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdustcollection {
            // Returns the stored text unchanged.
            get {
                return this.typeofdustcollectionField;
            }
            set {
                // No validation on assignment.
                this.typeofdustcollectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vacuumcleanerbagorbagless {
            // An either/or answer stays text, so any wording the source uses is preserved.
            get {
                return this.vacuumcleanerbagorbaglessField;
            }
            set {
                // Plain store.
                this.vacuumcleanerbagorbaglessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string automatedcordrewinder {
            // Returns null when the element is absent from the input.
            get {
                return this.automatedcordrewinderField;
            }
            set {
                // Stores the value as given.
                this.automatedcordrewinderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightbarstool {
            // A height such as "75 cm" stays text; nothing compares it with minimumseatheight.
            get {
                return this.heightbarstoolField;
            }
            set {
                // Plain store, independent of the other seat fields.
                this.heightbarstoolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withbackrest {
            // Returns the stored flag text.
            get {
                return this.withbackrestField;
            }
            set {
                // No conversion to bool.
                this.withbackrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumseatheight {
            // Returns the height text exactly as read.
            get {
                return this.minimumseatheightField;
            }
            set {
                // A value lower or higher than heightbarstool is not checked against it.
                this.minimumseatheightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string answeringmachine {
            // Returns the stored text.
            get {
                return this.answeringmachineField;
            }
            set {
                // Plain store with no side effects.
                this.answeringmachineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handsfreecalls {
            // Returns the text exactly as read.
            get {
                return this.handsfreecallsField;
            }
            set {
                // Any string is accepted.
                this.handsfreecallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingphotokeys {
            // Returns null when no element was read.
            get {
                return this.includingphotokeysField;
            }
            set {
                // Plain store.
                this.includingphotokeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustabletalkvolume {
            // Returns the stored text.
            get {
                return this.adjustabletalkvolumeField;
            }
            set {
                // No validation on assignment.
                this.adjustabletalkvolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableringtonevolume {
            // Returns the stored text.
            get {
                return this.adjustableringtonevolumeField;
            }
            set {
                // Plain store.
                this.adjustableringtonevolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interconnecting {
            // Returns the stored text.
            get {
                return this.interconnectingField;
            }
            set {
                // No checks made.
                this.interconnectingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keysize {
            // Returns the size text with any unit kept inside.
            get {
                return this.keysizeField;
            }
            set {
                // Plain store.
                this.keysizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnumberrecognition {
            // Returns the stored text.
            get {
                return this.typeofnumberrecognitionField;
            }
            set {
                // Plain store.
                this.typeofnumberrecognitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumnumberofhandsets {
            // A count such as "6" stays a string; comparing "10" with "6" as strings puts "10"
            // first, so parse before ordering.
            get {
                return this.maximumnumberofhandsetsField;
            }
            set {
                // No range or sign check is made.
                this.maximumnumberofhandsetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string illuminateddisplay {
            // Returns the stored text.
            get {
                return this.illuminateddisplayField;
            }
            set {
                // Plain store.
                this.illuminateddisplayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string illuminatedkeys {
            // Returns the stored text.
            get {
                return this.illuminatedkeysField;
            }
            set {
                // Plain store.
                this.illuminatedkeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coolwall {
            // Returns the stored text.
            get {
                return this.coolwallField;
            }
            set {
                // No conversion on assignment.
                this.coolwallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includescookbook {
            // Returns null when the element is absent.
            get {
                return this.includescookbookField;
            }
            set {
                // Plain store.
                this.includescookbookField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string temperaturesettings {
            // Returns the settings text, which is independent of numberoftemperaturesettings;
            // nothing keeps the two consistent.
            get {
                return this.temperaturesettingsField;
            }
            set {
                // Plain store.
                this.temperaturesettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warningsignal {
            // Returns the stored text.
            get {
                return this.warningsignalField;
            }
            set {
                // Plain store.
                this.warningsignalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string service {
            // Returns the stored text as read from a service element.
            get {
                return this.serviceField;
            }
            set {
                // Plain store.
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waferform {
            // Returns the stored text.
            get {
                return this.waferformField;
            }
            set {
                // Plain store.
                this.waferformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberwaffles {
            // A count held as text, so "4" must be parsed before arithmetic.
            get {
                return this.numberwafflesField;
            }
            set {
                // No numeric check on assignment.
                this.numberwafflesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcupormug {
            // Returns the stored text.
            get {
                return this.kindofcupormugField;
            }
            set {
                // Plain store.
                this.kindofcupormugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsdesk {
            // Returns the stored text.
            get {
                return this.optionsdeskField;
            }
            set {
                // Plain store.
                this.optionsdeskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofstatueorfigure {
            // Returns the stored text.
            get {
                return this.typeofstatueorfigureField;
            }
            set {
                // Plain store.
                this.typeofstatueorfigureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string introductionmonth {
            // Returns the month text exactly as read; no date parsing is done, so any format in
            // the source is kept.
            get {
                return this.introductionmonthField;
            }
            set {
                // Accepts any text, even text that is not a valid month.
                this.introductionmonthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cocktailaccessory {
            // Returns the stored text.
            get {
                return this.cocktailaccessoryField;
            }
            set {
                // Plain store.
                this.cocktailaccessoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string airfunction {
            // Returns the stored text.
            get {
                return this.airfunctionField;
            }
            set {
                // Plain store.
                this.airfunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lamppart {
            // Returns the stored text.
            get {
                return this.lamppartField;
            }
            set {
                // Plain store.
                this.lamppartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string itemsofclothingperhanger {
            // A count held as text.
            get {
                return this.itemsofclothingperhangerField;
            }
            set {
                // No numeric check on assignment.
                this.itemsofclothingperhangerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforthetypeofclothing {
            // Returns the stored text.
            get {
                return this.suitableforthetypeofclothingField;
            }
            set {
                // Plain store.
                this.suitableforthetypeofclothingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofhook {
            // Returns the stored text.
            get {
                return this.kindofhookField;
            }
            set {
                // Plain store.
                this.kindofhookField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cri {
            // Element name matches the property name cri; the value is returned as raw text.
            get {
                return this.criField;
            }
            set {
                // Plain store with no range check.
                this.criField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armrestheight {
            // Returns the height text with any unit inside.
            get {
                return this.armrestheightField;
            }
            set {
                // Plain store.
                this.armrestheightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elementstablewareset {
            // Returns the stored text.
            get {
                return this.elementstablewaresetField;
            }
            set {
                // Plain store.
                this.elementstablewaresetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string overprint {
            // Returns the stored text.
            get {
                return this.overprintField;
            }
            set {
                // Plain store.
                this.overprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memorycardtype {
            // Returns the stored text.
            get {
                return this.memorycardtypeField;
            }
            set {
                // Plain store.
                this.memorycardtypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memorycardcapacity {
            // A capacity such as "32 GB" stays one string.
            get {
                return this.memorycardcapacityField;
            }
            set {
                // Plain store.
                this.memorycardcapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string occasionallyclickableseat {
            // Returns the stored text.
            get {
                return this.occasionallyclickableseatField;
            }
            set {
                // Plain store.
                this.occasionallyclickableseatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialtoiletseat {
            // Returns the stored text.
            get {
                return this.materialtoiletseatField;
            }
            set {
                // Plain store.
                this.materialtoiletseatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withreducer {
            // Returns the stored text.
            get {
                return this.withreducerField;
            }
            set {
                // Plain store.
                this.withreducerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toiletform {
            // Returns the stored text.
            get {
                return this.toiletformField;
            }
            set {
                // Plain store.
                this.toiletformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string universallyapplicable {
            // Returns the stored text.
            get {
                return this.universallyapplicableField;
            }
            set {
                // Plain store.
                this.universallyapplicableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofweatherinstrument {
            // Returns the stored text.
            get {
                return this.typeofweatherinstrumentField;
            }
            set {
                // Plain store.
                this.typeofweatherinstrumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scrollwheel {
            // Returns the stored text.
            get {
                return this.scrollwheelField;
            }
            set {
                // Plain store.
                this.scrollwheelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mouseshape {
            // Returns the stored text.
            get {
                return this.mouseshapeField;
            }
            set {
                // Plain store.
                this.mouseshapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mouseoperation {
            // Returns the stored text.
            get {
                return this.mouseoperationField;
            }
            set {
                // Plain store.
                this.mouseoperationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforoperatingsystem {
            // A list of systems, if the source has one, stays a single string; nothing splits it.
            get {
                return this.suitableforoperatingsystemField;
            }
            set {
                // Plain store.
                this.suitableforoperatingsystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablepositions {
            // Returns the stored text.
            get {
                return this.adjustablepositionsField;
            }
            set {
                // Plain store.
                this.adjustablepositionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spaceforcomputerkeyboard {
            // Returns the stored text.
            get {
                return this.spaceforcomputerkeyboardField;
            }
            set {
                // Plain store.
                this.spaceforcomputerkeyboardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("anti-radiation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiradiation {
            // The XML element is anti-radiation, named explicitly because of the hyphen; input
            // spelled antiradiation would not bind and this returns null.
            get {
                return this.antiradiationField;
            }
            set {
                // Renaming this property keeps the XML name anti-radiation, since the name comes
                // from the attribute.
                this.antiradiationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcase {
            // Returns the stored text.
            get {
                return this.typeofcaseField;
            }
            set {
                // Plain store.
                this.typeofcaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protectionside {
            // Returns the stored text.
            get {
                return this.protectionsideField;
            }
            set {
                // Plain store.
                this.protectionsideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icecrusher {
            // Returns the stored text.
            get {
                return this.icecrusherField;
            }
            set {
                // Plain store.
                this.icecrusherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string housingmaterial {
            // Returns the stored text.
            get {
                return this.housingmaterialField;
            }
            set {
                // Plain store.
                this.housingmaterialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typefryer {
            // Returns the stored text.
            get {
                return this.typefryerField;
            }
            set {
                // Plain store.
                this.typefryerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberfryingbaskets {
            // A count held as text.
            get {
                return this.numberfryingbasketsField;
            }
            set {
                // No numeric check.
                this.numberfryingbasketsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiodor {
            // Returns the stored text.
            get {
                return this.antiodorField;
            }
            set {
                // Plain store.
                this.antiodorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumtemperature {
            // A temperature such as "230 °C" stays one string with its unit.
            get {
                return this.maximumtemperatureField;
            }
            set {
                // No range check on assignment.
                this.maximumtemperatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fonduepantype {
            // Returns the stored text.
            get {
                return this.fonduepantypeField;
            }
            set {
                // Plain store.
                this.fonduepantypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string canmaterial {
            // Returns the stored text.
            get {
                return this.canmaterialField;
            }
            set {
                // Plain store.
                this.canmaterialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formwaterduct {
            // Returns the stored text.
            get {
                return this.formwaterductField;
            }
            set {
                // Plain store.
                this.formwaterductField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cordstoragespace {
            // Returns the stored text.
            get {
                return this.cordstoragespaceField;
            }
            set {
                // Plain store.
                this.cordstoragespaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string somesandwiches {
            // Returns the stored text.
            get {
                return this.somesandwichesField;
            }
            set {
                // Plain store.
                this.somesandwichesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tostiform {
            // Returns the stored text.
            get {
                return this.tostiformField;
            }
            set {
                // Plain store.
                this.tostiformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cooltouchhandle {
            // Returns the stored text.
            get {
                return this.cooltouchhandleField;
            }
            set {
                // Plain store.
                this.cooltouchhandleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string completedindication {
            // Returns the stored text.
            get {
                return this.completedindicationField;
            }
            set {
                // Plain store.
                this.completedindicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablefatcollector {
            // Returns the stored text.
            get {
                return this.removablefatcollectorField;
            }
            set {
                // Plain store.
                this.removablefatcollectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiadhesive {
            // Returns the stored text.
            get {
                return this.antiadhesiveField;
            }
            set {
                // Plain store.
                this.antiadhesiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string repairtype {
            // Returns the stored text.
            get {
                return this.repairtypeField;
            }
            set {
                // Plain store.
                this.repairtypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mobile {
            // Returns the stored text; it is held separately from movable, and nothing links the
            // two.
            get {
                return this.mobileField;
            }
            set {
                // Plain store.
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingwindowsealingkit {
            // Returns the stored text.
            get {
                return this.includingwindowsealingkitField;
            }
            set {
                // Plain store.
                this.includingwindowsealingkitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("built-inordisplaceable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string builtinordisplaceable {
            // The XML element is built-inordisplaceable, named in the attribute because of the
            // hyphen; renaming the property does not change it.
            get {
                return this.builtinordisplaceableField;
            }
            set {
                // Plain store.
                this.builtinordisplaceableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string conditioningtype {
            // Returns the stored text.
            get {
                return this.conditioningtypeField;
            }
            set {
                // Plain store.
                this.conditioningtypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string movable {
            // Returns the stored text.
            get {
                return this.movableField;
            }
            set {
                // Plain store.
                this.movableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coolingcapacitybtu {
            // A capacity held as text, e.g. "9000", so it must be parsed for arithmetic.
            get {
                return this.coolingcapacitybtuField;
            }
            set {
                // No numeric check.
                this.coolingcapacitybtuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterdrainpipe {
            // Returns the diameter text with any unit inside.
            get {
                return this.diameterdrainpipeField;
            }
            set {
                // Plain store.
                this.diameterdrainpipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("air-conditioningfilter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string airconditioningfilter {
            // The XML element is air-conditioningfilter, named in the attribute because of the
            // hyphen; input spelled airconditioningfilter would leave this null.
            get {
                return this.airconditioningfilterField;
            }
            set {
                // Plain store.
                this.airconditioningfilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablethermostat {
            // Returns the stored text.
            get {
                return this.adjustablethermostatField;
            }
            set {
                // Plain store.
                this.adjustablethermostatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumnoise {
            // A noise level with its unit stays one string.
            get {
                return this.maximumnoiseField;
            }
            set {
                // No range check.
                this.maximumnoiseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aircleaningfunction {
            // Returns the stored text.
            get {
                return this.aircleaningfunctionField;
            }
            set {
                // Plain store.
                this.aircleaningfunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberofcubicmeters {
            // A volume held as text, so it needs parsing before any calculation.
            get {
                return this.suitablefornumberofcubicmetersField;
            }
            set {
                // No numeric check.
                this.suitablefornumberofcubicmetersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string domoticaplatform {
            // Returns the stored text.
            get {
                return this.domoticaplatformField;
            }
            set {
                // Plain store.
                this.domoticaplatformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforchristmastree {
            // Returns the stored text.
            get {
                return this.suitableforchristmastreeField;
            }
            set {
                // Plain store.
                this.suitableforchristmastreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pestcontrol {
            // Returns the stored text.
            get {
                return this.pestcontrolField;
            }
            set {
                // Plain store.
                this.pestcontrolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofclingfilmbags {
            // Returns the stored text.
            get {
                return this.typeofclingfilmbagsField;
            }
            set {
                // Plain store.
                this.typeofclingfilmbagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withpineconedecoration {
            // Returns the stored text.
            get {
                return this.withpineconedecorationField;
            }
            set {
                // Plain store.
                this.withpineconedecorationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withsnowdecoration {
            // Returns the stored text.
            get {
                return this.withsnowdecorationField;
            }
            set {
                // Plain store.
                this.withsnowdecorationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofhandlehandles {
            // Returns the stored text.
            get {
                return this.typeofhandlehandlesField;
            }
            set {
                // Plain store.
                this.typeofhandlehandlesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withdrawstringclosure {
            // Returns the stored text.
            get {
                return this.withdrawstringclosureField;
            }
            set {
                // Plain store.
                this.withdrawstringclosureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headphonefor {
            // Returns the stored text.
            get {
                return this.headphoneforField;
            }
            set {
                // Plain store.
                this.headphoneforField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofinputoutput {
            // Returns the stored text.
            get {
                return this.typeofinputoutputField;
            }
            set {
                // Plain store.
                this.typeofinputoutputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofmicrophone {
            // Returns the stored text.
            get {
                return this.kindofmicrophoneField;
            }
            set {
                // Plain store.
                this.kindofmicrophoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string noisecancelling {
            // Returns the stored text.
            get {
                return this.noisecancellingField;
            }
            set {
                // Plain store.
                this.noisecancellingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dressupprops {
            // Returns the stored text, or null if no dressupprops element was read.
            get {
                return this.dressuppropsField;
            }
            set {
                // Plain store; like every setter here it accepts any string and writes it back
                // unchanged on serialization.
                this.dressuppropsField = value;
            }
        }
    }
}
