/*
 * Shared helpers for the Apaczka REST integration. They pick credentials from AuthParcel fields,
 * bring phone numbers to +international form, map an InputParcel onto the v2 Order model, and
 * cache the service_structure lookup. BuildOrder relies on the private line and money helpers and
 * takes phone numbers the caller has already prepared. GetServiceNamesCached keeps one
 * process-wide map behind a lock and refetches it once it is 24 hours old or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using ixraLio.Eksport;

using ixraLio.Parcel;
using ixraLio.Parcel.Connection;
using ixraLio.Parcel.Interface.APACZKA.Request;
using ixraLio.Parcel.Interface.APACZKA.Response;
using static ixraLio.Parcel.Shipping;

internal static class ApaczkaCommon
{
    /// <summary>
    /// Returns the first non-blank of UserName, API and UserID. Returns null when all are blank or
    /// when a is null.
    /// </summary>
    public static string ResolveAppId(AuthParcel a)
    {
        if (!string.IsNullOrWhiteSpace(a?.UserName)) return a.UserName;
        if (!string.IsNullOrWhiteSpace(a?.API))      return a.API;
        if (!string.IsNullOrWhiteSpace(a?.UserID))   return a.UserID;

        return null;
    }

    /// <summary>
    /// Same fallback pattern for the secret: Pwd, then UserID, then UserID2. Returns null if none
    /// is set.
    /// </summary>
    public static string ResolveAppSecret(AuthParcel a)
    {
        if (!string.IsNullOrWhiteSpace(a?.Pwd))     return a.Pwd;
        if (!string.IsNullOrWhiteSpace(a?.UserID))  return a.UserID;
        if (!string.IsNullOrWhiteSpace(a?.UserID2)) return a.UserID2;

        return null;
    }

    /// <summary>
    /// Worked cases with country PL: "600123456" becomes "+48600123456", "48600123456" becomes
    /// "+48600123456", and "481234567" (9 digits) becomes "+48481234567". For other countries only
    /// "+" is prepended, e.g. "4915112345" becomes "+4915112345". A value that already contains "+"
    /// anywhere comes back trimmed but otherwise unchanged, and null or blank input is returned
    /// exactly as given.
    /// </summary>
    public static string NormalizePhone(string phone, string country)
    {
        if (string.IsNullOrWhiteSpace(phone)) return phone;

        string cc = (country ?? "").Trim().ToUpperInvariant();
        string p  = phone.Trim();

        // Dla PL: 48 + 9 cyfr → +48..., 9 cyfr → +48...
        if (!p.StartsWith("+") && cc == "PL")
        {
            // The "48" check skips 9-digit numbers, so a Polish 9-digit number that itself starts
            // with 48 still gets the +48 country prefix.
            if (p.StartsWith("48") && p.Length != 9)
                p = "+" + p;
            else if (p.Length == 9)
                p = "+48" + p;
        }

        // Bez plusa → dopisz
        if (!p.StartsWith("+") && !p.Contains("+"))
            p = "+" + p;

        return p;
    }

    #region Validation / mapping helpers

    /// <summary>
    /// Converts an amount to hundredths, rounding halves away from zero: 12.345 becomes 1234.5,
    /// which rounds to 1235.
    /// </summary>
    private static long ToGrosz(decimal amount) =>
        (long)Math.Round(amount * 100m, MidpointRounding.AwayFromZero);

    /// <summary>
    /// Joins street, house and flat as "Polna 5/3". A flat without a house number is dropped, and
    /// with no street the trim leaves just "5" or "5/3".
    /// </summary>
    private static string BuildLine1(string street, string house, string apt)
    {
        string s = (street ?? "").Trim();
        string h = (house  ?? "").Trim();
        string a = (apt    ?? "").Trim();

        if (!string.IsNullOrWhiteSpace(h) && !string.IsNullOrWhiteSpace(a))
            return (s + " " + h + "/" + a).Trim();
        if (!string.IsNullOrWhiteSpace(h))
            return (s + " " + h).Trim();

        return s;
    }

    /// <summary>
    /// Buduje Order dla Apaczka REST /v2/order/
    /// service_id - z get_services (wcześniej sprawdzony opis usługi i supplier)
    /// </summary>
    public static Order BuildOrder(InputParcel input, int serviceId, string receiverPhone, string senderPhone, bool isZebra)
    {
        // ADDRESS
        string sLine1 = BuildLine1(input.Shipper?.street, input.Shipper?.houseNumber, input.Shipper?.apartmentNumber);
        string rLine1 = BuildLine1(input.Receiver?.street, input.Receiver?.houseNumber, input.Receiver?.apartmentNumber);

        // SHIPMENT 
        var shipments = new List<Shipment>();
        // PackSizes must not be null here. Each package becomes one shipment, with dimensions
        // rounded up to whole units (10.2 becomes 11) and Z, X, Y written to dimension1,
        // dimension2, dimension3.
        foreach (var p in input.PackSizes)
        {
            shipments.Add(new Shipment
            {
                dimension1           = (int)Math.Ceiling(p.SizeZ),   // Apaczka v2 spodziewa się 3 wymiarów
                dimension2           = (int)Math.Ceiling(p.SizeX),
                dimension3           = (int)Math.Ceiling(p.SizeY),
                weight               = p.Weight,
                is_nstd              = 0,
                shipment_type_code   = "PACZKA"
        });
        }

        // OPTIONS: opcje dodatkowe z input.Addservices (SKU → 1).
        // Puste SKU są pomijane.
        Dictionary<string, int> options = null;
        // options stays null when there are no additional services. It becomes an empty dictionary
        // if every entry is null or has a blank SKU. SKUs that are equal after trimming collapse
        // into one key.
        if (input.Addservices != null && input.Addservices.Count > 0)
        {
            options = new Dictionary<string, int>();
            foreach (var y in input.Addservices)
            {
                if (y == null || string.IsNullOrWhiteSpace(y.SKU)) continue;
                var s = y.SKU.Trim();
                options[s] = 1;
            }
        }


        // ORDER
        var o = new Order
        {
            service_id = serviceId,
            content    = input.Reference,
            comment    = input.Comment,

            address = new AddressBlock
            {
                sender = new Party
                {
                    country_code   = (input.Shipper?.country ?? "PL").Trim().ToUpperInvariant(),
                    name           = input.Shipper?.name,
                    contact_person = input.Shipper?.name,
                    email          = input.Shipper?.contactEmail,
                    phone          = senderPhone,
                    line1          = sLine1,
                    line2          = "",
                    postal_code    = (input.Shipper?.postalCode ?? "").Trim(),
                    city           = (input.Shipper?.city       ?? "").Trim(),
                    state_code     = "",
                    is_residential = 0,
                    foreign_address_id = string.IsNullOrWhiteSpace(input.DropoffPoint)
                        ? ""
                        : input.DropoffPoint.Trim()
                },

                receiver = new Party
                {
                    country_code   = (input.Receiver?.country ?? "PL").Trim().ToUpperInvariant(),
                    name           = string.IsNullOrWhiteSpace(input.Receiver?.CompanyName) ? input.Receiver?.name : input.Receiver.CompanyName,
                    contact_person = input.Receiver?.name,
                    email          = input.Receiver?.contactEmail,
                    phone          = receiverPhone,
                    line1          = rLine1,
                    line2          = "",
                    postal_code    = (input.Receiver?.postalCode ?? "").Trim(),
                    city           = (input.Receiver?.city       ?? "").Trim(),
                    state_code     = "",
                    is_residential = 0,
                    foreign_address_id = string.IsNullOrWhiteSpace(input.DeliveryPoint)
                        ? ""
                        : input.DeliveryPoint.Trim()
                }
            },

            option = options,

            shipment = shipments,

            // wartość ubezpieczenia
            shipment_currency = string.IsNullOrWhiteSpace(input.Currency) ? "PLN" : input.Currency.Trim().ToUpperInvariant(),
            shipment_value    = input.Insurance ? ToGrosz(input.Amount) : 0,

            cod = input.COD ? new Cod
            {
                amount   = ToGrosz(input.Amount),
                currency = string.IsNullOrWhiteSpace(input.Currency) ? "PLN" : input.Currency.Trim().ToUpperInvariant(),
                bankaccount = "",
                country = "PL"
            } : null,

            pickup = new Pickup { type = "SELF" },

            is_zebra = isZebra ? 1 : 0
        };

        // The receiver's name is CompanyName when that is set, and the person's name otherwise;
        // the person's name is always the contact_person. DropoffPoint goes to the sender's
        // foreign_address_id and DeliveryPoint to the receiver's. shipment_value is the amount in
        // grosz only when Insurance is set, and COD reuses the same Amount, so both carry one
        // value.
        return o;
    }


    /// <summary>
    /// Lifetime of the service map; the first call after 24 hours fetches it again.
    /// </summary>
    private const int CACHE_TTL_HOURS = 24;
    /// <summary>
    /// Guards both _ssCache and _ssCachedAtUtc so that a refresh replaces them together.
    /// </summary>
    private static readonly object            _ssLock     = new object();
    private static          DateTime          _ssCachedAtUtc = DateTime.MinValue;
    /// <summary>
    /// Keys are service_id values compared case-insensitively. Values hold the trimmed supplier and
    /// service name.
    /// </summary>
    private static          Dictionary<string, (string supplier, string name)> _ssCache
        = new Dictionary<string, (string, string)>(System.StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Cachowany wynik service_structure — 1 call dziennie, wszystkie kolejne z pamięci.
    /// </summary>
    public static Dictionary<string, (string supplier, string name)> GetServiceNamesCached(ApaczkaREST conn)
    {
        // The HTTP request runs while the lock is held, so concurrent callers wait for one fetch
        // instead of each sending their own.
        lock (_ssLock)
        {
            // An empty map never counts as cached, so after a failed or empty response every call
            // asks the server again.
            if (_ssCache.Count > 0 && (DateTime.UtcNow - _ssCachedAtUtc) < TimeSpan.FromHours(CACHE_TTL_HOURS))
                return _ssCache;

            // A null envelope or a status other than 200 leaves the new map empty.
            var ed = conn.DoRequest<ApiEnvelope<ServiceStructureResponse>>("service_structure/", SendHelperREST.TypeREST.POST, null);
            var map = new Dictionary<string, (string supplier, string name)>(System.StringComparer.OrdinalIgnoreCase);
            if (ed != null && ed.status == (int)HttpStatusCode.OK)
            {
                var nd  = ed.response;
                var its = nd?.services;
                if (its != null)
                    foreach (var s in its)
                        if (!string.IsNullOrWhiteSpace(s?.service_id))
                            map[s.service_id] = ((s.supplier ?? "").Trim(), (s.name ?? "").Trim());
            }
            // The new map replaces the old one even when it is empty. Callers receive the cached
            // instance itself, so anything a caller changes in it is seen by every later caller.
            _ssCache = map;
            _ssCachedAtUtc = DateTime.UtcNow;
            return _ssCache;
        }
    }

    #endregion
}
