/*
 * Holds the images of one SoundStation offer: a single main element, plus any number of i elements
 * placed directly inside imgs. There is no wrapper around them, because XmlElement("i") maps the
 * array to repeated sibling elements.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.SoundStation.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersOImgs {
        
        private offersOImgsMain mainField;
        
        private offersOImgsI[] iField;

        public offersOImgsMain main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public offersOImgsI[] i {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
    }
}
