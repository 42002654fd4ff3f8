using System;
using System.Collections;
using System.Xml.Serialization;

namespace allegro_api.obiekty.Allegro
{
    [Serializable]
    public class Raport
    {
        ArrayList produkty;
        [XmlArray("produkty")]
        [XmlArrayItem("produkt", typeof(RapProdukt))]

        public ArrayList Produkty
        {
            get { return produkty; }
            // Assigning a list appends it as one element, nesting it, rather than replacing the
            // existing contents.
            set { produkty.Add(value); }
        }
        public Raport()
        {
            // Created here so the getter never returns null and the setter's Add has a list to
            // use.
            produkty = new ArrayList();
        }


    }
}
