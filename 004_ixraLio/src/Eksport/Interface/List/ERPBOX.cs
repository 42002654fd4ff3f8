/*
 * Posts each shipping label to a REST order service as a shipment of its order and, when asked,
 * sets the order's status. Results go into each entry's Msg and Odebrano. The shop client is built
 * from the connection string and settings id. It is then given the client id, secret,
 * authorization code, login, password and token date, and authorized against Wejscie.Url, all
 * before the loop, so every request is made after authorization. Entries whose carrier is unmapped
 * are skipped without a request.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class ERPBOX : IList
    {
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// Static, so a single value is shared by every ERPBOX instance.
        /// </summary>
        public static List<Shops.Definitions.ERPBOX.Delivery.Deliveries> xDeliveries { get; set; }

        public ERPBOX()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }


        /// <summary>
        /// Returns true once every entry has been visited, whatever their individual outcomes. It
        /// returns false with ErrMsg set only when an exception stops the loop part-way.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool xReturn = false;

            try
            {
                Shops.ERPBOX xShopService = new Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                xShopService.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                xShopService.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // An OuterID of "0" means the carrier is unmapped. The entry fails before any
                    // request, and the message names x.Spedytor.
                    if(x.OuterID == "0")
                    {
                        x.Odebrano = false;
                        x.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany Ustawienia--> Mapa dostaw.", x.Spedytor);
                        continue;
                    }

                    // DateTime.Parse throws on an unparseable Data. That ends the whole export, so
                    // the remaining entries keep their earlier Msg and Odebrano.
                    DateTime xDate = DateTime.Parse(x.Data);
                    int xIdCarrier = 0;
                    // If OuterID is not an integer, TryParse leaves xIdCarrier at 0 and the
                    // shipment is still sent. For example, "abc" is sent as carrier 0.
                    int.TryParse(x.OuterID, out xIdCarrier);

                    Shops.Definitions.ERPBOX.AddOrderShipment.OrderShipment xParams = new Shops.Definitions.ERPBOX.AddOrderShipment.OrderShipment {
                        idExternal = x.GUID,
                        tracking = x.Numer,
                        carrierProviderId = xIdCarrier,
                        postDate = xDate
                    };

                    // The URL uses OrderShopNumber, while the body carries GUID as idExternal, so
                    // the two identifiers must belong to the same order.
                    Shops.Definitions.ERPBOX.AddOrderShipmentResponse.OrderShipmentResponse xRequest = xShopService.DoRequest<Shops.Definitions.ERPBOX.AddOrderShipmentResponse.OrderShipmentResponse>(string.Format("orders/{0}/shipment/", x.OrderShopNumber), SendHelperREST.TypeREST.POST, xParams);

                    // A null reply fails the entry, puts the reply body and order number in its
                    // message, and moves on to the next entry.
                    if (xRequest == null)
                    {
                        if (xShopService.LastStatusCode != 201 || xShopService.LastStatusCode != 200)
                        {
                            x.Odebrano = false;
                            x.Msg = string.Format("Błąd podczas dodawania listu przewozowego do zamówienia: *{1}* do Apilo. Opis: {0}", xShopService.LastResponseBody, x.OrderShopNumber);
                            continue;
                        }
                    }

                    if (xRequest != null)
                    {
                        // A parsed reply counts as success only with status 200 or 201.
                        if(xShopService.LastStatusCode == 200 || xShopService.LastStatusCode == 201)
                        {
                            x.Msg = "List dodano";
                            x.Odebrano = true;

                            // A positive Status sends a second PUT that sets the order status. Its
                            // reply does not change Msg or Odebrano, which already report success.
                            if(x.Status > 0)
                            {
                                Shops.Definitions.ERPBOX.OrderStatus.OrderStatus xParamsStatus = new Shops.Definitions.ERPBOX.OrderStatus.OrderStatus{
                                    status = x.Status
                                };

                                Shops.Definitions.ERPBOX.OrderStatusResponse.OrderStatusResponse xrequestStatus = xShopService.DoRequest<Shops.Definitions.ERPBOX.OrderStatusResponse.OrderStatusResponse>(string.Format("orders/{0}/status/", x.OrderShopNumber), SendHelperREST.TypeREST.PUT, xParamsStatus);
                            }
                        }
                        else
                        {
                            x.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ", xShopService.LastStatusCode, xShopService.LastResponseBody, xShopService.ErrMsg);
                            x.Odebrano = false;
                        }
                    }
                    else
                    {
                        x.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ", xShopService.LastStatusCode, xShopService.LastResponseBody, xShopService.ErrMsg);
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
