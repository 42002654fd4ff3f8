/*
 * XmlSerializer mapping for an Axpol stock-level file: an items root holding repeated item
 * elements, each with a product code and availability fields kept as plain strings, so no quantity
 * or date is parsed here.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Axpol.IlosciXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class items
    {
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public itemsItem[] item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class itemsItem
    {
        public string Kod { get; set; }
        public string na_magazynie_dostepne_teraz { get; set; }
        public string na_magazynie_w_rezerwacji { get; set; }
        /// <summary>
        /// The XML element name contains hyphens, which a C# identifier cannot, so this attribute
        /// maps that element to the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("na_zamowienie_w_ciagu_7-10_dni")]
        public string na_zamowienie_w_ciagu_710_dni { get; set; }
        public string kolejna_dostawa { get; set; }
        public string data_kolejnej_dostawy { get; set; }
    }
}
