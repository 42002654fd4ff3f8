/*
 * Connects an IdoSell shop to the IStatus contract: it reads lookup lists (couriers, payment
 * forms, order statuses) from the shop's REST API and sends an order status change back to it.
 * Each remote call creates its own Shops.IdoSell client from the settings in Wejscie, sets the
 * login, forces authorization with the URL and settings id, and then calls DoRequest. Lookup
 * methods return a list that starts with an Id 0 "Brak obsługi" entry and then adds the remote
 * entries. They catch exceptions and store the message in ErrMsg, so callers get a short list
 * instead of an exception.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status.Request.IdoSell;
using ixraLio.Eksport.Interface.Status.Response.IdoSell.Courier;
using ixraLio.Eksport.Interface.Status.Response.IdoSell.OrderStatuses;
using ixraLio.Eksport.Interface.Status.Response.IdoSell.Payments;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using SendHelperREST = ixraLio.Eksport.SendHelperREST;
using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Eksport.Interface.Status
{
    internal class IdoSell : IStatus
    {
        #region PUBLIC
        /// <summary>
        /// Wejscie has to be filled with the connection string, CzasPostoju, login, URL and
        /// settings id before any remote method runs; sending also reads Wejscie.Status.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Overwritten by the last caught exception and never cleared, so a stale message can
        /// remain after a later call succeeds.
        /// </summary>
        public string ErrMsg { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Sets every property to a non-null value so callers can fill Wejscie and read ErrMsg
        /// right after construction.
        /// </summary>
        public IdoSell()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Only the placeholder comes back; its SKU is "0", while the other placeholders use an
        /// empty SKU.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            // domyślny status dla kanału IdoSell
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id = 0,
                    SKU = "0",
                    Name = "Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus> {new ShopStatus {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                } };
        }


        public List<ShopStatus> GETDeliveries()
        {
            // The placeholder stays first even when the request fails, so the caller always has a
            // neutral choice.
            var retList = new List<ShopStatus>();
            retList.Add(new ShopStatus
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            try
            {
                // Each remote method repeats this setup with a new client instance: it sets the
                // credentials first and then forces authorization.
                var insIdoSell = new Shops.IdoSell(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju);
                insIdoSell.SetAuthorizationParams(Wejscie.Login);
                insIdoSell.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                List<Response.IdoSell.Courier.Result> couriers = new List<Response.IdoSell.Courier.Result>();

                // Paging starts at page 0 with 100 results per page and repeats while a page is
                // full. For 230 couriers, pages 0 and 1 return 100 each and page 2 returns 30,
                // which ends the loop. For exactly 200, a third request returns nothing and ends
                // it.
                int receivedCouriersInTurn = 0;
                int pageNo = 0;
                do
                {
                    string apiMethod = string.Format("couriers/couriers?countryCode=PL&resultsPage={0}&resultsLimit=100", pageNo);
                    // Resetting here means a null or empty response ends the loop instead of
                    // repeating the previous count.
                    receivedCouriersInTurn = 0;
                    Response.IdoSell.Courier.Couriers courierResponse = insIdoSell.DoRequest<Response.IdoSell.Courier.Couriers>(apiMethod, SendHelperREST.TypeREST.GET);

                    // A response whose result array is null throws here. The catch then leaves
                    // retList with only the placeholder, and every courier already gathered is
                    // dropped, because retList is filled only after paging ends.
                    if (courierResponse != null && courierResponse.result.Length > 0)
                    {
                        receivedCouriersInTurn = courierResponse.result.Length;
    
                        couriers.AddRange(courierResponse.result);
                    }

                    pageNo++;
                }
                while (receivedCouriersInTurn == 100);

                foreach (var couriert in couriers)
                {
                    // Couriers with id 0 are skipped so they can't be confused with the
                    // placeholder, which also has Id 0.
                    if (couriert.courierId != 0)
                    {
                        retList.Add(new ShopStatus()
                        {
                            Id = couriert.courierId,
                            SKU = couriert.courierId.ToString(),
                            Name = couriert.name
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return retList;
        }

        public List<ShopStatus> GETPayments()
        {
            var retList = new List<ShopStatus>();
            retList.Add(new ShopStatus
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            try
            {
                var insIdoSell = new Shops.IdoSell(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju);
                insIdoSell.SetAuthorizationParams(Wejscie.Login);
                insIdoSell.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                List<Response.IdoSell.Payments.Result> payments = new List<Response.IdoSell.Payments.Result>();
                string apiMethod = "payments/forms";
                Payments response = insIdoSell.DoRequest<Payments>(apiMethod, SendHelperREST.TypeREST.GET);

                // Any HTTP status other than 200 quietly gives the placeholder-only list and
                // leaves ErrMsg unchanged.
                if (insIdoSell.LastStatusCode == 200)
                {
                    if (response != null)
                    {
                        if (response.result != null)
                        {
                            if (response.result.payment_forms != null)
                            {
                                // Each null level is checked in turn, so a partial response body
                                // adds nothing instead of throwing.
                                if (response.result.payment_forms.Count() > 0)
                                {
                                    foreach (var payment in response.result.payment_forms)
                                    {
                                        retList.Add(new ShopStatus()
                                        {
                                            Id = payment.id,
                                            SKU = payment.id.ToString(),
                                            Name = payment.name
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return retList;
        }

        /// <summary>
        /// Always reports no changes.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        /// <summary>
        /// These lookups return an empty list with no placeholder, unlike couriers, payments and
        /// statuses.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> retList = new List<ShopStatus>();
            retList.Add(new ShopStatus
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            try
            {
                var insIdoSell = new Shops.IdoSell(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju);
                insIdoSell.SetAuthorizationParams(Wejscie.Login);
                insIdoSell.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                List<Response.IdoSell.OrderStatuses.Status> statuses = new List<Response.IdoSell.OrderStatuses.Status>();
                string apiMethod = "orders/statuses";
                OrderStatuses response = insIdoSell.DoRequest<OrderStatuses>(apiMethod, SendHelperREST.TypeREST.GET);

                // The same 200-only rule as payments applies; non-200 responses are not reported
                // through ErrMsg.
                if (insIdoSell.LastStatusCode == 200)
                {
                    if (response != null)
                    {
                        if (response.statuses != null)
                        {
                            if (response.statuses.Count() > 0)
                            {
                                foreach (var status in response.statuses)
                                {
                                    // The display name comes from panelName, and the numeric id is
                                    // repeated as the SKU string.
                                    retList.Add(new ShopStatus()
                                    {
                                        Id = status.id,
                                        SKU = status.id.ToString(),
                                        Name = status.panelName
                                    });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return retList;
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        #endregion
        #region ŁĄCZENIE

        /// <summary>
        /// Sends one PUT to orders/orders carrying a single order with its serial number and the
        /// target status id. The response body is ignored and success means only HTTP 200. There is
        /// no try/catch here, so exceptions from the client go to the caller of Wyslij, WyslijFlaga
        /// or WyslijKoniec.
        /// </summary>
        private bool SetState(int orderSerial, int status)
        {
            bool ret = false;

            var insIdoSell = new Shops.IdoSell(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju);
            insIdoSell.SetAuthorizationParams(Wejscie.Login);
            insIdoSell.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            SetStatus setStatusOrderObj = new SetStatus
            {
                _params = new Request.IdoSell.Params
                {
                    orders = new ixraLio.Eksport.Interface.Status.Request.IdoSell.Order[]
                    {
                        new ixraLio.Eksport.Interface.Status.Request.IdoSell.Order
                        {
                            orderSerialNumber = orderSerial,
                            orderStatusId = status
                        }
                    }
                }
            };

            insIdoSell.DoRequest<Response.IdoSell.Orders>(
                "orders/orders",
                SendHelperREST.TypeREST.PUT,
                setStatusOrderObj
                );

            if (insIdoSell.LastStatusCode == 200)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// When BezStatusu is set, nothing is sent and success is reported, so the caller moves on
        /// as if the status were updated.
        /// </summary>
        public bool Wyslij()
        {
            bool ret = false;
            if (!Wejscie.Status.BezStatusu)
            {
                // OrderId is narrowed to int with an explicit cast before it is sent as the order
                // serial number.
                ret = SetState((int)Wejscie.Status.OrderId, Wejscie.Status.Id);
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Unlike Wyslij, this sends the status without checking BezStatusu.
        /// </summary>
        public bool WyslijFlaga()
        {
            return SetState((int)Wejscie.Status.OrderId, Wejscie.Status.Id);
        }

        /// <summary>
        /// Makes the same unconditional call as WyslijFlaga.
        /// </summary>
        public bool WyslijKoniec()
        {
            return SetState((int)Wejscie.Status.OrderId, Wejscie.Status.Id);
        }

        #endregion
    }
}
