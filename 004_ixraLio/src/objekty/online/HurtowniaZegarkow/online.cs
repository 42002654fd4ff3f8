/*
 * Fetches an XML product feed from a fixed address and saves it locally. GetFile downloads through
 * webserwis with UTF-8 and redirects on, strips one specific DOCTYPE declaration, passes the text
 * through zleZnaki.XmlString and writes it as UTF-8. GetCheck runs the same download into a
 * temporary file and deletes it afterwards.
 */
using System;
using System.Text;
using System.IO;

namespace ixraLio.objekty.online.HurtowniaZegarkow
{
    public class online
    {

        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }



        public online(string _registry_Logowanie,string app,string Conn,string idUstawienia)
        {
            rejestry Parametry = new rejestry();

            Parametry.Soft = _registry_Logowanie;
        }

        public bool GetFile(string _file)
        {
            bool Wynik = true;

            webserwis ws;

            try
            {
                ws = new webserwis();
                ws.Kodowanie = Encoding.GetEncoding("UTF-8");
                string _link = @"http://www.hurtowniazegarkow.pl/xml/ceneo.xml";
                ws.Redirect = true;
                string _result = ws.GET(_link);

                // Only this exact DOCTYPE string is removed; any other declaration passes through
                // unchanged. A webserwis error skips the write entirely.
                if (ws.Error != string.Empty)    { errMsg = ws.Error;  Wynik = false; }
                else { File.WriteAllText(_file, zleZnaki.XmlString(_result.Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)), Encoding.GetEncoding("UTF-8")); errMsg = string.Empty; Wynik = true; }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;                
            }
            finally
            {
                ws = null;
            }

            return Wynik;
        }

        public bool GetCheck()
        {
            // The finally deletes the temp file whatever GetFile returns, and ignores only an
            // IOException from the delete.
            string _file = Path.GetTempFileName();
            try
            {
                return GetFile(_file);
            }
            finally
            {
                try { File.Delete(_file); }
                catch (IOException) { }
            }
        }
    }
}
