using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Wzorce i słownik krajów, z których korzysta rozbiór adresu dostawy okna zamówień.
    /// </summary>
    public partial class Orders_cs
    {
        /// <summary>
        /// Powtórzony numer na końcu linii, jako osobny token ("Polna 20/10 20/10", "Polna 20 20").
        /// </summary>
        private static readonly Regex DuplicateNumberTailRegex =
            new Regex(@"(?<=^|\s)(?<num>\d+[A-Za-z]?(?:/[A-Za-z0-9]+)?)(?:\s+\k<num>)+$", RegexOptions.CultureInvariant);

        /// <summary>
        /// NIP na końcu linii, z opcjonalnym przedrostkiem "NIP" i kreskami lub spacjami między cyframi.
        /// </summary>
        private static readonly Regex NipAtEndRegex =
            new Regex(@"(?:\bNIP\s*:?\s*)?(?<nip>\d(?:[\s-]?\d){9})\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Kraje europejskie: nazwa w adresie, kod ISO i wzorzec kodu pocztowego.
        /// </summary>
        private static readonly List<HelperCountry> krajeEuropejskie = new List<HelperCountry>
        {
            new HelperCountry { Name = "Polska", ISO = "PL", PostCode = @"\d{2}-\d{3}" },
            new HelperCountry { Name = "Niemcy", ISO = "DE", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Czechy", ISO = "CZ", PostCode = @"\b\d{3} ?\d{2}\b" },
            new HelperCountry { Name = "Słowacja", ISO = "SK", PostCode = @"\b\d{3} ?\d{2}\b" },
            new HelperCountry { Name = "Litwa", ISO = "LT", PostCode = @"\b(?:LT-)?\d{5}\b" },
            new HelperCountry { Name = "Łotwa", ISO = "LV", PostCode = @"\b(?:LV-)?\d{4}\b" },
            new HelperCountry { Name = "Estonia", ISO = "EE", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Austria", ISO = "AT", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Szwajcaria", ISO = "CH", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Węgry", ISO = "HU", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Słowenia", ISO = "SI", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Chorwacja", ISO = "HR", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Rumunia", ISO = "RO", PostCode = @"\b\d{6}\b" },
            new HelperCountry { Name = "Bułgaria", ISO = "BG", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Grecja", ISO = "GR", PostCode = @"\b\d{3} ?\d{2}\b" },
            new HelperCountry { Name = "Włochy", ISO = "IT", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Francja", ISO = "FR", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Hiszpania", ISO = "ES", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Portugalia", ISO = "PT", PostCode = @"\b\d{4}-\d{3}\b" },
            new HelperCountry { Name = "Belgia", ISO = "BE", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Holandia", ISO = "NL", PostCode = @"\b\d{4} ?[A-Z]{2}\b" },
            new HelperCountry { Name = "Luksemburg", ISO = "LU", PostCode = @"\b(?:L-)?\d{4}\b" },
            new HelperCountry { Name = "Dania", ISO = "DK", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Szwecja", ISO = "SE", PostCode = @"\b\d{3} ?\d{2}\b" },
            new HelperCountry { Name = "Norwegia", ISO = "NO", PostCode = @"\b\d{4}\b" },
            new HelperCountry { Name = "Finlandia", ISO = "FI", PostCode = @"\b\d{5}\b" },
            new HelperCountry { Name = "Irlandia", ISO = "IE", PostCode = @"\b[A-Z]\d{2} ?[A-Z0-9]{4}\b" },
            new HelperCountry { Name = "Wielka Brytania", ISO = "GB", PostCode = @"\b[A-Z]{1,2}\d[A-Z\d]? ?\d[A-Z]{2}\b" },
            new HelperCountry { Name = "Ukraina", ISO = "UA", PostCode = @"\b\d{5}\b" }
        };
    }

    /// <summary>
    /// Kraj w słowniku adresów: nazwa, kod ISO i wzorzec kodu pocztowego (wyrażenie regularne).
    /// </summary>
    public class HelperCountry
    {
        public string Name { get; set; }
        public string ISO { get; set; }
        public string PostCode { get; set; }
    }

    /// <summary>
    /// Rodzaj wydruku formatu etykiety (Shipping.PrintType.TypePrint): 0 PDF, 2 etykieta ZPL.
    /// </summary>
    public enum TypePrint
    {
        PDF = 0,
        LEtykietowa = 2
    }

    /// <summary>
    /// Zdarzenia okna zamówień zapisywane w logu wysyłek (wyslane.log_Typ), z kodami katalogu
    /// typów logów (StateHelper.GetStatusType).
    /// </summary>
    public enum tWaitingState
    {
        DODANIE_PRZESYLKI_DO_ZAMOWIENIA = 13,
        INSERT_DOCUMENT_AFTER_SHIPPING = 25,
        DODANIE_DO_ERP = 7,
        ZMIANA_FLAGI_ZAMOWIENIA = 23,
        DODANIE_DO_KOLEJKI_BSW = 35
    }
}
