/*
 * Fetches the products list from a remote service as XML, checks it for an error element and saves
 * it to a file. The constructor builds the base query with escaped credentials and reads the
 * language, so it must run before GetProducts. GetCheck runs GetProducts against a temp file to
 * test the connection. Failures return false with the reason in ErrMsg.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Adler
{
    class online
    {
        readonly string baseLink;
        string lang;
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The login and password are read from stored settings and placed in the query string.
            // Both are escaped before being inserted into the URL.
            baseLink = string.Format(@"https://www.adler.info/PL/pl/B2B_Server/?login={0}&password={1}&alternative=1",
                Uri.EscapeDataString(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AdlerLogin", true, Conn) ?? ""),
                Uri.EscapeDataString(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AdlerPwd", true, Conn) ?? ""));
            // The language value is not escaped and is appended to the query exactly as stored.
            lang = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AdlerLang", true, Conn);
        }
        public bool GetProducts(string fileOut)
        {
            bool build = true;
            try
            {
                webserwis ws = new webserwis() { Kodowanie = Encoding.UTF8 };
                // Adds the request parameters; %5B and %5D are the percent-encoded brackets of
                // data[id_lang], data[lists] and data[structure].
                string response = ws.GET(baseLink + @"&method=products&data%5Bid_lang%5D=" + lang + "&data%5Blists%5D=yes&data%5Bstructure%5D=complex&output=xml");
                // A non-empty ws.Error means the request itself failed, so the body is not parsed.
                if (string.IsNullOrWhiteSpace(ws.Error))
                {
                    XDocument development = XDocument.Parse(response);
                    // A response whose root has an error child counts as a failure. The explicit
                    // string cast gives null when that child is absent, which counts as success.
                    string blad = (string)development.Root.Element("error");

                    if (string.IsNullOrWhiteSpace(blad))
                    {
                        development.Save(fileOut);
                    }
                    else
                    {
                        build = false;
                        ErrMsg = blad;
                    }
                } else {
                    ErrMsg = ws.Error;
                    build = false;
                }
            }
            catch (System.Xml.XmlException xmlEx)
            {
                // XDocument.Parse throws XmlException when the body is not well-formed XML, and
                // this handler reports that with its own message.
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + xmlEx.Message;
                build = false;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                build = false;
            }

            // build starts true and only failure paths set it false; ErrMsg is assigned only on
            // those paths.
            return build;
        }
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file that GetProducts overwrites and that is
            // deleted right after. GetProducts catches its own exceptions, so the delete is
            // reached.
            string tempFile = Path.GetTempFileName();
            bool wynik = GetProducts(tempFile);
            File.Delete(tempFile);
            return wynik;
        }
    }
}
