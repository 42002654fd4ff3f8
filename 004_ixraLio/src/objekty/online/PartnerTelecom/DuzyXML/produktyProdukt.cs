/*
 * Describes one produkt element of the PartnerTelecom full XML feed for XmlSerializer. Each public
 * property maps to a child element of the same name, with two exceptions: id is read from an
 * attribute of produkt, and zdjecia is a wrapped list of zdjecie elements. Names, descriptions,
 * prices and images sit in their own nested types. Category, category tree, EAN, availability and
 * producer stay as raw text. Elements missing from a product leave their property null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PartnerTelecom.DuzyXML
{
    /// <summary>
    /// With AnonymousType the class has no named schema type of its own; it is bound only through
    /// the element that contains it.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class produktyProdukt
    {
        private produktyProduktNazwy nazwyField;
        private produktyProduktOpisy opisyField;
        private string kategoriaField;
        private string kategoria_treeField;
        private produktyProduktZdjecie[] zdjeciaField;
        private produktyProduktCena cenaField;
        private produktyProduktCena_srp cena_srpField;
        private string eanField;
        private string dostepnoscField;
        private string producentField;
        private string idField;

        public produktyProduktNazwy nazwy
        {
            get
            {
                return nazwyField;
            }
            set
            {
                nazwyField = value;
            }
        }
        public produktyProduktOpisy opisy
        {
            get
            {
                return opisyField;
            }
            set
            {
                opisyField = value;
            }
        }
        public string kategoria
        {
            get
            {
                return kategoriaField;
            }
            set
            {
                kategoriaField = value;
            }
        }
        /// <summary>
        /// The category tree is kept as one string; any structure inside it is left to whoever
        /// reads it.
        /// </summary>
        public string kategoria_tree
        {
            get
            {
                return kategoria_treeField;
            }
            set
            {
                kategoria_treeField = value;
            }
        }

        /// <summary>
        /// Expects a zdjecia wrapper holding repeated zdjecie elements. With IsNullable = false, a
        /// null entry is left out on write instead of being written as a nil element.
        /// </summary>
        [XmlArrayItem("zdjecie", IsNullable = false)]
        public produktyProduktZdjecie[] zdjecia
        {
            get
            {
                return zdjeciaField;
            }
            set
            {
                zdjeciaField = value;
            }
        }
        public produktyProduktCena cena
        {
            get
            {
                return cenaField;
            }
            set
            {
                cenaField = value;
            }
        }
        public produktyProduktCena_srp cena_srp
        {
            get
            {
                return cena_srpField;
            }
            set
            {
                cena_srpField = value;
            }
        }
        public string ean
        {
            get
            {
                return eanField;
            }
            set
            {
                eanField = value;
            }
        }
        public string dostepnosc
        {
            get
            {
                return dostepnoscField;
            }
            set
            {
                dostepnoscField = value;
            }
        }
        public string producent
        {
            get
            {
                return producentField;
            }
            set
            {
                producentField = value;
            }
        }

        /// <summary>
        /// For example, &lt;produkt id="123"&gt; gives id "123". An id written as a child element
        /// is not picked up here.
        /// </summary>
        [XmlAttribute()]
        public string id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }
    }
}
