/*
 * Holds a customer account for XML serialization: each property maps to an element with the "u_"
 * prefix, and the string properties start empty rather than null.
 */
using System;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// The shop's customer account that placed an order.
    /// </summary>
    [Serializable]
    public class usr
    {
        [XmlElement("u_Id")]
        public int Id { get; set; }

        [XmlElement("u_User")]
        public string User { get; set; } = string.Empty;

        [XmlElement("u_Imie")]
        public string Imie { get; set; } = string.Empty;

        [XmlElement("u_Nazwisko")]
        public string Nazwisko { get; set; } = string.Empty;
    }
}
