/*
 * Maps the stock XML onto objects: a produkty root with repeated produkt elements, each carrying
 * nazwa, kategoria and model as text, a decimal cena, stan as text, and decimal ilosc and vat.
 * PrimaveraConnector.SerializeStocksXML reads a file into the root and returns the entries.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Primavera.StanyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class produkty {
        
        /// <summary>
        /// Stays null when the document has no produkt element; the connector then returns an
        /// empty list.
        /// </summary>
        private produktyProdukt[] produktField;
        
        /// <summary>
        /// Each produkt element sits directly under produkty, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class produktyProdukt {
        
        private string nazwaField;
        
        private string kategoriaField;
        
        private string modelField;
        
        /// <summary>
        /// cena, ilosc and vat are decimals read in invariant XML format. 19.99 is accepted, while
        /// 19,99 or an empty element makes the read fail, and an absent element leaves 0.
        /// </summary>
        private decimal cenaField;
        
        /// <summary>
        /// stan is free text, so no numeric check is made on it.
        /// </summary>
        private string stanField;
        
        /// <summary>
        /// Because ilosc is a decimal, fractional quantities such as 2.5 are kept as sent.
        /// </summary>
        private decimal iloscField;
        
        private decimal vatField;
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
        
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public decimal cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        public string stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        public decimal ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }
        
        public decimal vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
    }
}
