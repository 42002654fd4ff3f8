/*
 * An IParametr implementation whose members perform no export. Each member adds one entry to evLog
 * and returns false or an empty list. Both Dokladnie overloads log a Warning reading "Not
 * implemented". Pobierz and Szybko log a Critical entry with a fixed message that directs the user
 * to a settings option. Callers learn the reason only through evLog, because nothing is thrown.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;
using ixraLio.ERP.web;

namespace ixraLio.Eksport.Interface.Parametr
{
    class ERPBOX : IParametr
    {
        public List<EventLogHelper> evLog { get; set; }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public ERPBOX()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // Created in the constructor so the Add calls below never run on null.
            evLog = new List<EventLogHelper>();
        }
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Critical
            });
            // Returns an empty list rather than null, so callers can iterate the result without
            // checking.
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Critical
            });
            // Returns false for any xmlString; the argument is never read.
            return false;
        }
    }
}
