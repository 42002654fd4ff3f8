/*
 * Implements IStatus for Magento 2. The three send methods post a comment, with an optional
 * order-status code, to an order's comments endpoint. GETFields and GETSets read product
 * attributes and attribute sets through the REST service, and most other list getters return one
 * placeholder entry. Each call builds its own Shops.Magento2 service from the connection string
 * and settings id in Wejscie, sets login and password, then forces authorization against
 * Wejscie.Url before any request. The send methods turn the chosen Wejscie.Status.Id into a status
 * code through the GETstatus table, and report the outcome as a bool plus ErrMsg.
 */
namespace ixraLio.Eksport.Interface.Status
{
    using bralaVik.Helpers.New; // Dla EventLogHelper
    using ixraLio.Eksport; // W celu dostępu do input/output/ShopStatus
    using ixraLio.Eksport.Shops;
    using ixraLio.ExtensionMethods;
    using Newtonsoft.Json; // Użycie JSON.NET (standard w aplikacji)
    using System;
    using System.Collections.Generic;
    using System.Linq;

    class Magento2 : IStatus
    {
        /// <summary>
        /// Must be filled by the caller before any send or fetch. ConnStrEmo, IdUstawienia, Login,
        /// Pwd and Url configure every service instance, and Status carries the order id, chosen
        /// status id, message text and BezStatusu flag.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Each send method clears this at its start and overwrites it on failure. GETFields and
        /// GETSets only write it when they catch an exception, so a message from an earlier call
        /// can remain after a later fetch that succeeds.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Starts with empty input and output objects, an empty ErrMsg and an empty event log, so
        /// none of these properties is null before the caller fills them.
        /// </summary>
        public Magento2()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Channels, prices, deliveries, tags and payments are not read from Magento. Each returns
        /// one entry with Id 0 as the only choice, and only this channel entry has SKU "0" rather
        /// than an empty string.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// When the status is marked BezStatusu this returns true and posts nothing. Otherwise it
        /// posts one comment and reports success only for HTTP 200 with a non-blank response body.
        /// </summary>
        public bool Wyslij()
        {
            var shopService = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shopService.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shopService.ForceAuthorizationIfNecessary(Wejscie.Url);

            ErrMsg = string.Empty;
            bool zwrot = false;

            // Sprawdź czy mamy do czynienia z atrybutem nie wymagającym komunikacji
            if (Wejscie.Status.BezStatusu)
                return true;

            try
            {
                // 1. Pobranie listy statusów z Magento, aby zmapować wybrany ID na Kod Statusu (np. pending -> pending)
                List<ShopStatus> magentoStatusList = GETstatus();
                // Stays empty unless a match is found below. An empty string is still serialized,
                // because NullValueHandling.Ignore skips only null, so the request then carries an
                // empty status value.
                string targetStatusCode = string.Empty;

                // Jeśli wybrany ID > 0, próbujemy znaleźć kod
                if (Wejscie.Status.Id > 0)
                {
                    // Example: Status.Id 9 matches the entry with SKU "pending", so the comment
                    // also moves the order to pending. Id 0, a negative Id, or an Id not in the
                    // table leaves targetStatusCode empty.
                    var foundStatus = magentoStatusList.Where(a => a.Id == Wejscie.Status.Id).FirstOrDefault();
                    if (foundStatus != null)
                    {
                        targetStatusCode = foundStatus.SKU;
                    }
                }

                // 2. Budowanie payloadu: POST /orders/{entityId}/comments
                // Struktura bazuje na statusHistory w definicjach
                var payload = new StatusMagento
                {
                    statusHistory = new Statushistory
                    {
                        comment = Wejscie.Status.Komunikat,
                        created_at = DateTime.Now,
                        is_customer_notified = 0,
                        is_visible_on_front = 1,
                        status = targetStatusCode, // KLUCZOWE: Wysyłamy kod statusu (np. pending)
                        parent_id = 0
                    }
                };

                // OrderId goes into the path unchanged, so OrderId 125 gives orders/125/comments.
                // The path is relative and is passed as-is to DoRequest.
                string url = $"orders/{Wejscie.Status.OrderId}/comments";
                // The payload is the request body, shaped by StatusMagento and Statushistory
                // below. created_at is local time from DateTime.Now. parent_id is sent as 0 only
                // in this method; the other two send methods leave it null, so it is omitted
                // there.
                var response = shopService.DoRequest<string>(url, SendHelperREST.TypeREST.POST, payload);

                // Both conditions must hold. A 200 whose body is empty or whitespace counts as
                // failure and produces the message below.
                if (shopService.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
                {
                    zwrot = true;
                    ErrMsg = string.Empty;
                }
                else
                {
                    // The message shows the last HTTP status code and the status code that was
                    // attempted; that code is empty when no status was mapped.
                    ErrMsg = $"Błąd: {shopService.LastStatusCode}, Opis: Proszę zweryfikuj czy możliwa jest zmiana statusu zamówienia na {targetStatusCode} ";
                    zwrot = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the status lookup, payload building or the request ends here.
                // Only its Message text is kept, and the method returns false.
                ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + ex.Message;
                zwrot = false;
            }

            return zwrot;
        }

        /// <summary>
        /// Same request as Wyslij, except that BezStatusu is not checked, so a comment is posted
        /// even for a status marked as needing no communication, and parent_id is not set.
        /// </summary>
        public bool WyslijKoniec()
        {
            // To samo co wyżej, bez sprawdzania flagi BezStatusu
            var shopService = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shopService.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shopService.ForceAuthorizationIfNecessary(Wejscie.Url);

            ErrMsg = string.Empty;
            bool zwrot = false;

            try
            {
                List<ShopStatus> magentoStatusList = GETstatus();
                string targetStatusCode = string.Empty;

                if (Wejscie.Status.Id > 0)
                {
                    var foundStatus = magentoStatusList.FirstOrDefault(a => a.Id == Wejscie.Status.Id);
                    if (foundStatus != null) targetStatusCode = foundStatus.SKU;
                }

                var payload = new StatusMagento
                {
                    statusHistory = new Statushistory
                    {
                        comment = Wejscie.Status.Komunikat,
                        created_at = DateTime.Now,
                        is_customer_notified = 0,
                        is_visible_on_front = 1, // Widoczny dla sprzedawcy i klienta
                        status = targetStatusCode
                    }
                };

                string url = $"orders/{Wejscie.Status.OrderId}/comments";
                var response = shopService.DoRequest<string>(url, SendHelperREST.TypeREST.POST, payload);

                if (shopService.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
                {
                    zwrot = true;
                    ErrMsg = string.Empty;
                }
                else
                {
                    ErrMsg = $"Błąd: {shopService.LastStatusCode}, Opis: Proszę zweryfikuj czy możliwa jest zmiana statusu zamówienia na {targetStatusCode} ";
                    zwrot = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + ex.Message;
                zwrot = false;
            }

            return zwrot;
        }

        /// <summary>
        /// Same flow as WyslijKoniec: no BezStatusu check, parent_id left null, and the same
        /// comment payload and endpoint.
        /// </summary>
        public bool WyslijFlaga()
        {
            // Jw.
            var shopService = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shopService.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shopService.ForceAuthorizationIfNecessary(Wejscie.Url);

            ErrMsg = string.Empty;
            bool zwrot = false;

            try
            {
                List<ShopStatus> magentoStatusList = GETstatus();
                string targetStatusCode = string.Empty;

                if (Wejscie.Status.Id > 0)
                {
                    var foundStatus = magentoStatusList.FirstOrDefault(a => a.Id == Wejscie.Status.Id);
                    if (foundStatus != null) targetStatusCode = foundStatus.SKU;
                }

                var payload = new StatusMagento
                {
                    statusHistory = new Statushistory
                    {
                        comment = Wejscie.Status.Komunikat,
                        created_at = DateTime.Now,
                        is_customer_notified = 0,
                        is_visible_on_front = 1,
                        status = targetStatusCode
                    }
                };

                string url = $"orders/{Wejscie.Status.OrderId}/comments";
                var response = shopService.DoRequest<string>(url, SendHelperREST.TypeREST.POST, payload);

                if (SendHelperREST.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
                {
                    zwrot = true;
                    ErrMsg = string.Empty;
                }
                else
                {
                    ErrMsg = $"Błąd: {shopService.LastStatusCode}, Opis: Proszę zweryfikuj czy możliwa jest zmiana statusu zamówienia na {targetStatusCode} ";
                    zwrot = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + ex.Message;
                zwrot = false;
            }

            return zwrot;
        }

        /// <summary>
        /// Returns a fixed table of ten entries; the service built above is not queried for them.
        /// Id 0 is the no-handling placeholder with an empty SKU, and Ids 1 to 9 carry Magento
        /// status codes in SKU and Name. The send methods look up codes by Id, so renumbering
        /// entries changes which code a saved selection sends.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            var shopService = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shopService.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shopService.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<ShopStatus> ll = new List<ShopStatus>()
            {
                new ShopStatus(){ Id=0, SKU = string.Empty, Name = "Brak obsługi"},
                new ShopStatus(){ Id=1, SKU = "new", Name = "new"},
                new ShopStatus(){ Id=2, SKU = "processing", Name = "processing"},
                new ShopStatus(){ Id=3, SKU = "complete", Name = "complete"},
                new ShopStatus(){ Id=4, SKU = "closed", Name = "closed"},
                new ShopStatus(){ Id=5, SKU = "holded", Name = "holded"},
                new ShopStatus(){ Id=6, SKU = "canceled", Name = "canceled"},
                new ShopStatus(){ Id=7, SKU = "pending_payment", Name = "pending_payment"},
                new ShopStatus(){ Id=8, SKU = "payment_review", Name = "payment_review"},
                new ShopStatus(){ Id=9, SKU = "pending", Name = "pending"},
            };

            return ll;
        }

        /// <summary>
        /// No delivery-time or product-availability settings exist for this shop. Both methods
        /// return one entry whose SKU is "BRAK".
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        /// <summary>
        /// Pobierz zmiany statusów. Dla Magento2 zwraca pustą listę.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        /// <summary>
        /// Request body wrapper. With Json.NET the property name is written as statusHistory, so
        /// the JSON is an object holding a single statusHistory object.
        /// </summary>
        public class StatusMagento
        {
            public Statushistory statusHistory { get; set; }
        }

        public class Statushistory
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string comment { get; set; }

            /// <summary>
            /// created_at is a non-nullable DateTime, so the Ignore setting never drops it and a
            /// default value would still be sent.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public DateTime created_at { get; set; }

            /// <summary>
            /// The send methods never set entity_id or entity_name, so Ignore leaves both out of
            /// the request.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? entity_id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string entity_name { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? is_customer_notified { get; set; }

            /// <summary>
            /// Unlike the other fields, this one has no JsonProperty attribute, so a null would be
            /// written out as null instead of omitted. All three send methods set it to 1.
            /// </summary>
            public int? is_visible_on_front { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? parent_id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string status { get; set; }       
        }

        /// <summary>
        /// Lists product attributes as ShopStatus entries for mapping, and attributes that have
        /// options also get a Dictionary of those options. On an exception ErrMsg is set and the
        /// entries built so far are returned, so a failure partway through gives a partial list
        /// rather than an empty one.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> fields = new List<ShopStatus>();

            try
            {
                var shopService = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                shopService.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                shopService.ForceAuthorizationIfNecessary(Wejscie.Url);

                // Pobranie wszystkich atrybutów produktu
                var attrs = shopService.DoListRequest<
                    ixraLio.Eksport.Interface.Produkt.Magento2.AttrSearchObject,
                    ixraLio.Eksport.Interface.Produkt.Magento2.AttrItem>("products/attributes", SendHelperREST.TypeREST.GET, null);

                // A null or empty result leaves the returned list empty without setting ErrMsg.
                if (attrs != null && attrs.Count > 0)
                {
                    foreach (var attr in attrs)
                    {
                        // Name example: label "Color" with code "color" gives "Color [color]";
                        // with no label, Name is just "color". SKU always holds the attribute
                        // code, and Dictionary starts as an empty list so callers never receive
                        // null.
                        var field = new ShopStatus()
                        {
                            Id = (int)attr.attribute_id,
                            Name = !string.IsNullOrEmpty(attr.default_frontend_label)
                                ? attr.default_frontend_label + " [" + attr.attribute_code + "]"
                                : attr.attribute_code,
                            SKU = attr.attribute_code,
                            EmoType = 2,
                            TypeField = attr.frontend_input ?? string.Empty,
                            Dictionary = new List<ShopStatus>()
                        };

                        // Dla atrybutów z listą opcji - pobierz opcje
                        if (attr.options != null && attr.options.Length > 0)
                        {
                            // Options without a label are dropped. A null option value becomes Id
                            // 0 with SKU "0", while a value of 12 gives Id 12 and SKU "12".
                            field.Dictionary = attr.options
                                .Where(o => !string.IsNullOrEmpty(o.label))
                                .Select(o => new ShopStatus()
                                {
                                    Id = o.value ?? 0,
                                    Name = o.label,
                                    SKU = o.value?.ToString() ?? "0",
                                    Dictionary = new List<ShopStatus>()
                                })
                                .ToList();
                        }

                        fields.Add(field);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Error fetching Magento attributes: " + ex.Message;
            }

            return fields;
        }

        /// <summary>
        /// Lists attribute sets. Id and SKU both carry the set id, with SKU holding it as text, and
        /// Name is the set name. An exception sets ErrMsg and returns the sets gathered before the
        /// failure.
        /// </summary>
        public List<ShopStatus> GETSets()
        {
            List<ShopStatus> sets = new List<ShopStatus>();

            try
            {
                var shopService = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                shopService.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                shopService.ForceAuthorizationIfNecessary(Wejscie.Url);

                // Magento2 uses product/attribute-sets endpoint
                string endpoint = "products/attribute-sets/sets/list?searchCriteria[pageSize]=100";

                var attributeSets = shopService.DoListRequest<
                    ixraLio.Eksport.Interface.Produkt.Magento2.AttrSetSearchObject,
                    ixraLio.Eksport.Interface.Produkt.Magento2.AttrSetItem>(endpoint, SendHelperREST.TypeREST.GET, null);

                if (attributeSets != null && attributeSets.Count > 0)
                {
                    foreach (var attrSet in attributeSets)
                    {
                        sets.Add(new ShopStatus()
                        {
                            Id = (int)attrSet.attribute_set_id,
                            Name = attrSet.attribute_set_name,
                            SKU = attrSet.attribute_set_id.ToString(),
                            EmoType = 2
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Error fetching Magento attribute sets: " + ex.Message;
            }

            return sets;
        }
    }
}
