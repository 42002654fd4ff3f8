/*
 * Maps an XML document whose root element is Root, with no namespace, onto an object for
 * XmlSerializer, and each Towar child element becomes one entry of the Towar array.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BossofToys.Images
{
    [global::System.Xml.Serialization.XmlRootAttribute("Root", Namespace = "", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class Root
    {
        private RootTowar[] towarField;

        /// <summary>
        /// XmlElement rather than XmlArray means the Towar items sit directly under Root, with no
        /// wrapping element around them.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Towar")]
        public RootTowar[] Towar
        {
            get
            {
                return this.towarField;
            }
            set
            {
                this.towarField = value;
            }
        }
    }
}
