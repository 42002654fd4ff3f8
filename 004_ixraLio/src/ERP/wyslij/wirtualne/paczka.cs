/*
 * Wraps a wirtualne array of wirtualny items for XML and keeps the element names lower-case;
 * assigning Wirtualne appends one element rather than replacing the list.
 */
namespace ixraLio.ERP.wyslij.wirtualne
{
    public class paczka
    {
        private System.Collections.ArrayList wirtualne = new System.Collections.ArrayList();

        [System.Xml.Serialization.XmlArray("wirtualne")]
        [System.Xml.Serialization.XmlArrayItem("wirtualny", typeof(ixraLio.ERP.wyslij.wirtualne.wirtualny))]
        public System.Collections.ArrayList Wirtualne
        {
            get
            {
                return this.wirtualne;
            }
            set
            {
                this.wirtualne.Add(value);
            }
        }
    }
}
