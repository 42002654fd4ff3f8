/*
 * Adds each shipping label as a shipment of its order in a REST shop, unless the order already has
 * a shipment with the same tracking number. When Status is positive, it also sets the order status
 * after a new shipment is added. The client is authorized once before the loop. For each entry it
 * fetches the order's shipments and looks for one whose tracking_number equals Numer. It then
 * either reports the shipment as existing, still counting it as received, or posts a new shipment
 * built from the entry's number, date and carrier.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class Sellasist : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Sellasist()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Returns true after the loop completes, whatever the individual entries' outcomes. An
        /// exception sets ErrMsg, returns false and leaves the later entries untouched.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool xReturn = false;

            try
            {
                // The client is built with the connection string and CzasPostoju.
                Shops.Sellasist xShopService = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);

                xShopService.SetAuthorizationParams(Wejscie.Login);
                xShopService.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // Shipments are fetched by OrderId. A null result leaves xOrderShipShop null,
                    // so a new shipment is added.
                    System.Collections.Generic.List<Shops.Definitions.Sellasist.OutPut.GetOrderShipments.OrderShipment> GetXShopOrderShipments = xShopService.DoRequest<System.Collections.Generic.List<Shops.Definitions.Sellasist.OutPut.GetOrderShipments.OrderShipment>>(string.Format("ordersshipments?order_id={0}", x.OrderId), SendHelperREST.TypeREST.GET);

                    Shops.Definitions.Sellasist.OutPut.GetOrderShipments.OrderShipment xOrderShipShop = null;

                    if (GetXShopOrderShipments != null)
                    {
                        // Matching uses exact string equality, so "A1" and "a1", or a number with
                        // a trailing space, count as different shipments.
                        xOrderShipShop = GetXShopOrderShipments.Where(w => w.tracking_number == x.Numer).FirstOrDefault();
                    }

                    // jeżeli zamówienie nie ma przesyłki o numerze podanym wcześniej
                    if (xOrderShipShop == null || xOrderShipShop.order_id == null)
                    {
                        // Both date fields take the raw Data string, both service fields take
                        // Spedytor, and file is sent empty.
                        Shops.Definitions.Sellasist.InPut.OrderShipment.OrderShipment xRquest = new Shops.Definitions.Sellasist.InPut.OrderShipment.OrderShipment
                        {
                            order_id = x.OrderId,
                            tracking_number = x.Numer,
                            date = x.Data,
                            service = x.Spedytor,
                            service_internal = x.Spedytor,
                            status = "Wygenerowano przesyłkę.",
                            last_status_check = x.Data,
                            file = string.Empty,
                        };

                        Shops.Definitions.Sellasist.OutPut.AddOrderShipment.AddOrderShipment AddXShopOrderShipments = xShopService.DoRequest<Shops.Definitions.Sellasist.OutPut.AddOrderShipment.AddOrderShipment>("ordersshipments", SendHelperREST.TypeREST.POST, xRquest);

                        // Success needs both a parsed reply and a 200 code. A null reply with 200
                        // enters neither branch, so Msg and Odebrano keep their earlier values.
                        if (AddXShopOrderShipments != null && xShopService.LastStatusCode == 200)
                        {
                            x.Msg = "List dodano";
                            x.Odebrano = true;

                            // A positive Status sends a PUT on the order with the new status.
                            // Whatever it returns, the loop moves on and the entry stays marked as
                            // added.
                            if (x.Status > 0)
                            {
                                Eksport.Interface.Zamowienia.Request.Sellasist.Order.UpdatePDF gRequest = new Zamowienia.Request.Sellasist.Order.UpdatePDF();
                                gRequest.status = x.Status;
                                Interface.Sellasist.Status.Response.GetNewPDF xGetNewPDF = xShopService.DoRequest<Interface.Sellasist.Status.Response.GetNewPDF>(string.Format("orders/{0}", x.OrderId), SendHelperREST.TypeREST.PUT, gRequest);

                                if (xGetNewPDF != null)
                                {
                                    if (xGetNewPDF.id > 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        else if (xShopService.LastStatusCode != 200)
                        {
                            // Any code other than 200 fails the entry with the client's ErrMsg,
                            // the code and the body.
                            x.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ", xShopService.LastStatusCode, xShopService.LastResponseBody, xShopService.ErrMsg);
                            x.Odebrano = false;
                        }
                    }
                    else if (xOrderShipShop.tracking_number == x.Numer) // ta przesyłka istnieje na SellAsist jako że sprawdzaliśmy wcześniej
                    {
                        x.Msg = string.Format("List przewozowy o numerze: {0} dla Spedytora: {1} już istnieje w systemie SellAsist.", x.Numer, x.Spedytor);
                        x.Odebrano = true;
                    }
                    else if (xOrderShipShop.tracking_number != x.Numer)
                    {
                        // jeżeli zamówienie ma przesyłkę o innym numerze, to dodajemy nową.

                        Shops.Definitions.Sellasist.InPut.OrderShipment.OrderShipment xRquest = new Shops.Definitions.Sellasist.InPut.OrderShipment.OrderShipment
                        {
                            order_id = x.OrderId,
                            tracking_number = x.Numer,
                            date = x.Data,
                            service = x.Spedytor,
                            service_internal = x.Spedytor,
                            status = "Wygenerowano przesyłkę.",
                            last_status_check = x.Data,
                            file = string.Empty,
                        };

                        Shops.Definitions.Sellasist.OutPut.AddOrderShipment.AddOrderShipment AddXShopOrderShipments = xShopService.DoRequest<Shops.Definitions.Sellasist.OutPut.AddOrderShipment.AddOrderShipment>("ordersshipments", SendHelperREST.TypeREST.POST, xRquest);

                        if (AddXShopOrderShipments != null && xShopService.LastStatusCode == 200)
                        {
                            x.Msg = "List dodano";
                            x.Odebrano = true;
                        }
                        else if (xShopService.LastStatusCode != 200)
                        {
                            x.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ", xShopService.LastStatusCode, xShopService.LastResponseBody, xShopService.ErrMsg);
                            x.Odebrano = false;
                        }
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
