/*
 * Root object of the newer product feed. XmlSerializer reads an unqualified DANE element and fills
 * FLAGI, PRODUCENCI and PRODUKTY. Each of these is a wrapper element holding repeated FLAGA,
 * PRODUCENT or PRODUKT items.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML.Nowy
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DANE
    {
        private DANEFLAGA[] fLAGIField;

        private DANEPRODUCENT[] pRODUCENCIField;

        private DANEPRODUKT[] pRODUKTYField;

        /// <summary>
        /// XmlArrayItem makes FLAGI a container element whose children are named FLAGA. IsNullable
        /// false means null entries are left out when writing instead of being emitted as nil
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FLAGA", IsNullable = false)]
        public DANEFLAGA[] FLAGI
        {
            get
            {
                return this.fLAGIField;
            }
            set
            {
                this.fLAGIField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCENT", IsNullable = false)]
        public DANEPRODUCENT[] PRODUCENCI
        {
            get
            {
                return this.pRODUCENCIField;
            }
            set
            {
                this.pRODUCENCIField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUKT", IsNullable = false)]
        public DANEPRODUKT[] PRODUKTY
        {
            get
            {
                return this.pRODUKTYField;
            }
            set
            {
                this.pRODUKTYField = value;
            }
        }
    }
}
