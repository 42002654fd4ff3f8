/*
 * Defines the root element that XmlSerializer maps a BMEcat catalog document onto: a HEADER child,
 * a T_NEW_CATALOG child holding the catalog body, and a version attribute. The product list,
 * category structure and article-to-group maps read elsewhere are all reached through
 * T_NEW_CATALOG.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ixraLio.objekty.online.Brennenstuhl.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://www.etim-international.com/bmecat/40")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "https://www.etim-international.com/bmecat/40", IsNullable = false)]
    public class BMECAT
    {

        private BMECATHEADER hEADERField;

        private BMECATT_NEW_CATALOG t_NEW_CATALOGField;

        private string versionField;

        public BMECATHEADER HEADER
        {
            get
            {
                return this.hEADERField;
            }
            set
            {
                this.hEADERField = value;
            }
        }

        public BMECATT_NEW_CATALOG T_NEW_CATALOG
        {
            get
            {
                return this.t_NEW_CATALOGField;
            }
            set
            {
                this.t_NEW_CATALOGField = value;
            }
        }

        /// <summary>
        /// Read from an attribute on the root element rather than from a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

}
