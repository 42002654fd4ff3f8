/*
 * Reads order, delivery and payment statuses from a REST shop API and sends status changes to it.
 * Each network method creates a new Shops.SellyAPI client from Wejscie.ConnStrEmo and
 * IdUstawienia, gives it the login and password, and asks it to authorize against Wejscie.Url if
 * needed. GETstatus, GETDeliveries and GETPayments download lists and place them after a fixed Id
 * 0 entry, while the other lookups return fixed or empty lists. Wyslij sends the change as a PUT
 * on the order. WyslijFlaga and WyslijKoniec clear BezStatusu, set zadanieNazwa as the error
 * prefix and then call Wyslij. Delivery and payment lookups report errors in ErrMsg, while
 * GETstatus and Wyslij append entries to evLog.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderStatus;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderDeliveries;

namespace ixraLio.Eksport.Interface.Status
{
    class SellyAPI : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// The constructor does not initialize it, so it stays null until GETDeliveries or
        /// GETPayments records an error.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Receives error entries from GETstatus and Wyslij, each tagged with Wejscie.IdUstawienia
        /// and EventType.Error. Entries are only ever added here, never removed.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Used as the error-text prefix in Wyslij. Nothing resets it, so once WyslijFlaga or
        /// WyslijKoniec has set it, later plain Wyslij calls on the same instance keep that prefix.
        /// </summary>
        public string zadanieNazwa { get; set; } = string.Empty;

        public SellyAPI()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus(){
                     Id=0
                     ,
                     SKU="0"
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Client creation and authorization run before the try, so an exception there reaches the
        /// caller rather than ErrMsg. The fixed Id 0 entry is created after that point.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            Eksport.Shops.SellyAPI api = new Eksport.Shops.SellyAPI(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            api.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            api.ForceAuthorizationIfNecessary(this.Wejscie.Url);

            List<ShopStatus> sposDostawy = new List<ShopStatus>() { new ShopStatus(){
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                } };

            try
            {
                // Each delivery method becomes an entry with delivery_id as Id and its name as
                // both SKU and Name.
                Shops.Definitions.SellyAPI.OrderDeliveries.DeliveryOrder response = api.DoRequest<Shops.Definitions.SellyAPI.OrderDeliveries.DeliveryOrder>("order_deliveries", TypeREST.GET, null, "application/json");

                if (response != null && response.data != null && response.data.Count() > 0)
                {
                    foreach (OrderDelivery statusSelly in response.data)
                    {
                        sposDostawy.Add(new ShopStatus()
                        {
                            Id = statusSelly.delivery_id,
                            SKU = statusSelly.name,
                            Name = statusSelly.name
                        });
                    }
                }
                // An error the client records rather than throws is copied into ErrMsg with a
                // fixed prefix. If no data came back, the list then holds just the Id 0 entry.
                if (!string.IsNullOrWhiteSpace(api.ErrMsg))
                {
                    ErrMsg = "Błąd przy pobieraniu sposobów dostawy. Opis:" + api.ErrMsg;
                }
                api.ErrMsg = string.Empty;
            }
            catch (Exception e)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów dostawy. Opis:" + e.Message;
            }
            return sposDostawy;
        }

        /// <summary>
        /// Follows the same flow as GETDeliveries against order_payments, with payment_id as Id.
        /// Client setup is likewise outside the try.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            Eksport.Shops.SellyAPI api = new Eksport.Shops.SellyAPI(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            api.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            api.ForceAuthorizationIfNecessary(this.Wejscie.Url);

            List<ShopStatus> sposPlatnosci = new List<ShopStatus>() { new ShopStatus(){
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                } };

            try
            {
                Shops.Definitions.SellyAPI.OrderPayments.PaymentOrder response = api.DoRequest<Shops.Definitions.SellyAPI.OrderPayments.PaymentOrder>("order_payments", TypeREST.GET, null, "application/json");

                if (response != null && response.data != null && response.data.Count() > 0)
                {
                    foreach (Shops.Definitions.SellyAPI.OrderPayments.OrderPayment statusSelly in response.data)
                    {
                        sposPlatnosci.Add(new ShopStatus()
                        {
                            Id = statusSelly.payment_id,
                            SKU = statusSelly.name,
                            Name = statusSelly.name
                        });
                    }
                }
                if (!string.IsNullOrWhiteSpace(api.ErrMsg))
                {
                    ErrMsg = "Błąd przy pobieraniu sposobów płatności. Opis:" + api.ErrMsg;
                }
                api.ErrMsg = string.Empty;
            }
            catch (Exception e)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów płatności. Opis:" + e.Message;
            }
            return sposPlatnosci;
        }

        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus(){
                     Id=0
                     ,
                     Name="Brak ustawień"
                     ,
                     SKU="BRAK"
                }
            };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus(){
                     Id=0
                     ,
                     Name="Brak ustawień"
                     ,
                     SKU="BRAK"
                }
            };
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Unlike the other two lookups, client setup is inside the try, so every failure goes to
        /// evLog and ErrMsg is never touched. If setup throws, the returned list is empty and lacks
        /// even the Id 0 entry.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> lstaShopStatus = new List<ShopStatus>();

            try
            {
                Eksport.Shops.SellyAPI api = new Eksport.Shops.SellyAPI(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                api.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
                api.ForceAuthorizationIfNecessary(this.Wejscie.Url);

                lstaShopStatus.Add(new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                });

                // Clears any earlier client error right before the request, so the check below
                // reflects only this request.
                api.ErrMsg = string.Empty;
                Shops.Definitions.SellyAPI.OrderStatusesResponse.Statuses response = api.DoRequest<Shops.Definitions.SellyAPI.OrderStatusesResponse.Statuses>("order_statuses", TypeREST.GET, null, "application/json");
                
                // Statuses are added only when the client recorded no error and data arrived.
                // Otherwise one error entry goes to evLog, and the list keeps just the Id 0 entry;
                // a null response with no client error logs an empty description.
                if (string.IsNullOrWhiteSpace(api.ErrMsg) && response!=null && response.data!=null)
                {
                    foreach (Shops.Definitions.SellyAPI.OrderStatusesResponse.Status statusSelly in response.data)
                    {
                        lstaShopStatus.Add(new ShopStatus()
                        {
                            Id = statusSelly.status_id,
                            SKU = string.Empty,
                            Name = statusSelly.name
                        });
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas pobierania statusów zamówień. Opis: {api.ErrMsg}",
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd podczas serializacji statusów zamówień. Opis: {e.Message}",
                    ShopId = this.Wejscie.IdUstawienia,
                    Type = EventType.Error
                });
            }
            return lstaShopStatus;
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Sends {status_id} as a PUT to orders/{OrderId}, and HTTP 200 or 204 counts as success.
        /// Any other code returns false, but an evLog entry is added only when the client holds an
        /// error text, so, for example, a 500 with an empty client ErrMsg returns false and logs
        /// nothing.
        /// </summary>
        public bool Wyslij()
        {
            // Setup runs outside the try, so exceptions from creating or authorizing the client
            // propagate to the caller.
            Eksport.Shops.SellyAPI api = new Eksport.Shops.SellyAPI(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            api.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            api.ForceAuthorizationIfNecessary(this.Wejscie.Url);

            bool resultSucces = false;

            try
            {
                if (!this.Wejscie.Status.BezStatusu)
                {
                    Shops.Definitions.SellyAPI.OrderStatus.OrderStatus reqStatus = new Shops.Definitions.SellyAPI.OrderStatus.OrderStatus()
                    {
                        status_id = this.Wejscie.Status.Id
                    };

                    // The parsed body is not used, and the outcome is taken from LastStatusCode
                    // alone.
                    api.DoRequest<bool>($"orders/{this.Wejscie.Status.OrderId}", TypeREST.PUT, reqStatus, "application/json");

                    if (api.LastStatusCode == 200 || api.LastStatusCode == 204)
                    {
                        resultSucces = true;
                    }
                    else
                    {
                        if(!string.IsNullOrWhiteSpace(api.ErrMsg))
                        {
                            string textSend = string.Empty;
                            // When zadanieNazwa is set it replaces the generic prefix. For
                            // example, after WyslijFlaga the text starts with its flag message,
                            // followed by *OrderId* and the client's error.
                            if (!string.IsNullOrWhiteSpace(this.zadanieNazwa))
                            {
                                textSend = $"{this.zadanieNazwa} *{this.Wejscie.Status.OrderId}*. Opis: {api.ErrMsg}";
                            }
                            else
                            {
                                textSend = $"Błąd podczas zmiany statusu zamówienia *{this.Wejscie.Status.OrderId}*. Opis: {api.ErrMsg}";
                            }
                            evLog.Add(new EventLogHelper { ErrMsg = textSend, ShopId = this.Wejscie.IdUstawienia, Type = EventType.Error });
                            api.ErrMsg = string.Empty;
                        }
                    }
                }
                else
                {
                    resultSucces = true;//bo zostaje Brak Obsługi
                }
            }
            catch(Exception e)
            {
                // An exception from the PUT is logged with the same prefix rule, using the
                // exception message, and the method returns false.
                string textSend = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.zadanieNazwa))
                {
                    textSend = $"{this.zadanieNazwa} *{this.Wejscie.Status.OrderId}*. Opis: {e.Message}";
                }
                else
                {
                    textSend = $"Błąd podczas zmiany statusu zamówienia *{this.Wejscie.Status.OrderId}*. Opis: {e.Message}";
                }
                evLog.Add(new EventLogHelper { ErrMsg = textSend, ShopId = this.Wejscie.IdUstawienia, Type = EventType.Error });
                resultSucces = false;
            }
            return resultSucces;
        }

        public bool WyslijFlaga()
        {
            // Clears BezStatusu on Wejscie.Status before the call, so the PUT is always attempted.
            // The flag is not restored afterwards and stays false for later calls.
            this.Wejscie.Status.BezStatusu = false;
            zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie Flagi do zamówienia";
            return this.Wyslij();
        }

        public bool WyslijKoniec()
        {
            // Behaves like WyslijFlaga, with a different error prefix.
            this.Wejscie.Status.BezStatusu = false;
            zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie statusu zakończenia do zamówienia";
            return this.Wyslij();
        }
    }
}
