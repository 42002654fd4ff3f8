/*
 * Fetches the client list from the web service chosen by the loaded settings. The constructor
 * loads the settings for the application and setting id and keeps the date, which Pobierz then
 * sends as an order filter together with the stored credentials.
 */
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Klient;
using ixraLio.Eksport.Interface.Zamowienia;
using System;
using System.Collections.Generic;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Interface.GetDane;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace ixraLio.Eksport
{
    public class Kontrahent
    {
        private IGetDane oLog;
        private DateTime Date;
        public string ErrMsg { get; set; }

        public Kontrahent(string Aplikacja, int IdUstawienia, Webserwis uWebserwis, Produkty uProdukty, DateTime date)
        {
            this.oLog = ixraLio.Eksport.Interface.Fabryka.PobierzDane(Aplikacja);
            this.oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            this.Date = date;
        }
        
        /// <summary>
        /// Builds the request from the stored credentials, with an order filter holding the kept
        /// date in the current culture's short date format, CheckERPNumber off and Status "0".
        /// Returns the service's list as is, or null with ErrMsg copied from the service.
        /// </summary>
        public List<Klient> Pobierz()
        {
            ErrMsg = string.Empty;
            List<Klient> rezultat = new List<Klient>();
            IKlient oKlient = ixraLio.Eksport.Interface.Fabryka.WybierzKlienta(oLog.Webserwis);
            oKlient.Wejscie = new input()
            {
                Client_id = oLog.ClientID,
                Client_secret = oLog.ClientSecret,
                Aplikacja = oLog.Aplikacja,
                Login = oLog.Login,
                Pwd = oLog.Pwd,
                Url = this.oLog.Url,
                
                Zam = new Zam() { Data = this.Date.ToShortDateString(), CheckERPNumber = false, Status = "0" } //ustalam rzeczy dotyczące zamówienia
            };
            var Klienci = oKlient.Pobierz();
            if (Klienci == null)
            {
                ErrMsg = oKlient.ErrMsg;
            }
            return Klienci;
        }
    }
}
