/*
 * Reports shipments to the eBay Sell Fulfillment API through Shops.Ebay. For each shipment, it
 * looks the order up by OrderShopNumber, settles which carrier code to use, and posts a shipping
 * fulfillment that covers every line item of the order. The client is built once and given the
 * user tokens before the loop, so all requests share them. Results are written to Msg and Odebrano
 * on the Wejscie.List entries. An exception ends the run, sets ErrMsg and makes Export return
 * false.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class Ebay : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Ebay()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool result = false;
            try
            {
                var Eb = new Shops.Ebay(Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                // A missing TokenDate is replaced by a time one minute before now.
                Eb.SetUserTokens(Wejscie.Client_id, Wejscie.TokenDate ?? DateTime.Now.AddMinutes(-1), Wejscie.Client_secret);


                foreach (ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {
                    var OSPC = Eb.DoRequest<Shops.Response.Ebay.Orders.OrderSearchPagedCollection>("/sell/fulfillment/v1/order?orderIds=" + item.OrderShopNumber, SendHelperREST.TypeREST.GET, null);
                    // Exactly one match is required, and zero or several matches mark the shipment
                    // as not found. A null reply throws, and the catch then ends the run.
                    if (OSPC.Total == 1)
                    {
                        // The carrier is resolved only when OuterID is empty or "0". A mapped
                        // OuterID is sent as it is.
                        if (string.IsNullOrEmpty(item.OuterID) || item.OuterID == "0")
                        {
                            // The carrier code comes from the first fulfillment instruction of the
                            // first order, if one is present.
                            if (!string.IsNullOrEmpty(OSPC.Orders[0]?.FulfillmentStartInstructions[0]?.ShippingStep?.ShippingCarrierCode))
                            {
                                item.OuterID = OSPC.Orders[0].FulfillmentStartInstructions[0].ShippingStep.ShippingCarrierCode;
                            }
                            // The code is kept only if Spedytor contains it. Example: eBay gives
                            // "USPS" and Spedytor is "DHL Express". Since Spedytor does not
                            // contain "USPS", OuterID becomes "DHL".
                            if (string.IsNullOrEmpty(item.OuterID) || !item.Spedytor.Contains(item.OuterID))
                            {
                                // Names are checked in the order UPS, DHL, GLS, so a Spedytor
                                // containing both "DHL" and "GLS" gives DHL.
                                if (item.Spedytor.Contains("UPS"))
                                {
                                    item.OuterID = "UPS";
                                }
                                else if (item.Spedytor.Contains("DHL"))
                                {
                                    item.OuterID = "DHL";
                                }
                                else if (item.Spedytor.Contains("GLS"))
                                {
                                    item.OuterID = "GLS";
                                }
                                else
                                {
                                    // An unknown carrier with no code from eBay ends up as "0",
                                    // and the check below rejects it. An OuterID that was already
                                    // "0" also stays "0".
                                    if (string.IsNullOrEmpty(item.OuterID))
                                    {
                                        item.OuterID = "0";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        item.Odebrano = false;
                        item.Msg = string.Format("Nie znaleziono zamówienia podczas wysyłania listów przewozowych. Numer: {0}", item.OrderShopNumber);
                        continue;
                    }

                    if (item.OuterID == "0")
                    {
                        item.Odebrano = false;
                        item.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany. Uzupełnij mapowanie w Marketplace → Ustawienia → „Mapa dostaw”.", item.Separator);
                        continue;
                    }

                    var endpoint = $"sell/fulfillment/v1/order/{item.OrderShopNumber}/shipping_fulfillment";

                    // All line items are included with their full ordered quantities. shippedDate
                    // is the current UTC time in round-trip ISO 8601 format.
                    var payload = new
                    {
                        lineItems = OSPC.Orders[0].LineItems
                            .Select(x => new
                            {
                                lineItemId = x.LineItemId,
                                quantity = x.Quantity
                            })
                            .ToArray(),
                        trackingNumber = item.Numer,
                        shippingCarrierCode = item.OuterID,
                        shippedDate = DateTime.UtcNow.ToString("o")
                    };

                    Eb.DoRequest<object>(endpoint, SendHelperREST.TypeREST.POST, payload);

                    // Both 201 and 200 count as success.
                    if (Eb.LastStatusCode == 201 || Eb.LastStatusCode == 200)
                    {
                        item.Msg = "OK – wysyłka zgłoszona w eBay.";
                        item.Odebrano = true;
                        continue;
                    }
                    else
                    {
                        if (Eb.LastStatusCode == 409)
                        {
                            // A 409 whose body mentions ALREADY_COMPLETED, in any letter case,
                            // counts as received. For a null body the null-conditional yields null
                            // and the comparison is false, so the generic message is used instead.
                            if (Eb.LastResponseBody?.IndexOf("ALREADY_COMPLETED", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                item.Msg = "Zamówienie było już oznaczone jako wysłane (fulfillment istnieje).";
                                item.Odebrano = true;
                                continue;
                            }
                        }

                        if (Eb.LastStatusCode == 404)
                        {
                            // The message quotes item.GUID, while the request path used
                            // OrderShopNumber.
                            item.Msg = "Nie znaleziono zamówienia w eBay (orderId=" + item.GUID + ").";
                            item.Odebrano = false;
                            continue;
                        }
                        else if (Eb.LastStatusCode == 400 || Eb.LastStatusCode == 422)
                        {
                            item.Msg = $"Błędne dane dla eBay (carrier/tracking). Kod: {Eb.LastStatusCode}. Treść: {Eb.LastResponseBody}";
                            item.Odebrano = false;
                            continue;
                        }
                        else if (Eb.LastStatusCode == 401)
                        {
                            item.Msg = "Brak autoryzacji w eBay (token wygasł/niepoprawny).";
                            item.Odebrano = false;
                            continue;
                        }
                        else
                        {
                            item.Msg = string.Format("Kod odpowiedzi: {0}. Zawartość: {1}", Eb.LastStatusCode, Eb.LastResponseBody);
                            item.Odebrano = false;
                            continue;
                        }
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }
    }
}
