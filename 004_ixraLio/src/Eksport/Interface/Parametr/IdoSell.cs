/*
 * Declines every parameter export request made through IParametr. All four methods log the same
 * Warning text to evLog, tagged with Wejscie.IdUstawienia, and return false, or an empty list for
 * Pobierz. The Warning names a setting in the shop's product-features configuration that the user
 * is asked to switch on. Nothing is ever sent to the shop from this class.
 */
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Office2010.Word;
using System.Data.Common.CommandTrees;
using System.Timers;

namespace ixraLio.Eksport.Interface.Parametr
{
    class IdoSell : IParametr
    {
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }

        /// <summary>
        /// Creates empty Wejscie, Wyjscie and evLog. Each method needs Wejscie to be non-null,
        /// because it reads IdUstawienia for the log entry.
        /// </summary>
        public IdoSell()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();

        }
        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = @"Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Warning });
            return false;
        }

        /// <summary>
        /// The parameter list is ignored: nothing is sent whatever its contents or size, and the
        /// result is always false.
        /// </summary>
        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = @"Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Warning });
            return false;

        }

        public List<ixraLio.Eksport.Interface.Parametr.Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = @"Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Warning });
            // Returns an empty list rather than null, so a caller can enumerate it directly.
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = @"Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Warning });
            return false;
        }
    }
}
