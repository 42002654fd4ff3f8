/*
 * Holds one item element of the data that HastaConnector.PrzetworzZdjecia reads. The kod and link
 * strings map to elements with the same lowercase names, and grafiki maps to a nested
 * itemsetItemGrafiki whose Items array mixes link_grafiki strings with pozycja decimals. Missing
 * elements, grafiki included, leave null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Zdjecia
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsetItem
    {

        private string kodField;

        private string linkField;

        private itemsetItemGrafiki grafikiField;

        public string kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
            }
        }

        public string link
        {
            get
            {
                return this.linkField;
            }
            set
            {
                this.linkField = value;
            }
        }

        public itemsetItemGrafiki grafiki
        {
            get
            {
                return this.grafikiField;
            }
            set
            {
                this.grafikiField = value;
            }
        }
    }
}
