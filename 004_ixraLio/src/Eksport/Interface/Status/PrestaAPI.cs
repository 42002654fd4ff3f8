/*
 * Reads the shop's order states and records a new order status through the PrestaShopREST helper,
 * which holds the authorization parameters and the last error per settings Id
 * (Wejscie.IdUstawienia). Each network method first sets those parameters from Wejscie and forces
 * authorization if needed. A status is written by posting an order_histories entry, which is
 * skipped when the order's newest history entry already has the target state. Wyslij honours
 * BezStatusu, while WyslijFlaga always sends; the other lookups return a fixed entry or an empty
 * list without any request.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class PrestaAPI : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public PrestaAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus> { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus> { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        /// <summary>
        /// Ids here are the shop's numeric state ids and SKU stays empty, so callers must match
        /// states by Id. There is no try/catch, so exceptions from the helper reach the caller, and
        /// ErrMsg is not touched.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            ixraLio.Eksport.Shops.PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            ixraLio.Eksport.Shops.PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            List<ShopStatus> stats = new List<ShopStatus>();
            stats.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            foreach (ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderStates.prestashopOrder_state p in ixraLio.Eksport.Shops.PrestaShopREST.DoRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderStates.prestashop>(Wejscie.IdUstawienia, "order_states?display=full", SendHelperREST.TypeREST.GET, null, true).order_states)
            {
                // Only the first value of the name collection is taken as the display name.
                stats.Add(new ShopStatus { Id = p.id, SKU = string.Empty, Name = p.name.First().Value });
            }

            return stats;
        }
        /// <summary>
        /// Returns true without any request when BezStatusu is set; otherwise the result is that of
        /// WyslijKoniec.
        /// </summary>
        public bool Wyslij()
        {
            if (Wejscie.Status.BezStatusu)
                return true;
            else
                return WyslijKoniec();
        }

        /// <summary>
        /// Sends regardless of BezStatusu.
        /// </summary>
        public bool WyslijFlaga()
        {
            return WyslijKoniec();
        }

        /// <summary>
        /// Makes at most two requests: a GET of the order's history, then a POST only if one is
        /// needed. Returns true when the newest state already equals Wejscie.Status.Id or when the
        /// POST echoes at least one history entry. Otherwise it returns false, with ErrMsg built
        /// from the helper's shared ErrMsg.
        /// </summary>
        public bool WyslijKoniec()
        {
            ixraLio.Eksport.Shops.PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            ixraLio.Eksport.Shops.PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history> statHistories = ixraLio.Eksport.Shops.PrestaShopREST.DoCollectionRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashop, ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history>(Wejscie.IdUstawienia, "order_histories?display=full&filter[id_order]=" + Wejscie.Status.OrderId, "order_histories", SendHelperREST.TypeREST.GET, null, true);
            if (statHistories != null)
            {
                if (statHistories.Count > 0)
                {
                    // The entry with the latest date_add_serialized decides. For example,
                    // histories with states 2 and then 5 and a target Id of 5 return true with no
                    // POST. A missing or 0 state falls through to posting.
                    int statusOld = statHistories.OrderByDescending(a => a.date_add_serialized).Select(a => a.id_order_state).FirstOrDefault();
                    if (statusOld > 0)
                    {
                        if (statusOld == Wejscie.Status.Id)
                            return true;
                    }
                }
            }

            ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopSendOrderHistories ret = null;
            ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopSendOrderHistories data = new ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopSendOrderHistories();
            ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history oh = new ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history();
            oh.id_order_state = Wejscie.Status.Id;
            oh.id_order = (int)Wejscie.Status.OrderId;
            // The employee id recorded on the new history entry is taken from the helper for this
            // settings Id.
            oh.id_employee = ixraLio.Eksport.Shops.PrestaShopREST.GetEmployeeId(Wejscie.IdUstawienia);
            data.order_history = new List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history>() { oh };
            // A null reply, a null order_history or an empty one all count as failure.
            ret = ixraLio.Eksport.Shops.PrestaShopREST.DoRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopSendOrderHistories>(Wejscie.IdUstawienia, "order_histories", SendHelperREST.TypeREST.POST, data, true);
            if (ret != null)
            {
                if (ret.order_history != null)
                {
                    if (ret.order_history.Count > 0)
                    {
                        return true;
                    }
                }
            }
            // ErrMsg is set only on this failure path; on success it keeps its previous value.
            ErrMsg = "Opis: zwrócono wartość " + ixraLio.Eksport.Shops.PrestaShopREST.ErrMsg;
            
            return false;
        }


        /// <summary>
        /// No change feed or extra lookup is read, so these return empty lists.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
