/*
 * Wraps a Produkty array of produkt items for XML; assigning Produkty appends the value as one
 * element instead of replacing the list that the getter returns.
 */
using System;

namespace ixraLio.ERP.wyslij.stany
{
    [Serializable]
    public class produkty
    {
        private System.Collections.ArrayList prod = new System.Collections.ArrayList();
        [System.Xml.Serialization.XmlArray("Produkty")]
        [System.Xml.Serialization.XmlArrayItem("Produkt", typeof(ixraLio.ERP.wyslij.stany.produkt))]
        public System.Collections.ArrayList Produkty
        {
            get
            {
                return this.prod;
            }
            set
            {
                this.prod.Add(value);
            }
        }
    }
}
