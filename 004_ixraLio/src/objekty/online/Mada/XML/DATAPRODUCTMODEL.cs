/*
 * Holds one colour variant with its sizes as read by XmlSerializer: COLOR is a child element, and
 * each SIZE child becomes one DATAPRODUCTMODELSIZE.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DATAPRODUCTMODEL
    {
        private string cOLORField;

        private DATAPRODUCTMODELSIZE[] sIZEField;

        public string COLOR
        {
            get
            {
                return this.cOLORField;
            }
            set
            {
                this.cOLORField = value;
            }
        }

        /// <summary>
        /// XmlElement instead of XmlArrayItem puts the SIZE elements directly under the model with
        /// no wrapper, so three SIZE siblings give a three-item array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SIZE")]
        public DATAPRODUCTMODELSIZE[] SIZE
        {
            get
            {
                return this.sIZEField;
            }
            set
            {
                this.sIZEField = value;
            }
        }
    }
}
