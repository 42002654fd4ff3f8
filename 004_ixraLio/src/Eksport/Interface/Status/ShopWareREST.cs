/*
 * Implements the IStatus contract for a Shopware REST shop: most lookup methods return fixed
 * lists, and order status changes go out as PUT requests to orders/{id}. All shop traffic goes
 * through static members of ixraLio.Eksport.Shops.ShopWareREST, so that class-level state is
 * shared by every caller. SetAuthorizationParams is called with the login and password from
 * Wejscie, then ForceAuthorizationIfNecessary with the URL, and only then DoRequest. Callers fill
 * Wejscie before calling a method: credentials, URL, order status, connection string and
 * application name. Update failures are reported through ErrMsg and the event log, while the
 * boolean result only says whether the shop confirmed the change.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using System;
using ixraLio.Eksport.Shops;
using ixraLio.objekty;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    internal class ShopWareREST : IStatus
    {
        /// <summary>
        /// Holds all request data. Every method reads credentials and URL from here, and Wyslij
        /// also reads the Status block, so it must be filled before any call.
        /// </summary>
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// Set only when a status update fails. Wyslij never clears it, so a message from an
        /// earlier failed call stays after a later success.
        /// </summary>
        public string ErrMsg { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty input and output objects so callers can assign Wejscie fields directly
        /// after construction.
        /// </summary>
        public ShopWareREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Returns a single Id 0 entry. Its SKU is "0", while the other fixed lists here use an
        /// empty SKU.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = "0",
                    Name = "Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Runs the static authorization with Wejscie's credentials and URL before returning, but
        /// the result does not depend on it: it is always the single Id 0 entry with SKU "BRAK".
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            ixraLio.Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    Name = "Brak ustawień",
                    SKU = "BRAK"
                }
            };
        }

        /// <summary>
        /// Returns the same fixed single entry as GETczasRealizacji but without calling the
        /// authorization.
        /// </summary>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    Name = "Brak ustawień",
                    SKU = "BRAK"
                }
            };
        }

        /// <summary>
        /// Builds eleven status entries: Id 0 first, then -1 and -2, then ids 1 through 8. Wyslij
        /// reads Wejscie.Status.Id and treats the value -2 specially.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            ixraLio.Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                },
                new ShopStatus()
                {
                    Id = -1,
                    SKU = string.Empty,
                    Name = "Anulowane"
                },
                new ShopStatus()
                {
                    Id = -2,
                    SKU = string.Empty,
                    Name = "Otwarte"
                },
                new ShopStatus()
                {
                    Id = 1,
                    SKU = string.Empty,
                    Name = "W trackie przetwarzania"
                },
                new ShopStatus()
                {
                    Id = 2,
                    SKU = string.Empty,
                    Name = "Zakończone/Zrealizowane"
                },
                new ShopStatus()
                {
                    Id = 3,
                    SKU = string.Empty,
                    Name = "Częściowo zrealizowane"
                },
                new ShopStatus()
                {
                    Id = 4,
                    SKU = string.Empty,
                    Name = "Częściowo odrzucone"
                },
                new ShopStatus()
                {
                    Id = 5,
                    SKU = string.Empty,
                    Name = "Gotowe do wysyłki"
                },
                new ShopStatus()
                {
                    Id = 6,
                    SKU = string.Empty,
                    Name = "Częściowo dostarczone"
                },
                new ShopStatus()
                {
                    Id = 7,
                    SKU = string.Empty,
                    Name = "Dostarczono"
                },
                new ShopStatus()
                {
                    Id = 8,
                    SKU = string.Empty,
                    Name = "Wymagana weryfikacja"
                }
            };
        }

        public bool Wyslij()
        {
            try
            {
                // An OrderId of 0 ends the call with true before any authorization or request is
                // made.
                if (Wejscie.Status.OrderId == 0)
                    return true;

                ixraLio.Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                ixraLio.Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

                bool result = false;

                // With BezStatusu false the body carries a status id plus the document number
                // attribute. With it true only the attribute is set and no status id is assigned.
                if (!Wejscie.Status.BezStatusu)
                {
                    ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order.Order order = new ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order.Order();
                    // Status -2 is sent as orderStatusId 0, and every other id is passed through
                    // unchanged. For example, 5 goes out as 5 and -1 as -1.
                    if (Wejscie.Status.Id == -2)
                    {
                        order.orderStatusId = 0;
                    }
                    else
                    {
                        order.orderStatusId = Wejscie.Status.Id;
                    }
                    order.attribute = new ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order.AttributeStatus()
                    {
                        subiektOrderNumber = Wejscie.Status.DokumnetSubiektNumer
                    };
                    // PUT to orders/{OrderId}, e.g. orders/1234 for OrderId 1234. A null response
                    // and a response with success false both leave result false.
                    var response = ixraLio.Eksport.Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>(string.Format("orders/{0}", Wejscie.Status.OrderId), SendHelperREST.TypeREST.PUT, order);
                    if (response != null)
                    {
                        if (response.success)
                            result = true;
                    }
                    if (!result)
                    {
                        // The description is taken from the static ErrMsg of the
                        // Shops.ShopWareREST class. The entry is written as an error to an event
                        // log built from ConnStrEmo, under the source name Wejscie.Aplikacja.
                        ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: {1}", Wejscie.Status.OrderId, ixraLio.Eksport.Shops.ShopWareREST.ErrMsg);
                        EventLog eventLog = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                        eventLog.Source = Wejscie.Aplikacja;
                        eventLog.WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
                else
                {
                    // Same PUT as the other branch but without orderStatusId, so only the document
                    // number attribute is sent.
                    ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order.Order order = new ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order.Order();
                    order.attribute = new ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order.AttributeStatus() { subiektOrderNumber = Wejscie.Status.DokumnetSubiektNumer };

                    var response = ixraLio.Eksport.Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>(string.Format("orders/{0}", Wejscie.Status.OrderId), SendHelperREST.TypeREST.PUT, order);
                    if (response != null)
                    {
                        if (response.success)
                            result = true;
                    }
                    if (!result)
                    {
                        ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: {1}", Wejscie.Status.OrderId, ixraLio.Eksport.Shops.ShopWareREST.ErrMsg);
                        EventLog eventLog = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                        eventLog.Source = Wejscie.Aplikacja;
                        eventLog.WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
                return result;
            }
            catch
            {
                // Any exception, including one from authorization or from writing the log, yields
                // false without setting ErrMsg or writing to the event log.
                return false;
            }
        }

        /// <summary>
        /// Both the flag and the end variant perform exactly the same update as Wyslij, including
        /// the OrderId 0 shortcut.
        /// </summary>
        public bool WyslijFlaga()
        {
            return Wyslij();
        }

        public bool WyslijKoniec()
        {
            return Wyslij();
        }

        public List<Order> GetChanges()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns an empty list, without the Id 0 entry the other lookups include.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
