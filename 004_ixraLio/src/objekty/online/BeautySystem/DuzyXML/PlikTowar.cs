/*
 * Plain classes that XmlSerializer fills from XML: PlikTowar is one Towary entry, and its
 * reference properties lead to nested objects such as PlikTowarPolaWlasne, PlikTowarCeny with four
 * PoziomCen slots, and PlikTowarMagazynyMagazyn records. Each class here only pairs a private
 * field with a public get/set property, so child element names must match property names exactly,
 * case included. Nothing validates input or fills defaults: a missing element leaves a reference
 * null or a decimal at zero. Most scalar values stay as raw strings, while MagazynGlowny and
 * TowarDostepny are parsed as decimals while the XML is read.
 */
using System.Xml.Serialization;
namespace ixraLio.objekty.online.BeautySystem.DuzyXML
{
    /// <summary>
    /// Serializable allows runtime serialization of the object graph, DesignerCategory("code")
    /// keeps design-time tools from opening the class in a designer, and AnonymousType marks the
    /// type as inline content of its parent element rather than a named schema type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PlikTowar
    {

        /// <summary>
        /// The serializer reaches the backing fields only through the public properties, so any
        /// logic added to a setter runs once for every product read from the file.
        /// </summary>
        private string symbolField;

        private string nazwaField;

        private string opisField;

        /// <summary>
        /// StawkaVat is kept as text, so any value loads unchanged, including an empty element
        /// (giving "") or a comma decimal such as "23,5"; turning it into a number is left to the
        /// caller.
        /// </summary>
        private string stawkaVatField;

        private PlikTowarUrzadzenia urzadzeniaField;

        private PlikTowarPrzynaleznosc przynaleznoscField;

        private PlikTowarProducent producentField;

        private PlikTowarMiary miaryField;

        private PlikTowarCharakterystyka charakterystykaField;

        private PlikTowarPolaWlasne polaWlasneField;

        private PlikTowarMagazyny magazynyField;

        private PlikTowarCeny cenyField;

        /// <summary>
        /// Child elements are matched to these property names case-sensitively, e.g. &lt;Symbol&gt;
        /// fills Symbol while &lt;symbol&gt; is skipped as an unknown element and leaves the
        /// property null.
        /// </summary>
        public string Symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        public string Opis
        {
            get
            {
                return this.opisField;
            }
            set
            {
                this.opisField = value;
            }
        }

        public string StawkaVat
        {
            get
            {
                return this.stawkaVatField;
            }
            set
            {
                this.stawkaVatField = value;
            }
        }

        /// <summary>
        /// Reference properties stay null when their element is absent, so a chained read such as
        /// Ceny.PoziomCen1.CenaNetto throws NullReferenceException if any level is missing from the
        /// product.
        /// </summary>
        public PlikTowarUrzadzenia Urzadzenia
        {
            get
            {
                return this.urzadzeniaField;
            }
            set
            {
                this.urzadzeniaField = value;
            }
        }

        public PlikTowarPrzynaleznosc Przynaleznosc
        {
            get
            {
                return this.przynaleznoscField;
            }
            set
            {
                this.przynaleznoscField = value;
            }
        }

        public PlikTowarProducent Producent
        {
            get
            {
                return this.producentField;
            }
            set
            {
                this.producentField = value;
            }
        }

        public PlikTowarMiary Miary
        {
            get
            {
                return this.miaryField;
            }
            set
            {
                this.miaryField = value;
            }
        }

        public PlikTowarCharakterystyka Charakterystyka
        {
            get
            {
                return this.charakterystykaField;
            }
            set
            {
                this.charakterystykaField = value;
            }
        }

        /// <summary>
        /// PolaWlasne is null when the product has no PolaWlasne element; when present, its own
        /// slots are filled one by one.
        /// </summary>
        public PlikTowarPolaWlasne PolaWlasne
        {
            get
            {
                return this.polaWlasneField;
            }
            set
            {
                this.polaWlasneField = value;
            }
        }

        /// <summary>
        /// Magazyny follows the same rule: an absent element gives null rather than an empty
        /// object.
        /// </summary>
        public PlikTowarMagazyny Magazyny
        {
            get
            {
                return this.magazynyField;
            }
            set
            {
                this.magazynyField = value;
            }
        }

        /// <summary>
        /// Ceny is null when no Ceny element exists, even if other products in the same file have
        /// one.
        /// </summary>
        public PlikTowarCeny Ceny
        {
            get
            {
                return this.cenyField;
            }
            set
            {
                this.cenyField = value;
            }
        }
    }

    /// <summary>
    /// Holds exactly eight fixed slots, PoleWlasne1 to PoleWlasne8, each with its own type, so the
    /// XML must use these element names; a ninth slot would load only after a new field and
    /// property are added here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PlikTowarPolaWlasne
    {

        /// <summary>
        /// Each slot field is set only if the matching PoleWlasneN element appears in the input;
        /// slots the input omits remain null.
        /// </summary>
        private PlikTowarPolaWlasnePoleWlasne1 poleWlasne1Field;

        private PlikTowarPolaWlasnePoleWlasne2 poleWlasne2Field;

        private PlikTowarPolaWlasnePoleWlasne3 poleWlasne3Field;

        private PlikTowarPolaWlasnePoleWlasne4 poleWlasne4Field;

        private PlikTowarPolaWlasnePoleWlasne5 poleWlasne5Field;

        private PlikTowarPolaWlasnePoleWlasne6 poleWlasne6Field;

        private PlikTowarPolaWlasnePoleWlasne7 poleWlasne7Field;

        private PlikTowarPolaWlasnePoleWlasne8 poleWlasne8Field;

        public PlikTowarPolaWlasnePoleWlasne1 PoleWlasne1
        {
            get
            {
                return this.poleWlasne1Field;
            }
            set
            {
                this.poleWlasne1Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne2 PoleWlasne2
        {
            get
            {
                return this.poleWlasne2Field;
            }
            set
            {
                this.poleWlasne2Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne3 PoleWlasne3
        {
            get
            {
                return this.poleWlasne3Field;
            }
            set
            {
                this.poleWlasne3Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne4 PoleWlasne4
        {
            get
            {
                return this.poleWlasne4Field;
            }
            set
            {
                this.poleWlasne4Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne5 PoleWlasne5
        {
            get
            {
                return this.poleWlasne5Field;
            }
            set
            {
                this.poleWlasne5Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne6 PoleWlasne6
        {
            get
            {
                return this.poleWlasne6Field;
            }
            set
            {
                this.poleWlasne6Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne7 PoleWlasne7
        {
            get
            {
                return this.poleWlasne7Field;
            }
            set
            {
                this.poleWlasne7Field = value;
            }
        }

        public PlikTowarPolaWlasnePoleWlasne8 PoleWlasne8
        {
            get
            {
                return this.poleWlasne8Field;
            }
            set
            {
                this.poleWlasne8Field = value;
            }
        }
    }

    /// <summary>
    /// Record with a Nazwa text, two decimal quantities and a StanDostepnosc text, all read from
    /// child elements of the same names.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PlikTowarMagazynyMagazyn
    {

        private string nazwaField;

        /// <summary>
        /// MagazynGlowny is decimal, so XmlSerializer parses it with invariant culture: "12.5"
        /// becomes 12.5, while "12,5" or an empty element makes the whole deserialization fail.
        /// </summary>
        private decimal magazynGlownyField;

        /// <summary>
        /// TowarDostepny follows the same parsing rules; an absent element leaves 0, which cannot
        /// be told apart from an explicit 0 in the input.
        /// </summary>
        private decimal towarDostepnyField;

        /// <summary>
        /// StanDostepnosc is stored as text with no parsing, so any value or an empty element
        /// loads.
        /// </summary>
        private string stanDostepnoscField;

        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        public decimal MagazynGlowny
        {
            get
            {
                return this.magazynGlownyField;
            }
            set
            {
                this.magazynGlownyField = value;
            }
        }

        public decimal TowarDostepny
        {
            get
            {
                return this.towarDostepnyField;
            }
            set
            {
                this.towarDostepnyField = value;
            }
        }

        public string StanDostepnosc
        {
            get
            {
                return this.stanDostepnoscField;
            }
            set
            {
                this.stanDostepnoscField = value;
            }
        }
    }

    /// <summary>
    /// Four fixed slots, PoziomCen1 to PoziomCen4, each of its own type; an absent PoziomCenN
    /// element leaves that property null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PlikTowarCeny
    {

        private PlikTowarCenyPoziomCen1 poziomCen1Field;

        private PlikTowarCenyPoziomCen2 poziomCen2Field;

        private PlikTowarCenyPoziomCen3 poziomCen3Field;

        private PlikTowarCenyPoziomCen4 poziomCen4Field;

        public PlikTowarCenyPoziomCen1 PoziomCen1
        {
            get
            {
                return this.poziomCen1Field;
            }
            set
            {
                this.poziomCen1Field = value;
            }
        }

        public PlikTowarCenyPoziomCen2 PoziomCen2
        {
            get
            {
                return this.poziomCen2Field;
            }
            set
            {
                this.poziomCen2Field = value;
            }
        }

        public PlikTowarCenyPoziomCen3 PoziomCen3
        {
            get
            {
                return this.poziomCen3Field;
            }
            set
            {
                this.poziomCen3Field = value;
            }
        }

        public PlikTowarCenyPoziomCen4 PoziomCen4
        {
            get
            {
                return this.poziomCen4Field;
            }
            set
            {
                this.poziomCen4Field = value;
            }
        }
    }

    /// <summary>
    /// Holds a Nazwa and two amounts, all as strings, so nothing is parsed while loading and
    /// "12,50" and "12.50" both load unchanged.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PlikTowarCenyPoziomCen1
    {

        private string nazwaField;

        /// <summary>
        /// CenaNetto and CenaBrutto are raw text, so callers turning them into numbers must choose
        /// the culture themselves; with invariant culture "12,50" would not parse.
        /// </summary>
        private string cenaNettoField;

        private string cenaBruttoField;

        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        public string CenaNetto
        {
            get
            {
                return this.cenaNettoField;
            }
            set
            {
                this.cenaNettoField = value;
            }
        }

        public string CenaBrutto
        {
            get
            {
                return this.cenaBruttoField;
            }
            set
            {
                this.cenaBruttoField = value;
            }
        }
    }
}
