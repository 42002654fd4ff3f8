/*
 * Downloads a wholesale catalogue through a remote proxy and writes it into one XML file whose
 * Dane root holds a nested Kategorie tree and a Produkty list. The constructor reads login,
 * password and page size via rejestry.GetRejestry. GetCheck logs in and keeps the returned token
 * in klucz, which every later request sends, so GetFile calls it first. Categories are fetched
 * recursively node by node, then products page by page with up to five attempts per page, with
 * progress reported to the BackgroundWorker. Failures surface as a false result plus ErrMsg, and a
 * file whose writing threw is deleted.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.wikr
{
    public class pobierz
    {
        private const string url = "http://panelhurtowy.wikr.com.pl/panel/inc/proxy.php";

        private string login;
        private string pwd;
        /// <summary>
        /// Page size for product requests.
        /// </summary>
        private int paczka;

        /// <summary>
        /// Session token from the last successful GetCheck, sent with every category and product
        /// request.
        /// </summary>
        private string klucz;

        public string ErrMsg { get; private set; }
        private readonly string app;
        private readonly string ConnStr;

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.app = app;
            ConnStr = Conn;
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LWikr", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PWikr", true, Conn);
            int.TryParse(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PaczkaWikr", false, Conn), out paczka);

            // A missing or unparsable setting leaves 0 from TryParse, so it becomes 5000, as does
            // 12000; 250 stays 250.
            if (paczka < 1 || paczka > 5000)
                paczka = 5000;
        }

        public bool GetCheck()
        {
            bool success;
            webserwis wsd = new webserwis();

            try
            {
                // Credentials are escaped so characters like & or = cannot split the form body;
                // null settings are sent as empty strings.
                string result = wsd.POST(url, string.Format("method=login&login={0}&password={1}", Uri.EscapeDataString(login ?? string.Empty), Uri.EscapeDataString(pwd ?? string.Empty)));

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // The dynamic converter lets the parsed JSON be read with member syntax such as
                // jsonResult.success and indexed lists.
                serializer.RegisterConverters(new[] { new DynamicJsonConverter() });

                dynamic jsonResult = serializer.Deserialize(result, typeof(object));
                if (jsonResult.success)
                {
                    success = true;
                    // A response without data[0]["token"] throws and is reported through the catch
                    // as ErrMsg.
                    klucz = jsonResult.data[0]["token"];
                }
                else
                {
                    success = false;
                    // On a rejected login the first entry of the first tiperrors group becomes the
                    // error text.
                    ErrMsg = jsonResult.tiperrors[0][0];
                }
            }
            catch (Exception ex)
            {
                success = false;
                ErrMsg = ex.Message;
            }

            return success;
        }

        public bool GetFile(BackgroundWorker backgroundWorker, string _fileOut)
        {
            bool success = true;

            // Login must succeed first so klucz holds a fresh token before any catalogue request.
            if (GetCheck())
            {
                webserwis wsd = new webserwis();
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                serializer.RegisterConverters(new[] { new DynamicJsonConverter() });

                using (XmlWriter xml = XmlWriter.Create(_fileOut))
                {
                    try
                    {
                        xml.WriteStartDocument();
                        xml.WriteStartElement("Dane");

                        //kategorie
                        xml.WriteStartElement("Kategorie");
                        // This element wraps the category tree, whose top node is also requested
                        // under the id "root".
                        xml.WriteStartElement("root");

                        backgroundWorker.ReportProgress(3, string.Format("Pobieranie kategorii"));
                        WikrGetKategoria(xml, wsd, serializer, "root");

                        xml.WriteEndElement();
                        xml.WriteEndElement();

                        WikrGetProdukty(xml, wsd, backgroundWorker);

                        xml.WriteEndElement();

                        xml.WriteEndDocument();
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        ErrMsg = string.Format("Błąd podczas tworzenia pliku XML: {0}", ex.Message);
                    }
                }

                // Deletion runs after the using block has disposed the writer, so the file is
                // closed before removal.
                if (!success)
                    File.Delete(_fileOut);
            }
            else
                success = false;

            return success;
        }

        private void WikrGetKategoria(XmlWriter xml, webserwis web, JavaScriptSerializer jss, string kategoria)
        {
            // Asks for the children of one node; a child whose leaf flag is the string "false" is
            // recursed into before its element closes, so Podkategoria elements nest like the
            // server tree. An unsuccessful response writes nothing for that node.
            string result = web.POST(url, string.Format("method=g_www_kategorie&token={0}&node={1}", klucz, kategoria));
            dynamic jsonResult = jss.Deserialize(result, typeof(object));

            if (jsonResult.success)
            {
                foreach (Dictionary<string, object> item in jsonResult.data)
                {
                    xml.WriteStartElement("Podkategoria");
                    xml.WriteElementString("id", item["id"].ToString());
                    xml.WriteElementString("nazwa", item["text"].ToString());

                    if (item["leaf"].ToString().Equals("false"))
                        WikrGetKategoria(xml, web, jss, item["id"].ToString());

                    xml.WriteEndElement();
                }
            }
        }

        private void WikrGetProdukty(XmlWriter xml, webserwis web, BackgroundWorker backgroundWorker)
        {
            // start is the offset of the next page; count_pobrane is how many products the last
            // attempt returned.
            int start = 0;
            int count = paczka;
            int count_pobrane = 0;
            bool getdata = false;
            int error = 0;

            xml.WriteStartElement("Produkty");

            do
            {
                // Any exception in an attempt, network or parse, is ignored and the same page is
                // requested again.
                for (int i = 0; i < 5; i++)
                {
                    getdata = false;
                    count_pobrane = 0;

                    try
                    {
                        string result = web.POST(url, string.Format("method=g_www_asortyment_full&token={0}&start={1}&limit={2}&answerMethod=xml", klucz, start, count));
                        // Invalid XML characters are stripped first; the products are the child
                        // elements of every result element, copied unchanged into the output.
                        var resultXml = XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(result)).Descendants("result").Elements();

                        count_pobrane = resultXml.Count();

                        foreach (XElement item in resultXml)
                            xml.WriteNode(item.CreateReader(), false);

                        getdata = true;
                    }
                    catch (Exception)
                    {
                    }

                    if (getdata)
                    {
                        error = 0;
                        getdata = true;
                        break;
                    }
                }

                // After five failed attempts the page is logged and skipped; error counts
                // consecutive skipped pages, and a fifth in a row throws, which GetFile turns into
                // ErrMsg.
                if (!getdata)
                {
                    error++;
                    string msg = string.Format("Niepowodzenie podczas pobierania części produktów od WIKR. Pominięto {0} produktów.", paczka);
                    new EventLog(ConnStr) { Source = app }.WriteEntry(msg, System.Diagnostics.EventLogEntryType.Error);

                    if (error > 4)
                        throw new Exception("WIKR: Nie udał się pobrać 5 paczek produktów z rzędu. Anulowanie pobierania");
                }

                // The offset advances even past a skipped page. The loop continues after a failure
                // or a full page (5000 of 5000 may have more behind it) and ends on a short page
                // such as 1200 of 5000.
                start += count;
                backgroundWorker.ReportProgress(3, "Pobrano produktów: " + start);
            } while (!getdata || count_pobrane >= count);

            xml.WriteEndElement();
        }
    }
}
