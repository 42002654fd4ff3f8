/*
 * Checks a connection by asking the static Shops.Gosbi helper for distributor documents dated from
 * yesterday to today. A 200 status with a parsed list counts as success. Otherwise the stored
 * response body is parsed as an error object for the message. Any exception ends the check with
 * its message. GetWarehouse returns an empty list.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders;

namespace ixraLio.Eksport.Interface.Login
{
    class Gosbi : ILogin
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        /// <summary>
        /// Creates fresh input and output objects, so Wejscie is not null before a caller replaces
        /// it.
        /// </summary>
        public Gosbi()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }

        public bool Sprawdz()
        {
            var result = false;

            try
            {
                // Both dates come from ToShortDateString, so their format follows the current
                // culture, and the range always spans yesterday to today.
                var response = Shops.Gosbi.DoRequest<List<Order>> (string.Format("3rdp/distributors/documents?date_start={0}&date_end={1}",
                    DateTime.Now.AddDays(-1).ToShortDateString(), DateTime.Now.ToShortDateString()), Wejscie.Url, SendHelperREST.TypeREST.GET);

                // Any document list, including an empty one, counts as success.
                if (Shops.Gosbi.LastStatusCode == 200 && response != null)
                {
                    result = true;
                    // ErrMsg is not cleared at the start, so only this branch and the failure
                    // branches below set it.
                    ErrMsg = "OK";
                }
                else
                {
                    // Any body that parses into an Error object returns false with the server's
                    // error text as the message; with no parseable reply the message says so.
                    var jsonCfg = Newtonsoft.Json.JsonConvert.DeserializeObject<Interface.Gosbi.Response.Error>(Shops.Gosbi.LastResponseBody);

                    if (jsonCfg != null)
                    {
                        ErrMsg = jsonCfg.error;
                        result = false;
                    }
                    else
                    {
                        ErrMsg = "Brak odpowiedzi";
                        result = false;
                    }
                }

            }
            catch (Exception ec)
            {
                result = false;
                ErrMsg = ec.Message;
            }

            return result;
        }

        /// <summary>
        /// Always returns a new, empty list.
        /// </summary>
        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            return result;
        }
    }
}
