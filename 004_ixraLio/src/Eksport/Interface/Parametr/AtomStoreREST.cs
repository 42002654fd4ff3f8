/*
 * Sends a product's parameters through Shops.AtomStoreREST as one bulk update. Dokladnie(List)
 * picks the shop's product id from the items and builds one UpdateBulk.Class1 holding an Attribute
 * per item. It posts that list to "products/bulk" and judges success from both the parsed response
 * and LastStatusCode. Problems are written to evLog, not thrown. The other members only log a
 * Warning and return false or an empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.ERP.web;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk;
using Value = ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value;

namespace ixraLio.Eksport.Interface.Parametr
{
    class AtomStoreREST : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Initialised where it is declared, so unlike Wejscie and Wyjscie it needs no line in the
        /// constructor.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public AtomStoreREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            bool result = false;
            // Takes the first positive ProduktId, on the basis that all items share one product.
            // For example, ids 0, 0, 57 give 57, and all zeros give 0.
            var sku = parametry.Where(a => a.ProduktId > 0).Select(a => a.ProduktId).FirstOrDefault();
            // Zero means the product was not found in the shop. This is logged as Info rather than
            // Error, and nothing is sent.
            if (sku == 0)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Nie odnaleziono produktu {parametry.Select(a => a.Symbol).FirstOrDefault()} w sklepie. Eksport parametrów nie możliwy",
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Info
                });
                return false;
            }
            try
            {
                // The helper receives the connection string, CzasPostoju, the base Url and the
                // shop id. Credentials are set on it separately, before any request is made.
                var atomApi = new Shops.AtomStoreREST(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                atomApi.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);


                List<Produkt.Request.AtomStoreREST.UpdateBulk.Class1> req = new List<Produkt.Request.AtomStoreREST.UpdateBulk.Class1>();
                var product = new Produkt.Request.AtomStoreREST.UpdateBulk.Class1
                {
                    id = (int)sku,

                    attributes = new Produkt.Request.AtomStoreREST.UpdateBulk.Attribute[0]
                };
                List<Produkt.Request.AtomStoreREST.UpdateBulk.Attribute> attributes = new List<Produkt.Request.AtomStoreREST.UpdateBulk.Attribute>();
                // Unlike the SOAP variant, items with an empty name or value are not filtered out.
                // Each item becomes one attribute carrying exactly one value, with both name and
                // value stored under the pol key.
                foreach (var atr in parametry)
                {
                    var attribute = new Produkt.Request.AtomStoreREST.UpdateBulk.Attribute();
                    var value = new Value();
                    List<Value> values = new List<Value>();
                    value.value = new Value1 { pol = atr.Wartosc };
                    attribute.name = new Name1 { pol = atr.Parametr };
                    values.Add(value);
                    attribute.values = values.ToArray();
                    attributes.Add(attribute);
                }

                product.attributes = attributes.ToArray();
                req.Add(product);

                // The request body is a list even though it holds a single product.
                List<Produkt.Response.AtomStoreREST.UpdateBulk.Class1> resp = atomApi.DoRequest<List<Produkt.Response.AtomStoreREST.UpdateBulk.Class1>>("products/bulk", SendHelperREST.TypeREST.POST, req);
                // Success needs both a parsed response and HTTP 200; a 200 whose body does not
                // parse still counts as a failure.
                if (resp != null && atomApi.LastStatusCode == 200)
                {
                    result = true;
                }
                else if (resp == null || atomApi.LastStatusCode != 200)
                {
                    // LastResponseBody goes into the message so the shop's own error text reaches
                    // the log.
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd podczas aktualizacji parametrów produktu o symbolu: *{parametry.Select(a => a.Symbol).FirstOrDefault()}*. Opis: {atomApi.LastResponseBody}",
                        SKU = parametry.Select(a => a.Symbol).FirstOrDefault(),
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
                    result = false;
                }


            }
            catch (Exception ex)
            {
                // The exception message is appended after the product symbol, and the stack trace
                // is kept.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas eksportu parametrów do produktu o symbol: *{parametry.Select(a => a.Symbol).FirstOrDefault()}* Opis: " + ex.Message,
                    SKU = parametry.Select(a => a.Symbol).FirstOrDefault(),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace

                });
                result = false;
            }
            return result;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }
    }

}
