/*
 * Collects the link_grafiki and pozycja children of grafiki into one object array in document
 * order: strings for the first and decimals for the second. Readers therefore have to test each
 * entry's type.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Zdjecia
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsetItemGrafiki
    {
        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("link_grafiki", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("pozycja", typeof(decimal))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
