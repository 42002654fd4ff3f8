/*
 * Defines data shapes for XmlSerializer to read product descriptions. Each xmlProduct holds a
 * Symbol and an Opis element that lists parametr entries, and each entry carries nazwa and wartosc
 * child elements. With no naming attributes on those properties, element names match the property
 * names exactly, including case.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.incom.paramsFromXML
{
    [SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct
    {

        private string symbolField;

        private xmlProductParametr[] opisField;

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

        /// <summary>
        /// Opis is a wrapper element whose children are all named parametr. IsNullable = false
        /// means null items are left out on output rather than written as nil elements. A product
        /// with no Opis element leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("parametr", IsNullable = false)]
        public xmlProductParametr[] Opis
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
    }

    [SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProductParametr
    {

        private string nazwaField;

        private string wartoscField;

        public string nazwa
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

        public string wartosc
        {
            get
            {
                return this.wartoscField;
            }
            set
            {
                this.wartoscField = value;
            }
        }
    }
}
