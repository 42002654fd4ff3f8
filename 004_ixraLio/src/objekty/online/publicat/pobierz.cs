/*
 * Connects to a fixed FTP host using a login, password, file-name part and passive-mode flag read
 * from the settings store. GetCheck tests the connection, and GetDuzyXML downloads a dated crm_
 * XML file to the caller path, falling back to the previous day's file when the server reports it
 * unavailable. Both refuse to run when the login or password is empty, and both report failures
 * through ErrMsg.
 */
namespace ixraLio.objekty.online.publicat
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Services.Description;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class pobierz
    {
        private string host = "ftp.publicat.pl";

        private string login = string.Empty;

        private string pwd = string.Empty;

        private string nazwa = string.Empty;

        private bool tryb = false;

        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LPublicat", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PPublicat", true, Conn);
            nazwa = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NPublicat", true, Conn);
            // Only the exact text "True" turns passive mode on; "true", an empty value or anything
            // else leaves it off.
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybPublicat", true, Conn) == "True" ? true : false;
        }

        public bool GetCheck()
        {
            bool check = true;
            string user = string.Empty;
            ftpconnect dane;
            try
            {
                // The test is against string.Empty only, so a null login or password gets past it.
                if (login != string.Empty && pwd != string.Empty)
                {
                    dane = new ftpconnect();
                    dane.Host = host;
                    dane.User = login;
                    dane.Password = pwd;

                    dane.UsePasive = tryb;

                    // A non-empty result from TestPolaczenia counts as success; an empty one takes
                    // its message from dane.Error.
                    if (dane.TestPolaczenia().Count > 0)
                    {
                        check = true;
                    }
                    else
                    {
                        this.errMsg = dane.Error;
                        check = false;
                    }
                }
                else
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                    check = false;
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                check = false;
            }
            finally
            {
                dane = null;
                user += string.Empty;
            }
            return check;
        }

        public bool GetDuzyXML(string _fileOut)
        {
            bool check = false;
            string user = string.Empty;
            ftpconnect dane;
            try
            {
                if (login != string.Empty && pwd != string.Empty)
                {
                    dane = new ftpconnect();
                    // Binary mode is set only for the download; GetCheck leaves UseBinary at
                    // whatever ftpconnect starts with.
                    dane.UseBinary = true;
                    dane.Host = host;
                    dane.User = login;
                    dane.Password = pwd;
                    dane.UsePasive = tryb;

                    string temp = Path.GetTempFileName();

                    // ToShortDateString follows the current culture and local clock, so the remote
                    // name depends on the machine's date format: with nazwa shop and short date d,
                    // the path is /crm_shop_d.xml.
                    string filenme = string.Format("/crm_{0}_{1}.xml", nazwa, DateTime.Now.Date.ToShortDateString());

                    dane.Download(filenme, _fileOut);

                    // The retry runs only when Error equals this exact FTP 550 message text, so a
                    // differently worded message skips it. The retry asks for the same name with
                    // the previous day's date.
                    if (dane.Error == "Serwer zdalny zwrócił błąd: (550) Plik niedostępny (np. nie znaleziono pliku, brak dostępu).")
                    {
                        filenme = string.Format("/crm_{0}_{1}.xml", nazwa, DateTime.Now.Date.AddDays(-1).ToShortDateString());

                        dane.Download(filenme, _fileOut);
                    }

                    // The result is read from dane.Error after the last Download call: a null or
                    // empty Error means success, and anything else is copied to ErrMsg.
                    this.errMsg = dane.Error;
                    check = string.IsNullOrEmpty(dane.Error);
                }
                else
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                    check = false;
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                check = false;
            }
            finally
            {
                dane = null;
                user += string.Empty;
            }
            return check;
        }
    }
}
