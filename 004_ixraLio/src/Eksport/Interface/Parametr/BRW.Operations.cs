using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    partial class BRW
    {
        /// <summary>
        /// The marketplace's operator defines the attributes; a seller cannot add or change them,
        /// so sending parameters is not supported.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
            return false;
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
            return false;
        }

        /// <summary>
        /// Reads the operator's product attributes (products/attributes): code as symbol, label as
        /// name, type as the parameter's type. A failed call logs the shop's answer and returns an
        /// empty list.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            var shop = new Shops.BRW(Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            return Atrybuty(shop.DoRequest<JObject>("products/attributes", SendHelperREST.TypeREST.GET), shop.LastResponseBody, evLog, Wejscie.IdUstawienia);
        }

        /// <summary>
        /// The attributes of a Mirakl operator's products/attributes answer (BRW, Leroy Merlin); without
        /// them the shop's answer is logged and the list is empty.
        /// </summary>
        internal static List<Parametr> Atrybuty(JObject response, string responseBody, List<EventLogHelper> evLog, int idUstawienia)
        {
            List<Parametr> result = new List<Parametr>();
            JArray attributes = response?["attributes"] as JArray;
            if (attributes == null)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = responseBody, ShopId = idUstawienia, Type = EventType.Error });
                return result;
            }

            foreach (JToken attribute in attributes)
            {
                result.Add(new Parametr()
                {
                    Symbol = (string)attribute["code"] ?? string.Empty,
                    Nazwa = (string)attribute["label"] ?? string.Empty,
                    TypeParametr = (string)attribute["type"] ?? string.Empty
                });
            }

            return result;
        }
    }
}
