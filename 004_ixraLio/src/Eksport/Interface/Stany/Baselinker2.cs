/*
 * Pushes stock levels from Wejscie.Stany to a Baselinker inventory through Shops.Baselinker.
 * Export first checks that the static warehouse list belongs to the current API key and settings,
 * and fetches it with getInventoryWarehouses when it does not. Each product's quantity is then
 * grouped under a product or variant id and a warehouse key of the form "type_id". One
 * updateInventoryProductsStock request carries every quantity. Each product is then appended to
 * the caller's report with its outcome.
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

    class BaseLinker2 : IStany
    {
        /// <summary>
        /// Static, so the warehouse list is fetched once and shared by all instances and later
        /// runs with the same API key and settings; it is fetched again when these change or it is set back to null.
        /// </summary>
        public static GetInventoryWarehouses lWarehouses;
        /// <summary>
        /// Key of the last fetch, Url and IdUstawienia joined by "|"; any mismatch with the current
        /// key forces a new fetch.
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

            ixraLio.Eksport.Shops.Baselinker b = new Shops.Baselinker();
            // For example, Url "abc" with IdUstawienia 4 gives "abc|4".
            string warehousesKey = Wejscie.Url + "|" + Wejscie.IdUstawienia;
            if (lWarehouses == null || lWarehousesKey != warehousesKey)
            {
                // The key is saved before the call; if Send returns null the list stays null, so
                // the next run fetches again.
                lWarehousesKey = warehousesKey;
                lWarehouses = b.Send<GetInventoryWarehouses>(new Shops.Baselinker.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryWarehouses", null);
            }
            Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse requestbody = new Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse();
            // products maps a product or variant id to an inner map of warehouse key to quantity.
            requestbody.inventory_id = (int)Wejscie.MagazynId;
            requestbody.products = new Dictionary<int, Dictionary<string, int>>();
            foreach (ERP.wyslij.stany.produkt stan in Wejscie.Stany.Produkty)
            {
                int idProduktu = 0;
                string warehouseType = string.Empty;
                try
                {
                    // On a non-numeric IdSklepu TryParse leaves idProduktu at 0, so such rows are
                    // grouped under id 0.
                    int.TryParse(stan.IdSklepu, out idProduktu);
                    int AtrybutID = 0;
                    if (!string.IsNullOrWhiteSpace(stan.AtrybutId))
                        int.TryParse(stan.AtrybutId, out AtrybutID);
                    // A missing, non-numeric, zero or negative variant id becomes -1, so the row
                    // falls back to its product id. For example, AtrybutId "17" keys the row by
                    // 17, while "0" uses IdSklepu.
                    if (AtrybutID <= 0)
                        AtrybutID = -1;


                    // When the warehouse list is null, this line throws and the catch below
                    // reports the row.
                    var warehouse = lWarehouses.warehouses.Where(a => a.warehouse_id == stan.ShopWarehouse).FirstOrDefault();
                    
                    if (warehouse != null)
                    {
                        // For example, type "bl" with id 3 gives the key "bl_3".
                        warehouseType = string.Format("{0}_{1}", warehouse.warehouse_type, warehouse.warehouse_id);



                        // The int cast drops any fraction of Ilosc, so 3.7 is sent as 3.
                        var temp = new Dictionary<string, int>()
                        {
                             { warehouseType,(int)stan.Ilosc}
                        };

                        var tempB = new Dictionary<string, int>();
                        // Rows for the same id merge into one inner map with one key per
                        // warehouse. A second row for the same id and warehouse makes Add throw,
                        // and the catch reports that row while the first quantity stays in the
                        // request.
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
                        // A row whose ShopWarehouse is missing from the list is left out of the
                        // request and reported as not received.
                        stan.Msg = "Nie znaleziono magazynu o identyfikatorze " + stan.ShopWarehouse.ToString();
                        stan.Action = "";
                        stan.Odebrano = false;
                        _raport.Produkty.Add(stan);
                    }
                }
                catch (Exception exc)
                {
                    // An exception is confined to its own row, so the loop goes on with the
                    // remaining products.
                    stan.Msg = "Wyjatek. Opis:" + exc.Message;
                    stan.Action = "";
                    stan.Odebrano = false;
                    _raport.Produkty.Add(stan);
                }
            }
            // A single request carries all collected quantities; it is sent even when products is
            // empty.
            MassUpdateResponse response =
                b.Send<MassUpdateResponse>(new Shops.Baselinker.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "updateInventoryProductsStock", requestbody);
            // Rows still holding null in Odebrano are the ones the loop above did not mark false.
            List<ERP.wyslij.stany.produkt> listaPomoc = Wejscie.Stany.Produkty.Cast<ERP.wyslij.stany.produkt>().Where(a => a.Odebrano == null).ToList();
            // A null response marks every input product as failed and adds it to the report.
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

                // The response content is not inspected; a non-null response is enough to mark
                // each row in listaPomoc as updated.
                foreach (ERP.wyslij.stany.produkt stan in listaPomoc)
                {
                    stan.Msg = "OK";
                    stan.Action = "Update";
                    stan.Odebrano = true;
                    _raport.Produkty.Add(stan);

                }

            }
            // Returns true whatever the outcome; per-product results are found only in _raport.
            return true;

        }

        public bool IsImplemented(string webserwis)
        {
            // Returns false without touching ErrMsg.
            return false;


        }
    }
}
