/*
 * Talks to one distributor's FTP server and REST API for a single shop configuration. The
 * constructor loads every connection setting from the registry store, so it must run before
 * anything else. Download operations fetch the large product CSV to a local path, and GetCheck
 * tests that download. GetZdjeciaXML lists an FTP image folder and merges matching file names into
 * produkty_Zdjecia. GetStany downloads the CSV, sends its product codes in chunks to the API with
 * a bearer token from Authorize, and writes the stock as JSON. Failures set the shared errMsg
 * field, and HermonToken links Authorize to GetStany.
 */
using Chilkat;
using CsvHelper;
using ixraLio.Data.ELRALIN;
using ixraLio.DropShipping.Dystrybutorzy.Response.Hermon;
using ixraLio.Eksport;
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;
using ixraLio.objekty.AB;
using ixraLio.objekty.online.Hermon.Images;
using ixraLio.objekty.online.Hermon.KategorieCSV;
using ixraLio.objekty.online.Hermon.Stany;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Z.EntityFramework.Extensions;

namespace ixraLio.objekty.online.Hermon
{
    class online
    {
        /// <summary>
        /// Parsed from the idUstawienia constructor argument and used to filter products by
        /// p_Sklep.
        /// </summary>
        private int IdUstawienia;
        /// <summary>
        /// True only when the stored value is exactly "True", so "true" or "1" both give false. The
        /// same rule applies to trybFTP.
        /// </summary>
        private bool usunZdjecia;
        private bool trybFTP;
        /// <summary>
        /// Stays 0 when the port setting is blank or not a number.
        /// </summary>
        private int portFTP;
        #region "Parametry"
        /// <summary>
        /// Holds the message of the most recent failure. No method clears it, so read it only after
        /// a call has returned false.
        /// </summary>
        public string ErrMsg
        {
            get { return errMsg; }
        }
        private string adresFTP = string.Empty;
        private string loginFTP = string.Empty;
        private string hasloFTP = string.Empty;
        private string port = string.Empty;
        private string HermonPlik = string.Empty;
        private string HermonZdjecia = string.Empty;
        private string HermonLogin = string.Empty;
        private string HermonHaslo = string.Empty;
        /// <summary>
        /// Empty until Authorize succeeds. Every call to Authorize overwrites it, with an empty
        /// string on failure.
        /// </summary>
        private string HermonToken = string.Empty;
        /// <summary>
        /// GetUrl appends endpoint names straight onto this base with no separator, so the setting
        /// must end with a slash.
        /// </summary>
        private string url = Properties.Settings.Default.HermonUrl;
        private string ConnStr = string.Empty;
        private string errMsg = string.Empty;
        #endregion
        /// <summary>
        /// Every setting is looked up through rejestry.GetRejestry under the same idUstawienia and
        /// registry key. The final int.Parse throws FormatException for a non-numeric idUstawienia,
        /// after all lookups have already run.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonHaslo", true, Conn);
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonTryb", true, Conn).Equals("True") ? true : false;
            port = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonPort", true, Conn);
            // int.TryParse leaves portFTP at 0 on bad input instead of throwing.
            if (!string.IsNullOrWhiteSpace(port))
            {
                int.TryParse(port, out portFTP);
            }
            HermonPlik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonPlik", true, Conn);
            HermonZdjecia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonZdjecia", true, Conn);
            usunZdjecia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonUsunZdjecia", true, Conn).Equals("True") ? true : false;
            HermonLogin = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonDropshippingLogin", true, Conn);
            HermonHaslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HermonDropshippingHaslo", true, Conn);
            ConnStr = Conn;
            IdUstawienia = int.Parse(idUstawienia);
        }
        /// <summary>
        /// Pobiera duży CSV z opisami i cenami z serwera FTP.
        /// </summary>
        public bool GetDuzyCSV(string _file)
        {
            // Only the remote file path is checked here. Missing host or login details show up
            // later as a connection error.
            if (!string.IsNullOrWhiteSpace(HermonPlik))
            {
                return GetFileProdukty(_file, HermonPlik);
            }
            else
            {
                errMsg = "Nie podano ścieżki do pliku FTP. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }
        /// <summary>
        /// Pobiera plik z serwera FTP Hermonu.
        /// </summary>
        public bool GetFileProdukty(string _file, string _HermonPlik)
        {
            // Only the exception path reaches the final return, so this value is always false
            // there.
            bool conn = false;
            Ftp2 ftp = null;
            try
            {
                ftp = new Ftp2();
                ftp.Port = portFTP;
                ftp.Hostname = adresFTP;
                ftp.Username = loginFTP;
                ftp.Password = hasloFTP;
                ftp.Passive = trybFTP;
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.LargeFileMeasures = true;
                ftp.KeepSessionLog = true;
                if (ftp.Connect())
                {
                    // The remote path is resolved from the root directory, so HermonPlik must be
                    // given relative to "/" or as an absolute path.
                    ftp.ChangeRemoteDir("/");
                    if (ftp.GetFile(_HermonPlik, _file))
                    {
                        return true;
                    }
                    else
                    {
                        // LastErrorText is Chilkat's description of the failed call and is copied
                        // into errMsg for the caller.
                        errMsg = "Błąd podczas pobierania pliku z serwera FTP. Opis: " + ftp.LastErrorText;
                        return false;
                    }
                }
                else
                {
                    errMsg = "Błąd podczas połączenia do serwera FTP. Opis: " + ftp.LastErrorText;
                    return false;
                }
            }
            catch (Exception ex)
            {
                conn = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }
            return conn;
        }
        /// <summary>
        /// Pobiera listę zdjęć z katalogu FTP i zapisuje je w bazie.
        /// </summary>
        public bool GetZdjeciaXML()
        {
            bool ret = false;
            try
            {
                // A blank image folder setting returns false without setting errMsg.
                if (!string.IsNullOrWhiteSpace(HermonZdjecia))
                {
                    Ftp2 ftp = new Ftp2();
                    ftp.Port = portFTP;
                    ftp.Hostname = adresFTP;
                    ftp.Username = loginFTP;
                    ftp.Password = hasloFTP;
                    ftp.Passive = trybFTP;
                    ftp.ReadTimeout = 90;
                    ftp.ConnectTimeout = 90;
                    ftp.LargeFileMeasures = true;
                    ftp.KeepSessionLog = true;
                    if (ftp.Connect())
                    {
                        // The directory change result is not checked. The listing below then lists
                        // whatever directory is current.
                        ftp.ChangeRemoteDir(HermonZdjecia);
                        // The empty pattern lists the whole current directory as XML text, which
                        // is parsed into remoteDir.
                        string xmlDir = ftp.GetXmlDirListing("");
                        if (xmlDir != null)
                        {
                            List<produkty_Zdjecia> xAddImage;
                            List<remoteDirFile> xImages = ConversionHelper.XMLStringToObject<remoteDir>(xmlDir).file.ToList();
                            if (xImages != null && xImages.Count() > 0)
                            {
                                using (ELRALINModel ctx = new ELRALINModel(ConnStr))
                                {
                                    // Entity Framework reads CommandTimeout in seconds, so bulk
                                    // work may run for about 16 minutes.
                                    ctx.Database.CommandTimeout = 1000;
                                    var dss = ctx.produkty_Ceny;
                                    // Selects this distributor's images for products of this shop.
                                    IQueryable<produkty_Zdjecia> a2 = ctx.produkty_Zdjecia.Where(x => x.pz_Dystrybutor == (int)dystrybutorzy.Hermon && x.produkty.p_Sklep == IdUstawienia);
                                    // The join keeps only those images whose product has at least
                                    // one row in the unfiltered produkty_Ceny set. The result is
                                    // the list to delete when usunZdjecia is on.
                                    List<produkty_Zdjecia> zdjeciaUsun = dss.Join(a2, s => s.pc_Produkt, t => t.pz_Produkt, (s, t) => new { pro = s, img = t }).Select(a => a.img).ToList();
                                    // Price rows of this distributor for this shop supply each
                                    // product's supplier code, which is the file-name prefix
                                    // matched below.
                                    IQueryable<produkty_Ceny> a1 = ctx.produkty_Ceny.Where(x => x.produkty.p_Sklep == IdUstawienia && x.pc_Dystrybutor == (int)dystrybutorzy.Hermon);
                                    var produktyKod = a1.Select(x => new
                                    {
                                        x.pc_KodDostawcy,
                                        x.pc_Produkt
                                    }).ToList();

                                    // With deletion off, existing rows stay, and the merge below
                                    // inserts new files and updates rows whose key already exists.
                                    if (usunZdjecia && zdjeciaUsun != null && zdjeciaUsun.Count > 0)
                                    {
                                        ctx.BulkDelete(zdjeciaUsun);
                                    }
                                    ctx.Database.CommandTimeout = 1000;
                                    xAddImage = new List<produkty_Zdjecia>();
                                    produktyKod.ForEach(x =>
                                    {
                                        // The underscore stops a short code from matching a longer
                                        // one. For code "AB12", "AB12_1.jpg" and "AB12_front.jpg"
                                        // match, while "AB123_1.jpg" does not.
                                        string symbol = x.pc_KodDostawcy + "_";
                                        // The first matching file in listing order becomes the
                                        // default image, and later matches for the same price row
                                        // get false.
                                        bool isJs = true;
                                        foreach (var item in xImages.Where(y => DecodeSpecialCharacters(y.name).StartsWith(symbol)))
                                        {
                                            xAddImage.Add(new produkty_Zdjecia
                                            {
                                                pz_Produkt = x.pc_Produkt,
                                                pz_Dystrybutor = (int)dystrybutorzy.Hermon,
                                                pz_Plik = DecodeSpecialCharacters(item.name),
                                                pz_Data = DateTime.Now,
                                                pz_SK = plik.HashString(DecodeSpecialCharacters(item.name)),
                                                pz_Domyslne = isJs,
                                            });
                                            isJs = false;
                                        }
                                    });
                                    if (xAddImage != null && xAddImage.Count > 0)
                                    {
                                        // BulkMerge updates rows whose key already exists and
                                        // inserts the rest.
                                        ctx.BulkMerge(xAddImage, options =>
                                        {
                                            options.BatchSize = 2000;
                                            // Lets the list hold the same key twice, which happens
                                            // when one product has two price rows with codes that
                                            // match the same file.
                                            options.AllowDuplicateKeys = true;
                                            options.ColumnPrimaryKeyExpression = images => new
                                            {
                                                images.pz_Produkt,
                                                images.pz_SK,
                                                images.pz_Atrybut
                                            };
                                        });
                                    }
                                    ret = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            catch (System.Exception)
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Each Replace runs on the output of the previous one. For example, "A$B1$2.jpg" becomes
        /// "A/1$2.jpg" and then "A/1?.jpg".
        /// </summary>
        public static string DecodeSpecialCharacters(string encoded)
        {
            return encoded.Replace("$B", "/").Replace("$0", "|").Replace("$3", "*").Replace("$2", "?").Replace("$5", "\"");
        }

        /// <summary>
        /// Reverses DecodeSpecialCharacters for the same five characters, so "A/1?.jpg" becomes
        /// "A$B1$2.jpg".
        /// </summary>
        public static string EncodeSpecialCharacters(string encoded)
        {
            return encoded.Replace("/", "$B").Replace("|", "$0").Replace("*", "$3").Replace("?", "$2").Replace("\"", "$5");
        }
        /// <summary>
        /// Pobiera plik z FTP Hermonu, odczytuje stany z API i zapisuje je do JSON.
        /// </summary>
        public bool GetStany(string _file)
        {
            bool ret = false;
            if (!string.IsNullOrWhiteSpace(HermonPlik))
            {
                // Path.GetTempFileName creates an empty file at once. The download then writes
                // into it, and every normal exit below deletes it.
                string ftpPath = Path.GetTempFileName();
                GetFileProdukty(ftpPath, HermonPlik);
                HermonConnector hrm = new HermonConnector();
                List<DuzyCSV.Produkty> produkty = hrm.PrzetworzDuzyCSV(ftpPath);
                if (produkty != null && produkty.Count() > 0)
                {
                    List<string> kodowanie = produkty.Select(x => x.KodTowaru).ToList();
                    if (kodowanie != null && kodowanie.Count() > 0)
                    {
                        List<List<string>> chunk = kodowanie.ChunkBy(1000);
                        if (chunk != null && chunk.Count() > 0)
                        {
                            // Authorize runs once, and the single token is reused for every chunk
                            // request.
                            Authorize();
                            if (!string.IsNullOrWhiteSpace(HermonToken))
                            {
                                List<Stany.Stany> Articles = new List<Stany.Stany>();
                                SendHelperREST.SetHeader("Authorization", String.Format("Bearer {0}", HermonToken));
                                try
                                {
                                    foreach (List<string> item in chunk)
                                    {
                                        string[] ids = item.ToArray();
                                        // Each chunk is sent as a JSON array of product codes, for
                                        // example ["A1","B2"].
                                        string retu = SendHelperREST.POST(GetUrl("articles"), SendHelperREST.Type.JSON, JsonConvert.SerializeObject(ids), "utf-8", true, true, "", 0);
                                        // A chunk that returns null or a status other than 200 is
                                        // skipped silently, and the loop moves on to the next
                                        // chunk.
                                        if (retu != null && SendHelperREST.LastStatusCode == 200)
                                        {
                                            List<Class1> stany = JsonConvert.DeserializeObject<List<Class1>>(retu);
                                            if (stany != null && stany.Count() > 0)
                                            {
                                                // Articles with an error are dropped. Stock comes
                                                // from the last branch entry, so branches with
                                                // quantities "5" then "12" give "12", and an article
                                                // with no branches gives "0".
                                                List<Tuple<string, string>> tupleList = stany.Where(y => y.error == null).Select(y => new Tuple<string, string>(y.id, y.branchesAvailability != null && y.branchesAvailability.Any() ? y.branchesAvailability.LastOrDefault().quantity : "0")).ToList();
                                                if (tupleList != null && tupleList.Count() > 0)
                                                {
                                                    foreach (Tuple<string, string> tuple in tupleList)
                                                    {
                                                        // Rows without an id are skipped because the code is
                                                        // the only key in the output file.
                                                        if (!string.IsNullOrWhiteSpace(tuple.Item1))
                                                        {
                                                            Articles.Add(new Stany.Stany
                                                            {
                                                                StanTowaru = tuple.Item2,
                                                                KodTowaru = tuple.Item1
                                                            });
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // An exception in any chunk discards all stock already
                                    // collected and deletes the temporary CSV.
                                    errMsg = ex.Message;
                                    File.Delete(ftpPath);
                                    return false;
                                }
                                // When nothing was collected, the output file is not written and
                                // the method returns false without setting errMsg.
                                if (Articles.Count() > 0)
                                {
                                    File.WriteAllText(_file, JsonConvert.SerializeObject(Articles));
                                    ret = true;
                                }
                            }
                            else
                            {
                                errMsg = "Błąd autoryzacji";
                                return false;
                            }
                        }
                    }
                }
                File.Delete(ftpPath);
                return ret;
            }
            else
            {
                errMsg = "Nie podano ścieżki do pliku FTP. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }
        /// <summary>
        /// Pobiera link do API.
        /// </summary>
        private string GetUrl(string endpoint)
        {
            return String.Format("{0}{1}", url, endpoint);
        }
        /// <summary>
        /// Funkcja do autoryzacji dostępu do API Hermonu. Tworzy token dostępu.
        /// </summary>
        public void Authorize()
        {
            // Allows three retries, so up to four authenticate requests go out: proby 3, 2, 1,
            // then 0, and a failure at 0 clears the token.
            Authorize(3);
        }
        private void Authorize(int proby)
        {
            Body body = new Body(this.HermonLogin, this.HermonHaslo);
            // Sends the login and password as JSON to the authenticate endpoint through the shared
            // SendHelperREST helper.
            string returnData = SendHelperREST.POST(GetUrl("authenticate"), SendHelperREST.Type.JSON, JsonConvert.SerializeObject(body), "utf-8", true, true, "", 0);
            if (returnData != null && SendHelperREST.LastStatusCode == 200)
            {
                Authorize token = Newtonsoft.Json.JsonConvert.DeserializeObject<Authorize>(returnData);
                // An error in a 200 response clears the token with no retry. Only transport
                // failures and other status codes are retried.
                if (token.error == null)
                {
                    HermonToken = token.token;
                }
                else
                {
                    HermonToken = string.Empty;
                }
            }
            else if (proby > 0)
            {
                // The retry is immediate and recursive, with no delay between attempts.
                Authorize(proby - 1);
            }
            else
            {
                HermonToken = string.Empty;
            }
        }
        /// <summary>
        /// Sprawdza możliwość połacznia i poobrania pliku z hermonu.
        /// </summary>
        public bool GetCheck()
        {
            // The temporary file only receives the test download and is deleted whatever the
            // outcome, so only the success flag is kept.
            string file = Path.GetTempFileName();
            bool ret = false;
            if (!string.IsNullOrWhiteSpace(HermonPlik))
            {
                ret = GetFileProdukty(file, HermonPlik);
            }
            else
            {
                errMsg = "Nie podano ściezki do pliku FTP." + Environment.NewLine + "Metoda sprawdzająca nie powiodła się.";
            }
            File.Delete(file);
            return ret;
        }
    }
}
