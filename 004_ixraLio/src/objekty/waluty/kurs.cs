/*
 * Builds the request address from the NbpKursyUrl setting, adds a date segment when one is given,
 * and always appends the JSON format query. It downloads the answer with WebClient, deserializes
 * it into the private Tabela and Pozycja shapes, and flattens every table's rates into public
 * waluty rows. Each row carries its own table's date. Any exception from the download or the
 * parsing drops every row gathered so far.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace ixraLio.objekty.waluty
{
    /// <summary>
    /// Average exchange rates of foreign currencies in PLN, from the NBP table A at the address of
    /// the setting NbpKursyUrl. GetKursy(null) reads the latest table, GetKursy(date) the table of
    /// that day; a table that cannot be read gives an empty list.
    /// </summary>
    public class kurs
    {
        /// <summary>
        /// The public row handed to callers; Data is the effective date of the table the rate came
        /// from.
        /// </summary>
        public class waluty
        {
            public string ISO { get; set; }
            public string Nazwa { get; set; }
            public decimal Kurs { get; set; }
            public DateTime Data { get; set; }
        }

        /// <summary>
        /// Property names follow the JSON field names that JsonConvert maps onto.
        /// </summary>
        private class Tabela
        {
            public string effectiveDate { get; set; }
            public List<Pozycja> rates { get; set; }
        }

        private class Pozycja
        {
            public string currency { get; set; }
            public string code { get; set; }
            public decimal mid { get; set; }
        }

        public static List<waluty> GetKursy(DateTime? data)
        {
            var result = new List<waluty>();
            try
            {
                string url = Properties.Settings.Default.NbpKursyUrl;
                // The date is added as a path segment, so the setting must end with a slash for it
                // to stand apart.
                if (data.HasValue)
                    url += data.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "/";
                url += "?format=json";

                string json;
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.Accept] = "application/json";
                    json = client.DownloadString(url);
                }

                foreach (Tabela tabela in JsonConvert.DeserializeObject<List<Tabela>>(json) ?? new List<Tabela>())
                {
                    DateTime dzien;
                    // A missing or malformed effectiveDate is not an error; TryParseExact leaves
                    // dzien at DateTime.MinValue.
                    DateTime.TryParseExact(tabela.effectiveDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dzien);
                    // A table with no rates adds nothing.
                    result.AddRange((tabela.rates ?? new List<Pozycja>()).Select(a => new waluty { ISO = a.code, Nazwa = a.currency, Kurs = a.mid, Data = dzien }));
                }
            }
            catch (Exception)
            {
                // Rows already added from earlier tables are removed, so a failure never returns a
                // partial list.
                result.Clear();
            }
            return result;
        }
    }
}
