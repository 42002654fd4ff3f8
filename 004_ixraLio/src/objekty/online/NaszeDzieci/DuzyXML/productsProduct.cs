/*
 * Holds one product entry from an XML feed as a plain data object for XmlSerializer. Each public
 * property maps to a child element of the same name and is read into or written from a private
 * backing field, with no checks or conversions in the accessors. The type is anonymous in XML
 * terms, so its element name comes from whichever member of an enclosing class holds it, not from
 * the class name. Strings are stored as read. Price, tax, in_stock and time_of_delivery are parsed
 * by XML schema number rules, so malformed numeric text fails the whole Deserialize call rather
 * than one field.
 */
namespace ixraLio.objekty.online.NaszeDzieci.DuzyXML {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsProduct {
        
        /// <summary>
        /// Backing fields are private, so XmlSerializer ignores them and reads and writes only the
        /// public properties below. A reference-type field starts as null and a numeric field as
        /// zero until the serializer or a caller sets it.
        /// </summary>
        private string idField;
        
        /// <summary>
        /// Kept as text like id, so a value such as 00123 keeps its leading zeros and mixed letters
        /// and digits are accepted. Nothing here checks that it is unique across products.
        /// </summary>
        private string skuField;
        
        /// <summary>
        /// The product name is the element's text, and XML entities such as &amp;amp; are already
        /// decoded by the reader when the string lands here.
        /// </summary>
        private string nameField;
        
        /// <summary>
        /// The unnumbered categoryId slot plus categoryId1 through categoryId165 give 166
        /// independent string slots, one per differently named element. They are not a list, so
        /// code that wants every category must read each property by name.
        /// </summary>
        private string categoryIdField;
        
        /// <summary>
        /// Numbering starts at 1 after the unnumbered slot, so the n-th extra category element must
        /// be named categoryId followed by n to land in the matching field. An element called
        /// categoryId0 has no slot and is skipped as unknown.
        /// </summary>
        private string categoryId1Field;
        
        private string categoryId2Field;
        
        private string categoryId3Field;
        
        private string categoryId4Field;
        
        private string categoryId5Field;
        
        private string categoryId6Field;
        
        private string categoryId7Field;
        
        private string categoryId8Field;
        
        private string categoryId9Field;
        
        private string categoryId10Field;
        
        private string categoryId11Field;
        
        private string categoryId12Field;
        
        private string categoryId13Field;
        
        private string categoryId14Field;
        
        private string categoryId15Field;
        
        private string categoryId16Field;
        
        private string categoryId17Field;
        
        private string categoryId18Field;
        
        private string categoryId19Field;
        
        private string categoryId20Field;
        
        private string categoryId21Field;
        
        private string categoryId22Field;
        
        private string categoryId23Field;
        
        private string categoryId24Field;
        
        private string categoryId25Field;
        
        private string categoryId26Field;
        
        private string categoryId27Field;
        
        private string categoryId28Field;
        
        private string categoryId29Field;
        
        private string categoryId30Field;
        
        private string categoryId31Field;
        
        private string categoryId32Field;
        
        private string categoryId33Field;
        
        private string categoryId34Field;
        
        private string categoryId35Field;
        
        private string categoryId36Field;
        
        private string categoryId37Field;
        
        private string categoryId38Field;
        
        private string categoryId39Field;
        
        private string categoryId40Field;
        
        private string categoryId41Field;
        
        private string categoryId42Field;
        
        private string categoryId43Field;
        
        private string categoryId44Field;
        
        private string categoryId45Field;
        
        private string categoryId46Field;
        
        private string categoryId47Field;
        
        private string categoryId48Field;
        
        private string categoryId49Field;
        
        private string categoryId50Field;
        
        private string categoryId51Field;
        
        private string categoryId52Field;
        
        private string categoryId53Field;
        
        private string categoryId54Field;
        
        private string categoryId55Field;
        
        private string categoryId56Field;
        
        private string categoryId57Field;
        
        private string categoryId58Field;
        
        private string categoryId59Field;
        
        private string categoryId60Field;
        
        private string categoryId61Field;
        
        private string categoryId62Field;
        
        private string categoryId63Field;
        
        private string categoryId64Field;
        
        private string categoryId65Field;
        
        private string categoryId66Field;
        
        private string categoryId67Field;
        
        private string categoryId68Field;
        
        private string categoryId69Field;
        
        private string categoryId70Field;
        
        private string categoryId71Field;
        
        private string categoryId72Field;
        
        private string categoryId73Field;
        
        private string categoryId74Field;
        
        private string categoryId75Field;
        
        private string categoryId76Field;
        
        private string categoryId77Field;
        
        private string categoryId78Field;
        
        private string categoryId79Field;
        
        private string categoryId80Field;
        
        private string categoryId81Field;
        
        private string categoryId82Field;
        
        private string categoryId83Field;
        
        private string categoryId84Field;
        
        private string categoryId85Field;
        
        private string categoryId86Field;
        
        private string categoryId87Field;
        
        private string categoryId88Field;
        
        private string categoryId89Field;
        
        private string categoryId90Field;
        
        private string categoryId91Field;
        
        private string categoryId92Field;
        
        private string categoryId93Field;
        
        private string categoryId94Field;
        
        private string categoryId95Field;
        
        private string categoryId96Field;
        
        private string categoryId97Field;
        
        private string categoryId98Field;
        
        private string categoryId99Field;
        
        private string categoryId100Field;
        
        private string categoryId101Field;
        
        private string categoryId102Field;
        
        private string categoryId103Field;
        
        private string categoryId104Field;
        
        private string categoryId105Field;
        
        private string categoryId106Field;
        
        private string categoryId107Field;
        
        private string categoryId108Field;
        
        private string categoryId109Field;
        
        private string categoryId110Field;
        
        private string categoryId111Field;
        
        private string categoryId112Field;
        
        private string categoryId113Field;
        
        private string categoryId114Field;
        
        private string categoryId115Field;
        
        private string categoryId116Field;
        
        private string categoryId117Field;
        
        private string categoryId118Field;
        
        private string categoryId119Field;
        
        private string categoryId120Field;
        
        private string categoryId121Field;
        
        private string categoryId122Field;
        
        private string categoryId123Field;
        
        private string categoryId124Field;
        
        private string categoryId125Field;
        
        private string categoryId126Field;
        
        private string categoryId127Field;
        
        private string categoryId128Field;
        
        private string categoryId129Field;
        
        private string categoryId130Field;
        
        private string categoryId131Field;
        
        private string categoryId132Field;
        
        private string categoryId133Field;
        
        private string categoryId134Field;
        
        private string categoryId135Field;
        
        private string categoryId136Field;
        
        private string categoryId137Field;
        
        private string categoryId138Field;
        
        private string categoryId139Field;
        
        private string categoryId140Field;
        
        private string categoryId141Field;
        
        private string categoryId142Field;
        
        private string categoryId143Field;
        
        private string categoryId144Field;
        
        private string categoryId145Field;
        
        private string categoryId146Field;
        
        private string categoryId147Field;
        
        private string categoryId148Field;
        
        private string categoryId149Field;
        
        private string categoryId150Field;
        
        private string categoryId151Field;
        
        private string categoryId152Field;
        
        private string categoryId153Field;
        
        private string categoryId154Field;
        
        private string categoryId155Field;
        
        private string categoryId156Field;
        
        private string categoryId157Field;
        
        private string categoryId158Field;
        
        private string categoryId159Field;
        
        private string categoryId160Field;
        
        private string categoryId161Field;
        
        private string categoryId162Field;
        
        private string categoryId163Field;
        
        private string categoryId164Field;
        
        /// <summary>
        /// This is the last category slot. An element named categoryId166 or higher matches no
        /// property, and XmlSerializer drops it as an unknown node instead of failing, unless an
        /// UnknownElement handler is attached to the serializer.
        /// </summary>
        private string categoryId165Field;
        
        /// <summary>
        /// Decimal keeps exact cents without binary rounding: feed text 19.99 becomes 19.99m. Text
        /// 19,99 with a comma is not a valid XML schema decimal and makes Deserialize throw
        /// InvalidOperationException. A missing price element leaves 0, which this member alone
        /// cannot tell apart from an explicit 0.
        /// </summary>
        private decimal priceField;
        
        /// <summary>
        /// Free text. If the feed wraps markup in a CDATA section or escapes it, the reader returns
        /// the unescaped markup as one string, and nothing here trims or alters it.
        /// </summary>
        private string descriptionField;
        
        /// <summary>
        /// Unsigned 32-bit count, so only whole numbers from 0 to 4294967295 parse. Text such as -1
        /// or 3.0 makes deserialization of the whole document fail, not just this product.
        /// </summary>
        private uint in_stockField;
        
        /// <summary>
        /// Byte range is 0 to 255: a feed value of 255 parses, while 256 overflows and aborts
        /// deserialization. The unit is not stated by this code.
        /// </summary>
        private byte time_of_deliveryField;
        
        /// <summary>
        /// Main image reference, separate from the numbered image1 to image10 slots. Together they
        /// hold at most 11 images, and an image11 element would be ignored as unknown.
        /// </summary>
        private string imageField;
        
        /// <summary>
        /// Declared between image and image1, but reading matches child elements by name, so their
        /// order in the feed does not have to follow these declarations.
        /// </summary>
        private string manufacturerField;
        
        /// <summary>
        /// Numbered image slots are independent like the category slots. An empty image3 with a
        /// filled image4 is kept as is, with no compaction.
        /// </summary>
        private string image1Field;
        
        private string image2Field;
        
        private string image3Field;
        
        private string image4Field;
        
        private string image5Field;
        
        private string image6Field;
        
        private string image7Field;
        
        private string image8Field;
        
        private string image9Field;
        
        private string image10Field;
        
        /// <summary>
        /// Parsed like price, by XML decimal rules with a dot separator, so text 23 gives 23m and
        /// 0.23 gives 0.23m. Neither form is converted here, so callers must follow the feed's own
        /// convention.
        /// </summary>
        private decimal taxField;
        
        /// <summary>
        /// A string rather than a number so barcodes keep leading zeros: 0012345678905 stays 13
        /// characters. No length or check-digit validation happens here.
        /// </summary>
        private string eanField;
        
        /// <summary>
        /// Plain pass-through accessor: get returns the stored reference, and set stores whatever
        /// comes in, including null or empty, with no trimming. When serialized, a null string
        /// property produces no id element at all, while an empty string produces an empty element.
        /// </summary>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// Same pass-through pattern as id. The serializer marks each member as read, so if one
        /// product has two sku elements, the first value is kept and the repeat is treated as
        /// unknown.
        /// </summary>
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <summary>
        /// Whitespace inside the element, including leading and trailing spaces, is part of the
        /// value returned here.
        /// </summary>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// A feed entry that has only a categoryId element leaves every numbered slot null, so code
        /// reading categoryId1 onward must handle null.
        /// </summary>
        public string categoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
            }
        }
        
        /// <summary>
        /// Each numbered accessor is tied to its field by the matching number. When copying or
        /// editing one, the get and set must point at the same numbered field, or values will cross
        /// between slots.
        /// </summary>
        public string categoryId1 {
            get {
                return this.categoryId1Field;
            }
            set {
                this.categoryId1Field = value;
            }
        }
        
        public string categoryId2 {
            get {
                return this.categoryId2Field;
            }
            set {
                this.categoryId2Field = value;
            }
        }
        
        public string categoryId3 {
            get {
                return this.categoryId3Field;
            }
            set {
                this.categoryId3Field = value;
            }
        }
        
        public string categoryId4 {
            get {
                return this.categoryId4Field;
            }
            set {
                this.categoryId4Field = value;
            }
        }
        
        public string categoryId5 {
            get {
                return this.categoryId5Field;
            }
            set {
                this.categoryId5Field = value;
            }
        }
        
        public string categoryId6 {
            get {
                return this.categoryId6Field;
            }
            set {
                this.categoryId6Field = value;
            }
        }
        
        public string categoryId7 {
            get {
                return this.categoryId7Field;
            }
            set {
                this.categoryId7Field = value;
            }
        }
        
        public string categoryId8 {
            get {
                return this.categoryId8Field;
            }
            set {
                this.categoryId8Field = value;
            }
        }
        
        public string categoryId9 {
            get {
                return this.categoryId9Field;
            }
            set {
                this.categoryId9Field = value;
            }
        }
        
        public string categoryId10 {
            get {
                return this.categoryId10Field;
            }
            set {
                this.categoryId10Field = value;
            }
        }
        
        public string categoryId11 {
            get {
                return this.categoryId11Field;
            }
            set {
                this.categoryId11Field = value;
            }
        }
        
        public string categoryId12 {
            get {
                return this.categoryId12Field;
            }
            set {
                this.categoryId12Field = value;
            }
        }
        
        public string categoryId13 {
            get {
                return this.categoryId13Field;
            }
            set {
                this.categoryId13Field = value;
            }
        }
        
        public string categoryId14 {
            get {
                return this.categoryId14Field;
            }
            set {
                this.categoryId14Field = value;
            }
        }
        
        public string categoryId15 {
            get {
                return this.categoryId15Field;
            }
            set {
                this.categoryId15Field = value;
            }
        }
        
        public string categoryId16 {
            get {
                return this.categoryId16Field;
            }
            set {
                this.categoryId16Field = value;
            }
        }
        
        public string categoryId17 {
            get {
                return this.categoryId17Field;
            }
            set {
                this.categoryId17Field = value;
            }
        }
        
        public string categoryId18 {
            get {
                return this.categoryId18Field;
            }
            set {
                this.categoryId18Field = value;
            }
        }
        
        public string categoryId19 {
            get {
                return this.categoryId19Field;
            }
            set {
                this.categoryId19Field = value;
            }
        }
        
        public string categoryId20 {
            get {
                return this.categoryId20Field;
            }
            set {
                this.categoryId20Field = value;
            }
        }
        
        public string categoryId21 {
            get {
                return this.categoryId21Field;
            }
            set {
                this.categoryId21Field = value;
            }
        }
        
        public string categoryId22 {
            get {
                return this.categoryId22Field;
            }
            set {
                this.categoryId22Field = value;
            }
        }
        
        public string categoryId23 {
            get {
                return this.categoryId23Field;
            }
            set {
                this.categoryId23Field = value;
            }
        }
        
        public string categoryId24 {
            get {
                return this.categoryId24Field;
            }
            set {
                this.categoryId24Field = value;
            }
        }
        
        public string categoryId25 {
            get {
                return this.categoryId25Field;
            }
            set {
                this.categoryId25Field = value;
            }
        }
        
        public string categoryId26 {
            get {
                return this.categoryId26Field;
            }
            set {
                this.categoryId26Field = value;
            }
        }
        
        public string categoryId27 {
            get {
                return this.categoryId27Field;
            }
            set {
                this.categoryId27Field = value;
            }
        }
        
        public string categoryId28 {
            get {
                return this.categoryId28Field;
            }
            set {
                this.categoryId28Field = value;
            }
        }
        
        public string categoryId29 {
            get {
                return this.categoryId29Field;
            }
            set {
                this.categoryId29Field = value;
            }
        }
        
        public string categoryId30 {
            get {
                return this.categoryId30Field;
            }
            set {
                this.categoryId30Field = value;
            }
        }
        
        public string categoryId31 {
            get {
                return this.categoryId31Field;
            }
            set {
                this.categoryId31Field = value;
            }
        }
        
        public string categoryId32 {
            get {
                return this.categoryId32Field;
            }
            set {
                this.categoryId32Field = value;
            }
        }
        
        public string categoryId33 {
            get {
                return this.categoryId33Field;
            }
            set {
                this.categoryId33Field = value;
            }
        }
        
        public string categoryId34 {
            get {
                return this.categoryId34Field;
            }
            set {
                this.categoryId34Field = value;
            }
        }
        
        public string categoryId35 {
            get {
                return this.categoryId35Field;
            }
            set {
                this.categoryId35Field = value;
            }
        }
        
        public string categoryId36 {
            get {
                return this.categoryId36Field;
            }
            set {
                this.categoryId36Field = value;
            }
        }
        
        public string categoryId37 {
            get {
                return this.categoryId37Field;
            }
            set {
                this.categoryId37Field = value;
            }
        }
        
        public string categoryId38 {
            get {
                return this.categoryId38Field;
            }
            set {
                this.categoryId38Field = value;
            }
        }
        
        public string categoryId39 {
            get {
                return this.categoryId39Field;
            }
            set {
                this.categoryId39Field = value;
            }
        }
        
        public string categoryId40 {
            get {
                return this.categoryId40Field;
            }
            set {
                this.categoryId40Field = value;
            }
        }
        
        public string categoryId41 {
            get {
                return this.categoryId41Field;
            }
            set {
                this.categoryId41Field = value;
            }
        }
        
        public string categoryId42 {
            get {
                return this.categoryId42Field;
            }
            set {
                this.categoryId42Field = value;
            }
        }
        
        public string categoryId43 {
            get {
                return this.categoryId43Field;
            }
            set {
                this.categoryId43Field = value;
            }
        }
        
        public string categoryId44 {
            get {
                return this.categoryId44Field;
            }
            set {
                this.categoryId44Field = value;
            }
        }
        
        public string categoryId45 {
            get {
                return this.categoryId45Field;
            }
            set {
                this.categoryId45Field = value;
            }
        }
        
        public string categoryId46 {
            get {
                return this.categoryId46Field;
            }
            set {
                this.categoryId46Field = value;
            }
        }
        
        public string categoryId47 {
            get {
                return this.categoryId47Field;
            }
            set {
                this.categoryId47Field = value;
            }
        }
        
        public string categoryId48 {
            get {
                return this.categoryId48Field;
            }
            set {
                this.categoryId48Field = value;
            }
        }
        
        public string categoryId49 {
            get {
                return this.categoryId49Field;
            }
            set {
                this.categoryId49Field = value;
            }
        }
        
        public string categoryId50 {
            get {
                return this.categoryId50Field;
            }
            set {
                this.categoryId50Field = value;
            }
        }
        
        public string categoryId51 {
            get {
                return this.categoryId51Field;
            }
            set {
                this.categoryId51Field = value;
            }
        }
        
        public string categoryId52 {
            get {
                return this.categoryId52Field;
            }
            set {
                this.categoryId52Field = value;
            }
        }
        
        public string categoryId53 {
            get {
                return this.categoryId53Field;
            }
            set {
                this.categoryId53Field = value;
            }
        }
        
        public string categoryId54 {
            get {
                return this.categoryId54Field;
            }
            set {
                this.categoryId54Field = value;
            }
        }
        
        public string categoryId55 {
            get {
                return this.categoryId55Field;
            }
            set {
                this.categoryId55Field = value;
            }
        }
        
        public string categoryId56 {
            get {
                return this.categoryId56Field;
            }
            set {
                this.categoryId56Field = value;
            }
        }
        
        public string categoryId57 {
            get {
                return this.categoryId57Field;
            }
            set {
                this.categoryId57Field = value;
            }
        }
        
        public string categoryId58 {
            get {
                return this.categoryId58Field;
            }
            set {
                this.categoryId58Field = value;
            }
        }
        
        public string categoryId59 {
            get {
                return this.categoryId59Field;
            }
            set {
                this.categoryId59Field = value;
            }
        }
        
        public string categoryId60 {
            get {
                return this.categoryId60Field;
            }
            set {
                this.categoryId60Field = value;
            }
        }
        
        public string categoryId61 {
            get {
                return this.categoryId61Field;
            }
            set {
                this.categoryId61Field = value;
            }
        }
        
        public string categoryId62 {
            get {
                return this.categoryId62Field;
            }
            set {
                this.categoryId62Field = value;
            }
        }
        
        public string categoryId63 {
            get {
                return this.categoryId63Field;
            }
            set {
                this.categoryId63Field = value;
            }
        }
        
        public string categoryId64 {
            get {
                return this.categoryId64Field;
            }
            set {
                this.categoryId64Field = value;
            }
        }
        
        public string categoryId65 {
            get {
                return this.categoryId65Field;
            }
            set {
                this.categoryId65Field = value;
            }
        }
        
        public string categoryId66 {
            get {
                return this.categoryId66Field;
            }
            set {
                this.categoryId66Field = value;
            }
        }
        
        public string categoryId67 {
            get {
                return this.categoryId67Field;
            }
            set {
                this.categoryId67Field = value;
            }
        }
        
        public string categoryId68 {
            get {
                return this.categoryId68Field;
            }
            set {
                this.categoryId68Field = value;
            }
        }
        
        public string categoryId69 {
            get {
                return this.categoryId69Field;
            }
            set {
                this.categoryId69Field = value;
            }
        }
        
        public string categoryId70 {
            get {
                return this.categoryId70Field;
            }
            set {
                this.categoryId70Field = value;
            }
        }
        
        public string categoryId71 {
            get {
                return this.categoryId71Field;
            }
            set {
                this.categoryId71Field = value;
            }
        }
        
        public string categoryId72 {
            get {
                return this.categoryId72Field;
            }
            set {
                this.categoryId72Field = value;
            }
        }
        
        public string categoryId73 {
            get {
                return this.categoryId73Field;
            }
            set {
                this.categoryId73Field = value;
            }
        }
        
        public string categoryId74 {
            get {
                return this.categoryId74Field;
            }
            set {
                this.categoryId74Field = value;
            }
        }
        
        public string categoryId75 {
            get {
                return this.categoryId75Field;
            }
            set {
                this.categoryId75Field = value;
            }
        }
        
        public string categoryId76 {
            get {
                return this.categoryId76Field;
            }
            set {
                this.categoryId76Field = value;
            }
        }
        
        public string categoryId77 {
            get {
                return this.categoryId77Field;
            }
            set {
                this.categoryId77Field = value;
            }
        }
        
        public string categoryId78 {
            get {
                return this.categoryId78Field;
            }
            set {
                this.categoryId78Field = value;
            }
        }
        
        public string categoryId79 {
            get {
                return this.categoryId79Field;
            }
            set {
                this.categoryId79Field = value;
            }
        }
        
        public string categoryId80 {
            get {
                return this.categoryId80Field;
            }
            set {
                this.categoryId80Field = value;
            }
        }
        
        public string categoryId81 {
            get {
                return this.categoryId81Field;
            }
            set {
                this.categoryId81Field = value;
            }
        }
        
        public string categoryId82 {
            get {
                return this.categoryId82Field;
            }
            set {
                this.categoryId82Field = value;
            }
        }
        
        public string categoryId83 {
            get {
                return this.categoryId83Field;
            }
            set {
                this.categoryId83Field = value;
            }
        }
        
        public string categoryId84 {
            get {
                return this.categoryId84Field;
            }
            set {
                this.categoryId84Field = value;
            }
        }
        
        public string categoryId85 {
            get {
                return this.categoryId85Field;
            }
            set {
                this.categoryId85Field = value;
            }
        }
        
        public string categoryId86 {
            get {
                return this.categoryId86Field;
            }
            set {
                this.categoryId86Field = value;
            }
        }
        
        public string categoryId87 {
            get {
                return this.categoryId87Field;
            }
            set {
                this.categoryId87Field = value;
            }
        }
        
        public string categoryId88 {
            get {
                return this.categoryId88Field;
            }
            set {
                this.categoryId88Field = value;
            }
        }
        
        public string categoryId89 {
            get {
                return this.categoryId89Field;
            }
            set {
                this.categoryId89Field = value;
            }
        }
        
        public string categoryId90 {
            get {
                return this.categoryId90Field;
            }
            set {
                this.categoryId90Field = value;
            }
        }
        
        public string categoryId91 {
            get {
                return this.categoryId91Field;
            }
            set {
                this.categoryId91Field = value;
            }
        }
        
        public string categoryId92 {
            get {
                return this.categoryId92Field;
            }
            set {
                this.categoryId92Field = value;
            }
        }
        
        public string categoryId93 {
            get {
                return this.categoryId93Field;
            }
            set {
                this.categoryId93Field = value;
            }
        }
        
        public string categoryId94 {
            get {
                return this.categoryId94Field;
            }
            set {
                this.categoryId94Field = value;
            }
        }
        
        public string categoryId95 {
            get {
                return this.categoryId95Field;
            }
            set {
                this.categoryId95Field = value;
            }
        }
        
        public string categoryId96 {
            get {
                return this.categoryId96Field;
            }
            set {
                this.categoryId96Field = value;
            }
        }
        
        public string categoryId97 {
            get {
                return this.categoryId97Field;
            }
            set {
                this.categoryId97Field = value;
            }
        }
        
        public string categoryId98 {
            get {
                return this.categoryId98Field;
            }
            set {
                this.categoryId98Field = value;
            }
        }
        
        public string categoryId99 {
            get {
                return this.categoryId99Field;
            }
            set {
                this.categoryId99Field = value;
            }
        }
        
        /// <summary>
        /// From here the element names carry three digits, such as categoryId100. The serializer
        /// matches these as exact strings, so categoryId0100 would not match.
        /// </summary>
        public string categoryId100 {
            get {
                return this.categoryId100Field;
            }
            set {
                this.categoryId100Field = value;
            }
        }
        
        public string categoryId101 {
            get {
                return this.categoryId101Field;
            }
            set {
                this.categoryId101Field = value;
            }
        }
        
        public string categoryId102 {
            get {
                return this.categoryId102Field;
            }
            set {
                this.categoryId102Field = value;
            }
        }
        
        public string categoryId103 {
            get {
                return this.categoryId103Field;
            }
            set {
                this.categoryId103Field = value;
            }
        }
        
        public string categoryId104 {
            get {
                return this.categoryId104Field;
            }
            set {
                this.categoryId104Field = value;
            }
        }
        
        public string categoryId105 {
            get {
                return this.categoryId105Field;
            }
            set {
                this.categoryId105Field = value;
            }
        }
        
        public string categoryId106 {
            get {
                return this.categoryId106Field;
            }
            set {
                this.categoryId106Field = value;
            }
        }
        
        public string categoryId107 {
            get {
                return this.categoryId107Field;
            }
            set {
                this.categoryId107Field = value;
            }
        }
        
        public string categoryId108 {
            get {
                return this.categoryId108Field;
            }
            set {
                this.categoryId108Field = value;
            }
        }
        
        public string categoryId109 {
            get {
                return this.categoryId109Field;
            }
            set {
                this.categoryId109Field = value;
            }
        }
        
        public string categoryId110 {
            get {
                return this.categoryId110Field;
            }
            set {
                this.categoryId110Field = value;
            }
        }
        
        public string categoryId111 {
            get {
                return this.categoryId111Field;
            }
            set {
                this.categoryId111Field = value;
            }
        }
        
        public string categoryId112 {
            get {
                return this.categoryId112Field;
            }
            set {
                this.categoryId112Field = value;
            }
        }
        
        public string categoryId113 {
            get {
                return this.categoryId113Field;
            }
            set {
                this.categoryId113Field = value;
            }
        }
        
        public string categoryId114 {
            get {
                return this.categoryId114Field;
            }
            set {
                this.categoryId114Field = value;
            }
        }
        
        public string categoryId115 {
            get {
                return this.categoryId115Field;
            }
            set {
                this.categoryId115Field = value;
            }
        }
        
        public string categoryId116 {
            get {
                return this.categoryId116Field;
            }
            set {
                this.categoryId116Field = value;
            }
        }
        
        public string categoryId117 {
            get {
                return this.categoryId117Field;
            }
            set {
                this.categoryId117Field = value;
            }
        }
        
        public string categoryId118 {
            get {
                return this.categoryId118Field;
            }
            set {
                this.categoryId118Field = value;
            }
        }
        
        public string categoryId119 {
            get {
                return this.categoryId119Field;
            }
            set {
                this.categoryId119Field = value;
            }
        }
        
        public string categoryId120 {
            get {
                return this.categoryId120Field;
            }
            set {
                this.categoryId120Field = value;
            }
        }
        
        public string categoryId121 {
            get {
                return this.categoryId121Field;
            }
            set {
                this.categoryId121Field = value;
            }
        }
        
        public string categoryId122 {
            get {
                return this.categoryId122Field;
            }
            set {
                this.categoryId122Field = value;
            }
        }
        
        public string categoryId123 {
            get {
                return this.categoryId123Field;
            }
            set {
                this.categoryId123Field = value;
            }
        }
        
        public string categoryId124 {
            get {
                return this.categoryId124Field;
            }
            set {
                this.categoryId124Field = value;
            }
        }
        
        public string categoryId125 {
            get {
                return this.categoryId125Field;
            }
            set {
                this.categoryId125Field = value;
            }
        }
        
        public string categoryId126 {
            get {
                return this.categoryId126Field;
            }
            set {
                this.categoryId126Field = value;
            }
        }
        
        public string categoryId127 {
            get {
                return this.categoryId127Field;
            }
            set {
                this.categoryId127Field = value;
            }
        }
        
        public string categoryId128 {
            get {
                return this.categoryId128Field;
            }
            set {
                this.categoryId128Field = value;
            }
        }
        
        public string categoryId129 {
            get {
                return this.categoryId129Field;
            }
            set {
                this.categoryId129Field = value;
            }
        }
        
        public string categoryId130 {
            get {
                return this.categoryId130Field;
            }
            set {
                this.categoryId130Field = value;
            }
        }
        
        public string categoryId131 {
            get {
                return this.categoryId131Field;
            }
            set {
                this.categoryId131Field = value;
            }
        }
        
        public string categoryId132 {
            get {
                return this.categoryId132Field;
            }
            set {
                this.categoryId132Field = value;
            }
        }
        
        public string categoryId133 {
            get {
                return this.categoryId133Field;
            }
            set {
                this.categoryId133Field = value;
            }
        }
        
        public string categoryId134 {
            get {
                return this.categoryId134Field;
            }
            set {
                this.categoryId134Field = value;
            }
        }
        
        public string categoryId135 {
            get {
                return this.categoryId135Field;
            }
            set {
                this.categoryId135Field = value;
            }
        }
        
        public string categoryId136 {
            get {
                return this.categoryId136Field;
            }
            set {
                this.categoryId136Field = value;
            }
        }
        
        public string categoryId137 {
            get {
                return this.categoryId137Field;
            }
            set {
                this.categoryId137Field = value;
            }
        }
        
        public string categoryId138 {
            get {
                return this.categoryId138Field;
            }
            set {
                this.categoryId138Field = value;
            }
        }
        
        public string categoryId139 {
            get {
                return this.categoryId139Field;
            }
            set {
                this.categoryId139Field = value;
            }
        }
        
        public string categoryId140 {
            get {
                return this.categoryId140Field;
            }
            set {
                this.categoryId140Field = value;
            }
        }
        
        public string categoryId141 {
            get {
                return this.categoryId141Field;
            }
            set {
                this.categoryId141Field = value;
            }
        }
        
        public string categoryId142 {
            get {
                return this.categoryId142Field;
            }
            set {
                this.categoryId142Field = value;
            }
        }
        
        public string categoryId143 {
            get {
                return this.categoryId143Field;
            }
            set {
                this.categoryId143Field = value;
            }
        }
        
        public string categoryId144 {
            get {
                return this.categoryId144Field;
            }
            set {
                this.categoryId144Field = value;
            }
        }
        
        public string categoryId145 {
            get {
                return this.categoryId145Field;
            }
            set {
                this.categoryId145Field = value;
            }
        }
        
        public string categoryId146 {
            get {
                return this.categoryId146Field;
            }
            set {
                this.categoryId146Field = value;
            }
        }
        
        public string categoryId147 {
            get {
                return this.categoryId147Field;
            }
            set {
                this.categoryId147Field = value;
            }
        }
        
        public string categoryId148 {
            get {
                return this.categoryId148Field;
            }
            set {
                this.categoryId148Field = value;
            }
        }
        
        public string categoryId149 {
            get {
                return this.categoryId149Field;
            }
            set {
                this.categoryId149Field = value;
            }
        }
        
        public string categoryId150 {
            get {
                return this.categoryId150Field;
            }
            set {
                this.categoryId150Field = value;
            }
        }
        
        public string categoryId151 {
            get {
                return this.categoryId151Field;
            }
            set {
                this.categoryId151Field = value;
            }
        }
        
        public string categoryId152 {
            get {
                return this.categoryId152Field;
            }
            set {
                this.categoryId152Field = value;
            }
        }
        
        public string categoryId153 {
            get {
                return this.categoryId153Field;
            }
            set {
                this.categoryId153Field = value;
            }
        }
        
        public string categoryId154 {
            get {
                return this.categoryId154Field;
            }
            set {
                this.categoryId154Field = value;
            }
        }
        
        public string categoryId155 {
            get {
                return this.categoryId155Field;
            }
            set {
                this.categoryId155Field = value;
            }
        }
        
        public string categoryId156 {
            get {
                return this.categoryId156Field;
            }
            set {
                this.categoryId156Field = value;
            }
        }
        
        public string categoryId157 {
            get {
                return this.categoryId157Field;
            }
            set {
                this.categoryId157Field = value;
            }
        }
        
        public string categoryId158 {
            get {
                return this.categoryId158Field;
            }
            set {
                this.categoryId158Field = value;
            }
        }
        
        public string categoryId159 {
            get {
                return this.categoryId159Field;
            }
            set {
                this.categoryId159Field = value;
            }
        }
        
        public string categoryId160 {
            get {
                return this.categoryId160Field;
            }
            set {
                this.categoryId160Field = value;
            }
        }
        
        public string categoryId161 {
            get {
                return this.categoryId161Field;
            }
            set {
                this.categoryId161Field = value;
            }
        }
        
        public string categoryId162 {
            get {
                return this.categoryId162Field;
            }
            set {
                this.categoryId162Field = value;
            }
        }
        
        public string categoryId163 {
            get {
                return this.categoryId163Field;
            }
            set {
                this.categoryId163Field = value;
            }
        }
        
        public string categoryId164 {
            get {
                return this.categoryId164Field;
            }
            set {
                this.categoryId164Field = value;
            }
        }
        
        /// <summary>
        /// Last category accessor. Serializing a product writes one element per non-null slot, so a
        /// product with three categories set produces three category elements, not 166.
        /// </summary>
        public string categoryId165 {
            get {
                return this.categoryId165Field;
            }
            set {
                this.categoryId165Field = value;
            }
        }
        
        /// <summary>
        /// The setter accepts any decimal, including negatives and values with more places than the
        /// feed uses. On output the value is written with a dot separator regardless of the thread
        /// culture.
        /// </summary>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <summary>
        /// Strings written back are escaped by the XML writer, so a description containing &lt; or
        /// &amp; round-trips without breaking the document.
        /// </summary>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// uint keeps the stock count non-negative at the type level. Code doing arithmetic on it
        /// must guard against wrapping when subtracting: 2u - 3u yields 4294967295 in an unchecked
        /// context.
        /// </summary>
        public uint in_stock {
            get {
                return this.in_stockField;
            }
            set {
                this.in_stockField = value;
            }
        }
        
        /// <summary>
        /// Any byte is accepted. Arithmetic such as adding days must allow for the 255 ceiling,
        /// because byte sums are computed as int and need an explicit cast back.
        /// </summary>
        public byte time_of_delivery {
            get {
                return this.time_of_deliveryField;
            }
            set {
                this.time_of_deliveryField = value;
            }
        }
        
        /// <summary>
        /// The value is whatever text the feed gives, and nothing here checks that it is a
        /// reachable address or an existing file name.
        /// </summary>
        public string image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <summary>
        /// Null when the feed entry has no manufacturer element, and empty when the element is
        /// present but has no text.
        /// </summary>
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <summary>
        /// Same pass-through as image; slots image1 to image10 map to elements with exactly those
        /// names.
        /// </summary>
        public string image1 {
            get {
                return this.image1Field;
            }
            set {
                this.image1Field = value;
            }
        }
        
        public string image2 {
            get {
                return this.image2Field;
            }
            set {
                this.image2Field = value;
            }
        }
        
        public string image3 {
            get {
                return this.image3Field;
            }
            set {
                this.image3Field = value;
            }
        }
        
        public string image4 {
            get {
                return this.image4Field;
            }
            set {
                this.image4Field = value;
            }
        }
        
        public string image5 {
            get {
                return this.image5Field;
            }
            set {
                this.image5Field = value;
            }
        }
        
        public string image6 {
            get {
                return this.image6Field;
            }
            set {
                this.image6Field = value;
            }
        }
        
        public string image7 {
            get {
                return this.image7Field;
            }
            set {
                this.image7Field = value;
            }
        }
        
        public string image8 {
            get {
                return this.image8Field;
            }
            set {
                this.image8Field = value;
            }
        }
        
        public string image9 {
            get {
                return this.image9Field;
            }
            set {
                this.image9Field = value;
            }
        }
        
        /// <summary>
        /// Last image accessor. There is no collection member to grow, so adding more images needs
        /// a new field and property pair named image11 and so on.
        /// </summary>
        public string image10 {
            get {
                return this.image10Field;
            }
            set {
                this.image10Field = value;
            }
        }
        
        /// <summary>
        /// The setter stores the value unchanged. Nothing in this class combines it with price to
        /// derive another amount; that is left to callers.
        /// </summary>
        public decimal tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <summary>
        /// Last member. Like every string here, it is null after deserialization if its element is
        /// absent.
        /// </summary>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
    }
}
