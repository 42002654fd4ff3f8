/*
 * A stub parameter exporter for this shop type. Each IParametr member only appends a WARNING entry
 * to evLog, tagged with Wejscie.IdUstawienia, and returns false or an empty list, so no parameters
 * are ever sent or read. The warning text says the exact method is unavailable and asks the user
 * to switch on the new parameter-sending option in the shop's product-feature settings. Callers
 * can only learn why a call failed by reading evLog afterwards.
 */
using ixraLio.ERP.web;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;


namespace ixraLio.Eksport.Interface.Parametr
{
    class Gosbi : IParametr
    {
        #region Properites
        public List<EventLogHelper> evLog { get; set; }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        #endregion

        #region Init
        /// <summary>
        /// Wejscie, Wyjscie and evLog are created up front, so every method can read
        /// Wejscie.IdUstawienia and append to evLog without null checks.
        /// </summary>
        public Gosbi()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        #endregion

        #region methods

        #endregion
        #region IFeatures
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }

        /// <summary>
        /// Ignores parametry entirely, so even a valid product list produces only the warning and
        /// false.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }

        /// <summary>
        /// Returns an empty list rather than null, so callers can iterate it directly; the warning
        /// in evLog is the only sign that nothing was read.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }
        #endregion
    }
}
