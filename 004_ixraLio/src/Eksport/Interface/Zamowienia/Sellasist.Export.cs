/*
 * Sends one ERP document (`dok`) to Sellasist as an order through its REST client, either creating
 * a new order or updating the order whose id is stored in `dok.KluczObcy`. The client is
 * authorized first, then the order custom fields, statuses, payment methods and shipment methods
 * are loaded into the shared `xSellasistFields`, `Statuses`, `xPayments` and `xShippings`
 * collections when these are empty, so later calls reuse them. Field ids found or created by name
 * drive the additional values attached to the order. The create path resolves a product id per
 * line and POSTs the order, while the update path reconciles the existing order lines and then
 * PUTs the order. Success writes the Sellasist order id back into `dok.KluczObcy`; failures are
 * added to `evLog` and give false.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Sellasist.Status.Response;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.NewOrder;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Sellasist_GetStatus = ixraLio.Eksport.Interface.Status.Sellasist;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Payments;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    partial class Sellasist : IZamowienia
    {
        /// <summary>
        /// Returns true only when Sellasist answers with an order id greater than zero. Every other
        /// outcome returns false after one or more `evLog` entries: a lookup, product or request
        /// failure, an unsupported action, or an exception.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            // Every path inside the try block returns directly, so this value is only returned
            // after the catch block has set it to false.
            bool isDone = true;
            Shops.Sellasist sellasist;
            try
            {
                // A new shop client is built on every call from the connection string and pause
                // time in `Wejscie`.
                sellasist = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);

                // Authorization parameters must be set from the login before authorization is
                // forced, and authorization must happen before any `DoRequest` call below.
                sellasist.SetAuthorizationParams(Wejscie.Login);

                sellasist.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                
                // The order custom-field list is fetched only when the shared cache is empty, so
                // later exports reuse the ids of fields found or listed earlier.
                if (xSellasistFields == null || xSellasistFields.Count == 0)
                {
                    // A null or empty response leaves the cache empty, so the next export asks for
                    // the field list again.
                    OrderField[]? fields = sellasist.DoRequest<OrderField[]>("orders_fields", SendHelperREST.TypeREST.GET);
                    if (fields != null && fields.Length > 0)
                    {
                        xSellasistFields.AddRange(fields);
                    }
                }

                // These hold the Sellasist ids of custom fields. An id of 0 means the field is not
                // used, and each value later goes into `additionals` only when its id is greater
                // than 0.
                int sklepId = 0;
                int vatId = 0;
                int giftCardId = 0;
                int isTest = 0;

                // In `Module2Sklep` mode four fields are resolved: shop number, VIES status, gift
                // card value and discount code. Otherwise only the ERP number field is resolved.
                if (dok.Module2Sklep)
                {
                    // A match needs both the exact field name and the type "text". When several
                    // fields match, the first one in the cached list is used.
                    var field = xSellasistFields.Where(x => x.name == "Numer w sklepie" && x.type == "text").FirstOrDefault();
                    if (field == null)
                    {
                        // When no matching field exists, `AddField` is asked to create one with
                        // the same name and type, and the id it returns is used.
                        sklepId = AddField(name: "Numer w sklepie", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        sklepId = field.id;
                    }
                    var field1 = xSellasistFields.Where(x => x.name == "Status VIES" && x.type == "text").FirstOrDefault();
                    if (field1 == null)
                    {
                        vatId = AddField(name: "Status VIES", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        vatId = field1.id;
                    }
                    var field2 = xSellasistFields.Where(x => x.name == "Klient wykorzystał kartę podarunkową o wartości" && x.type == "text").FirstOrDefault();
                    if (field2 == null)
                    {
                        giftCardId = AddField(name: "Klient wykorzystał kartę podarunkową o wartości", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        giftCardId = field2.id;
                    }
                    var field3 = xSellasistFields.Where(x => x.name == "Kod rabatowy" && x.type == "text").FirstOrDefault();
                    if (field3 == null)
                    {
                        // `isTest` holds the id of the "Kod rabatowy" field. Further down it gates
                        // sending `dok.DiscountCode`.
                        isTest = AddField(name: "Kod rabatowy", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        isTest = field3.id;
                    }
                }
                else
                {
                    // Outside `Module2Sklep` mode, `vatId`, `giftCardId` and `isTest` stay 0, so
                    // the VIES, voucher and discount values are never sent.
                    var field = xSellasistFields.Where(x => x.name == "Numer w ERP" && x.type == "text").FirstOrDefault();
                    if (field == null)
                    {
                        sklepId = AddField(name: "Numer w ERP", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        sklepId = field.id;
                    }
                }

                // The invoice phone is used for both addresses. A number that begins with "48" and
                // has no leading "+" is given one. For example, "48600111222" becomes
                // "+48600111222", while "600111222" is left as it is.
                string fakturaTelefon = dok.F_Telefon;
                if (!String.IsNullOrEmpty(dok.F_Telefon) && dok.F_Telefon.Length > 2 && dok.F_Telefon.Trim().Substring(0, 1) != "+" && dok.F_Telefon.Trim().Substring(0, 2) == "48")
                {
                    fakturaTelefon = $"+{dok.F_Telefon}";
                }

                // Statuses are loaded once through the status helper, which gets a copy of this
                // instance's connection settings. After that, a non-null `Statuses` is reused.
                if (Statuses == null)
                {
                    Sellasist_GetStatus statusHelper = new Sellasist_GetStatus()
                    {
                        Wejscie =
                        {
                            Login = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStrEmo = Wejscie.ConnStrEmo,
                            CzasPostoju = Wejscie.CzasPostoju,
                            IdUstawienia = Wejscie.IdUstawienia
                        }
                    };
                    Statuses = statusHelper.GETstatus();
                }

                // A 404 is treated as "no payment methods" and is not logged. Any other failure
                // logs the response body, but the export carries on with an empty payment list, so
                // no `payment_id` can be matched.
                if (xPayments == null || xPayments.Count == 0)
                {
                    Payment[]? payments = sellasist.DoRequest<Payment[]>("payments", SendHelperREST.TypeREST.GET); ;
                    if (sellasist.LastStatusCode == 200 && payments != null && payments.Count() > 0)
                    {
                        xPayments.AddRange(payments);
                    }
                    else if (sellasist.LastStatusCode != 404)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = String.Format("Błąd przy pobieraniu listy płatności. Opis: {0}", sellasist.LastResponseBody),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = String.Empty,
                            StackTrace = String.Empty,
                            Type = EventType.Error,
                        });
                    }
                }
                if (xShippings == null || xShippings.Count == 0)
                {
                    // The local named `payments` holds the shipment methods here. The same rules
                    // apply as for payments: 404 is silent, other failures are logged, and the
                    // export carries on.
                    Response.Sellasist.Shipping[]? payments = sellasist.DoRequest<Response.Sellasist.Shipping[]>("shipments", SendHelperREST.TypeREST.GET); ;
                    if (sellasist.LastStatusCode == 200 && payments != null && payments.Count() > 0)
                    {
                        xShippings.AddRange(payments);
                    }
                    else if (sellasist.LastStatusCode != 404)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = String.Format("Błąd przy pobieraniu listy dostaw. Opis: {0}", sellasist.LastResponseBody),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = String.Empty,
                            StackTrace = String.Empty,
                            Type = EventType.Error,
                        });
                    }
                }

                DateTime data = DateTime.Now;
                DateTime termin = DateTime.Now;
                // `data` is the order date sent to Sellasist, parsed from `dok.DataRz`.
                DateTime.TryParse(dok.DataRz, out data);
                bool getById = false;
                List<Response.Sellasist.OrderID.Order>? existedOrder = null;
                int orderId = 0;
                // `KluczObcy` carries the Sellasist order id from an earlier export. Text that is
                // empty or not numeric makes `TryParse` give 0, which selects the create path. For
                // example, "5120" gives 5120 and selects the update path.
                int.TryParse(dok.KluczObcy, out orderId);
                if (orderId > 0)
                {
                    var filtr_dataOd = "0";
                    var filtr_dataDo = "0";
                    int? filtr_id = orderId;
                    // Date filters of "0" together with the id filter download just that order.
                    // `getById` is set whenever `orderId` is positive, whatever the download
                    // returned.
                    existedOrder = DownloadOrders(filtr_dataOd, filtr_dataDo, null, filtr_id);
                    getById = true;
                }

                int shopOrderId = 0;
                int shopPaymentId = 0;

                // A second pair of fields is resolved: the document identifier and, in shop mode
                // only, the payment transaction identifier.
                if (dok.Module2Sklep)
                {
                    var field = xSellasistFields.Where(x => x.name == "Identyfikator w sklepie" && x.type == "text").FirstOrDefault();
                    if (field == null)
                    {
                        shopOrderId = AddField(name: "Identyfikator w sklepie", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        shopOrderId = field.id;
                    }

                    var field1 = xSellasistFields.Where(x => x.name == "Identyfikator płatności" && x.type == "text").FirstOrDefault();
                    if (field1 == null)
                    {
                        shopPaymentId = AddField(name: "Identyfikator płatności", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        shopPaymentId = field1.id;
                    }
                }
                else
                {
                    var field = xSellasistFields.Where(x => x.name == "Identyfikator w ERP" && x.type == "text").FirstOrDefault();
                    if (field == null)
                    {
                        shopOrderId = AddField(name: "Identyfikator w ERP", type: "text", sellasist: sellasist);
                    }
                    else
                    {
                        shopOrderId = field.id;
                    }
                }

                // The ERP document id is sent as text in the identifier field resolved above, in
                // both modes.
                long getIdNowy = dok.Id;

                string getId = getIdNowy.ToString();


                if (orderId > 0 && !getById)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = String.Format("Zamówienia nie można znależć pod identyfikatorem *{0}*, który został zarejestrowany w naszej bazie. Jeżeli jesteś pewien że chcesz wyeksportować to zamówienia skasuje je znaszej bazy (s2s->Sklep->Historia zamówień).", orderId),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = String.Empty,
                        StackTrace = String.Empty,
                        Type = EventType.Error,
                    });
                    return false;
                }

                // Index 1 of `Adresy` is used as the billing address. Index 2 is used for shipping
                // only when the list has exactly three entries; otherwise shipping reuses the
                // billing address. Index 0 is not read here.
                bralaVik.web.adres doAdres = (bralaVik.web.adres)dok.Adresy[1];
                bralaVik.web.adres doWysylki = null;
                if (dok.Adresy.Count == 3)
                {
                    doWysylki = (bralaVik.web.adres)dok.Adresy[2];
                }
                else
                {
                    doWysylki = (bralaVik.web.adres)dok.Adresy[1];
                }

                string name = String.Empty;
                string surname = String.Empty;

                // A shipping address with no NIP, first name or surname, but with a name, has that
                // name split at spaces. "Jan Maria Kowalski" gives name "Jan" and surname "Maria
                // Kowalski". "Jan  Kowalski" (two spaces) splits to "Jan", "", "Kowalski", and the
                // Join plus Trim still gives "Kowalski".
                if (String.IsNullOrEmpty(doWysylki.NIP) && String.IsNullOrEmpty(doWysylki.Imie) && String.IsNullOrEmpty(doWysylki.Nazwisko) && !String.IsNullOrEmpty(doWysylki.Nazwa))
                {
                    string[] names = doWysylki.Nazwa.Trim().Split(' ');
                    name = names[0];
                    if (names.Length > 1)
                    {
                        // The surname is every word after the first.
                        surname = string.Join(" ", names.Skip(1)).Trim();
                    }
                    else
                    {
                        // A one-word name such as "Kowalski" becomes both the first name and the
                        // surname.
                        surname = names[0];
                    }
                }

                // Because `||` binds tighter than `?:`, the company name is sent when the address
                // is flagged as a company or the document has an invoice NIP (`dok.F_NIP`).
                // Explicit first and last names on the address win over the ones derived above.
                Shipment_Address shippmentAddress = new Shipment_Address()
                {
                    city = doWysylki.Miasto,
                    company_name = doWysylki.Company || !String.IsNullOrEmpty(dok.F_NIP) ? doWysylki.Nazwa : string.Empty,
                    company_nip = !String.IsNullOrEmpty(doWysylki.NIP) ? doWysylki.NIP.Trim() : string.Empty,
                    country = new Country1()
                    {
                        code = doWysylki.Kraj
                    },
                    name = !String.IsNullOrEmpty(doWysylki.Imie) ? doWysylki.Imie : name,
                    surname = !String.IsNullOrEmpty(doWysylki.Nazwisko) ? doWysylki.Nazwisko : surname,
                    phone = fakturaTelefon,
                    postcode = doWysylki.Kod,
                    street = doWysylki.Ulica,
                    home_number = doWysylki.Numer,
                    flat_number = doWysylki.Lokal
                };

                Country country = new Country()
                {
                    code = doAdres.Kraj
                };

                // Unlike the shipment address, the billing address never derives names from
                // `Nazwa`, and its NIP is passed untrimmed.
                Bill_Address billAddress = new Bill_Address()
                {
                    city = doAdres.Miasto,
                    company_name = doAdres.Company || !String.IsNullOrEmpty(dok.F_NIP) ? doAdres.Nazwa : string.Empty,
                    company_nip = doAdres.NIP,
                    country = country,
                    name = !String.IsNullOrEmpty(doAdres.Imie) ? doAdres.Imie : string.Empty,
                    surname = !String.IsNullOrEmpty(doAdres.Nazwisko) ? doAdres.Nazwisko : string.Empty,
                    phone = fakturaTelefon,
                    postcode = doAdres.Kod,
                    street = doAdres.Ulica,
                    home_number = doAdres.Numer,
                    flat_number = doAdres.Lokal
                };

                
                // "EL", the EU VAT prefix for Greece, is replaced with the ISO country code "GR"
                // on both addresses. The two addresses hold separate country objects, so each is
                // checked on its own.
                if (billAddress.country.code == "EL")
                {
                    billAddress.country.code = "GR";
                }
                if (shippmentAddress.country.code == "EL")
                {
                    shippmentAddress.country.code = "GR";
                }

                //wartości dodatkowe
                List<Additional_Fields> additionals = new List<Additional_Fields>();
                // No number field id means that neither the document number nor any of the
                // shop-mode extras are attached. The identifier field further down is handled
                // separately.
                if (sklepId > 0)
                {
                    if (dok.Module2Sklep)
                    {
                        var numer = dok.Numer;
                        if (!string.IsNullOrEmpty(dok.Prefix))
                        {
                            // With `Numer` "123" and `Prefix` "FV", the value sent is "123/FV",
                            // with the number first and the prefix second.
                            numer = $"{dok.Numer}/{dok.Prefix}";
                        }
                        additionals.Add(new Additional_Fields()
                        {
                            field_id = sklepId,
                            field_value = numer
                        });
                        // Each extra value needs both a resolved field id and a non-empty value on
                        // the document. Otherwise that field is omitted from the order.
                        if (shopPaymentId > 0 && !String.IsNullOrEmpty(dok.PlatnoscTransakcja))
                        {
                            additionals.Add(new Additional_Fields()
                            {
                                field_id = shopPaymentId,
                                field_value = dok.PlatnoscTransakcja
                            });
                        }
                        if (vatId > 0 && !String.IsNullOrWhiteSpace(dok.ExternalVIESVerification))
                        {
                            additionals.Add(new Additional_Fields()
                            {
                                field_id = vatId,
                                field_value = dok.ExternalVIESVerification
                            });
                        }
                        if (giftCardId > 0 && !String.IsNullOrEmpty(dok.Vouchers))
                        {
                            additionals.Add(new Additional_Fields()
                            {
                                field_id = giftCardId,
                                field_value = dok.Vouchers
                            });
                        }
                        if (isTest > 0 && !String.IsNullOrWhiteSpace(dok.DiscountCode))
                        {
                            additionals.Add(new Additional_Fields()
                            {
                                field_id = isTest,
                                field_value = dok.DiscountCode
                            });
                        }
                    }
                    else
                    {
                        // Outside shop mode, the bare document number is sent, with no prefix.
                        additionals.Add(new Additional_Fields()
                        {
                            field_id = sklepId,
                            field_value = dok.Numer
                        });
                    }
                }
                // The identifier field is filled in both modes with `dok.Id`, the same value as
                // `getId`.
                if (shopOrderId > 0)
                {
                    additionals.Add(new Additional_Fields()
                    {
                        field_id = shopOrderId,
                        field_value = getIdNowy.ToString()
                    });
                }


                // The create path runs when no Sellasist order id was stored on the document.
                if (!getById)
                {
                    int statusId = 0;
                    if (Statuses != null)
                    {
                        // The default status is the first status whose name contains "Nowe
                        // zamówienia". If none is found, `statusId` stays 0.
                        ShopStatus? shopStaty = Statuses.Where(a => a.Name.Contains("Nowe zamówienia")).FirstOrDefault();
                        if (shopStaty != null)
                        {
                            statusId = shopStaty.Id;
                        }
                    }

                    List<Cart> carts = new List<Cart>();
                    decimal deliveryCost = 0;

                    // A line whose symbol, lowercased with spaces removed, equals "kosztydostawy"
                    // (for example "Koszty Dostawy") is not sent as a cart item. It sets the
                    // shipment price instead. If there are several such lines, the last one wins,
                    // because the value is assigned rather than added.
                    foreach (var item in dok.Linie)
                    {
                        if (item.Symbol.Replace(" ", String.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            // `Rabat` is a percentage held as text. A price of 100.00 with `Rabat`
                            // "10" gives 100 × (1 − 0.10) = 90.00. Text that does not parse gives
                            // 0, so the gross price is used unchanged.
                            decimal sellPrice = item.CenaBrutto;
                            decimal.TryParse(item.Rabat, out decimal productDiscount);
                            if (productDiscount > 0)
                            {
                                sellPrice = item.CenaBrutto * (1 - (productDiscount / 100));
                            }
                            // `ProductId` resolves or creates the Sellasist product, searching by
                            // EAN only when one is present. The quantity is truncated by the int
                            // cast (2.7 becomes 2), and a `VatW` of 0.23 becomes 23.
                            var productId = Sellasist_GetStatus.ProductId(new bralaVik.ERP.Dokumenty.Linia()
                            {
                                EAN = item.EAN,
                                Nazwa = item.Nazwa,
                                Ilosc = (int)item.Ilosc,
                                Symbol = item.Symbol,
                                Waga = item.Waga,
                                Vat = (int)(item.VatW * 100),
                                CenaBrutto = sellPrice,
                                CenaNetto = item.CenaNetto,
                                CenaZakupu = item.CenaZakupu,
                                Opis = item.Opis,
                                JM = item.JM,
                                VatW = item.VatW * 100,
                                Lokalizacja = item.Lokalizacja
                            }, !String.IsNullOrEmpty(item.EAN), Wejscie.Opcje.EnableUrlEncode, sellasist);
                            // A product id of 0 aborts the whole export before any order is sent.
                            // Lines already processed are simply dropped.
                            if (productId == 0)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = String.Format("Błąd przy dodawaniu produktu *{0}*.", item.Symbol)
                                });
                                return false;
                            }

                            // `stock_update` is sent as 0 for every line. The weight is set only
                            // when it is positive, so a zero weight leaves the property unset.
                            Cart cart = new Cart()
                            {
                                ean = item.EAN,
                                name = item.Nazwa,
                                price = sellPrice,
                                quantity = (int)item.Ilosc,
                                catalog_number = item.Symbol,
                                product_id = productId,
                                stock_update = 0,
                                tax = (int)(item.VatW * 100),
                                additional_information = "Dodano przez shop-sync.example"
                            };
                            if (item.Waga > 0)
                                cart.weight = item.Waga;
                            carts.Add(cart);
                        }
                        else
                        {
                            deliveryCost = item.CenaBrutto * item.Ilosc;
                        }
                    }

                    // The payment method is matched by title, trimmed and case-insensitive. The
                    // fallback to an id match applies only to cash-on-delivery ("tak") documents
                    // with a positive `Platnosc`. If nothing matches, `payment_id` stays unset,
                    // but `payment_name` is still sent.
                    Payment payment = xPayments.Where(a => a.title.Trim().ToLower() == dok.PlatnoscTekst.Trim().ToLower()).FirstOrDefault();
                    if (payment == null)
                    {
                        if (dok.CzyDostawaPobranie.Trim().ToLower() == "tak" && dok.Platnosc > 0)
                        {
                            payment = xPayments.Where(a => a.id == dok.Platnosc).FirstOrDefault();
                        }
                    }

                    // The shipment method is matched by title in the same way. No match leaves
                    // `shipment_id` unset, while `shipment_name` still carries the text.
                    Response.Sellasist.Shipping shipping = xShippings.Where(a => a.title.Trim().ToLower() == dok.Dok_DostawaTekst.Trim().ToLower()).FirstOrDefault();

                    // `paid` is the discounted total when any amount was paid, or `Suma` when
                    // there is no positive discounted total. For example, with `Zaplacono` 50,
                    // discounted total 90 and `Suma` 100, `paid` is 90, but the status is "unpaid"
                    // because 50 matches neither total. With `Zaplacono` 90 the status is "paid".
                    Request.Sellasist.NewOrder.Order order = new Request.Sellasist.NewOrder.Order()
                    {
                        bill_address = billAddress,
                        carts = carts.ToArray(),
                        shipment_address = shippmentAddress,
                        payment_name = dok.PlatnoscTekst,
                        comment = dok.Uwaga,
                        currency = dok.Waluta,
                        date = data,
                        shipment_price = deliveryCost,
                        shipment_name = dok.Dok_DostawaTekst,
                        important = true,
                        paid = dok.Dok_Zaplacono > 0 ? dok.WartoscPoRabacieBrutto > 0 ? dok.WartoscPoRabacieBrutto : dok.Suma : 0M,
                        payment_status = dok.Dok_Zaplacono == dok.Suma || (dok.Dok_Zaplacono == dok.WartoscPoRabacieBrutto && dok.WartoscPoRabacieBrutto > 0) ? "paid" : "unpaid",
                        additional_fields = additionals.ToArray(),
                        email = dok.F_Mail
                    };

                    // A positive status on the document overrides the default status found by
                    // name.
                    if (dok.Status > 0)
                        order.status = dok.Status;
                    else
                        order.status = statusId;

                    if (payment != null)
                    {
                        order.payment_id = payment.id;
                    }
                    if (shipping != null)
                    {
                        order.shipment_id = shipping.id;
                    }
                    if (!String.IsNullOrWhiteSpace(dok.Dok_Dokument))
                    {
                        // The invoice flag is 1 only for "faktura" in any letter case; any other
                        // non-blank value sends 0.
                        order.invoice = dok.Dok_Dokument.ToLower() == "faktura" ? 1 : 0;
                    }
                    // A parcel locker code takes priority over a pickup point. The type "mellera"
                    // is set only when the matched delivery method is titled "paczkomat".
                    if (!String.IsNullOrWhiteSpace(dok.Dok_Paczkomat))
                    {
                        order.pickup_point = new Pickup_Point();
                        order.pickup_point.code = dok.Dok_Paczkomat;
                        if (shipping != null && !String.IsNullOrWhiteSpace(shipping.title) && shipping.title.ToLower() == "paczkomat")
                        {
                            order.pickup_point.type = "mellera";
                        }
                        order.pickup_point.address = string.Empty;
                    }
                    else if(!String.IsNullOrEmpty(dok.Dok_PunktOdbioru))
                    {
                        // The pickup point case sends only the code, with no type. The address is
                        // sent empty in both pickup cases.
                        order.pickup_point = new Pickup_Point();
                        order.pickup_point.code = dok.Dok_PunktOdbioru;
                        order.pickup_point.address = string.Empty;
                    }

                    // Only documents whose action is Add are POSTed. Any other action is logged
                    // and returns false without contacting Sellasist.
                    if (dok.Action == bralaVik.web.dok.TypAction.Add)
                    {
                        Interface.Sellasist.Status.Response.Order? toReturn = sellasist.DoRequest<Interface.Sellasist.Status.Response.Order>("orders", SendHelperREST.TypeREST.POST, order);
                        // A returned id greater than 0 counts as success. Storing it in
                        // `KluczObcy` sends the next export of this document down the update path.
                        if (toReturn != null && toReturn.id > 0)
                        {
                            dok.KluczObcy = toReturn.id.ToString();
                            return true;
                        }
                        else
                        {
                            // The response body is read as an error object. A body that is not
                            // valid JSON makes `DeserializeObject` throw, and the outer catch then
                            // logs it. When the result is null, the raw body is logged instead.
                            Response.Sellasist.Error? error = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                            if (error != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = String.Format("Błąd przy dodawaniu zamówienia numer: {0}. Opis: {1}", dok.Numer, error.error),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = String.Empty,
                                    StackTrace = String.Empty,
                                    Type = EventType.Error,
                                });
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = String.Format("Błąd przy dodawaniu zamówienia numer: {0}. Opis: {1}", dok.Numer, sellasist.LastResponseBody),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = String.Empty,
                                    StackTrace = String.Empty,
                                    Type = EventType.Error,
                                });
                            }
                            return false;
                        }
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Akcja aktualizacji dla dokumentu nie została zaimplmentowana.",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = String.Empty,
                            Type = EventType.Exception,
                        });
                        return false;
                    }
                }
                else
                {
                    int statusId = 0;
                    if (Statuses != null)
                    {
                        // Here the status name must match exactly, unlike the `Contains` match in
                        // the create path.
                        ShopStatus? shopStaty = Statuses.Where(a => a.Name == "Nowe zamówienia").FirstOrDefault();
                        if (shopStaty != null)
                        {
                            statusId = shopStaty.Id;
                        }
                    }


                    decimal deliveryCost = 0;

                    // The order downloaded by id is located again in the downloaded list to get
                    // its current lines.
                    Response.Sellasist.OrderID.Order? oldOrderData = existedOrder.Where(a => a.id == orderId).FirstOrDefault();
                    // The lines are copied into a list so that matched lines can be removed,
                    // leaving only the lines that still need to be added.
                    List<bralaVik.web.dok_line>? linie = (from bralaVik.web.dok_line a in dok.Linie
                                                          select a).ToList<bralaVik.web.dok_line>();

                    List<Cart> carts = new List<Cart>();
                    if (oldOrderData.carts != null)
                    {
                        // Existing order lines are matched to document lines by symbol. For
                        // example, remote lines A and B against document lines A and C: B is
                        // deleted, A is updated in place, and C is added below as a new cart item.
                        foreach (var oldOrderproduct in oldOrderData.carts.ToList())
                        {
                            var linia = linie.Where(a => a.Symbol == oldOrderproduct.symbol).FirstOrDefault();
                            if (linia == null)
                            {
                                // A remote line with no document line of the same symbol is
                                // deleted through its line id, and the response is not inspected.
                                sellasist.DoRequest<Interface.Sellasist.Status.Response.Order>($"orders_lines/{oldOrderproduct.id}", type: SendHelperREST.TypeREST.DELETE);
                            }
                            else
                            {
                                decimal sellPrice = linia.CenaBrutto;
                                decimal.TryParse(linia.Rabat, out decimal productDiscount);
                                if (productDiscount > 0)
                                {
                                    sellPrice = linia.CenaBrutto * (1 - (productDiscount / 100));
                                }
                                // An updated line keeps the remote line id, product id and variant
                                // id, and takes its price, quantity, name and weight from the
                                // document line.
                                Cart cart = new Cart()
                                {
                                    price = sellPrice,
                                    id = oldOrderproduct.id,
                                    product_id = oldOrderproduct.product_id,
                                    name = linia.Nazwa,
                                    catalog_number = linia.Symbol,
                                    ean = linia.EAN,
                                    quantity = (int)linia.Ilosc,
                                    stock_update = 0,
                                    variant_id = oldOrderproduct.variant_id,
                                    weight = linia.Waga
                                };

                                var newOrderproduct = sellasist.DoRequest<Cart>($"orders_lines/{oldOrderproduct.id}", type: SendHelperREST.TypeREST.PUT, cart);

                                // Removing the matched document line stops it from being added
                                // again as a new item. When two document lines share a symbol,
                                // only the first is consumed per remote line.
                                linie.Remove(linia);
                            }
                        }
                    }

                    // The lines left over become new cart items. The delivery-cost line is treated
                    // the same way as in the create path, and a product id of 0 aborts the update.
                    foreach (var item in linie)
                    {
                        if (item.Symbol.Replace(" ", String.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            decimal sellPrice = item.CenaBrutto;
                            decimal.TryParse(item.Rabat, out decimal productDiscount);
                            if (productDiscount > 0)
                            {
                                sellPrice = item.CenaBrutto * (1 - (productDiscount / 100));
                            }
                            var productId = Sellasist_GetStatus.ProductId(new bralaVik.ERP.Dokumenty.Linia()
                            {
                                EAN = item.EAN,
                                Nazwa = item.Nazwa,
                                Ilosc = (int)item.Ilosc,
                                Symbol = item.Symbol,
                                Waga = item.Waga,
                                Vat = (int)(item.VatW * 100),
                                CenaBrutto = sellPrice,
                                CenaNetto = item.CenaNetto,
                                CenaZakupu = item.CenaZakupu,
                                Opis = item.Opis,
                                JM = item.JM,
                                VatW = item.VatW,
                                Lokalizacja = item.Lokalizacja
                            }, !String.IsNullOrEmpty(item.EAN), Wejscie.Opcje.EnableUrlEncode, sellasist);
                            if (productId == 0)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = String.Format("Błąd przy dodawaniu produktu *{0}*.", item.Symbol)
                                });
                                return false;
                            }

                            Cart cart = new Cart()
                            {
                                ean = item.EAN,
                                name = item.Nazwa,
                                price = sellPrice,
                                quantity = (int)item.Ilosc,
                                catalog_number = item.Symbol,
                                product_id = productId,
                                stock_update = 0,
                                tax = (int)(item.VatW * 100)
                            };
                            if (item.Waga > 0)
                                cart.weight = item.Waga;


                            carts.Add(cart);
                        }
                        else
                        {
                            deliveryCost = item.CenaBrutto * item.Ilosc;
                        }
                    }

                    // The update carries the order id as text. The status is only sent when the
                    // document has a positive one, so otherwise the status is left out of the
                    // request.
                    Request.Sellasist.NewOrder.Order order = new Request.Sellasist.NewOrder.Order()
                    {
                        id = orderId.ToString(),
                        bill_address = billAddress,
                        carts = carts.ToArray(),
                        shipment_address = shippmentAddress,
                        comment = dok.Uwaga,
                        currency = dok.Waluta,
                        date = data,
                        shipment_price = deliveryCost,
                        important = true,
                        paid = dok.Dok_Zaplacono > 0 ? dok.WartoscPoRabacieBrutto > 0 ? dok.WartoscPoRabacieBrutto : dok.Suma : 0M,
                        payment_status = dok.Dok_Zaplacono == dok.Suma || (dok.Dok_Zaplacono == dok.WartoscPoRabacieBrutto && dok.WartoscPoRabacieBrutto > 0) ? "paid" : "unpaid",
                        additional_fields = additionals.ToArray(),
                        email = dok.F_Mail
                    };

                    if (dok.Status > 0)
                        order.status = dok.Status;

                    Payment payment = xPayments.Where(a => a.title.Trim().ToLower() == dok.PlatnoscTekst.Trim().ToLower()).FirstOrDefault();
                    if (payment == null)
                    {
                        if (dok.CzyDostawaPobranie.Trim().ToLower() == "tak" && dok.Platnosc > 0)
                        {
                            payment = xPayments.Where(a => a.id == dok.Platnosc).FirstOrDefault();
                        }
                    }

                    Response.Sellasist.Shipping shipping = xShippings.Where(a => a.title.Trim().ToLower() == dok.Dok_DostawaTekst.Trim().ToLower()).FirstOrDefault();
                    // For personal pickup ("odbiór osobisty") with a locker code, a shipment
                    // titled with both parts is preferred. For example, with code "ABC1" the title
                    // "odbiór osobisty abc1" matches in any case. Without such a title, the plain
                    // title match is kept.
                    if (dok.Dok_DostawaTekst.Trim().ToLower() == "odbiór osobisty" && !String.IsNullOrEmpty(dok.Dok_Paczkomat))
                    {
                        var dotawaTest = $"{dok.Dok_DostawaTekst} {dok.Dok_Paczkomat}";
                        Response.Sellasist.Shipping? shippingNow = xShippings.Where(a => a.title.Trim().ToLower() == dotawaTest.Trim().ToLower()).FirstOrDefault();
                        if (shippingNow != null)
                        {
                            shipping = shippingNow;
                        }
                    }

                    if (payment != null)
                    {
                        order.payment_id = payment.id;
                    }
                    if (shipping != null)
                    {
                        order.shipment_id = shipping.id;
                    }
                    // Payment and shipment names are only set when the document has them, so blank
                    // text is not sent over the existing values.
                    if (!String.IsNullOrEmpty(dok.PlatnoscTekst))
                    {
                        order.payment_name = dok.PlatnoscTekst;
                    }
                    if (!String.IsNullOrEmpty(dok.Dok_DostawaTekst))
                    {
                        order.shipment_name = dok.Dok_DostawaTekst;
                    }
                    if (!String.IsNullOrWhiteSpace(dok.Dok_Dokument))
                    {
                        order.invoice = dok.Dok_Dokument.ToLower() == "faktura" ? 1 : 0;
                    }


                    // The whole order, including the cart list built above, is PUT to the
                    // downloaded order's id. A returned id greater than 0 is stored back into
                    // `KluczObcy` as success.
                    Interface.Sellasist.Status.Response.Order? result = sellasist.DoRequest<Interface.Sellasist.Status.Response.Order>($"orders/{oldOrderData.id}", SendHelperREST.TypeREST.PUT, order);
                    if (result != null && result.id > 0)
                    {
                        dok.KluczObcy = result.id.ToString();
                        return true;
                    }
                    else
                    {
                        // Failure handling mirrors the create path: a parsed error message is
                        // logged when available, otherwise the raw response body is logged.
                        Response.Sellasist.Error? error = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                        if (error != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = String.Format("Błąd przy dodawaniu zamówienia numer: {0}. Opis: {1}", dok.Numer, error.error),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = String.Empty,
                                StackTrace = String.Empty,
                                Type = EventType.Error,
                            });
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = String.Format("Błąd przy dodawaniu zamówienia numer: {0}. Opis: {1}", dok.Numer, sellasist.LastResponseBody),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = String.Empty,
                                StackTrace = String.Empty,
                                Type = EventType.Error,
                            });
                        }
                        return false;
                    }
                }
            }
            catch (Exception a)
            {
                // Any exception from the requests, JSON parsing or data access ends the export
                // here. The message and stack trace are logged with the shop id, and false is
                // returned.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd przy ekportowaniu zamówienia. Opis błędu: {0}", a.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = a.StackTrace,
                    Type = EventType.Exception,
                });
                isDone = false;
            }
            return isDone;
        }

    }
}
