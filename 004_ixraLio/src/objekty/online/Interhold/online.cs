/*
 * Downloads product CSV data and a weights file from one FTP server; host, credentials, passive
 * mode and remote paths are read from settings at construction. GetCsv, GetWagi and GetCheck each
 * call SprawdzDaneFtp first, which stops them with a message when host, login or password is
 * blank. Each then builds its own ftpconnect from the stored fields. GetCsv fetches two remote
 * files into temp files and appends both, recoded from windows-1250, to one output file.
 * GetZdjecie is static and reads the settings itself on every call, so it needs no instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Text;

namespace ixraLio.objekty.online.Interhold
{
    public class online
    {

        #region Właściwości

        public string ErrMsg { get; private set; }
        private string login;
        private string pwd;
        private string host;
        private string sciezkaPliku1;
        private string sciezkaPliku2;
        private string sciezkaWagi;
        private bool tryb;
        /// <summary>
        /// Used only by EncodeAndAppend to decode the downloaded bytes; it is fixed to windows-1250
        /// rather than taken from settings.
        /// </summary>
        private Encoding encoding;

        #endregion
        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginInterhold", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdInterhold", true, Conn);
            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostInterhold", true, Conn);
            sciezkaPliku1 = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Plik1Interhold", true, Conn);
            sciezkaPliku2 = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Plik2Interhold", true, Conn);
            sciezkaWagi = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WagiInterhold", true, Conn);
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybInterhold", true, Conn) == "True";
            encoding = Encoding.GetEncoding("windows-1250");
        }

        /// <summary>
        /// Decodes the whole source file as windows-1250 and appends the text to the destination,
        /// which File.AppendAllText creates if absent and writes as UTF-8. The source file is then
        /// deleted. Because the text is appended, any content already in the destination is kept
        /// and the new text follows it.
        /// </summary>
        private void EncodeAndAppend(string srcFilePath, string destFilePath)
        {
            File.AppendAllText(destFilePath, encoding.GetString(File.ReadAllBytes(srcFilePath)));
            File.Delete(srcFilePath);
        }

        public bool GetCsv(string _fileOut)
        {
            bool result = true;
            try
            {
                // When settings are missing, SprawdzDaneFtp sets ErrMsg and the call returns false.
                result = SprawdzDaneFtp();
                if (result)
                {

                    // GetTempFileName creates two separate empty files, one per remote file, so
                    // the second download never writes over the first.
                    var temp = Path.GetTempFileName();
                    var temp2 = Path.GetTempFileName();

                    var f = new ftpconnect()
                    {
                        Host = host,
                        User = login,
                        Password = pwd,
                        UsePasive = tryb,
                        TimeOut = 300000
                    };

                    f.Download(sciezkaPliku1, temp);

                    if (!string.IsNullOrWhiteSpace(f.Error))
                    {
                        result = false;
                        ErrMsg = f.Error;
                    }
                    else
                    {
                        EncodeAndAppend(temp, _fileOut);
                        // The first file is appended before the second download starts, so the
                        // output already holds it if the second download fails.
                        f.Download(sciezkaPliku2, temp2);
                        // A failed second download still ends as success with ErrMsg cleared; the
                        // output then holds only the first file's text.
                        if (!string.IsNullOrWhiteSpace(f.Error))
                        {
                            result = true;
                            ErrMsg = string.Empty;
                        }
                        else
                        {
                            EncodeAndAppend(temp2, _fileOut);
                        }
                    }
                }
            }
            catch (Exception SQLex)
            {
                ErrMsg = SQLex.Message;
                result = false;
            }
            return result;
        }

        public bool GetWagi(string _fileOut)
        {
            bool result = true;
            try
            {
                // As in GetCsv, missing settings give false together with a filled ErrMsg.
                result = SprawdzDaneFtp();
                if (result)
                {
                    // 1000 * 60 * 5 is 300000, the same value GetCsv gives as a literal.
                    var f = new ftpconnect()
                     {
                         Host = host,
                         User = login,
                         Password = pwd,
                         UsePasive = tryb,
                         TimeOut = 1000 * 60 * 5
                     };
                    f.Download(sciezkaWagi, _fileOut);
                    if (!string.IsNullOrWhiteSpace(f.Error))
                    {
                        result = false;
                        ErrMsg = f.Error;
                    }
                }
            }
            catch (Exception SQLex)
            {
                ErrMsg = SQLex.Message;
                result = false;
            }
            return result;
        }

        public bool GetCheck()
        {
            var result = true;
            try
            {
                // As in GetCsv, missing settings give false together with a filled ErrMsg.
                result = SprawdzDaneFtp();
                if (result)
                {
                    var f = new ftpconnect()
                    {
                        Host = host,
                        User = login,
                        Password = pwd,
                        UsePasive = tryb
                    };

                    // The connection counts as working when TestPolaczenia returns at least one
                    // item; otherwise ftpconnect's Error is copied to ErrMsg. No timeout is set
                    // for this test.
                    if (f.TestPolaczenia().Count > 0)
                        result = true;
                    else
                    {
                        ErrMsg = f.Error;
                        result = false;
                    }
                }
            }
            catch (Exception SQLex)
            {
                ErrMsg = SQLex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Checks only that the three values are present, not that they work; blank or whitespace
        /// counts as absent. The message is set only on failure, so a passing check leaves ErrMsg
        /// as it was.
        /// </summary>
        private bool SprawdzDaneFtp()
        {
            bool result = !string.IsNullOrWhiteSpace(host) && !string.IsNullOrWhiteSpace(login) && !string.IsNullOrWhiteSpace(pwd);
            if (!result)
            {
                ErrMsg = "Proszę wypełnić pola Host, Użytkownik i Hasło w Automat->Logowanie.";
            }
            return result;
        }

        /// <summary>
        /// Downloads one picture and saves it to the local path zwrot. The remote path is the
        /// pictures setting followed directly by _plik, with no separator added, so a setting "a/"
        /// with _plik "b.jpg" gives "a/b.jpg". If host, login or password is blank, the method
        /// returns false and logs nothing. An exception is not returned as a message; it is written
        /// as an error entry to the event log named by Conn, with app as the source.
        /// </summary>
        public static bool GetZdjecie(string _plik, string zwrot, string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            var zdjecia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ZdjeciaInterhold", true, Conn);

            var login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginInterhold", true, Conn);
            var pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdInterhold", true, Conn);
            var host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostInterhold", true, Conn);

            bool tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybInterhold", true, Conn) == "True";


            var result = !string.IsNullOrWhiteSpace(host) && !string.IsNullOrWhiteSpace(login) && !string.IsNullOrWhiteSpace(pwd);
            try
            {
                if (result)
                {
                    var f = new ftpconnect()
                    {
                        Host = host,
                        User = login,
                        Password = pwd,
                        UsePasive = tryb,
                        TimeOut = 1000 * 60 * 5
                    };

                    f.Download(zdjecia + _plik, zwrot);
                    // Here success depends only on ftpconnect's Error being null, empty or
                    // whitespace.
                    result = string.IsNullOrWhiteSpace(f.Error);
                }
            }
            catch (Exception ex)
            {
                result = false;
                var log = new EventLog(Conn);
                log.Source = app;
                log.WriteEntry("Wysapił błąd podczas pobierania zdjęć z serwera FTP dla dystrybutora Interhold. Szczegóły: " + ex.Message, EventLogEntryType.Error);
            }
            return result;
        }
        #endregion
    }
}
