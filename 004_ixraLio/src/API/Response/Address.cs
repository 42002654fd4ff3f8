/*
 * Response holding one address lookup result: an error flag and message, the raw response text,
 * and address and registry fields named as they stand.
 */
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Address
    {
        /// <summary>
        /// With these defaults a new instance reads as no error with empty response text, while
        /// Message and every other string stay null.
        /// </summary>
        public bool IsError { get; set; } = false;
        public string Message { get; set; }
        public string Response { get; set; } = string.Empty;
        /// <summary>
        /// Declared as object, so any value can be stored here.
        /// </summary>
        public object Typ { get; set; }
        public string Gmina { get; set; }
        public string Powiat { get; set; }
        public string Adres { get; set; }
        public string Nazwa { get; set; }
        public string KodPocztowy { get; set; }
        public string Nip { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
        public string Regon { get; set; }
        public string NrLokalu { get; set; }
        public string NrNieruchomosci { get; set; }
        public string Wojewodztwo { get; set; }

    }
}
