using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// The envelope of orders that a shop's web service sends ("koperta"): the service's name, its
    /// error text and the documents.
    /// </summary>
    [Serializable]
    [XmlRoot("koperta")]
    public class zamowienia
    {
        [XmlElement("webserwis")]
        public string Webserwis { get; set; } = string.Empty;

        [XmlElement("ErrMsg")]
        public string ErrMsg { get; set; } = string.Empty;

        [XmlArray("dokumenty")]
        [XmlArrayItem("dokument", typeof(dok))]
        public List<dok> Dokumenty { get; set; } = new List<dok>();
    }
}
