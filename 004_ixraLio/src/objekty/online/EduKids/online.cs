/*
 * Downloads one file from an FTP server and tests that the server can be reached, using
 * credentials and options read from settings at construction. GetXML and GetCheck each build a new
 * ftpconnect from the same fields. When login or password is empty, neither method contacts the
 * server; each returns false with a message instead. Failures from ftpconnect arrive through its
 * Error text and other failures arrive as exceptions; both end as false with ErrMsg set.
 */
using System;
using System.ServiceProcess;

namespace ixraLio.objekty.online.EduKids
{
    public class online
    {

        #region Właściwości

        public string ErrMsg { get; private set; }
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string host = string.Empty;
        private string sciezka= string.Empty;
        private bool tryb;

        #endregion

        #region Funkcje Publiczne
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginEdukids", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdEdukids", true, Conn);
            // Only the exact text "True" turns passive mode on; "true", an empty value or anything
            // else leaves it off.
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybEdukids", true, Conn) == "True";

            sciezka = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FilePathEdukids", true, Conn);
            // A blank or whitespace-only setting falls back to a built-in path, and the host below
            // falls back to a built-in server, so only login and password have to be configured.
            if (string.IsNullOrWhiteSpace(sciezka))
                sciezka = "/6.Plik XML/Plik Edu Kids.xml";

            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostEdukids", true, Conn);
            if (string.IsNullOrWhiteSpace(host))
                host = "ftp.edukids.eu";
        }

        public bool GetXML(string _fileOut)
        {
            bool zwrot = false;
            String problem = string.Empty;
            ftpconnect f;
            try
            {
            if (login == string.Empty || pwd == string.Empty)
            {
                ErrMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                zwrot = false;
            }
            else
            {
                f = new ftpconnect();
                f.UseBinary = true;
                f.TimeOut = 300000;
                
                f.Host = host;

                f.User = login;
                f.Password = pwd;
                f.UsePasive = tryb;
                // Success is judged by ftpconnect leaving Error equal to the empty string. Any
                // other value, including null, takes the failure branch, and the text is stored in
                // ErrMsg after a fixed not-found prefix.
                f.Download(sciezka, _fileOut);
                if (f.Error == String.Empty)
                {
                    zwrot = true;
                    ErrMsg = string.Empty;
                }
                else
                {
                    zwrot = false;
                    ErrMsg = "Nie znaleziono pliku. Opis:" + f.Error;
                }
            }
        }
            catch (Exception SQLex)
            {
                ErrMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                f = null;
                problem = String.Empty;
            }
            return zwrot;
        }

        public bool GetCheck()
        {
            bool zwrot= true;
            String problem= string.Empty;
            ftpconnect f;
            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    ErrMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie.";
                    zwrot = false;
                }
                else
                {
                    f = new ftpconnect();
                    f.Host = host;

                    f.User = login;
                    f.Password = pwd;
                    f.UsePasive = tryb;
                // The check passes when TestPolaczenia returns at least one item; an empty result
                // copies ftpconnect's Error into ErrMsg. Unlike GetXML, this method sets no
                // timeout and no binary mode.
                if (f.TestPolaczenia().Count > 0)
                    zwrot = true;
                else
                {
                    ErrMsg = f.Error;
                    zwrot = false;
                }
            }
        }
            catch (Exception SQLex)
            {
                ErrMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                f = null;
                problem = String.Empty;
            }
            return zwrot;
        }

        #endregion
    }
}
