/*
 * Exports stock levels through Shops.SellRocket, with the same steps as the Baselinker and RRUP
 * exporters. A static warehouse list, shared across instances, is reloaded with
 * getInventoryWarehouses when Login, Url or IdUstawienia differ from the last fetch. Each row is
 * then added to a nested map of product or variant id, "type_id" warehouse key and quantity. One
 * updateInventoryProductsStock call sends the map. Each product is recorded in the caller's report
 * with its result.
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

    class SellRocket : IStany
    {
        /// <summary>
        /// Static and shared by all instances: a list fetched with one account's settings is reused
        /// for later runs with the same login, address and settings until it is set back to null.
        /// </summary>
        public static GetInventoryWarehouses lWarehouses;
        /// <summary>
        /// Login, Url and IdUstawienia from the last fetch joined by "|"; lWarehouses is reused
        /// only while the current values produce the same string.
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
            Shops.SellRocket b = new Shops.SellRocket();
            string warehousesKey = Wejscie.Login + "|" + Wejscie.Url + "|" + Wejscie.IdUstawienia;
            if (lWarehouses == null || lWarehousesKey != warehousesKey)
            {
                // Written before Send, so a null answer leaves the list null and the following run
                // tries again.
                lWarehousesKey = warehousesKey;
                // Login is passed as ApiKey and Url on its own field, matching the RRUP exporter.
                lWarehouses = b.Send<GetInventoryWarehouses>(new Shops.SellRocket.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url=Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryWarehouses", null);
            }
            Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse requestbody = new Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse();
            // Outer key is a product or variant id; the inner map holds one quantity per warehouse
            // key.
            requestbody.inventory_id = (int)Wejscie.MagazynId;
            requestbody.products = new Dictionary<int, Dictionary<string, int>>();
            foreach (ERP.wyslij.stany.produkt stan in Wejscie.Stany.Produkty)
            {
                int idProduktu = 0;
                string warehouseType = string.Empty;
                try
                {
                    // When IdSklepu is not a number idProduktu stays 0, and every such row falls
                    // under key 0.
                    int.TryParse(stan.IdSklepu, out idProduktu);
                    int AtrybutID = 0;
                    if (!string.IsNullOrWhiteSpace(stan.AtrybutId))
                        int.TryParse(stan.AtrybutId, out AtrybutID);
                    // Only a positive variant id replaces the product id as the key. For example,
                    // "21" uses 21, while an empty, non-numeric or non-positive value becomes -1
                    // and IdSklepu is used.
                    if (AtrybutID <= 0)
                        AtrybutID = -1;


                    // Throws when the warehouse list is null, and the catch below then reports the
                    // row.
                    var warehouse = lWarehouses.warehouses.Where(a => a.warehouse_id == stan.ShopWarehouse).FirstOrDefault();

                    if (warehouse != null)
                    {
                        // For example, type "bl" and id 9 produce "bl_9".
                        warehouseType = string.Format("{0}_{1}", warehouse.warehouse_type, warehouse.warehouse_id);



                        // Any fraction of Ilosc is cut off by the int cast, so 5.5 is sent as 5.
                        var temp = new Dictionary<string, int>()
                        {
                             { warehouseType,(int)stan.Ilosc}
                        };

                        var tempB = new Dictionary<string, int>();
                        // Rows with the same id share one inner map, one entry per warehouse. If
                        // the same id and warehouse occur twice, Add throws and the second row is
                        // reported by the catch, while the first quantity stays in the request.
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
                        // A row whose ShopWarehouse is absent from the list is skipped in the
                        // request and reported as not received.
                        stan.Msg = "Nie znaleziono magazynu o identyfikatorze " + stan.ShopWarehouse.ToString();
                        stan.Action = "";
                        stan.Odebrano = false;
                        _raport.Produkty.Add(stan);
                    }
                }
                catch (Exception exc)
                {
                    // Each row's exception is caught on its own, so later rows are still added.
                    stan.Msg = "Wyjatek. Opis:" + exc.Message;
                    stan.Action = "";
                    stan.Odebrano = false;
                    _raport.Produkty.Add(stan);
                }
            }
            // The update is sent once for the whole batch, even if products ended up empty.
            MassUpdateResponse response =
                b.Send<MassUpdateResponse>(new Shops.SellRocket.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url=Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "updateInventoryProductsStock", requestbody);
            // Picks the rows whose Odebrano is still null, that is, those not already reported as
            // failed in the loop.
            List<ERP.wyslij.stany.produkt> listaPomoc = Wejscie.Stany.Produkty.Cast<ERP.wyslij.stany.produkt>().Where(a => a.Odebrano == null).ToList();
            // With no response, each input product is added to the report as a request error.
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

                // Only the null check decides success; the rows in listaPomoc are marked as
                // updated without reading the response.
                foreach (ERP.wyslij.stany.produkt stan in listaPomoc)
                {
                    stan.Msg = "OK";
                    stan.Action = "Update";
                    stan.Odebrano = true;
                    _raport.Produkty.Add(stan);

                }

            }
            // Returns true in every case; _raport holds the actual per-product outcome.
            return true;

        }

        public bool IsImplemented(string webserwis)
        {
            // Returns false and does not set ErrMsg.
            return false;


        }
    }
}
