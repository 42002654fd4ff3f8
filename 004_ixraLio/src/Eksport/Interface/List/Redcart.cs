/*
 * Sends every waybill in Wejscie.List to the Redcart API as one form-encoded orders/update POST,
 * with Wejscie.Url passed as the API key, and judges success by the reply's count field. Any
 * exception, whether from the request or from reading the JSON reply, is caught into ErrMsg and
 * gives false.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace ixraLio.Eksport.Interface.List
{
    class Redcart : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public Redcart()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ixraLio.ERP.wyslij.listy.listy _raport)
        {
            bool res = false;

            ErrMsg = string.Empty;

            // linia numbers the waybills so that one waybill's fields share an index: the second
            // waybill adds &parameters[1][orders_id]=..., &parameters[1][couriers]=... and
            // &parameters[1][couriers_nr]=...
            int linia = 0;

            objekty.webserwis webService = null;

            try
            {
                webService = new objekty.webserwis();

                string _parameters = string.Empty;

                foreach (ixraLio.ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {
                    Hashtable p = new Hashtable();
                    p.Add("orders_id", item.Dok_Id);
                    p.Add("couriers", item.Spedytor);
                    p.Add("couriers_nr", item.Numer);

                    // Hashtable iteration order is not fixed, so the three fields of a waybill may
                    // appear in any order in the query.
                    foreach (DictionaryEntry d in p)
                    {
                        _parameters = _parameters + string.Format("&parameters[{2}][{0}]={1}", d.Key, d.Value, linia);
                    }
                    linia++;
                }

                string parametry_post = string.Format("key={0}&viewType=json&module=orders&method=update{1}", Wejscie.Url, _parameters);
                string json = string.Empty;

                json = webService.POST("https://api2.redcart.pl", parametry_post);
                // One operation is counted for each POST that returns, before the reply is
                // checked.
                ixraLio.ERP.web.licznikOperacji.Dodaj();

                JavaScriptSerializer s = new JavaScriptSerializer();
                s.RegisterConverters(new JavaScriptConverter[] { new objekty.DynamicJsonConverter() });

                dynamic r = s.Deserialize(json, typeof(object));
                int ed = 0;

                // If count does not parse, ed stays 0 and the export reports failure; only a
                // positive count means success.
                int.TryParse(r.count.ToString(), out ed);

                if (ed > 0)
                {
                    res = true;
                }
                else
                {
                    res = false;
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                res = false;
            }
            finally
            {
                webService = null;
            }

            return res;
        }
    }
}
