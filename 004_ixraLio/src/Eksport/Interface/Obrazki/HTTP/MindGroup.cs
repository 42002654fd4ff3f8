/*
 * Collects images for a MindGroup shop and sends them in a single batch, and reads product
 * thumbnails back. Send only queues the current image. SendCollectedImages then builds one product
 * payload from the queue and PATCHes it, so the caller calls Send for each image first and
 * SendCollectedImages afterwards. Pobierz downloads the whole product collection once and matches
 * it against the caller's product table. Requests go through the static Shops.MindGroupREST, so
 * its authorization and last status code are shared state.
 */
using System;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ixraLio.DataNew;
using SendHelperREST = ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class MindGroup : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_pwd { get; set; }
        public string auth_user { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        /// <summary>
        /// Adds one row for each product in dtProdukty whose Id equals a collection item's id
        /// (compared as text) and which has a thumbnail. Domyslne is always '1', and gallery images
        /// are not listed. The collection request is outside the try, so its failure reaches the
        /// caller.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable zwrot = pomoc.dtZdjecia();
            var _eans = Shops.MindGroupREST.DoCollectionRequest<Shops.Definitions.MindGroupREST.Products.Collection, Shops.Definitions.MindGroupREST.Products.Item>("product/", SendHelperREST.TypeREST.GET);
            if (zwrot != null)
            {
                foreach (DataRow drPro in dtProdukty.Rows)
                {
                    try
                    {
                        var images = _eans.Where(a => a.id.ToString() == drPro["Id"].ToString()).ToList();
                        if (images.Count > 0)
                        {
                            foreach (var image in images)
                            {
                                if (!string.IsNullOrWhiteSpace(image.thumbnail))
                                {
                                    DataRow row = zwrot.NewRow();
                                    String idZdj = String.Empty;
                                    row["symbol"] = drPro["Symbol"].ToString();
                                    row["Sciezka"] = image.thumbnail;
                                    row["Domyslne"] = "1";
                                    zwrot.Rows.Add(row);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing product is logged with its symbol, and the loop moves on to
                        // the next row.
                        evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy pobierania zdjęć przy produkcie: " + drPro["Symbol"].ToString() + ". Opis" + ex.Message,ShopId=this.IdUstawienia,StackTrace=ex.StackTrace,SKU=drPro["Symbol"].ToString(), Type = EventType.Error });
                    }
                }
            }
            return zwrot;
        }

        /// <summary>
        /// Filled by Send and read by SendCollectedImages.
        /// </summary>
        private List<zdjecie> collectedImages = new List<zdjecie>();

        public MindGroup()
        {
            this.evLog = new List<EventLogHelper>();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Never sends anything and always returns true; the real request happens in
        /// SendCollectedImages.
        /// </summary>
        public bool Send()
        {
            bool zwrot = true;
            collectedImages.Add(this.atrybuty);
            return zwrot;

        }

        public void SendCollectedImages()
        {
            string idSklepu = string.Empty;

            Shops.MindGroupREST.SetAuthorizationParams(this.auth_user, this.auth_pwd);
            Shops.MindGroupREST.ForceAuthorizationIfNecessary(this.url);

            var mindFile = new Shops.Definitions.MindGroupREST.Products.Item();
            using (ModelERP bazaERP = new ModelERP(ConnStr))
            {
                foreach(var imageServer in collectedImages)
                {
                    string type = string.Empty;
                    // Only JPEG is mapped ('image/jpeg' becomes 'jpg'); any other MIME type is
                    // sent with a null type.
                    if (imageServer.po_MIME == "image/jpeg")
                        type = "jpg";
                    else
                        type = null;

                    // A main image becomes the thumbnail. If several queued images are main, the
                    // last one processed wins.
                    if (imageServer.glowne)
                    {
                        mindFile.thumbnail = imageServer.base64;
                        mindFile.thumbnail_type = type;
                    }
                    else
                    {
                        // The gallery list is created on the first non-main image, so with only a
                        // main image it stays null in the payload.
                        if (mindFile.gallery == null)
                        {
                            mindFile.gallery= new List<Shops.Definitions.MindGroupREST.Products.Gallery>();
                        }
                        mindFile.gallery.Add(new Shops.Definitions.MindGroupREST.Products.Gallery()
                        {
                            src = imageServer.base64,
                            type = type
                        });
                    }

                }

                // The target product comes from the current atrybuty, so all queued images must
                // belong to that product. A non-success status is logged as an error.
                var fileCreate = Shops.MindGroupREST.DoRequest<Shops.Definitions.MindGroupREST.Products.Response>(String.Format("product/{0}", this.atrybuty.po_Produkt), SendHelperREST.TypeREST.PATCH, mindFile);
                var status = Shops.MindGroupREST.LastStatusCode;
                int statusCode = Convert.ToInt32(status);
                // Any status outside 200–299, such as 404 or 422, is logged to evLog; nothing is
                // thrown and nothing is returned.
                if (statusCode < 200 || statusCode > 299)
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy wysyłaniu zdjęć produktu: " + this.atrybuty.po_Produkt + ". Status: " + status, ShopId = this.IdUstawienia, Type = EventType.Error });
                }


            }

        }

        public bool CheckImage()
        {
            return false;
        }
    }
}
