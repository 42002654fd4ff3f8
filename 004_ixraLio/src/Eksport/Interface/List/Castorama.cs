/*
 * Sends each shipping label's carrier code and tracking number to a REST shop client and then asks
 * the shop to mark the order shipped. The result for each label is written back onto that label's
 * entry. Export creates one client from Wejscie's login, sandbox flag, connection string and
 * settings id, then walks Wejscie.List.Listy_przewozowe. For each entry it sends a tracking PUT,
 * and only after a 204 reply does it send a ship PUT. Each entry records its own outcome in Msg
 * and Odebrano, while the return value and ErrMsg report only an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class Castorama : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public List<Status.ShopStatus> xCarriers = new List<Status.ShopStatus>();

        public Castorama()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// Returns true once the loop finishes, even if some entries failed. If an exception
        /// escapes, it returns false with ErrMsg set, and the entries after the failing one are
        /// left unprocessed.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool xReturn = false;

            try
            {

                Shops.Castorama xShopService = new Shops.Castorama(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // An OuterID of "0" marks a carrier with no mapping. Such an entry fails
                    // without any request being sent, and its message names x.Separator.
                    if (x.OuterID == "0")
                    {
                        x.Odebrano = false;
                        x.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany w MarketPlace->Ustawienia wybierasz ustawienie Marketplace a następnie mapowanie w zakładce \"Mapa dostaw\" ", x.Separator);
                        continue;
                    }

                    // GUID identifies the order in the path, so a GUID of abc gives
                    // orders/abc/tracking.
                    string xAddUrl = string.Format("orders/{0}/tracking", x.GUID);
                    ixraLio.Eksport.Shops.Request.Castorama.SetOrderTracking.OrderTracking xUdpPacket = new Shops.Request.Castorama.SetOrderTracking.OrderTracking() { carrier_code = x.OuterID, tracking_number = x.Numer };
                    xShopService.DoRequest<ixraLio.Eksport.Shops.Response.Castorama.Orders.Orders>(xAddUrl, SendHelperREST.TypeREST.PUT, xUdpPacket);

                    // Only 204 counts as accepted tracking. Any other code, including 200, fails
                    // the entry and records the code and body.
                    if (xShopService.LastStatusCode == 204)
                    {
                        x.Msg = "OK";
                        x.Odebrano = true;
                        x.Msg = "Wysłano informacje o paczce. Brak potwierdzenia zmiany statusu.";
                        xAddUrl = string.Format("orders/{0}/ship", x.GUID);
                        xShopService.DoRequest<Shops.Response.Castorama.Orders.Orders>(xAddUrl, SendHelperREST.TypeREST.PUT, null);
                        // The ship call succeeds on a 204 or when the reply body contains SHIPPED.
                        // Otherwise the entry is marked not received, with the body and code in
                        // its message.
                        if (xShopService.LastStatusCode == 204 || xShopService.LastResponseBody.Contains("SHIPPED"))
                        {
                            x.Msg = "OK";
                            x.Odebrano = true;
                        }
                        else
                        {
                            x.Msg = string.Format("Kod: {1}, Bład: {0} ", xShopService.LastResponseBody, xShopService.LastStatusCode);
                            x.Odebrano = false;
                        }
                    }
                    else
                    {
                        x.Msg = string.Format("Kod odpowiedzi: {0}. Zawartość: {1} ", xShopService.LastStatusCode, xShopService.LastResponseBody);
                        x.Odebrano = false;
                    }
                }

                xReturn = true;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                xReturn = false;
            }


            return xReturn;
        }
    }
}
