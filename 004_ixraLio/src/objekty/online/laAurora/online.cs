/*
 * Downloads three resources over HTTP through webserwis; their links are read with
 * rejestry.GetRejestry in the constructor. Each download method requests its link with UTF-8
 * decoding, redirects on and a 600000 timeout. It then strips characters through
 * zleZnaki.RemoveInvalidXmlChars and writes the result as UTF-8 to the caller's path. GetCheck
 * reuses GetFile against a temporary file and removes that file afterwards, so only the main link
 * is exercised by the check.
 */
using System;
using System.Text;
using System.IO;
using Chilkat;
using csv = CsvHelper;
using System.ServiceModel;

namespace ixraLio.objekty.online.laAurora

{
    public class online

    {
        /// <summary>
        /// Stays null until a failure sets it. Successful downloads do not reset it, so read the
        /// return value before trusting the message.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }
        private String link = String.Empty;
        private String link_stan = String.Empty;
        private String link_rozmiary = String.Empty;
        private String post = String.Empty;

        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                        "laAuroraLink",
                                        true,
                                        Conn);

            link_stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                        "laAuroraLinkMaly",
                                        true,
                                        Conn);

            link_rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                        "laAuroraLinkRozmiary",
                                        true,
                                        Conn);



        }
        public bool GetFile(String _fileOut)
        {
            // Success is the default; only a reported webserwis error or a caught exception sets
            // rc to false.
            Boolean rc = true;

            webserwis _ws;
            try
            {
                System.Text.Encoding Kod_ = System.Text.Encoding.GetEncoding("UTF-8");
                _ws = new webserwis();
                _ws.Kodowanie = Kod_;
                _ws.TimeOut = 600000;
                _ws.Redirect = true;
                // The body comes back as a string decoded with the UTF-8 encoding set above; it is
                // used only if _ws.Error is empty afterwards.
                String s = _ws.GET(link);
                if (_ws.Error != string.Empty)
                {
                    errMsg = _ws.Error;
                    rc = false;
                }
                else
                {
                    // A write failure, such as a missing target folder, throws into the catch
                    // below, which sets rc to false with the exception message.
                    System.IO.File.WriteAllText(_fileOut,
                        zleZnaki.RemoveInvalidXmlChars(s), System.Text.Encoding.UTF8);
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _ws = null;
            }
            return rc;
        }
        /// <summary>
        /// Identical to GetFile except that it requests link_stan.
        /// </summary>
        public bool GetStany(String _fileOut)
        {
            Boolean rc = true;

            webserwis _ws;
            try
            {
                System.Text.Encoding Kod_ = System.Text.Encoding.GetEncoding("UTF-8");
                _ws = new webserwis();
                _ws.Kodowanie = Kod_;
                _ws.TimeOut = 600000;
                _ws.Redirect = true;
                String s = _ws.GET(link_stan);
                if (_ws.Error != string.Empty)
                {
                    errMsg = _ws.Error;
                    rc = false;
                }
                else
                {
                    System.IO.File.WriteAllText(_fileOut,
                        zleZnaki.RemoveInvalidXmlChars(s), System.Text.Encoding.UTF8);
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _ws = null;
            }
            return rc;
        }
        /// <summary>
        /// Identical to GetFile except that it requests link_rozmiary.
        /// </summary>
        public bool GetRozmiary(String _fileOut)
        {
            Boolean rc = true;

            webserwis _ws;
            try
            {
                System.Text.Encoding Kod_ = System.Text.Encoding.GetEncoding("UTF-8");
                _ws = new webserwis();
                _ws.Kodowanie = Kod_;
                _ws.TimeOut = 600000;
                _ws.Redirect = true;
                String s = _ws.GET(link_rozmiary);
                if (_ws.Error != string.Empty)
                {
                    errMsg = _ws.Error;
                    rc = false;
                }
                else
                {
                    System.IO.File.WriteAllText(_fileOut,
                        zleZnaki.RemoveInvalidXmlChars(s), System.Text.Encoding.UTF8);
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _ws = null;
            }
            return rc;
        }
        public bool GetCheck()
        {
            // GetCheck never requests link_stan or link_rozmiary, so a wrong value there shows up
            // only in GetStany or GetRozmiary. The temporary file is deleted in the finally,
            // ignoring IOException.
            string tmpFile = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tmpFile);
            }
            finally
            {
                try { File.Delete(tmpFile); }
                catch (IOException) { }
            }
        }


    }

}
