/*
 * Maps the image group of an offer: main is a single child element, and i is a list of repeated
 * <i> elements placed directly inside the group with no wrapper.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ProMedia.DuzyXML {

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersOImgs {

        /// <remarks/>
        private offersOImgsMain mainField;

        /// <remarks/>
        private offersOImgsI[] iField;


        /// <remarks/>
        public offersOImgsMain main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public offersOImgsI[] i {
            // The backing array has no initializer, so readers should allow for null.
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
    }
}
