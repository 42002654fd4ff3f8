/*
 * Reports parcel numbers to Ceneo's BasketService through Shops.Ceneo, using GET requests with the
 * data in the query string. For each shipment with a mapped carrier, Numer is split on commas.
 * Each number is sent with a SetOrderShipment call, followed by a SendOrder call for the same
 * order. The outcome for the last number decides Msg and Odebrano on the Wejscie.List entry.
 * Export returns false only when it catches an exception.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.SetOrderShipment;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class Ceneo : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }


        public Ceneo()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool result = false;
            try
            {
                var ceneo = new Shops.Ceneo(Wejscie.Login, Wejscie.ConnStrEmo);

                foreach (ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {

                    // An OuterID of "0" marks an unmapped carrier. The message shows Separator as
                    // the carrier name, and no request is sent.
                    if (item.OuterID == "0")
                    {
                        item.Odebrano = false;
                        item.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany w MarketPlace->Ustawienia wybierasz ustawienie Marketplace a następnie mapowanie w zakładce \"Mapa dostaw\" ", item.Separator);
                        continue;
                    }
                    else
                    {
                        // numery paczek mogą być połączone w jeden string
                        var numery = item.Numer.Split(',');
                        foreach (var numer in numery)
                        {
                            var endpoint = $"BasketService.svc/SetOrderShipment?orderId={item.GUID}&trackingNumber={numer.Trim()}&carrierId={item.OuterID}";
                            var packageResponse = ceneo.DoRequest<Shops.Definitions.Ceneo.OutPut.SetOrderShipment.Result>(endpoint, SendHelperREST.TypeREST.GET, null, "application/json");
                            // Besides 200, the reply saying the number is already assigned to this
                            // order also counts as sent, so a repeated run still goes on to
                            // SendOrder.
                            if (ceneo.LastStatusCode == 200 || ceneo.LastResponseBody.Contains("Number przewozowy jest już przypisany do tego zamówienia."))
                            {
                                item.Msg = "Wysałno informację o przesyłce";
                                endpoint = $"BasketService.svc/SendOrder?id={item.GUID}";
                                // SendOrder is sent again for every number of the shipment, not
                                // once per order.
                                packageResponse = ceneo.DoRequest<Shops.Definitions.Ceneo.OutPut.SetOrderShipment.Result>(endpoint, SendHelperREST.TypeREST.GET, null, "application/json");
                                // A reply refusing the status transition is also accepted as
                                // success, as is a 200.
                                if (ceneo.LastStatusCode == 200 || ceneo.LastResponseBody.Contains("Nie można zmienić statusu zamówienia z aktualnego, ponieważ to przejście nie jest dopuszczalne."))
                                {
                                    item.Msg = "OK";
                                    item.Odebrano = true;
                                    continue;
                                }
                                // If SendOrder fails, the interim message remains and Odebrano is
                                // false.
                                item.Odebrano = false;
                                continue;
                            }
                            else
                            {
                                // A recorded error message from Shops.Ceneo takes precedence over
                                // the status code and body.
                                if (ceneo.LastErrorOccurred != null && !string.IsNullOrEmpty(ceneo.LastErrorOccurred.Message))
                                {
                                    item.Msg = "Błąd: " + ceneo.LastErrorOccurred.Message;
                                }
                                else
                                {
                                    item.Msg = string.Format("Błąd: {0}. Zawartość: {1} ", ceneo.LastStatusCode, ceneo.LastResponseBody);
                                }
                                item.Odebrano = false;
                            }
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
