/*
 * Downloads the FabrykaNarzedziGlob file with Chilkat HTTP to a local path, from the link read in
 * the constructor from rejestry under FNGlobUrl. Failure comes back as false, with the reason in
 * ErrMsg. GetCheck tests the link by downloading into a temporary file and then deleting it.
 */
using System;
using Chilkat;

namespace ixraLio.objekty.online.FabrykaNarzedziGlob
{
    public class online
    {
        private string link;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FNGlobUrl",  true, Conn);
        }
        public bool GetFile(string _file)
        {
            bool ok = true;
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER");
                    if (success != true)
                    {
                        // ErrMsg is written only on failure, so after a later success it still
                        // shows the previous message.
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                    // Chilkat saves the response straight to _file. On failure, its LastErrorText
                    // becomes ErrMsg.
                    success = http.Download(link, _file);

                     if (success)
                    {
                        return true;
                    }
                    else
                    {

                        this.ErrMsg = http.LastErrorText;
                        return false;

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Chilkat, including those raised while the using block disposes
                // Http, end up here and turn into false with the exception message.
                this.ErrMsg = ex.Message;
                ok = false;
            }
            return ok;
        }


        public bool GetCheck()
        {
            string file = System.IO.Path.GetTempFileName();
            bool ok = this.GetFile(file);
            System.IO.File.Delete(file);

            return ok;
        }
    }
  
}
