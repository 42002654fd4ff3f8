/*
 * Downloads book data from the Ateneum distributor with HTTP Basic authentication through Chilkat
 * and parses the saved files into typed rows. The product and parameter downloads append what they
 * fetch to the given file, then report success only if that file exists and is non-empty. The
 * parameter download first fetches a list of ids and then one record per id. Every request builds
 * a fresh Chilkat.Http with the stored login and haslo, and Download and DownloadBytes return an
 * empty result when the component unlock fails. The CSV-transformer parsers return null on any
 * error, while the DataTable-based parser rethrows.
 */
using ixraLio.TranformtionHelper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

namespace ixraLio.objekty.online.Ateneum
{
    class AteneumConnector
    {
        /// <summary>
        /// Used as the Basic authentication user name and password on every request, and set by the
        /// two-argument constructor.
        /// </summary>
        public string login = "";
        public string haslo = "";
        private string _stanyOrazCeny = "http://ateneum.net.pl/dbupdate/stanyceny.php";
        private string _listaProduktow = "http://ateneum.net.pl/dbupdate/hashlist.php";
        /// <summary>
        /// The {0} placeholders receive the numeric Ateneum id, so id 42 gives pozycja.php?id=42.
        /// </summary>
        private string _pobierzProdukt = "http://ateneum.net.pl/dbupdate/pozycja.php?id={0}";
        private string _listaPolDodatkowych = "http://ateneum.net.pl/dbupdate/pozdodlista.php";
        private string _pobierzPolaDodatkowe = "http://ateneum.net.pl/dbupdate/pozycja_dodatkowe.php?id={0}";

        public AteneumConnector()
        {
            
        }

        public AteneumConnector(string login, string haslo)
        {
            this.login = login;
            this.haslo = haslo;
        }

        /// <summary>
        /// A non-blank product list counts as proof that the credentials work. A failed download
        /// throws from ListaProduktow instead of returning false, and an unlock failure yields an
        /// empty string and so false.
        /// </summary>
        public bool SprawdzDane()
        {
            return !string.IsNullOrWhiteSpace(ListaProduktow());
        }

        /// <summary>
        /// When dokladna is true the whole book database CSV is fetched as bytes; otherwise only
        /// the prices and stock text is fetched.
        /// </summary>
        public bool PobierzProdukty(bool dokladna, string _file, BackgroundWorker bw = null)
        {
            if (dokladna)
            {
                // The bytes go into the file without re-encoding, and an empty array writes
                // nothing, which leaves the size check below to decide the result.
                PutInFile(PobierzCSVBaza(), _file);

                // _file is appended to, not overwritten, so content already in it counts toward
                // this size check.
                if (File.Exists(_file))
                {
                    FileInfo fi = new FileInfo(_file);
                    if (fi.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {

                string cenyOrazStany = PobierzCenyOrazStany();

                // A blank reply fails before anything is written to the file.
                if (string.IsNullOrWhiteSpace(cenyOrazStany))
                {
                    return false;
                }

                // The text is written followed by a line break.
                PutInFile(cenyOrazStany, _file);

                if (File.Exists(_file))
                {
                    FileInfo fi = new FileInfo(_file);
                    if (fi.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        public bool PobierzParametry(string _file, BackgroundWorker bw = null)
        {
            // ProcessParameters throws when the id list download comes back blank, so reaching the
            // next line means a list was received.
            List<int> ids = ProcessParameters();

            if (ids.Count > 0)
            {

                int total = ids.Count;
                int count = 1;

                // Each id costs a separate request. A failed request throws and stops the loop,
                // leaving the records already appended in the file, while a blank reply is
                // skipped.
                foreach (var id in ids)
                {
                    var item = PobierzParametr(id);

                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        // count advances only for non-blank records. With 10 ids and 2 blank
                        // replies, the last message reads "8 z 10".
                        if (bw != null)
                            bw.ReportProgress(3, string.Format("Pobieranie parametrów {0} z {1}", count++, total));

                        PutInFile(item, _file);
                    }
                }

                if (File.Exists(_file))
                {
                    FileInfo fi = new FileInfo(_file);
                    if (fi.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Reached when the id list downloaded but parsed into no rows; {0} in the message
                // is a line break and {1} the distributor name.
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas przetwarzania listy parametrów. Przekazana lita jest pusta. Pobranie parametrów niemożliwe.", Environment.NewLine, "Ateneum"));
            }
        }

        /// <summary>
        /// Gives the share of the gross price not covered by the net, in whole percent: netto 100
        /// and brutto 123 give 100 - round(81.30) = 19. Math.Round here rounds midpoints to even,
        /// and either price at zero or below returns 0.
        /// </summary>
        private int PrzeliczVat(decimal netto, decimal brutto)
        {
            if (netto > 0 && brutto > 0)
                return 100 - (int)Math.Round(((netto / brutto) * 100), 0);
            else
                return 0;
        }

        /// <summary>
        /// Takes the first run of digits in the text, so "23%" gives 23. Text with no digits, such
        /// as "zw", gives 0, as does a digit run too long for int.
        /// </summary>
        private int ParsujVat(string stawkaVat)
        {
            var newRegex = new System.Text.RegularExpressions.Regex(@"\d+");
            var match = newRegex.Match(stawkaVat);
            int stawka = 0;

            if (match.Success)
            {
                if (int.TryParse(match.Value, out stawka))
                    return stawka;
                else
                    return 0;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds one typed record per CSV row of the full database file, taking the columns by
        /// position 0 to 16.
        /// </summary>
        public List<AteneumDuzyCSVDefinicja> PrzetworzProduktyDuzy(string _file)
        {
            var list = new List<AteneumDuzyCSVDefinicja>();

            try
            {
                DataTable di;

                // Reads the file as ISO-8859-2 with comma separators and double-quote quoting into
                // a DataTable.
                baza.przetwarzanie.CSV2DataSet(out di, true, ',', _file, Encoding.GetEncoding("iso-8859-2"), '"', 0);

                foreach (DataRow row in di.Rows)
                {
                    // Every row must parse fully: a row with fewer than 17 columns, a non-numeric
                    // id or an unparsable price throws and aborts the whole list. Prices have '.'
                    // swapped for ',' before decimal.Parse, which relies on the current culture
                    // using a comma as decimal separator; there "12.50" becomes "12,50" and reads
                    // as 12.5. The VAT column goes through ParsujVat.
                    list.Add(
                        new AteneumDuzyCSVDefinicja
                        {
                            Identyfikator = int.Parse(row[0].ToString()),

                            EAN = row[1].ToString(),
                            ISBN = row[2].ToString(),
                            Tytul = row[3].ToString(),
                            Autor = row[4].ToString(),
                            Wydawnictwo = row[5].ToString(),
                            OpisWydania = row[6].ToString(),
                            RokWydania = row[7].ToString(),
                            Charakterystyka = row[8].ToString(),
                            CenaDetalicznaNetto = decimal.Parse(row[9].ToString().Replace('.', ',')),
                            StawkaVat = ParsujVat(row[10].ToString()),
                            CenaDetalicznaBrutto = decimal.Parse(row[11].ToString().Replace('.', ',')),
                            KategoriaPoziom1 = row[12].ToString(),
                            KategoriaPoziom2 = row[13].ToString(),
                            KategoriaPoziom3 = row[14].ToString(),
                            AdresZdjecia = row[15].ToString(),
                            Hash = row[16].ToString()
                        });
                }
            }
            catch
            {
                // The original read or parse exception propagates unchanged, and no partial list
                // is returned.
                throw;
            }

            return list;
        }

        /// <summary>
        /// Parses the appended parameter records into Parametry.Item objects and splits them with
        /// ChunkBy using the given chunk size.
        /// </summary>
        public List<List<Parametry.Item>> PrzetworzParametry(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();

                // The root and item names and the namespace match the ItemMap and Item types
                // declared in the Parametry namespace. The file is read as UTF-8.
                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Ateneum.Parametry");

                // The whole file is read into memory, and the cast throws if the transformer
                // yields objects of another type.
                var result = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Parametry.Item>().ToList();

                return result.ChunkBy<Parametry.Item>(chunk);
            }
            catch (Exception)
            {
                // Any failure, from a missing file to a bad cast, becomes null rather than an
                // exception, so callers must test for null.
                return null;
            }
        }

        /// <summary>
        /// Parses the five-column stock-and-price CSV into MalyCSV.Item rows, reading the file as
        /// ISO-8859-2.
        /// </summary>
        public List<MalyCSV.Item> PrzetworzMalyCSV(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("iso-8859-2");
                csv.DefineDelimiter(",");
                // The first row is marked as a header here; the prices file below marks none, so
                // its first row is read as data.
                csv.DefineFirstRowHeader(true);
                csv.DefineNamespace("ixraLio.objekty.online.Ateneum.MalyCSV");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<MalyCSV.Item>().ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the four-column prices CSV into CenyCSV.Item rows and returns null on any error.
        /// </summary>
        public List<CenyCSV.Item> PrzetworzCenyCSV(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("iso-8859-2");
                csv.DefineDelimiter(",");
                csv.DefineFirstRowHeader(false);
                csv.DefineNamespace("ixraLio.objekty.online.Ateneum.CenyCSV");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<CenyCSV.Item>().ToList();
            }
            catch(Exception ex)
            {
                return null;
            }
        }

        #region PRIVATE - PRZETWARZANIE

        /// <summary>
        /// File.AppendText creates the file if it is missing and adds a line break after the
        /// content, so repeated calls build one record per line.
        /// </summary>
        private void PutInFile(string content, string _file)
        {
            using (StreamWriter w = File.AppendText(_file))
            {
                w.WriteLine(content);
            }
        }

        /// <summary>
        /// FileMode.Append creates the file if it is missing and writes each byte after any
        /// existing content.
        /// </summary>
        private void PutInFile(byte[] content, string _file)
        {
            using (var stream = new FileStream(_file, FileMode.Append, FileAccess.Write))
            {
                foreach (var b in content)
                {
                    stream.WriteByte(b);
                }
            }
        }

        #endregion

        #region PRIVATE - POBIERANIE DATA

        /// <summary>
        /// Any download error is replaced by a message naming the product id, and the original
        /// exception is not kept.
        /// </summary>
        private string PobierzPozycje(int ateneumId)
        {
            string content = string.Empty;
            try
            {
                content = Download(string.Format(_pobierzProdukt, ateneumId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas ściągania produktu o id: {2}.", Environment.NewLine, "Ateneum", ateneumId.ToString()));
            }

            return content;
        }

        /// <summary>
        /// Fetches the additional fields of one product; any error becomes a message naming the id.
        /// </summary>
        private string PobierzParametr(int ateneumId)
        {
            string content = string.Empty;

            try
            {
                content = Download(string.Format(_pobierzPolaDodatkowe, ateneumId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas ściągania parametrów produktu o id: {2}.", Environment.NewLine, "Ateneum", ateneumId.ToString()));
            }

            return content;
        }

        /// <summary>
        /// Fetches the whole prices and stock text in one request; an unlock failure returns an
        /// empty string rather than throwing.
        /// </summary>
        private string PobierzCenyOrazStany()
        {
            string content = string.Empty;

            try
            {
                content = Download(_stanyOrazCeny);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas ściągania pliku z cenami i stanami produktów.", Environment.NewLine, "Ateneum"));
            }

            return content;
        }

        /// <summary>
        /// Fetches the full book database CSV as raw bytes from a fixed address; an unlock failure
        /// returns an empty array.
        /// </summary>
        private byte[] PobierzCSVBaza()
        {
            byte[] content = new byte[0];

            try
            {
                content = DownloadBytes("http://ateneum.net.pl/bazaksiazek/baza_ksiazek.csv");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas ściągania pliku z cenami i stanami produktów.", Environment.NewLine, "Ateneum"));
            }

            return content;
        }

        #endregion

        #region PRIVATE - PRZETWARZANIE

        /// <summary>
        /// Turns the downloaded product list into ids taken from the first column; a blank list
        /// throws with advice to check the login data.
        /// </summary>
        private List<int> ProcessList()
        {
            string content = ListaProduktow();

            if (string.IsNullOrWhiteSpace(content))
            {
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas ściągania listy produktów. Sprawdź dane do logowania w Logowanie->Dystrybutorzy lub spróbuj ponownie później.", Environment.NewLine, "Ateneum"));
            }
            else
            {
                List<int> result = new List<int>();

                using (TextReader reader = new StringReader(content))
                {
                    DataTable di;

                    baza.przetwarzanie.CSV2DataSet(out di, true, ',', reader, Encoding.GetEncoding("iso-8859-2"), '"');

                    foreach (DataRow row in di.Rows)
                    {
                        // A non-numeric first column makes int.Parse throw, which aborts the whole
                        // list.
                        result.Add(int.Parse(row[0].ToString()));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Same parsing as ProcessList, applied to the list of products that have additional
        /// fields.
        /// </summary>
        private List<int> ProcessParameters()
        {
            string content = ListaParametrow();

            if (string.IsNullOrWhiteSpace(content))
            {
                throw new Exception(string.Format("Dystrybutor: {1}{0}Błąd podczas ściągania listy parametrów. Sprawdź dane do logowania w Logowanie->Dystrybutorzy lub spróbuj ponownie później.", Environment.NewLine, "Ateneum"));
            }
            else
            {
                List<int> result = new List<int>();

                using (TextReader reader = new StringReader(content))
                {
                    DataTable di;

                    baza.przetwarzanie.CSV2DataSet(out di, true, ',', reader, Encoding.GetEncoding("iso-8859-2"), '"');

                    foreach (DataRow row in di.Rows)
                    {
                        result.Add(int.Parse(row[0].ToString()));
                    }
                }

                return result;
            }
        }
        #endregion

        #region PRIVATE - POBIERANIE LIST
        /// <summary>
        /// Any download error becomes a generic message; an unlock failure returns an empty string
        /// instead.
        /// </summary>
        private string ListaProduktow()
        {
            string content = string.Empty;

            try
            {
                content = Download(_listaProduktow);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas ściągania listy produktów.");
            }

            return content;
        }

        private string ListaParametrow()
        {
            string content = string.Empty;

            try
            {
                content = Download(_listaPolDodatkowych);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas ściągania listy produktów.");
            }

            return content;
        }
        #endregion

        #region PUBLIC - POBIERANIE ZDJEC
        /// <summary>
        /// Saves one product image to _fileName with the same Basic authentication as the data
        /// requests, returning false if the unlock fails.
        /// </summary>
        public bool PobierzZdjecie(string _fileName, string _url)
        {
            Chilkat.Http http = new Chilkat.Http();

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
            {
                http.UseIEProxy = true;
                http.Login = login;
                http.Password = haslo;
                http.UrlDecode("iso-8859-2");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;

                // "/image.php" is rewritten to "/imagelarge.php". A URL that already points at
                // imagelarge.php has no "/image.php" in it and passes through unchanged.
                var large = _url.Replace("/image.php", "/imagelarge.php");

                return http.Download(large, _fileName);
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region PRIVATE HELPERS
        /// <summary>
        /// Builds a fresh Chilkat.Http with proxy, redirects and Basic authentication, and returns
        /// the response body as text.
        /// </summary>
        private string Download(string url)
        {
            Chilkat.Http http = new Chilkat.Http();

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
            {
                http.UseIEProxy = true;
                http.Login = login;
                http.Password = haslo;
                http.UrlDecode("iso-8859-2");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;

                return http.QuickGetStr(url);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same setup as Download, but returns the response body as raw bytes.
        /// </summary>
        private byte[] DownloadBytes(string url)
        {
            Chilkat.Http http = new Chilkat.Http();

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
            {
                http.UseIEProxy = true;
                http.Login = login;
                http.Password = haslo;
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;

                return http.QuickGet(url);
            }
            else
            {
                return new byte[0];
            }
        }

        #endregion
    }
}
