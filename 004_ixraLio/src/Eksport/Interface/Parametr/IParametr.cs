/*
 * Declares the contract each shop implementation follows for exchanging product parameters, plus
 * the Parametr data class. Callers fill Wejscie, call Dokladnie for ParametrHelper entries, Szybko
 * for an XML string or Pobierz to read, and then inspect evLog.
 */
namespace ixraLio.Eksport.Interface.Parametr
{
    using bralaVik.Helpers.New;
    using ixraLio.ERP.web;
    using System.Collections.Generic;

    interface IParametr
    {
        input Wejscie { get; set; }
        output Wyjscie { get; set; }
        List<EventLogHelper> evLog { get; set; }
        bool Dokladnie();
        bool Dokladnie(List<ParametrHelper> parametry);

        bool Szybko(string xmlString);

        List<Parametr> Pobierz();
    }

    public class Parametr
    {
        public bool Eksport { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Wartosc { get; set; }
        public string plikUpload { get; set; }
        public string Dystrybutor { get; set; }
        public string TypeParametr { get; set; }

        /// <summary>
        /// Strings start empty rather than null, Eksport starts true and TypeParametr starts as
        /// "select".
        /// </summary>
        public Parametr()
        {
            this.Nazwa = string.Empty;
            this.Symbol = string.Empty;
            this.Wartosc = string.Empty;
            this.plikUpload = string.Empty;
            this.Eksport = true;
            this.Dystrybutor = string.Empty;
            this.TypeParametr = "select";
        }
    }
}
