/*
 * Connects an AtomStore REST shop to the IStatus contract: delivery methods, payment methods and
 * order statuses are read with GET requests, and an order's status is changed with a PUT. Every
 * call builds a new Shops.AtomStoreREST client from the connection settings and credentials in
 * Wejscie, so Wejscie must be filled before any method runs. No method lets an exception escape.
 * GETDeliveries and GETPayments report failure through ErrMsg, while GETstatus and the send
 * methods add entries to evLog. WyslijFlaga and WyslijKoniec force a status send with their own
 * error prefix and then reuse Wyslij.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetOrderStatuses;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.UpdateOrderStatus;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Channels, lead times, availability, fields, sets, prices and tags have no shop calls here:
    /// they return an empty list or only a placeholder entry.
    /// </summary>
    class AtomStoreREST : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// When this is not blank, it replaces the default prefix of Wyslij's error messages. It is
        /// set by WyslijFlaga and WyslijKoniec and never reset, so later Wyslij calls on the same
        /// instance keep that prefix.
        /// </summary>
        public string zadanieNazwa { get; set; } = string.Empty;
        /// <summary>
        /// Errors pile up here across calls and are never cleared in this class; the caller reads
        /// them after each operation.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public AtomStoreREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            // Id 0 with the "Brak obsługi" name is the placeholder entry that heads most lookup
            // lists in this class.
            List<ShopStatus> list = new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };
            return list;
        }

        public List<Order> GetChanges()
        {
            List<Order> list = new List<Order>();
            return list;
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            return list;
        }

        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            // The placeholder is added before the request, so it is returned even when the request
            // fails.
            list.Add(new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" });
            try
            {
                ixraLio.Eksport.Shops.AtomStoreREST shop = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                shop.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                GetShippings cm = shop.DoRequest<GetShippings>("shipping_methods/index", SendHelperREST.TypeREST.GET);
                if(cm != null)
                {
                    if(cm.shipping_methods != null && cm.shipping_methods.Count() > 0)
                    {
                        foreach(var item in cm.shipping_methods)
                        {
                            // The name comes from its Polish-language field. An exception on any
                            // item, such as a missing name object, goes to the catch, and the list
                            // keeps the placeholder and the items added before it.
                            list.Add(new ShopStatus { Id = item.id, SKU = item.id.ToString(), Name = item.name.pol });
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // ErrMsg is overwritten, not appended, and the partial list is still returned, so
                // callers must check ErrMsg to tell a failure from a shop with no methods.
                ErrMsg = "Błąd przy pobieraniu sposobów dostawy. Opis:" + ex.Message;
            }
            return list;
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            return list;
        }

        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            return list;
        }

        public List<ShopStatus> GETSets()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            return list;
        }

        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            list.Add(new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" });
            try
            {
                ixraLio.Eksport.Shops.AtomStoreREST shop = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                shop.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                GetPayments cm = shop.DoRequest<GetPayments>("payment_methods/index", SendHelperREST.TypeREST.GET);
                if(cm != null)
                {
                    if(cm.payment_methods != null && cm.payment_methods.Count() > 0)
                    {
                        foreach(var item in cm.payment_methods)
                        {
                            // Payment names are read as plain strings, unlike shipping names,
                            // which come from a language field.
                            list.Add(new ShopStatus { Id = item.id, SKU = item.id.ToString(), Name = item.name });
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów płatności. Opis:" + ex.Message;
            }
            return list;
        }

        public List<ShopStatus> GETPrices()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            return list;
        }

        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            try
            {
                ixraLio.Eksport.Shops.AtomStoreREST shop = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                shop.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                // The placeholder goes in only after the client is built, so an exception in the
                // constructor or in SetAuthorizationParams returns an empty list. Here SKU is
                // empty, not "0".
                list.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
                // The client's ErrMsg is cleared so that the check below reflects only this
                // request.
                shop.ErrMsg = string.Empty;
                GetOrderStatuses wynik = shop.DoRequest<GetOrderStatuses>("order_statuses/index", SendHelperREST.TypeREST.GET);
                // An empty or missing status list is logged as an error too. In that case the
                // message's description may be blank, because shop.ErrMsg can still be empty.
                if(string.IsNullOrWhiteSpace(shop.ErrMsg) && wynik != null && wynik.order_statuses != null && wynik.order_statuses.Count() > 0)
                {
                    foreach(var st in wynik.order_statuses)
                    {
                        list.Add(new ShopStatus { Id = st.id, SKU = string.Empty, Name = st.name });
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas pobierania statusów zamówień. Opis: {shop.ErrMsg}",
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
                }
            }
            catch(Exception ex)
            {
                // This catches failures in building the client, in the request and in reading the
                // response. Only evLog records them; ErrMsg is not touched.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd podczas serializacji statusów zamówień. Opis: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error
                });
            }
            return list;
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            return list;
        }

        /// <summary>
        /// Returns true when the shop answers 200 or 204, or when BezStatusu says there is nothing
        /// to send. It returns false on any other code or on an exception.
        /// </summary>
        public bool Wyslij()
        {
            ixraLio.Eksport.Shops.AtomStoreREST shop = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            shop.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            // Wywolanie poprzez API
            bool wynik = false;
            try
            {
                // Ustawienie statusu zamowienia, o ile zostal przypisany jakikolwiek status
                if (!Wejscie.Status.BezStatusu)
                {
                    // Obsluga statusu 
                    ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus.UpdateOrderStatus cm = new ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus.UpdateOrderStatus();
                    cm.order_status = new ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus.Order_Status();
                    // The status id is sent as given; it is expected to match an id from
                    // GETstatus.
                    cm.order_status.id = Wejscie.Status.Id;
                    if (!string.IsNullOrWhiteSpace(Wejscie.Status.Komunikat))
                    {
                        cm.order_status.comments = Wejscie.Status.Komunikat;
                    }
                    if (Wejscie.Status.SendBraki && !string.IsNullOrEmpty(Wejscie.Status.MsgBraki))
                    {
                        // MsgBraki is appended with no separator: Komunikat "Wysłano" and MsgBraki
                        // "brak X" give "Wysłanobrak X". If Komunikat is blank, comments starts as
                        // null, and += yields just MsgBraki.
                        cm.order_status.comments += Wejscie.Status.MsgBraki;
                    }
                    // The response body is ignored; success is judged only by LastStatusCode.
                    shop.DoRequest<UpdateOrderStatus>($"orders/status/{Wejscie.Status.OrderId.ToString()}", SendHelperREST.TypeREST.PUT, cm);
                    if(shop.LastStatusCode == 200 || shop.LastStatusCode == 204)
                    {
                        wynik = true;
                    }
                    else
                    {
                        // A code other than 200 or 204 with an empty ErrMsg logs nothing and
                        // silently returns false.
                        if (!string.IsNullOrWhiteSpace(shop.ErrMsg))
                        {
                            string errMsg = string.Empty;
                            if (!string.IsNullOrWhiteSpace(zadanieNazwa))
                            {
                                // Example: with the prefix set by WyslijFlaga and order 123, the
                                // message reads "<prefix> *123*. Opis: <error>".
                                errMsg = $"{zadanieNazwa} *{Wejscie.Status.OrderId}*. Opis: {shop.ErrMsg}";
                            }
                            else
                            {
                                errMsg = $"Błąd podczas zmiany statusu zamówienia *{Wejscie.Status.OrderId}*. Opis: {shop.ErrMsg}";
                            }
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = errMsg,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                            // Czyszczenie logow z bledu w przypadku przekroczonego czasu realizacji - jesli operacja nadal sie nie powiedzie 
                            // bledy bede widoczne z powodu, ze wynik === false
                            shop.ErrMsg = string.Empty;
                        }
                    }
                    
                }
                else
                {
                    wynik = true;
                }                
            }
            catch(Exception ex)
            {
                // This uses the same message format as the status-code branch, with the exception
                // text as the description.
                string errMsg = string.Empty;
                if (!string.IsNullOrWhiteSpace(zadanieNazwa))
                {
                    errMsg = $"{zadanieNazwa} *{Wejscie.Status.OrderId}*. Opis: {ex.Message}";
                }
                else
                {
                    errMsg = $"Błąd podczas zmiany statusu zamówienia *{Wejscie.Status.OrderId}*. Opis: {ex.Message}";
                }
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = errMsg,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error
                });
                wynik = false;
            }
            return wynik;
        }

        public bool WyslijFlaga()
        {
            // This writes to the shared Wejscie.Status, so the forced send stays in effect for any
            // later Wyslij call.
            Wejscie.Status.BezStatusu = false;
            this.zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie Flagi do zamówienia";
            return Wyslij();
        }

        public bool WyslijKoniec()
        {
            // This does the same as WyslijFlaga, differing only in the error prefix recorded for
            // failures.
            Wejscie.Status.BezStatusu = false;
            this.zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie statusu zakończenia do zamówienia";
            return Wyslij();
        }
    }
}
