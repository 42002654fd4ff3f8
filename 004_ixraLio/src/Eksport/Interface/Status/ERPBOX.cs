/*
 * Implements IStatus for a REST shop service through the Shops.ERPBOX client. The GET methods
 * fetch mapping lists (platforms, carrier accounts, payments, tags, statuses) and turn each into
 * ShopStatus entries, normally headed by an Id 0 placeholder. Wyslij pushes tag changes, a note
 * and a status change for one order. Each method that talks to the service builds its own client
 * from Wejscie, sets credentials and authorizes before any request, so no connection state is
 * shared between methods. Failures reported by the client's ErrMsg go to evLog, while exceptions
 * go to evLog or ErrMsg depending on the method. WyslijFlaga and WyslijKoniec set zadanieNazwa and
 * then delegate to Wyslij, which uses it to prefix its failure message.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Description;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.GetOrderNotes;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Login;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderNote;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatus;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderTag;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Statuses;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Tag;

namespace ixraLio.Eksport.Interface.Status
{
    class ERPBOX : IStatus
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Collects Error, Warning and Debug entries tagged with the settings ID. The methods
        /// append here instead of throwing, so callers should read it after each call.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Prefix for Wyslij's failure message. It keeps the last value set by WyslijFlaga or
        /// WyslijKoniec, so a later plain Wyslij on the same instance reuses it.
        /// </summary>
        public string zadanieNazwa { get; set; } = string.Empty;

        /// <summary>
        /// Creates empty Wejscie and Wyjscie so the properties are never null. Callers fill Wejscie
        /// with the connection string, settings ID, URL and credentials before any GET or Wyslij
        /// call.
        /// </summary>
        public ERPBOX()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            List<ShopStatus> TempLista = new List<ShopStatus>();

            // The placeholder goes first and is added before the try, so it is returned even when
            // the request fails or throws.
            TempLista.Add(new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" });

            try
            {
                ixraLio.Eksport.Shops.ERPBOX erpbox = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                // Credentials must be set before ForceAuthorizationIfNecessary runs with the URL
                // and settings ID. Every request below depends on this order.
                erpbox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpbox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                var list = erpbox.DoRequest<List<Platform>>("orders/platform/map/", SendHelperREST.TypeREST.GET);

                // The client reports request failures through its ErrMsg instead of throwing, so
                // this check decides between logging and reading the list.
                if (!string.IsNullOrEmpty(erpbox.ErrMsg))
                {
                    evLog.Add(new EventLogHelper
                    {
                        Type = EventType.Error,
                        ErrMsg = string.Concat("Błąd podczas pobierania platform. Opis: ", erpbox.ErrMsg),
                        ShopId = Wejscie.IdUstawienia
                    });
                }
                else
                {
                    // Only platforms named ManualAccount are kept. The numeric id serves as both
                    // Id and SKU, and the description becomes the name; for example, id 7 becomes
                    // Id 7 and SKU "7".
                    foreach (var tagsListItem in list.Where(x => x.name == "ManualAccount"))
                    {
                        TempLista.Add(new ShopStatus
                        {
                            Id = tagsListItem.id,
                            SKU = tagsListItem.id.ToString(),
                            Name = tagsListItem.description
                        });
                    }
                    erpbox.ErrMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Debug level, not Error, and the placeholder-only list
                // is still returned.
                evLog.Add(new EventLogHelper
                {
                    Type = EventType.Debug,
                    ErrMsg = "Błąd podczas pobierania platform. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia
                });
            }
            return TempLista;
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> TempLista = new List<ShopStatus>();
            // Client construction and authorization happen before the try, so an exception from
            // them reaches the caller instead of ErrMsg.
            ixraLio.Eksport.Shops.ERPBOX erpbox = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpbox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpbox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            TempLista.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            try
            {
                var list = erpbox.DoRequest<List<Deliveries>>("orders/carrier-account/map/", SendHelperREST.TypeREST.GET);

                // A null list with an empty ErrMsg matches neither branch. That case leaves only
                // the placeholder and adds no log entry.
                if (list != null && string.IsNullOrEmpty(erpbox.ErrMsg))
                {
                    foreach (var temp in list)
                    {
                        TempLista.Add(new ShopStatus { Id = temp.id, SKU = temp.id.ToString(), Name = temp.name });
                    }
                }
                else if (!string.IsNullOrEmpty(erpbox.ErrMsg))
                {
                    evLog.Add(new EventLogHelper
                    {
                        Type = EventType.Error,
                        ErrMsg = string.Format("Błąd podczas pobierania dostawców do zamówień. Opis: {0}", erpbox.ErrMsg),
                        ShopId = Wejscie.IdUstawienia
                    });
                }
            }
            catch (Exception exception)
            {
                // Exceptions are kept in ErrMsg, not evLog, and the list built so far is still
                // returned.
                this.ErrMsg = string.Concat("Błąd w metodzie dostawców : ", exception.Message);
            }
            return TempLista;
        }

        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> TempLista = new List<ShopStatus>();
            ixraLio.Eksport.Shops.ERPBOX erpbox = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpbox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpbox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            TempLista.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            try
            {
                var list = erpbox.DoRequest<List<Payment>>("orders/payment/map/", SendHelperREST.TypeREST.GET);

                // Unlike deliveries, any failure here is logged as a Warning, including a null
                // list with no ErrMsg, in which case the description after "Opis:" is empty.
                if (list != null && string.IsNullOrEmpty(erpbox.ErrMsg))
                {
                    foreach (var temp in list)
                    {
                        // Payments take SKU from key, not from the numeric id.
                        TempLista.Add(new ShopStatus { Id = temp.id, SKU = temp.key, Name = temp.name });
                    }
                }
                else
                {
                    this.evLog.Add(new EventLogHelper
                    {
                        Type = EventType.Warning,
                        ErrMsg = string.Format("Błąd podczas pobierania płatności dla zamówień. Opis: {0}", erpbox.ErrMsg),
                        ShopId = Wejscie.IdUstawienia
                    });
                    erpbox.ErrMsg = string.Empty;
                }
            }
            catch (Exception exception)
            {
                this.ErrMsg = string.Concat("Błąd w metodzie tagów : ", exception.Message);
            }
            return TempLista;
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> TempLista = new List<ShopStatus>();
            try
            {
                ixraLio.Eksport.Shops.ERPBOX erpbox = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                erpbox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpbox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // The placeholder is added only after authorization. If construction or
                // authorization throws, an empty list is returned instead of the placeholder.
                TempLista.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
                // Clears any message left over from authorization, so the check after the request
                // reflects only the tag request.
                erpbox.ErrMsg = string.Empty;

                // Tags are read with the same Statusy shape as statuses: id becomes Id, key
                // becomes SKU and name becomes Name.
                var list = erpbox.DoRequest<List<Statusy>>("orders/tag/map/", SendHelperREST.TypeREST.GET);

                if (list != null && string.IsNullOrEmpty(erpbox.ErrMsg))
                {
                    foreach (var temp in list)
                    {
                        TempLista.Add(new ShopStatus { Id = temp.id, SKU = temp.key, Name = temp.name });
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper
                    {
                        Type = EventType.Warning,
                        ErrMsg = string.Format("Błąd podczas pobierania statusów zamówień. Opis: {0}", erpbox.ErrMsg),
                        ShopId = Wejscie.IdUstawienia
                    });
                    erpbox.ErrMsg = string.Empty;
                }
            }
            catch (Exception exception)
            {
                this.ErrMsg = string.Concat("Błąd w metodzie tagów : ", exception.Message);
            }
            return TempLista;
        }

        /// <summary>
        /// No change tracking for this service, so the result is an empty list.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        /// <summary>
        /// Fixed single entry with SKU BRAK; no request is made.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> TempLista = new List<ShopStatus>();
            try
            {
                ixraLio.Eksport.Shops.ERPBOX erpbox = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                erpbox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpbox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                TempLista.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

                // Same mapping as GETTags but from the status map; a null list or an ErrMsg is
                // logged as a Warning.
                var list = erpbox.DoRequest<List<Statusy>>("orders/status/map/", SendHelperREST.TypeREST.GET);

                if (list != null && string.IsNullOrEmpty(erpbox.ErrMsg))
                {
                    foreach (var temp in list)
                    {
                        TempLista.Add(new ShopStatus { Id = temp.id, SKU = temp.key, Name = temp.name });
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper
                    {
                        Type = EventType.Warning,
                        ErrMsg = string.Format("Błąd podczas pobierania statusów zamówień. Opis: {0}", erpbox.ErrMsg),
                        ShopId = Wejscie.IdUstawienia
                    });
                }
            }
            catch (Exception exception)
            {
                this.ErrMsg = string.Concat("Błąd w metodzie statusów : ", exception.Message);
            }

            return TempLista;
        }

        /// <summary>
        /// Works on the order OrderNumer in this order: tag replacement, note, then status change.
        /// Only the status step decides the returned result.
        /// </summary>
        public bool Wyslij()
        {
            ixraLio.Eksport.Shops.ERPBOX erpbox = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpbox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpbox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            bool success = false;
            // Tags are handled only when TagID or TagCustomer is positive. RemoveTags has no
            // effect otherwise.
            if (this.Wejscie.Status.TagID > 0 || this.Wejscie.Status.TagCustomer > 0)
            {
                // Existing tags are deleted before new ones are posted, so the new tags survive.
                // Deletion runs only when the listing returned 200, and DELETE results are not
                // checked.
                if (this.Wejscie.Status.RemoveTags)
                {
                    var response = erpbox.DoRequest<GetTags>(string.Format("orders/{0}/tag/", this.Wejscie.Status.OrderNumer), SendHelperREST.TypeREST.GET);

                    if (erpbox.LastStatusCode == 200)
                    {
                        foreach (var item in response.list)
                        {
                            erpbox.DoRequest<GetTags>(string.Format("orders/{0}/tag/{1}/", this.Wejscie.Status.OrderNumer, item.id), SendHelperREST.TypeREST.DELETE);
                        }
                    }
                }
                // For example, TagID 5 with TagCustomer 0 gives [5] and one POST, while TagID 5
                // with TagCustomer 9 gives two POSTs. Responses to these POSTs do not affect
                // success.
                List<int> TempList = new List<int>();
                if (Wejscie.Status.TagID > 0)
                {
                    TempList.Add(Wejscie.Status.TagID);
                }
                if (Wejscie.Status.TagCustomer > 0)
                {
                    TempList.Add(Wejscie.Status.TagCustomer);
                }
                foreach (int tag in TempList)
                {
                    OrderTag orderTag = new OrderTag
                    {
                        tag = tag
                    };

                    var response = erpbox.DoRequest<OrderStatusResponse>(string.Format("orders/{0}/tag/", this.Wejscie.Status.OrderNumer), SendHelperREST.TypeREST.POST, orderTag);
                }
            }
            if (!string.IsNullOrEmpty(this.Wejscie.Status.Komunikat))
            {
                OrderNote orderNote = new OrderNote();
                orderNote.type = "2";
                orderNote.comment = this.Wejscie.Status.Komunikat;
                // Existing notes are read first so the same message is not added twice.
                var TempRes = erpbox.DoRequest<List<OrderNotes>>(string.Format("orders/{0}/note/", this.Wejscie.Status.OrderNumer), SendHelperREST.TypeREST.GET);
                bool notFound = false;

                // If the listing does not return 200 or returns no notes, the message is posted
                // without a duplicate check.
                if (erpbox.LastStatusCode == 200 && TempRes != null && TempRes.Count > 0)
                {
                    foreach (OrderNotes item in TempRes)
                    {
                        if (item.comment == this.Wejscie.Status.Komunikat)
                        {
                            // Set when a note with exactly this comment already exists, so the
                            // POST below runs only when none matches.
                            notFound = true;
                            break;
                        }
                    }
                }

                if (!notFound)
                {
                    var response = erpbox.DoRequest<OrderStatusResponse>(string.Format("orders/{0}/note/", this.Wejscie.Status.OrderNumer), SendHelperREST.TypeREST.POST, orderNote);
                }
            }
            // With BezStatusu set, the status change is skipped and the call reports success
            // regardless of the tag and note requests.
            if (!this.Wejscie.Status.BezStatusu)
            {
                OrderStatus orderStatus = new OrderStatus
                {
                    status = Wejscie.Status.Id
                };

                var response = erpbox.DoRequest<OrderStatusResponse>(string.Format("orders/{0}/status/", this.Wejscie.Status.OrderNumer), SendHelperREST.TypeREST.PUT, orderStatus);

                // 200 and 304 count as success, and so does any response with updates equal to 1,
                // whatever the status code.
                if (erpbox.LastStatusCode == 200 || erpbox.LastStatusCode == 304 || (response != null && response.updates == 1))
                {
                    success = true;
                }
                else
                {
                    Error deserializeObject = null;
                    try
                    {
                        // The error body is parsed for a message. An unparsable or messageless
                        // body falls back to a text ending in the status code; for example, a 500
                        // gives "Kod odpowiedzi: 500".
                        deserializeObject = JsonConvert.DeserializeObject<Error>(erpbox.LastResponseBody);
                    }
                    catch (Exception)
                    {
                        deserializeObject = null;
                    }
                    string errorText = string.Empty;
                    if (deserializeObject != null && !string.IsNullOrWhiteSpace(deserializeObject.message))
                    {
                        errorText = deserializeObject.message;
                    }
                    else
                    {
                        errorText = "Brak informacji na temat błędu. Kod odpowiedzi: " + erpbox.LastStatusCode;
                    }
                    string temp = string.Empty;
                    // With zadanieNazwa set, the entry reads "<zadanieNazwa> *123*. Opis: <error>"
                    // for order 123. Otherwise a generic status-change message with the order
                    // number is used.
                    if (!string.IsNullOrWhiteSpace(zadanieNazwa))
                    {
                        temp = string.Format("{0} *{1}*. Opis: {2}", zadanieNazwa, this.Wejscie.Status.OrderNumer, errorText);
                    }
                    else
                    {
                        temp = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: {1}", this.Wejscie.Status.OrderNumer, errorText);
                    }
                    evLog.Add(new EventLogHelper
                    {
                        Type = EventType.Warning,
                        ErrMsg = temp,
                        ShopId = Wejscie.IdUstawienia
                    });
                }
            }
            else
            {
                success = true;
            }

            return success;
        }

        public bool WyslijFlaga()
        {
            // Sets the prefix before delegating, and it stays on the instance after the call.
            zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie Flagi do zamówienia";
            return Wyslij();
        }

        public bool WyslijKoniec()
        {
            zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie statusu zakończenia do zamówienia";
            return Wyslij();
        }

        /// <summary>
        /// No fields or sets are offered; both return empty lists.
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
