/*
 * Downloads AWNarzedzia files over HTTP with the Chilkat component into a local path, using
 * addresses read from stored settings when the object is built. GetFile, GetStany and
 * GetFileMilwaukee share one pattern: unlock the component, download, then report the outcome as a
 * bool with any failure text left in ErrMsg. GetCheck tests the main link by downloading into a
 * throwaway temp file. ErrMsg is written only on failure and never cleared, so read it only after
 * a false result.
 */
namespace ixraLio.objekty.online.AWNarzedzia
{
    using System.IO;

    public class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        
        private string link = string.Empty;

        private string link_stan = string.Empty;

        private string linkMilwaukee = string.Empty;

        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Each address is fetched separately from the settings store for the given setting id.
            // The constructor does not check the values it gets back.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AWNarzedziaLink", true, Conn);
            link_stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AWNarzedziaLinkStany", true, Conn);
            linkMilwaukee = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AWNarzedziaLinkMilwaukee", true, Conn);
        }

        public bool GetFile(string _file)
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    // The component is unlocked before every download. If unlocking fails, no
                    // request is made and ErrMsg gets a fixed message instead of Chilkat's own
                    // error text.
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                    else
                    {
                        http.ConnectTimeout = 0;

                        http.ReadTimeout = 0;

                        // Download writes the response to the path in _file. On false, the
                        // component's LastErrorText is copied into ErrMsg as the only detail about
                        // the failure.
                        success = http.Download(link, _file);

                        if (success != true)
                        {
                            this.ErrMsg = http.LastErrorText;
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception, including one raised while the using block disposes the Http
                // object, becomes a false result, so callers only need to check the bool.
                this.ErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps as GetFile but downloads from the address passed in by the caller
        /// rather than a stored one.
        /// </summary>
        public bool GetFileMilwaukee(string _file, string _link )
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                    else
                    {
                        http.ConnectTimeout = 0;

                        http.ReadTimeout = 0;

                        success = http.Download(_link, _file);

                        if (success != true)
                        {
                            this.ErrMsg = http.LastErrorText;
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                this.ErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps as GetFile but fetches from the address stored under
        /// AWNarzedziaLinkStany.
        /// </summary>
        public bool GetStany(string _file)
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                    else
                    {
                        http.ConnectTimeout = 0;

                        http.ReadTimeout = 0;

                        success = http.Download(link_stan, _file);

                        if (success != true)
                        {
                            this.ErrMsg = http.LastErrorText;
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                this.ErrMsg = e.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // GetTempFileName already creates an empty file, so the download writes into an
            // existing file. The file is deleted whether or not the download worked, and only the
            // success flag is kept. File.Delete sits outside any try, so an error there reaches
            // the caller.
            var tempFile = Path.GetTempFileName();
            bool ret = this.GetFile(tempFile);
            File.Delete(tempFile);
            return ret;
        }
    }
} 
