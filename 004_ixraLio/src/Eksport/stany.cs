using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Stany;

namespace ixraLio.Eksport
{
    /// <summary>
    /// Sends stock levels per warehouse through the stock handler of the shop's web service
    /// (Fabryka.WybierzStany). The login and shop settings are loaded once, as gradacja and
    /// statusy load them; every call takes a fresh handler.
    /// </summary>
    public class stany
    {
        private IGetDane oLog;
        private int IdUstawienie { get; set; }
        private string ConnStrEmo { get; set; }

        public string ErrMsg { get; set; }

        public stany(string Aplikacja, int IdUstawienia,
            bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty, string connStrEmo, IGetDane log = null)
        {
            ErrMsg = string.Empty;
            ConnStrEmo = connStrEmo;
            if (log != null)
                oLog = log;
            else
            {
                oLog = Fabryka.PobierzDane(Aplikacja);
                oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            }
            IdUstawienie = IdUstawienia;
        }

        /// <summary>
        /// True when the shop's web service takes stock per warehouse.
        /// </summary>
        public bool IsManyWarehouse()
        {
            return Handler().IsImplemented(oLog.Webserwis);
        }

        /// <summary>
        /// Clears the stock the shop holds before a new export; on failure ErrMsg tells why.
        /// </summary>
        public bool Czysc()
        {
            IStany oStany = Handler();
            bool result = oStany.Czysc();
            if (!result)
                ErrMsg = oStany.ErrMsg;
            return result;
        }

        /// <summary>
        /// Sends one batch of stock rows; the handler writes each row's result into raport.
        /// </summary>
        public bool Export(ref ERP.wyslij.stany.produkty raport, ERP.wyslij.stany.produkty partia)
        {
            IStany oStany = Handler();
            oStany.Wejscie.Stany = partia;
            bool result = oStany.Export(ref raport);
            if (!result)
                ErrMsg = oStany.ErrMsg;
            return result;
        }

        private IStany Handler()
        {
            ErrMsg = string.Empty;
            IStany oStany = Fabryka.WybierzStany(oLog.Webserwis);
            if (oStany.Wejscie == null)
                oStany.Wejscie = new input();
            oStany.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oStany.Wejscie.Aplikacja = oLog.Aplikacja;
            oStany.Wejscie.Login = oLog.Login;
            oStany.Wejscie.Pwd = oLog.Pwd;
            oStany.Wejscie.Url = oLog.Url;
            oStany.Wejscie.Zrodlo = oLog.Zrodlo;
            oStany.Wejscie.AuthBasic = oLog.BasicAuth;
            oStany.Wejscie.LoginBasic = oLog.BasicLogin;
            oStany.Wejscie.PwdBasic = oLog.BasicPwd;
            oStany.Wejscie.ConnStrEmo = ConnStrEmo;
            oStany.Wejscie.Client_id = oLog.ClientID;
            oStany.Wejscie.Client_secret = oLog.ClientSecret;
            oStany.Wejscie.IdUstawienia = IdUstawienie;
            oStany.Wejscie.Webserwis = oLog.Webserwis;
            oStany.Wejscie.MagazynId = oLog.MagazynId;
            oStany.Wejscie.Magazyn2 = oLog.Magazyn2;
            oStany.Wejscie.DebugMode = oLog.DebugMode;
            oStany.Wejscie.Sandbox = oLog.Sandbox;
            return oStany;
        }
    }
}
