using System;
using System.ComponentModel;
using System.Web.Services;
using System.Xml.Serialization;



namespace ixraLio.objekty.online.thi.DuzyXML
{
    // UWAGA: Pracując z kodem, możesz użyć opcji „Wklej jako właściwości typów XML” w menu Edycja programu Visual Studio (w projekcie, a nie w edytorze plików XML), aby usunąć ten komentarz i zastąpić go atrybutami właściwości XML, atrybutami właściwości komentarza i innymi atrybutami .NET Framework.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class datarootExportXML
    {
        /// <summary>
        /// No attributes rename these elements, so the XML names must match the property names
        /// exactly, including case and Polish letters. Prices stay strings. Twr_Stan must parse as
        /// an XML decimal.
        /// </summary>
        public string Twr_ID { get; set; }

        public string Twr_NrKat { get; set; }

        public string Twr_Nazwa { get; set; }

        public string Twr_Opis { get; set; }

        public string TWr_Cena { get; set; }

        public decimal Twr_Stan { get; set; }

        public string Twr_URL { get; set; }

        public object Twr_Grupa { get; set; }

        public string Twr_Producent { get; set; }

        public string Wydajność { get; set; }

        public string Wydajność2 { get; set; }

        public string Kolor { get; set; }

        public string Rodzaj { get; set; }

        public string Gwarancja { get; set; }

        public string Kategoria { get; set; }

        public string Producent_Oryg { get; set; }

        public string EAN { get; set; }

        /// <summary>
        /// Promocja and Nowosc accept only 0 to 255. Other values make deserialization fail.
        /// </summary>
        public byte Promocja { get; set; }

        public byte Nowosc { get; set; }

        public string Cena_Sugerowana_Detal_Netto { get; set; }

        public string Ilość { get; set; }
    }
}
