/*
 * Fetches orders from a Shopify store over its REST API and turns each one into a dok document
 * added to Wyjscie.ListaZam.Dokumenty. The start point is either a configured date or a number of
 * days back. Pobierz drives the work: it follows the pagination links to collect every order, runs
 * Check against CurrentOrders and ErpOrders, then calls MapShopifyOrderToDok for each order that
 * is to be imported. Mapping fills in status, currency, totals, customer, phones, tax number,
 * addresses, item lines, shipping and cash-on-delivery. Failures in the fetch loop and in each
 * order are caught and written to evLog, tagged with Wejscie.IdUstawienia. The other interface
 * members return fixed values without contacting the shop.
 */
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops.Definitions.Shopify.Orders;
using ixraLio.Eksport.Shops.Request.Shopify.GraphQL.TaxId;
using ixraLio.Eksport.Shops.Response.Shopify;
using ixraLio.Eksport.Shops.Response.Shopify.GraphQL;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Shop adapter behind IZamowienia; the caller sets Wejscie, CurrentOrders and ErpOrders before
    /// calling Pobierz, then reads Wyjscie and evLog.
    /// </summary>
    class Shopify : IZamowienia
    {
        /// <summary>
        /// Receives the mapped documents; Pobierz appends to Wyjscie.ListaZam.Dokumenty and never
        /// clears it, so repeated calls accumulate.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Connection data (ConnStrEmo, Url, Login, IdUstawienia) and order settings in Zam, read
        /// throughout Pobierz and the mapping.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Collected log entries; methods add here instead of throwing, so callers must inspect it
        /// after each call.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Already known shop orders, consulted by Check to detect duplicates.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// ERP-side orders, consulted by Check when the ERP number check is enabled.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every property so Pobierz and Check can run on empty lists without null checks.
        /// </summary>
        public Shopify()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Records a task-type log entry and returns an empty list.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Zadanie
            });
            return new List<Invoice>();
        }
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// Picks the Check overload by whether an id was given; Pobierz always passes the numeric
        /// order id, and both overloads match against CurrentOrders and ErpOrders.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);

        }
        public bool SetPZ(InputPZ input)
        {
            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Zadanie,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }

        public bool Export(dok dok = null)
        {
            return false;
        }
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }
        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }
        /// <summary>
        /// Returns one series with Id 0 and empty Documents.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
                new Series() {
                    Id = 0, Name = "Brak", Documents = string.Empty
                }
            };
        }
        public bool IsAddInvoice()
        {
            return false;
        }
        public bool IsInvoice()
        {
            return false;
        }
        public bool IsReceipts()
        {
            return false;
        }


        /// <summary>
        /// Returns true when the fetch loop finished, even if some orders failed to map or a page
        /// request stopped paging early; returns false only when the outer try catches an
        /// exception.
        /// </summary>
        public bool Pobierz()
        {
            bool status = false;
            ixraLio.Eksport.Shops.Shopify Conn = new ixraLio.Eksport.Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);

            // Negated day count, so ZamowieniaZPrzed = 7 moves the start date seven days back.
            int startDateDays = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            DateTime fromDate;
            // A configured date wins only if it is neither empty nor "0" and parses. A null Data
            // fails TryParse and falls through. Otherwise the start is midnight of today minus the
            // day count; for example, with 7 days a run at 14:30 starts from 00:00 seven days
            // earlier.
            if ((Wejscie.Zam.Data != string.Empty) && (Wejscie.Zam.Data != "0") && DateTime.TryParse(Wejscie.Zam.Data, out DateTime dt))
                fromDate = dt;
            else
            {
                DateTime compareDate = DateTime.Now;
                compareDate = compareDate.AddDays(startDateDays);
                fromDate = compareDate.Date;
            }

            // The first page asks for orders of every status, 250 per page, created at or after
            // fromDate; zzz adds the local UTC offset, such as +02:00.
            string endpoint = $"orders.json?status=any&limit=250&created_at_min={fromDate.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture)}";

            // lista pobranych zamówień
            List<Eksport.Shops.Definitions.Shopify.Orders.Order> pobraneOrders = new List<Eksport.Shops.Definitions.Shopify.Orders.Order>();
            try
            {
                do
                {
                    // Each page is a GET on the current endpoint; later endpoints come from the
                    // Link header, not from this template.
                    OrdersListResponse response = Conn.DoRequest<OrdersListResponse>(endpoint, SendHelperREST.TypeREST.GET, null, "2025-07");
                    // A non-200 status or a missing order list ends paging quietly, and the orders
                    // gathered so far are still processed.
                    if (Conn.LastStatusCode != 200)
                        break;
                    if (response?.Orders == null)
                        break;

                    pobraneOrders.AddRange(response.Orders);
                    // An empty result means there is no next page, which ends the do-while.
                    endpoint = Conn.BuildNextEndpointFromLinkHeader(Conn.LastResponseHeader);
                } while (!string.IsNullOrEmpty(endpoint));

                // Each order has its own try so one bad order is logged while the rest are still
                // mapped.
                foreach (var x in pobraneOrders)
                {
                    try
                    {
                        var id = x.Id;
                        // An order is mapped when the duplicate check finds no match (Id 0), or
                        // whenever the configured date is anything other than empty or "0"; in the
                        // second case already imported orders are mapped again.
                        if (Check(x.Id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, id).Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                        {
                            // The PresentmentCurrency setting decides whether amounts come from
                            // the buyer's currency or from the shop currency.
                            bralaVik.web.dok dok = MapShopifyOrderToDok(x, Conn, Wejscie.Zam.PresentmentCurrency);

                            if (dok == null)
                                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = $"Zamówienie {x.Id} nie zostało poprawnie zmapowane.",
                                    Type = bralaVik.Helpers.New.EventType.Error,
                                    ShopId = Wejscie.IdUstawienia,
                                });
                            else
                                this.Wyjscie.ListaZam.Dokumenty.Add(dok);
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions from mapping, such as a missing presentment amount or an
                        // unparsable price, end up here with the order id.
                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas pobierania zamówienia {x.Id}. Opis: {e.Message}",
                            Type = bralaVik.Helpers.New.EventType.Exception,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = e.StackTrace
                        });
                    }
                }

                status = true;
            }
            catch (Exception e)
            {
                // Reached for exceptions outside the per-order try, such as a failed page request;
                // documents already added remain in Wyjscie.
                status = false;
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = "Błąd podczas pobierania zamówień: " + e.Message,
                    Type = bralaVik.Helpers.New.EventType.Error,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace
                });
            }
            return status;
        }
        /// <summary>
        /// Treats null or blank as 0 and parses with the invariant culture, so "12.50" is 12.5
        /// under any locale; non-numeric text throws FormatException.
        /// </summary>
        private static decimal Money(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? 0m : decimal.Parse(s, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Looks up a tax id for one order through GraphQL localized fields, asking for the first
        /// 50. A first pass returns the trimmed value of the first entry whose key is in the known
        /// set, ignoring case. A second pass returns the first standalone run of exactly ten digits
        /// found in any value; for example, "PL1234567890" gives "1234567890". Returns null when
        /// the response has no edges or nothing matches.
        /// </summary>
        private string TryGetVatFromGraphQLLocalizedFields(long orderId, ixraLio.Eksport.Shops.Shopify Conn)
        {
            var vars = new Variables
            {
                id = $"gid://shopify/Order/{orderId}",
                first = 50
            };
            var body = new Shops.Request.Shopify.GraphQL.TaxId.Query
            {
                query = @"query GetOrderTaxId($id: ID!, $first: Int) {
  order(id: $id) {
    id
    localizedFields(first: $first) {
      edges { node { key value countryCode } }
    }
  }
}",
                variables = vars
            };
            // The null-conditional chain makes a missing data, order or field list come back as
            // null instead of throwing.
            var resp = Conn.DoRequest<Eksport.Shops.Response.Shopify.GraphQL.TaxId.Root>("graphql.json", SendHelperREST.TypeREST.POST, body, "2025-07")?.data?.order?.localizedFields?.edges;

            if (resp == null || resp.Count == 0)
                return null;
            var known = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
                {
                    "TAX_ID","VAT_ID","VAT_NUMBER","VAT","NIP","KRS","CNPJ","CPF","ABN","GSTIN","PIVA"
                };
            foreach (var e in resp)
            {
                var key = e?.node?.key?.Trim();
                var val = e?.node?.value?.Trim();
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(val) && known.Contains(key))
                    return val;
            }

            var rx10 = new System.Text.RegularExpressions.Regex(@"(?<!\d)\d{10}(?!\d)");
            foreach (var e in resp)
            {
                var val = e?.node?.value;
                if (!string.IsNullOrWhiteSpace(val) && rx10.IsMatch(val))
                    return rx10.Match(val).Value;
            }
            return null;
        }
        /// <summary>
        /// Uses fallback only when the shop sent no date.
        /// </summary>
        private static DateTime SafeDate(DateTime? dt, DateTime fallback)
        {
            return dt ?? fallback;
        }
        /// <summary>
        /// Builds one dok from a Shopify order; Conn is accepted but not used in the mapping shown
        /// here.
        /// </summary>
        private dok MapShopifyOrderToDok(Eksport.Shops.Definitions.Shopify.Orders.Order xOrder, ixraLio.Eksport.Shops.Shopify Conn, bool presentmentCurrency)
        {
            // Numer prefers the order name and falls back to the numeric id; Data uses the
            // sortable "s" format, yyyy-MM-ddTHH:mm:ss, with no offset.
            dok dok = new dok()
            {
                Id = xOrder.Id,
                Numer = !string.IsNullOrWhiteSpace(xOrder.Name) ? xOrder.Name : xOrder.Id.ToString(),
                Licznik = "0",
                Referencja = "0",
                Data = SafeDate(xOrder.CreatedAt, DateTime.Now).ToString("s"),

            };
            dok.DataRz = dok.Data;
            // Maps the financial status through the status table by its SKU; an unknown status
            // keeps its raw text with Status 0.
            var orderStatus = Status.Shopify.States().FirstOrDefault(s => s.SKU == xOrder.FinancialStatus);
            if (orderStatus != null)
            {
                dok.StatusName = orderStatus.Name;
                dok.Status = orderStatus.Id;
            }
            else
            {
                dok.StatusName = xOrder.FinancialStatus ?? string.Empty;
                dok.Status = 0;
            }
            bool firmaWZamowienie = false;
            // The buyer's currency is used only when the setting is on and that currency is
            // present and differs from the shop currency; firmaWZamowienie then makes lines and
            // shipping use presentment amounts too.
            if (presentmentCurrency && !string.IsNullOrEmpty(xOrder.PresentmentCurrency) && xOrder.PresentmentCurrency != xOrder.Currency)
            {
                dok.Waluta = xOrder.PresentmentCurrency;
                // Kurs is 1 in both branches, so every later division by Kurs leaves amounts
                // unchanged.
                dok.Kurs = decimal.One;
                firmaWZamowienie = true;
                decimal? rabPres = xOrder?.CurrentTotalDiscountsSet?.PresentmentMoney?.Amount;
                // Presentment totals are read with .Value, so a missing amount throws and the
                // order is logged by Pobierz.
                decimal? sumaPres = xOrder.TotalPriceSet.PresentmentMoney.Amount;

                // Suma holds the gross value before discount. For example, total 90 with discount
                // 10 gives Suma 100 and WartoscPoRabacieBrutto 90. Without a discount only Suma is
                // set, to the total.
                if (rabPres.HasValue && rabPres.Value > 0)
                {
                    dok.Suma = Math.Round((sumaPres.Value / dok.Kurs) + (rabPres.Value / dok.Kurs), 2);
                    dok.WartoscPoRabacieBrutto = Math.Round((sumaPres.Value / dok.Kurs), 2);
                }
                else
                {
                    dok.Suma = Math.Round((sumaPres.Value / dok.Kurs), 2);
                }

                // Counts as paid only on the exact status "paid"; any other status, including a
                // partial payment, leaves 0.
                dok.Dok_Zaplacono = xOrder.FinancialStatus == "paid" ? sumaPres.Value : 0m;
            }
            else
            {
                // Falls back to PLN when the order carries no currency code.
                dok.Waluta = !string.IsNullOrWhiteSpace(xOrder.Currency) ? xOrder.Currency : "PLN";
                dok.Kurs = decimal.One;

                if (xOrder.CurrentTotalDiscounts != null && xOrder.CurrentTotalDiscounts > 0)
                {
                    // Same rule as the presentment branch, using the shop-currency total string
                    // and discount amount.
                    dok.Suma = Math.Round(Money(xOrder.TotalPrice) + (xOrder.CurrentTotalDiscounts.Value / dok.Kurs), 2);
                    dok.WartoscPoRabacieBrutto = Math.Round(Money(xOrder.TotalPrice) / dok.Kurs, 2);
                }
                else
                    dok.Suma = Math.Round(Money(xOrder.TotalPrice) / dok.Kurs, 2);

                dok.Dok_Zaplacono = xOrder.FinancialStatus == "paid" ? Money(xOrder.TotalPrice) : 0m;
            }

            dok.Uwaga = xOrder.Note ?? string.Empty;
            dok.UwagaHandlowiec = string.Empty;

            dok.ChannelId = "shopify";
            // Defaults the document source to "SklepInternetowy" when the order has no source
            // name.
            dok.ZrodloDokumentu = string.IsNullOrEmpty(xOrder.SourceName) ? "SklepInternetowy" : xOrder.SourceName;
            dok.Uzytkownik.Imie = xOrder.BillingAddress?.FirstName ?? string.Empty;
            dok.Uzytkownik.Nazwisko = xOrder.BillingAddress?.LastName ?? string.Empty;
            // Order-level email first, then the customer's email.
            dok.Uzytkownik.User = xOrder.Email ?? xOrder.Customer?.Email ?? string.Empty;
            dok.F_Mail = dok.Uzytkownik.User;
            dok.F_Id = (int)(xOrder.Customer?.Id ?? 0L);
            // Phones are normalized to E.164, with PL as the default country when the address has
            // no code; an empty result means no usable number.
            string phoneOrder = ixraLio.Helpers.PhoneNormalizer.ToE164OrNull(xOrder.BillingAddress?.Phone ?? string.Empty, xOrder.BillingAddress?.CountryCode ?? "PL");
            string phoneShipping = ixraLio.Helpers.PhoneNormalizer.ToE164OrNull(xOrder.ShippingAddress?.Phone ?? string.Empty, xOrder.ShippingAddress?.CountryCode ?? "PL");

            // The shipping phone becomes the main phone; the billing phone goes to F_Telefon2 only
            // when it is different. For example, shipping +48111 and billing +48222 fill both
            // fields, while matching numbers fill only F_Telefon.
            if (!string.IsNullOrEmpty(phoneShipping))
            {
                dok.F_Telefon = phoneShipping;
                if (!string.IsNullOrEmpty(phoneOrder) && phoneShipping != phoneOrder)
                    dok.F_Telefon2 = phoneOrder;
            }
            else if (!string.IsNullOrEmpty(phoneOrder))
                dok.F_Telefon = phoneOrder;
            // Starts as a company buyer when the billing address has a company name; a cart VAT
            // attribute can also set it below.
            bool hasVat = !string.IsNullOrWhiteSpace(xOrder.BillingAddress?.Company);

            var nip = string.Empty;
            // The billing second address line is taken as the tax number unless a note attribute
            // replaces it.
            if (!string.IsNullOrEmpty(xOrder?.BillingAddress?.Address2))
                nip = xOrder.BillingAddress.Address2;
            if (xOrder.NoteAttributes != null && xOrder.NoteAttributes.Count > 0)
            {
                foreach (var note_attribute in xOrder.NoteAttributes)
                {
                    // A cart_vat_number attribute overrides nip and marks the buyer as a company.
                    // cart_company_name fills the billing company only when it is empty. Later
                    // attributes overwrite earlier ones.
                    switch (note_attribute.Name)
                    {
                        case "cart_vat_number":
                            {
                                nip = note_attribute.Value;
                                hasVat = true;
                                break;
                            }
                        case "cart_company_name":
                            {
                                if (string.IsNullOrEmpty(xOrder.BillingAddress.Company))
                                    xOrder.BillingAddress.Company = note_attribute.Value;
                                break;
                            }
                    }
                }
            }
            // Any non-empty nip makes the document "faktura", named by the company or else by the
            // person. Without nip it is "paragon" under the person's name.
            if (!string.IsNullOrEmpty(nip))
            {
                dok.F_Nazwa = !string.IsNullOrEmpty(xOrder.BillingAddress.Company) ? xOrder.BillingAddress.Company : (dok.Uzytkownik.Imie + " " + dok.Uzytkownik.Nazwisko).Trim();
                dok.F_NIP = nip;
                dok.Dok_Dokument = "faktura";
            }
            else
            {
                dok.F_Nazwa = (dok.Uzytkownik.Imie + " " + dok.Uzytkownik.Nazwisko).Trim();
                dok.F_NIP = string.Empty;
                dok.Dok_Dokument = "paragon";
            }
            if (xOrder.BillingAddress != null)
            {
                // Typ "1" entry from the billing address, carrying the raw phone and the tax
                // number.
                dok.Adresy.Add(new adres
                {
                    Typ = "1",
                    Id = xOrder.Id,
                    Dokument = xOrder.Id.ToString(),
                    Ulica = (xOrder.BillingAddress.Address1 ?? "").Trim(),
                    Kod = xOrder.BillingAddress.Zip ?? string.Empty,
                    Miasto = xOrder.BillingAddress.City ?? string.Empty,
                    NIP = nip,
                    Telefon = xOrder.BillingAddress.Phone ?? string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty
                });
            }
            if (xOrder.BillingAddress != null)
            {
                // Typ "2" entry, also from billing, adding the company flag, the name chosen by
                // hasVat, the normalized phone, first and last name and an upper-case country
                // code.
                dok.Adresy.Add(new adres
                {
                    Typ = "2",
                    Id = xOrder.Id,
                    Dokument = xOrder.Id.ToString(),
                    Ulica = (xOrder.BillingAddress.Address1 ?? "").Trim(),
                    Kod = xOrder.BillingAddress.Zip ?? string.Empty,
                    Miasto = xOrder.BillingAddress.City ?? string.Empty,
                    Company = hasVat,

                    Nazwa = hasVat ? xOrder.BillingAddress.Company : (xOrder.BillingAddress.FirstName + " " + xOrder.BillingAddress.LastName).Trim(),
                    NIP = nip,

                    Telefon = ixraLio.Helpers.PhoneNormalizer.ToE164OrNull(xOrder.BillingAddress.Phone ?? string.Empty, xOrder.BillingAddress.CountryCode ?? "PL"),
                    Imie = xOrder.BillingAddress.FirstName ?? string.Empty,
                    Nazwisko = xOrder.BillingAddress.LastName ?? string.Empty,

                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Kraj = (xOrder.BillingAddress.CountryCode ?? "").ToUpperInvariant()
                });
            }
            if (xOrder.ShippingAddress != null)
            {
                // Typ "3" entry from the shipping address; company status and name depend only on
                // the shipping address's own company field, and NIP is always empty.
                dok.Adresy.Add(new adres
                {
                    Typ = "3",
                    Id = xOrder.Id,
                    Dokument = xOrder.Id.ToString(),
                    Ulica = (xOrder.ShippingAddress.Address1 ?? "").Trim(),
                    Kod = xOrder.ShippingAddress.Zip ?? string.Empty,
                    Miasto = xOrder.ShippingAddress.City ?? string.Empty,

                    Company = !string.IsNullOrWhiteSpace(xOrder.ShippingAddress.Company),
                    Nazwa = !string.IsNullOrWhiteSpace(xOrder.ShippingAddress.Company) ? xOrder.ShippingAddress.Company : (xOrder.ShippingAddress.FirstName + " " + xOrder.ShippingAddress.LastName).Trim(),
                    Telefon = ixraLio.Helpers.PhoneNormalizer.ToE164OrNull(xOrder.ShippingAddress.Phone ?? string.Empty, xOrder.ShippingAddress.CountryCode ?? "PL"),
                    Imie = xOrder.ShippingAddress.FirstName ?? string.Empty,
                    Nazwisko = xOrder.ShippingAddress.LastName ?? string.Empty,

                    NIP = string.Empty,
                    DeliveryPoint = string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Kraj = (xOrder.ShippingAddress.CountryCode ?? "").ToUpperInvariant()
                });
            }
            // max_vat keeps the highest line rate as a percentage; sumaWart adds quantity times
            // price over lines and shipping.
            decimal max_vat = 0m;
            decimal sumaWart = 0m;
            if (xOrder.LineItems != null)
            {
                int l = 1;
                foreach (var li in xOrder.LineItems)
                {
                    // The shop price is treated as gross per unit, and the presentment price
                    // replaces it when firmaWZamowienie is set.
                    var priceNet = Math.Round(Money(li.Price) / dok.Kurs, 2);
                    if (firmaWZamowienie)
                    {
                        decimal? cena = li.PriceSet.PresentmentMoney.Amount;
                        priceNet = Math.Round((cena.Value / dok.Kurs), 2);
                    }
                    sumaWart += li.Quantity * priceNet;
                    // --- VAT składniki ---
                    decimal latVatBez = 0m;
                    // Rates of all tax lines are added as fractions, so a single 23% tax line
                    // gives 0.23.
                    if (li.TaxLines != null)
                    {
                        foreach (var tl in li.TaxLines)
                            latVatBez += tl.Rate ?? 0m;  // ratio
                    }

                    decimal lineVatW = latVatBez;
                    // Turns the fraction into a whole percentage string, so 0.23 becomes "23".
                    var lineVatS = ((lineVatW * 100m)).ToString("0"); // PC
                    // Line ids run from 1. With rate 0.23 and unit price 123, CenaNetto is 123 /
                    // 1.23 = 100 and Wartosc is 123 times the quantity.
                    var line = new dok_line()
                    {
                        Id = l++,
                        Dokument = xOrder.Id,
                        Produkt = (int)li.Id,
                        Nazwa = li.Title,
                        Symbol = string.IsNullOrWhiteSpace(li.Sku) ? li.Title : li.Sku,
                        CenaBrutto = priceNet,
                        CenaNetto = lineVatW > 0 ? Math.Round(priceNet / (1m + lineVatW), 2) : priceNet,
                        CenaZakupu = 0m,
                        Ilosc = li.Quantity,
                        Wartosc = (priceNet * li.Quantity),
                        VatS = lineVatS,
                        VatW = lineVatW,
                        JM = 0,
                        Jms = "szt.",
                        Opis = string.IsNullOrWhiteSpace(li.VariantTitle) ? string.Empty : li.VariantTitle
                    };
                    if ((lineVatW * 100m) > max_vat)
                        max_vat = (lineVatW * 100m);
                    dok.Linie.Add(line);
                }
            }
            // Only the first shipping line is mapped; any further shipping lines are not read.
            if (xOrder.ShippingLines != null && xOrder.ShippingLines.Count > 0)
            {
                var ship = xOrder.ShippingLines[0];
                var shipPrice = Math.Round(Money(ship.Price) / dok.Kurs, 2);
                if (firmaWZamowienie)
                {
                    decimal? cena = ship.PriceSet.PresentmentMoney.Amount;
                    // In the buyer's currency the shipping price is the presentment amount rounded
                    // to two places.
                    shipPrice = Math.Round((cena.Value), 2);
                }
                sumaWart += shipPrice;
                decimal shipVatW = 0m;
                if (ship.TaxLines != null)
                {
                    foreach (var tl in ship.TaxLines)
                        shipVatW += tl.Rate ?? 0m;
                }
                var shipVatS = ((shipVatW * 100m)).ToString("0");

                // The shipping line id continues the item numbering, so after three items it is 4.
                var shipLine = new dok_line()
                {
                    Id = dok.Linie.Count + 1,
                    Dokument = xOrder.Id,
                    Produkt = 0,
                    Opis = ship.Title ?? "Koszty dostawy",
                    Nazwa = "Koszty dostawy",
                    Symbol = "Koszty Dostawy",
                    CenaBrutto = shipPrice,
                    CenaNetto = shipVatW > 0 ? Math.Round(shipPrice / (1m + shipVatW), 2) : shipPrice,
                    CenaZakupu = 0m,
                    Ilosc = 1m,
                    Wartosc = shipPrice,
                    VatS = shipVatS,
                    VatW = shipVatW,
                    JM = 0,
                    Jms = "szt."
                };
                // Delivery text is set from the first shipping line even when that line is left
                // out below.
                dok.Dok_DostawaTekst = shipLine.Opis;
                dok.Dok_DostawaId = 0;
                // A free shipping line is added only when the DostawaZero setting allows
                // zero-priced delivery.
                if (Wejscie.Zam.DostawaZero || shipPrice > 0)
                    dok.Linie.Add(shipLine);
            }
            // Fixed bank, account, host and empty prefix values on every mapped document.
            dok.Bank = "-";
            dok.Konto = "-";
            dok.Host = "127.0.0.1";
            dok.Prefix = string.Empty;
            string gateway = "";
            // All gateway names are joined with commas, so several gateways appear in one text.
            if (xOrder.PaymentGatewayNames != null && xOrder.PaymentGatewayNames.Count > 0)
                gateway = string.Join(",", xOrder.PaymentGatewayNames);
            dok.PlatnoscTekst = gateway;
            // Cash on delivery is detected by "cod" appearing anywhere in the gateway names,
            // ignoring case. The amount to collect is the total after discount minus the amount
            // already paid.
            if (!string.IsNullOrWhiteSpace(gateway) && gateway.ToLowerInvariant().Contains("cod"))
            {
                dok.CzyDostawaPobranie = "Tak";
                // Total 150 on an unpaid order gives 150 to collect; a "paid" order gives 0.
                decimal doZaplaty = firmaWZamowienie ? Math.Round(xOrder.TotalPriceSet.PresentmentMoney.Amount.Value / dok.Kurs, 2) : Math.Round(Money(xOrder.TotalPrice) / dok.Kurs, 2);
                dok.Dok_KwotaPobrania = doZaplaty - dok.Dok_Zaplacono;
            }
            else
            {
                dok.CzyDostawaPobranie = "Nie";
                dok.Dok_KwotaPobrania = 0m;
            }
            return dok;
        }
        /// <summary>
        /// Always returns false without contacting the shop.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return false;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            return false;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            return false;
        }
    }
}
