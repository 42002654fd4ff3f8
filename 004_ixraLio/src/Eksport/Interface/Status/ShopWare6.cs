/*
 * Connects the order export to a Shopware 6 store through the Shops.Shopware6 REST helper, so it
 * can list order states and move an order to a new state. Every lookup except GETstatus returns a
 * fixed placeholder list or an empty list without calling the shop. GETstatus and Wyslij each
 * create a helper from Wejscie's connection string and settings id, give it the login and
 * password, and force authorization against Wejscie.Url before sending requests. Wyslij also
 * patches the order's subiekt_order_number custom field, and WyslijFlaga and WyslijKoniec simply
 * call Wyslij. Reported failures are written to evLog as error entries, not to ErrMsg.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.Shopware6;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderNumber;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderStatuses;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderStatuses.OrderStatuses;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// The four properties are the state a caller sets up and reads back; the methods here never
    /// set ErrMsg, so errors only surface through evLog.
    /// </summary>
    class ShopWare6 : IStatus
    {
        /// <summary>
        /// Parametry dla wtyczki
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Parametry wyjściowe dla wtyczki
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Informacja o błędzie
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Lista <seealso cref="EventLogHelper"/> 
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ShopWare6()
        {
            // Before the network methods run, Wejscie must hold ConnStrEmo, IdUstawienia, Login,
            // Pwd and Url, and also Status and Zam for Wyslij. evLog starts empty, and the methods
            // test it for null, so a caller that sets it to null simply gets no log entries.
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.ErrMsg = string.Empty;
        }

        /// <summary>
        /// Pobierz kanały sprzedaży
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> kanałów sprzedaży</returns>
        public List<ShopStatus> GETChannels()
        {
            // No sales channels are fetched; the one entry has Id 0 and SKU "0".
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id=0,
                    SKU="0",
                    Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Pobierz Listę cennikó
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> cenników</returns>
        public List<ShopStatus> GETPrices()
        {
            // Prices, deliveries and payments each return the same single entry with Id 0 and an
            // empty SKU.
            return new List<ShopStatus>{ new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }};
        }

        /// <summary>
        /// Pobierz dostępne rodzaje dostawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> rodzajów dostaw</returns>
        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>{ new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }};
        }

        /// <summary>
        /// Pobierz zmiany zamówienie
        /// </summary>
        /// <returns>Lista <seealso cref="Order"/> zamówień</returns>
        public List<Order> GetChanges()
        {
            // Always an empty list; no order changes are read from the shop.
            return new List<Order>();
            
        }

        /// <summary>
        /// Pobierz dostępne formy płatności
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> statusów płatności</returns>
        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Pobierz dostępny czas realizacji
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> czasów realizacji</returns>
        public List<ShopStatus> GETczasRealizacji()
        {
            // Delivery time, availability, fields, sets and tags all return empty lists here, with
            // no placeholder entry.
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz dostępność produktów
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/>dostępność produktów</returns>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz predefiniowane pola zamówień
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz predefiniowane zestawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz listę statusów
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> dostępnych statusów</returns>
        public List<ShopStatus> GETstatus()
        {
            // The entry with Id 0 goes in first, so the result is never empty even when the shop
            // request fails.
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            // A new helper is built for each call; the credentials are set first, then
            // authorization is forced against Wejscie.Url, and only then is any request sent.
            ixraLio.Eksport.Shops.Shopware6 sw = new ixraLio.Eksport.Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            sw.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            sw.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The search body keeps only the states whose state machine has the technical name
            // "order.state", leaving out states of other machines that the same endpoint returns.
            var filters = new
            {
                filter = new[] {
                    new { type = "equals", field = "stateMachine.technicalName", value = "order.state" }
                }
            };
            // The search is a POST with the filter object serialised as JSON; a null result, a
            // null data array and an empty one are all handled the same way, by the logging branch
            // below.
            var list = sw.DoRequest<OrderStatuses>("api/search/state-machine-state", SendHelperREST.TypeREST.POST, filters, "application/json");
            if (list != null && list.data != null && list.data.Count() > 0)
            {
                // Ids are assigned in response order starting at 1, after the placeholder's 0,
                // while SKU keeps the state's own id and IsGUID marks it as such; for example,
                // three returned states get Ids 1, 2 and 3. A missing name becomes "Nazwa pusta".
                int i = 1;
                foreach (var it in list.data)
                {
                    lista.Add(new ShopStatus
                    {
                        Id = i++,
                        SKU = it.id,
                        Name = !string.IsNullOrEmpty(it.name) ? it.name : "Nazwa pusta",
                        IsGUID = true
                    });
                };
            }
            else
            {
                // The helper's own ErrMsg is copied into the log entry, or "Brak komunikatu." when
                // it is blank; the list holding only the placeholder is still returned.
                if (evLog != null)
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd podczas pobierania statusów zamówień. Opis: {0}", !string.IsNullOrWhiteSpace(sw.ErrMsg) ? sw.ErrMsg : "Brak komunikatu."),
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
            }

            return lista;
        }

        /// <summary>
        /// Pobierz predefiniowane zestawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Ustaw status zamówienia
        /// </summary>
        /// <returns>True, jeżeli start zamówienia został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool Wyslij()
        {
            try
            {
                // An order with OrderId 0 counts as done: nothing is sent and true is returned
                // before any helper is created.
                if (Wejscie.Status.OrderId == 0)
                    return true;

                ixraLio.Eksport.Shops.Shopware6 ws = new ixraLio.Eksport.Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                ws.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                ws.ForceAuthorizationIfNecessary(Wejscie.Url);

                bool result = false;

                // Without BezStatusu, the state is changed first and the document number is
                // written afterwards; with BezStatusu, only the number is written.
                if (!Wejscie.Status.BezStatusu)
                {

                    // The transition path is built from the order's GUID and the SKU of
                    // Wejscie.Zam.StatusSKU, while GETstatus fills SKU with each state's id; the
                    // body is null, and any error reply is read as Errors.
                    var response = ws.DoRequest<Errors>(string.Format("api/_action/order/{0}/state/{1}", Wejscie.Status.GUID, Wejscie.Zam.StatusSKU.SKU), SendHelperREST.TypeREST.POST, null, "application/json");
                    // Only an exact 200 counts as a changed state; result is set to true here,
                    // before the number update, so a failed PATCH below still returns true.
                    if (ws.LastStatusCode == 200)
                    {
                        result = true;
                        // The Subiekt document number goes into the order's subiekt_order_number
                        // custom field through a PATCH on api/order/{GUID}; only the status code
                        // of that reply is checked, never its body.
                        ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderNumber.Order ord = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderNumber.Order();
                        ord.customFields = new CustomFields()
                        {
                            subiekt_order_number = Wejscie.Status.DokumnetSubiektNumer
                        };
                        ws.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>(string.Format("api/order/{0}", Wejscie.Status.GUID), SendHelperREST.TypeREST.PATCH, ord, "application/json");
                        if (ws.LastStatusCode == 204 || ws.LastStatusCode == 200)
                        {
                            result = true;
                        }
                    }

                    // Reached only when the state change did not return 200; the first error
                    // detail from the reply is logged when there is one, and a generic message
                    // otherwise.
                    if (!result)
                    {
                        if (response != null && response.errors != null && response.errors.Count() > 0)
                        {
                            if (evLog != null)
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd podczas aktualizacji statusu zamówienia. Opis: {0}", response.errors.FirstOrDefault().detail),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error,
                                    StackTrace = string.Empty,
                                    SKU = "Statusy"
                                });
                        }
                        else
                        {
                            if (evLog != null)
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = "Błąd podczas aktualizacji statusu zamówienia. Opis: Brak komunikatu",
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error,
                                    StackTrace = string.Empty,
                                    SKU = "Statusy"
                                });
                        }
                    }
                }
                else
                {
                    // With BezStatusu set, only the document number is patched; any code other
                    // than 200 or 204 is logged together with that code, and false is returned.
                    ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderNumber.Order ord = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderNumber.Order();
                    ord.customFields = new CustomFields()
                    {
                        subiekt_order_number = Wejscie.Status.DokumnetSubiektNumer
                    };
                    ws.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>(string.Format("api/order/{0}", Wejscie.Status.GUID), SendHelperREST.TypeREST.PATCH, ord, "application/json");
                    if (ws.LastStatusCode == 204 || ws.LastStatusCode == 200)
                    {
                        result = true;
                    }
                    else if (evLog != null)
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd podczas aktualizacji numeru dokumentu zamówienia. Kod: {0}", ws.LastStatusCode),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error,
                            StackTrace = string.Empty,
                            SKU = "Statusy"
                        });
                }

                return result;
            }
            #pragma warning disable CS0168
            catch (Exception ex)
            #pragma warning restore CS0168
            {
                // Any exception ends in false, with nothing logged and ErrMsg unchanged.
                return false;
            }
        }
        /// <summary>
        /// Ustawienie flagi
        /// </summary>
        /// <returns></returns>
        public bool WyslijFlaga()
        {
            // Flag and final-state updates send the same requests as Wyslij, so they share its
            // OrderId 0 shortcut and its BezStatusu handling.
            return Wyslij();
        }
        /// <summary>
        /// Status koniec zamówienia
        /// </summary>
        /// <returns></returns>
        public bool WyslijKoniec()
        {
            // Returns Wyslij's result unchanged.
            return Wyslij();
        }
    }
}
