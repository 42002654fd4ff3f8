/*
 * Sends tag and status changes for Linnworks orders through Shops.Linnworks requests, and supplies
 * fixed option lists for the IStatus interface. The caller fills Wejscie.Status with TagID, GUID
 * or GUIDs, Id and BezStatusu, then calls Wyslij, WyslijFlaga or WyslijKoniec. Each of these may
 * first post ChangeOrderTag requests and then hands over to ZmienStatus. ZmienStatus either does
 * nothing, marks the pick list printed, or reads the order and writes its general info back with a
 * new status. Outcomes reach the caller through the boolean return and ErrMsg.
 */
using System;
using System.Collections.Generic;
using ixraLio.Eksport.Interface;
using bralaVik.Helpers.New;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status
{
    class Linnworks : IStatus
    {

        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public Linnworks()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // ErrMsg starts empty, so a caller reading it before any send sees no text;
            // ZmienStatus sets it to "OK" or an error message.
            ErrMsg = "";
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Always returns a new empty list; no request is made.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETChannels()
        {
            // Each GET list below is built fresh per call, and Id 0 is the entry the caller sees
            // first; here it is the only entry.
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETTags()
        {
            // Id 0 is the placeholder entry; Wyslij and WyslijKoniec only tag an order when TagID
            // is above 0, so choosing Id 0 sends no tag.
            return new List<ShopStatus>() { 
            new ShopStatus() { Id = 0, SKU = "", Name = "Brak obsługi" },
            new ShopStatus() { Id = 1, SKU = "", Name = "Tag 1" },
            new ShopStatus() { Id = 2, SKU = "", Name = "Tag 2" },
            new ShopStatus() { Id = 3, SKU = "", Name = "Tag 3" },
            new ShopStatus() { Id = 4, SKU = "", Name = "Tag 4" },
            new ShopStatus() { Id = 5, SKU = "", Name = "Tag 5" },
            new ShopStatus() { Id = 6, SKU = "", Name = "Tag 6" }
            };
        }

        public List<ShopStatus> GETstatus()
        {
            // These Ids drive ZmienStatus: 6 sends nothing, 5 marks the pick list printed, and any
            // other Id is written as the order status, with -1 sent as 0.
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "", Name = "Brak obsługi" },
                new ShopStatus() { Id = -1, SKU = "", Name = "UNPAID" },
                new ShopStatus() { Id = 1, SKU = "", Name = "PAID" },
                new ShopStatus() { Id = 2, SKU = "", Name = "RETURN" },
                new ShopStatus() { Id = 3, SKU = "", Name = "PENDING" },
                new ShopStatus() { Id = 4, SKU = "", Name = "RESEND" },
                new ShopStatus() { Id = 5, SKU = "", Name = "SetPickListPrinted" },
                new ShopStatus() { Id = 6, SKU = "", Name = "without changes" }};
        }

        public bool Wyslij()
        {
            // Tagging runs before the status change, and the boolean results of the ChangeOrderTag
            // requests are not read here.
            if (Wejscie.Status.TagID > 0)
            {
                // A non-empty GUIDs list takes precedence over the single GUID, and GUID is then
                // not checked at all.
                if (Wejscie.Status.GUIDs != null && Wejscie.Status.GUIDs.Count > 0)
                {
                    foreach (var guid in Wejscie.Status.GUIDs)
                    {
                        // One request per order: each carries a one-element GUID list serialized
                        // to a JSON string, for example ["…"] for a single order.
                        var req = new Shops.Definitions.Linnworks.Request.Status.ChangeOrderTag
                        {
                            orderIds = JsonConvert.SerializeObject(new List<Guid> { new Guid(guid) }),
                            tag = Wejscie.Status.TagID
                        };

                        Shops.Linnworks.DoRequest<bool>("Orders/ChangeOrderTag", SendHelperREST.TypeREST.POST, false, req);
                    }
                }
                else
                {
                    // Without GUIDs this path needs GUID; it returns false before any status
                    // change is tried.
                    if (string.IsNullOrEmpty(Wejscie.Status.GUID))
                    {
                        ErrMsg = "Nie przekazano GUID zamówienia. Zmiana tagu w takim wypadku nie jest możliwa.";
                        return false;
                    }

                    var req = new Shops.Definitions.Linnworks.Request.Status.ChangeOrderTag
                    {
                        orderIds = JsonConvert.SerializeObject(new List<Guid> { new Guid(Wejscie.Status.GUID) }),
                        tag = Wejscie.Status.TagID
                    };

                    Shops.Linnworks.DoRequest<bool>("Orders/ChangeOrderTag", SendHelperREST.TypeREST.POST, false, req);
                }
            }

            // When BezStatusu is true the || short-circuits, ZmienStatus is not called and the
            // result is true even though tagging ran.
            return Wejscie.Status.BezStatusu || ZmienStatus();
        }

        /// <summary>
        /// Applies Status.Id as listed in GETstatus. ErrMsg receives the failure text, or "OK" on a
        /// 204 response; any other response code returns false.
        /// </summary>
        bool ZmienStatus()
        {
            bool rez = true;

            try
            {
                // Id 6 ("without changes" in GETstatus) succeeds without any request and leaves
                // ErrMsg as it was.
                if (Wejscie.Status.Id == 6)
                {
                    rez = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(Wejscie.Status.GUID))
                    {
                        // The pick-list branch returns before ForceAuthorizationIfNecessary below,
                        // so that call only precedes the GetOrderById path.
                        if (Wejscie.Status.Id == 5)
                        {
                            // The order id goes in a one-element array, and the whole object is
                            // serialized again into the request string of the outer request.
                            var r1 = new Shops.Definitions.Linnworks.Request.Status.SetPickListPrintedReq()
                            {
                                BatchAssignmentMode = 0,
                                OrderIds = new[] { new Guid(Wejscie.Status.GUID) }
                            };

                            var req = new Shops.Definitions.Linnworks.Request.Status.SetPickListPrinted
                            {
                                request = JsonConvert.SerializeObject(r1)
                            };

                            Shops.Linnworks.DoRequest<object>("Orders/SetPickListPrinted", SendHelperREST.TypeREST.POST, false, req);

                            // Only HTTP 204 sets ErrMsg to "OK"; any other code is a failure and
                            // ErrMsg gets the code and the reply.
                            if (Shops.Linnworks.LastStatusCode != 204)
                            {
                                ErrMsg = string.Format("Bład podczas wysyłania statusu zamówienia. Błąd {0}. Odpowiedź : {1}", Shops.Linnworks.LastStatusCode, Shops.Linnworks.LastRequestResponse);
                                return false;
                            }
                            else
                            {
                                ErrMsg = "OK";
                                return true;
                            }
                        }

                        // Receives Wejscie.Url and Wejscie.IdUstawienia before the order is read.
                        Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                        // The current order is fetched first so its GeneralInfo values can be
                        // copied into the update unchanged.
                        var req2 = new Shops.Definitions.Linnworks.Request.Status.GetOrderById
                        {
                            pkOrderId = new Guid(Wejscie.Status.GUID)
                        };

                        var order = Shops.Linnworks.DoRequest<Shops.Definitions.Linnworks.Response.Status.Order>("Orders/GetOrderById", SendHelperREST.TypeREST.POST, false, req2);

                        if (order != null)
                        {
                            // Every field except Status is copied from the fetched order, so the
                            // write changes only the status. If GeneralInfo is null, the exception
                            // is caught below and reported in ErrMsg.
                            var orderGeneralInfo = new Shops.Definitions.Linnworks.Request.Status.OrderGeneralInfo
                            {
                                Status = Wejscie.Status.Id < 0 ? 0 : Wejscie.Status.Id,
                                DespatchByDate = order.GeneralInfo.DespatchByDate,
                                ExternalReferenceNum = order.GeneralInfo.ExternalReferenceNum,
                                HasScheduledDelivery = order.GeneralInfo.HasScheduledDelivery,
                                HoldOrCancel = order.GeneralInfo.HoldOrCancel,
                                InvoicePrinted = order.GeneralInfo.InvoicePrinted,
                                IsParked = order.GeneralInfo.IsParked,
                                IsRuleRun = order.GeneralInfo.IsRuleRun,
                                LabelError = order.GeneralInfo.LabelError,
                                LabelPrinted = order.GeneralInfo.LabelPrinted,
                                Location = order.GeneralInfo.Location,
                                Notes = order.GeneralInfo.Notes,
                                NumItems = order.GeneralInfo.NumItems,
                                PartShipped = order.GeneralInfo.PartShipped,
                                PickListPrinted = order.GeneralInfo.PickListPrinted,
                                ReceivedDate = order.GeneralInfo.ReceivedDate,
                                ReferenceNum = order.GeneralInfo.ReferenceNum,
                                SecondaryReference = order.GeneralInfo.SecondaryReference,
                                Source = order.GeneralInfo.Source,
                                SubSource = order.GeneralInfo.SubSource
                            };

                            // The general info is sent as a JSON string in info, together with the
                            // order GUID, and wasDraft is false.
                            var req3 = new Shops.Definitions.Linnworks.Request.Status.SetOrderGeneralInfo
                            {
                                info=JsonConvert.SerializeObject(orderGeneralInfo),
                                orderId=new Guid(Wejscie.Status.GUID),
                                wasDraft=false
                            };

                            Shops.Linnworks.DoRequest<bool>("Orders/SetOrderGeneralInfo", SendHelperREST.TypeREST.POST, false, req3);

                            // As in the pick-list branch, success depends on LastStatusCode read
                            // straight after this request, so no other request may run between
                            // them.
                            if (Shops.Linnworks.LastStatusCode != 204)
                            {
                                ErrMsg = string.Format("Bład podczas wysyłania statusu zamówienia. Błąd {0}. Odpowiedź : {1}", Shops.Linnworks.LastStatusCode, Shops.Linnworks.LastRequestResponse);
                                return false;
                            }
                            else
                            {
                                ErrMsg = "OK";
                                return true;
                            }
                        }
                        else
                        {
                            // A null reply from GetOrderById stops the update without writing
                            // anything.
                            ErrMsg = "Bład podczas wysyłania statusu zamówienia. Błąd serializacji zamówienia";
                            rez = false;
                        }
                    }
                    else
                    {
                        // Every Id other than 6 needs GUID; the GUIDs list that Wyslij accepts is
                        // not used here.
                        ErrMsg = "Nie przekazano GUID zamówienia. Aktualizacja statusu w taki mwypadku nie jest możliwa.";
                        rez = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is reported as a failure.
                ErrMsg = "Bład podczas wysyłania statusu zamówienia. Opis:" + e.Message;
                // Exceptions include malformed GUID strings and failures inside the DoRequest
                // calls. Only the message text is kept, and the method returns false instead of
                // throwing.
                rez = false;
            }

            return rez;
        }

        /// <summary>
        /// Changes the status only: no tag is sent and BezStatusu is not consulted.
        /// </summary>
        public bool WyslijFlaga()
        {
            return ZmienStatus();
        }


        public bool WyslijKoniec()
        {
            // Tags only through the single GUID and ignores GUIDs. When GUID is empty the tag is
            // skipped without an error, unlike in Wyslij.
            if (Wejscie.Status.TagID > 0 && !string.IsNullOrEmpty(Wejscie.Status.GUID))
            {
                var req = new Shops.Definitions.Linnworks.Request.Status.ChangeOrderTag
                {
                    orderIds = JsonConvert.SerializeObject(new List<Guid> { new Guid(Wejscie.Status.GUID) }),
                    tag = Wejscie.Status.TagID
                };

                Shops.Linnworks.DoRequest<bool>("Orders/ChangeOrderTag", SendHelperREST.TypeREST.POST, false, req);
            }

            // Unlike Wyslij, the status change always runs here, whatever BezStatusu holds.
            return ZmienStatus();
        }

        public List<ShopStatus> GETFields()
        {
            // GETFields and GETSets both return new empty lists.
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
