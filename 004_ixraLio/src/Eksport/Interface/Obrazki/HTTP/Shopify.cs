/*
 * Uploads one product image to a Shopify store over its REST API, skipping the upload when the
 * product already holds an image whose file name carries the same foreign key. Send lists the
 * product's images, picks a position for the new one and POSTs it as base64, reporting the raw
 * response body on failure. Pobierz returns an empty pomoc.dtZdjecia table, and the remaining
 * iHTTP members return fixed values or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Response.Shopify.Images;
using ixraLio.Eksport.Shops.Request.Shopify.Image;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    internal class Shopify : iHTTP
    {
        public bool Sandbox { get; set; } = false;

        public long MagazynId { get; set; } = 0;

        public string url { get; set; } = "";

        public string? App { get; set; }

        public string auth_user { get; set; } = "";

        public string auth_pwd { get; set; } = "";
        public string client_id { get; set; }

        public string client_secret { get; set; }

        public string TypWebserwisu { get; set; } = "WOOCOMMERCE";

        public zdjecie atrybuty { get; set; }

        public int IdUstawienia { get; set; } = 0;

        public List<EventLogHelper> evLog { get; set; }

        private List<zdjecie> collectedImages;

        private const int MaximumImagesCount = 16;

        protected string Webserwis
        {
            get { return url; }
        }

        public string ConnStr { get; set; }

        public Shopify()
        {
            collectedImages = new List<zdjecie>();
            evLog = [];
        }

        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            Shops.Shopify shopify = new Shops.Shopify(ConnStr, url, auth_user, IdUstawienia);
            #region GET IMAGES
            // GET products/{po_Produkt}/images.json, pinned to a fixed API version that the POST
            // below also uses.
            Receive response = shopify.DoRequest<Receive>($"products/{atrybuty.po_Produkt}/images.json", SendHelperREST.TypeREST.GET,
                                                   apiVersion: "2025-07");
            #endregion
            // Position for a non-main image: 2 when the list could not be read; otherwise the
            // image count when it is above 2, else 0. For example, 5 images gives 5 and 2 images
            // gives 0.
            int newPosition = 2;
            bool notFoundAnywhere = true;
            if (response != null && response.images != null)
            {
                newPosition = response.images.Length > 2 ? response.images.Length : 0;
                foreach (ixraLio.Eksport.Shops.Response.Shopify.Images.Image image in response.images)
                {
                    // An image counts as already present when its src contains
                    // -{po_KluczObcy}.jpg, the same suffix the filename below produces.
                    if (image.src.Contains(string.Format("-{0}.jpg", atrybuty.po_KluczObcy)))
                    {
                        notFoundAnywhere = false;
                        break;
                    }
                }
            }
            if (notFoundAnywhere)
            {
                Create imagePost = new Create
                {
                    image = new global::ixraLio.Eksport.Shops.Request.Shopify.Image.Image
                    {
                        // A main image always goes to position 1.
                        position = atrybuty.glowne ? 1 : newPosition,
                        attachment = atrybuty.base64,
                        filename = $"{atrybuty.nazwaProduktu}-{atrybuty.po_KluczObcy}.jpg"
                    }
                };
                Receive post = shopify.DoRequest<Receive>($"products/{atrybuty.po_Produkt}/images.json", SendHelperREST.TypeREST.POST, imagePost, "2025-07");
                // Success needs status 200 and an images field in the parsed reply; otherwise the
                // raw response body becomes the error message.
                if (shopify.LastStatusCode == 200 && post != null && post.images != null)
                {
                    return true;
                }
                else
                {
                    atrybuty.odebrane.errMsg = shopify.LastResponseBody;
                    return false;
                }
            }
            // The image is already on the product, so nothing is sent and the result is success.
            return true;
        }

        public void SendCollectedImages()
        {
        }
    }
}
