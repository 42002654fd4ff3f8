/*
 * Sends the Kontrahenci report to the web service named in the loaded settings. The constructor
 * gets an IGetDane holding connection data: either the one passed in, or one made by
 * Fabryka.PobierzDane and filled by Pobierz. Export then asks Fabryka for the matching IKlient,
 * copies the connection data and Kontrahenci into a fresh input, and sends it.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Klient;
using ixraLio.Eksport.Interface.GetDane;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace ixraLio.Eksport
{
    public class klient
    {
        private IGetDane oLog;

        public Raport Kontrahenci { get; set; }

        public string ErrMsg { get; set; }

        public klient(string Aplikacja, int IdUstawienia, Webserwis uWebserwis, Produkty uProdukty, IGetDane log = null)
        {
            this.ErrMsg = string.Empty;
            // An injected log is used as it is; Pobierz is not called on it.
            if (log != null)
            {
                this.oLog = log;
            }
            else
            {
                this.oLog = Fabryka.PobierzDane(Aplikacja);
                this.oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            }
        }

        

        /// <summary>
        /// Kontrahenci must be set before this call, and _raport is passed by reference to the
        /// client's Wyslij. ErrMsg is written only on failure and is not cleared here. After a
        /// failed call it keeps that message through later successful ones.
        /// </summary>
        public bool Export(ref Raport _raport)
        {
            IKlient klient = Fabryka.WybierzKlienta(this.oLog.Webserwis);
            klient.Wejscie = new input();
            klient.Wejscie.AplikacjaID = this.oLog.AplikacjaID;
            klient.Wejscie.Aplikacja = this.oLog.Aplikacja;
            klient.Wejscie.Client_id = this.oLog.ClientID;
            klient.Wejscie.Client_secret = this.oLog.ClientSecret;
            klient.Wejscie.Login = this.oLog.Login;
            klient.Wejscie.Pwd = this.oLog.Pwd;
            klient.Wejscie.Url = this.oLog.Url;
            klient.Wejscie.Zrodlo = this.oLog.Zrodlo;
            klient.Wejscie.Kontrahenci = this.Kontrahenci;
            bool wyslano = klient.Wyslij(ref _raport);
            if (!wyslano)
                this.ErrMsg = klient.ErrMsg;
            return wyslano;
        }
    }
}
