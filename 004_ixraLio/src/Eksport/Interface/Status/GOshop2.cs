/*
 * Connects the order export to a shop through a generated SOAP client, so it can read order states
 * and change an order's state. Every lookup method except GETstatus returns a fixed one-item
 * placeholder list or an empty list and makes no network call. GETstatus, Wyslij, WyslijFlaga and
 * WyslijKoniec each build a fresh client pointed at the address derived from Wejscie.Url. Each
 * then attaches Wejscie.Login as an HTTP header inside an operation scope and makes at most one
 * call. Callers fill Wejscie before these calls and read ErrMsg afterwards, because exceptions
 * raised inside the calls are caught and reported there instead of thrown.
 */
using ixraLio.Eksport.Shops.Definitions;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using bralaVik.Helpers.New;
using calbetro.WSDL.GOshopAPI;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Implements IStatus for the SOAP-based shop; the four public properties are the only state,
    /// so one instance carries its input and last error from one method call to the next.
    /// </summary>
    class GOshop2 : IStatus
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
        public GOshop2()
        {
            // Every property starts non-null, so callers can read ErrMsg and evLog right away;
            // Wejscie must be filled with the shop address, token and order status before the
            // network methods run.
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Pobierz kanały sprzedaży
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> kanałów sprzedaży</returns>
        public List<ShopStatus> GETChannels()
        {
            // Sales channels are not read from the shop; callers always get exactly one entry,
            // with Id 0 and SKU "0".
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
        /// Pobierz listę cenników
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> cenników</returns>
        public List<ShopStatus> GETPrices()
        {
            // The same kind of fixed one-item list as GETChannels, but with an empty SKU instead
            // of "0".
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
            // Deliveries, payments and tags all return this same single entry with Id 0 and an
            // empty SKU; nothing is fetched.
            return new List<ShopStatus>{ new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }};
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
        /// Pobierz predefiniowane formy dostawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> form dostawy</returns>
        public List<ShopStatus> GETTags()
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
        /// Pobierz zmiany zamówienie
        /// </summary>
        /// <returns>Lista <seealso cref="Order"/> zamówień</returns>
        public List<Order> GetChanges()
        {
            // Always returns a new empty list, never null; no order changes are read from the
            // shop.
            return new List<Order>();
        }

        /// <summary>
        /// Pobierz dostępny czas realizacji
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> czasów realizacji</returns>
        public List<ShopStatus> GETczasRealizacji()
        {
            // Differs from the entries above in its name and in carrying the non-empty SKU "BRAK";
            // GETDostepnoscProduktow and GETstatus use the same entry.
            return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        /// <summary>
        /// Pobierz dostępność produktów
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/>dostępność produktów</returns>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        /// <summary>
        /// Pobierz listę statusów
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> dostępnych statusów</returns>
        public List<ShopStatus> GETstatus()
        {
            // The entry with Id 0 is added before the remote call, so the result is never empty:
            // if the connection or request fails, the caller still gets this item and the reason
            // in ErrMsg.
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" });
            try
            {
                GOshopAPISoapClient goapi = new GOshopAPISoapClient();
                // The generated client's address is replaced with the one GoShop2.GetUrl derives
                // from Wejscie.Url, and this happens before Open so that the opened channel uses
                // it.
                goapi.Endpoint.Address = new EndpointAddress(new Uri(ixraLio.Eksport.Shops.GoShop2.GetUrl(Wejscie.Url)));
                goapi.Open();

                // Outgoing message properties set on OperationContext.Current apply only to calls
                // made on this channel inside the scope, so the header must be added here; the
                // scope ends right after the single call.
                using (OperationContextScope scope = new OperationContextScope(goapi.InnerChannel))
                {
                    HttpRequestMessageProperty httpRequest = new HttpRequestMessageProperty();

                    // Wejscie.Login carries the API token, and it is sent as a custom HTTP header
                    // rather than as SOAP credentials.
                    httpRequest.Headers.Add("X-GOSHOP-API-TOKEN", Wejscie.Login);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequest;


                    var states = goapi.OrdersStatesList();
                    foreach(OrderState st in states)
                    {
                        // Each remote state keeps its numeric id both as Id and, as text, as SKU;
                        // for example StateId 3 becomes Id 3, SKU "3". A remote state with StateId
                        // 0 would share Id 0 with the first entry.
                        lista.Add(new ShopStatus { Id = st.StateId, Name = st.StateName, SKU = st.StateId.ToString() });
                    }
                }
            }
            catch (Exception ec)
            {
                // Only the exception message is kept; states added before the failure remain in
                // the returned list.
                ErrMsg = ec.Message;
            }
            return lista;
        }

        /// <summary>
        /// Ustaw status zamówienia
        /// </summary>
        /// <returns>True, jeżeli start zamówienia został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool Wyslij()
        {
            // ErrMsg is cleared first so that a message left by an earlier call is not read as
            // this call's failure.
            ErrMsg = string.Empty;
            bool wynik = false;
            // When the order is marked BezStatusu, nothing is sent and the method reports success
            // at once.
            if (!Wejscie.Status.BezStatusu)
            {
                try
                {
                    GOshopAPISoapClient goapi = new GOshopAPISoapClient();
                    goapi.Endpoint.Address = new EndpointAddress(new Uri(ixraLio.Eksport.Shops.GoShop2.GetUrl(Wejscie.Url)));
                    goapi.Open();

                    using (OperationContextScope scope = new OperationContextScope(goapi.InnerChannel))
                    {
                        HttpRequestMessageProperty httpRequest = new HttpRequestMessageProperty();

                        httpRequest.Headers.Add("X-GOSHOP-API-TOKEN", Wejscie.Login);
                        OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequest;

                        // Besides the new state, this update sends DokumentSubiekt as text in
                        // NewOuterSystemID; OrderId is cast to int to fit the query.
                        OrderUpdateQuery query = new OrderUpdateQuery
                        {
                            NewOuterSystemID = Wejscie.Status.DokumentSubiekt.ToString(),
                            OrderId = (int)Wejscie.Status.OrderId,
                            NewStateId = Wejscie.Status.Id
                        };
                        
                        // A false reply from OrderUpdate returns false with ErrMsg left empty;
                        // only exceptions fill ErrMsg, prefixed with "Błąd:".
                        if (goapi.OrderUpdate(query))
                        {
                            wynik = true;
                        }
                    }
                }
                catch (Exception ec)
                {
                    ErrMsg = "Błąd:" + ec.Message;
                }
            }
            else
            {
                wynik = true;
            }
            return wynik;
        }
        /// <summary>
        /// Ustaw status zamówienia jako flaga
        /// </summary>
        /// <returns>True, jeżeli status został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool WyslijFlaga()
        {
            // Unlike Wyslij, this ignores BezStatusu and always contacts the shop, and its query
            // carries only the order id and the new state, without NewOuterSystemID.
            ErrMsg = string.Empty;
            bool wynik = false;
            try
            {
                GOshopAPISoapClient goapi = new GOshopAPISoapClient();
                goapi.Endpoint.Address = new EndpointAddress(new Uri(ixraLio.Eksport.Shops.GoShop2.GetUrl(Wejscie.Url)));
                goapi.Open();

                using (OperationContextScope scope = new OperationContextScope(goapi.InnerChannel))
                {
                    HttpRequestMessageProperty httpRequest = new HttpRequestMessageProperty();

                    httpRequest.Headers.Add("X-GOSHOP-API-TOKEN", Wejscie.Login);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequest;

                    OrderUpdateQuery query = new OrderUpdateQuery
                    {
                        OrderId = (int)Wejscie.Status.OrderId,
                        NewStateId = Wejscie.Status.Id
                    };

                    if (goapi.OrderUpdate(query))
                    {
                        wynik = true;
                    }
                }
            }
            catch (Exception ec)
            {
                ErrMsg = "Błąd:" + ec.Message;
            }

            return wynik;
        }
        /// <summary>
        /// Ustaw status zamówienia jako ostatni
        /// </summary>
        /// <returns>True, jeżeli status został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool WyslijKoniec()
        {
            // Sends the same request as WyslijFlaga: order id and new state only, with no
            // BezStatusu check.
            ErrMsg = string.Empty;
            bool wynik = false;
            try
            {
                GOshopAPISoapClient goapi = new GOshopAPISoapClient();
                goapi.Endpoint.Address = new EndpointAddress(new Uri(ixraLio.Eksport.Shops.GoShop2.GetUrl(Wejscie.Url)));
                goapi.Open();

                using (OperationContextScope scope = new OperationContextScope(goapi.InnerChannel))
                {
                    HttpRequestMessageProperty httpRequest = new HttpRequestMessageProperty();

                    httpRequest.Headers.Add("X-GOSHOP-API-TOKEN", Wejscie.Login);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequest;

                    OrderUpdateQuery query = new OrderUpdateQuery
                    {
                        OrderId = (int)Wejscie.Status.OrderId,
                        NewStateId = Wejscie.Status.Id
                    };

                    if (goapi.OrderUpdate(query))
                    {
                        wynik = true;
                    }
                }
            }
            catch (Exception ec)
            {
                ErrMsg = "Błąd:" + ec.Message;
            }
            return wynik;
        }

        /// <summary>
        /// Pobierz predefiniowane pola zamówień
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETFields()
        {
            // Predefined fields and sets are not provided; GETFields and GETSets both return an
            // empty list rather than a placeholder entry.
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
    }
}
