/*
 * Three private helpers call the RedCart shop API for the current product. One finds a deliverer
 * id by URL-encoded name and calls SetDystrybutor when none matches. The other two read a
 * product's inventory options: one sends local quantities for the options whose EAN matches, the
 * other returns them unchanged. Each catches any exception, adds an entry to evLog and returns a
 * fallback instead of throwing: 0, null or an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.RedCart;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Redcart : IProdukt
    {
        /// <summary>
        /// Gives 0 when the lookup or creation throws, so callers cannot tell a failure from an id
        /// that failed to parse.
        /// </summary>
        private int GetDystrybutor()
        {
            int idDystrybutor = 0;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("name", System.Web.HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Dystrybutor));

                var resultSet = RedCartRunQuery("deliverers", "select", ht);

                int deliverersCount = 0;

                // A count that is not numeric leaves deliverersCount at 0 and leads to creating a
                // deliverer.
                Int32.TryParse(resultSet.count.ToString(), out deliverersCount);

                if (deliverersCount > 0)
                {
                    // Only the first returned deliverer is used; an id that fails to parse makes
                    // TryParse set idDystrybutor to 0.
                    Int32.TryParse(resultSet.deliverers[0]["id"].ToString(), out idDystrybutor);
                }
                else
                {
                    idDystrybutor = SetDystrybutor();
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas pobierania dystrybutora/dostawcy w Redcart. Dystrybutor: {0}, Produkt: {1}. Opis błędu: {2}", Wejscie.Produkt.Opis.p_Dystrybutor, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.ERP
                });
            }

            return idDystrybutor;
        }

        private List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> ZerujAtrybuty(long idSklepu, List<CheckInventory> inventory)
        {
            var Redcart = new Shops.RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            // Each helper builds its own client, and the authorization parameters must be set
            // before its first request.
            Redcart.SetAuthorizationParams(Wejscie.Url);

            List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> inventoryAllFromRedcart = new List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>();
            List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> inventoryToUpdate = new List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>();
            try
            {
            List<Dictionary<string, string>> filters = new List<Dictionary<string, string>>();
            Dictionary<string, string> customersIdsFilters = new Dictionary<string, string>();

            // Restricts the select to the options of product idSklepu.
            customersIdsFilters.Add("products_id", idSklepu.ToString());
            filters.Add(customersIdsFilters);

                inventoryAllFromRedcart = Redcart.DoSelectAllRequest<Shops.Definitions.RedCart.InventoryOptions.Response, Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>("inventoryOptions", "inventory_options", null, filters);

                foreach (var item in inventoryAllFromRedcart)
                {
                    // Takes the first local entry with the same EAN, so duplicates after it are
                    // ignored; RedCart options with no match are left out of the update and keep
                    // their current quantity.
                    var iennogiTemp = inventory.Where(a => a.EAN == item.ean).FirstOrDefault();

                    if (iennogiTemp != null)
                    {
                        // Identity and option data come from the RedCart record, quantity from the
                        // local entry. Example: RedCart has options with EANs A, B and C, and
                        // local entries are A with Qty 5 and C with Qty 0; two rows are sent, A
                        // with "5" and C with "0".
                        inventoryToUpdate.Add(new Shops.Definitions.RedCart.InventoryOptions.Inventory_Options { ean = iennogiTemp.EAN, quantity = iennogiTemp.Qty.ToString(), inventories_id = item.inventories_id, products_id = item.products_id, options_array = item.options_array });
                    }
                }

                // One update carries the whole list and is sent even when the list is empty; its
                // response is not read.
                Redcart.DoRequestJson<Shops.Definitions.RedCart.InventoryOptions.Response>("inventoryOptions", "update", null, inventoryToUpdate);
            }
            catch (Exception ex)
            {
                // Null marks a failure, unlike an empty list, and any rows already collected are
                // dropped.
                inventoryToUpdate = null;

                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas usuwania atrybutów w Redcart. Produkt: {0}. Opis błędu: {1}", idSklepu, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.ERP
                });
            }

            return inventoryToUpdate;
        }

        /// <summary>
        /// symbolRodzic is used only in the log entry.
        /// </summary>
        private List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> PobierzAtrybuty(long idSklepu, string symbolRodzic)
        {
            Shops.RedCart Redcart = new Shops.RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Redcart.SetAuthorizationParams(Wejscie.Url);
            List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> inventoryAllFromRedcart = new List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>();

            try
            {
            List<Dictionary<string, string>> filters = new List<Dictionary<string, string>>();
            Dictionary<string, string> customersIdsFilters = new Dictionary<string, string>();

            customersIdsFilters.Add("products_id", idSklepu.ToString());
            filters.Add(customersIdsFilters);
                
                inventoryAllFromRedcart = Redcart.DoSelectAllRequest<Shops.Definitions.RedCart.InventoryOptions.Response, Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>("inventoryOptions", "inventory_options", null, filters);

                // A null or empty select result skips this return but reaches the final return
                // with the same value, so the caller can receive null here, while a thrown
                // exception yields an empty list.
                if (inventoryAllFromRedcart != null && inventoryAllFromRedcart.Count > 0)
                {
                    return inventoryAllFromRedcart;
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas pobierania wariantów w metodzie PobierzAtrybuty. Symbol: {0}. Opis: {1}", symbolRodzic, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = symbolRodzic,
                    Type = EventType.ERP
                });

                return new List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>();
            }

            return inventoryAllFromRedcart;
        }
    }
}
