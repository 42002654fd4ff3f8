using System;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// A set sold as one line: its price and quantity and the products it is made of.
    /// </summary>
    [Serializable]
    public class Zestaw
    {
        public decimal CenaNetto { get; set; }

        public decimal Ilosc { get; set; }

        [XmlArrayItem("produkt", typeof(ZestawProdukt))]
        public ZestawProdukt[] Produkty { get; set; } = new ZestawProdukt[0];
    }

    /// <summary>
    /// One product of a set, with its share of the set's price.
    /// </summary>
    [Serializable]
    public class ZestawProdukt
    {
        public string Symbol { get; set; }
        public string ParentSymbol { get; set; }
        public string EAN { get; set; }
        public string Nazwa { get; set; }
        public string JM { get; set; }
        public string Lokalizacja { get; set; }
        public decimal Ilosc { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal VAT { get; set; }
        public string VATNazwa { get; set; }

        /// <summary>
        /// The product may have a zero price within the set.
        /// </summary>
        public bool AllowPriceZero { get; set; }
    }
}
