/*
 * Wraps an FTP source whose host, login, password and passive-mode flag are each read through
 * rejestry.GetRejestry in the constructor. GetCheck builds an ftpconnect from those values and
 * treats a non-empty result from TestPolaczenia as a working connection. GetFile downloads one
 * fixed remote file in binary mode to a local path. Both methods return false without connecting
 * when the login or password is empty, and they leave the reason in errMsg for ErrMsg.
 */
using ixraLio.pl.quanoVel.webapi;
using System;
using System.Data.SqlClient;

namespace ixraLio.objekty.online.Kordian
{
    public class online
    {
        private String login = String.Empty;
        private String pwd = String.Empty;
        private String host = String.Empty;

        private String errMsg = String.Empty;


        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            
        }
        /// <summary>
        /// True only when the stored setting is exactly the text True; any other value, including
        /// lower-case true, gives false.
        /// </summary>
        private Boolean tryb;

        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {

            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                   "HostKordian",
                   true,
                   Conn);

            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "LoginKordian",
                     true,
                     Conn);

            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "PwdKordian",
                     true,
                     Conn);

            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "TrybKordian",
                     true,
                     Conn) == "True" ? true : false;

        }

        public Boolean GetCheck()
        {
            bool rc = false;

            String s = String.Empty;
            ftpconnect cFTP;

            try
            {

                // Only the login and password are checked here; an empty host still goes on to the
                // connection test.
                if ((login == String.Empty) || (pwd == String.Empty))
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie.";
                    rc = false;
                    return rc;
                }

                cFTP = new ftpconnect();
                cFTP.Host = host;
                cFTP.User = login;
                cFTP.Password = pwd;
                cFTP.UsePasive = tryb;
                // Success rests only on the count of the returned collection; when it is empty,
                // the ftpconnect Error text becomes errMsg.
                if (cFTP.TestPolaczenia().Count > 0) 
                {
                    rc = true;
                }
                else
                {
                    errMsg = cFTP.Error;
                    rc = false;
                }

            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                cFTP = null;
                s = String.Empty;
            }

            return rc;
        }
        public bool GetFile(String _fileOut)
        {
            bool rc = false;

            String s = String.Empty;
            ftpconnect cFTP;
            try
            {

                if ((login == String.Empty) || (pwd == String.Empty) )
                {
                    errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                    rc = false;
                    return rc;
                }

                string FileIn;

                cFTP = new ftpconnect();
                cFTP.UseBinary = true;
                // Binary mode and the 300000 timeout are set only for downloads; GetCheck leaves
                // ftpconnect at its defaults.
                cFTP.TimeOut = 300000;
                cFTP.Host = host;
                cFTP.User = login;
                cFTP.Password = pwd;
                cFTP.UsePasive = tryb;
                FileIn = @"/b2productdata.csv";

                    cFTP.Download(FileIn, _fileOut);
                // Download gives no return value here, so an empty Error afterwards counts as
                // success and clears any earlier errMsg.
                if (cFTP.Error == String.Empty)
                {
                    rc = true;
                    errMsg = String.Empty;
                }
                else
                {
                    rc = false;
                    errMsg = "Nie znaleziono pliku. Opis:" + cFTP.Error;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                cFTP = null;
                s = String.Empty;                                
            }

            return rc;
        }




    }
}
