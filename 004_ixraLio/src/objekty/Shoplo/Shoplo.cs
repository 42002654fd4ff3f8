/*
 * These are static helpers that look up and change products and variants in a Shoplo-style shop
 * through its REST API. Each call builds a signed URL with OAuthShoplo.GetAuthorizationUrl using
 * the products token type, sends it through webserwis, and reads the JSON reply into a Dictionary
 * with JavaScriptSerializer. A reply that is null or has an "errors" key is treated as failure
 * before any "collection" or "variants" array is walked. removeVariants and hideVariants take "0"
 * as the product ID to mean "look it up by SKU first" through getProductID_bySKU.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Collections;
using ixraLio.objekty.Shoplo;

namespace ixraLio.objekty.Shoplo
{
    public static class Shoplo
    {
        /// <summary>
        /// Asks only for the id field of products filtered by SKU, so the reply is small. It
        /// returns null when the reply is null, reports errors or has an empty collection. The
        /// serializer is passed in so a caller can reuse one instance.
        /// </summary>
        public static string getProductID_bySKU(string p_PN, webserwis web, OAuthShoplo oauth, JavaScriptSerializer jss)
        {
            string productID = null;

            OAuthShoplo.Parameter[] parametry = new OAuthShoplo.Parameter[]
            {
                    new OAuthShoplo.Parameter{key = "fields", value= "id"},
                    new OAuthShoplo.Parameter{key = "sku", value= p_PN },
            };

            Dictionary<string, object> produktyDict = jss.Deserialize<Dictionary<string, object>>(web.GET(oauth.GetAuthorizationUrl("products", parametry, tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)));

            if(produktyDict != null && !produktyDict.ContainsKey("errors"))
            {
                ArrayList produkty = (ArrayList)produktyDict["collection"];
                if (produkty.Count > 0)
                {
                    // Only the first product in the collection is used when several share the SKU;
                    // a missing "id" gives null.
                    productID = ((Dictionary<string, object>)produkty[0])["id"]?.ToString();
                }
            }

            return productID;
        }

        /// <summary>
        /// This overload creates its own serializer for callers that lack one.
        /// </summary>
        public static string getProductID_bySKU(string p_PN, webserwis web, OAuthShoplo oauth)
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            return getProductID_bySKU(p_PN, web, oauth, jss);
        }
        /// <summary>
        /// Reads "variants" straight from the top level of the reply, not from under "collection".
        /// The SKU match is an exact, case-sensitive string comparison, and the first match is
        /// returned. It returns null on an error reply or when no variant matches.
        /// </summary>
        public static string getVariantID_bySKU(string productID, string p_PN, webserwis web, OAuthShoplo oauth)
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            Dictionary<string, object> produktyDict = jss.Deserialize<Dictionary<string, object>>(web.GET(oauth.GetAuthorizationUrl("products/" + productID, new OAuthShoplo.Parameter[] { new OAuthShoplo.Parameter() { key = "fields", value = "variants,id" } }, tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)));
            
            if(produktyDict == null || produktyDict.ContainsKey("errors"))
            {
                return null;
            }

            foreach (Dictionary<string,object> variant in ((ArrayList)produktyDict["variants"]))
            {
                if(variant["sku"].ToString().Equals(p_PN))
                {
                    return variant["id"].ToString();
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike getVariantID_bySKU, this reads the variants nested in the "collection" object and
        /// returns an int. The value 0 stands for "not found or unreadable".
        /// </summary>
        public static int GetVariantIdBySku(string productId, string p_PN, webserwis web, OAuthShoplo oauth, JavaScriptSerializer jss)
        {
            int variantId = 0;
            OAuthShoplo.Parameter[] parametry = new OAuthShoplo.Parameter[]
            {
                    new OAuthShoplo.Parameter{key = "fields", value= "id,variants"},
            };
            Dictionary<string, object> produktyDict = jss.Deserialize<Dictionary<string, object>>(web.GET(oauth.GetAuthorizationUrl("products/" + productId, parametry, tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)));

            if (produktyDict != null && !produktyDict.ContainsKey("errors"))
            {
                foreach (Dictionary<string, object> variant in ((ArrayList)(((Dictionary<string, object>)produktyDict["collection"])["variants"])))
                {
                    if (variant["sku"].ToString().Equals(p_PN))
                    {
                        // When several variants share the SKU the last match wins; an ID that is
                        // not numeric leaves 0, which also means not found.
                        int.TryParse(variant["id"]?.ToString(), out variantId);
                    }

                }
            }
            return variantId;

        }

        /// <summary>
        /// Parses a JSON array of integers, so "[12, 40]" gives a list of 12 and 40. Blank input
        /// and any parse failure both give an empty list, so a caller cannot tell malformed text
        /// apart from "no discounted products".
        /// </summary>
        public static List<long> getProductsWithDiscount(string str)
        {
            if(string.IsNullOrWhiteSpace(str))
            {
                return new List<long>();
            }

            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<long>>(str);
            } catch
            {
                return new List<long>();
            }
        }

        /// <summary>
        /// Deletes every variant whose SKU differs from productSKU and keeps the matching one or
        /// ones. It returns false when the product can't be found or the listing fails.
        /// </summary>
        public static bool removeVariants(string productSKU, webserwis web, OAuthShoplo oauth, string productID = "0")
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();

            if (productID.Equals("0"))
            {
                productID = getProductID_bySKU(productSKU, web, oauth);
            }

            if (productID == null) return false;

            // Only one request with a limit of 250 is made, so at most that many variants are
            // considered.
            Dictionary<string, object> produktyDict = jss.Deserialize<Dictionary<string, object>>(web.GET(oauth.GetAuthorizationUrl("products/" + productID + "/variants/", new OAuthShoplo.Parameter[] { new OAuthShoplo.Parameter() { key = "limit", value = "250" } }, tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)));

            if (produktyDict == null || produktyDict.ContainsKey("errors"))
            {
                return false;
            }

            ArrayList warianty = (ArrayList)produktyDict["collection"];
            bool ok = true;
            foreach (Dictionary<string,object> variant in warianty)
            {
                // The "as string" cast turns a missing or non-string SKU into null. Null never
                // equals productSKU, so such a variant is deleted.
                if(!productSKU.Equals(variant["sku"] as string))
                {
                    // A delete counts as successful only if the reply text is exactly "true". A
                    // failed delete does not stop the loop; it only makes the final result false.
                    if (!web.DELETE(oauth.GetAuthorizationUrl("products/" + productID + "/variants/" + variant["id"]?.ToString(), tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)).Equals("true"))
                    {
                        ok = false;
                    }
                }

            }

            return ok;
        }

        /// <summary>
        /// Marks every variant of the product inactive, including the one whose SKU matches. Only
        /// the id field is fetched because nothing else is needed.
        /// </summary>
        public static bool hideVariants(string productSku, webserwis web, OAuthShoplo oauth, string productId = "0")
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();

            if (productId.Equals("0"))
            {
                productId = getProductID_bySKU(productSku, web, oauth);
            }

            if (productId == null) return false;

            Dictionary<string, object> produktyDict = jss.Deserialize<Dictionary<string, object>>(web.GET(oauth.GetAuthorizationUrl("products/" + productId + "/variants/", new OAuthShoplo.Parameter[] { new OAuthShoplo.Parameter() { key = "fields", value = "id" } }, tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)));

            if (produktyDict == null || produktyDict.ContainsKey("errors"))
            {
                return false;
            }

            ArrayList warianty = (ArrayList)produktyDict["collection"];
            bool ok = true;
            foreach (Dictionary<string, object> variant in warianty)
            {
                // The PUT body changes only the active flag. As in removeVariants, any reply other
                // than "true" makes the result false, but the remaining variants are still
                // processed.
                if (!web.PUT(oauth.GetAuthorizationUrl("products/" + productId + "/variants/" + variant["id"]?.ToString(), tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE), "{\"active\":0}").Equals("true"))
                {
                    ok = false;
                }

            }

            return ok;
        }

        /// <summary>
        /// The main variant is taken to be the first one whose options and name are both blank or
        /// not strings. Its SKU is returned, or null when the reply fails or no variant qualifies.
        /// </summary>
        public static string getMainProductSKU(string productID, webserwis web, OAuthShoplo oauth)
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            Dictionary<string, object> produktyDict = jss.Deserialize<Dictionary<string, object>>(web.GET(oauth.GetAuthorizationUrl("products/" + productID, new OAuthShoplo.Parameter[] { new OAuthShoplo.Parameter() { key = "fields", value= "variants,id" } }, tokenType: OAuthShoplo.TOKEN_PRODUCTS_TYPE)));

            if (produktyDict == null || produktyDict.ContainsKey("errors"))
            {
                return null;
            }

            foreach (Dictionary<string, object> variant in ((ArrayList)(((Dictionary<string,object>)produktyDict["collection"])["variants"])))
            {
                if (string.IsNullOrWhiteSpace(variant["options"] as string) && string.IsNullOrWhiteSpace(variant["name"] as string)) return variant["sku"] as string;

            }

            return null;
        }
    }
}
