/*
 * XmlSerializer root for a product price list: <products>, in no namespace, directly holds
 * repeated <produkt> elements without a wrapper, and KomputronikConnector turns them into a list.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Komputronik.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        private productsProdukt[] produktField;

        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public productsProdukt[] produkt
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
    }

}
