/*
 * Implements the parcel interface against the Apaczka REST service, turning each operation into
 * one or two POST calls and mapping the reply into an OutputParcel. Each public method resolves
 * the app id and secret from the authorization data through ApaczkaCommon, builds a fresh
 * ApaczkaREST client, and treats a reply as successful only when the envelope is non-null and its
 * status field is 200. No state is kept between calls. SendTheParcel builds and posts an order,
 * then fetches the label for the new order id with the same client. Every method catches
 * exceptions and returns them as Result=false with the exception text.
 */
using ixraLio.Eksport;
using ixraLio.Parcel.Connection;
using ixraLio.Parcel.Interface.APACZKA;
using ixraLio.Parcel.Interface.APACZKA.Request;
using ixraLio.Parcel.Interface.APACZKA.Response;
using Newtonsoft.Json.Linq;
using static ixraLio.Parcel.Shipping;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Parcel.Interface
{
    // ReSharper disable once InconsistentNaming
    internal class Apaczka : IParcel
    {
        #region Check

        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel outp = new OutputParcel();
            try
            {
                var appId = ApaczkaCommon.ResolveAppId(input);
                var appSecret = ApaczkaCommon.ResolveAppSecret(input);
                // Empty credentials are rejected before any request is made; only this method and
                // SendTheParcel check them up front.
                if (string.IsNullOrWhiteSpace(appId)) { outp.Result=false; outp.Message="App ID (Login) nie może być puste."; return outp; }
                if (string.IsNullOrWhiteSpace(appSecret)) { outp.Result=false; outp.Message="App Secret nie może być puste."; return outp; }

                var rest = new ApaczkaREST(appId, appSecret, conf.ConnStrEmo, conf.IsDebug);
                // Success is judged by the envelope's status field being 200; a null response or a
                // different status falls through to the NOK branch.
                var response = rest.DoRequest<ApiEnvelope<Parcel.Interface.APACZKA.Response.ServiceStructureResponse>>("service_structure/", TypeREST.POST);

                if (response != null && response.status==200)
                {
                    outp.Result=true; outp.Message="OK";
                    // Each service becomes a DeliveryType whose SKU holds service_id as text, the
                    // same kind of number SendTheParcel requires in ServiceType. A missing
                    // response or services list throws here and ends in the exception branch.
                    outp.ShiperTypes = response.response.services.Select(s => new DeliveryType
                    {
                        Id = -1,
                        SKU = s.service_id?.ToString(),
                        Name = "APACZKA - "+s.supplier+" - "+s.name,
                        Currier = Curriers.Apaczka,
                        COD = false,
                        Insurance = false,
                        IsSystem = false
                    }).ToList();
                }
                else
                {
                    outp.Result=false;
                    // A null response or blank envelope message gives a bare "NOK"; otherwise the
                    // message is appended, e.g. "NOK: " followed by the envelope text.
                    outp.Message="NOK"+(response!=null&&!string.IsNullOrWhiteSpace(response.message)?": "+response.message:"");
                }
            }
            catch (Exception ex) { outp.Result=false; outp.Message="Wyjątek: "+ex.Message; }
            return outp;
        }

        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel outp = new OutputParcel();
            try
            {
                var appId = ApaczkaCommon.ResolveAppId(input.Authorization);
                var appSecret = ApaczkaCommon.ResolveAppSecret(input.Authorization);
                var rest = new ApaczkaREST(appId, appSecret, conf.ConnStrEmo, conf.IsDebug);
                // ShipmentId is used as the order id, matching the ord.id that SendTheParcel
                // stores as ShipmentId on the waybill.
                var response = rest.DoRequest<ApiEnvelope<Parcel.Interface.APACZKA.Response.OrderDetailsResponse>>($"order/{input.ShipmentId}/", TypeREST.POST);

                // The order object is read right after this, so a missing payload or order counts
                // as failure instead of raising an exception.
                if (response!=null && response.status==200 && response.response!=null && response.response.order!=null)
                {
                    outp.Result=true; outp.Message="OK";
                    outp.Status = response.response.order.status;
                    // When the order has no waybill number yet, only Status is returned and
                    // TrackingNumber stays unset.
                    if (!string.IsNullOrWhiteSpace(response.response.order.waybill_number))
                    {
                        outp.TrackingNumber = response.response.order.waybill_number;
                    }
                }
                else
                {
                    outp.Result=false;
                    outp.Message="NOK"+(response!=null&&!string.IsNullOrWhiteSpace(response.message)?": "+response.message:"");
                }
            }
            catch (Exception ex) { outp.Result=false; outp.Message="Wyjątek: "+ex.Message; }
            return outp;
        }

        #endregion

        #region Delete

        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel outp = new OutputParcel();
            try
            {
                var appId = ApaczkaCommon.ResolveAppId(input.Authorization);
                var appSecret = ApaczkaCommon.ResolveAppSecret(input.Authorization);
                var rest = new ApaczkaREST(appId, appSecret, conf.ConnStrEmo, conf.IsDebug);
                // The payload is typed as JToken because only the envelope status decides the
                // result.
                var response = rest.DoRequest<ApiEnvelope<JToken>>($"cancel_order/{input.ShipmentId}/", TypeREST.POST);

                if (response!=null && response.status==200)
                {
                    outp.Result=true; outp.Message="OK";
                }
                else
                {
                    outp.Result=false;
                    outp.Message="NOK"+(response!=null&&!string.IsNullOrWhiteSpace(response.message)?": "+response.message:"");
                }
            }
            catch (Exception ex) { outp.Result=false; outp.Message="Wyjątek podczas anulowania: "+ex.Message; }
            return outp;
        }

        #endregion

        #region PrintLabel

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel outp = new OutputParcel();
            try
            {
                var appId = ApaczkaCommon.ResolveAppId(input.Authorization);
                var appSecret = ApaczkaCommon.ResolveAppSecret(input.Authorization);
                var rest = new ApaczkaREST(appId, appSecret, conf.ConnStrEmo, conf.IsDebug);
                var response = rest.DoRequest<ApiEnvelope<Parcel.Interface.APACZKA.Response.WaybillResponse>>($"waybill/{input.ShipmentId}/", TypeREST.POST);

                if (response!=null && response.status==200 && response.response!=null && !string.IsNullOrWhiteSpace(response.response.waybill))
                {
                    outp.Result=true; outp.Message="OK";
                    // The label arrives Base64-encoded; a malformed string throws, which the catch
                    // turns into the label error message.
                    outp.ContentLabel = Convert.FromBase64String(response.response.waybill);

                    // When the caller already has a tracking number, the second request is skipped
                    // and outp.TrackingNumber is not filled. A failed order lookup leaves Result
                    // true.
                    if (string.IsNullOrWhiteSpace(input.TrackingNumber))
                    {
                        // Pobranie numeru śledzenia poprzez pobranie zamówienia (order)
                        var orderResponse = rest.DoRequest<ApiEnvelope<Parcel.Interface.APACZKA.Response.OrderDetailsResponse>>($"order/{input.ShipmentId}/", TypeREST.POST);
                        if (orderResponse!=null && orderResponse.status==200 && orderResponse.response?.order!=null)
                        {
                            outp.TrackingNumber = orderResponse.response.order.waybill_number;
                        }
                    }
                }
                else
                {
                    outp.Result=false;
                    outp.Message="NOK"+(response!=null&&!string.IsNullOrWhiteSpace(response.message)?": "+response.message:"");
                }
            }
            catch (Exception ex) { outp.Result=false; outp.Message="Wyjątek podczas pobierania etykiety: "+ex.Message; }
            return outp;
        }

        #endregion

        #region Send

        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            OutputParcel outp = new OutputParcel();
            try
            {
                var appId = ApaczkaCommon.ResolveAppId(input.Authorization);
                var appSecret = ApaczkaCommon.ResolveAppSecret(input.Authorization);
                if (string.IsNullOrWhiteSpace(appId) || string.IsNullOrWhiteSpace(appSecret))
                {
                    outp.Result = false;
                    outp.Message = "Brak AppId/AppSecret w autoryzacji.";
                    return outp;
                }

                // ServiceType must parse as a positive invariant-culture integer. For example,
                // "123" passes, while "abc" or "0" is rejected before any request is sent.
                if (!int.TryParse(input.ServiceType, NumberStyles.Integer, CultureInfo.InvariantCulture, out var serviceIdLocal)
                    || serviceIdLocal <= 0)
                {
                    outp.Result = false;
                    outp.Message = "Apaczka: InputParcel.ServiceType musi zawierać liczbowe service_id (np. \"123\").";
                    return outp;
                }
                // At least one package is required before the client is even created.
                if (input.PackSizes == null || input.PackSizes.Count == 0)
                {
                    outp.Result = false;
                    outp.Message = "Apaczka: brak paczek (PackSizes).";
                    return outp;
                }

                var rest = new ApaczkaREST(appId, appSecret, conf.ConnStrEmo, conf.IsDebug);

                // Each phone is normalized with its own party's country; a missing Receiver or
                // Shipper passes nulls instead of throwing.
                var phoneReceiver = ApaczkaCommon.NormalizePhone(input.Receiver?.contactPhone, input.Receiver?.country);
                var phoneSender   = ApaczkaCommon.NormalizePhone(input.Shipper?.contactPhone,   input.Shipper?.country);

                // isZebra:false asks for a PDF label.
                var order = ApaczkaCommon.BuildOrder(input, serviceIdLocal, phoneReceiver, phoneSender, isZebra:false);

                // WRAP
                var env = new OrderSendRequest { order = order };

                var response = rest.DoRequest<ApiEnvelope<Parcel.Interface.APACZKA.Response.OrderSendResponse>>("order_send/", TypeREST.POST, env);

                // A non-empty order id is required because the label request below is addressed by
                // that id.
                if (response != null && response.status == 200 && response.response?.order != null && !string.IsNullOrWhiteSpace(response.response.order.id))
                {
                    var ord = response.response.order;
                    outp.Result = true;
                    outp.Message = "OK";
                    outp.Status  = ord.status;
                    // Created records local time at the moment of acceptance, not a time taken
                    // from the service reply.
                    outp.Created = DateTime.Now;

                    // Directly call waybill wrapper returning ApiEnvelope<WaybillResponse>
                    var labelResp = rest.DoRequest<ApiEnvelope<Parcel.Interface.APACZKA.Response.WaybillResponse>>($"waybill/{ord.id}/", TypeREST.POST);
                    // A failed label fetch does not turn Result to false. The waybill is still
                    // added with null content and the default "pdf" extension, and the error goes
                    // to ErrMsg.
                    byte[] content = null; 
                    string extension = "pdf";
                    if (labelResp != null && labelResp.status == 200 && labelResp.response != null && !string.IsNullOrWhiteSpace(labelResp.response.waybill))
                    {
                        content = Convert.FromBase64String(labelResp.response.waybill);
                        if (!string.IsNullOrWhiteSpace(labelResp.response.type))
                        {
                            // The extension comes from the reply's type, trimmed and lowercased;
                            // for example, " PDF " becomes "pdf".
                            extension = labelResp.response.type.Trim().ToLowerInvariant();
                        }
                    }
                    else
                    {
                        // Uses the client's last status code and response body, taken after the
                        // waybill request just made.
                        outp.ErrMsg += $"Generowanie etykiety: {rest.LastStatusCode}. {rest.LastResponseBody}";
                    }

                    // One entry is added per order, pairing its tracking number, label bytes and
                    // order id for later calls by ShipmentId.
                    outp.WallBils.Add(new WayBill
                    {
                        TrackingNumber = ord.waybill_number,
                        Content = content,
                        ShipmentId = ord.id,
                        Extension = extension,
                    });

                    outp.TrackingNumber = ord.waybill_number;
                    outp.ContentLabel   = content;
                }
                else
                {
                    outp.Result = false;
                    // Starts from the client's last status code, appends the envelope message when
                    // present, and copies the result plus the raw body into ErrMsg.
                    outp.Message = "Błąd: " + rest.LastStatusCode.ToString();
                    if (response != null && !string.IsNullOrWhiteSpace(response.message))
                        outp.Message += ". " + response.message;
                    outp.ErrMsg = $"{outp.Message}{Environment.NewLine}{rest.LastResponseBody}";
                }

            }
            catch (Exception ex)
            {
                // Only Message is set here; ErrMsg stays as it was.
                outp.Result = false;
                outp.Message = "Wyjątek podczas wysyłania paczki: " + ex.Message;
            }
            return outp;
        }

        #endregion
    }
}
