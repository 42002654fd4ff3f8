/*
 * Downloads one fixed file, towary.xml, from an FTP server whose host, login, password and
 * transfer mode come from stored settings. GetCheck and DuzyXML each build their own ftpconnect,
 * set the same connection values, and check for empty credentials before connecting. Failures are
 * reported through ErrMsg and a false result.
 */
using System;

namespace ixraLio.objekty.online.morax
{
    public class pobierz
    {
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string host = string.Empty;
        private string errMsg = string.Empty;
        public string ErrMsg
        {
            get { return errMsg; }
        }
        Boolean tryb;

        public pobierz(string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia)
        {

            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LMorax", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PMorax", true, Conn);
            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HMorax", true, Conn);
            // Only the exact text "True" enables the mode. Any other value, including "true" or
            // null, gives false.
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybMorax", true, Conn) == "True" ? true : false;
        }

        public bool GetCheck()
        {
            Boolean result = true;
            string xml = string.Empty;
            ftpconnect f = null;
            try
            {
                // Only login and pwd are required here. An empty host still goes on to the
                // connection test.
                if (login == string.Empty || pwd == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie.";
                    result = false;
                }
                else
                {
                    f = new ftpconnect();

                    f.Host = host;
                    f.User = login;
                    f.Password = pwd;
                    f.UsePasive = tryb;
                    // A non-empty result from TestPolaczenia counts as a working connection. An
                    // empty one reports f.Error.
                    if (f.TestPolaczenia().Count > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        errMsg = f.Error;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                f = null;
                xml = string.Empty;
            }
            return result;
        }
        public bool DuzyXML(string _fileOut)
        {
            Boolean result = false;
            string xml = string.Empty;
            ftpconnect f = null;
            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                    result = false;
                }
                else
                {
                    f = new ftpconnect();

                    // Binary transfer copies the file's bytes unchanged, so the XML encoding is
                    // not altered on download.
                    f.UseBinary = true;
                    // 300000 ms allows five minutes for the transfer.
                    f.TimeOut = 300000;
                    f.Host = host;
                    f.User = login;
                    f.Password = pwd;
                    f.UsePasive = tryb;

                    String remotePath = "/towary.xml";
                    f.Download(remotePath, _fileOut);
                    // Download signals its outcome only through f.Error, so an empty Error is the
                    // success test.
                    if (f.Error == String.Empty)
                    {
                        result = true;
                        errMsg = String.Empty;
                    }
                    else
                    {
                        result = false;
                        errMsg = "Nie znaleziono pliku. Opis:" + f.Error;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                f = null;
                xml = string.Empty;
            }
            return result;
        }
    }
}
