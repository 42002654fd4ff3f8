/*
 * Retrieves product, stock, category and catalogue files from a fixed FTP host, using a login,
 * password, customer id and passive-mode flag read from settings in the constructor. Each download
 * method first checks the credentials, builds an ftpconnect and fetches a remote path built from
 * the id; some names also carry today's date. Most then unpack the archive with rozpakuj into a
 * new tick-named folder under the temp path and copy the matching files to the caller's path,
 * while GetDostepnosc saves its text file directly. GetCheck only tests the connection. The static
 * GetIMG fetches one image over HTTP with a separate image login and writes failures to the event
 * log instead of ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Diagnostics;


namespace ixraLio.objekty.online.hama
{
    public class pobierz
    {

        /// <summary>
        /// Passive-mode flag passed to ftpconnect.UsePasive.
        /// </summary>
        private bool tryb;
        #region zmienne

        private string login = string.Empty;
        private string pwd = string.Empty;
        private string host = @"ftp.hama.de";
        private string id = string.Empty;

        private string imgLogin = string.Empty;
        private string imgPwd = string.Empty;
        #endregion

        /// <summary>
        /// Instance methods set or clear this; GetIMG is static and never sets it.
        /// </summary>
        private string errMsg = string.Empty;
        public string ErrMsg { get { return errMsg;} }
        #region konstruktor

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LHama", true, Conn);            
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PHama", true, Conn);
            id = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IDHama", true, Conn);
            // Only the exact string "True" turns passive mode on; "true" in lower case or an empty
            // setting gives false.
            tryb = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybHama", true, Conn) == "True") ? true : false;

            // These image credentials are only checked by GetCheck; GetIMG reads its own copies
            // from settings again.
            imgLogin = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HamaImgLogin", true, Conn);
            imgPwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HamaImgPwd", true, Conn);

        }

        #endregion

        #region metody

        public bool GetCheck()
        {
           bool Wynik = true;
           errMsg = string.Empty;
           ftpconnect ftp;

            try
            {
                // The checks run in order: missing login, pwd or id; then blank image credentials;
                // only then the FTP test. The first check compares against empty exactly, so a
                // whitespace-only value gets past it.
                if (login == string.Empty || pwd == string.Empty || id == string.Empty) { errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie."; Wynik = false; }
                else if(string.IsNullOrWhiteSpace(imgLogin) || string.IsNullOrWhiteSpace(imgPwd))
                { errMsg = "Proszę wypełnić pola Login oraz Hasło dla pobierania zdjęć w Automat->Logowanie."; Wynik = false;}
                else
                {
                    ftp = new ftpconnect();
                    ftp.Host = host;
                    ftp.User = login;
                    ftp.Password = pwd;
                    ftp.UsePasive = tryb;
                    
                    // Success needs a non-empty list from TestPolaczenia; an empty list fails,
                    // with ftp.Error appended to the message.
                    List<string> files = ftp.TestPolaczenia();
                    if (files.Count > 0) Wynik = true;
                    else { errMsg = "Błąd logowania na FTP: " + ftp.Error; Wynik = false; }
                    
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;                
            }
            finally
            {
                ftp = null;
            }

            return Wynik;
        }

        public bool GetFile(string _fileOut)
        {
            bool Wynik = false;
            string _result = string.Empty;

            try
            {



                // Unlike GetCheck, blank image credentials do not block this download.
                if (login == string.Empty || pwd == string.Empty || id == string.Empty) { errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie."; Wynik = false; }
                else
                {

                    ftpconnect ftp = new ftpconnect();
                    // Every download method turns binary mode on; GetCheck leaves UseBinary as it
                    // is.
                    ftp.UseBinary = true;
                    ftp.Host = host;
                    ftp.User = login;
                    ftp.Password = pwd;
                    ftp.UsePasive = tryb;


                    string _tempPath = System.IO.Path.GetTempFileName();
                    // The archive goes into an empty temp file, and catPath names a new folder by
                    // DateTime.Now.Ticks, so runs at different moments extract into different
                    // folders.
                    string catPath = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());


                    //<id_klienta>_artsta_pl.zip
                    string pathPlik = string.Format("/out/{0}_artsta_pl.zip", id);

                    // For example, id 123 gives /out/123_artsta_pl.zip.
                    ftp.Download(pathPlik, _tempPath);    


                    if (!Directory.Exists(catPath)) { Directory.CreateDirectory(catPath); }

                    rozpakuj.Rozpakuj(catPath, _tempPath);

                    // Only extracted files ending in _artsta_pl.txt are taken. File.Copy does not
                    // overwrite, so an existing _fileOut or a second match throws, and the method
                    // returns false.
                    string[] FileList = Directory.GetFiles(catPath, "*_artsta_pl.txt");
                    foreach (string _filetemp in FileList)
                    {
                        File.Copy(_filetemp, _fileOut);

                        if (File.Exists(_filetemp)) File.Delete(_filetemp);

                        Wynik = true;
                        errMsg = string.Empty;

                    }
                    if(Directory.Exists(_tempPath)) Directory.Delete(_tempPath, true);

                    // Wynik becomes true only inside the loop, so an archive with no matching file
                    // ends with the message that no file was found.
                    if (Wynik) errMsg = string.Empty;
                    else errMsg = "Nie znaleziono pliku.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }


        public bool GetDostepnosc(string _fileOut)
        {
            bool Wynik = false;
            string _result = string.Empty;

            try
            {
                if (login == string.Empty || pwd == string.Empty || id == string.Empty) { errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie."; Wynik = false; }
                else
                {

                    ftpconnect ftp = new ftpconnect();
                    ftp.UseBinary = true;
                    ftp.Host = host;
                    ftp.User = login;
                    ftp.Password = pwd;
                    ftp.UsePasive = tryb;

                    string _tempPath = System.IO.Path.GetTempFileName();

                    string pathPlik = string.Format("/out/{0}_hama_av_codes.txt", id);




                    

                    // The text file goes straight to _fileOut with no unpacking. Success depends
                    // on ftp.Error being empty rather than on an exception.
                    ftp.Download(pathPlik, _fileOut);
                    if (ftp.Error == string.Empty) Wynik = true;
                    else { errMsg = ftp.Error; Wynik = false; }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }


        public bool GetFileXML(string _fileOut)
        {
            bool Wynik = false;
            string _result = string.Empty;


            try
            {


                if (login == string.Empty || pwd == string.Empty || id == string.Empty) { errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie."; Wynik = false; }
                else
                {

                    ftpconnect ftp = new ftpconnect();
                    ftp.UseBinary = true;
                    ftp.Host = host;
                    ftp.User = login;
                    ftp.Password = pwd;
                    ftp.UsePasive = tryb;


                    string _tempPath = System.IO.Path.GetTempFileName();
                    string catPath = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());


                    // The name uses today's local date with zero-padded month and day: id 123 with
                    // month 3 and day 5 gives /out/16123_slimcat_ followed by the four-digit year,
                    // 0305 and .xml.zip.
                    string pathPlik = string.Format("/out/16{0}_slimcat_{1}{2}{3}.xml.zip",id,DateTime.Now.Year.ToString(),DateTime.Now.Month.ToString().PadLeft(2,Convert.ToChar("0")), DateTime.Now.Day.ToString().PadLeft(2, Convert.ToChar("0")));




                    ftp.Download(pathPlik, _tempPath);

                    

                    if (!Directory.Exists(catPath)) { Directory.CreateDirectory(catPath); }

                    
                    rozpakuj.Rozpakuj(catPath, _tempPath);

                    string[] FileList = Directory.GetFiles(catPath, "*.xml"); 
                    foreach(string _filetemp in FileList)
                    {
                        // File.Copy without overwrite throws if _fileOut already exists or if the
                        // archive holds more than one XML file.
                        File.Copy(_filetemp, _fileOut);

                        if(File.Exists(_filetemp)) File.Delete(_filetemp);

                        Wynik = true;
                        errMsg = string.Empty;

                    }

                    // DTD files from the archive go into the folder that holds _fileOut, and the
                    // copy may overwrite a file of the same name there.
                    string[] FileListdtd = Directory.GetFiles(catPath, "*.dtd"); 
                    foreach(string _filetemp in FileListdtd)
                    {
                        FileInfo fileinfo = new FileInfo(_fileOut);
                        FileInfo fileinfodtd = new FileInfo(_filetemp);
                        // The target folder is found by removing the file name text from the
                        // _fileOut string.
                        DirectoryInfo _dtddir = new DirectoryInfo(_fileOut.Replace(fileinfo.Name, string.Empty));

                        File.Copy(_filetemp, string.Format("{0}\\{1}",_dtddir.FullName, fileinfodtd.Name), true);

                        if(File.Exists(_filetemp)) File.Delete(_filetemp);

                        Wynik = true;
                        errMsg = string.Empty;

                    }

                    if (Directory.Exists(_tempPath)) Directory.Delete(_tempPath, true);

                    if (Wynik) errMsg = string.Empty;
                    else errMsg = "Nie znaleziono pliku.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }

        public bool GetDostepnoscXML(string _fileOut)
        {
            bool Wynik = false;
            string _result = string.Empty;
            
           
            try
            {


                if (login == string.Empty || pwd == string.Empty || id == string.Empty) { errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie."; Wynik = false; }
                else
                {

                    ftpconnect ftp = new ftpconnect();
                    ftp.UseBinary = true;
                    ftp.Host = host;
                    ftp.User = login;
                    ftp.Password = pwd;
                    ftp.UsePasive = tryb;


                    string _tempPath = System.IO.Path.GetTempFileName();
                    string catPath = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());




                    // Same date-stamped pattern as GetFileXML, with _upd_ in place of _slimcat_.
                    string pathPlik = string.Format("/out/16{0}_upd_{1}{2}{3}.xml.zip", id, DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString().PadLeft(2, Convert.ToChar("0")), DateTime.Now.Day.ToString().PadLeft(2, Convert.ToChar("0")));

                    ftp.Download(pathPlik, _tempPath);   
                    

                    if (!Directory.Exists(catPath)) { Directory.CreateDirectory(catPath); }


                    rozpakuj.Rozpakuj(catPath, _tempPath);

                    // Unlike GetFileXML, an archive with no XML leaves Wynik false without setting
                    // ErrMsg, so any earlier message stays.
                    string[] FileList = Directory.GetFiles(catPath, "*.xml"); 
                    foreach(string _filetemp in FileList)
                    {
                        File.Copy(_filetemp, _fileOut);

                        if(File.Exists(_filetemp)) File.Delete(_filetemp);

                        Wynik = true;
                        errMsg = string.Empty;

                    }
                    
                    if (Directory.Exists(_tempPath)) Directory.Delete(_tempPath, true);

                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }

        public bool GetGrupyXML(string _fileOut)
        {
            bool Wynik = false;
            string _result = string.Empty;

            try
            {
                if (login == string.Empty || pwd == string.Empty || id == string.Empty) { errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie."; Wynik = false; }
                else
                {

                    ftpconnect ftp = new ftpconnect();
                    ftp.UseBinary = true;
                    ftp.Host = host;
                    ftp.User = login;
                    ftp.Password = pwd;
                    ftp.UsePasive = tryb;


                    string _tempPath = System.IO.Path.GetTempFileName();
                    string catPath = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());


                    // A fixed name with no date: /out/16 followed by the id and _categories.zip.
                    string pathPlik = string.Format("/out/16{0}_categories.zip", id);




                    ftp.Download(pathPlik, _tempPath);

                    

                    if (!Directory.Exists(catPath)) { Directory.CreateDirectory(catPath); }
                    rozpakuj.Rozpakuj(catPath, _tempPath);

                    string[] FileList = Directory.GetFiles(catPath, "*.xml"); 
                    foreach(string _filetemp in FileList)
                    {
                        File.Copy(_filetemp, _fileOut);

                        if(File.Exists(_filetemp)) File.Delete(_filetemp);

                        Wynik = true;
                        errMsg = string.Empty;

                    }

                    if (Directory.Exists(_tempPath)) Directory.Delete(_tempPath, true);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }
        #endregion

        #region metody statyczne

        /// <summary>
        /// Static, so it needs no instance; it reads HamaImgLogin and HamaImgPwd itself. If either
        /// is empty, it returns false without logging anything.
        /// </summary>
        public static bool GetIMG(string imgLink, string _hddFile, string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            bool Wynik = false;
            string _result = string.Empty;

            try
            {
                string _imgLogin = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HamaImgLogin", true, Conn);
                string _imgPwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HamaImgPwd", true, Conn);
                if (_imgLogin == string.Empty || _imgPwd == string.Empty) Wynik = false;
                else
                {
                    NetworkCredential credentials = new NetworkCredential(_imgLogin, _imgPwd);
                    WebClient _client = new WebClient();
                    // UseDefaultCredentials is set first, and assigning Credentials afterwards
                    // replaces those defaults, so the image login is the one sent.
                    _client.UseDefaultCredentials = true;
                    _client.Credentials = credentials;
                    _client.DownloadFile(imgLink, _hddFile);
                    Wynik = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the event log named by Conn, with app as the source. An
                // exception thrown while logging is not caught inside this catch.
                EventLog log = new EventLog(Conn);
                log.Source = app;
                log.WriteEntry("Błąd podczas pobierania zdjęcia Hama. Opis: " + ex.Message, EventLogEntryType.Error);
                Wynik = false;
            }
            finally
            {
                
            }

            return Wynik;
        }
        #endregion

    }
}
