/*
 * Connects the status interface to a WooCommerce shop through its REST API. Delivery and payment
 * lists come from GET requests to shipping_methods and payment_gateways. Order status is changed
 * by a PUT to orders/{id}, using a slug taken from the fixed table in GETstatus. WyslijFlaga and
 * WyslijKoniec only set a task label and force a status update, then hand over to Wyslij, which
 * logs failures as error entries in evLog instead of setting ErrMsg. The other getters return a
 * single placeholder or an empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.WooCommerce.Output.Payments;
using ixraLio.Eksport.Shops.WooCommerce.Output.Shippings;
using System; 
using System.Collections.Generic; 
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class WooCommerce : IStatus
    {
        #region Interface Basic Properties
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public String ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        #endregion Interface Basic Properties

        /// <summary>
        /// Prefix for the error entries that Wyslij logs; when it is blank, a generic status-change
        /// message is used instead. Once WyslijFlaga or WyslijKoniec sets it, it stays set on the
        /// instance for later calls.
        /// </summary>
        public String zadanieNazwa { get; set; } = String.Empty;

        public WooCommerce()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = String.Empty;
            this.evLog = new List<EventLogHelper>();
        }

        #region Piblic Methods
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = String.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// Ids are given by position starting at 1 after entries with blank titles are removed, and
        /// SKU holds the shop's method id. For example, titles A, blank, C give A the Id 1 and C
        /// the Id 2, so an Id shifts whenever the shop's list changes.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> coll = new List<ShopStatus>();

            try
            {
                coll.Add(new ShopStatus { Id = 0, SKU = String.Empty, Name = "Brak obsługi" });

                ixraLio.Eksport.Shops.WooCommerceREST ws = new WooCommerceREST(Wejscie.ConnStrEmo);
                ws.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                ws.SetUrl(this.Wejscie.Url);

                List<Shipping> shippings = ws.DoRequest<List<Shipping>>("shipping_methods", SendHelperREST.TypeREST.GET, null, null);

                // Any result other than a non-null list with status 200 writes the status code
                // into ErrMsg, and the placeholder-only list is still returned.
                if (shippings != null && ws.LastStatusCode == 200)
                {
                    shippings = shippings.Where(y => !String.IsNullOrWhiteSpace(y.title)).ToList();

                    Int32 i = 1;
                    foreach (var item in shippings)
                    {
                        coll.Add(new ShopStatus { Id = i, Name = item.title, SKU = item.id });
                        i++;
                    }
                }
                else
                {
                    this.ErrMsg = "Błąd podczas pobierania listy sposobów dostaw. Opis: " + ws.LastStatusCode.ToString();
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = "Błąd podczas pobierania listy sposobów dostaw. Opis: " + ex.Message;
            }

            return coll;
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = String.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// Works like GETDeliveries against payment_gateways, with the same positional Ids from 1
        /// and the gateway id kept in SKU.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> coll = new List<ShopStatus>();

            try
            {
                coll.Add(new ShopStatus { Id = 0, SKU = String.Empty, Name = "Brak obsługi" });

                ixraLio.Eksport.Shops.WooCommerceREST ws = new WooCommerceREST(Wejscie.ConnStrEmo);
                ws.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                ws.SetUrl(this.Wejscie.Url);

                List<Payment> payments = ws.DoRequest<List<Payment>>("payment_gateways", SendHelperREST.TypeREST.GET, null, null);

                if (payments != null && ws.LastStatusCode == 200)
                {
                    payments = payments.Where(y => !String.IsNullOrWhiteSpace(y.title)).ToList();

                    Int32 i = 1;
                    foreach (var item in payments)
                    {
                        coll.Add(new ShopStatus { Id = i, Name = item.title, SKU = item.id });

                        i++;
                    }
                }
                else
                {
                    this.ErrMsg = "Błąd podczas pobierania listy sposobów płatności. Opis: " + ws.LastStatusCode.ToString();
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = "Błąd podczas pobierania listy sposobów płatności. Opis: " + ex.Message;
            }

            return coll;
        }

        /// <summary>
        /// With BezStatusu set it returns true without sending any request. Otherwise it maps
        /// Status.Id to a slug, sends it with a PUT, and counts status 200 or 204 as success.
        /// </summary>
        public bool Wyslij()
        {
            ixraLio.Eksport.Shops.WooCommerceREST ws = new WooCommerceREST(Wejscie.ConnStrEmo);
            ws.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            ws.SetUrl(this.Wejscie.Url);
            Boolean IsOk = false;

            try
            {
                if (!this.Wejscie.Status.BezStatusu)
                {
                    List<ShopStatus> shopStatus = this.GETstatus();

                    String status = String.Empty;
                    // The last matching entry wins. An Id with no match leaves status empty, and
                    // the empty status is still sent. For example, Id 5 sends completed.
                    foreach (var item in shopStatus.Where(a => a.Id == this.Wejscie.Status.Id))
                    {
                        status = item.SKU;
                    }

                    OrderStatus order = new OrderStatus();
                    order.status = status;

                    // The reply body is requested as a string and not used; only LastStatusCode
                    // and ws.ErrMsg decide the outcome.
                    ws.DoRequest<String>("orders/" + this.Wejscie.Status.OrderId.ToString(), SendHelperREST.TypeREST.PUT, null, order);

                    if (ws.LastStatusCode == 200 || ws.LastStatusCode == 204)
                    {
                        IsOk = true;
                    }
                    else if (!String.IsNullOrWhiteSpace(ws.ErrMsg))
                    {
                        // Any other status code with a blank ws.ErrMsg returns false without a log
                        // entry. The logged message shows the order id between asterisks and is
                        // tagged with the shop's settings id.
                        String erMsgToStatus = String.Empty;

                        if (!String.IsNullOrWhiteSpace(this.zadanieNazwa))
                        {
                            erMsgToStatus = String.Format("{0} *{1}*. Opis: {2}", this.zadanieNazwa, this.Wejscie.Status.OrderId, ws.ErrMsg);
                        }
                        else
                        {
                            erMsgToStatus = String.Format("Błąd podczas zmiany statusu zamówienia *{0}*. Opis: {1}", this.Wejscie.Status.OrderId, ws.ErrMsg);
                        }

                        this.evLog.Add(new EventLogHelper() { ErrMsg = erMsgToStatus, ShopId = this.Wejscie.IdUstawienia, Type = EventType.Error });
                        ws.ErrMsg = String.Empty;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged in the same format and the method returns false.
                // this.ErrMsg is not set on any path of this method.
                String erMsgToStatus = String.Empty;

                if (!String.IsNullOrWhiteSpace(this.zadanieNazwa))
                {
                    erMsgToStatus = String.Format("{0} *{1}*. Opis: {2}", this.zadanieNazwa, this.Wejscie.Status.OrderId, ex.Message);
                }
                else
                {
                    erMsgToStatus = String.Format("Błąd podczas zmiany statusu zamówienia *{0}*. Opis: {1}", this.Wejscie.Status.OrderId, ex.Message);
                }

                this.evLog.Add(new EventLogHelper() { ErrMsg = erMsgToStatus, ShopId = this.Wejscie.IdUstawienia, Type = EventType.Error });

                return false;
            }

            return IsOk;
        }

        /// <summary>
        /// Clears BezStatusu on the shared Status object so that Wyslij cannot skip the request,
        /// and labels any logged error as a flag-driven update.
        /// </summary>
        public Boolean WyslijFlaga()
        {
            Wejscie.Status.BezStatusu = false;
            this.zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie Flagi do zamówienia";
            return this.Wyslij();
        }

        /// <summary>
        /// Clears BezStatusu in the same way and labels any logged error as an update from the
        /// completion status, then sends through Wyslij.
        /// </summary>
        public Boolean WyslijKoniec()
        {
            Wejscie.Status.BezStatusu = false;
            this.zadanieNazwa = "Błąd podczas aktualizacji statusu na podstawie statusu zakończenia do zamówienia";
            return this.Wyslij();
        }

        /// <summary>
        /// Fixed table that links the ids stored in settings to WooCommerce status slugs. Id 0 has
        /// an empty slug and Id 1 stands for any. Wyslij depends on these exact pairs.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            this.ErrMsg = String.Empty;
            return new List<ShopStatus>() 
            { 
                new ShopStatus{Id = 0, SKU = String.Empty, Name = "Brak obsługi"},
                new ShopStatus{Id = 1, SKU = "any", Name = "Wszystkie"},
                new ShopStatus{Id = 2, SKU = "pending", Name = "Oczekujące"},
                new ShopStatus{Id = 3, SKU = "processing", Name = "W trakcie przetwarzania"},
                new ShopStatus{Id = 4, SKU = "on-hold", Name = "Wstrzymane"},
                new ShopStatus{Id = 5, SKU = "completed", Name = "Zrealizowane"},
                new ShopStatus{Id = 6, SKU = "cancelled", Name = "Anulowane"},
                new ShopStatus{Id = 7, SKU = "refunded", Name = "Zwrócone"},
                new ShopStatus{Id = 8, SKU = "failed", Name = "Błąd"},
                new ShopStatus{Id = 9, SKU = "trash", Name = "W koszu"}
            };
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
        #endregion Piblic Methods

        #region private classes
        public class Error
        {
            public String code { get; set; }
            public String message { get; set; }
            public Data data { get; set; }
        }

        public class Data
        {
            public int status { get; set; }
        }

        /// <summary>
        /// Request body for the PUT in Wyslij; its single status property carries the slug.
        /// </summary>
        public class OrderStatus
        {
            public String status { get; set; }
        }
        #endregion
    }
}
