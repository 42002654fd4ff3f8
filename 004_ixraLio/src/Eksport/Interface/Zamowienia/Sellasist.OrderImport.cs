/*
 * Converts Sellasist marketplace orders into ERP documents (dok) and collects them in
 * Wyjscie.ListaZam. Pobierz downloads orders, then handles each one in turn. It waits until the
 * order is settled, checks it against the ERP through Check, and builds the document. The helpers
 * must run in a fixed order. WypelnijNaglowekDokumentu sets erpDok.Id, which the address builders
 * copy. WypelnijDaneFaktury sets F_NIP, which the billing addresses read. Failures are written to
 * evLog as Error or Info entries rather than thrown, so one bad order does not stop the others.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.OrderID;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal partial class Sellasist : IZamowienia
    {
        public bool Pobierz()
        {
            var result = true;
            // A fresh list is created on every call, so documents from an earlier run are never
            // carried over; each call starts its list with Webserwis set to "Sellasist".
            Wyjscie.ListaZam = new bralaVik.web.zamowienia() { Webserwis = "Sellasist" };
            var klient = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            // The authorization parameters are set from Login before ForceAuthorizationIfNecessary
            // is called with Url and IdUstawienia; the two calls keep this order.
            klient.SetAuthorizationParams(Wejscie.Login);
            klient.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            int? oneOrderId = null;
            var oneOrderIdOn = false;
            // Single-order mode is used only when the OneOrder flag is set and OneOrderID is above
            // zero. Otherwise oneOrderId stays null and oneOrderIdOn stays false, so
            // DownloadOrders gets the normal status and date filter.
            if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
            {
                oneOrderId = Wejscie.Zam.OneOrderID;
                oneOrderIdOn = true;
            }

            List<Interface.Zamowienia.Response.Sellasist.OrderID.Order> zamowienia = new List<Interface.Zamowienia.Response.Sellasist.OrderID.Order>();

            // A non-empty OneOrderIDs list takes precedence over everything else. It makes one
            // DownloadOrders call per id with the single-order flag true, and the results are
            // concatenated. Status, Data and ZamowieniaZPrzed are passed unchanged to every call.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach(var item in Wejscie.Zam.OneOrderIDs)
                {
                    zamowienia.AddRange(DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, item, true));
                }
            } else
            {
                zamowienia = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, oneOrderId, oneOrderIdOn);
            }

            foreach (var Order in zamowienia)
            {
                DateTime orderDate;
                // If the date cannot be parsed, orderDate stays DateTime.MinValue, so orderAge is
                // huge and positive and the order is processed at once without waiting.
                DateTime.TryParse(Order.date, out orderDate);
                var orderAge = DateTime.Now - orderDate;
                // A negative age means the order date is later than the server clock. Only a lead
                // of more than 10 seconds counts as far ahead; such orders are logged as Info and
                // processed without any wait.
                var farAhead = orderAge.TotalSeconds < -10;
                if (farAhead)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Zamówienie {0}: data zamówienia wyprzedza zegar serwera o {1:N0} s (rozjazd zegarów albo strefa czasowa marketplace) - pominięto oczekiwanie.",
                            Order.id, Math.Abs(orderAge.TotalSeconds)),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        SKU = Order.id.ToString(),
                        Type = EventType.Info
                    });
                } else if (orderAge.TotalSeconds <= 5)
                {
                    // Orders from 10 s in the future up to 5 s old are held until they are about 6
                    // s old. For example, an age of 2.5 s gives 3500 ms, and an age of -4 s gives
                    // 10000 ms. Since the age here is at most 5, the wait is at least 1000 ms.
                    var waitMs = (int)(Math.Max(6 - orderAge.TotalSeconds, 0) * 1000);
                    if (waitMs > 0)
                    {
                        // Thread.Sleep blocks the calling thread, so waits for several fresh
                        // orders add up one after another.
                        Thread.Sleep(waitMs);
                        // The age is measured again after sleeping, so the check below normally
                        // sees more than 5 seconds.
                        orderAge = DateTime.Now - orderDate;
                    }
                }
                // Far-ahead orders skip the age test. All others go on only when they are older
                // than 5 seconds.
                if (farAhead || orderAge.TotalSeconds > 5)
                {
                    // Check receives the order id both as text and as a number, together with
                    // CheckERPNumber and OrderPrefix. Its Id is later stored in KluczObcy.
                    ItIsOrder it = Check(Order.id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, Order.id);
                    // An order already found in the ERP (it.Id != 0) is imported again whenever
                    // Data is neither empty nor "0". In that case its ERP id is carried into
                    // KluczObcy through WypelnijNaglowekDokumentu.
                    if ((it.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0")))
                    {
                        // Any exception while building the document is logged as an Error with the
                        // order id. Because the document is added to the list only as the last
                        // step, a failed order is left out entirely and the loop moves on.
                        try
                        {
                            // Orders without cart lines are skipped without any log entry.
                            if (Order.carts != null && Order.carts.Count() > 0)
                            {
                                dok erpDok = new dok();

                                // Payment history is copied only when OrderPaymentsHistory is
                                // enabled. Total and After take the amount, or 0 when it is
                                // missing, and Before is always 0.
                                if (Wejscie.Zam.OrderPaymentsHistory && Order.payments != null && Order.payments.Count() > 0)
                                {
                                    foreach(Payment1 item in Order.payments)
                                    {
                                        // An unparsable payment date leaves date as
                                        // DateTime.MinValue.
                                        DateTime.TryParse(item.date, out var date);

                                        // ID is payment_data when that is present, otherwise the
                                        // payment date text. External is true only when
                                        // payment_data is present.
                                        erpDok.Payments.Add(new dok.Payment
                                        {
                                            ID = !string.IsNullOrWhiteSpace(item.payment_data) ? item.payment_data : item.date.ToString(),
                                            External = !string.IsNullOrWhiteSpace(item.payment_data),
                                            Total = item.amount ?? decimal.Zero,
                                            Currency = item.currency = item.currency,
                                            Before = decimal.Zero,
                                            After = item.amount ?? decimal.Zero,
                                            Date = date,
                                            Comment = string.Empty,
                                            OrderID = item.payment_id
                                        });
                                    }

                                    var separator = ",";
                                    // The comma separator applies only when the order has two or
                                    // more payments. Note that the count covers all payments, not
                                    // just those with payment_data.
                                    if (Order.payments.Count() == 1)
                                    {
                                        separator = string.Empty;
                                    }

                                    var transakcje = new List<string>();
                                    foreach (Payment1 platnosc in Order.payments.Where(a => !string.IsNullOrEmpty(a.payment_data)))
                                    {
                                        // Every non-empty payment_data is collected and joined
                                        // with the separator, e.g. "abc,def".
                                        transakcje.Add(platnosc.payment_data);
                                    }
                                    // If no payment carries payment_data, PlatnoscTransakcja is
                                    // left unset.
                                    if (transakcje.Count > 0)
                                    {
                                        erpDok.PlatnoscTransakcja = string.Join(separator, transakcje);
                                    }
                                }

                                // Each custom field becomes a dok.Fields entry, with the field id
                                // as text in SKU and the raw value in ValueField.
                                if (Order.additional_fields != null && Order.additional_fields.Length > 0)
                                {
                                    try
                                    {
                                        foreach (AdditionalField field in Order.additional_fields)
                                        {
                                            erpDok.AdditionalFields.Add(new dok.Fields
                                            {
                                                SKU = field.field_id.ToString(),
                                                ValueField = field.field_value
                                            });
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        evLog.Add(new EventLogHelper
                                        {
                                            ErrMsg = "Błąd podczas pól własnych zamówienia nr. " + Order.id + ". Szczegóły: " + ex.Message,
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            SKU = Order.id.ToString(),
                                            Type = EventType.Error
                                        });
                                    }
                                }

                                // The header must come first because it sets erpDok.Id, which
                                // every address copies into Id and Dokument. WypelnijDaneFaktury
                                // must run before the two billing-address builders, which read
                                // erpDok.F_NIP. it.Id is the ERP id from Check and ends up in
                                // KluczObcy.
                                WypelnijNaglowekDokumentu(erpDok, Order, it.Id);
                                WypelnijDaneFaktury(erpDok, Order);

                                // Addresses are appended as type 1, then type 2, then type 3. The
                                // type 3 delivery address may be omitted.
                                DodajAdresPodstawowy(erpDok, Order);
                                DodajAdresKlienta(erpDok, Order);
                                DodajAdresDostawy(erpDok, Order);

                                // The shipment total, or 0 when it is missing, goes to
                                // DodajLinieZamowienia, and the int it returns is handed on to
                                // DodajKosztyWysylki.
                                int ID_DK = DodajLinieZamowienia(erpDok, Order.carts, Order.shipment?.total ?? decimal.Zero);

                                DodajKosztyWysylki(erpDok, Order, ID_DK);

                                // The document is added only after every step above has succeeded.
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                            }
                        }
                        catch (Exception ex)
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Błąd podczas kompletowania danych zamówienia nr. " + Order.id + ". Szczegóły: " + ex.Message,
                                ShopId = Wejscie.IdUstawienia,
                                SKU = Order.id.ToString(),
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }
            }
            // result is never changed, so the method returns true; per-order problems appear only
            // in evLog.
            return result;
        }
        /// <summary>
        /// Builds the type 3 delivery address from shipment_address. A name, surname, home number
        /// or flat number equal to "-" is treated as empty.
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, Response.Sellasist.OrderID.Order order)
        {
            var deliveryFirstName = !string.IsNullOrEmpty(order.shipment_address.name) && order.shipment_address.name != "-" ? order.shipment_address.name : string.Empty;
            var deliveryLastName = !string.IsNullOrEmpty(order.shipment_address.surname) && order.shipment_address.surname != "-" ? order.shipment_address.surname : string.Empty;
            var deliveryCompany = !string.IsNullOrEmpty(order.shipment_address.company_name) ? order.shipment_address.company_name : string.Empty;
            var deliveryStreet = !string.IsNullOrEmpty(order.shipment_address.street) ? order.shipment_address.street : string.Empty;

            // With no company name, "name surname" is used in its place, but only when both parts
            // are present.
            if (string.IsNullOrWhiteSpace(deliveryCompany) && !string.IsNullOrWhiteSpace(deliveryFirstName) && !string.IsNullOrWhiteSpace(deliveryLastName))
            {
                deliveryCompany = string.Format("{0} {1}", deliveryFirstName, deliveryLastName);
            }

            // The delivery address is added only when a company-or-name value, street, postcode
            // and city are all present. For example, name "A" with surname "-" and no company
            // gives an empty name, so no type 3 address is added. When the name fallback was used,
            // Company is still true, because it tests deliveryCompany after the fallback.
            if (!string.IsNullOrEmpty(deliveryCompany) && !string.IsNullOrEmpty(deliveryStreet) && !string.IsNullOrEmpty(order.shipment_address.postcode) && !string.IsNullOrEmpty(order.shipment_address.city))
            {
                // NIP is always empty for the delivery address. Nazwa is always deliveryCompany
                // here, since the condition above requires it.
                adres erpAdres = new adres
                {
                    Typ = "3",
                    Kraj = order.shipment_address.country.code,
                    Nazwa = !string.IsNullOrWhiteSpace(deliveryCompany) ? deliveryCompany : string.Format("{0} {1}", deliveryFirstName, deliveryLastName),
                    Id = erpDok.Id,
                    Company = !string.IsNullOrWhiteSpace(deliveryCompany),
                    Dokument = erpDok.Id.ToString(),
                    Ulica = deliveryStreet,
                    Kod = !string.IsNullOrEmpty(order.shipment_address.postcode) ? order.shipment_address.postcode : string.Empty,
                    Miasto = !string.IsNullOrEmpty(order.shipment_address.city) ? order.shipment_address.city : string.Empty,
                    NIP = string.Empty,
                    Telefon = !string.IsNullOrEmpty(order.shipment_address.phone) ? order.shipment_address.phone : string.Empty,
                    Numer = !string.IsNullOrEmpty(order.shipment_address.home_number) && order.shipment_address.home_number != "-" ? order.shipment_address.home_number : string.Empty,
                    Lokal = !string.IsNullOrEmpty(order.shipment_address.flat_number) && order.shipment_address.flat_number != "-" ? order.shipment_address.flat_number : string.Empty,
                    Imie = deliveryFirstName,
                    Nazwisko = deliveryLastName,
                    Wojewodztwo = !string.IsNullOrEmpty(order.shipment_address.state) ? order.shipment_address.state : string.Empty
                };

                erpDok.Adresy.Add(erpAdres);
            }
        }
        /// <summary>
        /// Builds the type 2 customer address from bill_address and always adds it. Nazwa is the
        /// company name, or "name surname" with "-" parts cleared, which can leave a single name
        /// followed by a space.
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, Response.Sellasist.OrderID.Order order)
        {
            var billFirstName = !string.IsNullOrEmpty(order.bill_address.name) && order.bill_address.name != "-" ? order.bill_address.name : string.Empty;
            var billLastName = !string.IsNullOrEmpty(order.bill_address.surname) && order.bill_address.surname != "-" ? order.bill_address.surname : string.Empty;
            var billCompany = !string.IsNullOrEmpty(order.bill_address.company_name) ? order.bill_address.company_name : string.Empty;
            var billStreet = !string.IsNullOrEmpty(order.bill_address.street) ? order.bill_address.street : string.Empty;
            adres erpAdres = new adres
            {
                Typ = "2",
                Kraj = order.bill_address.country.code,
                Nazwa = !string.IsNullOrWhiteSpace(billCompany) ? billCompany : string.Format("{0} {1}", billFirstName, billLastName),
                Id = erpDok.Id,
                Company = !string.IsNullOrWhiteSpace(billCompany),
                Dokument = erpDok.Id.ToString(),
                Ulica = billStreet,
                Kod = !string.IsNullOrEmpty(order.bill_address.postcode) ? order.bill_address.postcode : string.Empty,
                Miasto = !string.IsNullOrEmpty(order.bill_address.city) ? order.bill_address.city : string.Empty,
                NIP = erpDok.F_NIP,
                Numer = !string.IsNullOrEmpty(order.bill_address.home_number) && order.bill_address.home_number != "-" ? order.bill_address.home_number : string.Empty,
                Lokal = !string.IsNullOrEmpty(order.bill_address.flat_number) && order.bill_address.flat_number != "-" ? order.bill_address.flat_number : string.Empty,
                Imie = billFirstName,
                Telefon = !string.IsNullOrEmpty(order.bill_address.phone) ? order.bill_address.phone : string.Empty,
                Nazwisko = billLastName,
                Wojewodztwo = !string.IsNullOrEmpty(order.bill_address.state) ? order.bill_address.state : string.Empty
            };

            // When CzyZamienicNIPNaPusty is set, WypelnijDaneFaktury has already emptied F_NIP.
            // This assignment clears the address NIP again regardless.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpAdres.NIP = string.Empty;
            }

            erpDok.Adresy.Add(erpAdres);
        }
        /// <summary>
        /// Builds the type 1 base address from the same bill_address rules as the customer address.
        /// Unlike that address it has no phone and no clearing step of its own; its NIP depends on
        /// F_NIP, which WypelnijDaneFaktury empties under the same option.
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok, Response.Sellasist.OrderID.Order order)
        {
            var billFirstName = !string.IsNullOrEmpty(order.bill_address.name) && order.bill_address.name != "-" ? order.bill_address.name : string.Empty;
            var billLastName = !string.IsNullOrEmpty(order.bill_address.surname) && order.bill_address.surname != "-" ? order.bill_address.surname : string.Empty;
            var billCompany = !string.IsNullOrEmpty(order.bill_address.company_name) ? order.bill_address.company_name : string.Empty;
            var billStreet = !string.IsNullOrEmpty(order.bill_address.street) ? order.bill_address.street : string.Empty;
            adres erpAdres = new adres
            {
                Typ = "1",
                Kraj = order.bill_address.country.code,
                Nazwa = !string.IsNullOrWhiteSpace(billCompany) ? billCompany : string.Format("{0} {1}", billFirstName, billLastName),
                Id = erpDok.Id,
                Company = !string.IsNullOrWhiteSpace(billCompany),
                Dokument = erpDok.Id.ToString(),
                Ulica = billStreet,
                Kod = !string.IsNullOrEmpty(order.bill_address.postcode) ? order.bill_address.postcode : string.Empty,
                Miasto = !string.IsNullOrEmpty(order.bill_address.city) ? order.bill_address.city : string.Empty,
                NIP = erpDok.F_NIP,
                Numer = !string.IsNullOrEmpty(order.bill_address.home_number) && order.bill_address.home_number != "-" ? order.bill_address.home_number : string.Empty,
                Lokal = !string.IsNullOrEmpty(order.bill_address.flat_number) && order.bill_address.flat_number != "-" ? order.bill_address.flat_number : string.Empty,
                Imie = billFirstName,
                Nazwisko = billLastName,
                Wojewodztwo = !string.IsNullOrEmpty(order.bill_address.state) ? order.bill_address.state : string.Empty
            };

            erpDok.Adresy.Add(erpAdres);
        }
        /// <summary>
        /// Fills the invoice (F_) fields and the user name. Unlike the address builders, F_Nazwa
        /// joins name and surname without filtering "-", so a "-" value appears as written.
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, Response.Sellasist.OrderID.Order order)
        {
            if (!string.IsNullOrEmpty(order.bill_address.company_name))
            {
                erpDok.F_Nazwa = order.bill_address.company_name;
            }
            else
            {
                erpDok.F_Nazwa = string.Format("{0} {1}", order.bill_address.name, order.bill_address.surname);
            }
            // With CzyZamienicNIPNaPusty set, the tax number is dropped even when
            // bill_address.company_nip is present.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpDok.F_NIP = string.Empty;
            }
            else
            {
                erpDok.F_NIP = !string.IsNullOrEmpty(order.bill_address.company_nip) ? order.bill_address.company_nip : string.Empty;
            }
            // Phones equal to "---" are treated as missing. The shipment phone is checked second,
            // so it wins when both phones are usable.
            if (!string.IsNullOrEmpty(order.bill_address.phone) && order.bill_address.phone != "---") { 
                erpDok.F_Telefon = order.bill_address.phone;
            }
            if (!string.IsNullOrEmpty(order.shipment_address.phone) && order.shipment_address.phone != "---")
            {
                erpDok.F_Telefon = order.shipment_address.phone;
            }
            erpDok.F_Mail = !string.IsNullOrEmpty(order.email) ? order.email : string.Empty;
            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;
            // The user name is taken as a pair from billing first, then from shipment; if neither
            // has both parts (non-empty and not "-"), Uzytkownik is left unchanged.
            if (!string.IsNullOrEmpty(order.bill_address.name) && order.bill_address.name != "-" && !string.IsNullOrEmpty(order.bill_address.surname) && order.bill_address.surname != "-")
            {
                erpDok.Uzytkownik.Imie = order.bill_address.name;
                erpDok.Uzytkownik.Nazwisko = order.bill_address.surname;
            }
            else
            {
                if (!string.IsNullOrEmpty(order.shipment_address.name) && order.shipment_address.name != "-" && !string.IsNullOrEmpty(order.shipment_address.surname) && order.shipment_address.surname != "-")
                {
                    erpDok.Uzytkownik.Imie = order.shipment_address.name;
                    erpDok.Uzytkownik.Nazwisko = order.shipment_address.surname;
                }
            }
        }
        /// <summary>
        /// Fills the header fields of the document. subiektOrderId is the ERP id from Check and
        /// goes to KluczObcy as text, for example "0" for an order not yet in the ERP.
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, Response.Sellasist.OrderID.Order order, int subiektOrderId)
        {
            String Numer = order.id.ToString();
            bool allowedSource = false;
            // With AlwaysOrderId set and no SelectedOrderSource, every source is allowed.
            if (Wejscie.Zam.AlwaysOrderId && string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                allowedSource = true;
            }
            else if (Wejscie.Zam.AlwaysOrderId && !string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                // SelectedOrderSource is a comma-separated list compared after trimming and
                // lower-casing, so the list "allegro, ebay" matches the source "Allegro".
                var values = Wejscie.Zam.SelectedOrderSource.Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i].Trim().ToLower() == order.source.Trim().ToLower())
                    {
                        allowedSource = true;
                        break;
                    }
                }
            }
            var NumerKlienta = string.Empty;
            var Platnosc = string.Empty;
            External_Data external_data = null;
            // external_data is raw JSON, and the text "[]" is treated as no data. A
            // deserialization error is logged with its stack trace, external_data stays null, and
            // the header is still filled.
            if (order.external_data != null && order.external_data.ToString() != "[]")
            {
                try
                {
                    external_data = JsonConvert.DeserializeObject<External_Data>(order.external_data.ToString());
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd przy serializacji external_data. Opis: " + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        SKU = order.id.ToString(),
                        StackTrace = ex.StackTrace,
                        Type = EventType.Error
                    });
                }
            }
            // Without external_data, Numer stays the order id and NumerKlienta stays empty.
            if (external_data != null)
            {
                // For an allowed source, or when there is no external id, Numer is the order id.
                // NumerKlienta is then the external id when it is non-blank and not "0", otherwise
                // the order id.
                if (allowedSource || string.IsNullOrWhiteSpace(external_data.external_id))
                {
                    Numer = order.id.ToString();
                    if (!string.IsNullOrWhiteSpace(external_data.external_id) && external_data.external_id != "0")
                    {
                        NumerKlienta = external_data.external_id;
                    }
                    else
                    {
                        NumerKlienta = order.id.ToString();
                    }

                }
                else
                {
                    // Otherwise both parts are joined with a slash, so an external id "X1" and
                    // account "shopA" give the number "X1/shopA".
                    Numer = external_data.external_id + "/" + external_data.external_account;
                    NumerKlienta = external_data.external_id;
                }

                erpDok.Allegro_nick = !string.IsNullOrEmpty(external_data.external_login) ? external_data.external_login : string.Empty;
                Platnosc = !string.IsNullOrEmpty(external_data.external_payment_name) ? external_data.external_payment_name : string.Empty;
            }

            // If parsing fails, the date stays DateTime.MinValue. Data is the short date in the
            // current culture, while DataRz keeps the original text.
            DateTime.TryParse(order.date, out DateTime deliveryDate);

            erpDok.Id = order.id;
            erpDok.NumerFaktury = !string.IsNullOrEmpty(order.document_number) ? order.document_number : string.Empty;
            erpDok.KodKreskowy = string.Format("BLO_{0}", order.id);
            erpDok.Licznik = "0";
            erpDok.Numer = Numer;
            erpDok.NumerReplace = NumerKlienta;
            erpDok.Suffix = order.source;
            erpDok.Referencja = "0";
            erpDok.Data = deliveryDate.ToShortDateString();
            erpDok.DataRz = order.date;
            erpDok.F_Id = erpDok.User = erpDok.Klient = 0;
            erpDok.Platnosc = 0;

            // The payment text comes from the first available of these sources. With history on,
            // it is the first payment's name; otherwise payment.name, then the external payment
            // name. If none is present, PlatnoscTekst is not set.
            if (Wejscie.Zam.OrderPaymentsHistory && order.payments != null && order.payments.Length > 0 && !string.IsNullOrWhiteSpace(order.payments[0].name))
            {
                erpDok.PlatnoscTekst = order.payments[0].name;
            } else
            {
                if (!string.IsNullOrWhiteSpace(order.payment.name))
                {
                    erpDok.PlatnoscTekst = order.payment.name;
                }
                else if (!string.IsNullOrWhiteSpace(Platnosc))
                {
                    erpDok.PlatnoscTekst = Platnosc;
                }
            }

            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            erpDok.Suma = order.total;
            // A missing status id becomes 0.
            erpDok.Status = order.status.id.GetValueOrDefault();
            erpDok.Widok = 1;
            erpDok.KluczObcy = subiektOrderId.ToString();
            // The currency defaults to "PLN" when the payment currency is empty.
            erpDok.Waluta = !string.IsNullOrEmpty(order.payment.currency) ? order.payment.currency : "PLN";
            erpDok.Uwaga = !string.IsNullOrEmpty(order.comment) ? order.comment : string.Empty;
            erpDok.UwagaHandlowiec = string.Empty;
            erpDok.Dok_NumerPrzesylki = !string.IsNullOrEmpty(order.tracking_number) ? order.tracking_number : string.Empty;
            // Only an invoice value of exactly "1" gives "faktura"; any other value, including
            // null, gives "paragon".
            erpDok.Dok_Dokument = order.invoice == "1" ? "faktura" : "paragon";
            erpDok.Dok_Zaplacono = order.payment?.paid ?? decimal.Zero;
            // For cash on delivery (cod == 1), the amount to collect is the whole order total.
            // Otherwise Dok_KwotaPobrania is left unset.
            if (order.payment.cod.HasValue)
            {
                if (order.payment.cod.Value == 1)
                {
                    erpDok.Dok_KwotaPobrania = erpDok.Suma;
                }
            }

            // The checks are case-insensitive and run in order. MelleRa lockers come first, then
            // Allegro boxes excluding "allegro one punkt", then Allegro One points, then any other
            // point with a code. The first two store shipment.pickup_code, and the others store
            // pickup_point.code.
            if (!string.IsNullOrEmpty(order.pickup_point.type) && !string.IsNullOrEmpty(order.pickup_point.code) && order.pickup_point.type.ToLower().Contains("mellera"))
            {
                erpDok.Dok_Paczkomat = order.shipment.pickup_code;
            }
            else if (!string.IsNullOrEmpty(order.pickup_point.type) && !string.IsNullOrEmpty(order.pickup_point.code) && order.pickup_point.type.ToLower().Contains("allegro") && !order.pickup_point.type.ToLower().Contains("allegro one punkt"))
            {
                erpDok.Dok_AllegroOneBox = order.shipment.pickup_code;
            }
            else if (!string.IsNullOrEmpty(order.pickup_point.type) && !string.IsNullOrEmpty(order.pickup_point.code) && order.pickup_point.type.ToLower().Contains("allegro one punkt"))
            {
                erpDok.Dok_AllegroOnePunkt = order.pickup_point.code;
            }
            else if (!string.IsNullOrEmpty(order.pickup_point.code))
            {
                erpDok.Dok_PunktOdbioru = order.pickup_point.code;
            }

            // The delivery text comes from the first available of these sources. It is the
            // external shipment name first, then shipment.name, then the pickup type in lower
            // case.
            erpDok.KGO = string.Empty;
            if (external_data != null && !string.IsNullOrEmpty(external_data.external_shipment_name))
            {
                erpDok.Dok_DostawaTekst = external_data.external_shipment_name;
            } else if (!string.IsNullOrEmpty(order.shipment.name))
            {
                erpDok.Dok_DostawaTekst = order.shipment.name;
            } else if (!string.IsNullOrEmpty(order.pickup_point.type))
            {
                erpDok.Dok_DostawaTekst = order.pickup_point.type.ToLower();
            }

            // NumerTransakcji is set only for a real external id, meaning not blank and not "0".
            if (external_data != null && !string.IsNullOrEmpty(external_data.external_id) && external_data.external_id != "0")
            {
                erpDok.NumerTransakcji = external_data.external_id;
            }

            // With OrderSourceId set and an external account present, the source becomes, for
            // example, "allegro_shopA". Otherwise it is the plain source, or "personal" when the
            // source is empty.
            if (Wejscie.Zam.OrderSourceId && external_data != null && !string.IsNullOrEmpty(external_data.external_account))
            {
                erpDok.ZrodloDokumentu = string.Format("{0}_{1}", order.source, external_data.external_account);
            } else
            {
                erpDok.ZrodloDokumentu = !string.IsNullOrEmpty(order.source) ? order.source : "personal";
            }
            // When the shipment total is null, KosztyDostawy keeps whatever value dok already
            // holds.
            if (order.shipment.total != null)
            {
                erpDok.KosztyDostawy = order.shipment.total ?? decimal.Zero;
            }
            // "Tak" or "Nie" follows the same cod == 1 test used for Dok_KwotaPobrania.
            erpDok.CzyDostawaPobranie = order.payment.cod.HasValue && order.payment.cod.Value == 1 ? "Tak" : "Nie";

            // For cash on delivery, the carrier name is appended to the payment text, e.g.
            // "Pobranie - MelleRa". The pickup type is preferred over the shipment name.
            if (Wejscie.Zam.OrderAddShipnameToPaymentIfIsCOD)
            {
                // This runs after PlatnoscTekst has been chosen above, so the suffix is added to
                // whichever payment text won.
                if (order.payment.cod.HasValue)
                {
                    if (order.payment.cod.Value == 1)
                    {
                        if (!string.IsNullOrEmpty(order.pickup_point.type))
                        {
                            erpDok.PlatnoscTekst += string.Format(" - {0}", order.pickup_point.type);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(order.shipment.name))
                            {
                                erpDok.PlatnoscTekst += string.Format(" - {0}", order.shipment.name);
                            }
                        }
                    }
                }
            }
        }
    }
}
