/*
 * Pairs two int values as produkt and wirtualny attributes; both are value types, so each is
 * written as 0 when never set.
 */
namespace ixraLio.ERP.wyslij.wirtualne
{
    public class wirtualny
    {
        private int produkt;
        private int produktWirtualny;

        [System.Xml.Serialization.XmlAttribute("produkt")]
        public int Produkt
        {
            get { return produkt; }
            set { produkt = value; }
        }

        [System.Xml.Serialization.XmlAttribute("wirtualny")]
        public int Wirtualny
        {
            get { return produktWirtualny; }
            set { produktWirtualny = value; }
        }
    }
}
