/*
 * XmlSerializer mapping for the Zibi product feed. The root element is produkty, which holds
 * repeated produkt elements; each produkt has eleven text fields for code, name, net and gross
 * price, quantity, three numbered features, EAN, pictures and description. Every value is kept as
 * a string, so any number or price parsing is left to the code that reads the list.
 */
namespace ixraLio.objekty.online.Zibi.XML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root element produkty with no namespace. AnonymousType means the serializer gives this class
    /// no XML type name of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class produkty
    {

        private produktyProdukt[] produktField;

        /// <summary>
        /// Each produkt child element becomes one entry of the array, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt
        {
            get
            {
                return this.produktField;
            }
            set
            {
                this.produktField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class produktyProdukt
    {

        private string kod_towaruField;

        private string nazwa_produktuField;

        private string cena_nettoField;

        private string cena_bruttoField;

        private string ilośćField;

        private string cecha_11Field;

        private string cecha_15Field;

        private string cecha_17Field;

        private string eANField;

        private string zdjęciaField;

        private string opis_produktuField;

        /// <summary>
        /// None of these properties has an XmlElement attribute, so the element names are the
        /// property names themselves. The feed must use these exact capitalised names, including
        /// the Polish letters in Ilość and Zdjęcia, because XML name matching is case-sensitive.
        /// </summary>
        public string Kod_towaru
        {
            get
            {
                return this.kod_towaruField;
            }
            set
            {
                this.kod_towaruField = value;
            }
        }

        public string Nazwa_produktu
        {
            get
            {
                return this.nazwa_produktuField;
            }
            set
            {
                this.nazwa_produktuField = value;
            }
        }

        /// <summary>
        /// Prices stay text, so whatever decimal separator the feed uses passes through unchanged.
        /// </summary>
        public string Cena_netto
        {
            get
            {
                return this.cena_nettoField;
            }
            set
            {
                this.cena_nettoField = value;
            }
        }

        public string Cena_brutto
        {
            get
            {
                return this.cena_bruttoField;
            }
            set
            {
                this.cena_bruttoField = value;
            }
        }

        public string Ilość
        {
            get
            {
                return this.ilośćField;
            }
            set
            {
                this.ilośćField = value;
            }
        }

        /// <summary>
        /// Cecha_11, Cecha_15 and Cecha_17 bind only to elements with exactly these names. Other
        /// elements in the feed are skipped by the serializer.
        /// </summary>
        public string Cecha_11
        {
            get
            {
                return this.cecha_11Field;
            }
            set
            {
                this.cecha_11Field = value;
            }
        }

        public string Cecha_15
        {
            get
            {
                return this.cecha_15Field;
            }
            set
            {
                this.cecha_15Field = value;
            }
        }

        public string Cecha_17
        {
            get
            {
                return this.cecha_17Field;
            }
            set
            {
                this.cecha_17Field = value;
            }
        }

        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        /// <summary>
        /// A single string, so the element's whole content is read as one text value and not split
        /// into a list.
        /// </summary>
        public string Zdjęcia
        {
            get
            {
                return this.zdjęciaField;
            }
            set
            {
                this.zdjęciaField = value;
            }
        }

        public string Opis_produktu
        {
            get
            {
                return this.opis_produktuField;
            }
            set
            {
                this.opis_produktuField = value;
            }
        }
    }
}
