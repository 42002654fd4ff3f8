/*
 * Describes the XML a sales document takes when it is sent to a shop's web service. XmlSerializer
 * writes each zamowienie as one element: header, buyer, seller and status fields become
 * attributes, the printout goes in a PDF child element, and the lines go as Linia elements of type
 * linie inside a Linie element. Almost every amount, date and rate is a string, so its format is
 * set by whoever fills the object, not by the serializer. A string attribute left null is left out
 * of the XML, while int and bool attributes are always written, as 0 or false when unset.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace bralaVik.zam.Eksport
{
    /// <summary>
    /// A sales document the program sends to a shop's web service as XML: header, buyer, seller,
    /// payment, lines, the PDF and the answer (Wyslano, Odebrano, Msg).
    /// </summary>
    [Serializable]
    public class zamowienie
    {
        /// <summary>
        /// Int attributes such as this one, Pochodzenie and Typ are written even when never set, as
        /// 0.
        /// </summary>
        [XmlAttribute("Identyfikator")] public int Identyfikator { get; set; }
        [XmlAttribute("Pochodzenie")] public int Pochodzenie { get; set; }
        /// <summary>
        /// The XML name PochodzenieTekst comes from the attribute, not from the property's name, so
        /// renaming the property leaves the output unchanged.
        /// </summary>
        [XmlAttribute("PochodzenieTekst")] public string PochodzenieTeskt { get; set; }
        [XmlAttribute("Numer")] public string Numer { get; set; }
        /// <summary>
        /// Written exactly as given; no date format is applied here.
        /// </summary>
        [XmlAttribute("Data")] public string Data { get; set; }
        [XmlAttribute("Klient8")] public string Klient8 { get; set; }
        [XmlAttribute("KlientSymbol")] public string KlientSymbol { get; set; }
        [XmlAttribute("Email")] public string Email { get; set; }
        [XmlAttribute("Netto")] public string Netto { get; set; }
        [XmlAttribute("Brutto")] public string Brutto { get; set; }
        [XmlAttribute("VAT")] public string Vat { get; set; }
        [XmlAttribute("Typ")] public int Typ { get; set; }
        [XmlAttribute("TypTekst")] public string TypTekst { get; set; }
        [XmlAttribute("Waluta")] public string Waluta { get; set; }
        [XmlAttribute("Kurs")] public string Kurs { get; set; }
        [XmlAttribute("PlatnoscTekst")] public string PlatnoscTekst { get; set; }
        [XmlAttribute("PlatnoscDni")] public string PlatnoscDni { get; set; }
        [XmlAttribute("PlatnoscData")] public string PlatnoscData { get; set; }
        [XmlAttribute("AdresUlica")] public string Adres_ulica { get; set; }
        [XmlAttribute("AdresKod")] public string Adres_kod { get; set; }
        [XmlAttribute("AdresMiasto")] public string Adres_miasto { get; set; }
        [XmlAttribute("AdresNazwa")] public string Adres_nazwa { get; set; }
        [XmlAttribute("AdresNIP")] public string Adres_nip { get; set; }
        [XmlAttribute("AdresKraj")] public string Adres_Kraj { get; set; }
        [XmlAttribute("Odbiorca_Id")] public int Odbiorca_Id { get; set; }
        /// <summary>
        /// Property Mag_id is written as Magazyn_Id and holds text, unlike the int Odbiorca_Id
        /// above.
        /// </summary>
        [XmlAttribute("Magazyn_Id")] public string Mag_id { get; set; }
        [XmlAttribute("SellerName")] public string SellerName { get; set; }
        [XmlAttribute("SellerNIP")] public string SellerNIP { get; set; }
        [XmlAttribute("SellerStreet")] public string SellerStreet { get; set; }
        [XmlAttribute("SellerPostcode")] public string SellerPostcode { get; set; }
        [XmlAttribute("SellerCity")] public string SellerCity { get; set; }
        [XmlAttribute("SellerCountry")] public string SellerCountry { get; set; }
        [XmlAttribute("SellerPhone")] public string SellerPhone { get; set; }

        /// <summary>
        /// The document's printout as Base64 PDF.
        /// </summary>
        [XmlElement("PDF")] public string PDF_Base64 { get; set; }

        /// <summary>
        /// The list starts empty rather than null, so callers can add lines at once, and a document
        /// without lines still gets an empty Linie element.
        /// </summary>
        [XmlArray("Linie")]
        [XmlArrayItem("Linia", typeof(linie))]
        public List<linie> Linia { get; set; } = new List<linie>();

        /// <summary>
        /// The exchange's status flags, written as true or false attributes; Msg goes out under the
        /// name Komunikat.
        /// </summary>
        [XmlAttribute("Wyslano")] public bool Wyslano { get; set; }
        [XmlAttribute("Odebrano")] public bool Odebrano { get; set; }
        [XmlAttribute("Komunikat")] public string Msg { get; set; }
        [XmlAttribute("Zrealizowano")] public int Zrealizowano { get; set; }
    }

    /// <summary>
    /// A line of a sent document; amounts are text as the ERP prints them.
    /// </summary>
    [Serializable]
    public class linie
    {
        /// <summary>
        /// Written as the Dokument attribute; being an int, it is always present, as 0 when unset.
        /// </summary>
        [XmlAttribute("Dokument")] public int DokId { get; set; }
        [XmlAttribute("Indeks")] public string Indeks { get; set; }
        [XmlAttribute("Pole8")] public string Pole8 { get; set; }
        [XmlAttribute("Nazwa")] public string Nazwa { get; set; }
        [XmlAttribute("Ilosc")] public string Ilosc { get; set; }
        [XmlAttribute("JM")] public string JM { get; set; }
        /// <summary>
        /// Prices and values from here on are text, so their decimal separator and rounding are
        /// whatever the caller put in.
        /// </summary>
        [XmlAttribute("CenaZakupu")] public string CenaZakupu { get; set; }
        [XmlAttribute("CenaNetto")] public string CenaNetto { get; set; }
        [XmlAttribute("CenaBrutto")] public string CenaBrutto { get; set; }
        [XmlAttribute("WartoscNetto")] public string WartoscNetto { get; set; }
        [XmlAttribute("WartoscBrutto")] public string WartoscBrutto { get; set; }
        [XmlAttribute("WartoscVAT")] public string WartoscVAT { get; set; }
        [XmlAttribute("VatProcent")] public string VatProcent { get; set; }
        [XmlAttribute("Rabat")] public string Rabat { get; set; }
    }
}
