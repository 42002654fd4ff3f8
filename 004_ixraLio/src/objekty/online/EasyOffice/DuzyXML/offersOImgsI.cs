/*
 * Maps an XML element whose only data is a url attribute onto one string property for
 * XmlSerializer; text content or child elements of that element are not read.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ixraLio.objekty.online.EasyOffice.DuzyXML
{
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class offersOImgsI
    {
        
        private string urlField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
    }
}
