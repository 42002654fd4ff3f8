/*
 * Maps a long run of product attributes to XML elements through System.Xml.Serialization, with one
 * public string property for each element. Each property is a plain get/set pair over its own
 * backing field. When reading, the serializer fills that field through the setter; when writing,
 * it reads the field back through the getter. Every element is marked Form=Unqualified, so it is
 * read and written with no namespace. Most properties take their element name from the property
 * name, and five give an explicit name because the XML name contains a hyphen. Values pass between
 * XML and caller as raw text, with no parsing or checks in between.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    using System.Xml.Serialization;
    
    
    public partial class ArrayOfProductsProductProductsProduct {
        
        
        /// <summary>
        /// The attribute gives no name, so the XML element is named exactly like the property:
        /// typeofchristmasaccessory. XML names are case-sensitive, so an incoming element spelled
        /// with capitals does not bind here and the property is left unset. Renaming this property
        /// also renames the element it reads and writes, which breaks existing documents.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofchristmasaccessory {
            get {
                // Returns the stored reference as it is. The getter adds no fallback value, so a
                // caller sees null here whenever the field holds null.
                return this.typeofchristmasaccessoryField;
            }
            set {
                // Stores the value with no trimming, length check or null check. On
                // deserialization the serializer calls this only when the element is present; a
                // missing element means the setter is never called.
                this.typeofchristmasaccessoryField = value;
            }
        }
        
        
        /// <summary>
        /// This is held as a string rather than bool, so any text in the element is accepted.
        /// Changing it to bool would make deserialization throw on text such as "Yes", because the
        /// serializer accepts only the xs:boolean forms true, false, 1 and 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withstuffing {
            get {
                // Both accessors must stay public. XmlSerializer maps only public read/write
                // properties, so dropping either accessor would quietly remove this element from
                // both reading and writing.
                return this.withstuffingField;
            }
            set {
                this.withstuffingField = value;
            }
        }
        
        
        /// <summary>
        /// The explicit name kindofmake-up is needed because a hyphen cannot appear in a C#
        /// identifier. The property name and the element name differ, so renaming the property
        /// leaves the XML unchanged, while editing the string changes the element that is read and
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("kindofmake-up", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofmakeup {
            get {
                return this.kindofmakeupField;
            }
            set {
                this.kindofmakeupField = value;
            }
        }

        /// <summary>
        /// Form=Unqualified means the serializer expects the element in no namespace. If the
        /// document declares a default namespace on an ancestor, typeofchristmasclothes inherits
        /// it, does not match, and stays unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofchristmasclothes {
            get {
                return this.typeofchristmasclothesField;
            }
            set {
                this.typeofchristmasclothesField = value;
            }
        }
        
        /// <summary>
        /// When this is null, the serializer writes no typeofhandoutgift element at all, because
        /// IsNullable is left at its default of false. An empty string instead writes an empty
        /// element and reads back as an empty string. Null and empty therefore round-trip
        /// differently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofhandoutgift {
            get {
                return this.typeofhandoutgiftField;
            }
            set {
                this.typeofhandoutgiftField = value;
            }
        }
        
        /// <summary>
        /// The property holds one string, so several straw options can only travel as text inside a
        /// single element. Keeping separate entries from repeated elements would need an array or
        /// list type with its own mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string drinkingstrawoptions {
            get {
                return this.drinkingstrawoptionsField;
            }
            set {
                this.drinkingstrawoptionsField = value;
            }
        }
        
        /// <summary>
        /// The element suitableforboat binds by property name. Whatever text it carries, such as
        /// "yes" or "1", is kept verbatim, and comparing it is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforboat {
            get {
                return this.suitableforboatField;
            }
            set {
                this.suitableforboatField = value;
            }
        }
        
        /// <summary>
        /// The name is plural, but the property is a single string. The whole element text is kept
        /// as one value, and any separator between entries stays in the text for callers to split.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string countries {
            get {
                return this.countriesField;
            }
            set {
                this.countriesField = value;
            }
        }
        
        /// <summary>
        /// The element typeofgiftbox binds by property name. An empty element
        /// &lt;typeofgiftbox/&gt; deserializes to an empty string, not to null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgiftbox {
            get {
                return this.typeofgiftboxField;
            }
            set {
                this.typeofgiftboxField = value;
            }
        }
        
        /// <summary>
        /// The element agetheme is matched by exact spelling. Text is not normalised, so leading or
        /// trailing spaces in the element content can reach callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agetheme {
            get {
                return this.agethemeField;
            }
            set {
                this.agethemeField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so a value such as 12.5 reaches callers unparsed and no decimal separator
        /// is ever interpreted. Changing the type to a number would make deserialization throw on
        /// any text that is not a valid XML Schema numeric form, for example "12,5".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofmetersperrole {
            get {
                return this.numberofmetersperroleField;
            }
            set {
                this.numberofmetersperroleField = value;
            }
        }
        
        /// <summary>
        /// The element handles maps straight onto this property. Because the type is string, the
        /// serializer writes the stored text back out exactly as it was set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handles {
            get {
                return this.handlesField;
            }
            set {
                this.handlesField = value;
            }
        }
        
        /// <summary>
        /// The element name is the full property name, with application at both ends. With no
        /// separate name in the attribute, the XML must use this spelling exactly for the value to
        /// bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationinflatablefigureapplication {
            get {
                return this.applicationinflatablefigureapplicationField;
            }
            set {
                this.applicationinflatablefigureapplicationField = value;
            }
        }
        
        /// <summary>
        /// The element kindofinflationfigure binds by property name and keeps its text unchanged.
        /// It has no link to the inflatable-figure application property above; each property reads
        /// only its own element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofinflationfigure {
            get {
                return this.kindofinflationfigureField;
            }
            set {
                this.kindofinflationfigureField = value;
            }
        }
        
        /// <summary>
        /// The element typelightcurtain binds by name. Renaming the property without adding an
        /// explicit element name would change the XML element and stop existing documents from
        /// filling it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typelightcurtain {
            get {
                return this.typelightcurtainField;
            }
            set {
                this.typelightcurtainField = value;
            }
        }
        
        /// <summary>
        /// The element typeofmarkertape is a plain text mapping. Null leaves it out of the
        /// serialized output entirely.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmarkertape {
            get {
                return this.typeofmarkertapeField;
            }
            set {
                this.typeofmarkertapeField = value;
            }
        }
        
        /// <summary>
        /// The element typeofconstructionpaper binds by property name, with no namespace expected
        /// because of Form=Unqualified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofconstructionpaper {
            get {
                return this.typeofconstructionpaperField;
            }
            set {
                this.typeofconstructionpaperField = value;
            }
        }
        
        /// <summary>
        /// A single string, so any list of included figures stays as one text value. Callers that
        /// need individual figures must split the text themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includedfigures {
            get {
                return this.includedfiguresField;
            }
            set {
                this.includedfiguresField = value;
            }
        }
        
        /// <summary>
        /// The element typeofnativityscene binds by exact property name, and its text passes
        /// through unchanged in both directions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnativityscene {
            get {
                return this.typeofnativitysceneField;
            }
            set {
                this.typeofnativitysceneField = value;
            }
        }
        
        /// <summary>
        /// The element typeofdmxconnection binds by property name. It is separate from the dmx
        /// property below, and each of the two reads only the element whose name matches exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdmxconnection {
            get {
                return this.typeofdmxconnectionField;
            }
            set {
                this.typeofdmxconnectionField = value;
            }
        }
        
        /// <summary>
        /// The element name dmx comes straight from the property name. Its text is stored as given,
        /// with no format check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dmx {
            get {
                return this.dmxField;
            }
            set {
                this.dmxField = value;
            }
        }
        
        /// <summary>
        /// The element directionofsmoke binds by name. The value is free text, so no set of allowed
        /// directions is enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string directionofsmoke {
            get {
                return this.directionofsmokeField;
            }
            set {
                this.directionofsmokeField = value;
            }
        }
        
        /// <summary>
        /// The element typeofsmokemachine binds by property name, and its text is passed through
        /// untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsmokemachine {
            get {
                return this.typeofsmokemachineField;
            }
            set {
                this.typeofsmokemachineField = value;
            }
        }
        
        /// <summary>
        /// The explicit name warm-uptime keeps the hyphen in the XML while the property drops it.
        /// Because the value stays text, any time unit inside it remains part of the string and is
        /// never converted to a TimeSpan.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("warm-uptime", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warmuptime {
            get {
                return this.warmuptimeField;
            }
            set {
                this.warmuptimeField = value;
            }
        }
        
        /// <summary>
        /// The element moneyboxfeatures is one string, so several features can only arrive as text
        /// inside a single element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moneyboxfeatures {
            get {
                return this.moneyboxfeaturesField;
            }
            set {
                this.moneyboxfeaturesField = value;
            }
        }
        
        /// <summary>
        /// The element moneyboxtheme binds by property name. Null writes no element; an empty
        /// string writes an empty one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moneyboxtheme {
            get {
                return this.moneyboxthemeField;
            }
            set {
                this.moneyboxthemeField = value;
            }
        }
        
        /// <summary>
        /// The element typeofnaildecoratingtool binds by name and is not namespace-qualified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnaildecoratingtool {
            get {
                return this.typeofnaildecoratingtoolField;
            }
            set {
                this.typeofnaildecoratingtoolField = value;
            }
        }
        
        /// <summary>
        /// A count held as text. An input of 10 comes back as the string "10", and callers must
        /// parse it themselves and handle null when the element was absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberofballoons {
            get {
                return this.suitablefornumberofballoonsField;
            }
            set {
                this.suitablefornumberofballoonsField = value;
            }
        }
        
        /// <summary>
        /// The element materialsportleggings binds by property name. Its text may name several
        /// materials, but it stays one value here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialsportleggings {
            get {
                return this.materialsportleggingsField;
            }
            set {
                this.materialsportleggingsField = value;
            }
        }
        
        /// <summary>
        /// The element kindofhobbydecorationobject binds by exact name and carries unchanged text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofhobbydecorationobject {
            get {
                return this.kindofhobbydecorationobjectField;
            }
            set {
                this.kindofhobbydecorationobjectField = value;
            }
        }
        
        /// <summary>
        /// The element sizehalters holds size text as given. Units or ranges such as "S-M" are not
        /// interpreted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizehalters {
            get {
                return this.sizehaltersField;
            }
            set {
                this.sizehaltersField = value;
            }
        }
        
        /// <summary>
        /// The element suitableforrunning is kept as a string rather than bool, so every spelling
        /// of the flag in the source XML is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforrunning {
            get {
                return this.suitableforrunningField;
            }
            set {
                this.suitableforrunningField = value;
            }
        }
        
        /// <summary>
        /// The element lifestageanimal binds by property name, and its text passes through without
        /// mapping to any fixed set of values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lifestageanimal {
            get {
                return this.lifestageanimalField;
            }
            set {
                this.lifestageanimalField = value;
            }
        }
        
        /// <summary>
        /// The element antipull binds by name. Because the type is string, a flag-like value is
        /// never forced into the true/false forms.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antipull {
            get {
                return this.antipullField;
            }
            set {
                this.antipullField = value;
            }
        }
        
        /// <summary>
        /// The element kindofhorseblanket binds by property name and is separate from
        /// sizehorseblanket further down.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofhorseblanket {
            get {
                return this.kindofhorseblanketField;
            }
            set {
                this.kindofhorseblanketField = value;
            }
        }
        
        /// <summary>
        /// The element sizeofanimalbreed is free text, so size labels are not checked against any
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizeofanimalbreed {
            get {
                return this.sizeofanimalbreedField;
            }
            set {
                this.sizeofanimalbreedField = value;
            }
        }
        
        /// <summary>
        /// A length kept as text, so a value such as "35 cm" survives with its unit. A numeric
        /// property type would reject that text when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumadjustablelength {
            get {
                return this.minimumadjustablelengthField;
            }
            set {
                this.minimumadjustablelengthField = value;
            }
        }
        
        /// <summary>
        /// The element collartype binds by exact property name, with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string collartype {
            get {
                return this.collartypeField;
            }
            set {
                this.collartypeField = value;
            }
        }
        
        /// <summary>
        /// The element typeofleash binds by name, and its value is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofleash {
            get {
                return this.typeofleashField;
            }
            set {
                this.typeofleashField = value;
            }
        }
        
        /// <summary>
        /// The element typeofanimaltoys binds by property name. Several toy types can only appear
        /// as text within one element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofanimaltoys {
            get {
                return this.typeofanimaltoysField;
            }
            set {
                this.typeofanimaltoysField = value;
            }
        }
        
        /// <summary>
        /// The element antigobble binds by name. Its flag-style value stays a string, with no
        /// boolean conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antigobble {
            get {
                return this.antigobbleField;
            }
            set {
                this.antigobbleField = value;
            }
        }
        
        /// <summary>
        /// The element designcat binds by property name and keeps its text verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string designcat {
            get {
                return this.designcatField;
            }
            set {
                this.designcatField = value;
            }
        }
        
        /// <summary>
        /// The element biglitterbox is kept as a string. Values such as "ja" or "true" are both
        /// accepted unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string biglitterbox {
            get {
                return this.biglitterboxField;
            }
            set {
                this.biglitterboxField = value;
            }
        }
        
        /// <summary>
        /// The element withsieve binds by name and holds the flag as raw text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withsieve {
            get {
                return this.withsieveField;
            }
            set {
                this.withsieveField = value;
            }
        }
        
        /// <summary>
        /// The element typeoflitterbox binds by property name and passes its text through.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflitterbox {
            get {
                return this.typeoflitterboxField;
            }
            set {
                this.typeoflitterboxField = value;
            }
        }
        
        /// <summary>
        /// The element selfcleaning is a string, so deserialization never fails on the way the flag
        /// is spelled.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selfcleaning {
            get {
                return this.selfcleaningField;
            }
            set {
                this.selfcleaningField = value;
            }
        }
        
        /// <summary>
        /// The element suitableforbench binds by name. Its value is kept as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbench {
            get {
                return this.suitableforbenchField;
            }
            set {
                this.suitableforbenchField = value;
            }
        }
        
        /// <summary>
        /// A count held as text. For example, an element containing 6 yields the string "6", so any
        /// arithmetic needs an explicit parse that also handles null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofproductsinconsumerunit {
            get {
                return this.numberofproductsinconsumerunitField;
            }
            set {
                this.numberofproductsinconsumerunitField = value;
            }
        }
        
        /// <summary>
        /// The element typeofveterinarymedicinalproduct binds by exact property name and keeps its
        /// text unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofveterinarymedicinalproduct {
            get {
                return this.typeofveterinarymedicinalproductField;
            }
            set {
                this.typeofveterinarymedicinalproductField = value;
            }
        }
        
        /// <summary>
        /// The element withhouse is a flag-style value kept as a string, so any spelling is
        /// accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withhouse {
            get {
                return this.withhouseField;
            }
            set {
                this.withhouseField = value;
            }
        }
        
        /// <summary>
        /// The element includeshammock binds by name and holds its text as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includeshammock {
            get {
                return this.includeshammockField;
            }
            set {
                this.includeshammockField = value;
            }
        }
        
        /// <summary>
        /// Numeric-looking but stored as text. A value such as "2" is never range-checked here, and
        /// neither is text that is not a number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofsleepingplaces {
            get {
                return this.numberofsleepingplacesField;
            }
            set {
                this.numberofsleepingplacesField = value;
            }
        }
        
        /// <summary>
        /// The element removablepillow binds by property name, with no boolean conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablepillow {
            get {
                return this.removablepillowField;
            }
            set {
                this.removablepillowField = value;
            }
        }
        
        /// <summary>
        /// The element placementdoor is free text, so no fixed set of placements is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placementdoor {
            get {
                return this.placementdoorField;
            }
            set {
                this.placementdoorField = value;
            }
        }
        
        /// <summary>
        /// The element name optionsbenche is spelled exactly as the property, and incoming XML must
        /// match that spelling for the value to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsbenche {
            get {
                return this.optionsbencheField;
            }
            set {
                this.optionsbencheField = value;
            }
        }
        
        /// <summary>
        /// A door count kept as text. It is parsed neither on read nor on write, so the output
        /// repeats exactly what was set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofdoors {
            get {
                return this.numberofdoorsField;
            }
            set {
                this.numberofdoorsField = value;
            }
        }
        
        /// <summary>
        /// The element suitableforsaltwater keeps its flag as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsaltwater {
            get {
                return this.suitableforsaltwaterField;
            }
            set {
                this.suitableforsaltwaterField = value;
            }
        }
        
        /// <summary>
        /// The element typeofaquariumdecoration binds by property name and passes its text through.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofaquariumdecoration {
            get {
                return this.typeofaquariumdecorationField;
            }
            set {
                this.typeofaquariumdecorationField = value;
            }
        }
        
        /// <summary>
        /// The element sinkingorfloatingfood is a single text value, so a product listed as both
        /// sinking and floating still arrives as one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sinkingorfloatingfood {
            get {
                return this.sinkingorfloatingfoodField;
            }
            set {
                this.sinkingorfloatingfoodField = value;
            }
        }
        
        /// <summary>
        /// The element suitableforsizefish binds by name, and its size text is not interpreted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsizefish {
            get {
                return this.suitableforsizefishField;
            }
            set {
                this.suitableforsizefishField = value;
            }
        }
        
        /// <summary>
        /// The element specialnutritional binds by exact property name, with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string specialnutritional {
            get {
                return this.specialnutritionalField;
            }
            set {
                this.specialnutritionalField = value;
            }
        }
        
        /// <summary>
        /// The element typeofwater binds by name and stores whatever text the element contains.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwater {
            get {
                return this.typeofwaterField;
            }
            set {
                this.typeofwaterField = value;
            }
        }
        
        /// <summary>
        /// The element typeofaeration binds by property name, and its value is kept verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofaeration {
            get {
                return this.typeofaerationField;
            }
            set {
                this.typeofaerationField = value;
            }
        }
        
        /// <summary>
        /// An aquarium size kept as text, so a range or a figure with a unit, such as "60-100 l",
        /// stays intact.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforaquariumsize {
            get {
                return this.suitableforaquariumsizeField;
            }
            set {
                this.suitableforaquariumsizeField = value;
            }
        }
        
        /// <summary>
        /// A flow rate held as a string. A value like "300" or "300 l/h" is accepted alike, because
        /// no numeric parse happens during deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoflitersperhour {
            get {
                return this.numberoflitersperhourField;
            }
            set {
                this.numberoflitersperhourField = value;
            }
        }
        
        /// <summary>
        /// The element typeofcoatconditioner binds by name and keeps its text unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcoatconditioner {
            get {
                return this.typeofcoatconditionerField;
            }
            set {
                this.typeofcoatconditionerField = value;
            }
        }
        
        /// <summary>
        /// The element suitablefortypeofanimalhair binds by property name, and its text may list
        /// several hair types in one value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofanimalhair {
            get {
                return this.suitablefortypeofanimalhairField;
            }
            set {
                this.suitablefortypeofanimalhairField = value;
            }
        }
        
        /// <summary>
        /// The element typeofinsidecage binds by exact name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofinsidecage {
            get {
                return this.typeofinsidecageField;
            }
            set {
                this.typeofinsidecageField = value;
            }
        }
        
        /// <summary>
        /// The element name iata is taken from the property as it stands. Its text is stored
        /// without any format check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iata {
            get {
                return this.iataField;
            }
            set {
                this.iataField = value;
            }
        }
        
        /// <summary>
        /// A chest size kept as text, so a unit or range stays inside the string and is never
        /// converted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string animalchestsize {
            get {
                return this.animalchestsizeField;
            }
            set {
                this.animalchestsizeField = value;
            }
        }
        
        /// <summary>
        /// The element adjustablecombs binds by name and keeps its value as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablecombs {
            get {
                return this.adjustablecombsField;
            }
            set {
                this.adjustablecombsField = value;
            }
        }
        
        /// <summary>
        /// The element typeofcorrection binds by property name, and its text is passed through.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcorrection {
            get {
                return this.typeofcorrectionField;
            }
            set {
                this.typeofcorrectionField = value;
            }
        }
        
        /// <summary>
        /// The element includingbunnypen is a flag held as text, with no boolean conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingbunnypen {
            get {
                return this.includingbunnypenField;
            }
            set {
                this.includingbunnypenField = value;
            }
        }
        
        /// <summary>
        /// The element typeoffiltermaterial binds by name and is separate from typeoffiltration
        /// below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffiltermaterial {
            get {
                return this.typeoffiltermaterialField;
            }
            set {
                this.typeoffiltermaterialField = value;
            }
        }
        
        /// <summary>
        /// The element typeoffiltration binds by exact property name, and its value is stored as
        /// given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffiltration {
            get {
                return this.typeoffiltrationField;
            }
            set {
                this.typeoffiltrationField = value;
            }
        }
        
        /// <summary>
        /// The element typeofpetclothing binds by name, and its text is not checked against any
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpetclothing {
            get {
                return this.typeofpetclothingField;
            }
            set {
                this.typeofpetclothingField = value;
            }
        }
        
        /// <summary>
        /// A capacity held as text. A value such as "200" stays a string until a caller parses it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornumberofliters {
            get {
                return this.suitablefornumberoflitersField;
            }
            set {
                this.suitablefornumberoflitersField = value;
            }
        }
        
        /// <summary>
        /// The element closingcatflap binds by name and keeps its text verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closingcatflap {
            get {
                return this.closingcatflapField;
            }
            set {
                this.closingcatflapField = value;
            }
        }
        
        /// <summary>
        /// The element typeofanimalmat binds by property name, with no namespace expected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofanimalmat {
            get {
                return this.typeofanimalmatField;
            }
            set {
                this.typeofanimalmatField = value;
            }
        }
        
        /// <summary>
        /// The element suitableforpondfish keeps its flag-style value as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforpondfish {
            get {
                return this.suitableforpondfishField;
            }
            set {
                this.suitableforpondfishField = value;
            }
        }
        
        /// <summary>
        /// The element typeofgroundcover binds by name and passes its text through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgroundcover {
            get {
                return this.typeofgroundcoverField;
            }
            set {
                this.typeofgroundcoverField = value;
            }
        }
        
        /// <summary>
        /// The element typeofaquarium binds by exact property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofaquarium {
            get {
                return this.typeofaquariumField;
            }
            set {
                this.typeofaquariumField = value;
            }
        }
        
        /// <summary>
        /// The element completeaquariumset is a flag kept as text, so any spelling is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string completeaquariumset {
            get {
                return this.completeaquariumsetField;
            }
            set {
                this.completeaquariumsetField = value;
            }
        }
        
        /// <summary>
        /// The element includingaquariumfurniture binds by name and stores the element's text as
        /// given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingaquariumfurniture {
            get {
                return this.includingaquariumfurnitureField;
            }
            set {
                this.includingaquariumfurnitureField = value;
            }
        }
        
        /// <summary>
        /// The element aquariumaccessories is one string, so several accessories can only appear as
        /// text within one element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aquariumaccessories {
            get {
                return this.aquariumaccessoriesField;
            }
            set {
                this.aquariumaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// The explicit name clump-forming is needed for the hyphen. Renaming the property keeps
        /// the XML element the same, while changing the string breaks existing documents.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("clump-forming", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clumpforming {
            get {
                return this.clumpformingField;
            }
            set {
                this.clumpformingField = value;
            }
        }
        
        /// <summary>
        /// The element removableinterior binds by property name and keeps its value as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removableinterior {
            get {
                return this.removableinteriorField;
            }
            set {
                this.removableinteriorField = value;
            }
        }
        
        /// <summary>
        /// The element typeoftoilettraining binds by name, and its text is not interpreted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftoilettraining {
            get {
                return this.typeoftoilettrainingField;
            }
            set {
                this.typeoftoilettrainingField = value;
            }
        }
        
        /// <summary>
        /// A weight kept as text, so a value such as "5-10 kg" survives whole. A numeric property
        /// type would make deserialization throw on that input.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dogweight {
            get {
                return this.dogweightField;
            }
            set {
                this.dogweightField = value;
            }
        }
        
        /// <summary>
        /// The element weightcat binds by property name. As with dogweight, any unit or range stays
        /// inside the string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightcat {
            get {
                return this.weightcatField;
            }
            set {
                this.weightcatField = value;
            }
        }
        
        /// <summary>
        /// The explicit name typeofanti-fleaandtick carries the hyphen that the identifier cannot
        /// hold. The XML must use the hyphenated form for the value to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofanti-fleaandtick", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofantifleaandtick {
            get {
                return this.typeofantifleaandtickField;
            }
            set {
                this.typeofantifleaandtickField = value;
            }
        }
        
        /// <summary>
        /// The element kindofantiflyandinsect has no hyphen and no explicit name, so it binds by
        /// the property name exactly as spelled.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofantiflyandinsect {
            get {
                return this.kindofantiflyandinsectField;
            }
            set {
                this.kindofantiflyandinsectField = value;
            }
        }
        
        /// <summary>
        /// The element surfacerabbithutch binds by name and keeps its text verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string surfacerabbithutch {
            get {
                return this.surfacerabbithutchField;
            }
            set {
                this.surfacerabbithutchField = value;
            }
        }
        
        /// <summary>
        /// The element mountingonatypeofmaterial binds by exact property name, and its text may
        /// name several materials in one value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mountingonatypeofmaterial {
            get {
                return this.mountingonatypeofmaterialField;
            }
            set {
                this.mountingonatypeofmaterialField = value;
            }
        }
        
        /// <summary>
        /// The element typeofbird binds by name and stores whatever text it holds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbird {
            get {
                return this.typeofbirdField;
            }
            set {
                this.typeofbirdField = value;
            }
        }
        
        /// <summary>
        /// The element typeofoutdoorbirdfood binds by property name, with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofoutdoorbirdfood {
            get {
                return this.typeofoutdoorbirdfoodField;
            }
            set {
                this.typeofoutdoorbirdfoodField = value;
            }
        }
        
        /// <summary>
        /// The element applicationsnack binds by name and is separate from typeanimalssnack below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationsnack {
            get {
                return this.applicationsnackField;
            }
            set {
                this.applicationsnackField = value;
            }
        }
        
        /// <summary>
        /// The element typeanimalssnack binds by exact property name, spelled as it stands.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeanimalssnack {
            get {
                return this.typeanimalssnackField;
            }
            set {
                this.typeanimalssnackField = value;
            }
        }
        
        /// <summary>
        /// The element tasteanimalfeed is free text, and flavour names are not checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tasteanimalfeed {
            get {
                return this.tasteanimalfeedField;
            }
            set {
                this.tasteanimalfeedField = value;
            }
        }
        
        /// <summary>
        /// The element typeofreptile binds by property name and passes its text through.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofreptile {
            get {
                return this.typeofreptileField;
            }
            set {
                this.typeofreptileField = value;
            }
        }
        
        /// <summary>
        /// The element frozenfood keeps its flag-style value as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frozenfood {
            get {
                return this.frozenfoodField;
            }
            set {
                this.frozenfoodField = value;
            }
        }
        
        /// <summary>
        /// The element grainfree is held as text, so deserialization never rejects the way the flag
        /// is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grainfree {
            get {
                return this.grainfreeField;
            }
            set {
                this.grainfreeField = value;
            }
        }
        
        /// <summary>
        /// The element typeanimalsupplement binds by name, and its value is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeanimalsupplement {
            get {
                return this.typeanimalsupplementField;
            }
            set {
                this.typeanimalsupplementField = value;
            }
        }
        
        /// <summary>
        /// The element typeofaquariummeter binds by exact property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofaquariummeter {
            get {
                return this.typeofaquariummeterField;
            }
            set {
                this.typeofaquariummeterField = value;
            }
        }
        
        /// <summary>
        /// The explicit name typeofanti-stressagent preserves the hyphen in the XML. The property
        /// keeps the unhyphenated spelling for C#.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofanti-stressagent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofantistressagent {
            get {
                return this.typeofantistressagentField;
            }
            set {
                this.typeofantistressagentField = value;
            }
        }
        
        /// <summary>
        /// The element withtaste is kept as a string, with no boolean conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withtaste {
            get {
                return this.withtasteField;
            }
            set {
                this.withtasteField = value;
            }
        }
        
        /// <summary>
        /// The element controloftypeofworm binds by property name, and its text passes through
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controloftypeofworm {
            get {
                return this.controloftypeofwormField;
            }
            set {
                this.controloftypeofwormField = value;
            }
        }
        
        /// <summary>
        /// The element typeofpump binds by name and keeps the element's text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpump {
            get {
                return this.typeofpumpField;
            }
            set {
                this.typeofpumpField = value;
            }
        }
        
        /// <summary>
        /// The element featuresfeed is one string, so several features can only arrive as text
        /// inside a single element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string featuresfeed {
            get {
                return this.featuresfeedField;
            }
            set {
                this.featuresfeedField = value;
            }
        }
        
        /// <summary>
        /// The element typeofhoofcare binds by exact property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofhoofcare {
            get {
                return this.typeofhoofcareField;
            }
            set {
                this.typeofhoofcareField = value;
            }
        }
        
        /// <summary>
        /// The element typeofsaddle binds by name and stores its text verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsaddle {
            get {
                return this.typeofsaddleField;
            }
            set {
                this.typeofsaddleField = value;
            }
        }
        
        /// <summary>
        /// A blanket size kept as text, so measurement labels such as "145 cm" are not converted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizehorseblanket {
            get {
                return this.sizehorseblanketField;
            }
            set {
                this.sizehorseblanketField = value;
            }
        }
        
        /// <summary>
        /// The element plushrearprotectionstrip binds by property name, and its value stays a
        /// string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plushrearprotectionstrip {
            get {
                return this.plushrearprotectionstripField;
            }
            set {
                this.plushrearprotectionstripField = value;
            }
        }
        
        /// <summary>
        /// The element modelsportsclothing binds by name, and its text is not checked against any
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelsportsclothing {
            get {
                return this.modelsportsclothingField;
            }
            set {
                this.modelsportsclothingField = value;
            }
        }
        
        /// <summary>
        /// A speed kept as text, so any grading label or number in the element reaches callers
        /// unparsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shuttlespeed {
            get {
                return this.shuttlespeedField;
            }
            set {
                this.shuttlespeedField = value;
            }
        }
        
        /// <summary>
        /// A count stored as a string. An element containing 12 reads back as "12", and no integer
        /// range applies.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofshuttles {
            get {
                return this.numberofshuttlesField;
            }
            set {
                this.numberofshuttlesField = value;
            }
        }
        
        /// <summary>
        /// The element typeofshuttle binds by exact property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofshuttle {
            get {
                return this.typeofshuttleField;
            }
            set {
                this.typeofshuttleField = value;
            }
        }
        
        /// <summary>
        /// The element typeofmartialart binds by name and passes its text through.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmartialart {
            get {
                return this.typeofmartialartField;
            }
            set {
                this.typeofmartialartField = value;
            }
        }
        
        /// <summary>
        /// A glove weight or size held as text, so a value such as "12 oz" keeps its unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string boxinggloveweightsize {
            get {
                return this.boxinggloveweightsizeField;
            }
            set {
                this.boxinggloveweightsizeField = value;
            }
        }
        
        /// <summary>
        /// The element kindofcombatsportglove binds by property name, with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofcombatsportglove {
            get {
                return this.kindofcombatsportgloveField;
            }
            set {
                this.kindofcombatsportgloveField = value;
            }
        }
        
        /// <summary>
        /// The element typeofdartpoint binds by name, and its value is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdartpoint {
            get {
                return this.typeofdartpointField;
            }
            set {
                this.typeofdartpointField = value;
            }
        }
        
        /// <summary>
        /// The element kindofdartboard binds by exact property name and keeps its text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdartboard {
            get {
                return this.kindofdartboardField;
            }
            set {
                this.kindofdartboardField = value;
            }
        }
        
        /// <summary>
        /// A dart weight kept as a string. For example, "22 g" deserializes to that exact text,
        /// while a numeric type would throw on the unit. Null leaves the element out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightdartarrow {
            get {
                // Returns the stored text with no conversion, so the serializer writes back
                // exactly what was last set or read.
                return this.weightdartarrowField;
            }
            set {
                // Stores the value as given. A later assignment replaces the earlier one, and
                // nothing else in the class depends on this field.
                this.weightdartarrowField = value;
            }
        }
    }
}
