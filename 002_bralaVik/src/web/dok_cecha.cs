using System;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// A feature (variant attribute) of an order line: name and value, with a second name and
    /// value and the variant's own symbol and EAN.
    /// </summary>
    [Serializable]
    public class dok_cecha
    {
        [XmlElement("dlc_Nazwa")]
        public string Nazwa { get; set; }

        [XmlElement("dlc_Wartosc")]
        public string Wartosc { get; set; }

        [XmlElement("dlc_Nazwa2")]
        public string Nazwa2 { get; set; }

        [XmlElement("dlc_Wartosc2")]
        public string Wartosc2 { get; set; }

        [XmlElement("dlc_Symbol")]
        public string Symbol { get; set; }

        [XmlElement("dlc_EAN")]
        public string EAN { get; set; }

        /// <summary>
        /// Id of the variant in the ERP.
        /// </summary>
        [XmlElement("dlc_SubiektId")]
        public string SubiektId { get; set; }
    }
}
