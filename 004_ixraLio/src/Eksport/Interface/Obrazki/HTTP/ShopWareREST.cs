/*
 * Reads and uploads product images through the shop's REST API, and keeps a local record of
 * uploaded images in the zdjecia_w_sklepie table. Pobierz gets every article and every media item
 * through static methods on Shops.ShopWareREST. It then loads each article's full record in
 * parallel and joins article images to media paths for the given product rows. Send authorizes the
 * same static helper and looks for an earlier upload by settings id, image MD5 and product id. If
 * none exists, it PUTs the image onto the article as a data URI and records the shop's media id.
 * Pobierz makes no authorization calls of its own before its requests.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Articles;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Media;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages;
using Image = ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull.Image;
using Data = ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull.Data;
using ArticleResponse = ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull.Response;
using Response = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response;
using ArticleCollection = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Articles.Collection;
using ArticleDatum = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Articles.Datum;
using MediaCollection = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Media.Collection;
using MediaDatum = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Media.Datum;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    internal class ShopWareREST : iHTTP
    {
        public bool Sandbox { get; set; } = false;

        public long MagazynId { get; set; } = 0;
        public string url { get; set; } = "";
        public string client_id { get; set; }
        
        public string client_secret { get; set; }

        public string auth_user { get; set; } = "";

        public string auth_pwd { get; set; } = "";

        public string TypWebserwisu { get; set; } = "RestAPI";

        /// <summary>
        /// The image being sent. Send reads md5, po_Produkt, po_MIME, base64 and glowne from it,
        /// and writes a failure message to odebrane.errMsg.
        /// </summary>
        public zdjecie atrybuty { get; set; }

        public int IdUstawienia { get; set; } = 0;

        /// <summary>
        /// Pobierz adds per-product errors here and carries on, rather than throwing.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public string? App { get; set; }

        public string ConnStr { get; set; }

        public ShopWareREST()
        {
            evLog = [];
        }

        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable dtZdjecia = pomoc.dtZdjecia();
            // Two list requests fetch every article summary and every media item up front; the
            // media list is then searched in memory for each image below.
            List<ArticleDatum> accu = Shops.ShopWareREST.DoCollectionRequest<ArticleCollection, ArticleDatum>("articles", SendHelperREST.TypeREST.GET);
            List<MediaDatum> media = Shops.ShopWareREST.DoCollectionRequest<MediaCollection, MediaDatum>("media", SendHelperREST.TypeREST.GET);
            BlockingCollection<ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull.Data> xProducts = [];
            // Each article summary triggers a GET of articles/{id} for the full record with its
            // images. The requests run in parallel, so results are added to a BlockingCollection
            // and their order is not that of accu. Articles whose request yields null are skipped.
            Parallel.ForEach(accu, xProductMin =>
            {
                ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull.Data aProduct = Shops.ShopWareREST.DoRequest<ArticleResponse>($"articles/{xProductMin.id}", SendHelperREST.TypeREST.GET)?.data;
                if (aProduct != null)
                {
                    xProducts.Add(aProduct);
                }
            });

            if (dtZdjecia != null)
            {
                foreach (DataRow drPro in dtProdukty.Rows)
                {
                    try
                    {
                        // Ids are compared as strings, so article id 42 matches a row whose Id
                        // column is 42 or "42". A product with no fetched article gets an empty
                        // image list and adds no rows.
                        List<Image> productImages = xProducts.Where(a => a.id.ToString() == drPro["Id"].ToString()).FirstOrDefault()?.images ?? [];
                        if (productImages.Count > 0)
                        {
                            foreach (Image productImage in productImages)
                            {
                                // An image whose mediaId has no matching media entry is skipped
                                // and produces no row.
                                MediaDatum? datum = media.Where(a => a.id == productImage.mediaId).FirstOrDefault();
                                if (datum != null)
                                {
                                    DataRow drNowy = dtZdjecia.NewRow();
                                    drNowy["symbol"] = drPro["Symbol"].ToString();
                                    drNowy["Sciezka"] = datum.path;
                                    // main is compared with 1, so any other value marks the image
                                    // as not default.
                                    drNowy["Domyslne"] = productImage.main == 1 ? "1" : "0";
                                    dtZdjecia.Rows.Add(drNowy);
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failure on one product is logged with its symbol, and the loop
                        // continues with the next row.
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd przy pobierania zdjęć przy produkcie: " + drPro["Symbol"]
                                .ToString() + ". Opis" + exc.Message,
                            ShopId = IdUstawienia,
                            SKU = drPro["Symbol"].ToString(),
                            StackTrace = exc.StackTrace,
                            Type = EventType.Error
                        });
                    }
                }
            }
            
            return dtZdjecia;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return [];
        }

        public bool Send()
        {
            ///SetAuthorization
            Shops.ShopWareREST.SetAuthorizationParams(auth_user, auth_pwd);
            // Authorization is set on the static helper before the database lookup and before any
            // request.
            Shops.ShopWareREST.ForceAuthorizationIfNecessary(url);

            using ModelERP ctx = new(ConnStr);
            // Looks for an earlier upload with the same settings id, the same MD5 and the same
            // product id; the stored product id is compared as a string with po_Produkt.
            zdjecia_wsklepie? z = ctx.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_md5 == atrybuty.md5 && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();
            // Nothing in this method assigns productImages after this line, so both empty-list
            // checks below are true.
            List<ProductImage> productImages = [];

            // When a matching record exists, the record is deleted and Send reports success
            // without uploading.
            if (z != null)
            {
                if ((productImages == null || productImages.Count == 0))
                {
                    ctx.zdjecia_w_sklepie.Remove(z);
                    ctx.SaveChanges();
                }
                return true;
            }

            if ((productImages == null || productImages.Count == 0))
            {
                Article article = new()
                {
                    mainDetail = new()
                };
                article.mainDetail.images = new List<global::ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Image>();
                // int.Parse throws FormatException when po_Produkt is not a whole number, and that
                // exception leaves Send.
                int id = int.Parse(atrybuty.po_Produkt);
                // The image travels inline as a data URI; for example, MIME image/png gives
                // data:image/png;base64,<base64>. main mirrors glowne.
                article.mainDetail.images.Add(new()
                {
                    link = $"data:{atrybuty.po_MIME};base64," + atrybuty.base64,
                    main = atrybuty.glowne
                });
                // PUT articles/{id} with only mainDetail.images filled; success is read from the
                // response's success flag.
                ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response? post = Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>($"articles/{id}", SendHelperREST.TypeREST.PUT, article);
                if (post != null && post.success)
                {
                    int gfxId = 0;
                    // Re-reads the article and takes the last image's mediaId as the shop id of
                    // the new image. Zero is stored when the article or its images cannot be read.
                    ArticleResponse? product = Shops.ShopWareREST.DoRequest<ArticleResponse>($"articles/{id}", SendHelperREST.TypeREST.GET);
                    if (product != null)
                    {
                            gfxId = product?.data?.images?.LastOrDefault()?.mediaId ?? 0;
                    }

                    // Recording the upload lets the lookup above find this image next time by MD5
                    // and product id.
                    ctx.zdjecia_w_sklepie.Add(new zdjecia_wsklepie()
                        {
                            zws_IdSklepu = gfxId,
                            zws_IdUstawienia = IdUstawienia,
                            zws_md5 = atrybuty.md5,
                            zws_IdProduktu = int.Parse(atrybuty.po_Produkt)
                        });
                    ctx.SaveChanges();
                    return true;
                }
                else
                {
                    // On failure the shop's message is passed back; when there is no response or
                    // message, a default naming the product is used instead.
                    atrybuty.odebrane.errMsg = post?.message ?? $"Błąd podczas dodawania zdjecia do produktu: `{atrybuty.po_Produkt}`";
                    return false;
                }
            }
            return false;
        }

        public void SendCollectedImages()
        {
        }
    }
}
