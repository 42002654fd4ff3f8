/*
 * Turns the program's generic parcel input into the shipment-creation body for the carrier API,
 * and holds the relative endpoint paths used with it. Credentials are picked from AuthParcel
 * fields in fallback order. BuildCreateShipmentRequest normalizes addresses, currency and country
 * codes, rounds sizes up to whole centimetres and turns money amounts into whole minor units.
 */
using System;
using System.Collections.Generic;
using ixraLio.Parcel.Interface.FURGONETKA.Request;

namespace ixraLio.Parcel.Interface.FURGONETKA
{
    /// <summary>
    /// Paths carry no host or leading slash; the helpers insert id and format verbatim, e.g.
    /// Cancel("123") gives shipments/123/cancel.
    /// </summary>
    internal static class FurgonetkaEndpoints
    {
        public const string Capabilities   = "capabilities";
        public const string Carriers       = "carriers";
        public const string Valuation      = "shipments/valuation";
        public const string CreateShipment = "shipments";

        public static string Shipment(string id) => $"shipments/{id}";
        public static string Cancel(string id) => $"shipments/{id}/cancel";
        public static string Label(string id, string format) => $"shipments/{id}/label?format={format}";
    }

    internal static class FurgonetkaCommon
    {
        /// <summary>clientId: AuthParcel.UserName (primary), API, UserID (aliases)</summary>
        public static string ResolveClientId(AuthParcel a)
        {
            // A whitespace-only UserName or API is skipped; UserID is returned as is, even if
            // blank, and a null AuthParcel yields null.
            if (!string.IsNullOrWhiteSpace(a?.UserName)) return a.UserName;
            if (!string.IsNullOrWhiteSpace(a?.API)) return a.API;
            return a?.UserID;
        }

        /// <summary>clientSecret: AuthParcel.Pwd (primary), UserID2, UserID (aliases)</summary>
        public static string ResolveClientSecret(AuthParcel a)
        {
            // UserID is the last fallback here too, so one value can end up as both id and secret.
            if (!string.IsNullOrWhiteSpace(a?.Pwd)) return a.Pwd;
            if (!string.IsNullOrWhiteSpace(a?.UserID2)) return a.UserID2;
            return a?.UserID;
        }

        /// <summary>
        /// Rounds hundredths with halves away from zero, e.g. 12.345 gives 1234.5 and then 1235; a
        /// result beyond the long range throws OverflowException on the cast.
        /// </summary>
        private static long ToMinor(decimal amount) => (long)Math.Round(amount * 100, 0, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Example: Main, 5, 3 gives "Main 5/3"; apt is dropped when house is blank, and a blank
        /// street leaves just "5" after trimming.
        /// </summary>
        private static string Line1(string street, string house, string apt)
        {
            street = (street ?? "").Trim();
            house = (house ?? "").Trim();
            apt = (apt ?? "").Trim();
            if (!string.IsNullOrWhiteSpace(house) && !string.IsNullOrWhiteSpace(apt))
                return $"{street} {house}/{apt}".Trim();
            if (!string.IsNullOrWhiteSpace(house))
                return $"{street} {house}".Trim();
            return street;
        }

        public static CreateShipmentRequest BuildCreateShipmentRequest(InputParcel input)
        {
            // Only a null country becomes PL; an empty one stays empty. Receiver name prefers
            // CompanyName unless blank, and a blank DeliveryPoint leaves point_id null so it is
            // omitted.
            var req = new CreateShipmentRequest
            {
                service   = input.ServiceType,
                reference = input.Reference,
                comment   = input.Comment,
                currency  = string.IsNullOrWhiteSpace(input.Currency) ? "PLN" : input.Currency.Trim().ToUpperInvariant(),
                sender = new Party
                {
                    name        = input.Shipper?.name,
                    email       = input.Shipper?.contactEmail,
                    phone       = input.Shipper?.contactPhone,
                    country     = (input.Shipper?.country ?? "PL").Trim().ToUpperInvariant(),
                    city        = (input.Shipper?.city ?? "").Trim(),
                    postal_code = (input.Shipper?.postalCode ?? "").Trim(),
                    line1       = Line1(input.Shipper?.street, input.Shipper?.houseNumber, input.Shipper?.apartmentNumber)
                },
                receiver = new Party
                {
                    name        = string.IsNullOrWhiteSpace(input.Receiver?.CompanyName) ? input.Receiver?.name : input.Receiver.CompanyName,
                    email       = input.Receiver?.contactEmail,
                    phone       = input.Receiver?.contactPhone,
                    country     = (input.Receiver?.country ?? "PL").Trim().ToUpperInvariant(),
                    city        = (input.Receiver?.city ?? "").Trim(),
                    postal_code = (input.Receiver?.postalCode ?? "").Trim(),
                    line1       = Line1(input.Receiver?.street, input.Receiver?.houseNumber, input.Receiver?.apartmentNumber),
                    point_id    = string.IsNullOrWhiteSpace(input.DeliveryPoint) ? null : input.DeliveryPoint.Trim()
                },
                parcels = new List<Request.Parcel>()
            };

            // PackSizes must not be null; sizes round up, e.g. 10.2 becomes 11, with SizeZ as
            // length, SizeX as width, SizeY as height, and weight copied unrounded.
            foreach (var s in input.PackSizes)
            {
                // Qualified because a bare Parcel inside this namespace resolves to the enclosing
                // ixraLio.Parcel namespace before the using directive is consulted.
                req.parcels.Add(new Request.Parcel
                {
                    length_cm = (int)Math.Ceiling((double)s.SizeZ),
                    width_cm  = (int)Math.Ceiling((double)s.SizeX),
                    height_cm = (int)Math.Ceiling((double)s.SizeY),
                    weight_kg = s.Weight
                });
            }

            // Insurance and COD both take input.Amount, e.g. 150.50 becomes 15050; when a flag is
            // off its fields stay null and are omitted from the JSON.
            if (input.Insurance)
                req.insurance_amount = ToMinor(input.Amount);

            if (input.COD)
            {
                req.cod_amount       = ToMinor(input.Amount);
                req.cod_currency     = req.currency;
                req.cod_bank_account = input.Payment?.accountNumber;
            }

            return req;
        }
    }
}
