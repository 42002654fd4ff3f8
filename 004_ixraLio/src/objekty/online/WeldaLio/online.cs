/*
 * Downloads a supplier's product and stock lists from a paged JSON REST API and saves each list as
 * one JSON file. The constructor reads the login, password and company GUID settings once.
 * GetProducts and GetStocks then POST page requests with a Basic authorization header built from
 * those credentials, collect every page's records, drop the zero-priced ones and write the rest
 * with Json.NET. GetCheck runs GetStocks against a temporary file to see whether the download
 * succeeds.
 */
using ixraLio.Eksport;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.WeldaLio
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        string login = string.Empty;
        string password = string.Empty;

        string companyGuid = string.Empty;

        /// <summary>
        /// The credentials are read only here, so a change in the stored settings takes effect only
        /// for a new instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WeldaLioLogin", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WeldaLioPassword", true, Conn);

            companyGuid = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WeldaLioCompanyGuid", false, Conn);
        }

        /// <summary>
        /// Returns true only when GetStocks fetched at least one record and wrote the file.
        /// Path.GetTempFileName creates a real empty file, and it is deleted whatever the outcome;
        /// GetStocks catches its own exceptions, so the delete is reached.
        /// </summary>
        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool chk = GetStocks(tempFile);
            File.Delete(tempFile);

            return chk;
        }

        /// <summary>
        /// Requests pages until one returns fewer than 1000 records. With 2350 products, pages 1, 2
        /// and 3 return 1000, 1000 and 350, and the loop stops after the third. Returns true once
        /// the file is written, and false when nothing arrived or anything threw.
        /// </summary>
        public bool GetProducts(string _file)
        {
            bool chk = false;
            int _cnt = 1000;
            int _page = 1;
            int cntRec = 0;

            List<ProductsJSON.Result> productsList = new List<ProductsJSON.Result>();

            string _endPoint = "https://crm.supplier.example/restapi/Rest/1/api/json/execute/YOUR-API-KEY/csItemsGetData";

            try
            {
                do
                {
                    // Reset on each pass, so an empty response, null JSON or an empty envelope
                    // list ends the loop instead of reusing the previous page's count.
                    cntRec = 0;
                    // The body always sends start as 1000 and num as the current page number,
                    // counting from 1, with type 0.
                    string raw = JsonConvert.SerializeObject(new { start = _cnt, num = _page, type = 0 });

                    // Set before every POST on the static helper, so each page request carries
                    // Basic credentials built from the login:password pair through Base64Encode.
                    SendHelperREST.SetHeader("Authorization", string.Format("Basic {0}", string.Format("{0}:{1}", login, password).Base64Encode()));
                    string response = SendHelperREST.POST(_endPoint, SendHelperREST.Type.JSON, raw, "utf-8", true);

                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        // The response is read as a JSON array of envelopes, and only the first
                        // envelope's result array is used. A null result makes ToList throw inside
                        // the try, so the method returns false.
                        var _tmp = JsonConvert.DeserializeObject<List<ProductsJSON.Class1>>(response);

                        if (_tmp != null && _tmp.Count > 0)
                        {
                            List<ProductsJSON.Result> xxx = _tmp.FirstOrDefault().result.ToList();
                            productsList.AddRange(xxx);
                            // Exactly 1000 records triggers another request. If the total is an
                            // exact multiple of 1000, the last request returns zero records, which
                            // ends the loop.
                            cntRec = xxx.Count();

                            //zwiększ numer szukanej strony
                            _page++;
                        }
                    }
                } while (cntRec == 1000);

                // When no record arrived, nothing is written, any existing file is left untouched
                // and the method returns false.
                if (productsList.Count() > 0)
                {
                    // Drops records whose float CUnitPrice equals zero; the long literal is simply
                    // 0. If every record is zero-priced, an empty array "[]" is still written and
                    // the method returns true.
                    productsList = productsList.Distinct().Where(x => x.CUnitPrice != 0.0000000000000000000000000000).ToList();
                    string a = JsonConvert.SerializeObject(productsList, Formatting.None);
                    // Overwrites the target file with compact single-line JSON.
                    File.WriteAllText(_file, a);

                    chk = true;
                }
            }
            catch
            {
                // Any exception from the network, parsing or the file write gives false, and the
                // records gathered so far are discarded.
                return false;
            }

            return chk;
        }

        /// <summary>
        /// Runs the same paging loop as GetProducts against the stock endpoint, sending type 1 in
        /// the body and reading StocksJSON envelopes. The same outcomes apply: false on no records
        /// or on any exception, and an "[]" file when every price is zero.
        /// </summary>
        public bool GetStocks(string _file)
        {
            bool chk = false;
            int _cnt = 1000;
            int _page = 1;
            int cntRec = 0;

            List<StocksJSON.Result> productsList = new List<StocksJSON.Result>();

            string _endPoint = "https://crm.supplier.example/restapi/Rest/1/api/json/execute/YOUR-API-KEY/csItemsStocksGetData";

            try
            {
                do
                {
                    cntRec = 0;
                    string raw = JsonConvert.SerializeObject(new { start = _cnt, num = _page, type = 1 });

                    SendHelperREST.SetHeader("Authorization", string.Format("Basic {0}", string.Format("{0}:{1}", login, password).Base64Encode()));
                    string response = SendHelperREST.POST(_endPoint, SendHelperREST.Type.JSON, raw, "utf-8", true);

                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        List<StocksJSON.Class1> _tmp = JsonConvert.DeserializeObject<List<StocksJSON.Class1>>(response);

                        if (_tmp != null && _tmp.Count > 0)
                        {
                            List<StocksJSON.Result> xxx = _tmp.FirstOrDefault().result.ToList();
                            productsList.AddRange(xxx);
                            cntRec = xxx.Count();

                            //zwiększ numer szukanej strony
                            _page++;
                        }
                    }
                } while (cntRec == 1000);

                if (productsList.Count() > 0)
                {
                    // Compares the float CUnitPrice with a float zero, so only records priced
                    // exactly 0 are removed.
                    productsList = productsList.Distinct().Where(x => x.CUnitPrice != 0.0000000000000000000000000000f).ToList();
                    string a = JsonConvert.SerializeObject(productsList, Formatting.None);
                    File.WriteAllText(_file, a);

                    chk = true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return chk;
        }
    }
}
