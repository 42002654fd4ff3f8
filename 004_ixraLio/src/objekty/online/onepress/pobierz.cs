/*
 * Downloads a zipped XML list from a fixed URL, unpacks it into a fresh temp folder, strips every
 * ident attribute from each XML file found there and saves the result to the caller path. GetCheck
 * runs the same full download into a temp file and deletes that file afterwards. Success is
 * reported as a bool, with the exception message kept in ErrMsg.
 */
namespace ixraLio.objekty.online.onepress
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Mime;
    using System.Web;
    using System.Web.Services.Description;
    using System.Xml;
    using Newtonsoft.Json;
    using ixraLio;

    public class pobierz
    {
        private string login = string.Empty;

        private string pwd = string.Empty;

        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LWikr", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PWikr", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool check = true;
            try
            {
                string link = @"http://onepress.pl/plugins/xml/lista2.xml.zip";
                WebClient client = new WebClient();
                string wynik = Path.GetTempFileName();
                client.DownloadFile(link, wynik);

                // The tick count gives each call its own folder name under the temp path.
                string tmp = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());

                if (Directory.Exists(tmp) == false)
                    Directory.CreateDirectory(tmp);

                rozpakuj.Rozpakuj(tmp, wynik);

                // The loop reads .xml files from tmp, so the Rozpakuj call above must leave them
                // there; files of other types are not touched.
                foreach (var tmp1 in Directory.GetFiles(tmp, "*.xml"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(tmp1);

                    // The XPath matches every element at any depth that carries an ident
                    // attribute, and only that attribute is removed.
                    foreach (XmlNode node in doc.SelectNodes("//*[@ident]"))
                    {
                        node.Attributes.RemoveNamedItem("ident");
                    }

                    // Every .xml file is saved to the same _fileOut, so each save replaces the
                    // previous one, and the last file processed is what remains.
                    doc.Save(_fileOut);

                    if (File.Exists(tmp1))
                        File.Delete(tmp1);
                }

                if (Directory.Exists(wynik))
                    Directory.Delete(wynik, true);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                check = false;
            }
            finally
            {

            }
            return check;
        }

        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            try
            {
                return GetFile(file);
            }
            finally
            {
                // Only IOException is ignored here; other errors from Delete still reach the
                // caller.
                try { File.Delete(file); }
                catch (IOException) { }
            }
        }
    }
}
