/*
 * Collects product images and uploads them together through a REST PUT to products/images on a
 * remote shop. Send only appends atrybuty to collectedImages. SendCollectedImages authorizes a
 * helper with ConnStr and auth_user and looks up the shop id. It then sends one product entry,
 * identified by the first collected image's po_Produkt, holding every collected image that has
 * non-blank base64 data, numbered from 1. Failures are logged to evLog instead of being thrown,
 * and the read-side members return empty results.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Obrazki.HTTP.Request.IdoSell.ProductImages;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ProductImagesResponse = ixraLio.Eksport.Interface.Obrazki.HTTP.Response.IdoSell.ProductImages.ProductImages;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class IdoSell : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        /// <summary>
        /// Dodatkowe właściwości.
        /// </summary>
        private string ErrMsg = string.Empty;
        /// <summary>
        /// Filled by Send in call order; that order sets each image's number and priority.
        /// </summary>
        private List<zdjecie> collectedImages = new List<zdjecie>();

        public IdoSell()
        {
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Always returns true; whether the upload worked is only known after SendCollectedImages.
        /// </summary>
        public bool Send()
        {
            var result = true;
            collectedImages.Add(atrybuty);
            return result;
        }

        public void SendCollectedImages()
        {
            try
            {
                var helper = new ixraLio.Eksport.Shops.IdoSell(ConnStr, 0);
                helper.SetAuthorizationParams(auth_user);
                // Authorization has to be in place before GetSklepId and DoRequest, which both
                // work through this helper.
                helper.ForceAuthorizationIfNecessary(url, IdUstawienia);

                var shopId = ixraLio.Eksport.Interface.Produkt.IdoSell.GetSklepId(helper, url);

                var mainRequest = new ProductImages
                {
                    _params = new Params
                    {
                        productsImagesSettings = new Productsimagessettings
                        {
                            productsImagesSourceType = "base64",
                            productsImagesApplyMacro = false,
                        }
                    }
                };

                List<Productsimage> productsImages = new List<Productsimage>();

                // number and priority rise together, so the first non-blank image gets 1 and 1 and
                // the next gets 2 and 2.
                var number = 1;
                var priority = 1;

                var productImage = new Productsimage();
                // The product id comes from the first collected image. With an empty list,
                // FirstOrDefault returns null, and the exception from reading po_Produkt is caught
                // and logged below.
                productImage.productIdent = new Productident
                {
                    identValue = collectedImages.FirstOrDefault().po_Produkt,
                    productIdentType = "id",
                };
                productImage.shopId = shopId;

                productImage.productImagesSettings = new Productimagessettings
                {
                    productImagesSourceType = "base64",
                };

                List<Productimage> productImages = new List<Productimage>();
                
                // Images with blank base64 are skipped without using up a number, so numbering
                // stays continuous: data, blank, data gives numbers 1 and 2.
                foreach (var image in collectedImages.Where(x => !String.IsNullOrWhiteSpace(x.base64)))
                {
                    productImages.Add(new Productimage
                    {
                        productImageNumber = number,
                        productImagePriority = priority,
                        productImageSource = image.base64
                    });
                    number++;
                    priority++;
                }

                productImage.productImages = productImages.ToArray();

                productsImages.Add(productImage);

                // productsImages holds the one entry added just above, so the request is sent even
                // when no image passed the base64 filter and productImages is empty.
                if (productsImages != null && productsImages.Count > 0)
                {
                    mainRequest._params.productsImages = productsImages.ToArray();

                    ProductImagesResponse result = helper.DoRequest<ProductImagesResponse>("products/images", SendHelperREST.TypeREST.PUT, mainRequest);
                    // Only a non-200 status is logged, together with the raw response body; a 200
                    // response whose result or results is null adds no log entry.
                    if (helper.LastStatusCode != 200 || result == null || result.results == null)
                    {
                        if (helper.LastStatusCode != 200)
                        {
                            if (evLog != null)
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = "Błąd podczas wysyłania zdjęć do IdoSell. Opis: " + helper.LastResponseBody,
                                    ShopId = IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Exception
                                });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // evLog is checked for null because the public setter may replace the list created
                // in the constructor.
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd w metodzie SendCollectedImages. Opis: " + ex.Message,
                        ShopId = IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Exception
                    });
                }
                ErrMsg = ex.Message;
            }
        }

        public System.Data.DataTable Pobierz(System.Data.DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool CheckImage()
        {
            return false;
        }
    }
}
