/*
 * XmlSerializer model for one article element: each property is filled from the child element of
 * exactly the same name, and the declared type decides what text is accepted. Integer members
 * reject text outside their range or with a fraction, decimal members expect invariant notation,
 * strings keep text as written and object members receive raw XML nodes. Numbered families such as
 * abmg1 to abmg5 or imageHq01 to imageHq05 are separate scalar members rather than arrays, so each
 * slot is read and stored on its own.
 */
namespace ixraLio.objekty.online.Meinl.DuzyXML {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArtikelstammArtikel {
        
        /// <summary>
        /// abmg1 to abmg5 are signed 16-bit values: -32768 to 32767 load, so "-12" is fine, while
        /// "40000" or "1.5" aborts the whole deserialization.
        /// </summary>
        private short abmg1Field;
        
        /// <summary>
        /// abmg2 is read independently of abmg1: a missing abmg1 does not stop abmg2 from loading.
        /// </summary>
        private short abmg2Field;
        
        private short abmg3Field;
        
        private short abmg4Field;
        
        /// <summary>
        /// abmg5 closes the abmg family; there is no array, so code wanting all five must read the
        /// five properties one by one.
        /// </summary>
        private short abmg5Field;
        
        /// <summary>
        /// ushort, 0 to 65535; "-1" fails. A missing element leaves 0, which cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private ushort abremmField;
        
        /// <summary>
        /// uint, 0 to 4294967295: the text must be a plain unsigned integer, so "1,000", "12.5" or
        /// a negative value stops the read.
        /// </summary>
        private uint aenDatumField;
        
        /// <summary>
        /// decimal in invariant xs:decimal form: "1.25" loads as 1.25, "1,25" throws whatever the
        /// machine culture.
        /// </summary>
        private decimal agewkgField;
        
        /// <summary>
        /// ushort like abremm; an empty element such as &lt;agmeng/&gt; fails too, because an empty
        /// string is not a number.
        /// </summary>
        private ushort agmengField;
        
        /// <summary>
        /// ahoemm and alaemm share the ushort range 0 to 65535 with gbremm, ghoemm and glaemm
        /// further down.
        /// </summary>
        private ushort ahoemmField;
        
        /// <summary>
        /// Same uint rules as aenDatum: digits only, up to 4294967295.
        /// </summary>
        private uint aktDatumField;
        
        private ushort alaemmField;
        
        /// <summary>
        /// The string members from aukart through ccgwkl (ccgveh excepted) keep element text
        /// exactly: an empty element gives an empty string, a missing one gives null, with no
        /// trimming or conversion.
        /// </summary>
        private string aukartField;
        
        /// <summary>
        /// ccgart is the first of the ccg string members; they are independent fields with no
        /// shared validation.
        /// </summary>
        private string ccgartField;
        
        private string ccgbbnField;
        
        private string ccgbekField;
        
        /// <summary>
        /// ccgbel1, ccgbel2 and ccgbel3 are three separate strings, not a list, so an absent middle
        /// slot simply stays null.
        /// </summary>
        private string ccgbel1Field;
        
        private string ccgbel2Field;
        
        private string ccgbel3Field;
        
        /// <summary>
        /// ccgean is text, so leading zeros in the element survive; a numeric type would drop them.
        /// </summary>
        private string ccgeanField;
        
        /// <summary>
        /// ccgevk, like its neighbours, is text: numeric-looking content is not parsed, so "0012"
        /// stays "0012".
        /// </summary>
        private string ccgevkField;
        
        private string ccgfbeField;
        
        private string ccghevField;
        
        private string ccglanField;
        
        private string ccglkzField;
        
        private string ccglzwField;
        
        /// <summary>
        /// ccgmws stays text; the serializer does no number parsing on a string member.
        /// </summary>
        private string ccgmwsField;
        
        private string ccgserField;
        
        private string ccgstaField;
        
        /// <summary>
        /// The only byte member: 0 to 255, so "256" or "-1" aborts the load instead of wrapping
        /// around.
        /// </summary>
        private byte ccgvehField;
        
        private string ccgwklField;
        
        /// <summary>
        /// gap is an ordinary string member, read the same way as the ccg strings above.
        /// </summary>
        private string gapField;
        
        /// <summary>
        /// gbremm, ghoemm and glaemm are ushort, so negative text fails here as well.
        /// </summary>
        private ushort gbremmField;
        
        /// <summary>
        /// ghoemm takes the same 0 to 65535 range as ahoemm above.
        /// </summary>
        private ushort ghoemmField;
        
        private ushort glaemmField;
        
        /// <summary>
        /// imageHq01 to imageHq05 are five fixed slots; an element named imageHq06 has no member,
        /// and XmlSerializer skips unknown elements without error.
        /// </summary>
        private string imageHq01Field;
        
        private string imageHq02Field;
        
        /// <summary>
        /// imageHq03 is the middle of five independent slots; its absence does not shift imageHq04
        /// or imageHq05 down.
        /// </summary>
        private string imageHq03Field;
        
        private string imageHq04Field;
        
        private string imageHq05Field;
        
        /// <summary>
        /// imageLq01 to imageLq05 follow the same five-slot pattern; a missing slot stays null and
        /// later slots still load.
        /// </summary>
        private string imageLq01Field;
        
        private string imageLq02Field;
        
        /// <summary>
        /// imageLq03 is read on its own like imageHq03; no slot is filled from another.
        /// </summary>
        private string imageLq03Field;
        
        private string imageLq04Field;
        
        private string imageLq05Field;
        
        /// <summary>
        /// lnd and marke are plain strings; nothing here limits their length or content.
        /// </summary>
        private string lndField;
        
        private string markeField;
        
        /// <summary>
        /// mrab1 to mrab5 are signed like abmg1 to abmg5, so negative values load; "32768" is one
        /// past the limit and fails.
        /// </summary>
        private short mrab1Field;
        
        private short mrab2Field;
        
        private short mrab3Field;
        
        private short mrab4Field;
        
        /// <summary>
        /// mrab5 ends the mrab slots; as with abmg, each of the five is a separate property.
        /// </summary>
        private short mrab5Field;
        
        /// <summary>
        /// mrmadd is also short, range -32768 to 32767.
        /// </summary>
        private short mrmaddField;
        
        /// <summary>
        /// namb, namk and pdf are read as text; an absent element leaves null, so callers should
        /// check before using them.
        /// </summary>
        private string nambField;
        
        private string namkField;
        
        private string pdfField;
        
        /// <summary>
        /// rabatt1 and rabatt2 are strings, not numbers: any number format in them is accepted as
        /// text and has to be converted by the caller.
        /// </summary>
        private string rabatt1Field;
        
        private string rabatt2Field;
        
        /// <summary>
        /// release is decimal, so "1.0" and "1" both load, as 1.0 and 1; decimal keeps that
        /// trailing-zero scale.
        /// </summary>
        private decimal releaseField;
        
        private string setField;
        
        /// <summary>
        /// specs, specsHtml, specsText1 and specsText2 are four independent strings; one being null
        /// says nothing about the others.
        /// </summary>
        private string specsField;
        
        /// <summary>
        /// specsHtml holds the element text as a .NET string; entity references such as &amp;lt;
        /// are already decoded to &lt; when it loads.
        /// </summary>
        private string specsHtmlField;
        
        private string specsText1Field;
        
        private string specsText2Field;
        
        private string sprField;
        
        /// <summary>
        /// text is a plain string; the name is not a reserved word in C#, so no @ prefix is needed
        /// here.
        /// </summary>
        private string textField;
        
        /// <summary>
        /// text1 is a string while text2 below is object, so the two are read in different ways
        /// even though the names run in sequence.
        /// </summary>
        private string text1Field;
        
        /// <summary>
        /// object member: XmlSerializer fills it with the element's raw nodes, an XmlNode array,
        /// rather than a string; a missing element leaves null.
        /// </summary>
        private object text2Field;
        
        /// <summary>
        /// textHtml works the same way: escaped markup in the XML arrives here as decoded text.
        /// </summary>
        private string textHtmlField;
        
        /// <summary>
        /// thinw is a string, read as text like the ones above.
        /// </summary>
        private string thinwField;
        
        /// <summary>
        /// thumbHq01 to thumbHq05 and thumbLq01 to thumbLq05 are object members, unlike the image
        /// strings, so each holds raw XML nodes or null.
        /// </summary>
        private object thumbHq01Field;
        
        private object thumbHq02Field;
        
        private object thumbHq03Field;
        
        private object thumbHq04Field;
        
        private object thumbHq05Field;
        
        private object thumbLq01Field;
        
        private object thumbLq02Field;
        
        private object thumbLq03Field;
        
        /// <summary>
        /// thumbLq04Field, like every thumb field, is object and so cannot be compared to a string
        /// directly.
        /// </summary>
        private object thumbLq04Field;
        
        private object thumbLq05Field;
        
        /// <summary>
        /// video01 to video05 are object members too, five fixed slots with the same node handling.
        /// </summary>
        private object video01Field;
        
        private object video02Field;
        
        private object video03Field;
        
        private object video04Field;
        
        /// <summary>
        /// Last field of the class; with text2, the ten thumb slots and the five video slots it
        /// makes sixteen object-typed fields.
        /// </summary>
        private object video05Field;
        
        /// <remarks/>
        public short abmg1 {
            // Accessors only read and write the backing field, with no validation; range checks
            // happen solely while XmlSerializer parses the text.
            get {
                return this.abmg1Field;
            }
            set {
                this.abmg1Field = value;
            }
        }
        
        /// <remarks/>
        public short abmg2 {
            get {
                return this.abmg2Field;
            }
            set {
                this.abmg2Field = value;
            }
        }
        
        /// <remarks/>
        public short abmg3 {
            get {
                return this.abmg3Field;
            }
            set {
                this.abmg3Field = value;
            }
        }
        
        /// <remarks/>
        public short abmg4 {
            get {
                return this.abmg4Field;
            }
            set {
                this.abmg4Field = value;
            }
        }
        
        /// <remarks/>
        public short abmg5 {
            get {
                return this.abmg5Field;
            }
            set {
                this.abmg5Field = value;
            }
        }
        
        /// <remarks/>
        public ushort abremm {
            get {
                return this.abremmField;
            }
            set {
                this.abremmField = value;
            }
        }
        
        /// <remarks/>
        public uint aenDatum {
            // Returns 0 when aenDatum was absent from the element, since uint defaults to 0.
            get {
                return this.aenDatumField;
            }
            set {
                this.aenDatumField = value;
            }
        }
        
        /// <remarks/>
        public decimal agewkg {
            // Returns the parsed decimal with its scale: "2.50" comes back as 2.50, not 2.5.
            get {
                return this.agewkgField;
            }
            set {
                this.agewkgField = value;
            }
        }
        
        /// <remarks/>
        public ushort agmeng {
            get {
                return this.agmengField;
            }
            set {
                this.agmengField = value;
            }
        }
        
        /// <remarks/>
        public ushort ahoemm {
            get {
                return this.ahoemmField;
            }
            set {
                this.ahoemmField = value;
            }
        }
        
        /// <remarks/>
        public uint aktDatum {
            get {
                return this.aktDatumField;
            }
            set {
                this.aktDatumField = value;
            }
        }
        
        /// <remarks/>
        public ushort alaemm {
            get {
                return this.alaemmField;
            }
            set {
                this.alaemmField = value;
            }
        }
        
        /// <remarks/>
        public string aukart {
            get {
                return this.aukartField;
            }
            set {
                this.aukartField = value;
            }
        }
        
        /// <remarks/>
        public string ccgart {
            get {
                return this.ccgartField;
            }
            set {
                this.ccgartField = value;
            }
        }
        
        /// <remarks/>
        public string ccgbbn {
            get {
                return this.ccgbbnField;
            }
            set {
                this.ccgbbnField = value;
            }
        }
        
        /// <remarks/>
        public string ccgbek {
            get {
                return this.ccgbekField;
            }
            set {
                this.ccgbekField = value;
            }
        }
        
        /// <remarks/>
        public string ccgbel1 {
            get {
                return this.ccgbel1Field;
            }
            set {
                this.ccgbel1Field = value;
            }
        }
        
        /// <remarks/>
        public string ccgbel2 {
            get {
                return this.ccgbel2Field;
            }
            set {
                this.ccgbel2Field = value;
            }
        }
        
        /// <remarks/>
        public string ccgbel3 {
            get {
                return this.ccgbel3Field;
            }
            set {
                this.ccgbel3Field = value;
            }
        }
        
        /// <remarks/>
        public string ccgean {
            get {
                return this.ccgeanField;
            }
            set {
                this.ccgeanField = value;
            }
        }
        
        /// <remarks/>
        public string ccgevk {
            get {
                return this.ccgevkField;
            }
            set {
                this.ccgevkField = value;
            }
        }
        
        /// <remarks/>
        public string ccgfbe {
            get {
                return this.ccgfbeField;
            }
            set {
                this.ccgfbeField = value;
            }
        }
        
        /// <remarks/>
        public string ccghev {
            get {
                return this.ccghevField;
            }
            set {
                this.ccghevField = value;
            }
        }
        
        /// <remarks/>
        public string ccglan {
            get {
                return this.ccglanField;
            }
            set {
                this.ccglanField = value;
            }
        }
        
        /// <remarks/>
        public string ccglkz {
            get {
                return this.ccglkzField;
            }
            set {
                this.ccglkzField = value;
            }
        }
        
        /// <remarks/>
        public string ccglzw {
            get {
                return this.ccglzwField;
            }
            set {
                this.ccglzwField = value;
            }
        }
        
        /// <remarks/>
        public string ccgmws {
            get {
                return this.ccgmwsField;
            }
            set {
                this.ccgmwsField = value;
            }
        }
        
        /// <remarks/>
        public string ccgser {
            get {
                return this.ccgserField;
            }
            set {
                this.ccgserField = value;
            }
        }
        
        /// <remarks/>
        public string ccgsta {
            get {
                return this.ccgstaField;
            }
            set {
                this.ccgstaField = value;
            }
        }
        
        /// <remarks/>
        public byte ccgveh {
            // Returns a byte; C# widens byte arithmetic to int, so a sum of several ccgveh values
            // is not capped at 255.
            get {
                return this.ccgvehField;
            }
            set {
                this.ccgvehField = value;
            }
        }
        
        /// <remarks/>
        public string ccgwkl {
            get {
                return this.ccgwklField;
            }
            set {
                this.ccgwklField = value;
            }
        }
        
        /// <remarks/>
        public string gap {
            get {
                return this.gapField;
            }
            set {
                this.gapField = value;
            }
        }
        
        /// <remarks/>
        public ushort gbremm {
            get {
                return this.gbremmField;
            }
            set {
                this.gbremmField = value;
            }
        }
        
        /// <remarks/>
        public ushort ghoemm {
            get {
                return this.ghoemmField;
            }
            set {
                this.ghoemmField = value;
            }
        }
        
        /// <remarks/>
        public ushort glaemm {
            get {
                return this.glaemmField;
            }
            set {
                this.glaemmField = value;
            }
        }
        
        /// <remarks/>
        public string imageHq01 {
            // Returns null for an absent imageHq01 element and an empty string for <imageHq01/>.
            get {
                return this.imageHq01Field;
            }
            set {
                this.imageHq01Field = value;
            }
        }
        
        /// <remarks/>
        public string imageHq02 {
            get {
                return this.imageHq02Field;
            }
            set {
                this.imageHq02Field = value;
            }
        }
        
        /// <remarks/>
        public string imageHq03 {
            get {
                return this.imageHq03Field;
            }
            set {
                this.imageHq03Field = value;
            }
        }
        
        /// <remarks/>
        public string imageHq04 {
            get {
                return this.imageHq04Field;
            }
            set {
                this.imageHq04Field = value;
            }
        }
        
        /// <remarks/>
        public string imageHq05 {
            get {
                return this.imageHq05Field;
            }
            set {
                this.imageHq05Field = value;
            }
        }
        
        /// <remarks/>
        public string imageLq01 {
            get {
                return this.imageLq01Field;
            }
            set {
                this.imageLq01Field = value;
            }
        }
        
        /// <remarks/>
        public string imageLq02 {
            get {
                return this.imageLq02Field;
            }
            set {
                this.imageLq02Field = value;
            }
        }
        
        /// <remarks/>
        public string imageLq03 {
            get {
                return this.imageLq03Field;
            }
            set {
                this.imageLq03Field = value;
            }
        }
        
        /// <remarks/>
        public string imageLq04 {
            get {
                return this.imageLq04Field;
            }
            set {
                this.imageLq04Field = value;
            }
        }
        
        /// <remarks/>
        public string imageLq05 {
            get {
                return this.imageLq05Field;
            }
            set {
                this.imageLq05Field = value;
            }
        }
        
        /// <remarks/>
        public string lnd {
            get {
                return this.lndField;
            }
            set {
                this.lndField = value;
            }
        }
        
        /// <remarks/>
        public string marke {
            get {
                return this.markeField;
            }
            set {
                this.markeField = value;
            }
        }
        
        /// <remarks/>
        public short mrab1 {
            get {
                return this.mrab1Field;
            }
            set {
                this.mrab1Field = value;
            }
        }
        
        /// <remarks/>
        public short mrab2 {
            get {
                return this.mrab2Field;
            }
            set {
                this.mrab2Field = value;
            }
        }
        
        /// <remarks/>
        public short mrab3 {
            get {
                return this.mrab3Field;
            }
            set {
                this.mrab3Field = value;
            }
        }
        
        /// <remarks/>
        public short mrab4 {
            get {
                return this.mrab4Field;
            }
            set {
                this.mrab4Field = value;
            }
        }
        
        /// <remarks/>
        public short mrab5 {
            get {
                return this.mrab5Field;
            }
            set {
                this.mrab5Field = value;
            }
        }
        
        /// <remarks/>
        public short mrmadd {
            // mrmadd getter returns the raw short; the sign is kept as read.
            get {
                return this.mrmaddField;
            }
            set {
                this.mrmaddField = value;
            }
        }
        
        /// <remarks/>
        public string namb {
            get {
                return this.nambField;
            }
            set {
                this.nambField = value;
            }
        }
        
        /// <remarks/>
        public string namk {
            get {
                return this.namkField;
            }
            set {
                this.namkField = value;
            }
        }
        
        /// <remarks/>
        public string pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
        
        /// <remarks/>
        public string rabatt1 {
            get {
                return this.rabatt1Field;
            }
            set {
                this.rabatt1Field = value;
            }
        }
        
        /// <remarks/>
        public string rabatt2 {
            get {
                return this.rabatt2Field;
            }
            set {
                this.rabatt2Field = value;
            }
        }
        
        /// <remarks/>
        public decimal release {
            get {
                return this.releaseField;
            }
            set {
                this.releaseField = value;
            }
        }
        
        /// <remarks/>
        public string @set {
            // The getter of the @set property; C# code can refer to it as obj.set or obj.@set,
            // both naming the same member.
            get {
                return this.setField;
            }
            set {
                this.setField = value;
            }
        }
        
        /// <remarks/>
        public string specs {
            get {
                return this.specsField;
            }
            set {
                this.specsField = value;
            }
        }
        
        /// <remarks/>
        public string specsHtml {
            // specsHtml is returned exactly as loaded, with no HTML processing.
            get {
                return this.specsHtmlField;
            }
            set {
                this.specsHtmlField = value;
            }
        }
        
        /// <remarks/>
        public string specsText1 {
            get {
                return this.specsText1Field;
            }
            set {
                this.specsText1Field = value;
            }
        }
        
        /// <remarks/>
        public string specsText2 {
            get {
                return this.specsText2Field;
            }
            set {
                this.specsText2Field = value;
            }
        }
        
        /// <remarks/>
        public string spr {
            get {
                return this.sprField;
            }
            set {
                this.sprField = value;
            }
        }
        
        /// <remarks/>
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        public string text1 {
            get {
                return this.text1Field;
            }
            set {
                this.text1Field = value;
            }
        }
        
        /// <remarks/>
        public object text2 {
            // Returns whatever object was stored; after deserialization that is an XmlNode array,
            // so code expecting a string must extract the node text itself.
            get {
                return this.text2Field;
            }
            set {
                // Assigning a type the serializer does not know, such as a custom class, is
                // allowed here but makes serializing this object throw.
                this.text2Field = value;
            }
        }
        
        /// <remarks/>
        public string textHtml {
            // textHtml comes back as decoded text, so writing it out again re-escapes < and &
            // through the serializer.
            get {
                return this.textHtmlField;
            }
            set {
                this.textHtmlField = value;
            }
        }
        
        /// <remarks/>
        public string thinw {
            get {
                return this.thinwField;
            }
            set {
                this.thinwField = value;
            }
        }
        
        /// <remarks/>
        public object thumbHq01 {
            // Same object handling as text2: the getter returns raw XML nodes or null.
            get {
                return this.thumbHq01Field;
            }
            set {
                this.thumbHq01Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbHq02 {
            get {
                return this.thumbHq02Field;
            }
            set {
                this.thumbHq02Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbHq03 {
            get {
                return this.thumbHq03Field;
            }
            set {
                this.thumbHq03Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbHq04 {
            get {
                return this.thumbHq04Field;
            }
            set {
                this.thumbHq04Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbHq05 {
            get {
                return this.thumbHq05Field;
            }
            set {
                this.thumbHq05Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbLq01 {
            // thumbLq getters behave the same, returning nodes or null.
            get {
                return this.thumbLq01Field;
            }
            set {
                this.thumbLq01Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbLq02 {
            get {
                return this.thumbLq02Field;
            }
            set {
                this.thumbLq02Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbLq03 {
            get {
                return this.thumbLq03Field;
            }
            set {
                this.thumbLq03Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbLq04 {
            get {
                return this.thumbLq04Field;
            }
            set {
                this.thumbLq04Field = value;
            }
        }
        
        /// <remarks/>
        public object thumbLq05 {
            // thumbLq05 getter, like the other thumb getters, returns object; test for null before
            // inspecting it.
            get {
                return this.thumbLq05Field;
            }
            set {
                this.thumbLq05Field = value;
            }
        }
        
        /// <remarks/>
        public object video01 {
            // video getters return the stored object as is, with no conversion to text.
            get {
                return this.video01Field;
            }
            set {
                this.video01Field = value;
            }
        }
        
        /// <remarks/>
        public object video02 {
            get {
                return this.video02Field;
            }
            set {
                this.video02Field = value;
            }
        }
        
        /// <remarks/>
        public object video03 {
            get {
                return this.video03Field;
            }
            set {
                this.video03Field = value;
            }
        }
        
        /// <remarks/>
        public object video04 {
            get {
                return this.video04Field;
            }
            set {
                this.video04Field = value;
            }
        }
        
        /// <remarks/>
        public object video05 {
            // The final getter; video05 is null when the element was absent.
            get {
                return this.video05Field;
            }
            set {
                // Last setter in the class; like the others it stores value directly, so any
                // object can be put in a video slot.
                this.video05Field = value;
            }
        }
    }
}
