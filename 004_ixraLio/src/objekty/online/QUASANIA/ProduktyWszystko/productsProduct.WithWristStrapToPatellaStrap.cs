#pragma warning disable CS1591

namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    
    
    public partial class productsProduct {
        
        /// <summary>
        /// The getter returns the field as it stands and the setter overwrites it without any
        /// check. Null, an empty string and any text at all are accepted. Every property below
        /// works the same way, so any meaning given to the values comes from the code that reads
        /// them and from XmlSerializer. XmlSerializer only maps a public non-collection property it
        /// can both get and set. Removing this setter would therefore stop the element from being
        /// read back, and also from being written.
        /// </summary>
        public string withwriststrap {
            get {
                return this.withwriststrapField;
            }
            set {
                this.withwriststrapField = value;
            }
        }
        
        /// <summary>
        /// A length held as text: the property does no unit handling, so "120", "120 cm" and "1,2
        /// m" are all stored exactly as given. Nothing ties it to minimumadjustablelength further
        /// down. A minimum of "90" with a maximum of "60" is accepted here, so any rule that the
        /// minimum must not exceed the maximum has to be checked by whoever reads both.
        /// </summary>
        public string maximumadjustablelength {
            get {
                return this.maximumadjustablelengthField;
            }
            set {
                this.maximumadjustablelengthField = value;
            }
        }
        
        /// <summary>
        /// fitmen and fitwomen are two separate fields, not one choice. A product can have both
        /// set, one set or neither, and setting one leaves the other untouched.
        /// </summary>
        public string fitmen {
            get {
                return this.fitmenField;
            }
            set {
                this.fitmenField = value;
            }
        }
        
        public string fitwomen {
            get {
                return this.fitwomenField;
            }
            set {
                this.fitwomenField = value;
            }
        }
        
        /// <summary>
        /// Yes/no-like values such as this one are strings, not bool. XmlSerializer maps a bool
        /// property to xs:boolean and accepts only true, false, 1 or 0. Turning this property into
        /// bool would make a document carrying any other text, such as "yes", fail to deserialize
        /// with an InvalidOperationException.
        /// </summary>
        public string withvacuumsuction {
            get {
                return this.withvacuumsuctionField;
            }
            set {
                this.withvacuumsuctionField = value;
            }
        }
        
        /// <summary>
        /// Kind-of properties are free text with no fixed list of values. A caller that switches on
        /// them needs a default branch for unknown text and for null, because whatever string the
        /// XML held is stored.
        /// </summary>
        public string kindofcoolboxconnection {
            get {
                return this.kindofcoolboxconnectionField;
            }
            set {
                this.kindofcoolboxconnectionField = value;
            }
        }
        
        /// <summary>
        /// Matching on this value is plain string comparison. With the default ordinal
        /// string.Equals, "T-Shirt" and "t-shirt" are different values, and so are "shirt" and
        /// "shirt " with a trailing space, because the setter trims nothing.
        /// </summary>
        public string kindofshirt {
            get {
                return this.kindofshirtField;
            }
            set {
                this.kindofshirtField = value;
            }
        }
        
        public string kindofbelt {
            get {
                return this.kindofbeltField;
            }
            set {
                this.kindofbeltField = value;
            }
        }
        
        /// <summary>
        /// There is no separate unit field, so a width keeps its unit only if the text includes it.
        /// "4" and "40" might describe the same belt in different units, and this property cannot
        /// tell them apart.
        /// </summary>
        public string beltwidth {
            get {
                return this.beltwidthField;
            }
            set {
                this.beltwidthField = value;
            }
        }
        
        public string cuffsize {
            get {
                return this.cuffsizeField;
            }
            set {
                this.cuffsizeField = value;
            }
        }
        
        public string suitablefortypeofknife {
            get {
                return this.suitablefortypeofknifeField;
            }
            set {
                this.suitablefortypeofknifeField = value;
            }
        }
        
        public string runningjacketmaterial {
            get {
                return this.runningjacketmaterialField;
            }
            set {
                this.runningjacketmaterialField = value;
            }
        }
        
        public string withdetachablestrap {
            get {
                return this.withdetachablestrapField;
            }
            set {
                this.withdetachablestrapField = value;
            }
        }
        
        /// <summary>
        /// Null and empty are different states here. An element missing from the XML leaves the
        /// setter uncalled. An empty element such as &lt;withrfidtechnology/&gt; is read by
        /// XmlSerializer as an empty string. A caller testing for "not given" should therefore use
        /// string.IsNullOrEmpty rather than a null check alone.
        /// </summary>
        public string withrfidtechnology {
            get {
                return this.withrfidtechnologyField;
            }
            set {
                this.withrfidtechnologyField = value;
            }
        }
        
        /// <summary>
        /// Reads and writes of a string reference are atomic in .NET, so a concurrent reader sees
        /// either the old or the new value, never a mix. There is no lock, though, so when two
        /// threads write at once the last write wins.
        /// </summary>
        public string modelwallet {
            get {
                return this.modelwalletField;
            }
            set {
                this.modelwalletField = value;
            }
        }
        
        /// <summary>
        /// Material properties hold one text value. A mixed material such as "polyester/cotton"
        /// stays a single string, and nothing here splits it into parts.
        /// </summary>
        public string materialtent {
            get {
                return this.materialtentField;
            }
            set {
                this.materialtentField = value;
            }
        }
        
        public string withremovablesides {
            get {
                return this.withremovablesidesField;
            }
            set {
                this.withremovablesidesField = value;
            }
        }
        
        public string materialgoggles {
            get {
                return this.materialgogglesField;
            }
            set {
                this.materialgogglesField = value;
            }
        }
        
        public string materialparasolecanvas {
            get {
                return this.materialparasolecanvasField;
            }
            set {
                this.materialparasolecanvasField = value;
            }
        }
        
        public string materialparasolepole {
            get {
                return this.materialparasolepoleField;
            }
            set {
                this.materialparasolepoleField = value;
            }
        }
        
        /// <summary>
        /// Options properties take one string even when several options apply. Any separator inside
        /// the value comes from the XML source and is not parsed or checked here.
        /// </summary>
        public string optionsparasolepole {
            get {
                return this.optionsparasolepoleField;
            }
            set {
                this.optionsparasolepoleField = value;
            }
        }
        
        public string withcompartments {
            get {
                return this.withcompartmentsField;
            }
            set {
                this.withcompartmentsField = value;
            }
        }
        
        /// <summary>
        /// The XmlElement attribute names the element "led-indicator", which cannot be a C#
        /// identifier because of the hyphen. Without the attribute, XmlSerializer would look for an
        /// element called "ledindicator", so documents using the hyphenated name would leave this
        /// property unset on read. Form Unqualified means the element name carries no namespace
        /// qualification. While the attribute is in place, renaming the C# property does not change
        /// the element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("led-indicator", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ledindicator {
            get {
                return this.ledindicatorField;
            }
            set {
                this.ledindicatorField = value;
            }
        }
        
        public string backventilation {
            get {
                return this.backventilationField;
            }
            set {
                this.backventilationField = value;
            }
        }
        
        public string adjustablebackpiece {
            get {
                return this.adjustablebackpieceField;
            }
            set {
                this.adjustablebackpieceField = value;
            }
        }
        
        public string includingstoragecase {
            get {
                return this.includingstoragecaseField;
            }
            set {
                this.includingstoragecaseField = value;
            }
        }
        
        public string includingdustcap {
            get {
                return this.includingdustcapField;
            }
            set {
                this.includingdustcapField = value;
            }
        }
        
        public string withfineandcoarseadjustment {
            get {
                return this.withfineandcoarseadjustmentField;
            }
            set {
                this.withfineandcoarseadjustmentField = value;
            }
        }
        
        public string suppliedmicroscopeaccessories {
            get {
                return this.suppliedmicroscopeaccessoriesField;
            }
            set {
                this.suppliedmicroscopeaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// A one-word name gives no unit or format. The value is still stored exactly as read, so
        /// "1", "true" and "yes" remain three different strings that only the reading code can
        /// treat as equal.
        /// </summary>
        public string digital {
            get {
                return this.digitalField;
            }
            set {
                this.digitalField = value;
            }
        }
        
        public string typeofbed {
            get {
                return this.typeofbedField;
            }
            set {
                this.typeofbedField = value;
            }
        }
        
        public string typeofmattress {
            get {
                return this.typeofmattressField;
            }
            set {
                this.typeofmattressField = value;
            }
        }
        
        public string optionsbed {
            get {
                return this.optionsbedField;
            }
            set {
                this.optionsbedField = value;
            }
        }
        
        /// <summary>
        /// includingmattress and typeofmattress are stored separately. A mattress type can be
        /// present whatever includingmattress holds, and nothing here reconciles the two.
        /// </summary>
        public string includingmattress {
            get {
                return this.includingmattressField;
            }
            set {
                this.includingmattressField = value;
            }
        }
        
        /// <summary>
        /// Heights held as text sort and compare as text. Ordinal comparison looks at characters
        /// left to right, so "45" sorts after "100" because '4' (0x34) is greater than '1' (0x31).
        /// Compare numerically only after parsing.
        /// </summary>
        public string maximumbedheight {
            get {
                return this.maximumbedheightField;
            }
            set {
                this.maximumbedheightField = value;
            }
        }
        
        public string typeofexternalmemory {
            get {
                return this.typeofexternalmemoryField;
            }
            set {
                this.typeofexternalmemoryField = value;
            }
        }
        
        /// <summary>
        /// int.Parse or double.Parse on this value throws FormatException for text such as "12 MP"
        /// and ArgumentNullException for null. A reader that needs a number can use TryParse
        /// instead and treat a false result as "not given".
        /// </summary>
        public string numberofmegapixels {
            get {
                return this.numberofmegapixelsField;
            }
            set {
                this.numberofmegapixelsField = value;
            }
        }
        
        /// <summary>
        /// A resolution such as "3840x2160" or "4K" is kept whole. Nothing splits it into width and
        /// height, so any numeric check has to parse the text itself and handle forms it does not
        /// recognise.
        /// </summary>
        public string videoresolution {
            get {
                return this.videoresolutionField;
            }
            set {
                this.videoresolutionField = value;
            }
        }
        
        public string thicknessresistanceband {
            get {
                return this.thicknessresistancebandField;
            }
            set {
                this.thicknessresistancebandField = value;
            }
        }
        
        public string suitableforgoproaccessories {
            get {
                return this.suitableforgoproaccessoriesField;
            }
            set {
                this.suitableforgoproaccessoriesField = value;
            }
        }
        
        public string microphoneconnection {
            get {
                return this.microphoneconnectionField;
            }
            set {
                this.microphoneconnectionField = value;
            }
        }
        
        public string vloggingcamera {
            get {
                return this.vloggingcameraField;
            }
            set {
                this.vloggingcameraField = value;
            }
        }
        
        public string rotatablescreen {
            get {
                return this.rotatablescreenField;
            }
            set {
                this.rotatablescreenField = value;
            }
        }
        
        /// <summary>
        /// A count kept as text accepts "0", "-1" or "two" without complaint. A consumer that
        /// treats it as a positive number must check the range after parsing.
        /// </summary>
        public string numberofscreens {
            get {
                return this.numberofscreensField;
            }
            set {
                this.numberofscreensField = value;
            }
        }
        
        public string slowmotion {
            get {
                return this.slowmotionField;
            }
            set {
                this.slowmotionField = value;
            }
        }
        
        public string removablebattery {
            get {
                return this.removablebatteryField;
            }
            set {
                this.removablebatteryField = value;
            }
        }
        
        public string photofeature {
            get {
                return this.photofeatureField;
            }
            set {
                this.photofeatureField = value;
            }
        }
        
        public string timelapsefunction {
            get {
                return this.timelapsefunctionField;
            }
            set {
                this.timelapsefunctionField = value;
            }
        }
        
        public string imagestabilization {
            get {
                return this.imagestabilizationField;
            }
            set {
                this.imagestabilizationField = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true changes how null is written. XmlSerializer writes the element with
        /// xsi:nil="true" instead of leaving it out, so serialized output has a kindofjacket
        /// element even when the value is unset. Most properties in this class have no such
        /// setting, and for them a null value produces no element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("kindofjacket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string kindofjacket {
            get {
                return this.kindofjacketField;
            }
            set {
                this.kindofjacketField = value;
            }
        }
        
        /// <summary>
        /// On read, an element marked xsi:nil="true" sets this property to null, while a missing
        /// element leaves the setter uncalled. The two cases give the same result only if the field
        /// was null beforehand.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pantsoptions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pantsoptions {
            get {
                return this.pantsoptionsField;
            }
            set {
                this.pantsoptionsField = value;
            }
        }
        
        /// <summary>
        /// The element name in the attribute is the same as the property name, so this attribute
        /// adds only the unqualified form and the nil handling. Removing it would keep the name but
        /// stop null from being written as a nil element, so the element would then disappear from
        /// output when the value is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("lcddisplay", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string lcddisplay {
            get {
                return this.lcddisplayField;
            }
            set {
                this.lcddisplayField = value;
            }
        }
        
        public string deliveredas {
            get {
                return this.deliveredasField;
            }
            set {
                this.deliveredasField = value;
            }
        }
        
        public string kindofnumber {
            get {
                return this.kindofnumberField;
            }
            set {
                this.kindofnumberField = value;
            }
        }
        
        public string kindofletter {
            get {
                return this.kindofletterField;
            }
            set {
                this.kindofletterField = value;
            }
        }
        
        public string kindofballoon {
            get {
                return this.kindofballoonField;
            }
            set {
                this.kindofballoonField = value;
            }
        }
        
        public string includingpony {
            get {
                return this.includingponyField;
            }
            set {
                this.includingponyField = value;
            }
        }
        
        public string hairwig {
            get {
                return this.hairwigField;
            }
            set {
                this.hairwigField = value;
            }
        }
        
        public string hairlength {
            get {
                return this.hairlengthField;
            }
            set {
                this.hairlengthField = value;
            }
        }
        
        public string hairmodel {
            get {
                return this.hairmodelField;
            }
            set {
                this.hairmodelField = value;
            }
        }
        
        public string kindofdressupheadgear {
            get {
                return this.kindofdressupheadgearField;
            }
            set {
                this.kindofdressupheadgearField = value;
            }
        }
        
        public string kindofdressupclothing {
            get {
                return this.kindofdressupclothingField;
            }
            set {
                this.kindofdressupclothingField = value;
            }
        }
        
        public string dressupas {
            get {
                return this.dressupasField;
            }
            set {
                this.dressupasField = value;
            }
        }
        
        public string typeofchristmasaccessory {
            get {
                return this.typeofchristmasaccessoryField;
            }
            set {
                this.typeofchristmasaccessoryField = value;
            }
        }
        
        public string withstuffing {
            get {
                return this.withstuffingField;
            }
            set {
                this.withstuffingField = value;
            }
        }
        
        /// <summary>
        /// Another hyphenated element name: the XML uses "kindofmake-up" while the property drops
        /// the hyphen. XmlSerializer matches on the attribute's name, so searching XML files for
        /// "kindofmakeup" will not find this data.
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
        
        public string typeofchristmasclothes {
            get {
                return this.typeofchristmasclothesField;
            }
            set {
                this.typeofchristmasclothesField = value;
            }
        }
        
        public string typeofhandoutgift {
            get {
                return this.typeofhandoutgiftField;
            }
            set {
                this.typeofhandoutgiftField = value;
            }
        }
        
        public string drinkingstrawoptions {
            get {
                return this.drinkingstrawoptionsField;
            }
            set {
                this.drinkingstrawoptionsField = value;
            }
        }
        
        public string suitableforboat {
            get {
                return this.suitableforboatField;
            }
            set {
                this.suitableforboatField = value;
            }
        }
        
        /// <summary>
        /// Despite the plural name, this is one string, not a collection. Several countries have to
        /// share the one text value, and nothing here splits or removes duplicates. Changing it to
        /// List&lt;string&gt; without other attributes would also change the XML shape:
        /// XmlSerializer would then write a wrapper element with a child element for each item.
        /// </summary>
        public string countries {
            get {
                return this.countriesField;
            }
            set {
                this.countriesField = value;
            }
        }
        
        public string typeofgiftbox {
            get {
                return this.typeofgiftboxField;
            }
            set {
                this.typeofgiftboxField = value;
            }
        }
        
        public string agetheme {
            get {
                return this.agethemeField;
            }
            set {
                this.agethemeField = value;
            }
        }
        
        /// <summary>
        /// Decimal text gives different numbers depending on the parsing culture.
        /// double.Parse("1,5", CultureInfo.InvariantCulture) returns 15, because the comma is read
        /// as a thousands separator. A culture that uses the comma as its decimal mark returns 1.5
        /// instead. The property itself stores "1,5" untouched either way.
        /// </summary>
        public string numberofmetersperrole {
            get {
                return this.numberofmetersperroleField;
            }
            set {
                this.numberofmetersperroleField = value;
            }
        }
        
        public string handles {
            get {
                return this.handlesField;
            }
            set {
                this.handlesField = value;
            }
        }
        
        public string applicationinflatablefigureapplication {
            get {
                return this.applicationinflatablefigureapplicationField;
            }
            set {
                this.applicationinflatablefigureapplicationField = value;
            }
        }
        
        public string kindofinflationfigure {
            get {
                return this.kindofinflationfigureField;
            }
            set {
                this.kindofinflationfigureField = value;
            }
        }
        
        public string typelightcurtain {
            get {
                return this.typelightcurtainField;
            }
            set {
                this.typelightcurtainField = value;
            }
        }
        
        public string typeofmarkertape {
            get {
                return this.typeofmarkertapeField;
            }
            set {
                this.typeofmarkertapeField = value;
            }
        }
        
        public string typeofconstructionpaper {
            get {
                return this.typeofconstructionpaperField;
            }
            set {
                this.typeofconstructionpaperField = value;
            }
        }
        
        public string includedfigures {
            get {
                return this.includedfiguresField;
            }
            set {
                this.includedfiguresField = value;
            }
        }
        
        public string typeofnativityscene {
            get {
                return this.typeofnativitysceneField;
            }
            set {
                this.typeofnativitysceneField = value;
            }
        }
        
        /// <summary>
        /// typeofdmxconnection and dmx are separate values, and neither is derived from the other.
        /// A product may carry one without the other, and the two are not checked against each
        /// other.
        /// </summary>
        public string typeofdmxconnection {
            get {
                return this.typeofdmxconnectionField;
            }
            set {
                this.typeofdmxconnectionField = value;
            }
        }
        
        public string dmx {
            get {
                return this.dmxField;
            }
            set {
                this.dmxField = value;
            }
        }
        
        public string directionofsmoke {
            get {
                return this.directionofsmokeField;
            }
            set {
                this.directionofsmokeField = value;
            }
        }
        
        public string typeofsmokemachine {
            get {
                return this.typeofsmokemachineField;
            }
            set {
                this.typeofsmokemachineField = value;
            }
        }
        
        /// <summary>
        /// The element name keeps the hyphen, "warm-uptime", and must match exactly, including
        /// case, because XML names are case-sensitive. An element spelled "Warm-uptime" would not
        /// bind to this property on read.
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
        
        public string moneyboxfeatures {
            get {
                return this.moneyboxfeaturesField;
            }
            set {
                this.moneyboxfeaturesField = value;
            }
        }
        
        public string moneyboxtheme {
            get {
                return this.moneyboxthemeField;
            }
            set {
                this.moneyboxthemeField = value;
            }
        }
        
        public string typeofnaildecoratingtool {
            get {
                return this.typeofnaildecoratingtoolField;
            }
            set {
                this.typeofnaildecoratingtoolField = value;
            }
        }
        
        public string suitablefornumberofballoons {
            get {
                return this.suitablefornumberofballoonsField;
            }
            set {
                this.suitablefornumberofballoonsField = value;
            }
        }
        
        public string materialsportleggings {
            get {
                return this.materialsportleggingsField;
            }
            set {
                this.materialsportleggingsField = value;
            }
        }
        
        public string toysoftheyear {
            get {
                return this.toysoftheyearField;
            }
            set {
                this.toysoftheyearField = value;
            }
        }
        
        public string kindofhobbydecorationobject {
            get {
                return this.kindofhobbydecorationobjectField;
            }
            set {
                this.kindofhobbydecorationobjectField = value;
            }
        }
        
        public string lifestageanimal {
            get {
                return this.lifestageanimalField;
            }
            set {
                this.lifestageanimalField = value;
            }
        }
        
        public string sizehalters {
            get {
                return this.sizehaltersField;
            }
            set {
                this.sizehaltersField = value;
            }
        }
        
        public string kindofhorseblanket {
            get {
                return this.kindofhorseblanketField;
            }
            set {
                this.kindofhorseblanketField = value;
            }
        }
        
        public string suitableforrunning {
            get {
                return this.suitableforrunningField;
            }
            set {
                this.suitableforrunningField = value;
            }
        }
        
        public string antipull {
            get {
                return this.antipullField;
            }
            set {
                this.antipullField = value;
            }
        }
        
        public string sizeofanimalbreed {
            get {
                return this.sizeofanimalbreedField;
            }
            set {
                this.sizeofanimalbreedField = value;
            }
        }
        
        /// <summary>
        /// Pairs by name with maximumadjustablelength near the top, but both are plain text, so a
        /// range check needs both values parsed first. For example, "30" and "45" give a span of
        /// 15, while "30 cm" makes int.Parse throw before any comparison happens.
        /// </summary>
        public string minimumadjustablelength {
            get {
                return this.minimumadjustablelengthField;
            }
            set {
                this.minimumadjustablelengthField = value;
            }
        }
        
        public string collartype {
            get {
                return this.collartypeField;
            }
            set {
                this.collartypeField = value;
            }
        }
        
        public string typeofleash {
            get {
                return this.typeofleashField;
            }
            set {
                this.typeofleashField = value;
            }
        }
        
        public string typeofanimaltoys {
            get {
                return this.typeofanimaltoysField;
            }
            set {
                this.typeofanimaltoysField = value;
            }
        }
        
        public string antigobble {
            get {
                return this.antigobbleField;
            }
            set {
                this.antigobbleField = value;
            }
        }
        
        public string designcat {
            get {
                return this.designcatField;
            }
            set {
                this.designcatField = value;
            }
        }
        
        public string biglitterbox {
            get {
                return this.biglitterboxField;
            }
            set {
                this.biglitterboxField = value;
            }
        }
        
        public string withsieve {
            get {
                return this.withsieveField;
            }
            set {
                this.withsieveField = value;
            }
        }
        
        public string typeoflitterbox {
            get {
                return this.typeoflitterboxField;
            }
            set {
                this.typeoflitterboxField = value;
            }
        }
        
        public string selfcleaning {
            get {
                return this.selfcleaningField;
            }
            set {
                this.selfcleaningField = value;
            }
        }
        
        public string suitableforbench {
            get {
                return this.suitableforbenchField;
            }
            set {
                this.suitableforbenchField = value;
            }
        }
        
        /// <summary>
        /// Any calculation with this value must parse it first. With "6" and an order of 4,
        /// int.Parse gives 6 * 4 = 24, but without parsing, "6" + 4 is string concatenation and
        /// gives "64".
        /// </summary>
        public string numberofproductsinconsumerunit {
            get {
                return this.numberofproductsinconsumerunitField;
            }
            set {
                this.numberofproductsinconsumerunitField = value;
            }
        }
        
        public string typeofveterinarymedicinalproduct {
            get {
                return this.typeofveterinarymedicinalproductField;
            }
            set {
                this.typeofveterinarymedicinalproductField = value;
            }
        }
        
        public string withhouse {
            get {
                return this.withhouseField;
            }
            set {
                this.withhouseField = value;
            }
        }
        
        public string includeshammock {
            get {
                return this.includeshammockField;
            }
            set {
                this.includeshammockField = value;
            }
        }
        
        public string numberofsleepingplaces {
            get {
                return this.numberofsleepingplacesField;
            }
            set {
                this.numberofsleepingplacesField = value;
            }
        }
        
        public string removablepillow {
            get {
                return this.removablepillowField;
            }
            set {
                this.removablepillowField = value;
            }
        }
        
        public string placementdoor {
            get {
                return this.placementdoorField;
            }
            set {
                this.placementdoorField = value;
            }
        }
        
        public string optionsbenche {
            get {
                return this.optionsbencheField;
            }
            set {
                this.optionsbencheField = value;
            }
        }
        
        public string numberofdoors {
            get {
                return this.numberofdoorsField;
            }
            set {
                this.numberofdoorsField = value;
            }
        }
        
        public string suitableforsaltwater {
            get {
                return this.suitableforsaltwaterField;
            }
            set {
                this.suitableforsaltwaterField = value;
            }
        }
        
        public string typeofaquariumdecoration {
            get {
                return this.typeofaquariumdecorationField;
            }
            set {
                this.typeofaquariumdecorationField = value;
            }
        }
        
        /// <summary>
        /// One property for what reads as an either-or choice, yet nothing limits it to two values.
        /// A caller branching on it needs a fallback for any other text, for null and for an empty
        /// string.
        /// </summary>
        public string sinkingorfloatingfood {
            get {
                return this.sinkingorfloatingfoodField;
            }
            set {
                this.sinkingorfloatingfoodField = value;
            }
        }
        
        public string suitableforsizefish {
            get {
                return this.suitableforsizefishField;
            }
            set {
                this.suitableforsizefishField = value;
            }
        }
        
        public string specialnutritional {
            get {
                return this.specialnutritionalField;
            }
            set {
                this.specialnutritionalField = value;
            }
        }
        
        public string typeofwater {
            get {
                return this.typeofwaterField;
            }
            set {
                this.typeofwaterField = value;
            }
        }
        
        public string typeofaeration {
            get {
                return this.typeofaerationField;
            }
            set {
                this.typeofaerationField = value;
            }
        }
        
        public string suitableforaquariumsize {
            get {
                return this.suitableforaquariumsizeField;
            }
            set {
                this.suitableforaquariumsizeField = value;
            }
        }
        
        /// <summary>
        /// A flow rate stored as text. string.CompareOrdinal("800", "1200") reports "800" as
        /// greater because '8' comes after '1' at the first character. Ranking pumps by this value
        /// needs a numeric parse first.
        /// </summary>
        public string numberoflitersperhour {
            get {
                return this.numberoflitersperhourField;
            }
            set {
                this.numberoflitersperhourField = value;
            }
        }
        
        public string typeofcoatconditioner {
            get {
                return this.typeofcoatconditionerField;
            }
            set {
                this.typeofcoatconditionerField = value;
            }
        }
        
        public string suitablefortypeofanimalhair {
            get {
                return this.suitablefortypeofanimalhairField;
            }
            set {
                this.suitablefortypeofanimalhairField = value;
            }
        }
        
        public string typeofinsidecage {
            get {
                return this.typeofinsidecageField;
            }
            set {
                this.typeofinsidecageField = value;
            }
        }
        
        public string iata {
            get {
                return this.iataField;
            }
            set {
                this.iataField = value;
            }
        }
        
        public string animalchestsize {
            get {
                return this.animalchestsizeField;
            }
            set {
                this.animalchestsizeField = value;
            }
        }
        
        public string adjustablecombs {
            get {
                return this.adjustablecombsField;
            }
            set {
                this.adjustablecombsField = value;
            }
        }
        
        public string typeofcorrection {
            get {
                return this.typeofcorrectionField;
            }
            set {
                this.typeofcorrectionField = value;
            }
        }
        
        public string includingbunnypen {
            get {
                return this.includingbunnypenField;
            }
            set {
                this.includingbunnypenField = value;
            }
        }
        
        public string typeoffiltermaterial {
            get {
                return this.typeoffiltermaterialField;
            }
            set {
                this.typeoffiltermaterialField = value;
            }
        }
        
        public string typeoffiltration {
            get {
                return this.typeoffiltrationField;
            }
            set {
                this.typeoffiltrationField = value;
            }
        }
        
        public string typeofpetclothing {
            get {
                return this.typeofpetclothingField;
            }
            set {
                this.typeofpetclothingField = value;
            }
        }
        
        /// <summary>
        /// suitablefornumberofliters, suitableforaquariumsize and numberoflitersperhour are
        /// independent. Nothing checks one against another, so values that contradict each other
        /// are stored as readily as values that agree.
        /// </summary>
        public string suitablefornumberofliters {
            get {
                return this.suitablefornumberoflitersField;
            }
            set {
                this.suitablefornumberoflitersField = value;
            }
        }
        
        public string typeofgroundcover {
            get {
                return this.typeofgroundcoverField;
            }
            set {
                this.typeofgroundcoverField = value;
            }
        }
        
        public string closingcatflap {
            get {
                return this.closingcatflapField;
            }
            set {
                this.closingcatflapField = value;
            }
        }
        
        public string typeofanimalmat {
            get {
                return this.typeofanimalmatField;
            }
            set {
                this.typeofanimalmatField = value;
            }
        }
        
        public string typeofaquarium {
            get {
                return this.typeofaquariumField;
            }
            set {
                this.typeofaquariumField = value;
            }
        }
        
        public string completeaquariumset {
            get {
                return this.completeaquariumsetField;
            }
            set {
                this.completeaquariumsetField = value;
            }
        }
        
        public string includingaquariumfurniture {
            get {
                return this.includingaquariumfurnitureField;
            }
            set {
                this.includingaquariumfurnitureField = value;
            }
        }
        
        public string aquariumaccessories {
            get {
                return this.aquariumaccessoriesField;
            }
            set {
                this.aquariumaccessoriesField = value;
            }
        }
        
        /// <summary>
        /// Hyphenated in the XML as "clump-forming", and the attribute is what binds the two names.
        /// If the attribute were deleted and the property kept, XmlSerializer would skip the
        /// hyphenated element on read without raising an error. By default it passes unknown
        /// elements to its unknown-node handling rather than failing.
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
        
        public string removableinterior {
            get {
                return this.removableinteriorField;
            }
            set {
                this.removableinteriorField = value;
            }
        }
        
        public string typeoftoilettraining {
            get {
                return this.typeoftoilettrainingField;
            }
            set {
                this.typeoftoilettrainingField = value;
            }
        }
        
        /// <summary>
        /// dogweight and weightcat put their words in different orders but are separate, unrelated
        /// fields. The XML must use exactly "dogweight" and "weightcat" for each to be read, and a
        /// weight stored in one is never copied into the other.
        /// </summary>
        public string dogweight {
            get {
                return this.dogweightField;
            }
            set {
                this.dogweightField = value;
            }
        }
        
        public string weightcat {
            get {
                return this.weightcatField;
            }
            set {
                this.weightcatField = value;
            }
        }
        
        /// <summary>
        /// The XML element name has a hyphen after "anti", and the C# name has none. Output is
        /// written as "typeofanti-fleaandtick", so any consumer of that output that expects the C#
        /// spelling will not find the element.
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
        /// Unlike the flea-and-tick property above, this one has no attribute, so its element name
        /// is exactly "kindofantiflyandinsect", with no hyphen. The two naming styles sit side by
        /// side, and neither spelling can stand in for the other.
        /// </summary>
        public string kindofantiflyandinsect {
            get {
                return this.kindofantiflyandinsectField;
            }
            set {
                this.kindofantiflyandinsectField = value;
            }
        }
        
        public string surfacerabbithutch {
            get {
                return this.surfacerabbithutchField;
            }
            set {
                this.surfacerabbithutchField = value;
            }
        }
        
        public string mountingonatypeofmaterial {
            get {
                return this.mountingonatypeofmaterialField;
            }
            set {
                this.mountingonatypeofmaterialField = value;
            }
        }
        
        public string suitableforpondfish {
            get {
                return this.suitableforpondfishField;
            }
            set {
                this.suitableforpondfishField = value;
            }
        }
        
        public string typeofbird {
            get {
                return this.typeofbirdField;
            }
            set {
                this.typeofbirdField = value;
            }
        }
        
        public string typeofoutdoorbirdfood {
            get {
                return this.typeofoutdoorbirdfoodField;
            }
            set {
                this.typeofoutdoorbirdfoodField = value;
            }
        }
        
        public string applicationsnack {
            get {
                return this.applicationsnackField;
            }
            set {
                this.applicationsnackField = value;
            }
        }
        
        public string typeanimalssnack {
            get {
                return this.typeanimalssnackField;
            }
            set {
                this.typeanimalssnackField = value;
            }
        }
        
        public string tasteanimalfeed {
            get {
                return this.tasteanimalfeedField;
            }
            set {
                this.tasteanimalfeedField = value;
            }
        }
        
        public string typeofreptile {
            get {
                return this.typeofreptileField;
            }
            set {
                this.typeofreptileField = value;
            }
        }
        
        public string frozenfood {
            get {
                return this.frozenfoodField;
            }
            set {
                this.frozenfoodField = value;
            }
        }
        
        public string grainfree {
            get {
                return this.grainfreeField;
            }
            set {
                this.grainfreeField = value;
            }
        }
        
        public string typeanimalsupplement {
            get {
                return this.typeanimalsupplementField;
            }
            set {
                this.typeanimalsupplementField = value;
            }
        }
        
        public string typeofaquariummeter {
            get {
                return this.typeofaquariummeterField;
            }
            set {
                this.typeofaquariummeterField = value;
            }
        }
        
        /// <summary>
        /// Follows the same hyphen pattern as the flea-and-tick element, with the XML name
        /// "typeofanti-stressagent". Keep the attribute's string in step with the source documents,
        /// because changing either one alone stops the value from being read.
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
        /// withtaste and tasteanimalfeed are stored separately and can disagree with each other.
        /// Nothing here sets one from the other or checks that they match.
        /// </summary>
        public string withtaste {
            get {
                return this.withtasteField;
            }
            set {
                this.withtasteField = value;
            }
        }
        
        public string controloftypeofworm {
            get {
                return this.controloftypeofwormField;
            }
            set {
                this.controloftypeofwormField = value;
            }
        }
        
        public string typeofpump {
            get {
                return this.typeofpumpField;
            }
            set {
                this.typeofpumpField = value;
            }
        }
        
        public string featuresfeed {
            get {
                return this.featuresfeedField;
            }
            set {
                this.featuresfeedField = value;
            }
        }
        
        public string typeofhoofcare {
            get {
                return this.typeofhoofcareField;
            }
            set {
                this.typeofhoofcareField = value;
            }
        }
        
        public string typeofsaddle {
            get {
                return this.typeofsaddleField;
            }
            set {
                this.typeofsaddleField = value;
            }
        }
        
        public string sizehorseblanket {
            get {
                return this.sizehorseblanketField;
            }
            set {
                this.sizehorseblanketField = value;
            }
        }
        
        public string plushrearprotectionstrip {
            get {
                return this.plushrearprotectionstripField;
            }
            set {
                this.plushrearprotectionstripField = value;
            }
        }
        
        public string shuttlespeed {
            get {
                return this.shuttlespeedField;
            }
            set {
                this.shuttlespeedField = value;
            }
        }
        
        public string numberofshuttles {
            get {
                return this.numberofshuttlesField;
            }
            set {
                this.numberofshuttlesField = value;
            }
        }
        
        public string typeofshuttle {
            get {
                return this.typeofshuttleField;
            }
            set {
                this.typeofshuttleField = value;
            }
        }
        
        public string modelsportsclothing {
            get {
                return this.modelsportsclothingField;
            }
            set {
                this.modelsportsclothingField = value;
            }
        }
        
        public string typeofmartialart {
            get {
                return this.typeofmartialartField;
            }
            set {
                this.typeofmartialartField = value;
            }
        }
        
        /// <summary>
        /// A value such as "12 oz" keeps its unit inside the text. Turning it into a number means
        /// stripping the unit first, because int.Parse on "12 oz" throws FormatException.
        /// </summary>
        public string boxinggloveweightsize {
            get {
                return this.boxinggloveweightsizeField;
            }
            set {
                this.boxinggloveweightsizeField = value;
            }
        }
        
        public string kindofcombatsportglove {
            get {
                return this.kindofcombatsportgloveField;
            }
            set {
                this.kindofcombatsportgloveField = value;
            }
        }
        
        public string typeofdartpoint {
            get {
                return this.typeofdartpointField;
            }
            set {
                this.typeofdartpointField = value;
            }
        }
        
        public string kindofdartboard {
            get {
                return this.kindofdartboardField;
            }
            set {
                this.kindofdartboardField = value;
            }
        }
        
        public string weightdartarrow {
            get {
                return this.weightdartarrowField;
            }
            set {
                this.weightdartarrowField = value;
            }
        }
        
        public string materialdart {
            get {
                return this.materialdartField;
            }
            set {
                this.materialdartField = value;
            }
        }
        
        public string includingballs {
            get {
                return this.includingballsField;
            }
            set {
                this.includingballsField = value;
            }
        }
        
        /// <summary>
        /// Thickness values with decimals, such as "2.1" or "2,1", keep whichever separator the
        /// source used. Parsing them runs into the same culture behaviour described at
        /// numberofmetersperrole, where "1,5" becomes 15 under the invariant culture.
        /// </summary>
        public string rubberthicknessbat {
            get {
                return this.rubberthicknessbatField;
            }
            set {
                this.rubberthicknessbatField = value;
            }
        }
        
        public string shaftmaterial {
            get {
                return this.shaftmaterialField;
            }
            set {
                this.shaftmaterialField = value;
            }
        }
        
        public string diameterofwheels {
            get {
                return this.diameterofwheelsField;
            }
            set {
                this.diameterofwheelsField = value;
            }
        }
        
        public string abecspecification {
            get {
                return this.abecspecificationField;
            }
            set {
                this.abecspecificationField = value;
            }
        }
        
        public string typeofskates {
            get {
                return this.typeofskatesField;
            }
            set {
                this.typeofskatesField = value;
            }
        }
        
        /// <summary>
        /// If a hardness value mixes digits and letters, int.Parse on it throws. The numeric part
        /// has to be separated out before values can be compared as numbers.
        /// </summary>
        public string wheelhardness {
            get {
                return this.wheelhardnessField;
            }
            set {
                this.wheelhardnessField = value;
            }
        }
        
        public string typeofinlineskateshoe {
            get {
                return this.typeofinlineskateshoeField;
            }
            set {
                this.typeofinlineskateshoeField = value;
            }
        }
        
        public string closingskates {
            get {
                return this.closingskatesField;
            }
            set {
                this.closingskatesField = value;
            }
        }
        
        public string typerollerskate {
            get {
                return this.typerollerskateField;
            }
            set {
                this.typerollerskateField = value;
            }
        }
        
        public string ground {
            get {
                return this.groundField;
            }
            set {
                this.groundField = value;
            }
        }
        
        public string sticklength {
            get {
                return this.sticklengthField;
            }
            set {
                this.sticklengthField = value;
            }
        }
        
        public string numberofballs {
            get {
                return this.numberofballsField;
            }
            set {
                this.numberofballsField = value;
            }
        }
        
        public string stretched {
            get {
                return this.stretchedField;
            }
            set {
                this.stretchedField = value;
            }
        }
        
        public string typeofplayer {
            get {
                return this.typeofplayerField;
            }
            set {
                this.typeofplayerField = value;
            }
        }
        
        public string flexibilityracket {
            get {
                return this.flexibilityracketField;
            }
            set {
                this.flexibilityracketField = value;
            }
        }
        
        public string shapeofhead {
            get {
                return this.shapeofheadField;
            }
            set {
                this.shapeofheadField = value;
            }
        }
        
        public string balanceclass {
            get {
                return this.balanceclassField;
            }
            set {
                this.balanceclassField = value;
            }
        }
        
        /// <summary>
        /// maximumresistanceband, thicknessresistanceband and typeresistanceband are spread through
        /// the class but share no state. Each is set and read on its own, so no ordering among them
        /// matters.
        /// </summary>
        public string maximumresistanceband {
            get {
                return this.maximumresistancebandField;
            }
            set {
                this.maximumresistancebandField = value;
            }
        }
        
        public string typeresistanceband {
            get {
                return this.typeresistancebandField;
            }
            set {
                this.typeresistancebandField = value;
            }
        }
        
        public string curvature {
            get {
                return this.curvatureField;
            }
            set {
                this.curvatureField = value;
            }
        }
        
        public string typeskating {
            get {
                return this.typeskatingField;
            }
            set {
                this.typeskatingField = value;
            }
        }
        
        public string skatematerial {
            get {
                return this.skatematerialField;
            }
            set {
                this.skatematerialField = value;
            }
        }
        
        public string kindofscarf {
            get {
                return this.kindofscarfField;
            }
            set {
                this.kindofscarfField = value;
            }
        }
        
        public string kindofgloves {
            get {
                return this.kindofglovesField;
            }
            set {
                this.kindofglovesField = value;
            }
        }
        
        public string ventilation {
            get {
                return this.ventilationField;
            }
            set {
                this.ventilationField = value;
            }
        }
        
        public string removableearpads {
            get {
                return this.removableearpadsField;
            }
            set {
                this.removableearpadsField = value;
            }
        }
        
        public string includinggoggles {
            get {
                return this.includinggogglesField;
            }
            set {
                this.includinggogglesField = value;
            }
        }
        
        public string includingsight {
            get {
                return this.includingsightField;
            }
            set {
                this.includingsightField = value;
            }
        }
        
        public string helmetconstruction {
            get {
                return this.helmetconstructionField;
            }
            set {
                this.helmetconstructionField = value;
            }
        }
        
        public string materialskisocks {
            get {
                return this.materialskisocksField;
            }
            set {
                this.materialskisocksField = value;
            }
        }
        
        public string optionsskisocks {
            get {
                return this.optionsskisocksField;
            }
            set {
                this.optionsskisocksField = value;
            }
        }
        
        /// <summary>
        /// Short names such as support or ground say nothing about the product group. The XML
        /// element name must still match exactly, and the value is whatever text the source gave.
        /// </summary>
        public string support {
            get {
                return this.supportField;
            }
            set {
                this.supportField = value;
            }
        }
        
        public string batincluded {
            get {
                return this.batincludedField;
            }
            set {
                this.batincludedField = value;
            }
        }
        
        public string typeoffastening {
            get {
                return this.typeoffasteningField;
            }
            set {
                this.typeoffasteningField = value;
            }
        }
        
        public string typeboardmember {
            get {
                return this.typeboardmemberField;
            }
            set {
                this.typeboardmemberField = value;
            }
        }
        
        public string typeskatepart {
            get {
                return this.typeskatepartField;
            }
            set {
                this.typeskatepartField = value;
            }
        }
        
        public string gymnasticsmat {
            get {
                return this.gymnasticsmatField;
            }
            set {
                this.gymnasticsmatField = value;
            }
        }
        
        public string typeoffitnessmat {
            get {
                return this.typeoffitnessmatField;
            }
            set {
                this.typeoffitnessmatField = value;
            }
        }
        
        public string adjustableweight {
            get {
                return this.adjustableweightField;
            }
            set {
                this.adjustableweightField = value;
            }
        }
        
        /// <summary>
        /// bodypart and bodyside are independent strings. A side can be given without a part, and
        /// neither value is checked against the other.
        /// </summary>
        public string bodypart {
            get {
                return this.bodypartField;
            }
            set {
                this.bodypartField = value;
            }
        }
        
        public string bodyside {
            get {
                return this.bodysideField;
            }
            set {
                this.bodysideField = value;
            }
        }
        
        public string useorapplication {
            get {
                return this.useorapplicationField;
            }
            set {
                this.useorapplicationField = value;
            }
        }
        
        /// <summary>
        /// Last member in this part of the class. None of these accessors validates, defaults or
        /// converts its value, so null, empty and malformed text all reach whoever reads the
        /// property.
        /// </summary>
        public string patellastrap {
            get {
                return this.patellastrapField;
            }
            set {
                this.patellastrapField = value;
            }
        }
    }

}
