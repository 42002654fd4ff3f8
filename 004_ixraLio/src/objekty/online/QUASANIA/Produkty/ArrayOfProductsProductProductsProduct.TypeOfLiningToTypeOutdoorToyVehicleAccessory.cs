/*
 * Maps a set of toy, outdoor-play, craft and hobby product attributes onto string properties that
 * XmlSerializer binds to child elements of the product record. Each property passes straight
 * through to its own private field: the serializer calls the getter when writing XML and the
 * setter when reading it. No property reads or changes any other field, so there is no shared
 * state and no call order to respect. Element names are the property names verbatim, except where
 * an explicit name carries a hyphen, which a C# identifier cannot contain. Every element is
 * unqualified, so it is matched and written without a namespace.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    using System.Xml.Serialization;

    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <summary>
        /// Unqualified form makes XmlSerializer expect this element with no namespace. An input
        /// &lt;typeoflining&gt; placed in some namespace is not matched, is treated as an unknown
        /// element, and leaves the property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflining {
            // The getter returns the field unchanged, so serialization sees exactly what was last
            // stored. A null value makes XmlSerializer leave the element out entirely, while an
            // empty string is written as an empty element.
            get {
                return this.typeofliningField;
            }
            // Both accessors must stay public, because XmlSerializer binds only public read/write
            // properties. Removing this setter would quietly drop the element from reading and
            // from writing.
            set {
                // The value is stored as given, with no trimming or checks. Reading
                // <typeoflining/> gives an empty string, whereas a record without the element
                // leaves the field null, so presence tests must tell the two apart.
                this.typeofliningField = value;
            }
        }
        
        /// <summary>
        /// With no name argument, the element name is the property name exactly, and XML names are
        /// case-sensitive. &lt;kindofgps&gt; binds but &lt;KindOfGps&gt; does not, so renaming this
        /// property changes the XML contract.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofgps {
            get {
                return this.kindofgpsField;
            }
            set {
                this.kindofgpsField = value;
            }
        }
        
        /// <summary>
        /// This is kept as text, so no unit or format is enforced. "45" and "45 min" are both
        /// stored verbatim, and any numeric use must parse the value itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string runningtime {
            get {
                return this.runningtimeField;
            }
            set {
                this.runningtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string knowngames {
            get {
                return this.knowngamesField;
            }
            set {
                this.knowngamesField = value;
            }
        }
        
        /// <summary>
        /// This element is read and written on its own, separately from knowngames; neither
        /// property falls back to the other when its element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gameseries {
            get {
                return this.gameseriesField;
            }
            set {
                this.gameseriesField = value;
            }
        }
        
        /// <summary>
        /// The dollhouseaccessories element and the dollaccessories element below bind to separate
        /// fields, so filling one never fills the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dollhouseaccessories {
            get {
                return this.dollhouseaccessoriesField;
            }
            set {
                this.dollhouseaccessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dollaccessories {
            get {
                return this.dollaccessoriesField;
            }
            set {
                this.dollaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// Binding uses this exact spelling, clayweigthsinglepot, so an element spelled any other
        /// way never reaches this property. Changing the spelling here breaks the match with XML
        /// that uses the current name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clayweigthsinglepot {
            get {
                return this.clayweigthsinglepotField;
            }
            set {
                this.clayweigthsinglepotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string radiographic {
            get {
                return this.radiographicField;
            }
            set {
                this.radiographicField = value;
            }
        }
        
        /// <summary>
        /// This is a separate element from typeoutdoortoyvehicleaccessory at the end of the class;
        /// the two values are never merged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetoyvehicle {
            get {
                return this.typetoyvehicleField;
            }
            set {
                this.typetoyvehicleField = value;
            }
        }
        
        /// <summary>
        /// The name reads like a flag, but the type is string, so "true", "yes" and "1" are all
        /// stored verbatim. bool.Parse accepts only "true" or "false" (ignoring case), so it would
        /// throw on "yes".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforracetrack {
            get {
                return this.suitableforracetrackField;
            }
            set {
                this.suitableforracetrackField = value;
            }
        }
        
        /// <summary>
        /// When the element is absent this stays null, so calling mechanical.Equals(...) on such a
        /// product throws NullReferenceException. The static string.Equals(a, b) handles null on
        /// either side.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mechanical {
            get {
                return this.mechanicalField;
            }
            set {
                this.mechanicalField = value;
            }
        }
        
        /// <summary>
        /// A value such as "1:18" is kept as text and no ratio is computed. It is also independent
        /// of scalemodelrailroad, which has its own element and field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
        
        /// <summary>
        /// typeofswingseat, swingseattype and typeswing are three distinct elements with three
        /// fields. A document that fills only one leaves the other two null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofswingseat {
            get {
                return this.typeofswingseatField;
            }
            set {
                this.typeofswingseatField = value;
            }
        }
        
        /// <summary>
        /// The text is stored verbatim; nothing here maps it to a boolean or an enum, so callers
        /// must handle whatever wording the source uses.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string multifunctional {
            get {
                return this.multifunctionalField;
            }
            set {
                this.multifunctionalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdrawingboard {
            get {
                return this.typeofdrawingboardField;
            }
            set {
                this.typeofdrawingboardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsled {
            get {
                return this.typeofsledField;
            }
            set {
                this.typeofsledField = value;
            }
        }
        
        /// <summary>
        /// Like the other members, this holds at most one string per product instance, and the
        /// class does not split or normalise it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wayofbuilding {
            get {
                return this.wayofbuildingField;
            }
            set {
                this.wayofbuildingField = value;
            }
        }
        
        /// <summary>
        /// Decimal text depends on culture when parsed. Under the invariant culture,
        /// double.Parse("1,5") treats the comma as a thousands separator and returns 15, while a
        /// comma-decimal culture returns 1.5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diameterlength {
            get {
                return this.diameterlengthField;
            }
            set {
                this.diameterlengthField = value;
            }
        }
        
        /// <summary>
        /// This is stored as raw text, so the unit and decimal separator are whatever the XML
        /// carries; conversion is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string depthbath {
            get {
                return this.depthbathField;
            }
            set {
                this.depthbathField = value;
            }
        }
        
        /// <summary>
        /// kindofswimmingpool and kindofswimmingpoolfilter share a prefix but are separate
        /// elements, matched by their full names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofswimmingpool {
            get {
                return this.kindofswimmingpoolField;
            }
            set {
                this.kindofswimmingpoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string swimmingtarget {
            get {
                return this.swimmingtargetField;
            }
            set {
                this.swimmingtargetField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer escapes markup characters when writing, so a value like "pump &amp;
        /// filter" is emitted as "pump &amp;amp; filter" and reads back unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string swimmingpooloptions {
            get {
                return this.swimmingpooloptionsField;
            }
            set {
                this.swimmingpooloptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typepoolcleaner {
            get {
                return this.typepoolcleanerField;
            }
            set {
                this.typepoolcleanerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofswimmingpoolfilter {
            get {
                return this.kindofswimmingpoolfilterField;
            }
            set {
                this.kindofswimmingpoolfilterField = value;
            }
        }
        
        /// <summary>
        /// typepoolpump and typepoolcleaner are separate elements; a product record may carry
        /// either, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typepoolpump {
            get {
                return this.typepoolpumpField;
            }
            set {
                this.typepoolpumpField = value;
            }
        }
        
        /// <summary>
        /// A flag-like element stored as a string. An empty &lt;withtimer/&gt; gives "", which is
        /// neither a yes nor a no, so callers must decide how to read it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withtimer {
            get {
                return this.withtimerField;
            }
            set {
                this.withtimerField = value;
            }
        }
        
        /// <summary>
        /// The length is kept as text. int.Parse("250 cm") throws FormatException, so numeric use
        /// needs its own parsing that knows about units.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ropelength {
            get {
                return this.ropelengthField;
            }
            set {
                this.ropelengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeswing {
            get {
                return this.typeswingField;
            }
            set {
                this.typeswingField = value;
            }
        }
        
        /// <summary>
        /// Distinct from typeofswingseat despite the similar name; each property reads only its own
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string swingseattype {
            get {
                return this.swingseattypeField;
            }
            set {
                this.swingseattypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofplaymat {
            get {
                return this.kindofplaymatField;
            }
            set {
                this.kindofplaymatField = value;
            }
        }
        
        /// <summary>
        /// The theme text passes through unchanged in both directions. Setting it to null later
        /// removes the element from the next serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelkittheme {
            get {
                return this.modelkitthemeField;
            }
            set {
                this.modelkitthemeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwalkingcar {
            get {
                return this.typeofwalkingcarField;
            }
            set {
                this.typeofwalkingcarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofmodellingclay {
            get {
                return this.kindofmodellingclayField;
            }
            set {
                this.kindofmodellingclayField = value;
            }
        }
        
        /// <summary>
        /// The instance has no locking; concurrent writers to the same object simply overwrite one
        /// another's value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgroundsheet {
            get {
                return this.typeofgroundsheetField;
            }
            set {
                this.typeofgroundsheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inflatableboatoptions {
            get {
                return this.inflatableboatoptionsField;
            }
            set {
                this.inflatableboatoptionsField = value;
            }
        }
        
        /// <summary>
        /// racetrackseries is matched by its exact lowercase name. An element with different casing
        /// is skipped, and XmlSerializer reports it through its UnknownElement event rather than
        /// failing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string racetrackseries {
            get {
                return this.racetrackseriesField;
            }
            set {
                this.racetrackseriesField = value;
            }
        }
        
        /// <summary>
        /// A count held as text sorts as text: an ordinal comparison puts "12" before "9".
        /// int.Parse throws ArgumentNullException on a missing element (null) and FormatException
        /// on an empty one ("").
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberoftrackparts {
            get {
                return this.numberoftrackpartsField;
            }
            set {
                this.numberoftrackpartsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofracetrackpart {
            get {
                return this.kindofracetrackpartField;
            }
            set {
                this.kindofracetrackpartField = value;
            }
        }
        
        /// <summary>
        /// tracklength and lengthtrack are two separate elements. A value in one does not fill the
        /// other, and each may be set while the other stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tracklength {
            get {
                return this.tracklengthField;
            }
            set {
                this.tracklengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string figurine {
            get {
                return this.figurineField;
            }
            set {
                this.figurineField = value;
            }
        }
        
        /// <summary>
        /// The value is not converted to a boolean. Comparing it with "true" is ordinal and
        /// case-sensitive unless a StringComparison is passed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforindoor {
            get {
                return this.suitableforindoorField;
            }
            set {
                this.suitableforindoorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string slideoptions {
            get {
                return this.slideoptionsField;
            }
            set {
                this.slideoptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofplayset {
            get {
                return this.kindofplaysetField;
            }
            set {
                this.kindofplaysetField = value;
            }
        }
        
        /// <summary>
        /// A speed string that includes a unit, for example "12 km/h", makes int.Parse or
        /// double.Parse throw FormatException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumspeed {
            get {
                return this.maximumspeedField;
            }
            set {
                this.maximumspeedField = value;
            }
        }
        
        /// <summary>
        /// dollsclothing, themefordollclothes and kindofdollclothing are separate elements with
        /// separate fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dollsclothing {
            get {
                return this.dollsclothingField;
            }
            set {
                this.dollsclothingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string themefordollclothes {
            get {
                return this.themefordollclothesField;
            }
            set {
                this.themefordollclothesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdollclothing {
            get {
                return this.kindofdollclothingField;
            }
            set {
                this.kindofdollclothingField = value;
            }
        }
        
        /// <summary>
        /// The whole element text is held as one string; any list inside it must be split by the
        /// caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tractorbrands {
            get {
                return this.tractorbrandsField;
            }
            set {
                this.tractorbrandsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pedalvehicleoptions {
            get {
                return this.pedalvehicleoptionsField;
            }
            set {
                this.pedalvehicleoptionsField = value;
            }
        }
        
        /// <summary>
        /// dronecamera is independent of typeofdrone further down; each binds only to its own
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dronecamera {
            get {
                return this.dronecameraField;
            }
            set {
                this.dronecameraField = value;
            }
        }
        
        /// <summary>
        /// Stored separately from maximumdistanceremotecontrol; the two range values are never
        /// reconciled.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumreach {
            get {
                return this.maximumreachField;
            }
            set {
                this.maximumreachField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingcontroller {
            get {
                return this.includingcontrollerField;
            }
            set {
                this.includingcontrollerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batteryvehicleoptions {
            get {
                return this.batteryvehicleoptionsField;
            }
            set {
                this.batteryvehicleoptionsField = value;
            }
        }
        
        /// <summary>
        /// The element is optional, so null means the record had no &lt;rubbertires&gt; element at
        /// all, not a negative answer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rubbertires {
            get {
                return this.rubbertiresField;
            }
            set {
                this.rubbertiresField = value;
            }
        }
        
        /// <summary>
        /// Raw text, so the same parsing cautions as the other length values apply; an empty
        /// element gives "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string slidelength {
            get {
                return this.slidelengthField;
            }
            set {
                this.slidelengthField = value;
            }
        }
        
        /// <summary>
        /// This property reads &lt;lengthtrack&gt;, not &lt;tracklength&gt;; the word order in the
        /// element name must match exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthtrack {
            get {
                return this.lengthtrackField;
            }
            set {
                this.lengthtrackField = value;
            }
        }
        
        /// <summary>
        /// The explicit name maps the element "go-kartoptions" to this property, because a hyphen
        /// is not allowed in a C# identifier. Dropping the argument would make the element name
        /// "gokartoptions", and input with the hyphen would no longer bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("go-kartoptions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gokartoptions {
            // Because the attribute fixes the element name, renaming this property would not
            // change the XML; only the string argument controls that.
            get {
                return this.gokartoptionsField;
            }
            set {
                this.gokartoptionsField = value;
            }
        }
        
        /// <summary>
        /// The element "typeofgo-kart" maps to this property through the explicit name, in the same
        /// way as gokartoptions above.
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingbottom {
            get {
                return this.includingbottomField;
            }
            set {
                this.includingbottomField = value;
            }
        }
        
        /// <summary>
        /// withslide, withfurniture, withsandbox, withswing and the other with-prefixed members are
        /// independent strings; none is derived from another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withslide {
            get {
                return this.withslideField;
            }
            set {
                this.withslideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withfurniture {
            get {
                return this.withfurnitureField;
            }
            set {
                this.withfurnitureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withsandbox {
            get {
                return this.withsandboxField;
            }
            set {
                this.withsandboxField = value;
            }
        }
        
        /// <summary>
        /// kindofplayhouse stores descriptive text only; it does not drive or validate the
        /// with-prefixed values around it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofplayhouse {
            get {
                return this.kindofplayhouseField;
            }
            set {
                this.kindofplayhouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withswing {
            get {
                return this.withswingField;
            }
            set {
                this.withswingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withdoorbell {
            get {
                return this.withdoorbellField;
            }
            set {
                this.withdoorbellField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withkitchen {
            get {
                return this.withkitchenField;
            }
            set {
                this.withkitchenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withclimbingwall {
            get {
                return this.withclimbingwallField;
            }
            set {
                this.withclimbingwallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withveranda {
            get {
                return this.withverandaField;
            }
            set {
                this.withverandaField = value;
            }
        }
        
        /// <summary>
        /// The element "pre-assembled" binds here only through this explicit name. Both the hyphen
        /// and the lowercase letters must match.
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
        /// The explicit name "pre-treatmentwood" keeps the hyphen after "pre" only; an element
        /// named "pre-treatment-wood" would not match.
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingsunprotection {
            get {
                return this.includingsunprotectionField;
            }
            set {
                this.includingsunprotectionField = value;
            }
        }
        
        /// <summary>
        /// The hyphenated element "pre-drilledparts" maps to this property. Serialization writes
        /// the hyphenated name, not the property name.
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
        
        /// <summary>
        /// typeofdrone is separate from dronecamera; a record may supply one without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdrone {
            get {
                return this.typeofdroneField;
            }
            set {
                this.typeofdroneField = value;
            }
        }
        
        /// <summary>
        /// This binds to the element name exactly as the property is spelled, with nothing added by
        /// an attribute argument.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paddington {
            get {
                return this.paddingtonField;
            }
            set {
                this.paddingtonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplaytable {
            get {
                return this.typeofplaytableField;
            }
            set {
                this.typeofplaytableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withwaterdrain {
            get {
                return this.withwaterdrainField;
            }
            set {
                this.withwaterdrainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withwaterwheel {
            get {
                return this.withwaterwheelField;
            }
            set {
                this.withwaterwheelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withwaterfountain {
            get {
                return this.withwaterfountainField;
            }
            set {
                this.withwaterfountainField = value;
            }
        }
        
        /// <summary>
        /// A size is held as text, so "300 x 200" and "300" are both valid here; anything that
        /// needs numbers must parse them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizetrampoline {
            get {
                return this.sizetrampolineField;
            }
            set {
                this.sizetrampolineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hoverboardoptions {
            get {
                return this.hoverboardoptionsField;
            }
            set {
                this.hoverboardoptionsField = value;
            }
        }
        
        /// <summary>
        /// This is a separate element from hoverboardoptions, and each property reads only its own
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofselfbalancingelectricvehicle {
            get {
                return this.typeofselfbalancingelectricvehicleField;
            }
            set {
                this.typeofselfbalancingelectricvehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string displaybatterystatus {
            get {
                return this.displaybatterystatusField;
            }
            set {
                this.displaybatterystatusField = value;
            }
        }
        
        /// <summary>
        /// typeofwalkietalkieuse and typeofwalkietalkie are different elements, matched by their
        /// full names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwalkietalkieuse {
            get {
                return this.typeofwalkietalkieuseField;
            }
            set {
                this.typeofwalkietalkieuseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingbabymonitor {
            get {
                return this.includingbabymonitorField;
            }
            set {
                this.includingbabymonitorField = value;
            }
        }
        
        /// <summary>
        /// dualchannelscanfunction and includingchannelscan are independent; a value in one implies
        /// nothing for the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dualchannelscanfunction {
            get {
                return this.dualchannelscanfunctionField;
            }
            set {
                this.dualchannelscanfunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingchannelscan {
            get {
                return this.includingchannelscanField;
            }
            set {
                this.includingchannelscanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stopwatchfeature {
            get {
                return this.stopwatchfeatureField;
            }
            set {
                this.stopwatchfeatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwalkietalkie {
            get {
                return this.typeofwalkietalkieField;
            }
            set {
                this.typeofwalkietalkieField = value;
            }
        }
        
        /// <summary>
        /// The element name is taken verbatim from the property, so only &lt;includingvox&gt; binds
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingvox {
            get {
                return this.includingvoxField;
            }
            set {
                this.includingvoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typediary {
            get {
                return this.typediaryField;
            }
            set {
                this.typediaryField = value;
            }
        }
        
        /// <summary>
        /// Stored as text like every other flag-like member; no default is filled in when the
        /// element is absent, so the field stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string closedonallsides {
            get {
                return this.closedonallsidesField;
            }
            set {
                this.closedonallsidesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string woodensticks {
            get {
                return this.woodensticksField;
            }
            set {
                this.woodensticksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingballboxballs {
            get {
                return this.includingballboxballsField;
            }
            set {
                this.includingballboxballsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingwindows {
            get {
                return this.includingwindowsField;
            }
            set {
                this.includingwindowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofplaytent {
            get {
                return this.kindofplaytentField;
            }
            set {
                this.kindofplaytentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingplaytunnel {
            get {
                return this.includingplaytunnelField;
            }
            set {
                this.includingplaytunnelField = value;
            }
        }
        
        /// <summary>
        /// The distance text is independent of maximumreach; each property reads only its own
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumdistanceremotecontrol {
            get {
                return this.maximumdistanceremotecontrolField;
            }
            set {
                this.maximumdistanceremotecontrolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofstamp {
            get {
                return this.kindofstampField;
            }
            set {
                this.kindofstampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofclock {
            get {
                return this.kindofclockField;
            }
            set {
                this.kindofclockField = value;
            }
        }
        
        /// <summary>
        /// The difficulty text is not ranked or range-checked; comparing levels means mapping the
        /// strings in calling code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string difficulty {
            get {
                return this.difficultyField;
            }
            set {
                this.difficultyField = value;
            }
        }
        
        /// <summary>
        /// A count as text: double.Parse("4") gives 4, but a missing element gives null, and
        /// double.Parse(null) throws ArgumentNullException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofjets {
            get {
                return this.numberofjetsField;
            }
            set {
                this.numberofjetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clayset {
            get {
                return this.claysetField;
            }
            set {
                this.claysetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typewheelcenter {
            get {
                return this.typewheelcenterField;
            }
            set {
                this.typewheelcenterField = value;
            }
        }
        
        /// <summary>
        /// This height has no unit enforced; it stays null when the element is missing and "" when
        /// the element is empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumsteeringwheelheight {
            get {
                return this.minimumsteeringwheelheightField;
            }
            set {
                this.minimumsteeringwheelheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scooteroptions {
            get {
                return this.scooteroptionsField;
            }
            set {
                this.scooteroptionsField = value;
            }
        }
        
        /// <summary>
        /// The element name is the property name exactly, so only &lt;approvedbytherdw&gt; in that
        /// casing binds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string approvedbytherdw {
            get {
                return this.approvedbytherdwField;
            }
            set {
                this.approvedbytherdwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofscooter {
            get {
                return this.kindofscooterField;
            }
            set {
                this.kindofscooterField = value;
            }
        }
        
        /// <summary>
        /// cuddlytoystheme and themecuddlytoys below are two distinct elements. Each is read and
        /// written on its own, and neither copies into the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cuddlytoystheme {
            get {
                return this.cuddlytoysthemeField;
            }
            set {
                this.cuddlytoysthemeField = value;
            }
        }
        
        /// <summary>
        /// This reads only &lt;themecuddlytoys&gt;. A document that uses cuddlytoystheme instead
        /// leaves this property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string themecuddlytoys {
            get {
                return this.themecuddlytoysField;
            }
            set {
                this.themecuddlytoysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string knifeshape {
            get {
                return this.knifeshapeField;
            }
            set {
                this.knifeshapeField = value;
            }
        }
        
        /// <summary>
        /// The element is matched by its full lowercase name; the text it holds is stored without
        /// interpretation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofstanleyknife {
            get {
                return this.typeofstanleyknifeField;
            }
            set {
                this.typeofstanleyknifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typemodeldecoration {
            get {
                return this.typemodeldecorationField;
            }
            set {
                this.typemodeldecorationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdollfurniture {
            get {
                return this.kindofdollfurnitureField;
            }
            set {
                this.kindofdollfurnitureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofironingbeads {
            get {
                return this.kindofironingbeadsField;
            }
            set {
                this.kindofironingbeadsField = value;
            }
        }
        
        /// <summary>
        /// The height is kept as text. Parsing "85" works with int.Parse, but "85-100" throws
        /// FormatException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pushrodheight {
            get {
                return this.pushrodheightField;
            }
            set {
                this.pushrodheightField = value;
            }
        }
        
        /// <summary>
        /// Despite the short, general name, this binds only to an unqualified &lt;storage&gt;
        /// element inside the product record.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string storage {
            get {
                return this.storageField;
            }
            set {
                this.storageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdollcarriage {
            get {
                return this.kindofdollcarriageField;
            }
            set {
                this.kindofdollcarriageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string globeoptions {
            get {
                return this.globeoptionsField;
            }
            set {
                this.globeoptionsField = value;
            }
        }
        
        /// <summary>
        /// The value is a string, not a bool, so any wording the source uses is preserved
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string electricallypowered {
            get {
                return this.electricallypoweredField;
            }
            set {
                this.electricallypoweredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofyarn {
            get {
                return this.kindofyarnField;
            }
            set {
                this.kindofyarnField = value;
            }
        }
        
        /// <summary>
        /// modelrailroadingcontroller and typerailwaypowersystem below are separate elements with
        /// separate fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelrailroadingcontroller {
            get {
                return this.modelrailroadingcontrollerField;
            }
            set {
                this.modelrailroadingcontrollerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typerailwaypowersystem {
            get {
                return this.typerailwaypowersystemField;
            }
            set {
                this.typerailwaypowersystemField = value;
            }
        }
        
        /// <summary>
        /// This is separate from the general scale property; a railway scale written here does not
        /// appear in scale.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scalemodelrailroad {
            get {
                return this.scalemodelrailroadField;
            }
            set {
                this.scalemodelrailroadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typepaint {
            get {
                return this.typepaintField;
            }
            set {
                this.typepaintField = value;
            }
        }
        
        /// <summary>
        /// The last member follows the same pattern: a public read/write string property bound to
        /// an unqualified element named after the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoutdoortoyvehicleaccessory {
            // The getter returns the stored field directly, so null on serialization leaves the
            // element out of the output.
            get {
                return this.typeoutdoortoyvehicleaccessoryField;
            }
            set {
                // The setter stores the value without checks, and the deserializer calls it once
                // it has read the element's text.
                this.typeoutdoortoyvehicleaccessoryField = value;
            }
        }
    }
}
