/*
 * Logs in to the Axami web API with credentials read through rejestry.GetRejestry, downloads the
 * product catalogue XML in that session and logs out again. All requests share one
 * CookieContainer, so the session cookie set by the JSON login POST in GetCheck is what authorises
 * the later GET in GetXml. The doLogout flag decides whether LogOut really sends the logout POST.
 * GetXml clears the flag before logging in, so the check it runs keeps the session open, and sets
 * it once the login succeeds so the finally block ends the session. Failures come back as false
 * with a message in ErrMsg.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.Axami
{
    /// <summary>
    /// Zawiera metody związane z obsługą online sklepu AXAMI
    /// </summary>
    public class online
    {
        private const string loginUrl = @"https://www.b2b.axami.pl/api/login/login";
        private const string logoutUrl = @"https://www.b2b.axami.pl/api/login/logout";
        private const string xmlDownloadUrl = @"https://www.b2b.axami.pl/pliki/xml/produkty/katalog.xml?term=&category=0&group=0&availability=false&sort=1&order=2";

        private class JsonLoginForm
        {
            public LoginData model { get; set; }
        }

        private class LoginData
        {
            public string name { get; set; }
            public string password { get; set; }
            public bool rememberMe { get; set; }
        }
        private class LoginResponse
        {
            public int status { get; set; }
            public string data { get; set; }
            public string userName { get; set; }
            public object userRoles { get; set; }
            public object carts { get; set; }
            public string contractorName { get; set; }
            public string contractorAddress { get; set; }
        }

        private class LogoutResponse
        {
            public int status { get; set; }
            public string data { get; set; }
        }
        
        /// <summary>
        /// Login z serwisu
        /// </summary>
        private string login;

        /// <summary>
        /// Hasło z serwisu
        /// </summary>
        private string password;

        /// <summary>
        /// Ciastko z webserwisu (przekazujemy aby wejść do bazy jako zalogowany użytkownik)
        /// </summary>
        private CookieContainer cookie;

        /// <summary>
        /// Zawiera informację, czy po przetworzeniu plików wymagany jest logout i usunięcie ciastka z cache
        /// </summary>
        private bool doLogout = false;

        /// <summary>
        /// Set only on failure paths and never reset, so after a successful call it may still hold
        /// an earlier error; a login rejected without an exception returns false and leaves it
        /// unchanged.
        /// </summary>
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AxamiLogin", true, Conn);
            this.password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AxamiPassword", true, Conn);
            this.cookie = new CookieContainer();
            // Starting as true means GetCheck called on its own logs out straight after a
            // successful login, so no session stays open.
            this.doLogout = true;
        }

        /// <summary>
        /// Pobiera XML z towarami i zapisuje go pod podaną nazwą
        /// </summary>
        public bool GetXml(string fieOut)
        {
            // Cleared before GetCheck so the LogOut it calls on success does nothing and the fresh
            // session cookie stays valid for the download below.
            this.doLogout = false;

            bool done = true;
            try
            {
                // Logujemy się do serwisu i aktualizujemy ciastko
                if (GetCheck())
                {
                    // From here on the finally block must end the session, because the login
                    // succeeded.
                    doLogout = true;
                    webserwis saxon = new webserwis();
                    // The catalogue response is decoded as Windows-1250 and may arrive compressed,
                    // while the login and logout calls use UTF-8.
                    saxon.Kodowanie = Encoding.GetEncoding(1250);
                    saxon.Ciastko = this.cookie;
                    saxon.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                    saxon.Use_cookies = true;
                    string result = saxon.GET(xmlDownloadUrl);

                    // Zapisujemy XML do pliku
                    if (string.IsNullOrWhiteSpace(saxon.Error))
                    {
                        // Parsing before saving means malformed content throws XmlException and no
                        // file is written.
                        XDocument.Parse(result).Save(fieOut);
                    }
                    else
                    {
                        this.ErrMsg = saxon.Error;
                        done = false;
                    }
                }
                else
                {
                    done = false;
                    // No session was opened, so the finally block must not send a logout.
                    this.doLogout = false;
                }
            }
            catch (XmlException ex)
            {
                // Appends the whole exception text, not only its message as the generic handler
                // below does.
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex;
                done = false;
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                done = false;
            }
            finally
            {
                this.LogOut();
            }

            return done;
        }

        /// <summary>
        /// Sprawdza, czy można zalogować się na konto Axami
        /// </summary>
        public bool GetCheck()
        {
            bool done = true;
            try
            {
                JsonLoginForm logonForm = new JsonLoginForm();
                // Serialises as a JSON object with one model property wrapping name, password and
                // rememberMe, using the lowercase property names declared above as the keys.
                logonForm.model = new LoginData
                {
                    name = this.login,
                    password = this.password,
                    rememberMe = false
                };

                webserwis saxon = new webserwis();
                saxon.Kodowanie = Encoding.UTF8;
                saxon.ContentType = @"application/json";
                saxon.Ciastko = this.cookie;
                saxon.Use_cookies = true;
                LoginResponse resultLogon = JsonConvert.DeserializeObject<LoginResponse>(saxon.POST(loginUrl, JsonConvert.SerializeObject(logonForm)));
                
                // Success needs both status 1 and this exact response text; any other wording,
                // even a change in letter case, counts as a failed login.
                if (resultLogon.status != 1 || resultLogon.data != @"Zalogowano pomyślnie.")
                    done = false;
                else
                    this.LogOut();
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                done = false;
            }
            
            return done;
        }

        /// <summary>
        /// Wylogowanie z serwisu i usunięcie ciastka z cache np. po pobraniu pliku menu i xml
        /// </summary>
        private void LogOut()
        {
            // The request is sent only when the flag is set, and it carries the same cookie
            // container the login filled.
            if (this.doLogout)
            {
                string result;

                webserwis saxon = new webserwis();
                saxon.Kodowanie = Encoding.UTF8;
                saxon.ContentType = @"application/json";
                saxon.Ciastko = this.cookie;
                saxon.Use_cookies = true;
                result = saxon.POST(logoutUrl, string.Empty);
            }
        }
    }
}
