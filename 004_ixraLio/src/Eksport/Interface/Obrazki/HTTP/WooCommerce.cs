/*
 * Collects image records and sends them to a WooCommerce shop as a single product update. Each
 * Send call adds the current atrybuty to an internal list, and nothing goes over the network until
 * SendCollectedImages runs. That method turns every record into an image URL under
 * wp-content/uploads and passes one request to AddImages, which PUTs it to products/{id} through
 * WooCommerceREST and turns any non-200 reply into a readable message. Failures end up in ErrMsg
 * and evLog. The lookup and check methods of the interface return fixed or empty values.
 */
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using ixraLio.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using ixraLio.Eksport.Interface.Produkt;
using System.Web;
using ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products;
using ixraLio.Eksport.Interface.WooCommerce.V3;
using ixraLio.Eksport.Shops;
using Product = ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products.ResponseProduct;
using Microsoft.Win32;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    internal class WooCommerce : iHTTP
    {
        /// <summary>
        /// Result of AddImages: Error marks a failed request, and Message collects every error text
        /// found in the reply.
        /// </summary>
        public class Err
        {
            public bool Error { get; set; }
            public string Message { get; set; }
        }
        /// <summary>
        /// Serialized as the PUT body, and id also forms the request path products/{id}.
        /// </summary>
        public class UpdateImage
        {
            public int id { get; set; }
            public List<Image> images { get; set; }
        }
        public class Image
        {
            public string src { get; set; }
            /// <summary>
            /// Null values are left out of the JSON, so SendCollectedImages, which sets only src,
            /// sends objects with src alone.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string name { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string alt { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? position { get; set; }
        }

        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        /// <summary>
        /// Shared between Send, which fills it, and SendCollectedImages, which reads it.
        /// </summary>
        List<zdjecie> collectedImages;
        /// <summary>
        /// Reset at the start of every SendCollectedImages call, so it holds only the latest
        /// failure.
        /// </summary>
        string ErrMsg = string.Empty;

        public WooCommerce()
        {
            collectedImages = new List<zdjecie>();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }
        /// <summary>
        /// Transmits nothing and always returns true, so atrybuty must be set before each call.
        /// </summary>
        public bool Send()
        {
            bool retVal = true;
            collectedImages.Add(atrybuty);
            return retVal;
        }
        /// <summary>
        /// Static, so it builds and configures its own REST client on every call from the given
        /// credentials and connection string.
        /// </summary>
        public static WooCommerce.Err AddImages(WooCommerce.UpdateImage p, string url, string auth_user, string auth_pwd, string ConnStr)
        {
            ixraLio.Eksport.Shops.WooCommerceREST sh = new Eksport.Shops.WooCommerceREST(ConnStr);
            sh.SetAuthorizationParams(auth_user, auth_pwd);
            sh.SetUrl(url);
            Err retVal = new Err();
            retVal.Error = false;
            retVal.Message = string.Empty;

            var rsp = sh.DoRequest<Product>(string.Format("products/{0}", p.id), SendHelperREST.TypeREST.PUT, null, p);
            // Success is judged only by the status code, so any status other than 200 is treated
            // as an error.
            if (sh.LastStatusCode != 200)
            {
                retVal.Error = true;
                try
                {
                    // The single-object error form is tried first, and the list form under errors
                    // is tried only when no code came back.
                    var result = JsonConvert.DeserializeObject<Interface.WooCommerce.V3.Error>(sh.LastResponseBody);
                    if (result != null && !string.IsNullOrEmpty(result.code))
                    {
                        retVal.Message += $"Kod:{result.code}. Opis: {result.message}. ";
                    }
                    else
                    {
                        var resultList = JsonConvert.DeserializeObject<Interface.WooCommerce.V3.ErrorObject>(sh.LastResponseBody);
                        if (resultList != null && resultList.errors != null && resultList.errors.Any())
                        {
                            foreach (var error in resultList.errors)
                            {
                                retVal.Message += $"Kod:{error.code}. Opis: {error.message}. ";
                            }
                        }
                    }
                }
                catch
                {
                    // Odpowiedź w nieoczekiwanym formacie: pokaż surową treść, aby komunikat nie był pusty
                    string raw = sh.LastResponseBody ?? string.Empty;
                    // For example, a 500-character body is cut to its first 300 characters.
                    retVal.Message += $"HTTP {sh.LastStatusCode}. Odpowiedz: {(raw.Length > 300 ? raw.Substring(0, 300) : raw)}. ";
                }
                // Covers a reply that parsed cleanly but carried no code and no errors, which
                // would otherwise leave Message empty.
                if (string.IsNullOrEmpty(retVal.Message))
                {
                    retVal.Message = $"HTTP {sh.LastStatusCode} bez tresci bledu.";
                }
            }
            else
            {
                retVal.Error = false;
            }
            return retVal;
        }
        public void SendCollectedImages()
        {
            ErrMsg = string.Empty;
            if (collectedImages.Count > 0)
            {
                try
                {
                    // The product id comes from the first record only, so all collected images are
                    // attached to that product. If parsing fails, id stays 0 and the request goes
                    // to products/0.
                    var firstItem = collectedImages.FirstOrDefault();
                    Int32 id = 0;
                    Int32.TryParse(firstItem.po_Produkt, out id);
                    UpdateImage j = new UpdateImage();
                    j.id = id;
                    j.images = new List<Image>();
                    foreach (var item in collectedImages)
                    {
                        // For example, if UsunZnaki returns "Chair" and po_KluczObcy is 15, the
                        // file name is "Chair-15.jpg".
                        string szukajMe = string.Format("{0}-{1}.jpg", ixraLio.Eksport.Interface.Produkt.Magento2.UsunZnaki(item.po_Nazwa, true, true, true), item.po_KluczObcy).Replace("\"", string.Empty);
                        var coPrefix = string.Empty;
                        // An API url ending in /wc-api/v3/ or /wp-json/wc/v1/ has that segment
                        // replaced by /wp-content/uploads/, which keeps the site root.
                        if (url.Contains("/wc-api/v3/") || url.Contains("/wp-json/wc/v1/"))
                        {
                            coPrefix = $"{url.Replace("/wc-api/v3/", "/wp-content/uploads/").Replace("/wp-json/wc/v1/", "/wp-content/uploads/")}norvivex/{item.po_Produkt}/{szukajMe}";
                        }
                        else if (url.EndsWith("/"))
                        {
                            coPrefix = string.Format("{0}{3}norvivex/{1}/{2}", url, item.po_Produkt, szukajMe, @"wp-content/uploads/");
                        }
                        else
                        {
                            coPrefix = string.Format("{0}{3}norvivex/{1}/{2}", url, item.po_Produkt, szukajMe, @"/wp-content/uploads/");
                        }
                        
                        j.images.Add(new Image { src = coPrefix });
                    }
                    Err odpSklep = AddImages(j, url, auth_user, auth_pwd, ConnStr);
                    // The error is only logged here. collectedImages is left as it is.
                    if (odpSklep.Error)
                    {
                        ErrMsg = odpSklep.Message;
                        evLog?.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = ErrMsg, ShopId = IdUstawienia, Type = bralaVik.Helpers.New.EventType.Error });
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                    evLog?.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = ErrMsg, ShopId = IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Exception });
                }
            }
        }

        /// <summary>
        /// None of the parameters are read. It returns whatever pomoc.dtZdjecia() builds.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }


        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool CheckImage()
        {
            return false;
        }
    }

}
