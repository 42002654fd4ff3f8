/*
 * Sends one product image to a Shopware 6 shop through its API. Send finds the product's shop id
 * in the local CacheShops table, or looks it up by SKU and caches the result. It then pages
 * through the product's media. When no media entry matches the product symbol, it creates a media
 * record, uploads the bytes and patches the product to use the media as its cover and gallery
 * item. Errors and exceptions are appended to evLog, and the return value stays false on every
 * path.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Category;
using ixraLio.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static ixraLio.Eksport.Interface.Produkt.Obrazki;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Media;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    using ixraLio.Eksport.Shops;
    using SearchProduct = ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct;
    using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Category;
    using ShopwareError = ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using ixraLio.DataNew;
    using System.Data.Entity;
    internal partial class ShopWare6 : iHTTP
    {
        #region Implementation of iHTTP

        public bool Sandbox { get; set; }

        public long MagazynId { get; set; }

        public string url { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string TypWebserwisu { get; set; }

        public zdjecie atrybuty { get; set; }

        public int IdUstawienia { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public string App { get; set; }
        public string ConnStr { get; set; }

        public ShopWare6()
        {
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// The shop's image list is not read: an empty list.
        /// </summary>
        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool CheckImage()
        {
            return false;
        }
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable dtZdj = pomoc.dtZdjecia();

            return dtZdj;
        }

        public bool Send()
        {
            bool ret = false;

            // The client is authorised against url before any request is made.
            Shopware6 clientShop = new Shopware6(ConnStr, IdUstawienia);
            clientShop.SetAuthorizationParams(auth_user, auth_pwd);
            clientShop.ForceAuthorizationIfNecessary(url);

            // Media is requested in pages of 500, starting at page 1.
            int limitPerRequest = 500;
            int page = 1;
            int recordsInPage = 0;

            CacheShop productCache = null;

            try
            {
                using (ModelERP db = new ModelERP(ConnStr))
                {
                    // The cache is keyed by settings id, the Products type and po_Symbol as SKU.
                    // AdditionalInformation holds the shop's product id used in all later
                    // requests.
                    productCache = db.CacheShops.Where(a => a.Settings == IdUstawienia && a.Typ == (int)Base.Products && a.SKU == atrybuty.po_Symbol).FirstOrDefault();

                    //Search product Id
                    if (productCache == null)
                    {
                        // On a cache miss, the product is looked up in the shop by symbol. If
                        // found, it is stored so later images skip this lookup; a product with a
                        // parentId is stored as a variant, with that id as ParentSKU.
                        var product = Produkt.ShopWare6.GetSKU(atrybuty.po_Symbol, clientShop);
                        if (product != null)
                        {
                            productCache = new CacheShop()
                            {
                                AdditionalInformation = product.id,
                                ShopId = product.autoIncrement,
                                Name = product.name,
                                SKU = product.productNumber,
                                Settings = IdUstawienia,
                                Typ = String.IsNullOrEmpty(product.parentId) ? (int)Base.Products : (int)Base.Variants,
                                ParentSKU = String.IsNullOrEmpty(product.parentId) ? null : product.parentId
                            };

                            db.SingleInsert(productCache);
                        }
                    }

                    List<Datum> totallMedia = new List<Datum>();

                    // Without a known product, nothing more is sent and Send returns false.
                    if (productCache != null)
                    {
                        //Gathering all media from the shop for the product in question
                        do
                        {
                            recordsInPage = 0;

                            //Post filtered by productId
                            recordsInPage = 0;
                            SearchProduct.Body body = new SearchProduct.Body();
                            body.page = page;
                            body.limit = limitPerRequest;
                            // The search is filtered to media whose productId equals the shop
                            // product id.
                            body.postfilter = new SearchProduct.PostFilter[]{new SearchProduct.PostFilter()
                            {
                                type = "equals",
                                field = "productId",
                                value = productCache.AdditionalInformation
                            }};

                            var productMediaList = clientShop.DoRequest<Body>("api/search/product-media", SendHelperREST.TypeREST.POST, body);

                            // recordsInPage takes the response total, so the loop repeats only
                            // while total equals 500. For example, a total of 500 asks for page 2,
                            // while a total of 37 stops the loop.
                            if (productMediaList != null && productMediaList.total > 0)
                            {
                                recordsInPage = productMediaList.total;
                                totallMedia.AddRange(productMediaList.data);
                            }
                            else
                            {
                                recordsInPage = 0;
                                // An empty result with status 200 ends the loop silently. For any
                                // other status, the response body is parsed and each returned
                                // error is logged with its code and source.
                                if (clientShop.LastStatusCode != 200)
                                {
                                    ShopwareError.Body typedResponse = JsonConvert.DeserializeObject<ShopwareError.Body>(clientShop.LastResponseBody);
                                    if (typedResponse != null && typedResponse.errors != null && typedResponse.errors.Length > 0)
                                        foreach (var error in typedResponse.errors)
                                        {
                                            evLog.Add(new EventLogHelper
                                            {
                                                Type = EventType.Error,
                                                ErrMsg = string.Format("Podczas pobierania kategorii (update) wystąpił błąd. Kod: {1}. Opis: {0} {2}", error.detail, error.code, error.source),
                                                SKU = string.Empty,
                                                StackTrace = string.Empty
                                            });
                                        }
                                }
                            }

                            page++;

                        } while (recordsInPage == limitPerRequest);

                        // A media entry counts as this image when its seoUrls, cast to string,
                        // equals po_Symbol. Any match skips the upload entirely.
                        var exist = totallMedia.Where(a => (string)a.seoUrls == atrybuty.po_Symbol).FirstOrDefault();
                        if (exist == null)
                        {
                            //Create media
                            CreateMedia body = new CreateMedia();

                            // A new GUID without hyphens, 32 hex characters, becomes the media id
                            // used in every following call.
                            body.id = (Guid.NewGuid().ToString()).Replace("-", string.Empty);

                            // The media record is created first, and only a 204 status goes on to
                            // the byte upload.
                            var CreateMediaResponse = clientShop.DoRequest<Body>("api/media", SendHelperREST.TypeREST.POST, body);
                            //check response created media
                            if (clientShop.LastStatusCode == 204)
                            {
                                //Add id to media
                                var sendedImageResponse = clientShop.DoRequestImage(url, Convert.ToBase64String(atrybuty.imgByte), body.id);

                                //If post image succeed
                                if (!string.IsNullOrEmpty(sendedImageResponse))
                                {
                                    //Patch product
                                    CreateMediaProduct bodyMediaProduct = new CreateMediaProduct()
                                    {
                                        coverId = body.id
                                    };

                                    // After the upload returns a non-empty response, the product
                                    // is patched to use the new media as its cover.
                                    var mediaProductResponse = clientShop.DoRequest<Body>(String.Format("api/product/{0}", productCache.AdditionalInformation),
                                        SendHelperREST.TypeREST.PATCH, bodyMediaProduct);

                                    // A second patch adds the same media id to the product's media
                                    // collection, so the image also appears in the gallery and not
                                    // only as the cover.
                                    var bodyMediaProductByAppend = new
                                    {
                                        media = new List<object>() { new { id = body.id, media = new { id = body.id } } },
                                    };

                                    var mediaProductResponseRelation = clientShop.DoRequest<Body>(String.Format("api/product/{0}", productCache.AdditionalInformation),
                                        SendHelperREST.TypeREST.PATCH, bodyMediaProductByAppend);

                                    var status = clientShop.LastStatusCode;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the attempt and is logged with the product symbol and
                // settings id. Send still returns false.
                evLog.Add(new EventLogHelper
                {
                    Type = EventType.ExceptionOccured,
                    ErrMsg = string.Format("Bład przy obrazku dla produktu {0}. Opis: {1}", atrybuty.po_Symbol, ex.Message),
                    SKU = atrybuty.po_Symbol,
                    ShopId = IdUstawienia,
                    StackTrace = ex.StackTrace
                });
            }

            return ret;
        }
        #endregion

        public void SendCollectedImages()
        {
        }
    }
}
