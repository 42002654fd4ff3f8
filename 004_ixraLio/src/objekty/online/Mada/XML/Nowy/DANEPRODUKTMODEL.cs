/*
 * Represents one MODEL entry of a product: KOLOR is read from a child element, and ROZMIAR from
 * the repeated elements that follow.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML.Nowy
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DANEPRODUKTMODEL
    {
        private string kOLORField;

        private DANEPRODUKTMODELROZMIAR[] rOZMIARField;

        public string KOLOR
        {
            get
            {
                return this.kOLORField;
            }
            set
            {
                this.kOLORField = value;
            }
        }

        /// <summary>
        /// Without a wrapper element, every ROZMIAR sibling directly under MODEL adds one array
        /// entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ROZMIAR")]
        public DANEPRODUKTMODELROZMIAR[] ROZMIAR
        {
            get
            {
                return this.rOZMIARField;
            }
            set
            {
                this.rOZMIARField = value;
            }
        }
    }
}
