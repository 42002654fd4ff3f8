/*
 * Sends product parameters to a shop through the Shops.RRUP client, using request and response
 * types from the Baselinker definitions. Only Dokladnie(List<ParametrHelper>) does work. It takes
 * the product id from the first entry and builds an addInventoryProduct request whose
 * text_fields.features maps each parameter name to its value. It then sends the request and turns
 * the response into true or an evLog entry. The other members log NOT_IMPLEMENTED_YET and return
 * false or null. Failures, including exceptions caught inside the method, are recorded in evLog
 * and are not rethrown.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ixraLio.ERP.web;
using bralaVik.Helpers.New;

using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Parametr
{
    class RRUP : IParametr
    {
        /// <summary>
        /// Static, so one list is shared by every RRUP instance and across calls.
        /// </summary>
        public static List<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Extra_Fields> ExtraFields = new List<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Extra_Fields>();
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public RRUP()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        public bool Dokladnie()
        {

            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.NOT_IMPLEMENTED_YET });

            return false;
        }

        /// <summary>
        /// All entries are treated as one product: only the first entry's ProduktId and Symbol are
        /// used, for the request and for every log message.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {

            bool isSucces = true;
            // An empty list makes FirstOrDefault return null, so symbol stays null here and the
            // failure is handled inside the try block.
            string symbol = parametry.FirstOrDefault()?.Symbol;

            try
            {
                var c = new ixraLio.Eksport.Shops.RRUP();

                //--------------------------------------------------------- met dokładna
                var addProductWarehouse = new AddProductWarehouseParam();

                // On an empty list this dereferences null and throws; the catch below logs an
                // EXCEPTION entry with a null symbol, and the method returns false.
                addProductWarehouse.product_id = (int)parametry.FirstOrDefault().ProduktId;

                // A non-positive id means the product is not linked in the shop yet; nothing is
                // sent, and the else branch logs an ERROR asking for the symbol to be added
                // through the products tab.
                if (addProductWarehouse.product_id > 0)
                {

                    addProductWarehouse.inventory_id = Wejscie.MagazynId.ToString();
                    addProductWarehouse.text_fields = new Description();
                    addProductWarehouse.text_fields.features = new Dictionary<string, string>();

                    var is_added = false;
                    foreach (ParametrHelper parametr in parametry)
                    {
                        // Dictionary.Add throws on a repeated parameter name, so duplicates in
                        // parametry mean nothing is sent and the call ends in the catch block.
                        addProductWarehouse.text_fields.features.Add(parametr.Parametr, parametr.Wartosc);
                        is_added = true;
                    }

                    if (is_added)
                    {

                        var result = c.Send<Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addInventoryProduct", addProductWarehouse);

                        // Status is lower-cased before comparing, so "SUCCESS" or "Success" also
                        // count; any other status is logged through c.SetError with the API's
                        // error code, its message and the symbol.
                        if (result != null && result.status.ToLower() == "success")
                        {
                            isSucces = true;
                        }
                        else
                        {
                            evLog.Add(c.SetError(result.error_code, result.error_message, symbol));
                            isSucces = false;
                        }
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Symbol *{0}* należy dodać zapomocą zakładki s2s->Subiekt->Produkty", symbol), ShopId = Wejscie.IdUstawienia, Type = EventType.ERROR });
                    isSucces = false;
                }
                c = null;
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Wyjątek dla symbolu *{1}*. Opis {0}|", ex.Message, symbol), ShopId = Wejscie.IdUstawienia, Type = EventType.EXCEPTION});
                isSucces = false;
            }


            return isSucces;

        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.NOT_IMPLEMENTED_YET });
            return false;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.NOT_IMPLEMENTED_YET });
            // Returns null, not an empty list, so callers must check before iterating.
            return null;
        }
    }
}
