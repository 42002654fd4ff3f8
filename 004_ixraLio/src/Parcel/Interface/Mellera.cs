/*
 * Drives the MelleRa courier through a REST client that Polacz builds fresh for each call from the
 * authorization and config. SendTheParcel posts an order built by Paczka, polls the new shipment
 * until a tracking number appears, then fetches its label through PobierzEtykiete. PrintLabel,
 * CheckPackage and DeletePackage reach a shipment by its numeric id, which SendTheParcel returns
 * as OrderId. Each method reads the outcome from the client's LastStatusCode, LastResponseBody and
 * OrginalByte right after its own request, so no other call on that client may come in between.
 * Failures and exceptions end up in Result and Message.
 */
using ixraLio.Parcel.Connection;
using ixraLio.Parcel.Interface.MELLERA.Request;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.SendHelperREST;
using static ixraLio.Parcel.Shipping;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Kurier MelleRa przez MelleraREST (ShipX): klucz API w Authorization.API, Id organizacji w
    /// UserID, nr Trucker w UserID2. Każda metoda zwraca OutputParcel zamiast rzucać wyjątek.
    /// </summary>
    internal class Mellera : IParcel
    {
        /// <summary>
        /// Ile razy odpytać przesyłkę o numer nadania po jej utworzeniu.
        /// </summary>
        private const int ProbyNumeru = 5;

        /// <summary>
        /// A null auth gives null credentials and Sandbox false; conf is read without a null check,
        /// so it must be set.
        /// </summary>
        private static MelleraREST Polacz(AuthParcel auth, ConfigParcel conf) =>
            new MelleraREST(auth?.API, auth?.Sandbox ?? false, auth?.UserID, auth?.UserID2, conf.ConnStrEmo, conf.IsDebug);

        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                // Both a non-blank API key and an organization id are needed before any request; a
                // null input already returns here, so input.UserID is never reached with a null
                // input.
                if (string.IsNullOrWhiteSpace(input?.API) || string.IsNullOrWhiteSpace(input.UserID))
                {
                    output.Message = "MelleRa: brak klucza API lub Id organizacji.";
                    return output;
                }
                var rest = Polacz(input, conf);
                var organizacja = rest.DoRequest<MELLERA.Response.CheckConnection.Organizations>($"v1/organizations/{input.UserID}", TypeREST.GET);
                // Success needs exactly status 200 and an organization with an id; any other 2xx,
                // or a body without an id, reports NOK with the status and raw body.
                output.Result = rest.LastStatusCode == 200 && organizacja?.id != null;
                output.Message = output.Result ? "OK" : "NOK: " + rest.LastStatusCode + " " + rest.LastResponseBody;
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Stan przesyłki w ShipX (Status, np. "delivered"); Result mówi, czy zapytanie się udało.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                var rest = Polacz(input.Authorization, conf);
                var shipment = rest.DoRequest<MELLERA.Response.Shipment>($"v1/shipments/{input.ShipmentId}", TypeREST.GET);
                // A non-200 status or an empty body leaves Result false and the status, tracking
                // and date fields unset.
                if (rest.LastStatusCode == 200 && shipment != null)
                {
                    output.Status = shipment.status;
                    output.TrackingNumber = shipment.tracking_number ?? string.Empty;
                    output.Created = shipment.created_at;
                    output.Result = true;
                    output.Message = shipment.status;
                }
                else
                {
                    output.Message = "NOK: " + rest.LastStatusCode + " " + rest.LastResponseBody;
                }
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Any 2xx status counts as deleted, so a 204 with no body gives Result true; the
        /// deserialized body is discarded.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                var rest = Polacz(input.Authorization, conf);
                rest.DoRequest<object>($"v1/shipments/{input.ShipmentId}", TypeREST.DELETE);
                output.Result = rest.LastStatusCode >= 200 && rest.LastStatusCode < 300;
                output.Message = output.Result ? "OK" : "NOK: " + rest.LastStatusCode + " " + rest.LastResponseBody;
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }
            return output;
        }

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                var rest = Polacz(input.Authorization, conf);
                // Extension and TrackingNumber are filled even when no label came back; the
                // tracking number is echoed from input, not fetched.
                output.ContentLabel = PobierzEtykiete(rest, input.ShipmentId, input.LabelType);
                output.Result = output.ContentLabel != null;
                output.Extension = "pdf";
                output.TrackingNumber = input.TrackingNumber;
                output.Message = output.Result ? "OK" : "NOK: " + rest.LastStatusCode + " " + rest.LastResponseBody;
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }
            return output;
        }

        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                var rest = Polacz(input.Authorization, conf);
                var shipment = rest.DoRequest<MELLERA.Response.Shipment>($"v1/organizations/{input.Authorization?.UserID}/shipments", TypeREST.POST, Paczka(input));
                // A non-2xx status, no body or an id of 0 stops here with Result false; ErrMsg
                // adds the raw response body to the short Message.
                if (rest.LastStatusCode < 200 || rest.LastStatusCode >= 300 || shipment == null || shipment.id == 0)
                {
                    output.Message = "Błąd: " + rest.LastStatusCode;
                    output.ErrMsg = $"{output.Message}{Environment.NewLine}{rest.LastResponseBody}";
                    return output;
                }

                // Numer nadania nadawany jest po potwierdzeniu przesyłki.
                for (int i = 0; i < ProbyNumeru && string.IsNullOrEmpty(shipment?.tracking_number); i++)
                {
                    // At most ProbyNumeru (5) extra GETs, stopping as soon as tracking_number is
                    // non-empty; a null reply keeps the previous shipment, so shipment.id stays
                    // usable. If all five stay empty, the shipment still succeeds below with an
                    // empty TrackingNumber.
                    shipment = rest.DoRequest<MELLERA.Response.Shipment>($"v1/shipments/{shipment.id}", TypeREST.GET) ?? shipment;
                }

                string shipmentId = shipment.id.ToString();
                // A label failure does not fail the shipment: Result stays true, ContentLabel and
                // the waybill content are null, and ErrMsg gets the label request's status and
                // body.
                byte[] content = PobierzEtykiete(rest, shipmentId, input.LabelType);
                if (content == null)
                {
                    output.ErrMsg += $"Generowanie etykiety: {rest.LastStatusCode}. {rest.LastResponseBody}";
                }

                output.Result = true;
                output.Message = "OK";
                output.Status = shipment.status;
                // Falls back to local time when the service sent no created_at.
                output.Created = shipment.created_at ?? DateTime.Now;
                output.OrderId = shipmentId;
                output.TrackingNumber = shipment.tracking_number ?? string.Empty;
                output.ContentLabel = content;
                // One waybill per shipment, whatever the number of parcels in the order.
                output.WallBils.Add(new WayBill
                {
                    TrackingNumber = output.TrackingNumber,
                    ShipmentId = shipmentId,
                    Extension = "pdf",
                    Content = content
                });
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek podczas wysyłania paczki: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Etykieta PDF: TypeLabel 2 to A6, pozostałe A4.
        /// </summary>
        private static byte[] PobierzEtykiete(MelleraREST rest, string shipmentId, int labelType)
        {
            // labelType 2 asks for A6 and any other value for the type normal, so both 1 and 0
            // give normal.
            rest.DoRequest<object>($"v1/shipments/{shipmentId}/label?format=pdf&type={(labelType == 2 ? "A6" : "normal")}", TypeREST.GET);
            // Only an exact 200 returns bytes; they are the raw bytes of the client's last
            // response, so this must directly follow the DoRequest.
            return rest.LastStatusCode == 200 ? rest.OrginalByte : null;
        }

        /// <summary>
        /// Buduje zlecenie: paczkomat dostaje gabaryt (ServiceSizeType small/medium/large), kurier
        /// wymiary w mm i wagę w kg z PackSizes.
        /// </summary>
        internal static Package Paczka(InputParcel input)
        {
            string gabaryt = input.ServiceSizeType;
            // A template size is any non-blank ServiceSizeType other than Manual and Automat:
            // small gives one parcel with template small and PackSizes is ignored, while Manual,
            // Automat or blank give one parcel per PackSizes entry.
            bool szablon = !string.IsNullOrWhiteSpace(gabaryt) && gabaryt != "Manual" && gabaryt != "Automat";
            var parcels = new List<MELLERA.Request.Parcel>();
            if (szablon)
            {
                parcels.Add(new MELLERA.Request.Parcel { template = gabaryt });
            }
            else
            {
                // Null PackSizes without a template yields an empty parcels array rather than an
                // error.
                foreach (var size in input.PackSizes ?? new List<Sizes>())
                {
                    parcels.Add(new MELLERA.Request.Parcel
                    {
                        dimensions = new Dimensions { length = size.SizeZ * 10, width = size.SizeX * 10, height = size.SizeY * 10, unit = "mm" },
                        weight = new Weight { amount = size.Weight, unit = "kg" }
                    });
                }
            }

            var r = input.Receiver;
            var s = input.Shipper;
            return new Package
            {
                receiver = r == null ? null : new Receiver
                {
                    name = r.name,
                    company_name = r.IsCompany ? (string.IsNullOrWhiteSpace(r.CompanyName) ? r.name : r.CompanyName) : null,
                    email = r.contactEmail,
                    phone = r.contactPhone,
                    address = new Address
                    {
                        street = r.street,
                        building_number = NumerBudynku(r.houseNumber, r.apartmentNumber),
                        city = r.city,
                        post_code = r.postalCode,
                        country_code = r.country
                    }
                },
                sender = s == null ? null : new Sender
                {
                    name = s.name,
                    company_name = s.name,
                    email = s.contactEmail,
                    phone = s.contactPhone,
                    address = new SenderAddress
                    {
                        street = s.street,
                        building_number = NumerBudynku(s.houseNumber, s.apartmentNumber),
                        city = s.city,
                        post_code = s.postalCode,
                        country_code = s.country
                    }
                },
                parcels = parcels.ToArray(),
                custom_attributes = new CustomAttributes
                {
                    target_point = string.IsNullOrWhiteSpace(input.DeliveryPoint) ? null : input.DeliveryPoint,
                    dropoff_point = string.IsNullOrWhiteSpace(input.DropoffPoint) ? null : input.DropoffPoint,
                    sending_method = string.IsNullOrWhiteSpace(input.DropoffPoint) ? "dispatch_order" : "parcel_locker"
                },
                insurance = input.Insurance ? new Insurance { amount = input.Amount, currency = input.Currency } : null,
                cod = input.COD ? new Cod { amount = input.Amount, currency = input.Currency } : null,
                service = input.ServiceType,
                additional_services = input.Addservices?.Where(a => a.Currier == Curriers.MELLERA && !string.IsNullOrWhiteSpace(a.SKU)).Select(a => a.SKU).ToArray(),
                reference = input.Reference,
                comments = input.Comment
            };
        }

        /// <summary>
        /// House 12 with apartment 5 gives 12/5; a blank apartment returns the house number as is.
        /// </summary>
        private static string NumerBudynku(string dom, string lokal) =>
            string.IsNullOrWhiteSpace(lokal) ? dom : $"{dom}/{lokal}";
    }
}
