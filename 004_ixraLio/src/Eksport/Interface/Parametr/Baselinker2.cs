/*
 * Sends product parameters to Baselinker as text features of an inventory product. Only the list
 * overload of Dokladnie does real work. It takes the symbol and product id from the first entry,
 * gathers every entry into one features dictionary and posts it in a single addInventoryProduct
 * call, using connection details from Wejscie. Results come back as the bool return plus entries
 * appended to evLog, which the caller reads after the call. The other IParametr methods only log
 * an Info entry and return false or null.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ixraLio.Eksport.Shops;
using DocumentFormat.OpenXml.Office2010.Word;
using System.Data.Common.CommandTrees;
using System.Timers;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Baselinker2 : IParametr
    {

        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty Wejscie, Wyjscie and evLog so the object is usable at once. Every method
        /// reads Wejscie.IdUstawienia for its log entries, so Wejscie must stay non-null.
        /// </summary>
        public Baselinker2()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }


        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }

        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            // Starts as true, so an empty list returns true without contacting Baselinker.
            bool ret = true;

            if (parametry.Count > 0)
            {
                // Only the first entry supplies the symbol and product id; the ProduktId of later
                // entries is never read.
                string symbol = parametry.FirstOrDefault().Symbol;
                try
                {
                    Shops.Baselinker bas = new Shops.Baselinker();
                    Shops.Definitions.Baselinker.Input.AddProductWarehouseParam baselinkerParametr = new Shops.Definitions.Baselinker.Input.AddProductWarehouseParam();
                    baselinkerParametr.product_id = (int)parametry.FirstOrDefault().ProduktId;
                    // For a product id of 0 or less nothing is sent. An Error entry naming the
                    // symbol is logged and the method returns false.
                    if (baselinkerParametr.product_id > 0)
                    {
                        // The inventory is taken from Wejscie.MagazynId and sent as a string.
                        baselinkerParametr.inventory_id = Wejscie.MagazynId.ToString();

                        baselinkerParametr.text_fields = new Shops.Definitions.Baselinker.Input.Description();
                        baselinkerParametr.text_fields.features = new Dictionary<string, string>();

                        bool lok = false;
                        foreach (var parametr in parametry)
                        {
                            // Dictionary.Add throws on a repeated Parametr name. The catch below
                            // turns that into an Exception entry and false, so one duplicate name
                            // stops the whole product from being sent.
                            baselinkerParametr.text_fields.features.Add(parametr.Parametr, parametr.Wartosc);
                            lok = true;
                        }

                        if (lok)
                        {
                            // ApiKey is filled from Wejscie.Url and TimeOut from
                            // Wejscie.CzasPostoju. The reply counts as success only when status
                            // equals "success", ignoring case.
                            var Products = bas.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = this.Wejscie.Url, ConnStr = this.Wejscie.ConnStrEmo, TimeOut = this.Wejscie.CzasPostoju }, "addInventoryProduct", baselinkerParametr);
                            if (Products != null && Products.status.ToLower() == "success")
                            {
                                ret = true;
                            }
                            else
                            {
                                evLog.Add(bas.SetError(Products.error_code, Products.error_message, symbol));
                                ret = false;
                            }
                        }
                    }
                    else
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = string.Format("Symbol *{0}* należy dodać zapomocą zakładki s2s->Subiekt->Produkty", symbol), ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Error });
                        ret = false;
                    }
                    bas = null;
                }
                catch (Exception e)
                {
                    // Any exception thrown inside the block, including from the request, is logged
                    // with the symbol and its message and makes the method return false.
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = $"Wyjątek dla symbolu *{symbol}*. Opis {e.Message}|", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Exception });
                    ret = false;
                }
            }
            return ret;
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }

        public List<ixraLio.Eksport.Interface.Parametr.Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return null;
        }

        public static List<Shops.Definitions.Baselinker.Output.Extra_Fields> ExtraFields = new List<Shops.Definitions.Baselinker.Output.Extra_Fields>();
    }
}
