/*
 * Describes one product entry for XmlSerializer. Each public property maps to a child element of
 * the same name, and nested objects and the array carry the deeper parts of the entry. The class
 * holds no logic: every property is a plain get/set over its backing field, so values arrive
 * exactly as the serializer builds them. Elements absent from the input leave their property null,
 * so readers must check before use.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.RowerSport.DuzyXML
{
    #region 

    /// <summary>
    /// Serializable also allows runtime binary serialization. AnonymousType = true tells
    /// XmlSerializer this type is the inline type of its parent element, not a named schema type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PlikTowar
    {

        private string symbolField;

        private string nazwaField;

        private string opisField;

        /// <summary>
        /// Held as text: the VAT rate is not parsed here, so its number format is whatever the
        /// source element contains.
        /// </summary>
        private string stawkaVatField;

        private PlikTowarUrzadzenia urzadzeniaField;

        private PlikTowarMiary miaryField;

        private PlikTowarPrzynaleznosc przynaleznoscField;

        /// <summary>
        /// Null when the PolaWlasneRozszerzone element is absent from the input.
        /// </summary>
        private PlikTowarPoleWlasneRozszerzone[] polaWlasneRozszerzoneField;

        private PlikTowarMagazyny magazynyField;

        private PlikTowarCeny cenyField;

        private PlikTowarProducent producentField;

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

        /// <summary>
        /// Serialized as a PolaWlasneRozszerzone wrapper holding PoleWlasneRozszerzone items.
        /// IsNullable = false means null array entries are left out instead of being written as nil
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("PoleWlasneRozszerzone", IsNullable = false)]
        public PlikTowarPoleWlasneRozszerzone[] PolaWlasneRozszerzone
        {
            get
            {
                return this.polaWlasneRozszerzoneField;
            }
            set
            {
                this.polaWlasneRozszerzoneField = value;
            }
        }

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
    }

    #endregion 
}
