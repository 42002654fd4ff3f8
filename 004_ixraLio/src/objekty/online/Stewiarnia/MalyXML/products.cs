using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Stewiarnia.MalyXML
{
    // UWAGA: Pracując z kodem, możesz użyć opcji „Wklej jako właściwości typów XML” w menu Edycja programu Visual Studio (w projekcie, a nie w edytorze plików XML), aby usunąć ten komentarz i zastąpić go atrybutami właściwości XML, atrybutami właściwości komentarza i innymi atrybutami .NET Framework.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {
        
        /// <summary>
        /// Same shape as DuzyXML.products, but a separate type in its own namespace. The root is a
        /// products element in no namespace. Product elements sit directly under it with no
        /// wrapper, and when none are present the array stays null.
        /// </summary>
        private productsProduct[] productField;
        
        /// <summary>
        /// The attribute name comes from the property name, so renaming elments changes the XML
        /// name read. It and clientid must parse as int, and a missing one leaves 0.
        /// </summary>
        private int elmentsField;
        
        private int clientidField;
        
        private string langField;
        
        /// <summary>
        /// datetime is kept as text and never parsed, so any format is accepted.
        /// </summary>
        private string datetimeField;



        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }

}
