using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// A line of an order: the product (shop id, ERP id, symbol, EAN, name), quantity and unit,
    /// prices, VAT, discount and the features and sets it carries. Element names prefixed "dl_".
    /// </summary>
    [Serializable]
    public class dok_line
    {
        [XmlElement("dl_Id")]
        public long Id { get; set; }

        /// <summary>
        /// Id of the order the line belongs to.
        /// </summary>
        [XmlElement("dl_Dokument")]
        public long Dokument { get; set; }

        /// <summary>
        /// Shop id of the product.
        /// </summary>
        [XmlElement("dl_Produkt")]
        public long Produkt { get; set; }

        [XmlElement("dl_ProductId")]
        public long ProductId { get; set; }

        [XmlElement("dl_ERP_ID")]
        public int? ERP_ID { get; set; }

        [XmlElement("dl_Symbol")]
        public string Symbol { get; set; } = string.Empty;

        [XmlElement("dl_SymbolRodzica")]
        public string SymbolRodzica { get; set; } = string.Empty;

        [XmlElement("dl_SymbolDystrybutor")]
        public string SymbolDystrybutor { get; set; } = string.Empty;

        [XmlElement("dl_EAN")]
        public string EAN { get; set; } = string.Empty;

        [XmlElement("dl_Nazwa")]
        public string Nazwa { get; set; } = string.Empty;

        [XmlElement("dl_Opis")]
        public string Opis { get; set; } = string.Empty;

        [XmlElement("dl_ShortDescription")]
        public string ShortDescription { get; set; } = string.Empty;

        [XmlElement("dl_Producent")]
        public string Producent { get; set; } = string.Empty;

        /// <summary>
        /// The line's variant features as text.
        /// </summary>
        [XmlElement("dl_Warianty")]
        public string Warianty { get; set; } = string.Empty;

        [XmlElement("dl_Lokalizacja")]
        public string Lokalizacja { get; set; } = string.Empty;

        [XmlElement("dl_Aukcja")]
        public string Aukcja { get; set; } = string.Empty;

        [XmlElement("dl_Ilosc")]
        public decimal Ilosc { get; set; }

        [XmlElement("dl_JM")]
        public int JM { get; set; }

        [XmlElement("dl_Jms")]
        public string Jms { get; set; } = string.Empty;

        [XmlElement("dl_CenaNetto")]
        public decimal CenaNetto { get; set; }

        [XmlElement("dl_CenaBrutto")]
        public decimal CenaBrutto { get; set; }

        [XmlElement("dl_CenaZakupu")]
        public decimal CenaZakupu { get; set; }

        [XmlElement("dl_CenaNetto2")]
        public decimal CenaNetto2 { get; set; }

        [XmlElement("dl_CenaBrutto2")]
        public decimal CenaBrutto2 { get; set; }

        [XmlElement("dl_Currency2")]
        public string Currency2 { get; set; }

        [XmlElement("dl_PurchaseCurrencyCode")]
        public string PurchaseCurrencyCode { get; set; }

        [XmlElement("dl_Wartosc")]
        public decimal Wartosc { get; set; }

        [XmlElement("dl_WartoscNetto")]
        public decimal WartoscNetto { get; set; }

        /// <summary>
        /// VAT rate as a number (23).
        /// </summary>
        [XmlElement("dl_Vat")]
        public decimal Vat { get; set; }

        /// <summary>
        /// VAT rate as the ERP names it ("23", "zw", "np").
        /// </summary>
        [XmlElement("dl_VatS")]
        public string VatS { get; set; } = string.Empty;

        /// <summary>
        /// VAT amount of the line.
        /// </summary>
        [XmlElement("dl_VatW")]
        public decimal VatW { get; set; }

        /// <summary>
        /// Discount as the shop sends it (a percentage in text).
        /// </summary>
        [XmlElement("dl_Rabat")]
        public string Rabat { get; set; } = string.Empty;

        [XmlElement("dl_RabatKwotowy")]
        public decimal RabatKwotowy { get; set; }

        [XmlElement("dl_Waga")]
        public decimal Waga { get; set; }

        [XmlElement("dl_CzyUsluga")]
        public bool CzyUsluga { get; set; }

        [XmlElement("dl_CzyUslugaJednorazowa")]
        public bool CzyUslugaJednorazowa { get; set; }

        /// <summary>
        /// A line the import leaves out of the ERP document.
        /// </summary>
        [XmlElement("dl_Pomin")]
        public bool Pomin { get; set; }

        [XmlElement("dl_Dystrybutor")]
        public string Dystrybutor { get; set; }

        [XmlElement("dl_DystrybutorId")]
        public int DystrybutorId { get; set; }

        [XmlElement("dl_Emo_source")]
        public int Emo_source { get; set; }

        /// <summary>
        /// Id of the order a merged line came from.
        /// </summary>
        [XmlElement("dl_Origin")]
        public long? Origin { get; set; }

        [XmlArray("cechy")]
        [XmlArrayItem("cecha", typeof(dok_cecha))]
        public List<dok_cecha> Cechy { get; set; } = new List<dok_cecha>();

        [XmlArray("zestawy")]
        [XmlArrayItem("zestaw", typeof(Zestaw))]
        public List<Zestaw> Zestawy { get; set; } = new List<Zestaw>();
    }
}
