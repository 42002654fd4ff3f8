/*
 * Fetches the shop's tax list from the Redcart API as JSON and counts the call. It then reads each
 * entry's id and rate, logs any error raised while reading the response, and always returns an
 * empty list.
 */
using ixraLio.ERP;
using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Redcart : IProdukt
    {
        #region Metody

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // Wejscie.Url is sent as the key parameter, and the request asks the tax module's
            // select method for JSON output.
            string data = string.Format("key={0}&viewType=json&module=tax&method=select", Wejscie.Url);

            string jsonResult = string.Empty;
            webserwis ws = new webserwis();
            jsonResult = ws.POST("https://api2.redcart.pl", data);
            // The call is counted once the POST returns, whether or not the response parses.
            ERP.web.licznikOperacji.Dodaj();
            JavaScriptSerializer json = new JavaScriptSerializer();
            json.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });
            dynamic result = json.Deserialize(jsonResult, typeof(object));
            try
            {
                int count = 0;
                // If count fails to parse it stays 0, so the loop does not run.
                int.TryParse(result.count.ToString(), out count);
                for (int j = 0; count > j; j++)
                {
                    int id_tax = 0;
                    decimal tax = default(decimal);
                    int.TryParse(result.taxes[j]["id"].ToString(), out id_tax);
                    // decimal.TryParse uses the current culture, so under a comma-decimal culture
                    // "23.00" is turned into "23,00" and parses as 23.
                    decimal.TryParse(result.taxes[j]["tax"].ToString().Replace(".", ","), out tax);
                }
            }
            catch (Exception ex)
            {
                // Errors while reading count or tax fields are logged with the shop settings id
                // instead of being rethrown.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.ERROR,
                });
            }

            return new List<DictionaryShop>();
        }

        #endregion
    }
}
