/*
 * Checks a store key against the Redcart API and reads that store's inventories as warehouses.
 * Both methods POST a form body with Wejscie.Url as the key to the same endpoint, turn the JSON
 * reply into a dynamic object and report problems through ErrMsg instead of throwing. Sprawdz
 * clears ErrMsg first, GetWarehouse does not, so an earlier message can remain after it runs.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using ixraLio.objekty;
using ixraLio.ERP.web;

namespace ixraLio.Eksport.Interface.Login
{
    class Redcart : ILogin
    {
        #region wejscie / wyjscie
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        #endregion

        public  bool Sprawdz()
        {
            ErrMsg = string.Empty;
            bool result = false;

            // An empty product count request serves only to prove the key is accepted.
            string post_data = string.Format("key={0}&viewType=json&module=products&method=count&parameters=", Wejscie.Url);

            objekty.webserwis ws = new objekty.webserwis();
            string response = ws.POST("https://api2.redcart.pl", post_data);

            // A transport error from webserwis takes precedence and the reply is not parsed.
            if (!string.IsNullOrEmpty(ws.Error))
            {
                result = false;
                ErrMsg = ws.Error;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                serializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                dynamic responseJson = serializer.Deserialize(response, typeof(object));

                try
                {
                    int param_out = 0;
                    // Reading count on a reply without that member throws at run time, which the
                    // catch treats as an API error; the parsed number is discarded, so any count,
                    // even zero, means success.
                    int.TryParse(responseJson.count.ToString(), out param_out);
                    result = true;
                }
                catch
                {
                    // The failure text is taken from the reply's error.message member.
                    ErrMsg = responseJson.error.message;
                    result = false;
                }
            }
            ws = null;

            return result;
        }
        #region magazyny
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new List<bralaVik.Helpers.New.EventLogHelper>();
        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> result = new List<Warehouse>();

            string postDataS1 = string.Empty;

            objekty.webserwis ws = new objekty.webserwis();
            postDataS1 = string.Format("key={0}&viewType=json&module=inventories&method=select", Wejscie.Url);
            string wsResponseS1 = ws.POST("https://api2.redcart.pl", postDataS1);
            licznikOperacji.Dodaj();
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.RegisterConverters(new[] { new DynamicJsonConverter() });
            dynamic responseJsonS1 = serializer.Deserialize(wsResponseS1, typeof(object));

            try
            {
                // A missing or empty inventories array returns an empty list without setting
                // ErrMsg, unlike the catch below.
                if (responseJsonS1 != null && responseJsonS1.inventories != null && responseJsonS1.inventories.Count > 0)
                {
                    foreach (var magazyny in responseJsonS1.inventories)
                    {
                        int param_out1 = 0;
                        // A non-numeric id leaves Id at 0 instead of failing.
                        int.TryParse(magazyny["id"].ToString(), out param_out1);
                        // Every entry gets Typ 1, and short_name is stored as SKU.
                        result.Add(new Warehouse() { Id = param_out1, Name = magazyny["name"].ToString(), Typ = 1, SKU = magazyny["short_name"].ToString() });

                    }
                    return result;
                }
                else
                {
                    return new List<Warehouse>();
                }
            }
            catch(Exception ex)
            {
                // One bad entry discards all entries already read, since an empty list is
                // returned.
                ErrMsg = "Błąd podczas pobierania listy magazynów. Opis: " + ex.Message;
                return new List<Warehouse>();
            }
        }
        #endregion
    }
}
