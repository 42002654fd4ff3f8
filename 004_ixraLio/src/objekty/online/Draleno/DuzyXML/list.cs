/*
 * XmlSerializer shape for the Draleno XML. The root element list, with no namespace, holds
 * repeated product elements, and all of them are collected into one array.
 */
using System;
using System.Data.SqlClient;
using ixraLio.objekty.online.Draleno.DuzyXML;

namespace ixraLio.objekty.online.Draleno.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class list
    {

        /// <summary>
        /// Each product element directly under the root becomes one entry, in document order. With
        /// no product element the array stays null, not empty.
        /// </summary>
        private listProduct[] productField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public listProduct[] product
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
    }
}
