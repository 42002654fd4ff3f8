/*
 * Maps the child elements of one product record onto string properties of
 * ArrayOfProductsProductProductsProduct, for reading and writing that record with XmlSerializer.
 * Each property passes its value straight through: the getter returns its backing field and the
 * setter stores the given value unchanged, with no parsing, trimming, range check or type
 * conversion. Every property is marked Form=Unqualified, so its element is written without a
 * namespace and matched by local name on read. Element names are the property names as spelled,
 * except onoffswitch and includingd-ring, which give hyphenated names explicitly. Because every
 * value is text, numbers, sizes and yes/no flags must be parsed by whoever reads them.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    using System.Xml.Serialization;
    
    
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// With no name in the attribute, XmlSerializer uses the property name, so this reads and
        /// writes an element spelled exactly suitablefortypeoffood; XML names are case-sensitive,
        /// so SuitableForTypeOfFood would not match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeoffood {
            // Returns the stored text as is; when the element was absent on read, this still holds
            // whatever the field held before, which is null for a new object.
            get {
                return this.suitablefortypeoffoodField;
            }
            // Stores the value without checks, so an empty string, whitespace or null are all kept
            // exactly as given.
            set {
                this.suitablefortypeoffoodField = value;
            }
        }
        
        /// <summary>
        /// Unqualified form means the element is written without a namespace prefix even when the
        /// root element declares a default namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string windshieldoptions {
            // A null value here makes XmlSerializer leave the windshieldoptions element out of the
            // output rather than write an empty one.
            get {
                return this.windshieldoptionsField;
            }
            set {
                this.windshieldoptionsField = value;
            }
        }
        
        /// <summary>
        /// Renaming this property would rename the element in every document produced or read,
        /// since the attribute gives no explicit element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string windscreentype {
            get {
                return this.windscreentypeField;
            }
            set {
                this.windscreentypeField = value;
            }
        }
        
        /// <summary>
        /// An empty element such as &lt;typebathmat/&gt; reads back as an empty string, not null,
        /// so callers that test for a missing value need to check both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebathmat {
            get {
                return this.typebathmatField;
            }
            set {
                this.typebathmatField = value;
            }
        }
        
        /// <summary>
        /// Sizes are kept as free text, so "A4" and "a4" are two different values to any string
        /// comparison made on this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforpapersize {
            get {
                return this.suitableforpapersizeField;
            }
            set {
                this.suitableforpapersizeField = value;
            }
        }
        
        /// <summary>
        /// The count arrives as text; "4" and "04" are stored as two different strings, so parse
        /// before comparing numerically.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberofrings {
            get {
                return this.suitablefornumberofringsField;
            }
            set {
                this.suitablefornumberofringsField = value;
            }
        }
        
        /// <summary>
        /// Characters such as &amp; or &lt; in the value are escaped on write and unescaped on
        /// read, so the property always holds the plain text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foldertype {
            get {
                return this.foldertypeField;
            }
            set {
                this.foldertypeField = value;
            }
        }
        
        /// <summary>
        /// Matching on read is by local element name only, as the form is Unqualified; an element
        /// with the same name in another namespace is not bound here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stationery {
            get {
                return this.stationeryField;
            }
            set {
                this.stationeryField = value;
            }
        }
        
        /// <summary>
        /// No list of allowed values is enforced, so any text in the source document becomes the
        /// property value unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpen {
            get {
                return this.typeofpenField;
            }
            set {
                this.typeofpenField = value;
            }
        }
        
        /// <summary>
        /// Leading and trailing spaces inside the element are kept on read, because the setter
        /// stores the text without trimming.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpencil {
            get {
                return this.typeofpencilField;
            }
            set {
                this.typeofpencilField = value;
            }
        }
        
        /// <summary>
        /// Like the other properties here, a null value omits the element on write and a missing
        /// element leaves the field untouched on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmarker {
            get {
                return this.typeofmarkerField;
            }
            set {
                this.typeofmarkerField = value;
            }
        }
        
        /// <summary>
        /// A yes/no style value stays a string, so "true", "1" or any other word are all accepted;
        /// turning it into a bool is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortheshower {
            get {
                return this.suitablefortheshowerField;
            }
            set {
                this.suitablefortheshowerField = value;
            }
        }
        
        /// <summary>
        /// Also a flag stored as text; an ordinal comparison against a fixed word is
        /// case-sensitive, so "Ja" and "ja" differ.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string worksonelectricity {
            get {
                return this.worksonelectricityField;
            }
            set {
                this.worksonelectricityField = value;
            }
        }
        
        /// <summary>
        /// The property name doubles as the XML element name, so it must stay lowercase to keep
        /// matching the documents it reads.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcolandersieve {
            get {
                return this.typeofcolandersieveField;
            }
            set {
                this.typeofcolandersieveField = value;
            }
        }
        
        /// <summary>
        /// Text is taken verbatim; there is no lookup or mapping between this value and any other
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofteaaccessory {
            get {
                return this.typeofteaaccessoryField;
            }
            set {
                this.typeofteaaccessoryField = value;
            }
        }
        
        /// <summary>
        /// A value set in code is written back out unchanged, so a round trip through XmlSerializer
        /// preserves exactly what was stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetowel {
            get {
                return this.typetowelField;
            }
            set {
                this.typetowelField = value;
            }
        }
        
        /// <summary>
        /// Holds whatever name the source document gives; no normalisation of spelling or case is
        /// done.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string designer {
            get {
                return this.designerField;
            }
            set {
                this.designerField = value;
            }
        }
        
        /// <summary>
        /// An element with empty content yields "", and an element that is absent leaves this at
        /// its previous value, usually null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftray {
            get {
                return this.typeoftrayField;
            }
            set {
                this.typeoftrayField = value;
            }
        }
        
        /// <summary>
        /// The element is simply named edit; nothing in this class ties it to any editing
        /// behaviour, it is just another text value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string edit {
            get {
                return this.editField;
            }
            set {
                this.editField = value;
            }
        }
        
        /// <summary>
        /// A measurement kept as text, so the decimal separator is whatever the source used: "1,5"
        /// and "1.5" are both stored without any culture conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thicknesscuttingboard {
            get {
                return this.thicknesscuttingboardField;
            }
            set {
                this.thicknesscuttingboardField = value;
            }
        }
        
        /// <summary>
        /// Width, like length below, is not checked against any range; a negative or non-numeric
        /// text passes straight through.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cuttingboardwidth {
            get {
                return this.cuttingboardwidthField;
            }
            set {
                this.cuttingboardwidthField = value;
            }
        }
        
        /// <summary>
        /// Sorting these values as strings gives the wrong order for numbers: ordinally "9" comes
        /// after "40" because '9' is greater than '4'.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cuttingboardlength {
            get {
                return this.cuttingboardlengthField;
            }
            set {
                this.cuttingboardlengthField = value;
            }
        }
        
        /// <summary>
        /// Stores the text unchanged; null here means the element is left out when the object is
        /// serialised.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofofficesupply {
            get {
                return this.typeofofficesupplyField;
            }
            set {
                this.typeofofficesupplyField = value;
            }
        }
        
        /// <summary>
        /// Each such type-of field is a separate element; nothing links it to any other type-of
        /// property in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplanterflowerpot {
            get {
                return this.typeofplanterflowerpotField;
            }
            set {
                this.typeofplanterflowerpotField = value;
            }
        }
        
        /// <summary>
        /// The value is read by local name drinkingglass-prefixed exactly as typeofdrinkingglass,
        /// since no alternate element name is declared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdrinkingglass {
            get {
                return this.typeofdrinkingglassField;
            }
            set {
                this.typeofdrinkingglassField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text; units, if any, stay inside the string, so "25 cm" and "25" are both
        /// accepted and both kept as written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diametershowerhead {
            get {
                return this.diametershowerheadField;
            }
            set {
                this.diametershowerheadField = value;
            }
        }
        
        /// <summary>
        /// This and the following head-shower property are separate elements, so a document may
        /// supply one, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string switchingjettypehandshower {
            get {
                return this.switchingjettypehandshowerField;
            }
            set {
                this.switchingjettypehandshowerField = value;
            }
        }
        
        /// <summary>
        /// Independent of the hand-shower value; setting one never changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string switchingjettypeheadshower {
            get {
                return this.switchingjettypeheadshowerField;
            }
            set {
                this.switchingjettypeheadshowerField = value;
            }
        }
        
        /// <summary>
        /// Parse this count before doing arithmetic; "3" + "2" on the strings would give "32", not
        /// 5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofspraypatternsshowerhead {
            get {
                return this.numberofspraypatternsshowerheadField;
            }
            set {
                this.numberofspraypatternsshowerheadField = value;
            }
        }
        
        /// <summary>
        /// Flag kept as text, so whatever word the source used for yes or no is passed on
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string preprinted {
            get {
                return this.preprintedField;
            }
            set {
                this.preprintedField = value;
            }
        }
        
        /// <summary>
        /// The spelling typeofetiket is the element name on the wire; correcting it would stop
        /// existing documents from binding to this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofetiket {
            get {
                return this.typeofetiketField;
            }
            set {
                this.typeofetiketField = value;
            }
        }
        
        /// <summary>
        /// Free text with no allowed-value list; empty or whitespace-only text is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string whiteboardaccessory {
            get {
                return this.whiteboardaccessoryField;
            }
            set {
                this.whiteboardaccessoryField = value;
            }
        }
        
        /// <summary>
        /// When deserialising, if the element occurs more than once in a record, only one
        /// occurrence binds to this single string property; it cannot hold both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbakingmould {
            get {
                return this.typeofbakingmouldField;
            }
            set {
                this.typeofbakingmouldField = value;
            }
        }
        
        /// <summary>
        /// Stored and returned unchanged; no default value is supplied, so a fresh object reports
        /// null here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbarbecueaccessory {
            get {
                return this.typeofbarbecueaccessoryField;
            }
            set {
                this.typeofbarbecueaccessoryField = value;
            }
        }
        
        /// <summary>
        /// Text is escaped as needed on write, so a value containing quotes or ampersands still
        /// produces well-formed XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofpatiofurniturecover {
            get {
                return this.kindofpatiofurniturecoverField;
            }
            set {
                this.kindofpatiofurniturecoverField = value;
            }
        }
        
        /// <summary>
        /// As with every property in this class, the element carries no namespace because of
        /// Form=Unqualified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gardencovertype {
            get {
                return this.gardencovertypeField;
            }
            set {
                this.gardencovertypeField = value;
            }
        }
        
        /// <summary>
        /// Another flag kept as a string; turning it into a boolean is left to whoever reads it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ovensafe {
            get {
                return this.ovensafeField;
            }
            set {
                this.ovensafeField = value;
            }
        }
        
        /// <summary>
        /// The setter performs no validation, so an unexpected category text is accepted as readily
        /// as an expected one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gardenchairtype {
            get {
                return this.gardenchairtypeField;
            }
            set {
                this.gardenchairtypeField = value;
            }
        }
        
        /// <summary>
        /// A yes/no value as text; a null here removes the element from the written output
        /// altogether.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpillows {
            get {
                return this.includingpillowsField;
            }
            set {
                this.includingpillowsField = value;
            }
        }
        
        /// <summary>
        /// Kept verbatim; a missing element on read leaves the value unchanged rather than clearing
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weedcontrol {
            get {
                return this.weedcontrolField;
            }
            set {
                this.weedcontrolField = value;
            }
        }
        
        /// <summary>
        /// Matched by the exact lowercase element name gardentabletype; any other casing is skipped
        /// by the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gardentabletype {
            get {
                return this.gardentabletypeField;
            }
            set {
                this.gardentabletypeField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; no link is made to includesparasolbase or diameterparasolpole, which
        /// are separate elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parasoltype {
            get {
                return this.parasoltypeField;
            }
            set {
                this.parasoltypeField = value;
            }
        }
        
        /// <summary>
        /// Flag kept as text, independent of parasoltype, so a record can carry one without the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesparasolbase {
            get {
                return this.includesparasolbaseField;
            }
            set {
                this.includesparasolbaseField = value;
            }
        }
        
        /// <summary>
        /// A diameter as text; to compare two poles numerically, parse both values first, since "8"
        /// sorts after "38" as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterparasolpole {
            get {
                return this.diameterparasolpoleField;
            }
            set {
                this.diameterparasolpoleField = value;
            }
        }
        
        /// <summary>
        /// Text stored unchanged; empty content reads back as an empty string rather than null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingprotectioncover {
            get {
                return this.includingprotectioncoverField;
            }
            set {
                this.includingprotectioncoverField = value;
            }
        }
        
        /// <summary>
        /// Any text is accepted; there is no lookup against a fixed set of coaster kinds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcoaster {
            get {
                return this.kindofcoasterField;
            }
            set {
                this.kindofcoasterField = value;
            }
        }
        
        /// <summary>
        /// The element name is typeofpaper, taken from the property name because the attribute
        /// names none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpaper {
            get {
                return this.typeofpaperField;
            }
            set {
                this.typeofpaperField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text, so "500" and "500 sheets" are both valid values here and must be
        /// parsed by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofsheets {
            get {
                return this.numberofsheetsField;
            }
            set {
                this.numberofsheetsField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; "yes", "true" and "1" would all be stored as distinct strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recycled {
            get {
                return this.recycledField;
            }
            set {
                this.recycledField = value;
            }
        }
        
        /// <summary>
        /// Passes the value straight through; no relation to foldertype is enforced even though
        /// both describe folders.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string folderfilltype {
            get {
                return this.folderfilltypeField;
            }
            set {
                this.folderfilltypeField = value;
            }
        }
        
        /// <summary>
        /// Width and the length below are independent elements; nothing checks that both are
        /// present together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fittedsheetwidth {
            get {
                return this.fittedsheetwidthField;
            }
            set {
                this.fittedsheetwidthField = value;
            }
        }
        
        /// <summary>
        /// Measurement kept as text with whatever units or separator the source used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fittedsheetlength {
            get {
                return this.fittedsheetlengthField;
            }
            set {
                this.fittedsheetlengthField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; like the beer-glass type that follows, it is a separate element that
        /// may be absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbarglass {
            get {
                return this.typeofbarglassField;
            }
            set {
                this.typeofbarglassField = value;
            }
        }
        
        /// <summary>
        /// Null omits the element on write, so an unset value never produces an empty
        /// &lt;typeofbeerglass/&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbeerglass {
            get {
                return this.typeofbeerglassField;
            }
            set {
                this.typeofbeerglassField = value;
            }
        }
        
        /// <summary>
        /// A flag as text; its value is not compared with or derived from any other property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string especiallyforbathroom {
            get {
                return this.especiallyforbathroomField;
            }
            set {
                this.especiallyforbathroomField = value;
            }
        }
        
        /// <summary>
        /// Text only; the setter never rejects input, so any category string ends up stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofthumbtack {
            get {
                return this.typeofthumbtackField;
            }
            set {
                this.typeofthumbtackField = value;
            }
        }
        
        /// <summary>
        /// This and lightsourceshape and lightsourceremovable are three unrelated elements as far
        /// as this class is concerned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightsource {
            get {
                return this.lightsourceField;
            }
            set {
                this.lightsourceField = value;
            }
        }
        
        /// <summary>
        /// Kept as written; case and spacing in the source text are preserved.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightsourceshape {
            get {
                return this.lightsourceshapeField;
            }
            set {
                this.lightsourceshapeField = value;
            }
        }
        
        /// <summary>
        /// No validation or default; a newly created object returns null until a value is set or
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deskaccessory {
            get {
                return this.deskaccessoryField;
            }
            set {
                this.deskaccessoryField = value;
            }
        }
        
        /// <summary>
        /// The wattage is text: "60" and "60 W" are both valid values here, and a numeric check
        /// needs explicit parsing, where "60 W" would fail int.Parse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powerinwatt {
            get {
                return this.powerinwattField;
            }
            set {
                this.powerinwattField = value;
            }
        }
        
        /// <summary>
        /// Thickness as text; comparing "8" with "20" as strings puts "8" last, so parse before
        /// ordering.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mattressthickness {
            get {
                return this.mattressthicknessField;
            }
            set {
                this.mattressthicknessField = value;
            }
        }
        
        /// <summary>
        /// Separate from deskaccessory; both can hold values at the same time without conflict.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deskorganizer {
            get {
                return this.deskorganizerField;
            }
            set {
                this.deskorganizerField = value;
            }
        }
        
        /// <summary>
        /// Stored unchanged; any whitespace inside the element is kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofspotlight {
            get {
                return this.typeofspotlightField;
            }
            set {
                this.typeofspotlightField = value;
            }
        }
        
        /// <summary>
        /// The element name is the full lowercase property name, typeofpepperandsaltmill, with no
        /// separators.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpepperandsaltmill {
            get {
                return this.typeofpepperandsaltmillField;
            }
            set {
                this.typeofpepperandsaltmillField = value;
            }
        }
        
        /// <summary>
        /// This and the next two fire-related properties are independent elements, each optional.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fireprotectiontype {
            get {
                return this.fireprotectiontypeField;
            }
            set {
                this.fireprotectiontypeField = value;
            }
        }
        
        /// <summary>
        /// Free text; the class does not restrict extinguisher kinds to a fixed list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fireextinguishertype {
            get {
                return this.fireextinguishertypeField;
            }
            set {
                this.fireextinguishertypeField = value;
            }
        }
        
        /// <summary>
        /// A rating kept as text; no ordering or range is implied by storing it here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firerating {
            get {
                return this.fireratingField;
            }
            set {
                this.fireratingField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; null here means the element is dropped when writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withloosebottom {
            get {
                return this.withloosebottomField;
            }
            set {
                this.withloosebottomField = value;
            }
        }
        
        /// <summary>
        /// Stored and returned exactly; a value containing markup characters is escaped on write,
        /// not rejected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplaid {
            get {
                return this.typeofplaidField;
            }
            set {
                this.typeofplaidField = value;
            }
        }
        
        /// <summary>
        /// The value is read from the element doorbelltype by exact name; other spellings are
        /// ignored by the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doorbelltype {
            get {
                return this.doorbelltypeField;
            }
            set {
                this.doorbelltypeField = value;
            }
        }
        
        /// <summary>
        /// Holds whatever the source text says; nothing in the class splits it into separate
        /// detected items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detects {
            get {
                return this.detectsField;
            }
            set {
                this.detectsField = value;
            }
        }
        
        /// <summary>
        /// The element is spelled typeofclimatcontrol; changing the spelling would break binding
        /// with documents already using this name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofclimatcontrol {
            get {
                return this.typeofclimatcontrolField;
            }
            set {
                this.typeofclimatcontrolField = value;
            }
        }
        
        /// <summary>
        /// Flag or description kept as text; there is no conversion to a boolean.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wallassembling {
            get {
                return this.wallassemblingField;
            }
            set {
                this.wallassemblingField = value;
            }
        }
        
        /// <summary>
        /// The explicit name is required because a C# identifier cannot contain a hyphen; the
        /// property onoffswitch reads and writes the element on-offswitch, so setting it to "x"
        /// produces &lt;on-offswitch&gt;x&lt;/on-offswitch&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("on-offswitch", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string onoffswitch {
            // Returns the text bound from the hyphenated element; an element named onoffswitch
            // without the hyphen would not bind here.
            get {
                return this.onoffswitchField;
            }
            set {
                this.onoffswitchField = value;
            }
        }
        
        /// <summary>
        /// Independent of automaticallyturnsonandoff; both flags can be set or absent separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string runsautomatically {
            get {
                return this.runsautomaticallyField;
            }
            set {
                this.runsautomaticallyField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; no logic ties it to runsautomatically or onoffswitch.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string automaticallyturnsonandoff {
            get {
                return this.automaticallyturnsonandoffField;
            }
            set {
                this.automaticallyturnsonandoffField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; a missing element leaves this at its previous value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string integratedairqualitymeter {
            get {
                return this.integratedairqualitymeterField;
            }
            set {
                this.integratedairqualitymeterField = value;
            }
        }
        
        /// <summary>
        /// Another text flag; any casing or wording from the source is kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dehumidification {
            get {
                return this.dehumidificationField;
            }
            set {
                this.dehumidificationField = value;
            }
        }
        
        /// <summary>
        /// Free text; the setter accepts any value, including an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cleaningtype {
            get {
                return this.cleaningtypeField;
            }
            set {
                this.cleaningtypeField = value;
            }
        }
        
        /// <summary>
        /// A flag kept as a string, not a bool, so a caller must decide which words count as true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heatingfunction {
            get {
                return this.heatingfunctionField;
            }
            set {
                this.heatingfunctionField = value;
            }
        }
        
        /// <summary>
        /// Stored exactly; no relation to bladeless or typeoffan is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fanshape {
            get {
                return this.fanshapeField;
            }
            set {
                this.fanshapeField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; null omits the element when the record is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bladeless {
            get {
                return this.bladelessField;
            }
            set {
                this.bladelessField = value;
            }
        }
        
        /// <summary>
        /// Category text passed through unchanged by both accessors.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffan {
            get {
                return this.typeoffanField;
            }
            set {
                this.typeoffanField = value;
            }
        }
        
        /// <summary>
        /// Yes/no value as text, separate from lightsource and lightsourceshape.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lightsourceremovable {
            get {
                return this.lightsourceremovableField;
            }
            set {
                this.lightsourceremovableField = value;
            }
        }
        
        /// <summary>
        /// Stored unchanged; no default category is supplied when the element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofstoragecover {
            get {
                return this.typeofstoragecoverField;
            }
            set {
                this.typeofstoragecoverField = value;
            }
        }
        
        /// <summary>
        /// Free text; the element name is the property name furnitureaccessorytype.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string furnitureaccessorytype {
            get {
                return this.furnitureaccessorytypeField;
            }
            set {
                this.furnitureaccessorytypeField = value;
            }
        }
        
        /// <summary>
        /// A count as text, so "6" and "six" are both stored; numeric use requires parsing that may
        /// fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amountofbottles {
            get {
                return this.amountofbottlesField;
            }
            set {
                this.amountofbottlesField = value;
            }
        }
        
        /// <summary>
        /// Screen size as text; units and decimal separator stay as the source wrote them, so
        /// "15,6" and "15.6" are different strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumscreensizelaptop {
            get {
                return this.minimumscreensizelaptopField;
            }
            set {
                this.minimumscreensizelaptopField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; it is not checked against minimumscreensizelaptop or any other field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflaptopstand {
            get {
                return this.typeoflaptopstandField;
            }
            set {
                this.typeoflaptopstandField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; nothing prevents it and suitableforsitting from both holding values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableasasidetable {
            get {
                return this.suitableasasidetableField;
            }
            set {
                this.suitableasasidetableField = value;
            }
        }
        
        /// <summary>
        /// A yes/no value stored as written; conversion is left to the reader of the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsitting {
            get {
                return this.suitableforsittingField;
            }
            set {
                this.suitableforsittingField = value;
            }
        }
        
        /// <summary>
        /// Shape and the following type are separate elements and may differ or be missing
        /// independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapestool {
            get {
                return this.shapestoolField;
            }
            set {
                this.shapestoolField = value;
            }
        }
        
        /// <summary>
        /// Text passed through unchanged; an empty element reads back as "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typestool {
            get {
                return this.typestoolField;
            }
            set {
                this.typestoolField = value;
            }
        }
        
        /// <summary>
        /// A count as text; string comparison orders "12" before "3", so parse before sorting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofstepspersection {
            get {
                return this.numberofstepspersectionField;
            }
            set {
                this.numberofstepspersectionField = value;
            }
        }
        
        /// <summary>
        /// Stored exactly; no list of allowed surfaces is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spraysurface {
            get {
                return this.spraysurfaceField;
            }
            set {
                this.spraysurfaceField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; the element is omitted on write while the value is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string temperatureindicator {
            get {
                return this.temperatureindicatorField;
            }
            set {
                this.temperatureindicatorField = value;
            }
        }
        
        /// <summary>
        /// The element name co2meter keeps its digit; XML allows digits after the first character,
        /// so no explicit name is needed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string co2meter {
            get {
                return this.co2meterField;
            }
            set {
                this.co2meterField = value;
            }
        }
        
        /// <summary>
        /// Text flag stored unchanged, separate from the other weather-related properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wirelessweathersensor {
            get {
                return this.wirelessweathersensorField;
            }
            set {
                this.wirelessweathersensorField = value;
            }
        }
        
        /// <summary>
        /// As with the neighbouring meter flags, its meaning as yes or no is left to the caller to
        /// interpret.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hygrometer {
            get {
                return this.hygrometerField;
            }
            set {
                this.hygrometerField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; nothing links it to the rain gauge or anemometer flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesbarometer {
            get {
                return this.includesbarometerField;
            }
            set {
                this.includesbarometerField = value;
            }
        }
        
        /// <summary>
        /// The element is spelled includesaraingauge exactly, including the joined article, and
        /// must be matched that way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesaraingauge {
            get {
                return this.includesaraingaugeField;
            }
            set {
                this.includesaraingaugeField = value;
            }
        }
        
        /// <summary>
        /// Flag kept as text; any wording from the source document is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesalarmfunction {
            get {
                return this.includesalarmfunctionField;
            }
            set {
                this.includesalarmfunctionField = value;
            }
        }
        
        /// <summary>
        /// Stored unchanged; a missing element on read does not reset this value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingshiftingmeters {
            get {
                return this.includingshiftingmetersField;
            }
            set {
                this.includingshiftingmetersField = value;
            }
        }
        
        /// <summary>
        /// Text flag; like every property here it has no validation or side effects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinganemometer {
            get {
                return this.includinganemometerField;
            }
            set {
                this.includinganemometerField = value;
            }
        }
        
        /// <summary>
        /// Free text; no time format is parsed or enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string timedisplay {
            get {
                return this.timedisplayField;
            }
            set {
                this.timedisplayField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; null suppresses the element when writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string displaymoonphase {
            get {
                return this.displaymoonphaseField;
            }
            set {
                this.displaymoonphaseField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; separate from the other weather display flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weatherforecast {
            get {
                return this.weatherforecastField;
            }
            set {
                this.weatherforecastField = value;
            }
        }
        
        /// <summary>
        /// A frequency as text; units stay in the string, so numeric use needs parsing that copes
        /// with them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        /// <summary>
        /// Category text passed through by both accessors with no change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetissueholder {
            get {
                return this.typetissueholderField;
            }
            set {
                this.typetissueholderField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; the class does not restrict it to two values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rightorlefthanded {
            get {
                return this.rightorlefthandedField;
            }
            set {
                this.rightorlefthandedField = value;
            }
        }
        
        /// <summary>
        /// Free text naming what the cover is for; it is not cross-checked with any other cover
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coverfor {
            get {
                return this.coverforField;
            }
            set {
                this.coverforField = value;
            }
        }
        
        /// <summary>
        /// The element is simply named operation; the property holds its text and carries no
        /// behaviour of its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; a fresh object returns null here until a value is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingarmrest {
            get {
                return this.includingarmrestField;
            }
            set {
                this.includingarmrestField = value;
            }
        }
        
        /// <summary>
        /// Stored unchanged; whitespace and case in the source are preserved.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustmentmechanism {
            get {
                return this.adjustmentmechanismField;
            }
            set {
                this.adjustmentmechanismField = value;
            }
        }
        
        /// <summary>
        /// Material kept as free text; no mapping to other material fields is made here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialseat {
            get {
                return this.materialseatField;
            }
            set {
                this.materialseatField = value;
            }
        }
        
        /// <summary>
        /// Flag as text, independent of paddedseat and revolving.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablebackrest {
            get {
                return this.adjustablebackrestField;
            }
            set {
                this.adjustablebackrestField = value;
            }
        }
        
        /// <summary>
        /// Yes/no value stored as a string; interpretation is left to callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paddedseat {
            get {
                return this.paddedseatField;
            }
            set {
                this.paddedseatField = value;
            }
        }
        
        /// <summary>
        /// Category text stored exactly, with no allowed-value check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typediningchair {
            get {
                return this.typediningchairField;
            }
            set {
                this.typediningchairField = value;
            }
        }
        
        /// <summary>
        /// Flag as text; the element is left out on write while this is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string revolving {
            get {
                return this.revolvingField;
            }
            set {
                this.revolvingField = value;
            }
        }
        
        /// <summary>
        /// Stored verbatim; unrelated to typediningchair in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffurniture {
            get {
                return this.typeoffurnitureField;
            }
            set {
                this.typeoffurnitureField = value;
            }
        }
        
        /// <summary>
        /// Flag kept as text; any source wording is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string massagefunction {
            get {
                return this.massagefunctionField;
            }
            set {
                this.massagefunctionField = value;
            }
        }
        
        /// <summary>
        /// Stored unchanged; empty element content yields an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antistatic {
            get {
                return this.antistaticField;
            }
            set {
                this.antistaticField = value;
            }
        }
        
        /// <summary>
        /// Flag as text, separate from the knee pocket and D-ring properties that follow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinghammerloop {
            get {
                return this.includinghammerloopField;
            }
            set {
                this.includinghammerloopField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; absent on read means the previous value remains.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingkneepocket {
            get {
                return this.includingkneepocketField;
            }
            set {
                this.includingkneepocketField = value;
            }
        }
        
        /// <summary>
        /// The explicit name is needed because the element includingd-ring contains a hyphen, which
        /// a C# identifier cannot; the property drops it, so code uses includingdring while the XML
        /// keeps includingd-ring.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("includingd-ring", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingdring {
            // Returns text bound only from the hyphenated element name set in the attribute above.
            get {
                return this.includingdringField;
            }
            set {
                this.includingdringField = value;
            }
        }
        
        /// <summary>
        /// Category text stored unchanged; like every property in this class, its element is
        /// unqualified and named after the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofoverall {
            get {
                return this.kindofoverallField;
            }
            set {
                this.kindofoverallField = value;
            }
        }
    }
}
