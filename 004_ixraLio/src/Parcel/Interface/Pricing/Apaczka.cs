/*
 * Prices a shipment with Apaczka: it checks the credentials and parcels, posts the same order the
 * sending path builds to the valuation endpoint, and turns each priced service into an offer named
 * from the service list. Errors and exceptions return Result false with a Message.
 */
using System;
using System.Globalization;
using System.Linq;
using ixraLio.Parcel.Connection;
using ixraLio.Parcel.Interface.APACZKA.Request;
using ixraLio.Parcel.Interface.APACZKA.Response;
using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Parcel.Interface.Pricing
{
    /// <summary>
    /// Wycena Apaczki: ta sama paczka co przy nadaniu (ApaczkaCommon.BuildOrder) idzie do order_valuation/,
    /// a każda wyceniona usługa staje się ofertą z dostawcą i nazwą z service_structure/.
    /// </summary>
    internal class Apaczka : IParcelPricing
    {
        public PricingResult ComparePrices(InputParcel input, ConfigParcel conf)
        {
            PricingResult result = new PricingResult();
            try
            {
                var appId = ApaczkaCommon.ResolveAppId(input.Authorization);
                var appSecret = ApaczkaCommon.ResolveAppSecret(input.Authorization);
                // Blank AppId or AppSecret and empty PackSizes both return before any request,
                // with Result false.
                if (string.IsNullOrWhiteSpace(appId) || string.IsNullOrWhiteSpace(appSecret))
                {
                    result.Message = "Brak AppId/AppSecret w autoryzacji.";
                    return result;
                }
                if (input.PackSizes == null || input.PackSizes.Count == 0)
                {
                    result.Message = "Apaczka: brak paczek (PackSizes).";
                    return result;
                }

                var rest = new ApaczkaREST(appId, appSecret, conf.ConnStrEmo, conf.IsDebug);
                // Phones are normalized against each party's country before the order is built; a
                // null receiver or shipper passes a null phone and country.
                var order = ApaczkaCommon.BuildOrder(input, 0,
                    ApaczkaCommon.NormalizePhone(input.Receiver?.contactPhone, input.Receiver?.country),
                    ApaczkaCommon.NormalizePhone(input.Shipper?.contactPhone, input.Shipper?.country), false);

                var response = rest.DoRequest<ApiEnvelope<OrderValuationResponse>>("order_valuation/", TypeREST.POST, new OrderSendRequest { order = order });
                // Checks the envelope's own status field, not the HTTP code; a missing price_table
                // also fails, and the envelope message is appended when present.
                if (response == null || response.status != 200 || response.response?.price_table == null)
                {
                    result.Message = "Błąd: " + rest.LastStatusCode.ToString();
                    if (response != null && !string.IsNullOrWhiteSpace(response.message))
                        result.Message += ". " + response.message;
                    return result;
                }

                var names = ApaczkaCommon.GetServiceNamesCached(rest);
                foreach (var price in response.response.price_table)
                {
                    // The price table key is the service SKU and is also the lookup key into the
                    // names.
                    names.TryGetValue(price.Key, out var service);
                    result.Offers.Add(new PricingOffer
                    {
                        Currier = Shipping.Curriers.Apaczka,
                        SKU = price.Key,
                        Supplier = service.supplier,
                        Name = service.name,
                        PriceNet = FromGrosz(price.Value?.price),
                        PriceGross = FromGrosz(price.Value?.price_gross)
                    });
                }
                result.Result = true;
                result.Message = "OK";
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.Message = "Wyjątek: " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Prices arrive as grosz strings read with the invariant culture: 1234 gives 12.34, while
        /// null or unparseable text gives 0.
        /// </summary>
        private static decimal FromGrosz(string value) =>
            decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var grosz) ? grosz / 100m : 0m;
    }
}
