/*
 * Downloads the full Slodkie catalog page by page with a bearer API key, merges the data arrays
 * and writes them to one JSON file. GetDuzyCSV and GetCheck both refuse to run without the key
 * from rejestry. Any failure sets ErrMsg, returns false, and leaves the output file unwritten.
 */
using System;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.Slodkie
{
    internal class online
    {
        private const string baseUrl = "https://sweet-seller.com";
        private string kluczAPI = string.Empty;
        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Key read from rejestry under the name SlodkieKluczAPI and sent as a Bearer token.
            kluczAPI = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SlodkieKluczAPI", true, Conn);
        }

        /// <summary>
        /// Pobiera cały katalog z API Słodkie (sweet-seller.com) i zapisuje go do pliku
        /// w formacie JSON zgodnym z ProduktyJSON/Rootobject.
        /// </summary>
        public bool GetDuzyCSV(string _file)
        {
            if (string.IsNullOrWhiteSpace(kluczAPI))
            {
                errMsg = "Klucz API (SlodkieKluczAPI) nie jest uzupełniony.";
                return false;
            }

            return PobierzProdukty(_file);
        }

        private bool PobierzProdukty(string _file)
        {
            // Cleared first, so ErrMsg after a success never holds an older message.
            errMsg = string.Empty;
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    errMsg = "Błąd komponentu Chilkat.";
                    return false;
                }
                http.UserAgent = webserwisy.UserAgent;
                // Both timeouts set to 0 remove time limits, so a stalled server can block the
                // call.
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UseIEProxy = true;
                http.Accept = "application/json";
                http.SetRequestHeader("Authorization", "Bearer " + kluczAPI);

                // Trailing slashes are removed so the path joins without a double slash.
                string bazowyAdres = baseUrl.Trim().TrimEnd('/');

                // Katalog produktów Słodkie: stronicowane listowanie
                // GET /wp-json/ph/v1/products?per_page=<n>&page=<m>
                const int rozmiarStrony = 100;
                // Pages start at 1.
                int strona = 1;

                Newtonsoft.Json.Linq.JArray wszystkieProdukty = new Newtonsoft.Json.Linq.JArray();

                do
                {
                    string url = string.Format("{0}/wp-json/ph/v1/products?per_page={1}&page={2}",
                        bazowyAdres, rozmiarStrony, strona);

                    string json = http.QuickGetStr(url);
                    // A transport failure or any status other than 200 aborts the whole download.
                    // Pages already fetched are discarded.
                    if (!http.LastMethodSuccess)
                    {
                        errMsg = "Błąd pobierania produktów: " + http.LastErrorText;
                        return false;
                    }

                    if (http.LastStatus != 200)
                    {
                        errMsg = string.Format("Błąd HTTP {0} przy pobieraniu produktów.", http.LastStatus);
                        return false;
                    }

                    Newtonsoft.Json.Linq.JObject odpowiedz = Newtonsoft.Json.Linq.JObject.Parse(json);
                    Newtonsoft.Json.Linq.JArray strona_produktow = odpowiedz["data"] as Newtonsoft.Json.Linq.JArray;

                    // A response without a data array counts as 0 products and ends the loop. With
                    // 250 products, pages 1 and 2 return 100 each, page 3 returns 50, and the loop
                    // stops with 250. With exactly 200, a third request returns 0 before stopping.
                    int liczbaNaStronie = strona_produktow != null ? strona_produktow.Count : 0;
                    if (strona_produktow != null)
                    {
                        foreach (Newtonsoft.Json.Linq.JToken produkt in strona_produktow)
                        {
                            wszystkieProdukty.Add(produkt);
                        }
                    }

                    // Ostatnia strona, gdy zwrócono mniej rekordów niż rozmiar strony
                    if (liczbaNaStronie < rozmiarStrony)
                    {
                        break;
                    }

                    strona++;
                }
                while (strona <= 1000);

                Newtonsoft.Json.Linq.JObject wynik = new Newtonsoft.Json.Linq.JObject();
                wynik["data"] = wszystkieProdukty;
                // Only the data key is written, without meta. Encoding.UTF8 also writes a
                // byte-order mark at the start of the file.
                System.IO.File.WriteAllText(_file, wynik.ToString(Newtonsoft.Json.Formatting.None), Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                errMsg = "Błąd pobierania produktów: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs a full catalog download into a temporary file as the check. A failed delete is
        /// ignored, so it never changes the result.
        /// </summary>
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(kluczAPI))
            {
                errMsg = "Uzupełnij klucz API w celu weryfikacji.";
                return false;
            }

            string sciezka = System.IO.Path.GetTempFileName();
            bool res = PobierzProdukty(sciezka);
            try
            {
                System.IO.File.Delete(sciezka);
            }
            catch { }
            return res;
        }
    }
}
