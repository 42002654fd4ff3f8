/*
 * Logs in to the supplier extranet with stored credentials, walks every brand option on its
 * availability page, and builds products from each brand's JSON table, priced with the markups
 * read in the constructor. For each brand it then downloads the same table as a CSV file and
 * copies quantity and Magazyn onto products whose SKU matches. One Chilkat Http object carries the
 * login cookies through all later requests, so those calls must stay on that instance and in that
 * order. The finished list is written to a file as JSON.
 */
using Chilkat;
using ixraLio.objekty.Allegro;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ixraLio.objekty.online.ANYRO.CSV;

namespace ixraLio.objekty.online.ANYRO
{
    public class online
    {
        /// <summary>
        /// Holds the message of the last failure in GetFile; a later successful call does not clear
        /// it.
        /// </summary>
        public string ErrMsg { get { return errMsg; } }
        string login = string.Empty;
        string haslo = string.Empty;
        string narzutBizuteria = string.Empty;
        string narzutZegarki = string.Empty;
        string host = "extranet.anyro.eu";
        string errMsg = string.Empty;
        decimal narzutCenaBizuteria = decimal.One;
        decimal narzutCenaZegarki = decimal.One;

        /// <summary>
        /// Reads the login, the password and the two markup settings from rejestry for idUstawienia
        /// under the given registry path.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ANYROLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ANYROHaslo", true, Conn);
            narzutBizuteria = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ANYRONarzutBizuteria", true, Conn);
            narzutZegarki = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ANYRONarzutZegarki", true, Conn);
            // The markups start at one and change only when both settings are non-blank.
            if (!string.IsNullOrWhiteSpace(narzutBizuteria) && !string.IsNullOrWhiteSpace(narzutZegarki))
            {
                // The dot is turned into a comma before parsing with the current culture, so "1.5"
                // becomes "1,5". If TryParse fails, the markup is set to zero rather than left at
                // one.
                Decimal.TryParse(narzutBizuteria.Replace(".", ","), out narzutCenaBizuteria);
                Decimal.TryParse(narzutZegarki.Replace(".", ","), out narzutCenaZegarki);
            }
        }

        /// <summary>
        /// Returns true only when at least one product was collected and written to _file. Every
        /// failure path sets errMsg and returns false, and exceptions are caught instead of being
        /// thrown.
        /// </summary>
        public bool GetFile(string _file)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                http.UserAgent = webserwisy.UserAgent;
                // Cookies are kept in memory and sent back, so the session opened by the login
                // carries over to the later GET and download requests on this object.
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;
                http.ConnectTimeout = 0;
                http.UseIEProxy = true;
                http.ReadTimeout = 0;
                // If the unlock fails, no request is made and the method ends with the Chilkat
                // error message.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                List<Product> products = new List<Product>();
                if (success)
                {
                    string urlServiceUrl = string.Format("https://{0}/", host);
                    string str;
                    // The site root is fetched first, so any cookies it sets are already held when
                    // the login form is posted.
                    str = http.QuickGetStr(urlServiceUrl);
                    var req = new HttpRequest();
                    req.HttpVerb = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    req.Charset = "UTF-8";
                    req.Path = "/";
                    req.AddParam("butik", login);
                    req.AddParam("bpass", haslo);
                    var response = http.SynchronousRequest(host, 443, true, req);
                    // An empty body or any status other than 200 ends with the authorization error
                    // message further down.
                    if (response.BodyStr != string.Empty && response.StatusCode == 200)
                    {
                        HtmlDocument doc = new HtmlDocument();
                        doc.LoadHtml(response.BodyStr);
                        // If the returned page still contains the element with id passwordbox, the
                        // credentials are treated as rejected.
                        var result = doc.DocumentNode.Descendants().Where(n => n.Id == "passwordbox").FirstOrDefault();
                        if (result != default(HtmlNode))
                        {
                            errMsg = "Błąd podczas autoryzacji.";
                            return false;
                        }
                        urlServiceUrl = string.Format("https://{0}/index.php/mod_dostepnosc", host);
                        str = http.QuickGetStr(urlServiceUrl);
                        HtmlDocument doc2 = new HtmlDocument();
                        doc2.LoadHtml(str);
                        var select = doc2.DocumentNode.Descendants().Where(n => n.Name == "select" && n.Id == "choose_marka").FirstOrDefault();
                        var list = select.SelectNodes("//option");
                        foreach (var item in list)
                        {
                            var att = item.Attributes["value"];
                            // Options with a missing or empty value attribute are skipped. Each
                            // other value is the rt key of one brand, and its inner text becomes
                            // Product.Brand.
                            if (att != default(HtmlAttribute) && !string.IsNullOrEmpty(att.Value))
                            {
                                // The table is requested as one page of up to 2000 rows, so rows
                                // beyond that for a brand are not fetched.
                                urlServiceUrl = string.Format("https://{0}/index.php/mod_dostepnosc?mode=preparetable_ajax&rt={1}&_search=false&rows=2000&page=1&sidx=id&sord=asc", host, att.Value);
                                str = http.QuickGetStr(urlServiceUrl);
                                Brand brand = JsonConvert.DeserializeObject<Brand>(str);
                                if (brand != null)
                                {
                                    // Cells are read by position: 1 SKU, 2 EAN, 3 Status, 4 to 6
                                    // parameters, 7 image name, 8 and 9 prices, 10 Magazyn. A row
                                    // with fewer than 11 cells throws, and the whole call then
                                    // fails in the outer catch.
                                    foreach (var row in brand.rows)
                                    {
                                        decimal priceForE;
                                        priceForE = decimal.Zero;
                                        decimal priceForC;
                                        priceForC = decimal.Zero;
                                        decimal priceZakupu;
                                        priceZakupu = decimal.Zero;
                                        // For this one option value, when narzutBizuteria is
                                        // non-blank, cell 9 is the purchase price and CenaSRP is
                                        // that price times the markup. For example, 100 with
                                        // markup 1.8 gives 180.00. A cell that does not parse
                                        // gives zero.
                                        if (att.Value == "Biżuteria_____TOMMY HILFIGER" && !string.IsNullOrWhiteSpace(narzutBizuteria))
                                        {
                                            decimal.TryParse(bralaVik.CurrentHelpers.NowyOpis.RemoveHTML(row.cell[9].ToString()).Replace(",-", string.Empty), out priceZakupu);
                                            priceForC = Math.Round(priceZakupu * narzutCenaBizuteria, 2);
                                        }
                                        else
                                        {
                                            // Other brands take cell 8 without ",-", so "123,-"
                                            // becomes 123. CenaSRP is 123 / 1.23 = 100.00, and
                                            // with a narzutZegarki markup of 1.25, CenaZakupu is
                                            // 80.00.
                                            decimal.TryParse(bralaVik.CurrentHelpers.NowyOpis.RemoveHTML(row.cell[8].ToString()).Replace(",-", string.Empty), out priceForE);
                                            priceForC = Math.Round(priceForE / 1.23m, 2);
                                            priceZakupu = Math.Round(priceForE / 1.23m / narzutCenaZegarki, 2);
                                        }
                                        // Only non-blank cells 4, 5 and 6 become the Kolekcja,
                                        // Rodzaj and Pasek parameters, so a product has zero to
                                        // three of them.
                                        List<Parametr> parametry = new List<Parametr>();
                                        if (!string.IsNullOrWhiteSpace(row.cell[4].ToString()))
                                        {
                                            parametry.Add(new Parametr() { Name = "Kolekcja", Value = row.cell[4].ToString() });
                                        }
                                        if (!string.IsNullOrWhiteSpace(row.cell[5].ToString()))
                                        {
                                            parametry.Add(new Parametr() { Name = "Rodzaj", Value = row.cell[5].ToString() });
                                        }
                                        if (!string.IsNullOrWhiteSpace(row.cell[6].ToString()))
                                        {
                                            parametry.Add(new Parametr() { Name = "Pasek", Value = row.cell[6].ToString() });
                                        }
                                        // Ilosc starts at zero and Magazyn at cell 10. Both are
                                        // overwritten only from a matching CSV row.
                                        products.Add(new Product()
                                        {
                                            Category = $"{row.cell[4]}>{row.cell[5]}",
                                            Brand = item.InnerText,
                                            CenaSRP = priceForC,
                                            CenaZakupu = priceZakupu,
                                            EAN = row.cell[2].ToString(),
                                            SKU = row.cell[1].ToString(),
                                            Ilosc = decimal.Zero,
                                            Parametry = parametry.ToArray(),
                                            Status = row.cell[3].ToString(),
                                            Magazyn = row.cell[10].ToString(),
                                            Zdjecie = $"http://extranet.anyro.eu/uploads/med_odl_images/thumbnail.php?image={row.cell[7].ToString()}"
                                        });
                                    }
                                    // The same query with oper=excel is downloaded into a new
                                    // temporary file and parsed as the CSV described by ItemMap.
                                    urlServiceUrl = string.Format("https://{0}/index.php/mod_dostepnosc?mode=preparetable_ajax&rt={1}&_search=false&rows=2000&page=1&sidx=id&sord=asc&oper=excel", host, att.Value);
                                    var outplik = Path.GetTempFileName();
                                    success = http.Download(urlServiceUrl, outplik);
                                    if (success)
                                    {
                                        var items = new Connector().PrzetworzDuzyCSV(outplik, 400);
                                        // A null result means the file could not be parsed, and
                                        // this brand's products keep zero quantity.
                                        if (items != null)
                                        {
                                            foreach (Item dostepnosc in items)
                                            {
                                                // The match is SKU equal to the CSV Symbol. Only the
                                                // first such product in the whole list is updated,
                                                // and that can include products of earlier brands.
                                                var p = products.Where(a => a.SKU == dostepnosc.Symbol).FirstOrDefault();
                                                if (p != default(Product))
                                                {
                                                    decimal ilosc;
                                                    ilosc = decimal.Zero;
                                                    // Angle brackets are stripped first, so "<5" gives 5
                                                    // and ">10" gives 10. Text that still does not parse
                                                    // leaves Ilosc and Magazyn unchanged.
                                                    if (Decimal.TryParse(dostepnosc.Ilosc.Replace("<", string.Empty).Replace(">", string.Empty), out ilosc))
                                                    {
                                                        p.Ilosc = ilosc;
                                                        p.Magazyn = dostepnosc.Dostepnosc;
                                                    }
                                                }
                                                if (File.Exists(outplik))
                                                {
                                                    File.Delete(outplik);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (products.Count > 0)
                        {
                            // The list is saved as a JSON array and replaces any earlier content
                            // of _file.
                            File.WriteAllText(_file, JsonConvert.SerializeObject(products));
                            return true;
                        }
                        errMsg = "Nie ma żadnych produktów";
                        return false;
                    }
                    errMsg = "Błąd podczas autoryzacji.";
                    return false;
                }
                errMsg = "Błąd Chilkat";
                return false;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs GetFile into a fresh temporary file only to get its result, then deletes the file.
        /// An IOException from the delete is ignored, so the result is still returned.
        /// </summary>
        public bool GetCheck()
        {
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
