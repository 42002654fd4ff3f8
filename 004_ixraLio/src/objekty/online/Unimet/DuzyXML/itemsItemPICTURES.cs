/*
 * Holds the PICTURES element of a DuzyXML item. Every PICTURE child becomes one array entry in
 * document order, and PICTURE stays null when there are none.
 */
namespace ixraLio.objekty.online.Unimet.DuzyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class itemsItemPICTURES {
        
        private string[] pICTUREField;
        
        private string[] textField;
        
        [System.Xml.Serialization.XmlElementAttribute("PICTURE")]
        public string[] PICTURE {
            get {
                return this.pICTUREField;
            }
            set {
                this.pICTUREField = value;
            }
        }
        
        /// <summary>
        /// XmlText gathers any text nodes placed directly inside PICTURES, around or between the
        /// PICTURE elements, into Text.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
