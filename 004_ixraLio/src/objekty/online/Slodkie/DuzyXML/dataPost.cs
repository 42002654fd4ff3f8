/*
 * Holds one product record read from XML, with every value kept as a plain string. Each value sits
 * in a private backing field behind a get/set property, with no checks or conversion. The
 * attributes target XmlSerializer, which by default maps each public property to a child element
 * of the same name. The property names, Polish letters included, must therefore match the element
 * names in the input exactly. Any parsing of the text into numbers or other types is left to the
 * code that reads these properties.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Slodkie.DuzyXML
{
    /// <summary>
    /// SerializableAttribute also opens the type to runtime serialization; DesignerCategory("code")
    /// makes designers open the file as code rather than as a component.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class dataPost
    {
        /// <summary>
        /// Backing fields start as null: an element absent from the XML leaves its field null,
        /// while an empty element such as &lt;Title/&gt; yields an empty string.
        /// </summary>
        private string sKUField;
        private string titleField;
        private string contentField;
        private string imageURLField;
        private string kategorieproduktówField;
        private string productZawartośćField;
        private string productSmakField;
        private string productOpcjeproduktuField;
        private string productDodatkoweinformacjeField;
        private string productWymiaryField;
        private string productMinimalnezamówienieField;
        private string productTerminminimalnejtrwałościField;
        private string productRodzajnadrukuField;

        /// <summary>
        /// Element binding is case-sensitive, so an element spelled sku or Sku would not bind here
        /// and SKU would stay null.
        /// </summary>
        public string SKU
        {
            get
            {
                return this.sKUField;
            }
            set
            {
                this.sKUField = value;
            }
        }

        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string Content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        public string ImageURL
        {
            get
            {
                return this.imageURLField;
            }
            set
            {
                this.imageURLField = value;
            }
        }

        /// <summary>
        /// The ó in this name must survive decoding, so the XML has to be read with a matching
        /// encoding such as UTF-8; otherwise the element is not recognised and the value stays
        /// null.
        /// </summary>
        public string Kategorieproduktów
        {
            get
            {
                return this.kategorieproduktówField;
            }
            set
            {
                this.kategorieproduktówField = value;
            }
        }

        public string ProductZawartość
        {
            get
            {
                return this.productZawartośćField;
            }
            set
            {
                this.productZawartośćField = value;
            }
        }

        public string ProductSmak
        {
            get
            {
                return this.productSmakField;
            }
            set
            {
                this.productSmakField = value;
            }
        }

        public string ProductOpcjeproduktu
        {
            get
            {
                return this.productOpcjeproduktuField;
            }
            set
            {
                this.productOpcjeproduktuField = value;
            }
        }

        public string ProductDodatkoweinformacje
        {
            get
            {
                return this.productDodatkoweinformacjeField;
            }
            set
            {
                this.productDodatkoweinformacjeField = value;
            }
        }

        public string ProductWymiary
        {
            get
            {
                return this.productWymiaryField;
            }
            set
            {
                this.productWymiaryField = value;
            }
        }

        public string ProductMinimalnezamówienie
        {
            get
            {
                return this.productMinimalnezamówienieField;
            }
            set
            {
                this.productMinimalnezamówienieField = value;
            }
        }

        public string ProductTerminminimalnejtrwałości
        {
            get
            {
                return this.productTerminminimalnejtrwałościField;
            }
            set
            {
                this.productTerminminimalnejtrwałościField = value;
            }
        }

        /// <summary>
        /// No Order is set on any property, so reading accepts these elements in any sequence,
        /// while writing emits them in the order the properties are declared.
        /// </summary>
        public string ProductRodzajnadruku
        {
            get
            {
                return this.productRodzajnadrukuField;
            }
            set
            {
                this.productRodzajnadrukuField = value;
            }
        }
    }
}
