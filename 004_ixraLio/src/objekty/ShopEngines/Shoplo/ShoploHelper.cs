/*
 * Static helpers that build request paths from the Constants URIs and run them through
 * ShoploConnector's GET and PUT calls. They reduce the typed responses to a count, a sku, a
 * product or an id. Most helpers report failure through a null, 0 or false result;
 * GetResourceCount throws instead. Hiding variants chains three steps: a sku lookup, a fetch of
 * the variant list, then one PUT per variant with visibility 0. GetProductsWithDiscount only
 * parses a string and makes no request.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using Newtonsoft.Json.Linq;
using OAuth;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Web;

namespace ixraLio.objekty.ShopEngines.Shoplo
{
    using Products = ixraLio.objekty.ShopEngines.Shoplo.Responses.Products;
    public class ShoploHelper
    {
        public static int MaxOrders => 200;

        /// <summary>
        /// Resource of the shop's own data (name, currency), read as a single object.
        /// </summary>
        public static string Lista_SklepDlaPLN => "shop";

        public static int GetResourceCount(ShoploConnector shoploConnector, string resourceName, WebParameterCollection parameters)
        {
            if (string.IsNullOrWhiteSpace(resourceName))
            {
                throw new ArgumentException("resourceName cannot be null");
            }

            // Builds the query from each parameter, with the values inserted as given. For
            // example, a=1 and b=2 give "?a=1&b=2". An empty but non-null collection leaves just
            // "?", because TrimEnd removes only the '&'.
            string parametersString = string.Empty;
            if (parameters != null)
            {
                parametersString = "?";
                foreach (WebParameter p in parameters)
                {
                    parametersString += string.Format("{0}={1}&", p.Name, p.Value);
                }
                parametersString = parametersString.TrimEnd('&');
            }

            // The -1 is only a placeholder: a null response throws below, and a non-null one
            // overwrites it.
            int iResourceCount = -1;
            // The request path is the resource name plus "/", followed by parametersString.
            Count countResponse = shoploConnector.ShoploGetRequest<Count>(resourceName + "/" + parametersString, false);
            if (countResponse != null)
            {
                iResourceCount = countResponse.count;
            }
            else
            {
                // The connector's ErrorMsg is appended so the cause of the failed request survives
                // into the exception.
                throw new Exception("Nie udało się pobrać liczby zasobów. " + shoploConnector.ErrorMsg);
            }

            return iResourceCount;
        }

        public static string GetMainVariantSku(ShoploConnector shoploConnector, string productId)
        {
            string sku = null;
            var response = shoploConnector.ShoploGetRequest<Responses.Product>(Constants.URI_PRODUCT + "/" + productId, true);

            if (response != null)
            {
                // The main variant is the one with both property names blank. The first such
                // variant's sku is returned, or null when none qualifies or the request fails.
                sku = response.variants.Where(x => string.IsNullOrWhiteSpace(x.property_name_1) && string.IsNullOrWhiteSpace(x.property_name_2))
                    .Select(variant => variant.sku)
                    .DefaultIfEmpty(null)
                    .FirstOrDefault();
            }

            return sku;
        }

        public static Responses.Product GetProductIdByEAN(ShoploConnector shoploConnector, string ean)
        {
            Responses.Product product = null;
            // The barcode is URL-encoded into the variant query. The whole first matching product
            // is returned, not just its id; the result is null when nothing matches.
            var response = shoploConnector.ShoploGetRequest<Products>(Constants.URI_VARIANT + "?barcode=" + HttpUtility.UrlEncode(ean), false);

            if (response != null && response.products != null && response.products.Count() > 0)
            {
                product = response.products.FirstOrDefault();
            }

            return product;
        }

        public static Responses.Product GetProductIdBySku(ShoploConnector shoploConnector, string sku)
        {
            Responses.Product product = null;
            // An exact sku query is tried first.
            var response = shoploConnector.ShoploGetRequest<Products>(Constants.URI_VARIANT + "?sku=" + HttpUtility.UrlEncode(sku), false);

            if (response != null && response.products != null && response.products.Count() > 0)
            {
                product = response.products.FirstOrDefault();
            }
            else
            {
                // As a fallback, the sku is re-escaped with EscapeDataString and sent as a
                // free-text search. For "AB 1" the first query carries "AB+1" and this one
                // "AB%201". The first product found is taken.
                sku = Uri.EscapeDataString(sku);
                response = shoploConnector.ShoploGetRequest<Products>(Constants.URI_VARIANT + "?search=" + sku, false);
                if (response != null && response.products != null && response.products.Count() > 0)
                {
                    product = response.products.FirstOrDefault();
                }
            }

            return product;
        }

        public static int GetVariantIdBySku(ShoploConnector shoploConnector, long productId, string sku)
        {
            int variantId = 0;
            // The product resource is read into the Variants type, and only its variants list is
            // used.
            var response = shoploConnector.ShoploGetRequest<Variants>(Constants.URI_PRODUCT + "/" + productId.ToString(), false);
            if (response != null)
            {
                // Selecting into int? makes FirstOrDefault yield null when no variant has this
                // sku. variantId then stays 0, which is also the result on a failed request.
                int? vId = response.variants.Where(x => x.sku == sku).Select(x => x.id).FirstOrDefault();
                if (vId.HasValue)
                {
                    variantId = vId.Value;
                }
            }
            return variantId;
        }

        public static Responses.Product ChangeProductVisibility(ShoploConnector shoploConnector, int productId, int visiblility)
        {
            // The PUT body holds only the visibility field, so nothing else about the product is
            // sent.
            return shoploConnector.ShoploPutRequest<Responses.Product>(Constants.URI_PRODUCT + "/" + productId.ToString(), new ProductVisibility { visibility = visiblility });
        }

        public static Responses.Variant ChangeVariantVisibility(ShoploConnector shoploConnector, int productId, int variantId, int visiblility)
        {
            return shoploConnector.ShoploPutRequest<Responses.Variant>(Constants.URI_PRODUCT + "/" + productId.ToString() + "/variants/" + variantId.ToString(), new VariantVisibility { visibility = visiblility });
        }

        /// <summary>
        /// Returns true only when productId is positive, the variant list loads, and every
        /// visibility PUT returns non-null. A failed PUT does not stop the loop, so later variants
        /// are still processed.
        /// </summary>
        public static bool HideProductVariants(ShoploConnector shoploConnector, int productId)
        {
            bool result = true;
            if (productId > 0)
            {
                Variants variants = shoploConnector.ShoploGetRequest<Variants>(Constants.URI_PRODUCT + "/" + productId.ToString() + "/variants", false);
                if (variants == null)
                {
                    result = false;
                }
                else
                {
                    foreach (Responses.Variant v in variants.variants)
                    {
                        // Each variant is set to visibility 0 in its own request.
                        if (ChangeVariantVisibility(shoploConnector, productId, v.id.Value, 0) == null)
                        {
                            result = false;
                        }
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        public static bool HideProductVariants(ShoploConnector shoploConnector, string productSku)
        {
            Responses.Product product = GetProductIdBySku(shoploConnector, productSku);
            // The sku lookup includes the search fallback; an unknown sku gives false without any
            // further request.
            return product != null && HideProductVariants(shoploConnector, product.id);
        }

        public static List<Int64> GetProductsWithDiscount(string discountOnValue)
        {
            List<Int64> lProductsToDiscount = null;
            if (!string.IsNullOrWhiteSpace(discountOnValue))
            {
                // The markers are stripped and the rest is split on commas, so `product("12,34`
                // becomes "12,34" and then [12, 34]. A null or blank input returns null, not an
                // empty list. Any piece that is not a whole number, such as the empty one in
                // "1,,2", makes Int64.Parse throw.
                var charsToRemove = new string[] { "product", "variant", "(\"" };
                foreach (var c in charsToRemove)
                {
                    discountOnValue = discountOnValue.Replace(c, string.Empty);
                }
                lProductsToDiscount = new List<Int64>();
                string[] products = discountOnValue.Split(',');
                for (int p = 0; p < products.Length; p++)
                {
                    lProductsToDiscount.Add(Int64.Parse(products[p]));
                }
            }

            return lProductsToDiscount;
        }
    }
}
