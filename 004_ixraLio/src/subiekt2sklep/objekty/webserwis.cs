/*
 * Sends HTTP GET and form-encoded POST requests and returns each response body as trimmed text.
 * Both methods apply the same credentials, the user agent from webserwisy and, when enabled, the
 * shared cookie container. A failure is not thrown: it is stored in Error and an empty string is
 * returned.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using ixraLio;
namespace subiekt2sklep.objekty
{
    public class webserwis
    {
        /// <summary>
        /// Holds the message of the most recent failed call; a later successful call leaves it
        /// unchanged.
        /// </summary>
        private string error = string.Empty;
        private NetworkCredential auth;
        public NetworkCredential Auth
        {
            get { return auth; }
            set { auth = value; }
        }
        public string Error { get { return error; } }
        /// <summary>
        /// One container is reused across calls, so cookies set by one response are sent with later
        /// requests while Use_cookies is true.
        /// </summary>
        private CookieContainer ciastko = new CookieContainer();
        public CookieContainer Ciastko { get { return ciastko; } set { ciastko = value; } }
        private string proxy = string.Empty;
        public string Proxy { get { return proxy; } set { proxy = value; } }
        private bool use_cookies = false;    // dodaj opcjonalne ciasteczka
        public bool Use_cookies { get { return use_cookies; } set { use_cookies = value; } }
        public string GET(string uri)
        {
            string odpowiedz = string.Empty;
            try
            {
                HttpWebRequest pytanie = (HttpWebRequest)WebRequest.Create(uri);
                pytanie.UserAgent = webserwisy.UserAgent;
                pytanie.Credentials = auth;
                // Sends the credentials with the first request instead of waiting for a 401
                // challenge.
                pytanie.PreAuthenticate = true;
                if (use_cookies) { pytanie.CookieContainer = ciastko; }
                odpowiedz = new StreamReader(pytanie.GetResponse().GetResponseStream()).ReadToEnd().Trim().ToString();
            }
            catch (Exception ex)
            {
                // The empty odpowiedz is returned, so callers check Error to tell a failure from
                // an empty body.
                error = ex.Message;
            }
            return odpowiedz;
        }
        public string POST(string uri, string parametry)
        {
            string odpowiedz = string.Empty;
            try
            {
                HttpWebRequest pytanie = (HttpWebRequest)WebRequest.Create(uri);
                pytanie.UserAgent = webserwisy.UserAgent;
                pytanie.Method = "POST";
                pytanie.Credentials = auth;
                pytanie.PreAuthenticate = true;
                // parametry is sent as is, so the caller must pass already-encoded pairs such as
                // a=1&b=2.
                pytanie.ContentType = "application/x-www-form-urlencoded";
                if (use_cookies) { pytanie.CookieContainer = ciastko; }
                byte[] dane = Encoding.UTF8.GetBytes(parametry);
                //wyslij
                pytanie.ContentLength = dane.Length;
                // The body must be fully written and the stream closed before GetResponse is
                // called.
                Stream strumien = pytanie.GetRequestStream();
                strumien.Write(dane, 0, dane.Length);
                strumien.Close();
                //pobierz
                odpowiedz = new StreamReader(pytanie.GetResponse().GetResponseStream()).ReadToEnd().Trim().ToString();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return odpowiedz;
        }
    }
}
