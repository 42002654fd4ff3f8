/*
 * Sends product parameters to a shop through the Shops.SellRocket client, using request and
 * response types from the Baselinker definitions. Only Dokladnie(List<ParametrHelper>) does work.
 * It reads the shop product id from the first entry and builds one addInventoryProduct request
 * whose text_fields.features maps each parameter name to its value. It then sends the request and
 * reports the outcome as a bool plus evLog entries. Every other member logs NOT_IMPLEMENTED_YET
 * and returns false or null. Exceptions inside the exact method are caught and logged, never
 * propagated.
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
    class SellRocket : IParametr
    {
        /// <summary>
        /// Static, so the same list is shared by every SellRocket instance for the lifetime of the
        /// process.
        /// </summary>
        public static List<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Extra_Fields> ExtraFields = new List<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Extra_Fields>();
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public SellRocket()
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
        /// Only the first entry's ProduktId and Symbol are read, so every entry is assumed to
        /// describe the same product.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {

            bool isSucces = true;
            // An empty list makes FirstOrDefault return null, so symbol stays null here and the
            // failure is handled inside the try block.
            string symbol = parametry.FirstOrDefault()?.Symbol;

            try
            {
                var c = new ixraLio.Eksport.Shops.SellRocket();

                //--------------------------------------------------------- met dokładna
                var addProductWarehouse = new AddProductWarehouseParam();

                // An empty list makes this dereference null; the exception is caught below, logged
                // as EXCEPTION with a null symbol, and false is returned.
                addProductWarehouse.product_id = (int)parametry.FirstOrDefault().ProduktId;

                // Zero or a negative id means the product has no shop counterpart yet; no request
                // is made and an ERROR asks for the symbol to be added via the products tab.
                if (addProductWarehouse.product_id > 0)
                {

                    addProductWarehouse.inventory_id = Wejscie.MagazynId.ToString();
                    addProductWarehouse.text_fields = new Description();
                    addProductWarehouse.text_fields.features = new Dictionary<string, string>();

                    var is_added = false;
                    foreach (ParametrHelper parametr in parametry)
                    {
                        // Each parameter name becomes a dictionary key, so two entries with the
                        // same name throw here and the whole update is abandoned through the catch
                        // block.
                        addProductWarehouse.text_fields.features.Add(parametr.Parametr, parametr.Wartosc);
                        is_added = true;
                    }

                    if (is_added)
                    {

                        var result = c.Send<Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.SellRocket.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addInventoryProduct", addProductWarehouse);

                        // The status check ignores case; any other value is logged via c.SetError
                        // with the API error code, the API error message and the product symbol.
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
                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Symbol *{0}* należy dodać zapomocą zakładki s2s->Subiekt->Produkty",symbol), ShopId = Wejscie.IdUstawienia, Type = EventType.ERROR });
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
            // Null is returned here, unlike the empty lists of other exporters.
            return null;
        }
    }
}
