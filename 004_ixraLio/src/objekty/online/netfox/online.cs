/*
 * Downloads a dated XML file from an FTP server whose host, login, password, file suffix and
 * passive flag come from stored settings. GetFile first tries today's file name and, if that
 * fails, the same name with yesterday's date, writing to the same output path. GetCheck verifies
 * that all four text settings are filled and that TestPolaczenia returns at least one entry.
 * Failures are reported through ErrMsg and a false result.
 */
using System;
using System.Windows.Forms;

namespace ixraLio.objekty.online.netfox
{
    public class online
    {
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string host=string.Empty;
        private string plik=string.Empty;
        private string errMsg = string.Empty;
        public string ErrMsg
        {
            get { return errMsg; }
        }
        Boolean tryb;

        public online(string _registry_Logowanie
            , string app
            , string Conn
            , string idUstawienia)
        {
            
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "netfoxLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "netfoxPwd", true, Conn);
            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "netfoxHost", true, Conn);
            plik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "netfoxPlik", true, Conn);
            // Only the exact text "True" enables the mode. Any other stored value gives false.
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "netfoxPasywny", true, Conn)=="True"?true:false;

        }
        public bool GetCheck()
        {
            bool result = true;
            string xml = string.Empty;
            ftpconnect f = null;
            try
            {
                // Blank or whitespace-only values count as missing, so a single space in any
                // setting stops the check before connecting.
                if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(pwd) || string.IsNullOrWhiteSpace(host) || string.IsNullOrWhiteSpace(plik))
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło, hosta oraz nazwę odbiorcy w Automat->Logowanie.";
                    result = false;
                }
                else
                {
                    f = new ftpconnect() { Host = host, User = login, Password = pwd, UsePasive=tryb };
                    // A non-empty result counts as a successful login. Otherwise the FTP error is
                    // prefixed and stored.
                    if (f.TestPolaczenia().Count>0)
                    {
                        result = true;
                    }
                    else
                    {
                        errMsg = @"Błąd logowania na FTP: " + f.Error;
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
        public bool GetFile(string _fileOut)
        {
            Boolean result = false;
            string xml = string.Empty;
            ftpconnect f = null;
            try
            {
                if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(pwd) || string.IsNullOrWhiteSpace(host) || string.IsNullOrWhiteSpace(plik))
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło, hosta oraz nazwę odbiorcy w Automat->Logowanie.";
                    result = false;
                }
                else
                {
                    f = new ftpconnect();

                    f.UseBinary = true;
                    f.Host = host;
                    f.User = login;
                    f.Password = pwd;
                    f.UsePasive = tryb;

                    String remotePath = "/{0}_{1}_{2}_{3}.xml";
                    // The name is year, two-digit month, two-digit day and plik joined by
                    // underscores. For example, month 3, day 7 and plik "abc" give
                    // "/<year>_03_07_abc.xml".
                    String nazwa = String.Format(remotePath, DateTime.Now.Year, DateTime.Now.Month.ToString().PadLeft(2, '0'), DateTime.Now.Day.ToString().PadLeft(2, '0'),plik);

                    f.Download(nazwa, _fileOut);
                    // Error is tested with IsNullOrWhiteSpace, so a null or blank Error also
                    // counts as success.
                    if (string.IsNullOrWhiteSpace(f.Error))
                    {
                        errMsg = string.Empty;
                        result = true;
                    }
                    else
                    {
                        remotePath = "/{0}_{1}_{2}_{3}.xml";
                        // AddDays handles month and year boundaries, so on the first of a month
                        // the retry uses the last day of the previous month.
                        DateTime wczoraj = DateTime.Now.AddDays(-1);
                        nazwa = String.Format(remotePath, wczoraj.Year, wczoraj.Month.ToString().PadLeft(2, '0'), wczoraj.Day.ToString().PadLeft(2, '0'), plik);

                        f.Download(nazwa, _fileOut);
                        if (string.IsNullOrWhiteSpace(f.Error))
                        {
                            errMsg = string.Empty;
                            result = true;
                        }
                        else
                        {
                            // When both dates fail, only the second attempt's error is kept.
                            errMsg = f.Error;
                            result = false;
                        }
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
