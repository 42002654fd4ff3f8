/*
 * Wraps the shop's status handler behind one settings object, loaded in the constructor or
 * supplied by the caller. Each dictionary getter goes through Odczyt, which asks Handler for a new
 * handler, calls the matching handler method, turns a null list into an empty one and copies the
 * handler's ErrMsg. Wyslij also takes a new handler from Handler, puts Input into its input and
 * copies ErrMsg only on failure. Because every call clears ErrMsg first, it always describes the
 * latest call.
 */
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Status;
using ixraLio.objekty;
using System.Collections.Generic;

namespace ixraLio.Eksport
{
    /// <summary>
    /// The shop's dictionaries (statuses, tags, payments, deliveries, channels, fields, lead times,
    /// availability) and the sending of an order's status, through the status handler of the
    /// shop's web service. The login and shop settings are loaded once, as zamowienia does; every
    /// call takes a fresh handler.
    /// </summary>
    public class statusy
    {
        /// <summary>
        /// Source of every login and shop setting copied into each handler; Handler reads it again
        /// on every call.
        /// </summary>
        private IGetDane oLog;
        private int IdUstawienie { get; set; }
        private string ConnStrEmo { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// The status that Wyslij sends.
        /// </summary>
        public Status Input { get; set; }

        /// <summary>
        /// The shop's web service, as the settings name it.
        /// </summary>
        public string Webserwis { get { return oLog.Webserwis; } }

        public statusy(string Aplikacja, int IdUstawienia,
            bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty, string connStrEmo, IGetDane log = null)
        {
            ErrMsg = string.Empty;
            ConnStrEmo = connStrEmo;
            // A supplied object is used as it is: Pobierz is not called, so the caller must have
            // loaded it.
            if (log != null)
                oLog = log;
            else
            {
                oLog = Fabryka.PobierzDane(Aplikacja);
                oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            }
            IdUstawienie = IdUstawienia;
            Input = new Status();
        }

        /// <summary>
        /// Each getter goes through Odczyt, so none returns null and each one resets ErrMsg.
        /// </summary>
        public List<ShopStatus> GETstatus() { return Odczyt(o => o.GETstatus()); }

        public List<ShopStatus> GETTags() { return Odczyt(o => o.GETTags()); }

        public List<ShopStatus> GetPayments() { return Odczyt(o => o.GETPayments()); }

        public List<ShopStatus> GetDeliveries() { return Odczyt(o => o.GETDeliveries()); }

        public List<ShopStatus> GetChannels() { return Odczyt(o => o.GETChannels()); }

        public List<ShopStatus> GetFields() { return Odczyt(o => o.GETFields()); }

        public List<ShopStatus> GETczasRealizacji() { return Odczyt(o => o.GETczasRealizacji()); }

        public List<ShopStatus> GETDostepnoscProduktow() { return Odczyt(o => o.GETDostepnoscProduktow()); }

        /// <summary>
        /// Sends Input to the shop; on failure ErrMsg tells why.
        /// </summary>
        public bool Wyslij()
        {
            IStatus oStatus = Handler();
            // Input is read at the moment of this call, so set it before calling Wyslij.
            oStatus.Wejscie.Status = Input;
            bool result = oStatus.Wyslij();
            // On success ErrMsg stays empty, because Handler cleared it.
            if (!result)
                ErrMsg = oStatus.ErrMsg;
            return result;
        }

        private List<ShopStatus> Odczyt(System.Func<IStatus, List<ShopStatus>> get)
        {
            IStatus oStatus = Handler();
            // A null list becomes empty, so callers can tell a failed read from an empty
            // dictionary only by ErrMsg.
            List<ShopStatus> result = get(oStatus) ?? new List<ShopStatus>();
            ErrMsg = oStatus.ErrMsg ?? string.Empty;
            return result;
        }

        private IStatus Handler()
        {
            ErrMsg = string.Empty;
            // A new handler is chosen by service name on every call, so no handler state carries
            // over between calls.
            IStatus oStatus = Fabryka.WybierzStatus(oLog.Webserwis);
            oStatus.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oStatus.Wejscie.Aplikacja = oLog.Aplikacja;
            oStatus.Wejscie.Login = oLog.Login;
            oStatus.Wejscie.Pwd = oLog.Pwd;
            oStatus.Wejscie.Url = oLog.Url;
            oStatus.Wejscie.Zrodlo = oLog.Zrodlo;
            oStatus.Wejscie.AuthBasic = oLog.BasicAuth;
            oStatus.Wejscie.LoginBasic = oLog.BasicLogin;
            oStatus.Wejscie.PwdBasic = oLog.BasicPwd;
            oStatus.Wejscie.ConnStrEmo = ConnStrEmo;
            oStatus.Wejscie.Client_id = oLog.ClientID;
            oStatus.Wejscie.Client_secret = oLog.ClientSecret;
            oStatus.Wejscie.IdUstawienia = IdUstawienie;
            oStatus.Wejscie.Webserwis = oLog.Webserwis;
            oStatus.Wejscie.MagazynId = oLog.MagazynId;
            oStatus.Wejscie.Magazyn2 = oLog.Magazyn2;
            oStatus.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            // The token date is passed through checkPol2Web.SetTokenDate instead of being copied
            // as stored.
            oStatus.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oStatus.Wejscie.DebugMode = oLog.DebugMode;
            oStatus.Wejscie.Sandbox = oLog.Sandbox;
            return oStatus;
        }
    }
}
