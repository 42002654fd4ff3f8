using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    partial class LeroyMerlin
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
            var shop = new Shops.LeroyMerlin(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            return BRW.Atrybuty(shop.DoRequest<JObject>("products/attributes", SendHelperREST.TypeREST.GET), shop.LastResponseBody, evLog, Wejscie.IdUstawienia);
        }
    }
}
