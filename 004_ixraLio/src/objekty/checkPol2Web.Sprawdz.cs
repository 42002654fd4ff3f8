using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;

namespace ixraLio.objekty
{
    public static partial class checkPol2Web
    {
        /// <summary>
        /// The main window's check of the connection with the shop's web service of a setting: it
        /// signs in through Conn2Webserwis with the stored web service settings, writes the login's
        /// entries to the program's log and, when the login hands back a new client id or token
        /// date, stores it in the settings. False when the shop can't be reached or refuses.
        /// </summary>
        public static bool Sprawdz(Webserwis uWebserwis, Licencja uLicencja, int idUstawienia, int idSoftu, bool modRewrite, string app,
            int timeOut, EventLogHelper evLog, string connStrEmo, bool errorCmd)
        {
            Conn2Webserwis conn = new Conn2Webserwis
            {
                Webserwis = uWebserwis.Serwis,
                User = uWebserwis.Login,
                Pwd = uWebserwis.Pwd,
                TypWebserwisu = uWebserwis.typWebserwisu,
                App = app,
                ModRewrite = modRewrite,
                AuthBasic = uWebserwis.BasicAuth,
                LoginBasic = uWebserwis.BasicLogin,
                PwdBasic = uWebserwis.BasicPwd,
                ClientID = uWebserwis.ClientID,
                ClientSecret = uWebserwis.ClientSecret,
                KodAutoryzacji = uWebserwis.CodeAuth,
                TokenDate = SetTokenDate(uWebserwis.TokenDate),
                Sandbox = uWebserwis.Sandbox,
                IdUstawienia = idUstawienia,
                TimeOut = timeOut
            };
            bool result = conn.Wyslij(connStrEmo, errorCmd);
            foreach (EventLogHelper entry in conn.evLog)
                evLog.WriteEntry(entry.ErrMsg, entry.SKU, entry.Type);
            if (!result)
            {
                evLog.WriteEntry("Brak połączenia z webserwisem: " + conn.ErrMsg, EventType.Error);
                return false;
            }
            if (conn.SetKeys || conn.TokenDate != SetTokenDate(uWebserwis.TokenDate))
            {
                uWebserwis.ClientID = conn.ClientID;
                uWebserwis.TokenDate = conn.TokenDate.HasValue ? conn.TokenDate.Value.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : uWebserwis.TokenDate;
                uWebserwis.Save();
            }
            return true;
        }
    }
}
