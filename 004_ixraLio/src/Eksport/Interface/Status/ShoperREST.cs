/*
 * Implements the IStatus contract for a Shoper REST shop, filling selection lists from the shop's
 * API and sending order status changes. Each public method that talks to the shop builds its own
 * ixraLio.Eksport.Shops.ShoperREST client from ConnStrEmo and IdUstawienia in Wejscie. It then
 * calls SetAuthorizationParams and ForceAuthorizationIfNecessary before any request. The list
 * methods put a fixed Id 0 entry first and append one entry per record from shippings, payments,
 * deliveries, availabilities or statuses. Three private helpers pick a display name from each
 * record's translations. Failures end up in ErrMsg, and failed updates in Wyslij are also written
 * to the event log.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using System;
using ixraLio.Eksport.Shops;
using ixraLio.objekty;
using System.Linq;
using System.Collections.Generic;
using List = ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities.List;

namespace ixraLio.Eksport.Interface.Status
{
    internal class ShoperREST : IStatus
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// Holds the last error from a lookup or update. Nothing clears it between calls, and
        /// lookups that set it still return the entries collected so far.
        /// </summary>
        public string ErrMsg { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty input and output objects so callers can assign Wejscie fields directly
        /// after construction.
        /// </summary>
        public ShoperREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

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

        /// <summary>
        /// Authorization runs outside the try block, so an exception there reaches the caller.
        /// Failures of the listing request itself are caught and reported through ErrMsg.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

            shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<ShopStatus> shopStatuses = new List<ShopStatus>();
            shopStatuses.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            try
            {
                // Records are read only when the last HTTP status is 200. Any other code leaves
                // just the Id 0 entry and does not touch ErrMsg.
                var methods = shoper.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Shippings.Shippings, ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Shippings.List>("shippings", SendHelperREST.TypeREST.GET, null, false, 4);
                if (shoper.LastStatusCode == 200)
                {
                    if (methods != null && methods.Count() > 0)
                    {
                        foreach (var method in methods)
                        {
                            // shipping_id is a string: it is kept as the SKU and parsed for the
                            // Id, e.g. "12" gives Id 12. A non-numeric id throws, which stops the
                            // loop and keeps the entries added before it.
                            shopStatuses.Add(new ShopStatus()
                            {
                                Id = int.Parse(method.shipping_id),
                                SKU = method.shipping_id,
                                Name = method.name
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów dostawy. Opis:" + ex.Message;
            }
            return shopStatuses;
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

        /// <summary>
        /// Same flow as GETDeliveries over the payments resource, with payment_id as the SKU and
        /// its parsed value as the Id.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

            shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<ShopStatus> shopStatuses = new List<ShopStatus>();
            shopStatuses.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            try
            {
                var methods = shoper.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Payments.Payments, ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Payments.List>("payments", SendHelperREST.TypeREST.GET, null, false, 4);
                if (shoper.LastStatusCode == 200)
                {
                    if (methods != null && methods.Count() > 0)
                    {
                        foreach (var method in methods)
                        {
                            shopStatuses.Add(new ShopStatus()
                            {
                                Id = int.Parse(method.payment_id),
                                SKU = method.payment_id,
                                Name = method.name
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów płatności. Opis:" + ex.Message;
            }
            return shopStatuses;
        }

        /// <summary>
        /// Prefers the pl_PL translation, and returns its name even if that name is null. Otherwise
        /// it takes the first entry in the dictionary's enumeration order, e.g. a dictionary
        /// holding only en_US with name Express gives Express. An empty dictionary gives " --- ",
        /// and a null dictionary throws on TryGetValue.
        /// </summary>
        private string GetNameTime(Dictionary<string, ixraLio.Eksport.Shops.Definitions.ShoperRest.Deliveries.Translations> dict)
        {
            string result = " --- ";

            if (dict.TryGetValue("pl_PL", out ixraLio.Eksport.Shops.Definitions.ShoperRest.Deliveries.Translations translations))
            {
                result = translations.name;
            }
            else
            {
                // On an empty dictionary FirstOrDefault yields the default pair, whose Value is
                // null, and this check keeps " --- " in that case.
                var firstDef = dict.FirstOrDefault();
                if (firstDef.Value != null)
                {
                    result = firstDef.Value.name;
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike GETDeliveries, authorization runs inside the try. Any failure there or in the
        /// request, including a null list hitting the foreach, keeps the entries added so far and
        /// puts the exception message in ErrMsg. Added entries get delivery_id as Id and no SKU.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            List<ShopStatus> shopStatuses = new List<ShopStatus>();

            shopStatuses.Add(new ShopStatus() { Id = 0, Name = "-bez wyboru-", SKU = "0" });

            try
            {
                var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

                var methods = shoper.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Deliveries.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Deliveries.Delivery>("deliveries", SendHelperREST.TypeREST.GET, null, false, 4);
                foreach (var item in methods)
                {
                    ShopStatus shopStatus = new ShopStatus();
                    shopStatus.Id = item.delivery_id;
                    shopStatus.Name = GetNameTime(item.translations);
                    shopStatuses.Add(shopStatus);
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return shopStatuses;
        }

        /// <summary>
        /// Same lookup rule as GetNameTime, for availability translations.
        /// </summary>
        private string GetNameAvail(Dictionary<string, ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities.Translations> dict)
        {
            string result = " --- ";

            if (dict.TryGetValue("pl_PL", out ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities.Translations translations))
            {
                result = translations.name;
            }
            else
            {
                var firstDef = dict.FirstOrDefault();
                if (firstDef.Value != null)
                {
                    result = firstDef.Value.name;
                }
            }

            return result;
        }

        /// <summary>
        /// Same flow as GETczasRealizacji over the availabilities resource. The first entry is Id 0
        /// with SKU "BRAK".
        /// </summary>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            List<ShopStatus> shopStatuses = new List<ShopStatus>();

            shopStatuses.Add(new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" });

            try
            {
                var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

                var needMenager = shoper.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities.Availability>("availabilities", SendHelperREST.TypeREST.GET, null, false, 4);
                foreach (var item in needMenager)
                {
                    ShopStatus shopStatus = new ShopStatus();
                    shopStatus.Id = item.availability_id;
                    shopStatus.Name = GetNameAvail(item.translations);
                    shopStatuses.Add(shopStatus);
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return shopStatuses;
        }

        /// <summary>
        /// Same lookup rule as GetNameTime, for order status translations.
        /// </summary>
        private string GetName(Dictionary<string, ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses.Translations> dict)
        {
            string result = " --- ";

            if (dict.TryGetValue("pl_PL", out ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses.Translations translations))
            {
                result = translations.name;
            }
            else
            {
                var firstDef = dict.FirstOrDefault();
                if (firstDef.Value != null)
                {
                    result = firstDef.Value.name;
                }
            }

            return result;
        }

        public List<ShopStatus> GETstatus()
        {
            var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

            shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<ShopStatus> shopStatuses = new List<ShopStatus>();
            shopStatuses.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });

            // Clearing the client's ErrMsg right before the listing keeps a message left by the
            // authorization step from counting as a failure. The check below treats any non-empty
            // message as failure and then adds no shop entries.
            shoper.ErrMsg = string.Empty;
            var statuses = shoper.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses.Status>("statuses", SendHelperREST.TypeREST.GET, null, false, 4);
            if (string.IsNullOrEmpty(shoper.ErrMsg))
            {
                // Each status adds its status_id as the Id, an empty SKU and the name chosen by
                // GetName.
                foreach (var status in statuses)
                {
                    var name = GetName(status.translations);
                    shopStatuses.Add(new ShopStatus()
                    {
                        Id = status.status_id,
                        SKU = string.Empty,
                        Name = name
                    });
                }
            }
            else
            {
                ErrMsg = shoper.ErrMsg;
            }

            return shopStatuses;
        }

        /// <summary>
        /// Unlike the Shopware variant, there is no early exit for OrderId 0, and exceptions are
        /// not caught here. BezStatusu true returns true without sending any request.
        /// </summary>
        public bool Wyslij()
        {
            var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

            bool result = false;

            if (!Wejscie.Status.BezStatusu)
            {
                ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders.Order order = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders.Order();
                order.status_id = Wejscie.Status.Id;
                // The body carries only status_id. When DoRequest returns false, the branches
                // below choose the message from the text in shoper.ErrMsg.
                result = shoper.DoRequest<bool>(string.Format("orders/{0}", Wejscie.Status.OrderId), SendHelperREST.TypeREST.PUT, order, false);

                if (!result)
                {
                    // When the error mentions both firstname and lastname, the same PUT is retried
                    // once with a billing address whose first and last names are "-". A successful
                    // retry returns true at once and writes nothing to the event log.
                    if (shoper.ErrMsg.Contains("firstname") && shoper.ErrMsg.Contains("lastname"))
                    {
                        order.billing_address = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders.Billing_Address();
                        order.billing_address.firstname = "-";
                        order.billing_address.lastname = "-";
                        result = shoper.DoRequest<bool>(string.Format("orders/{0}", Wejscie.Status.OrderId), SendHelperREST.TypeREST.PUT, order, false);
                        if (!result)
                        {
                            ErrMsg = "Błąd podczas próby aktualizacji statusu z imieniem i nazwiskiem. Opis: " + shoper.ErrMsg;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else if (shoper.ErrMsg == "Object is locked")
                    {
                        // An error text exactly equal to "Object is locked" gets a dedicated
                        // message instead of the raw error.
                        ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: Prawdopodobnie zamówienie jest w trakcie edycji, prosimy o wylogowanie się z panelu administracyjnego sklepu i ponowne pobranie zamówienia.", Wejscie.Status.OrderId);
                    }
                    else
                    {
                        ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: {1}", Wejscie.Status.OrderId, shoper.ErrMsg);
                    }
                    // Every failed path, including a failed retry, is logged as an error under the
                    // source name Wejscie.Aplikacja.
                    EventLog eventLog = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                    eventLog.Source = Wejscie.Aplikacja;
                    eventLog.WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        public bool WyslijFlaga()
        {
            // The flag variant reuses WyslijKoniec, not Wyslij.
            return WyslijKoniec();
        }

        /// <summary>
        /// Always sends status_id, ignoring BezStatusu. It makes no name retry and writes no event
        /// log entry, and on failure ErrMsg gets a fixed prefix plus the client's error text.
        /// </summary>
        public bool WyslijKoniec()
        {
            var shoper = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shoper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shoper.ForceAuthorizationIfNecessary(Wejscie.Url);

            ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders.Order order = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders.Order();
            order.status_id = Wejscie.Status.Id;
            var result = shoper.DoRequest<bool>(string.Format("orders/{0}", Wejscie.Status.OrderId), SendHelperREST.TypeREST.PUT, order, false);

            if (!result)
            {
                ErrMsg = "Opis: zwrócono wartość " + shoper.ErrMsg;
            }

            return result;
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
