/*
 * Fetches a zipped XML file from an FTP server whose host, login, password and passive-mode flag
 * come from the settings registry. GetCheck logs in and treats a non-empty result list from
 * TestPolaczenia as success. GetFile downloads a fixed archive name into a temp file and unzips it
 * into a fresh folder named after the current tick count. It then copies the matching XML to the
 * caller's path. Both methods return false and set ErrMsg when credentials are missing or any step
 * throws.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Difox
{
    public class online
    {
        /// <summary>
        /// True selects passive FTP mode. It is set only when the registry value equals
        /// bool.TrueString, "True", and the comparison is case-sensitive, so a value such as "true"
        /// leaves passive mode off.
        /// </summary>
        private bool tryb = false; //Pasywny - True
        
        public string ErrMsg { get { return errMsg; } }

        string login = "";
        string pwd = "";
        string host = "";

        private string errMsg = "";

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DifoxLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DifoxPwd", true, Conn);
            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DifoxHost", true, Conn);
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DifoxPasywny", true, Conn) == bool.TrueString ? true : false;
        }
        public bool GetCheck()
        {
            bool flaga = true;
            string folder = string.Empty;

            try
            {
                // Blank credentials stop the check before any connection is made, with a message
                // that points the user to the login settings screen.
                if (login == string.Empty || pwd == string.Empty || host == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz hosta w Automat->Logowanie.";
                    flaga = false;
                }
                else
                {
                    ftpconnect conn = new ftpconnect();
                    conn.Host = host;
                    conn.User = login;
                    conn.Password = pwd;
                    conn.UsePasive = tryb;

                    // Success means the listing returned at least one entry. An empty listing is
                    // reported as a login error that carries the connection's own Error text.
                    int ilePliktw = conn.TestPolaczenia().Count;
                    if (ilePliktw > 0)
                    {
                        flaga = true;
                    }
                    else
                    {
                        errMsg = "Błąd logowania na FTP: " + conn.Error;
                        flaga = false;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }
        /// <summary>
        /// Do pobrania.
        /// </summary>
        /// <param name="_fileOut"></param>
        public bool GetFile(string _fileOut)
        {
            bool flaga = false;
            string folder = string.Empty;

            try
            {
                if (login == string.Empty || pwd == string.Empty || host == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz hosta w Automat->Logowanie.";
                    flaga = false;
                }
                else
                {
                    ftpconnect conn = new ftpconnect();
                    // Binary mode is requested for the download so the zip bytes are transferred
                    // as they are.
                    conn.UseBinary = true;
                    conn.Host = host;
                    conn.User = login;
                    conn.Password = pwd;
                    conn.UsePasive = tryb;

                    string plikZip = System.IO.Path.GetTempFileName();
                    // Using DateTime.Now.Ticks as the folder name gives each call its own
                    // extraction folder under the temp path. The trailing backslash lets file
                    // names be appended directly.
                    string folderTemp = (System.IO.Path.GetTempPath() + string.Format(@"{0}\", DateTime.Now.Ticks.ToString()));
                    string nazwaPlikuZip = "/" + "DIFOX-16538505.XML.ZIP";
                    conn.Download(nazwaPlikuZip, plikZip);

                    if (!Directory.Exists(folderTemp))
                    {
                        Directory.CreateDirectory(folderTemp);
                    }

                    rozpakuj.UnZip(folderTemp, plikZip);


                    // The search pattern is the exact file name, so at most one file matches and
                    // is copied. File.Copy throws if _fileOut already exists, and that exception
                    // is handled by the catch below.
                    foreach (var item in System.IO.Directory.GetFiles(folderTemp, "DIFOX-16538505.XML"))
                    {
                        File.Copy(item, _fileOut);
                        if (File.Exists(item))
                        {
                            File.Delete(item);
                        }
                        flaga = true;
                        errMsg = "";
                    }
                    if (Directory.Exists(plikZip))
                    {
                        Directory.Delete(plikZip, true);
                    }

                    // If the archive held no matching file, flaga is still false here, and a
                    // not-found message is set without any exception having been thrown.
                    if (flaga)
                    {
                        errMsg = "";
                    }
                    else
                    {
                        errMsg = "Nie znaleziono pliku.";
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }
    }
}
