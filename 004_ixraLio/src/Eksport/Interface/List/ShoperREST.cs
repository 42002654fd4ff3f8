/*
 * Adds a parcel carrying the waybill number to each Shoper order that does not yet have one. The
 * client is authorized once, and the shop's delivery methods are fetched once through
 * Status.ShoperREST sharing the same Wejscie. Each waybill is then resolved to a shipping id, its
 * order's parcels are queried, and a parcel is posted only when none exists. Per-item results go
 * to Msg and Odebrano; Export returns true unless an exception escapes, which fills ErrMsg.
 */
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using Newtonsoft.Json;
using System.Data;
using ixraLio.Eksport.Interface.Status;

namespace ixraLio.Eksport.Interface.List
{
    class ShoperREST : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public ShoperREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ixraLio.ERP.wyslij.listy.listy _raport)
        {
            bool result = false;

            try
            {
                Eksport.Shops.ShoperREST api = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                api.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                api.ForceAuthorizationIfNecessary(Wejscie.Url);

                var deliveryList = new ixraLio.Eksport.Interface.Status.ShoperREST() { Wejscie = Wejscie }.GETDeliveries();
                // With a null or empty delivery list no waybill is touched, yet Export still
                // returns true.
                if (deliveryList != null && deliveryList.Count > 0)
                {

                    foreach (ixraLio.ERP.wyslij.listy.list c in Wejscie.List.Listy_przewozowe)
                    {
                        var orderID = c.OuterID;
                        // A set OuterID other than "0" is used directly as the shipping id;
                        // otherwise the carrier is looked up by name, trimmed and
                        // case-insensitive, so " DPD " matches "dpd".
                        if (string.IsNullOrEmpty(orderID) || orderID == "0")
                        {
                            var deliveryCode = deliveryList.Where(x => x.Name.Trim().ToLower() == c.Spedytor.Trim().ToLower()).FirstOrDefault();
                            if (deliveryCode != null && deliveryCode.Id != 0)
                            {
                                orderID = deliveryCode.Id.ToString();
                            }
                        }
                        int orederIDI = 0;
                        // A non-numeric or non-positive id leaves orederIDI at 0, which sends the
                        // item to the carrier-not-found branch.
                        int.TryParse(orderID, out orederIDI);
                        if (orederIDI > 0)
                        {
                            Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel parcel = new Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel();
                            parcel.order_id = (int)c.OrderId;

                            // Existing parcels are queried by order id only, not by waybill
                            // number.
                            List<Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel> l = api.DoListRequest<Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.OrderParcel, Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel>
                                ("parcels", Eksport.SendHelperREST.TypeREST.GET, parcel, false, 4);
                            // A parcel is created only when the query succeeded with no parcels; a
                            // null result falls to the else branch with no parcel to compare.
                            if (l != null && l.Count == 0)
                            {
                                Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel parcelInput = new Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel();
                                parcelInput.order_id = (int)c.OrderId;
                                parcelInput.shipping_code = c.Numer;
                                parcelInput.shipping_id = orederIDI;
                                api.DoRequest<int>("parcels", Eksport.SendHelperREST.TypeREST.POST, parcelInput, false);

                                // 200 and 201 count as created; any other status writes the code,
                                // response and API error into Msg.
                                if (api.LastStatusCode == 200 || api.LastStatusCode == 201)
                                {
                                    c.Msg = "List dodano";
                                    c.Odebrano = true;
                                }
                                else
                                    if (api.LastStatusCode != 200)
                                {
                                    c.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ",
                                       api.LastStatusCode, api.LastRequestResult, api.ErrMsg);
                                    c.Odebrano = false;
                                }
                            }
                            else
                            {
                                // Only the first existing parcel is compared: a matching code
                                // marks the waybill as already present, while a different code
                                // leaves the item's Msg and Odebrano unchanged and adds nothing.
                                Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel.Parcel first = l != null ? l.FirstOrDefault() : null;  
                                
                                if (first != null && first.shipping_code == c.Numer)
                                {
                                    c.Msg = string.Format("List przewozowy o numerze: {0} dla Spedytora: {1} już istnieje w systemie.", c.Numer, c.Spedytor);
                                    c.Odebrano = true;
                                }
                            }
                        } 
                        else
                        {
                            c.Msg = "List nie został dodany. Nie odnaleziono spedytora na sklepie o nazwie: " + c.Spedytor;
                            c.Odebrano = false;
                        }
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                result = false;
            }

            return result;
        }
    }
}
