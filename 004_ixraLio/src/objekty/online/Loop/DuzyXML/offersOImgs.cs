/*
 * Holds the images of one offer for XmlSerializer: one main element, plus any number of i elements
 * repeated directly under imgs, because the XmlElement mapping on i uses no wrapper.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Loop.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class offersOImgs
    {

        private offersOImgsMain mainField;

        /// <summary>
        /// Each i child becomes one offersOImgsI, in document order.
        /// </summary>
        private offersOImgsI[] iField;

        /// <remarks/>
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

        /// <remarks/>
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
