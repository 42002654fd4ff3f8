/*
 * Downloads the supplier's product feed to a local file from a link kept in the registry settings;
 * GetCheck reuses the download on a temporary file as a connectivity test. Failures return false
 * with the reason in ErrMsg.
 */
using ixraLio.objekty.online.KwTrade;
using System;
using System.IO;

namespace ixraLio.objekty.online.KwTrade
{
    class online
    {

        private string _link;
        private string _sciezka;



        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Both values are read once, when the instance is built.
            _link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KwTradeDuzyXML", true, Conn);
            _sciezka = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KwTradeScizka", true, Conn);
        }

        public bool GetFileDuzyXML(string _file)
        {
            try
            {
                using (Chilkat.Http skrzynka = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {


                        // When the download fails, Chilkat's LastErrorText is copied into ErrMsg;
                        // exceptions instead leave their own message there.
                        if (skrzynka.Download(_link, _file))
                        {
                            return true;
                        }
                        else
                        {
                            ErrMsg = skrzynka.LastErrorText;
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;

                return false;
            }

        }


        public bool GetCheck()
        {


            // GetTempFileName creates an empty file, which the download writes to and File.Delete
            // then removes.
            string tempFile = Path.GetTempFileName();
            bool ret = GetFileDuzyXML(tempFile);
            File.Delete(tempFile);
            return ret;
        }
    }
}
