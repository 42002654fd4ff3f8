/*
 * Defines the object shape that XmlSerializer maps onto one XML document whose root element is
 * ROOT. That document holds a DATA text element, eight wrapped lists of records and a
 * targetNamespace attribute. Each list property pairs a wrapper element with a fixed item element
 * name. ROOTPRODUKT nests its own lists: integer KOMPLET entries, up to eight numbered surowiec
 * values, and per-instance records. Every class only holds fields and properties, so all mapping
 * rules come from the serialization attributes.
 */
namespace ixraLio.objekty.online.Kontri.DuzyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ROOT {
        /// <summary>
        /// Kept as text, so deserialization does no conversion and returns the element's content
        /// unchanged; an absent DATA element leaves it null.
        /// </summary>
        private string dATAField;
        /// <summary>
        /// Each array field backs one wrapped list and stays null when its wrapper element is
        /// absent from the input, so callers must check for null before iterating.
        /// </summary>
        private ROOTKATEGORIA[] kATEGORIEField;
        private ROOTKOLOR[] kOLORY_PODSTAWOWEField;
        private ROOTKOLOR1[] kOLORY_PRODUCENTAField;
        private ROOTROZMIAR[] rOZMIARYField;
        private ROOTPRODUCENT[] pRODUCENCIField;
        private ROOTMARKA[] mARKIField;
        private ROOTSUROWIEC[] sUROWCEField;
        private ROOTPRODUKT[] pRODUKTYField;
        private string targetNamespaceField;
        public string DATA {
            get {
                return this.dATAField;
            }
            set {
                this.dATAField = value;
            }
        }
        /// <summary>
        /// Reads &lt;KATEGORIE&gt; holding repeated &lt;KATEGORIA&gt; children; for example, two
        /// &lt;KATEGORIA&gt; elements give a two-item array. IsNullable=false means a null entry is
        /// left out on write instead of being emitted with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("KATEGORIA", IsNullable=false)]
        public ROOTKATEGORIA[] KATEGORIE {
            get {
                return this.kATEGORIEField;
            }
            set {
                this.kATEGORIEField = value;
            }
        }
        /// <summary>
        /// KOLORY_PODSTAWOWE and KOLORY_PRODUCENTA both use the item name KOLOR. The wrapper
        /// element decides whether the children become ROOTKOLOR or ROOTKOLOR1 objects, which share
        /// the same id and nazwa shape.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("KOLOR", IsNullable=false)]
        public ROOTKOLOR[] KOLORY_PODSTAWOWE {
            get {
                return this.kOLORY_PODSTAWOWEField;
            }
            set {
                this.kOLORY_PODSTAWOWEField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("KOLOR", IsNullable=false)]
        public ROOTKOLOR1[] KOLORY_PRODUCENTA {
            get {
                return this.kOLORY_PRODUCENTAField;
            }
            set {
                this.kOLORY_PRODUCENTAField = value;
            }
        }
        /// <summary>
        /// ROZMIARY, PRODUCENCI, MARKI and SUROWCE follow the same wrapper-plus-item pattern, each
        /// with its own item element name.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ROZMIAR", IsNullable=false)]
        public ROOTROZMIAR[] ROZMIARY {
            get {
                return this.rOZMIARYField;
            }
            set {
                this.rOZMIARYField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCENT", IsNullable=false)]
        public ROOTPRODUCENT[] PRODUCENCI {
            get {
                return this.pRODUCENCIField;
            }
            set {
                this.pRODUCENCIField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("MARKA", IsNullable=false)]
        public ROOTMARKA[] MARKI {
            get {
                return this.mARKIField;
            }
            set {
                this.mARKIField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("SUROWIEC", IsNullable=false)]
        public ROOTSUROWIEC[] SUROWCE {
            get {
                return this.sUROWCEField;
            }
            set {
                this.sUROWCEField = value;
            }
        }
        /// <summary>
        /// Each PRODUKT child becomes one ROOTPRODUKT, whose nested lists are filled in the same
        /// pass.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUKT", IsNullable=false)]
        public ROOTPRODUKT[] PRODUKTY {
            get {
                return this.pRODUKTYField;
            }
            set {
                this.pRODUKTYField = value;
            }
        }
        
        /// <summary>
        /// Bound to an XML attribute on the root element rather than a child element. It is
        /// ordinary data and does not change the empty namespace the root mapping expects.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string targetNamespace {
            get {
                return this.targetNamespaceField;
            }
            set {
                this.targetNamespaceField = value;
            }
        }
    }


    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTKATEGORIA {
        /// <summary>
        /// Integer fields are parsed as xs:int. A missing element leaves 0, and non-numeric or
        /// empty text makes Deserialize throw an InvalidOperationException for the whole document.
        /// </summary>
        private int idField;
        /// <summary>
        /// Without a Specified companion, a category that lacks this element and one with value 0
        /// deserialize identically.
        /// </summary>
        private int id_rodzicaField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public int id_rodzica {
            get {
                return this.id_rodzicaField;
            }
            set {
                this.id_rodzicaField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTKOLOR {
        /// <summary>
        /// Each list has its own class with the same id and nazwa members, so each wrapper element
        /// maps to its own type, and editing one class leaves the others unchanged.
        /// </summary>
        private int idField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTKOLOR1 {
        private int idField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTROZMIAR {
        private int idField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTPRODUCENT {
        private int idField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTMARKA {
        private int idField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTSUROWIEC {
        private int idField;
        private string nazwaField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTPRODUKT {
        private int id_klasyField;
        private string nazwaField;
        /// <summary>
        /// id_kategorii, id_producenta and id_marki are plain ints, so a missing element reads as 0
        /// rather than as absent.
        /// </summary>
        private int id_kategoriiField;
        /// <summary>
        /// cena_netto is kept as a string, so no numeric or culture-specific parsing happens at
        /// load time; any consumer that needs a number must parse it.
        /// </summary>
        private string cena_nettoField;
        private string opis_produktuField;
        private int id_producentaField;
        private int id_markiField;
        private string plec_kupujacegoField;
        private string newField;
        private string rodzaj_ofertyField;
        /// <summary>
        /// SUROWCE on a product is a single object of numbered elements, unlike the root-level
        /// SUROWCE list of ROOTSUROWIEC records.
        /// </summary>
        private ROOTPRODUKTSUROWCE sUROWCEField;
        private int[] kOMPLETField;
        private ROOTPRODUKTINSTANCJA[] iNSTANCJEField;
        public int id_klasy {
            get {
                return this.id_klasyField;
            }
            set {
                this.id_klasyField = value;
            }
        }
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        public int id_kategorii {
            get {
                return this.id_kategoriiField;
            }
            set {
                this.id_kategoriiField = value;
            }
        }
        public string cena_netto {
            get {
                return this.cena_nettoField;
            }
            set {
                this.cena_nettoField = value;
            }
        }
        public string opis_produktu {
            get {
                return this.opis_produktuField;
            }
            set {
                this.opis_produktuField = value;
            }
        }
        public int id_producenta {
            get {
                return this.id_producentaField;
            }
            set {
                this.id_producentaField = value;
            }
        }
        public int id_marki {
            get {
                return this.id_markiField;
            }
            set {
                this.id_markiField = value;
            }
        }
        public string plec_kupujacego {
            get {
                return this.plec_kupujacegoField;
            }
            set {
                this.plec_kupujacegoField = value;
            }
        }
        public string @new {
            get {
                return this.newField;
            }
            set {
                this.newField = value;
            }
        }
        public string rodzaj_oferty {
            get {
                return this.rodzaj_ofertyField;
            }
            set {
                this.rodzaj_ofertyField = value;
            }
        }
        public ROOTPRODUKTSUROWCE SUROWCE {
            get {
                return this.sUROWCEField;
            }
            set {
                this.sUROWCEField = value;
            }
        }
        /// <summary>
        /// Reads
        /// &lt;KOMPLET&gt;&lt;id_klasy&gt;12&lt;/id_klasy&gt;&lt;id_klasy&gt;30&lt;/id_klasy&gt;&lt;/KOMPLET&gt;
        /// as the array {12, 30}; each item must be an integer.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("id_klasy", IsNullable=false)]
        public int[] KOMPLET {
            get {
                return this.kOMPLETField;
            }
            set {
                this.kOMPLETField = value;
            }
        }
        /// <summary>
        /// Each INSTANCJA child becomes one ROOTPRODUKTINSTANCJA; an absent INSTANCJE element
        /// leaves the array null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("INSTANCJA", IsNullable=false)]
        public ROOTPRODUKTINSTANCJA[] INSTANCJE {
            get {
                return this.iNSTANCJEField;
            }
            set {
                this.iNSTANCJEField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTPRODUKTSUROWCE {
        
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: entry i of one pairs with entry i of the
        /// other, so both must have the same length and order when a document is written.
        /// </summary>
        private int[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <summary>
        /// Any of eight element names can appear, each carrying an int. For
        /// &lt;surowiec2&gt;5&lt;/surowiec2&gt;&lt;surowiec7&gt;9&lt;/surowiec7&gt;, Items becomes
        /// {5, 9} and ItemsElementName records surowiec2 then surowiec7. XmlSerializer requires
        /// ItemsChoiceType to have a member matching each element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("surowiec1", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec2", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec3", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec4", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec5", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec6", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec7", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("surowiec8", typeof(int))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public int[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this array out of the XML, so the XmlElement name above has no effect.
        /// The serializer uses the array only to record or pick the element name for each Items
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ROOTPRODUKTINSTANCJA {
        /// <summary>
        /// id_instancji and id_koloru_podstawowego have no Specified flags, so a missing element
        /// reads as 0 and the element is always written.
        /// </summary>
        private int id_instancjiField;
        /// <summary>
        /// Kept as text, so leading zeros in the code are preserved.
        /// </summary>
        private string kod_kreskowyField;
        private int id_rozmiaruField;
        /// <summary>
        /// These flags follow XmlSerializer's {property}Specified convention, matched on the public
        /// property names id_rozmiaruSpecified and id_koloruSpecified rather than on the field
        /// names.
        /// </summary>
        private bool id_rozmiaruFieldSpecified;
        private int id_koloruField;
        private bool id_koloruFieldSpecified;
        private int id_koloru_podstawowegoField;
        public int id_instancji {
            get {
                return this.id_instancjiField;
            }
            set {
                this.id_instancjiField = value;
            }
        }
        public string kod_kreskowy {
            get {
                return this.kod_kreskowyField;
            }
            set {
                this.kod_kreskowyField = value;
            }
        }
        public int id_rozmiaru {
            get {
                return this.id_rozmiaruField;
            }
            set {
                this.id_rozmiaruField = value;
            }
        }
        /// <summary>
        /// Deserialize sets this to true only when &lt;id_rozmiaru&gt; is present, and on write
        /// id_rozmiaru is emitted only if it is true. For example, an instance without that element
        /// gives id_rozmiaru 0 with this flag false, which tells it apart from an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_rozmiaruSpecified {
            get {
                return this.id_rozmiaruFieldSpecified;
            }
            set {
                this.id_rozmiaruFieldSpecified = value;
            }
        }
        public int id_koloru {
            get {
                return this.id_koloruField;
            }
            set {
                this.id_koloruField = value;
            }
        }
        /// <summary>
        /// The same rule applies to id_koloru: a caller that sets id_koloru before serializing must
        /// also set this to true, or the value is dropped.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_koloruSpecified {
            get {
                return this.id_koloruFieldSpecified;
            }
            set {
                this.id_koloruFieldSpecified = value;
            }
        }
        public int id_koloru_podstawowego {
            get {
                return this.id_koloru_podstawowegoField;
            }
            set {
                this.id_koloru_podstawowegoField = value;
            }
        }
    }
}
