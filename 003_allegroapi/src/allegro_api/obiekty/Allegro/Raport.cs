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
            // Assigning a list replaces the existing contents.
            set { produkty = value; }
        }
        public Raport()
        {
            // Created here so the getter returns a list before any is assigned.
            produkty = new ArrayList();
        }


    }
}
