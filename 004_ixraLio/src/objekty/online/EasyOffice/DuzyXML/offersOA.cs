/*
 * Maps an XML element with a name attribute and text content onto two string properties for
 * XmlSerializer; for <x name="a">b</x>, name becomes "a" and Value becomes "b".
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
    public partial class offersOA
    {
        
        private string nameField;
        
        private string valueField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
