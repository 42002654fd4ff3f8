/*
 * Root of the Dakine product file. XmlSerializer fills it from an unqualified produkty element,
 * collects every produkt child into one array and keeps the data attribute as raw text.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Dakine.DuzyXML
{
    /// <summary>
    /// Duży plik do aktualizacji wszsytkich towarów dla Dakine
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class produkty
    {
        private produktyProdukt[] produktField;

        private string dataField;


        /// <summary>
        /// There is no wrapper element: produkt entries sit directly under the root and fill the
        /// array in file order, which DakineConnector turns into its returned list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt
        {
            get
            {
                return this.produktField;
            }
            set
            {
                this.produktField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }

}
