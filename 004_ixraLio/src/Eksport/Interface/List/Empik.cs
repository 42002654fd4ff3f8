/*
 * Sends each shipping label's carrier code and tracking number to a REST shop client and then
 * requests that the order be marked shipped. Outcomes are written into each entry's Msg and
 * Odebrano. One client is created from Wejscie's login, sandbox flag, connection string and
 * settings id, and it serves every entry in Wejscie.List.Listy_przewozowe. The ship request is
 * sent only after the tracking request returns 204.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class Empik : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public List<Status.ShopStatus> xCarriers = new List<Status.ShopStatus>();

        public Empik()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// True means the loop completed. False, with ErrMsg set, means an exception stopped it
        /// before the remaining entries were handled.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool xReturn = false;

            try
            {

                Shops.Empik xShopService = new Shops.Empik(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // OuterID "0" means no carrier mapping exists. The entry fails with a message
                    // naming x.Separator, and no request is sent.
                    if (x.OuterID == "0")
                    {
                        x.Odebrano = false;
                        x.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany w MarketPlace->Ustawienia wybierasz ustawienie Marketplace a następnie mapowanie w zakładce \"Mapa dostaw\" ", x.Separator);
                        continue;
                    }

                    string xAddUrl = string.Format("orders/{0}/tracking", x.GUID);
                    ixraLio.Eksport.Shops.Request.Empik.SetOrderTracking.OrderTracking xUdpPacket = new Shops.Request.Empik.SetOrderTracking.OrderTracking() { carrier_code = x.OuterID, tracking_number = x.Numer };
                    xShopService.DoRequest<ixraLio.Eksport.Shops.Response.Empik.Orders.Orders>(xAddUrl, SendHelperREST.TypeREST.PUT, xUdpPacket);

                    // Only 204 accepts the tracking data. Any other code fails the entry with that
                    // code and the reply body.
                    if (xShopService.LastStatusCode == 204)
                    {
                        // This message is kept as a prefix if the ship call fails.
                        x.Msg = "Wysłano informacje o paczce. Brak potwierdzenia zmiany statusu.";
                        xAddUrl = string.Format("orders/{0}/ship", x.GUID);
                        xShopService.DoRequest<Shops.Response.Empik.Orders.Orders>(xAddUrl, SendHelperREST.TypeREST.PUT, null);
                        // The ship call succeeds on a 204 or when the body contains SHIPPED.
                        if (xShopService.LastStatusCode == 204 || xShopService.LastResponseBody.Contains("SHIPPED"))
                        {
                            x.Msg = "OK";
                            x.Odebrano = true;
                        }
                        else
                        {
                            // On ship failure, the body is appended to the interim message and
                            // Odebrano is not changed on this path.
                            x.Msg += xShopService.LastResponseBody;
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
