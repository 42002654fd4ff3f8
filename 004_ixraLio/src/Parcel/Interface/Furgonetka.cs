/*
 * Implements the IParcel operations against the Furgonetka REST API: checking credentials,
 * creating a shipment, reading its status, cancelling it and downloading its label. Each method
 * resolves the client id and secret from the authorization data through FurgonetkaCommon and opens
 * its own FurgonetkaREST client, which is disposed when the method ends. It then sends one
 * request, or two when creating a shipment. Success is judged from the client's LastStatusCode
 * being 2xx, and the outcome is copied into a fresh OutputParcel. Nothing is shared between calls,
 * and every exception is turned into a failed result instead of being thrown to the caller.
 */
using System;
using ixraLio.Eksport;
using ixraLio.Model;
using ixraLio.Parcel.Connection;
using ixraLio.Parcel.Interface.FURGONETKA;
using ixraLio.Parcel.Interface.FURGONETKA.Response;

namespace ixraLio.Parcel.Interface
{
    public class Furgonetka : IParcel
    {
        /// <summary>
        /// Verifies the credentials by calling the capabilities endpoint; on failure the raw
        /// response body is returned after the "NOK: " prefix.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel o = new OutputParcel();
            try
            {
                string clientId = FurgonetkaCommon.ResolveClientId(input);
                string clientSecret = FurgonetkaCommon.ResolveClientSecret(input);
                // Blank credentials are rejected before any client is built, so no request goes
                // out.
                if (string.IsNullOrWhiteSpace(clientId) || string.IsNullOrWhiteSpace(clientSecret))
                {
                    o.Result = false;
                    o.Message = "Furgonetka: brak ClientId/ClientSecret w autoryzacji.";
                    return o;
                }
                using (FurgonetkaREST rest = new FurgonetkaREST(clientId, clientSecret, conf.IsDebug, 60))
                {
                    // The deserialized result is discarded; only the status code and body read
                    // from the client afterwards decide the outcome.
                    rest.DoRequest<object>("capabilities", SendHelperREST.TypeREST.GET);
                    // The range 200 to 299 is inclusive, so 204 counts as success and 302 does
                    // not.
                    o.Result = rest.LastStatusCode >= 200 && rest.LastStatusCode < 300;
                    o.Message = o.Result ? "OK" : "NOK: " + rest.LastResponseBody;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while resolving credentials or constructing
                // the client, becomes Result false, so callers only need to inspect Result and
                // Message.
                o.Result = false;
                o.Message = "Wyjątek: " + ex.Message;
            }
            return o;
        }

        /// <summary>
        /// Looks up an existing shipment by ShipmentId and copies its status and tracking number
        /// into the output.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel o = new OutputParcel();
            try
            {
                string clientId = FurgonetkaCommon.ResolveClientId(input.Authorization);
                string clientSecret = FurgonetkaCommon.ResolveClientSecret(input.Authorization);
                using (FurgonetkaREST rest = new FurgonetkaREST(clientId, clientSecret, conf.IsDebug, 60))
                {
                    ShipmentDetailsResponse det = rest.DoRequest<ShipmentDetailsResponse>(FurgonetkaEndpoints.Shipment(input.ShipmentId), SendHelperREST.TypeREST.GET);
                    // A 2xx reply whose body did not deserialize (det is null) still counts as a
                    // failure.
                    if (rest.LastStatusCode >= 200 && rest.LastStatusCode < 300 && det != null)
                    {
                        o.Result = true;
                        o.Message = "OK";
                        o.Status = det.status;
                        o.TrackingNumber = det.tracking_number;
                    }
                    else
                    {
                        o.Result = false;
                        o.Message = "NOK: " + rest.LastResponseBody;
                    }
                }
            }
            catch (Exception ex)
            {
                o.Result = false;
                o.Message = "Wyjątek: " + ex.Message;
            }
            return o;
        }

        /// <summary>
        /// Cancels the shipment with a POST to its cancel endpoint, sending no request body.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel o = new OutputParcel();
            try
            {
                string clientId = FurgonetkaCommon.ResolveClientId(input.Authorization);
                string clientSecret = FurgonetkaCommon.ResolveClientSecret(input.Authorization);
                using (FurgonetkaREST rest = new FurgonetkaREST(clientId, clientSecret, conf.IsDebug, 60))
                {
                    rest.DoRequest<object>(FurgonetkaEndpoints.Cancel(input.ShipmentId), SendHelperREST.TypeREST.POST);
                    o.Result = rest.LastStatusCode >= 200 && rest.LastStatusCode < 300;
                    o.Message = o.Result ? "OK" : "NOK: " + rest.LastResponseBody;
                }
            }
            catch (Exception ex)
            {
                o.Result = false;
                o.Message = "Wyjątek podczas anulowania: " + ex.Message;
            }
            return o;
        }

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel o = new OutputParcel();
            try
            {
                string clientId = FurgonetkaCommon.ResolveClientId(input.Authorization);
                string clientSecret = FurgonetkaCommon.ResolveClientSecret(input.Authorization);
                using (FurgonetkaREST rest = new FurgonetkaREST(clientId, clientSecret, conf.IsDebug, 60))
                {
                    // LabelType 99 requests a zpl label; every other value, including 0, falls
                    // back to pdf.
                    string ext = input.LabelType == 99 ? "zpl" : "pdf";
                    byte[] lbl = rest.DoRequest<byte[]>(FurgonetkaEndpoints.Label(input.ShipmentId, ext), SendHelperREST.TypeREST.GET);
                    // An empty byte array counts as failure even with a 2xx status, so a
                    // successful result never carries a zero-length label.
                    if (rest.LastStatusCode >= 200 && rest.LastStatusCode < 300 && lbl != null && lbl.Length > 0)
                    {
                        o.Result = true;
                        o.Message = "OK";
                        o.ContentLabel = lbl;
                    }
                    else
                    {
                        o.Result = false;
                        o.Message = "NOK: " + rest.LastResponseBody;
                    }
                }
            }
            catch (Exception ex)
            {
                o.Result = false;
                o.Message = "Wyjątek podczas pobierania etykiety: " + ex.Message;
            }
            return o;
        }

        /// <summary>
        /// Creates a shipment and then, using the same client, downloads its PDF label.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            OutputParcel o = new OutputParcel();
            try
            {
                string clientId = FurgonetkaCommon.ResolveClientId(input.Authorization);
                string clientSecret = FurgonetkaCommon.ResolveClientSecret(input.Authorization);
                if (string.IsNullOrWhiteSpace(clientId) || string.IsNullOrWhiteSpace(clientSecret))
                {
                    o.Result = false;
                    o.Message = "Furgonetka: brak ClientId/ClientSecret w autoryzacji.";
                    return o;
                }
                // The checks run in order (credentials, then at least one package, then a service
                // identifier), and the first one that fails is reported without sending anything.
                if (input.PackSizes == null || input.PackSizes.Count == 0)
                {
                    o.Result = false;
                    o.Message = "Furgonetka: brak paczek (PackSizes).";
                    return o;
                }
                if (string.IsNullOrWhiteSpace(input.ServiceType))
                {
                    o.Result = false;
                    o.Message = "Furgonetka: InputParcel.ServiceType jest puste (potrzebny identyfikator usługi).";
                    return o;
                }

                using (FurgonetkaREST rest = new FurgonetkaREST(clientId, clientSecret, conf.IsDebug, 60))
                {
                    // FurgonetkaCommon maps the InputParcel onto the request body that is posted
                    // to "shipments".
                    ixraLio.Parcel.Interface.FURGONETKA.Request.CreateShipmentRequest req = FurgonetkaCommon.BuildCreateShipmentRequest(input);
                    CreateShipmentResponse resp = rest.DoRequest<CreateShipmentResponse>("shipments", SendHelperREST.TypeREST.POST, req);
                    // A non-blank shipment id is required because both the label download and the
                    // waybill depend on it.
                    if (rest.LastStatusCode >= 200 && rest.LastStatusCode < 300 && resp != null && !string.IsNullOrWhiteSpace(resp.id))
                    {
                        o.Result = true;
                        o.Message = "OK";
                        // Created is stamped with local time when the create call succeeds, before
                        // the label is fetched.
                        o.Created = DateTime.Now;
                        // The label is always requested as pdf, whatever LabelType says, and the
                        // same byte array is stored both in the waybill and in ContentLabel.
                        byte[] pdf = rest.DoRequest<byte[]>(FurgonetkaEndpoints.Label(resp.id, "pdf"), SendHelperREST.TypeREST.GET);
                        o.WallBils.Add(new WayBill
                        {
                            ShipmentId = resp.id,
                            TrackingNumber = resp.tracking_number,
                            Content = pdf,
                            Extension = "pdf"
                        });
                        o.TrackingNumber = resp.tracking_number;
                        o.ContentLabel = pdf;
                    }
                    else
                    {
                        o.Result = false;
                        // Message carries only the status code, while ErrMsg appends the response
                        // body on a new line, for example "Błąd: 400" followed by the body.
                        o.Message = "Błąd: " + rest.LastStatusCode;
                        o.ErrMsg = o.Message + Environment.NewLine + rest.LastResponseBody;
                    }
                }
            }
            catch (Exception ex)
            {
                o.Result = false;
                // Unlike the HTTP failure branch, this path leaves ErrMsg unset and reports the
                // exception text only in Message.
                o.Message = "Wyjątek podczas wysyłania paczki: " + ex.Message;
            }
            return o;
        }
    }
}
