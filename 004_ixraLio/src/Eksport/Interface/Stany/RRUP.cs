/*
 * Sends stock levels to an inventory through Shops.RRUP, using the same warehouse lookup, request
 * shape and report handling as the Baselinker exporter. The static warehouse list is shared across
 * instances and is refetched with getInventoryWarehouses when Login, Url or IdUstawienia change.
 * Each product's quantity is then filed under a product or variant id and a "type_id" warehouse
 * key. The whole batch goes out in one updateInventoryProductsStock call. Each product lands in
 * the caller's report as updated or failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ixraLio.ERP.wyslij.stany;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Stany
{

    class RRUP : IStany
    {
        /// <summary>
        /// Static and shared across instances; it is fetched again when the login, address or
        /// settings change or once it is set back to null.
        /// </summary>
        public static GetInventoryWarehouses lWarehouses;
        /// <summary>
        /// Holds Login, Url and IdUstawienia joined by "|" from the last fetch, so that a change in
        /// any of the three invalidates the cached list.
        /// </summary>
        private static string lWarehousesKey;
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref produkty _raport)
        {

            // Przy pierwszym przejsciu oraz po zmianie loginu/adresu/ustawien inwokujemy ten webrequest, aby ponownie zbudować status magazynów.
            Shops.RRUP b = new Shops.RRUP();
            string warehousesKey = Wejscie.Login + "|" + Wejscie.Url + "|" + Wejscie.IdUstawienia;
            if (lWarehouses == null || lWarehousesKey != warehousesKey)
            {
                // Saved before the request; a null result leaves lWarehouses null, which triggers
                // a retry on the next run.
                lWarehousesKey = warehousesKey;
                // Login is sent as the API key and Url separately, unlike the Baselinker variant,
                // which sends Url as the key.
                lWarehouses = b.Send<GetInventoryWarehouses>(new Shops.RRUP.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url=Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryWarehouses", null);
            }
            Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse requestbody = new Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse();
            // products will map each product or variant id to its per-warehouse quantities.
            requestbody.inventory_id = (int)Wejscie.MagazynId;
            requestbody.products = new Dictionary<int, Dictionary<string, int>>();
            foreach (ERP.wyslij.stany.produkt stan in Wejscie.Stany.Produkty)
            {
                int idProduktu = 0;
                string warehouseType = string.Empty;
                try
                {
                    // A non-numeric IdSklepu leaves idProduktu at 0, so all such rows share key 0.
                    int.TryParse(stan.IdSklepu, out idProduktu);
                    int AtrybutID = 0;
                    if (!string.IsNullOrWhiteSpace(stan.AtrybutId))
                        int.TryParse(stan.AtrybutId, out AtrybutID);
                    // A variant id only takes over as the key when it parses to a positive number.
                    // For example, "8" keys the row by 8, while "", "x" or "-2" become -1 and the
                    // product id is used.
                    if (AtrybutID <= 0)
                        AtrybutID = -1;


                    // A null warehouse list makes this throw; the catch reports the affected row.
                    var warehouse = lWarehouses.warehouses.Where(a => a.warehouse_id == stan.ShopWarehouse).FirstOrDefault();

                    if (warehouse != null)
                    {
                        // A warehouse of type "bl" and id 7 yields the key "bl_7".
                        warehouseType = string.Format("{0}_{1}", warehouse.warehouse_type, warehouse.warehouse_id);



                        // The cast to int truncates the quantity, so 2.9 is sent as 2.
                        var temp = new Dictionary<string, int>()
                        {
                             { warehouseType,(int)stan.Ilosc}
                        };

                        var tempB = new Dictionary<string, int>();
                        // Rows sharing an id fill one inner map keyed by warehouse. A repeated id
                        // and warehouse pair makes Add throw; that row is reported by the catch,
                        // and the earlier quantity remains in the request.
                        if (AtrybutID > 0)
                        {
                            if (!requestbody.products.TryGetValue(AtrybutID, out tempB))
                            {
                                requestbody.products.Add(AtrybutID, temp);
                            }
                            else
                            {
                                tempB.Add(warehouseType, (int)stan.Ilosc);
                            }
                        }
                        else
                        {
                            if (!requestbody.products.TryGetValue(idProduktu, out tempB))
                            {
                                requestbody.products.Add(idProduktu, temp);

                            }
                            else
                            {
                                tempB.Add(warehouseType, (int)stan.Ilosc);
                            }
                        }
                    }
                    else
                    {
                        // Rows pointing at an unknown ShopWarehouse are not sent and appear in the
                        // report as not received.
                        stan.Msg = "Nie znaleziono magazynu o identyfikatorze " + stan.ShopWarehouse.ToString();
                        stan.Action = "";
                        stan.Odebrano = false;
                        _raport.Produkty.Add(stan);
                    }
                }
                catch (Exception exc)
                {
                    // The failure of one row does not stop the loop over the others.
                    stan.Msg = "Wyjatek. Opis:" + exc.Message;
                    stan.Action = "";
                    stan.Odebrano = false;
                    _raport.Produkty.Add(stan);
                }
            }
            // All quantities go out in one call, even when no row made it into products.
            MassUpdateResponse response =
                b.Send<MassUpdateResponse>(new Shops.RRUP.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url=Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "updateInventoryProductsStock", requestbody);
            // Rows still null in Odebrano are those the loop did not already report as failed.
            List<ERP.wyslij.stany.produkt> listaPomoc = Wejscie.Stany.Produkty.Cast<ERP.wyslij.stany.produkt>().Where(a => a.Odebrano == null).ToList();
            // A null response counts as a request error, and each input product is added to the
            // report as failed.
            if (response == null)
            {
                foreach (ERP.wyslij.stany.produkt stan in Wejscie.Stany.Produkty)
                {
                    stan.Msg = "Błąd zapytania.";
                    stan.Action = string.Empty;
                    stan.Odebrano = false;
                    _raport.Produkty.Add(stan);
                }
            }
            else
            {

                // Only a non-null response is checked; its content is not read before marking the
                // rows in listaPomoc as updated.
                foreach (ERP.wyslij.stany.produkt stan in listaPomoc)
                {
                    stan.Msg = "OK";
                    stan.Action = "Update";
                    stan.Odebrano = true;
                    _raport.Produkty.Add(stan);

                }

            }
            // Always returns true; success or failure per product is recorded only in _raport.
            return true;

        }

        public bool IsImplemented(string webserwis)
        {
            // Returns false and leaves ErrMsg as it is.
            return false;


        }
    }
}
