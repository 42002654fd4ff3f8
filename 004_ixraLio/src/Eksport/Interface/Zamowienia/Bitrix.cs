/*
 * Downloads deals from a Bitrix CRM over its REST API and turns each one into a dok document in
 * Wyjscie.ListaZam, as the IZamowienia implementation for that shop. Pobierz drives the flow: it
 * fetches either the deals listed in Wejscie.Zam.OneOrderIDs or every page of deals matching a
 * date-and-flag filter, and passes each through Check against CurrentOrders and ErpOrders. For
 * each deal it accepts, it makes further REST calls for company, payer, receiver, buyer, delivery
 * and payment data, then fills addresses and lines through the Dodaj helpers. Failures are not
 * thrown to the caller; they are appended to evLog with the shop id from Wejscie. The other
 * interface members return empty results or false, some after logging a Test event.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops.Request.Bitrix.Order.List;
using ixraLio.Eksport.Shops.Response.Bitrix.Company;
using ixraLio.Eksport.Shops.Response.Bitrix.OrderId;
using ixraLio.Eksport.Shops.Response.Bitrix.UserField;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal class Bitrix : IZamowienia
    {
        /// <summary>
        /// Passed as the TYPE_ID filter in the crm.address.list request in PobierzPodmiotFirmy, so
        /// only addresses of this type fill a company's street, city and postal code.
        /// </summary>
        private const int ActualAddressTypeId = 1;

        /// <summary>
        /// Caller-supplied settings: connection data, the shop id stamped on every log entry, and
        /// the Zam options that steer downloading and filtering.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Holds the result of the last Pobierz call; ListaZam is replaced at the start of each
        /// call, so documents from an earlier run are not kept.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects errors and notices from every method instead of exceptions; callers must read
        /// it because most methods only return false on failure.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Together with ErpOrders, this list is handed unchanged to CheckOrderImplementation.Check
        /// to decide whether a deal is already known.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Starts every property as an empty object or list, so the methods can run before the
        /// caller assigns anything; real settings are expected in Wejscie before Pobierz is called.
        /// </summary>
        public Bitrix()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();
        }

        /// <summary>
        /// Logs a Test event for this shop and returns an empty list, so callers get no return
        /// documents from this source.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Test
            });

            return new List<ixraLio.Eksport.Interface.Documents.Invoice>();
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Picks the CheckOrderImplementation overload by whether an id was given. Pobierz always
        /// passes a long, so from there the id overload is the one used, with 0 when the deal ID is
        /// not numeric.
        /// </summary>
        public ItIsOrder Check(String Number, bool checkERP, String prefiks, long? id = null)
        {
            if (id.HasValue)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        public bool Export(bralaVik.web.dok dok = null)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Test,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Order>();
        }

        /// <summary>
        /// Returns exactly one series, with Id 0 and empty Documents, so callers that need a series
        /// list always receive a non-empty one.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
                new Series()
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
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
        /// Turns a raw deal user-field value into display text; the REST call is injected as
        /// getListElement, so the caller controls the connection. Null field or blank value returns
        /// the value as is. For enumeration fields the LIST entry whose ID equals the value gives
        /// its VALUE: with an entry ID "45", VALUE "X", input "45" yields "X" and input "99" yields
        /// "99".
        /// </summary>
        public static string GetDealFieldDisplayValue(string rawValue, BitrixDealUserField field,
            Func<string, TypeREST, BitrixListElementResponse> getListElement)
        {
            if (field == null || string.IsNullOrWhiteSpace(rawValue))
            {
                return rawValue;
            }

            if (field.USER_TYPE_ID == "enumeration")
            {
                return field.LIST?.FirstOrDefault(x => x.ID == rawValue)?.VALUE ?? rawValue;
            }

            // An iblock_element field resolves only when SETTINGS carries an IBLOCK_ID; without
            // it, and for every other USER_TYPE_ID, the raw value falls through to the final
            // return.
            if (field.USER_TYPE_ID == "iblock_element")
            {
                var iblock = field.SETTINGS?.IBLOCK_ID;
                if (iblock.HasValue)
                {
                    var list = getListElement(
                        $"lists.element.get.json?IBLOCK_TYPE_ID=lists&IBLOCK_ID={iblock.Value}&ELEMENT_ID={rawValue}",
                        TypeREST.GET);
                    // An empty or null response, or an element without NAME, falls back to the raw
                    // value, so the method returns the input rather than null.
                    return list?.Result?.FirstOrDefault()?.NAME ?? rawValue;
                }
            }

            return rawValue;
        }

        /// <summary>
        /// Returns false only when the outer try fails, or when nothing was fetched and no request
        /// succeeded. Errors in single deals are logged and those deals are skipped, yet the method
        /// still returns true.
        /// </summary>
        public bool Pobierz()
        {
            Wyjscie.ListaZam = new bralaVik.web.zamowienia() { Webserwis = "BOL" };

            try
            {
                // One connection per call; its LastStatusCode reflects the most recent DoRequest
                // and is read right after the list request.
                Shops.Bitrix Connect = new Shops.Bitrix(Wejscie.Url, Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                // Status list consulted only to give the fixed status 1 its display name.
                var statusyZamowien = ixraLio.Eksport.Interface.Status.Bitrix.BitrixStatus();
                int start = 0;
                int ilosc = 0;
                var zamowienia = new List<Result>();
                // Set once any request succeeds, even with zero deals, so an empty but successful
                // download returns true while a failed one logs a Download event and returns
                // false.
                bool pobrano = false;
                // Explicit ids bypass the date filter and paging: each deal is fetched on its own,
                // and a missing one is logged with its id as SKU while the rest continue.
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    foreach (var zamowienieID in Wejscie.Zam.OneOrderIDs)
                    {
                        var zamowienie = Connect.DoRequest<Shops.Response.Bitrix.OrderId.Order>($"crm.deal.get.json?id={zamowienieID}", SendHelperREST.TypeREST.GET, null);
                        if (zamowienie != null && zamowienie.result != null)
                        {
                            pobrano = true;
                            zamowienia.Add(zamowienie.result);
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = $"Zamówienie nie istnieje. ID: {zamowienieID}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                SKU = zamowienieID.ToString(),
                                Type = EventType.Download_OrderExisting
                            });
                        }
                    }
                }
                else
                {
                    // Pages 50 deals at a time and stops on the first short page. For 120 deals
                    // the pages hold 50, 50 and 20, so three requests are made. For exactly 100, a
                    // third request returns nothing, ilosc stays 0 and the loop ends.
                    do
                    {
                        // Reset on every page so a null response ends the loop instead of
                        // repeating the previous page's count.
                        ilosc = 0;
                        var query = string.Empty;

                        query = $"crm.deal.list.json/?start={start}";

                        // ZamowieniaZPrzed counts days back from now: a value of 7 gives a lower
                        // bound seven days ago, sent with the local UTC offset through the zzz
                        // specifier.
                        int dni = Wejscie.Zam.ZamowieniaZPrzed * (-1);
                        DateTime actualDateTime = DateTime.Now;
                        var data = actualDateTime.AddDays(dni);

                        RequestModel body = new RequestModel()
                        {
                            Filter = new FilterModel()
                            {
                                GreaterDate = data.ToString("yyyy-MM-dd'T'HH:mm:sszzz"),
                                IsDownload = "TAK"
                            },
                            Select = new[]
                            {
                                "*",
                                "UF_*"
                            }
                        };

                        // A positive MagazynId narrows the list to that CATEGORY_ID; zero or
                        // negative leaves deals of every category in.
                        if (Wejscie.MagazynId > 0)
                        {
                            body.Filter.CATEGORY_ID = Wejscie.MagazynId.ToString();
                        }


                        var responseContent = Connect.DoRequest<Shops.Response.Bitrix.Order.List.Orders>(query, SendHelperREST.TypeREST.POST, body);
                        // A 200 status with a body counts as a successful download even when
                        // result is missing, so an empty page is not reported as an error.
                        if (Connect.LastStatusCode == 200 && responseContent != null)
                        {
                            pobrano = true;
                        }

                        if (responseContent != null && responseContent.result != null)
                        {
                            ilosc = responseContent.result.Length;
                            pobrano = true;
                            zamowienia.AddRange(responseContent.result);
                        }

                        start += 50;
                    } while (ilosc == 50);
                }

                if (zamowienia != null && zamowienia.Count() > 0)
                {
                    foreach (var jeden in zamowienia)
                    {
                        long idTmp = 0;
                        // A non-numeric ID leaves idTmp at 0, which then serves as the document Id
                        // and as the fallback number.
                        long.TryParse(jeden.ID, out idTmp);
                        var itIs = Check(jeden.ID, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, idTmp);

                        // A deal is processed when Check reports Id 0 or when Zam.Data is anything
                        // but "0"; in the second case even deals that Check matched are emitted
                        // again.
                        if ((itIs.Id == 0 || Wejscie.Zam.Data != "0"))
                        {
                            // Per-deal try: any exception in the steps below, including parse
                            // failures and null dereferences, logs this deal's ID and moves on to
                            // the next deal.
                            try
                            {

                                if (!jeden.HasValidLines)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = $"Błędna serializacja pola z liniami. Zamówienie: {jeden.ID}.",
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.Error,
                                    });
                                    continue;
                                }

                                // A blank TaxID marks a private customer; only non-private deals
                                // trigger the company lookup by COMPANY_ID, so company stays null
                                // for private ones.
                                bool isPrivateCustomer = string.IsNullOrWhiteSpace(jeden.TaxID);
                                BitrixCompanyResponse company = null;
                                if (!isPrivateCustomer)
                                {
                                    company = Connect.DoRequest<BitrixCompanyResponse>(
                                        $"crm.company.get.json?id={jeden.COMPANY_ID}",
                                        SendHelperREST.TypeREST.GET, null);
                                }
                                dok erpDok = new dok();
                                erpDok.GUID = jeden.ID;
                                erpDok.Id = idTmp;
                                erpDok.Status = 1;
                                // If status 1 is missing from the list, StatusName is left at
                                // whatever dok sets by default.
                                var status = statusyZamowien.Where(a => a.Id == erpDok.Status).FirstOrDefault();
                                if (status != null)
                                {
                                    erpDok.StatusName = status.Name;
                                }
                                // Deal number when present, otherwise the parsed ID, which gives
                                // "0" for an unparseable ID.
                                erpDok.Numer = !string.IsNullOrWhiteSpace(jeden.Numer) ? jeden.Numer : idTmp.ToString();

                                // Sums priceBrutto over all lines, treating each as a line total:
                                // lines of 123.00 and 50.00 give 173.00. DodajLinieZamowienia
                                // later divides the same field by quantity to get a unit price.
                                decimal sumaZamowienia = jeden.Lines.Sum(a => a.priceBrutto);

                                // Takes the first non-null of DataWyslaniaDoErp, DATE_MODIFY and
                                // DATE_CREATE. If all three are null, .Value throws and the
                                // per-deal catch skips the deal.
                                erpDok.Data = erpDok.DataRz = (jeden.DataWyslaniaDoErp ?? jeden.DATE_MODIFY ?? jeden.DATE_CREATE)
                                    .Value.ToString("yyyy-MM-ddTHH:mm:ss");
                                erpDok.User = erpDok.F_Id = erpDok.Klient = 0;
                                erpDok.Platnosc = 0;
                                erpDok.Bank = string.Empty;
                                erpDok.Konto = string.Empty;
                                erpDok.Host = "127.0.0.1";

                                erpDok.Suma = sumaZamowienia;
                                erpDok.Dok_Zaplacono = 0;
                                erpDok.Widok = 1;
                                erpDok.KluczObcy = itIs.ToString();
                                erpDok.Waluta = "PLN";
                                erpDok.Uwaga = string.Empty;

                                erpDok.Dok_NumerPrzesylki = string.Empty;
                                erpDok.KGO = string.Empty;
                                // Default delivery text, kept when FormaDostawy is empty or its
                                // list lookup returns no element.
                                erpDok.Dok_DostawaTekst = "Kurier";

                                if (!string.IsNullOrEmpty(jeden.FormaDostawy))
                                {
                                    erpDok.Dok_DostawaTekst = "Kurier";
                                    // FormaDostawy is an element id looked up in list 56; the
                                    // first element's NAME replaces the default.
                                    var deliveryRecord = Connect.DoRequest<BitrixListElementResponse>(
                                        $"lists.element.get.json?IBLOCK_TYPE_ID=lists&IBLOCK_ID={56}&ELEMENT_ID={jeden.FormaDostawy}",
                                        SendHelperREST.TypeREST.GET, null);
                                    if (deliveryRecord?.Result != null && deliveryRecord?.Result?.Count > 0)
                                    {
                                        erpDok.Dok_DostawaTekst = deliveryRecord.Result.FirstOrDefault().NAME;
                                    }
                                }

                                // Same pattern as delivery: default "Przelew", replaced by the
                                // NAME of the FormaPlatnosci element from list 55 when one is
                                // returned.
                                erpDok.PlatnoscTekst = "Przelew";
                                if (!string.IsNullOrEmpty(jeden.FormaPlatnosci))
                                {
                                    erpDok.PlatnoscTekst = "Przelew";

                                    var paymentRecord = Connect.DoRequest<BitrixListElementResponse>(
                                        $"lists.element.get.json?IBLOCK_TYPE_ID=lists&IBLOCK_ID={55}&ELEMENT_ID={jeden.FormaPlatnosci}",
                                        SendHelperREST.TypeREST.GET, null);
                                    if (paymentRecord?.Result != null && paymentRecord.Result.Count > 0)
                                    {
                                        erpDok.PlatnoscTekst = paymentRecord.Result.FirstOrDefault().NAME;
                                    }

                                }

                                erpDok.Dok_PunktOdbioru = string.Empty;
                                erpDok.ZrodloDokumentu = string.Empty;

                                // Private name is first and last name trimmed, so a missing last
                                // name leaves no trailing space. For companies the Title is used,
                                // or empty when the lookup failed.
                                erpDok.F_Nazwa = isPrivateCustomer
                                    ? $"{jeden.PrivateFirstName} {jeden.PrivateLastName}".Trim()
                                    : (company?.Result?.Title ?? string.Empty);
                                erpDok.Zasob = jeden.Zasob;
                                erpDok.UwagaHandlowiec = jeden.SalesNote;
                                // DueDate must match the exact pattern with a K offset or
                                // ParseExact throws and the deal is skipped. RoundtripKind keeps
                                // the parsed kind, and ToShortDateString formats in the current
                                // culture.
                                if (!string.IsNullOrEmpty(jeden.DueDate))
                                {
                                    string format = "yyyy-MM-ddTHH:mm:ssK";

                                    DateTime dt = DateTime.ParseExact(
                                        jeden.DueDate,
                                        format,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.RoundtripKind);
                                    erpDok.DataRealizacji = dt.ToShortDateString();
                                }
                                // With CzyZamienicNIPNaPusty set, the payer NIP is never used;
                                // otherwise a non-blank PlatnikNIP gives a Platnik carrying only
                                // that NIP.
                                if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                                {
                                    erpDok.F_NIP = string.Empty;
                                }
                                else if (!string.IsNullOrWhiteSpace(jeden.PlatnikNIP))
                                {
                                    erpDok.Platnik = new adres()
                                    {
                                        NIP = jeden.PlatnikNIP
                                    };
                                }

                                // Recomputed after the branch above, so F_NIP is TaxID unless the
                                // option is on or TaxID is blank.
                                erpDok.F_NIP = !Wejscie.Zam.CzyZamienicNIPNaPusty && !string.IsNullOrWhiteSpace(jeden.TaxID) ? jeden.TaxID : string.Empty;
                                // Runs after the NIP-only payer, so a company found by
                                // PlatnikCompanyId replaces it; a null result keeps the NIP-only
                                // payer.
                                var platnik = PobierzPodmiotFirmy(Connect, jeden.PlatnikCompanyId);
                                if (platnik != null) erpDok.Platnik = platnik;

                                // Assigned directly, so Odbiorca and Nabywca end up null when
                                // their company id is blank, "0" or not found.
                                erpDok.Odbiorca = PobierzPodmiotFirmy(Connect, jeden.OdbiorcaCompanyId);
                                erpDok.Nabywca = PobierzPodmiotFirmy(Connect, jeden.NabywcaCompanyId);

                                if (!string.IsNullOrWhiteSpace(jeden.MagazynNexoId))
                                {
                                    // Strips both ordinary and non-breaking spaces from anywhere
                                    // in the value, not only at the ends.
                                    erpDok.Dok_Magazyn = jeden.MagazynNexoId.Replace(" ", string.Empty).Replace("\u00A0", string.Empty).Trim();
                                }

                                string email = string.Empty;
                                string telefon = string.Empty;
                                // Company data overrides the name set above. Title is copied
                                // without a fallback here, so a null Title leaves F_Nazwa null.
                                // Phone and email take the first non-blank entry whose ValueType
                                // is WORK.
                                if (company != null && company.Result != null)
                                {
                                    erpDok.F_Nazwa = company.Result.Title;
                                    var telefony = company?.Result?.Phone;
                                    if (telefony != null)
                                    {
                                        foreach (var m in telefony.Where(x => x.ValueType == "WORK"))
                                        {
                                            if (!string.IsNullOrWhiteSpace(m.Value)) { telefon = m.Value; break; }
                                        }
                                    }
                                    var maile = company.Result?.Email;
                                    if (maile != null)
                                    {
                                        foreach (var m in maile.Where(a => a.ValueType == "WORK"))
                                        {
                                            if (!string.IsNullOrWhiteSpace(m.Value))
                                            {
                                                email = m.Value;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // For private customers the deal's own phone and email are used,
                                // with null turned into empty, and the email also becomes the
                                // Uzytkownik login.
                                if (isPrivateCustomer)
                                {
                                    telefon = jeden.PrivatePhone ?? string.Empty;
                                    email = jeden.PrivateEmail ?? string.Empty;
                                    erpDok.Uzytkownik = new usr()
                                    {
                                        User = email,
                                        Imie = jeden.PrivateFirstName,
                                        Nazwisko = jeden.PrivateLastName
                                    };
                                }

                                erpDok.F_Telefon = telefon;
                                erpDok.F_Mail = email;
                                erpDok.F_REGON = string.Empty;
                                erpDok.F_Faks = string.Empty;
                                erpDok.F_Zrodlo = "0";
                                erpDok.F_KluczObcy = "0";
                                erpDok.F_Modyfikacja = string.Empty;
                                erpDok.F_Dodanie = string.Empty;
                                erpDok.Dok_Dokument = "Faktura";

                                // All three addresses (types "1", "2" and "3") copy the same
                                // street, postal code and city from the deal; only the shipping
                                // one may carry a different name.
                                DodajAdresPodstawowy(erpDok, jeden, erpDok.F_Nazwa, isPrivateCustomer);
                                DodajAdresKlienta(erpDok, jeden, erpDok.F_Nazwa, isPrivateCustomer);
                                // DeliveryClientName names the shipping address when set;
                                // otherwise it repeats the customer name.
                                var shippingAddressName = !string.IsNullOrWhiteSpace(jeden.DeliveryClientName)
                                    ? jeden.DeliveryClientName
                                    : erpDok.F_Nazwa;
                                DodajAdresDostawy(erpDok, jeden, shippingAddressName, isPrivateCustomer);

                                DodajLinieZamowienia(erpDok, jeden.Lines);

                                // Added only after every step above succeeded, so a deal that
                                // throws midway leaves no partial document in the output.
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);

                            }
                            catch (Exception e)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr: {jeden.ID}. Szczegóły: {e.Message}",
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error,
                                });
                            }
                        }
                    }
                }
                else
                {
                    // Reached with no deals. Only a run where no request succeeded is treated as
                    // failure; an empty but successful download falls through to return true.
                    if (!pobrano)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd przy pobieraniu zamówień. Opis ",
                            Type = EventType.Download,
                            ShopId = Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }


            }
            catch (Exception ex)
            {
                // Catches failures outside the per-deal loop, such as building the connection or
                // fetching the deal list, and reports the whole run as failed.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message,
                    Type = EventType.Error,
                    ShopId = Wejscie.IdUstawienia
                });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a company address record from a company id. It returns null for a blank or "0" id
        /// or a failed lookup, and costs up to three REST calls: company, requisites, addresses.
        /// </summary>
        private adres PobierzPodmiotFirmy(Shops.Bitrix connect, string companyId)
        {
            if (string.IsNullOrWhiteSpace(companyId) || companyId.Trim() == "0")
            {
                return null;
            }

            var companyResponse = connect.DoRequest<BitrixCompanyResponse>(
                $"crm.company.get.json?id={companyId}", SendHelperREST.TypeREST.GET, null);
            if (companyResponse == null || companyResponse.Result == null)
            {
                return null;
            }

            // Phone and email take the first non-blank value of any type, unlike Pobierz, which
            // only takes WORK values. Kraj is fixed to PL.
            adres podmiot = new adres
            {
                Company = true,
                Nazwa = companyResponse.Result.Title ?? string.Empty,
                NIP = companyResponse.Result.CleanNip ?? string.Empty,
                Kraj = "PL",
                Telefon = companyResponse.Result.Phone?.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Value))?.Value ?? string.Empty,
                Mail = companyResponse.Result.Email?.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Value))?.Value ?? string.Empty
            };

            // Lists only the IDs of requisites attached to the company, filtered by entity type 4
            // and this company id, to use as keys for the address query.
            var requisiteResponse = connect.DoRequest<BitrixRequisiteListResponse>(
                "crm.requisite.list.json",
                SendHelperREST.TypeREST.POST,
                new Dictionary<string, object>
                {
                    {
                        "filter", new Dictionary<string, object>
                        {
                            { "ENTITY_TYPE_ID", 4 },
                            { "ENTITY_ID", companyId }
                        }
                    },
                    { "select", new[] { "ID" } }
                });

            var requisiteIds = requisiteResponse?.Result?
                .Select(a => a.Id)
                .Where(a => !string.IsNullOrWhiteSpace(a))
                .ToList();

            // Without requisites the record keeps empty address fields. With several, the
            // @ENTITY_ID filter receives the whole id list and the first returned address is used.
            if (requisiteIds != null && requisiteIds.Count > 0)
            {
                var addressesResponse = connect.DoRequest<BitrixAddressListResponse>(
                    "crm.address.list.json",
                    SendHelperREST.TypeREST.POST,
                    new Dictionary<string, object>
                    {
                        {
                            "filter", new Dictionary<string, object>
                            {
                                { "ENTITY_TYPE_ID", 8 },
                                { "@ENTITY_ID", requisiteIds },
                                { "TYPE_ID", ActualAddressTypeId }
                            }
                        }
                    });

                var bitrixAddress = addressesResponse?.Result?.FirstOrDefault();
                if (bitrixAddress != null)
                {
                    podmiot.Ulica = bitrixAddress.Address1 ?? string.Empty;
                    podmiot.Lokal = bitrixAddress.Address2 ?? string.Empty;
                    podmiot.Miasto = bitrixAddress.City ?? string.Empty;
                    podmiot.Kod = bitrixAddress.PostalCode ?? string.Empty;
                }
            }

            return podmiot;
        }

        private void DodajPlatnosc(dok erpDok, Shops.Response.Bitrix.OrderId.Result x)
        {
            erpDok.PlatnoscTekst = "BOL";
        }

        private void DodajAdresPodstawowy(dok erpDok, Result x, string nazwa, bool isPrivateCustomer)
        {
            // Typ "1" record. Company stays true even for private customers, who get first and
            // last name filled instead of empty strings; NIP is always empty here.
            adres adPodstawowy = new adres()
            {
                Typ = "1",
                Kraj = "PL",
                Nazwa = nazwa,
                Id = erpDok.Id,
                Company = true,
                Dokument = erpDok.Numer,
                Ulica = !string.IsNullOrEmpty(x.Street) ? x.Street : string.Empty,
                Kod = !string.IsNullOrEmpty(x.PostalCode) ? x.PostalCode : string.Empty,
                Miasto = !string.IsNullOrEmpty(x.City) ? x.City : string.Empty,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = isPrivateCustomer ? x.PrivateFirstName : string.Empty,
                Nazwisko = isPrivateCustomer ? x.PrivateLastName : string.Empty,
                Wojewodztwo = string.Empty,
                DeliveryPoint = string.Empty,
                Telefon = string.Empty
            };
            erpDok.Adresy.Add(adPodstawowy);
        }

        private void DodajAdresKlienta(dok erpDok, Result x, string nazwa, bool isPrivateCustomer)
        {
            // Typ "2" record, built field for field like the Typ "1" one from the same deal data.
            adres adKlienta = new adres()
            {
                Typ = "2",
                Kraj = "PL",
                Nazwa = nazwa,
                Id = erpDok.Id,
                Company = true,
                Dokument = erpDok.Numer,
                Ulica = !string.IsNullOrEmpty(x.Street) ? x.Street : string.Empty,
                Kod = !string.IsNullOrEmpty(x.PostalCode) ? x.PostalCode : string.Empty,
                Miasto = !string.IsNullOrEmpty(x.City) ? x.City : string.Empty,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = isPrivateCustomer ? x.PrivateFirstName : string.Empty,
                Nazwisko = isPrivateCustomer ? x.PrivateLastName : string.Empty,
                Wojewodztwo = string.Empty,
                DeliveryPoint = string.Empty,
                Telefon = string.Empty
            };
            erpDok.Adresy.Add(adKlienta);
        }

        private void DodajAdresDostawy(dok erpDok, Result x, string nazwa, bool isPrivateCustomer)
        {
            // Typ "3" record; its name comes from the caller, which prefers DeliveryClientName.
            adres adWysylki = new adres()
            {
                Typ = "3",
                Kraj = "PL",
                Nazwa = nazwa,
                Id = erpDok.Id,
                Company = true,
                Dokument = erpDok.Numer,
                Ulica = !string.IsNullOrEmpty(x.Street) ? x.Street : string.Empty,
                Kod = !string.IsNullOrEmpty(x.PostalCode) ? x.PostalCode : string.Empty,
                Miasto = !string.IsNullOrEmpty(x.City) ? x.City : string.Empty,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = isPrivateCustomer ? x.PrivateFirstName : string.Empty,
                Nazwisko = isPrivateCustomer ? x.PrivateLastName : string.Empty,
                Wojewodztwo = string.Empty,
                DeliveryPoint = string.Empty,
                Telefon = string.Empty
            };
            erpDok.Adresy.Add(adWysylki);
        }

        /// <summary>
        /// Lines are numbered from 1 in input order. A null quantity counts as 1 both as divisor
        /// and as Ilosc.
        /// </summary>
        private void DodajLinieZamowienia(dok erpDok, List<OrderItem> orderProducts)
        {
            int i = 0;

            foreach (var juz in orderProducts)
            {
                string sku = juz.subiektSymbol;
                string units = "szt.";
                decimal vat = juz.vatRate;
                decimal price = juz.priceNetto;
                decimal price_gros = juz.priceBrutto;
                // Rate is kept in two forms: a vatRate of 23 gives VatS "23%" and VatW 0.23.
                string vatString = $"{vat}%";

                // For priceNetto 100, priceBrutto 123 and quantity 3, CenaNetto is 33.333…
                // unrounded and CenaBrutto is 41.00, rounded to two places.
                dok_line line = new dok_line
                {
                    Id = ++i,
                    Dokument = erpDok.Id,
                    Produkt = 0,
                    Symbol = sku,
                    Nazwa = juz.name,
                    CenaNetto = price / (decimal)(juz.quantity ?? 1),
                    CenaBrutto = Math.Round(price_gros / (decimal)(juz.quantity ?? 1), 2),
                    CenaZakupu = juz.priceBuy,
                    Opis = string.Empty,
                    Ilosc = juz.quantity ?? 1,

                    Vat = 0,
                    VatS = vatString,
                    VatW = vat / 100,
                    JM = 0,
                    Jms = units,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = string.Empty
                };
                // Wartosc comes from the unrounded net price, so the example above gives 99.999…
                // rather than exactly 100; it is not derived from CenaBrutto.
                line.Wartosc = line.CenaNetto * line.Ilosc;
                if (!string.IsNullOrEmpty(juz.myDescription))
                {
                    // Opis starts empty, so the description is stored with an "Opis: " prefix.
                    line.Opis += $"Opis: {juz.myDescription }";
                }

                if (line.CzyUsluga && string.IsNullOrEmpty(line.Symbol))
                {
                    line.Symbol = "Usługa";
                }

                erpDok.Linie.Add(line);
            }
        }

        private void DodajKosztyWysylki(dok erpDok, Shops.Response.Bitrix.Order.List.Orders x, int lineNumber)
        {

        }

        /// <summary>
        /// Logs a Test event for this shop and returns false, the same as SetInvoice, SetPZ and
        /// SetReceipt below.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Test,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetInvoice(Documents.InputInvoice input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Test,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetPZ(Documents.InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Test,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetReceipt(Documents.InputReceipt input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Test,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }
    }

}
