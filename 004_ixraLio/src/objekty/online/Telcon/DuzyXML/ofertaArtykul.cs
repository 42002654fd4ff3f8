using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Telcon.DuzyXML
{
    // UWAGA: Pracując z kodem, możesz użyć opcji "Wklej jako właściwości typów XML" w menu Edycja programu Visual Studio (w projekcie, a nie w edytorze plików XML), aby usunąć ten komentarz i zastąpić go atrybutami właściwości XML, atrybutami właściwości komentarza i innymi atrybutami .NET Framework.

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ofertaArtykul
    {
        public string nazwa { get; set; }

        public string ean { get; set; }

        public string indeks_katalogowy { get; set; }

        public string stan { get; set; }

        public string dostepny { get; set; }

        public string cena_netto { get; set; }

        public string vat { get; set; }

        public string producent { get; set; }

        /// <summary>
        /// Images must be wrapped as zdjecia containing zdjecie items. Nil items are not accepted.
        /// </summary>
        [XmlArrayItem("zdjecie", IsNullable = false)]
        public string[] zdjecia { get; set; }

        public string opis { get; set; }

        /// <summary>
        /// id_artykulu is read from an attribute and must parse as int, or deserialization fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id_artykulu { get; set; }
    }
}
