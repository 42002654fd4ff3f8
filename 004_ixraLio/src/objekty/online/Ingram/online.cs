/*
 * Talks to the Ingram web services using an API token read from the settings registry. The offer
 * download fetches a zip over HTTP, buffers it in memory, extracts one named entry as text and
 * writes it to a file; the CSV getters, the connection check and IngramGetCsv all go through that
 * path. Product details are fetched by reading supplier codes from the local database and posting
 * them in batches of 50 as XML requests. A batch is retried once after a rate-limit reply, and all
 * results are written together as one XML file. Failures usually surface as ErrMsg plus a false
 * result, but some methods rethrow or throw.
 */
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;
using ixraLio.objekty.online.Ingram.DuzyXML;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;

namespace ixraLio.objekty.online.Ingram
{
    class online
    {
        /// <summary>
        /// Holds the message of the last failure and is not cleared on success, so it is only
        /// meaningful after a false result or an exception.
        /// </summary>
        public string ErrMsg { get; private set; }

        /// <summary>
        /// The API key is used twice: as a path segment of the offer URL and as the APIKey element
        /// of every product-details request.
        /// </summary>
        private string token = string.Empty;

        private int IdUstawienia;

        public online(
         string _registry_Logowanie
       , string app
       , string Conn
       , string idUstawienia
       )
        {
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IngramAPI", true, Conn);
            ConnStrEmo = Conn;
            // A non-numeric setting id leaves IdUstawienia at 0, and that 0 then goes into the
            // database query as the shop id.
            int.TryParse(idUstawienia, out IdUstawienia);
        }
        private const string _url = "https://www.ingrammicro24.com";
        private const string _urlFile = "http://b2b.midoceanbrands.com/invoke/b2b.main/get_pricelist_xml";
        private string ConnStrEmo;
        public bool GetFiles(string _file, string fileFromZip)
        {
            string _urlFile = _url + "/pl/api/offer";
            // For example, token abc gives the base address followed by /pl/api/offer/abc/, with a
            // trailing slash.
            string __url = string.Format("{0}/{1}/", _urlFile, token);
            bool result = true;
            try
            {
                var http = new webserwis();
                using (MemoryStream ms = new MemoryStream())
                {
                    using (var webResponse = http.GETResponse(__url))
                    using (var fs = webResponse.GetResponseStream())
                    {
                        fs.CopyTo(ms);
                    }
                    // Unzip returns null when no entry name contains fileFromZip; this path does
                    // not turn that case into a false result.
                    var file = Unzip(ms.ToArray(), fileFromZip);
                    File.WriteAllText(_file, file);
                }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }
        public bool GetDuzyCSV(string _file)
        {
            string fileFromZip = string.Empty;
            fileFromZip = "export.csv";
            return GetFiles(_file, fileFromZip);
        }
        public bool GetKategorieCSV(string _file)
        {
            string fileFromZip = string.Empty;
            fileFromZip = "export_cats.csv";
            return GetFiles(_file, fileFromZip);
        }
        /// <summary>
        /// Scans entries in archive order and returns the first whose full name contains
        /// fileFromZip as a substring, so a folder prefix still matches; for example,
        /// dir/export.csv matches export.csv. The bytes are decoded with Encoding.Default, whose
        /// code page depends on the runtime and the system.
        /// </summary>
        public static string Unzip(byte[] zippedBuffer, string fileFromZip)
        {
            using (MemoryStream zippedStream = new MemoryStream(zippedBuffer))
            {
                using (ZipArchive archive = new ZipArchive(zippedStream))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (entry.FullName.Contains(fileFromZip))
                        {
                            using (Stream file = entry.Open())
                            {
                                using (MemoryStream memStream = new MemoryStream())
                                {
                                    file.CopyTo(memStream);
                                    var content = memStream.ToArray();
                                    return Encoding.Default.GetString(content);
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null only on a 429 reply, after waiting 60 s. An empty reply returns an empty
        /// list; a reply that cannot be parsed throws, with ErrMsg set.
        /// </summary>
        private List<ProductDetailsResponseProduct> GetPackage(StringBuilder builder)
        {
            var result = new List<ProductDetailsResponseProduct>();
            // The token fills APIKey and the builder's Product elements fill ProductDetails; a
            // null builder leaves ProductDetails empty.
            string requestPackage = string.Format("<ProductDetailsRequest><TransactionHeader><APIKey>{0}</APIKey><PreferredLanguageCode>PL</PreferredLanguageCode></TransactionHeader><ProductDetails>{1}</ProductDetails></ProductDetailsRequest>", token, builder?.ToString());
            var response = ixraLio.Eksport.SendHelperREST.POST(_url + "/pl/imapi/request", Eksport.SendHelperREST.Type.XML, requestPackage);
            if (response != string.Empty)
            {
                // Every >< pair gets a line break between the two tags before the rate-limit check
                // and parsing.
                string _response = response.Replace("><", ">" + Environment.NewLine + "<");
                try
                {
                    if (_response.Contains("429 Too Many Requests"))
                    {
                        result = null;
                        // The 60-second pause happens here, so the caller's single retry starts a
                        // minute later. Rate limiting is recognised by this text anywhere in the
                        // reply, not by an HTTP status.
                        Thread.Sleep(60 * 1000);//60sek
                    }
                    else
                    {
                        var model = ConversionHelper.XMLStringToObject<ProductDetailsResponse>(_response);
                        // If the parsed model's Products is null, AddRange throws
                        // ArgumentNullException, which the catch records in ErrMsg and rethrows.
                        result.AddRange(model.Products);
                    }
                }
                catch (Exception ex)
                {
                    this.ErrMsg = ex.Message;
                    throw;
                }
            }
            return result;
        }
        public bool GetProductDetails(string _fileOut)
        {
            bool result = false;
            List<ProductDetailsResponseProduct> models = new List<ProductDetailsResponseProduct>();
            List<List<string>> vendorNames = new List<List<string>>();
            try
            {
                using (var dc = new emo.Context.dcDataContext(ConnStrEmo))
                {
                    // Selects the supplier code of every price row in the configured shop for
                    // distributor 461 with availability above 0. The values are formatted into the
                    // SQL text before ExecuteQuery runs.
                    string query = string.Format("Select pc_KodDostawcy from produkty_Ceny Inner JOIN produkty on(pc_Produkt = p_Id and p_Sklep = {0}) Where pc_Dystrybutor={1} and pc_Dostepnosc > {2}", IdUstawienia, 461, 0);
                    vendorNames = dc.ExecuteQuery<string>(query, 1).ToList().ChunkBy(50);
                }
                foreach (var pack in vendorNames)
                {
                    StringBuilder builder = new StringBuilder();
                    foreach (var ven in pack)
                    {
                        builder.AppendLine("<Product ItemID=\"" + ven + "\"/>");
                    }
                    // There is only one retry. If the second call also hits the rate limit it
                    // returns null, AddRange throws ArgumentNullException, and the run ends in the
                    // general catch.
                    var response = GetPackage(builder);
                    if (response != null)
                        models.AddRange(response);
                    else
                        models.AddRange(GetPackage(builder));
                }
                // The file is written only after every batch has succeeded, so a failure in any
                // batch writes nothing.
                File.WriteAllText(_fileOut, ConversionHelper.ConvertToXMLString(models));
                result = true;
            }
            catch (XmlException ex)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                result = false;
            }
            catch (Exception ex)
            {

                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Downloads, parses into batches of 400 and deletes the temp file. A failed download
        /// throws with the message from ErrMsg.
        /// </summary>
        public List<List<ixraLio.objekty.online.Ingram.DuzyCSV.Item>> IngramGetCsv()
        {
            IngramConnector ic = new IngramConnector();
            var temp = Path.GetTempFileName();
            if (!GetDuzyCSV(temp))
            {
                File.Delete(temp);
                throw new InvalidOperationException(ErrMsg);
            }
            // PrzetworzDuzyCSV returns null on a parse failure, and that null is passed to the
            // caller unchanged.
            var list = ic.PrzetworzDuzyCSV(temp, 400);
            File.Delete(temp);
            return list;
        }


        /// <summary>
        /// Downloads and unzips the full offer only to test access, then deletes the temp file and
        /// returns what GetFiles returned.
        /// </summary>
        public bool GetCheck()
        {
            var temp = Path.GetTempFileName();
            string fileFromZip = "export.csv";
            bool result = GetFiles(temp, fileFromZip);
            File.Delete(temp);
            return result;
        }
    }

}
