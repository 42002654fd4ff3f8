/*
 * Holds the images of one offer: a single main element plus any number of i elements.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Canagri.DuzyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersOImgs
    {
        private offersOImgsMain mainField;

        private offersOImgsI[] iField;

        public offersOImgsMain main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }

        /// <summary>
        /// XmlElement means the i elements repeat directly inside the images element with no
        /// wrapper; if there are none, the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public offersOImgsI[] i
        {
            get
            {
                return this.iField;
            }
            set
            {
                this.iField = value;
            }
        }
    }
}
