/*
 * Uploads a product image to a Magento 2 shop over its REST API and lists the images a shop
 * already holds. Send keeps a record of uploaded images in zdjecia_w_sklepie, keyed by settings
 * id, MD5 and product id. Before uploading, it checks that the recorded media entry still exists
 * in the shop; if it does not, the record is dropped and the image is sent again. Pobierz queries
 * the enabled products, fetches each product's media gallery in parallel tasks and gathers the
 * image paths into one DataTable. Both paths open a Shops.Magento2 connection and force
 * authorization before their first request.
 */
using System;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SendHelperREST = ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using System.Threading.Tasks;
using Z.EntityFramework.Extensions;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    /// <summary>
    /// Send reads url, auth_user, auth_pwd, ConnStr, IdUstawienia and atrybuty, so these must be
    /// set before it is called. Pobierz reads the same values apart from atrybuty.
    /// </summary>
    class Magento2 : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        /// <summary>
        /// The image being sent. Send reads its md5, po_Produkt, po_Symbol, po_Opis, po_MIME,
        /// imgByte and base64, and reports failures through odebrane.errMsg.
        /// </summary>
        public zdjecie atrybuty { get; set; }
		public int IdUstawienia { get; set; }
        /// <summary>
        /// Pobierz appends its errors here instead of throwing them, while Send reports errors
        /// through atrybuty.odebrane.errMsg.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }

        public string client_id { get; set; }
        public string client_secret { get; set; }

        public Magento2()
        {
            // The list is created here so that Pobierz can append to it without a null check.
            this.evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// Returns true when the image is in the shop afterwards, either because it was already
        /// recorded there or because the upload returned status 200. Otherwise it returns false
        /// with the reason in atrybuty.odebrane.errMsg. Exceptions are caught at the end, including
        /// the one from int.Parse on a non-numeric po_Produkt.
        /// </summary>
        public bool Send()
        {
            bool zwrot = false;
            try
            {
                // A fresh connection is built for each call and bound to this settings id;
                // authorization is forced before any request is made.
                var kon = new ixraLio.Eksport.Shops.Magento2(this.ConnStr, this.IdUstawienia);
                kon.SetAuthorizationParams(this.auth_user, this.auth_pwd);
                kon.ForceAuthorizationIfNecessary(this.url);
                using (ModelERP bazaERP = new ModelERP(ConnStr))
                {
                    // The product id is compared as text, so po_Produkt must equal the integer's
                    // string form exactly: '42' matches, but '042' or ' 42' does not.
                    zdjecia_wsklepie imageDatabase = bazaERP.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == this.IdUstawienia && a.zws_md5 == this.atrybuty.md5 && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();

                    String idSklepu = string.Empty;
                    int prod = 0, id = 0;
                    bool addNewImage = true;
                    int.TryParse(this.atrybuty.po_Produkt, out prod);
                    if (imageDatabase != null)
                    {
                        // The SKU in the path has '#' turned into '_' and then goes through
                        // ReplaceSlash. The POST below uses the same transformation, so both
                        // requests address the same product.
                        var image = kon.DoRequest<List<Image>>(String.Format("products/{0}/media", Zamowienia.Magento2.ReplaceSlash(atrybuty.po_Symbol.Replace("#", "_"))), SendHelperREST.TypeREST.GET);
                        if (image != null && image.Count() > 0)
                        {
                            // The stored record counts as valid only if its zws_IdSklepu is among
                            // the ids of the media entries the shop reports.
                            var images = image.Where(x => x.id == imageDatabase.zws_IdSklepu).ToList();
                            if (images == null || images.Count() == 0)
                            {
                                // The shop no longer has that entry, so the row is deleted before
                                // re-uploading. This way the lookup above finds only the new
                                // record on later calls.
                                bazaERP.zdjecia_w_sklepie.Remove(imageDatabase);
                                bazaERP.SaveChanges();
                                addNewImage = true;
                            }
                            else
                            {
                                addNewImage = false;
                            }
                        }
                        else
                        {
                            // An empty or missing media list means no recorded entry can still
                            // exist, so the record is removed and the image is uploaded again.
                            bazaERP.zdjecia_w_sklepie.Remove(imageDatabase);
                            bazaERP.SaveChanges();
                            addNewImage = true;
                        }
                    }
                    if (addNewImage)
                    {
                        // Images over 1,024,000 bytes are not sent as given; base64 is replaced by
                        // a miniature. For example, a 2,000,000-byte file with imgRozmiarMax 0 is
                        // scaled with a limit of 800, while a 500,000-byte file keeps the base64
                        // the caller supplied.
                        int mb1 = 1024000;
                        if (this.atrybuty.imgByte.Length > mb1)
                        {
                            if (this.atrybuty.imgRozmiarMax == 0)
                                this.atrybuty.imgRozmiarMax = 800;
                            this.atrybuty.base64 = BaseLinker2.makeMiniatura2(this.atrybuty.imgByte, this.atrybuty.imgRozmiarMax, this.atrybuty.TypeImageMax);
                        }

                        ImageJson jsonRequest = new ImageJson();
                        // Only the main image gets the types list, which gives it Magento's image,
                        // small_image, thumbnail and swatch_image roles; other images are added to
                        // the gallery without a role.
                        if (this.atrybuty.glowne)
                        {
                            jsonRequest = new ImageJson()
                            {
                                entry = new Entry()
                                {
                                    label = this.atrybuty.po_Opis,
                                    position = this.atrybuty.glowne ? 1 : 2,
                                    disabled = false,
                                    file = Produkt.Magento2.UsunZnaki(this.atrybuty.po_Opis, true, true, false),
                                    media_type = "image",
                                    types = new string[]
                                        {
                                            "image",
                                            "small_image",
                                            "thumbnail",
                                            "swatch_image"
                                        },
                                    content = new Content()
                                    {
                                        base64_encoded_data = this.atrybuty.base64,
                                        name = Produkt.Magento2.UsunZnaki(this.atrybuty.po_Opis, true, true, false),
                                        type = this.atrybuty.po_MIME
                                    }
                                }
                            };
                        }
                        else
                        {
                            jsonRequest = new ImageJson()
                            {
                                entry = new Entry()
                                {
                                    label = this.atrybuty.po_Opis,
                                    position = this.atrybuty.glowne ? 1 : 2,
                                    disabled = false,
                                    file = Produkt.Magento2.UsunZnaki(this.atrybuty.po_Opis, true, true, false),
                                    media_type = "image",
                                    content = new Content()
                                    {
                                        base64_encoded_data = this.atrybuty.base64,
                                        name = Produkt.Magento2.UsunZnaki(this.atrybuty.po_Opis, true, true, false),
                                        type = this.atrybuty.po_MIME
                                    }
                                }
                            };
                        }
                        // The POST returns the new media entry id as a string. The status code and
                        // raw body are then read from the static SendHelperREST, so no other
                        // request may run in between.
                        string id_img = kon.DoRequest<string>(String.Format("products/{0}/media", Zamowienia.Magento2.ReplaceSlash(atrybuty.po_Symbol.Replace("#", "_"))), SendHelperREST.TypeREST.POST, jsonRequest);
                        if (SendHelperREST.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(id_img))
                        {
                            long idIm = 0;
                            // A reply that is not numeric leaves idIm at 0, and that 0 is what
                            // gets stored.
                            long.TryParse(id_img, out idIm);
                            // This record is what lets a later Send with the same MD5 and product
                            // skip the upload, provided the entry is still listed by the shop.
                            bazaERP.zdjecia_w_sklepie.Add(new zdjecia_wsklepie() { zws_IdSklepu = idIm, zws_IdUstawienia = this.IdUstawienia, zws_md5 = this.atrybuty.md5, zws_IdProduktu = int.Parse(this.atrybuty.po_Produkt) });
                            bazaERP.SaveChanges();
                            zwrot = true;
                        }
                        else if (SendHelperREST.LastStatusCode == 400 && !string.IsNullOrWhiteSpace(id_img))
                        {
                            // The body of a 400 response carries a message field, which is used as
                            // the error description.
                            ImgError x = Newtonsoft.Json.JsonConvert.DeserializeObject<ImgError>(SendHelperREST.OrginalBody);
                            zwrot = false;
                            this.atrybuty.odebrane.errMsg = "Błąd:" + SendHelperREST.LastStatusCode.ToString() + ". Opis:" + x.message;
                        }
                        else
                        {
                            zwrot = false;
                            // For any other status, or a 400 with an empty reply, the raw response
                            // body becomes the description.
                            this.atrybuty.odebrane.errMsg = "Błąd:" + SendHelperREST.LastStatusCode.ToString() + ". Opis:" + SendHelperREST.OrginalBody;
                        }
                    }
                    else
                    {
                        // The recorded entry is still in the shop, so there is nothing to upload
                        // and the call counts as a success.
                        zwrot = true;
                    }
                }



            }
            catch (Exception ex)
            {
                zwrot = false;
                // Any exception, from the database or a request, ends the call with false and its
                // message in errMsg.
                this.atrybuty.odebrane.errMsg = "Błąd przy dodawaniu obrazka do produktu. (Magento 2). Opis : " + ex.Message;
            }

            return zwrot;
        }

        /// <summary>
        /// The shape of one media gallery entry as returned by GET products/{sku}/media; Send reads
        /// only its id.
        /// </summary>
        public class Image
        {
            public int id { get; set; }
            public string media_type { get; set; }
            public string label { get; set; }
            public int position { get; set; }
            public bool disabled { get; set; }
            public string[] types { get; set; }
            public string file { get; set; }
            public Content content { get; set; }
            public Extension_Attributes extension_attributes { get; set; }
        }
        /// <summary>
        /// Holds the video details nested under extension_attributes of a gallery entry.
        /// </summary>
        public class Extension_Attributes
        {
            public Video_Content video_content { get; set; }
        }

        public class Video_Content
        {
            public string media_type { get; set; }
            public string video_provider { get; set; }
            public string video_url { get; set; }
            public string video_title { get; set; }
            public string video_description { get; set; }
            public string video_metadata { get; set; }
        }

        /// <summary>
        /// Request body for the POST: the new gallery entry is wrapped in an 'entry' object.
        /// </summary>
        public class ImageJson
        {
            public Entry entry { get; set; }
        }

        public class ImageJsonUpdate
        {
            public Entry entry { get; set; }
        }

        /// <summary>
        /// Adds the id of an existing gallery entry to the Entry fields.
        /// </summary>
        public class EntryUpdate : Entry
        {
            public int id { get; set; }
        }

        public class Entry
        {
            public string media_type { get; set; }
            public string label { get; set; }
            public bool disabled { get; set; }
            public string[] types { get; set; }
            public string file { get; set; }
            public Content content { get; set; }
            public int position { get; set; }
        }

        /// <summary>
        /// base64_encoded_data carries the image bytes as Base64, type carries the MIME type and
        /// name carries the file name sent to the shop.
        /// </summary>
        public class Content
        {
            public string base64_encoded_data { get; set; }
            public string type { get; set; }
            public string name { get; set; }
        }


        /// <summary>
        /// Read from the body of a 400 response to get the shop's error text.
        /// </summary>
        public class ImgError
        {
            public string message { get; set; }
        }

        /// <summary>
        /// Each Send uploads immediately, so nothing is collected for a batch.
        /// </summary>
        public void SendCollectedImages()
        {
        }

        /// <summary>
        /// Returns a pomoc.dtZdjecia table with one row per image entry, filling symbol (the SKU),
        /// Sciezka (the full URL) and Domyslne. szukajNazwa with czego picks the product filter;
        /// dtProdukty and NowyAlgorytm are not read. Errors are logged to evLog, and the rows
        /// gathered so far are still returned.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            ixraLio.Eksport.Shops.Magento2 conn;
            DataTable zwrot = pomoc.dtZdjecia();
            String idSklepu = string.Empty;

            try
            {

                var vGet = new input()
                {
                    Url = this.url,
                    Login = this.auth_user,
                    Pwd = this.auth_pwd
                };

                List<Task> lista = new List<Task>();
                List<int> ids = new List<int>();
                List<Produkt.Magento2.AttrItem> dodatkowe = new List<Produkt.Magento2.AttrItem>();
                var uri = String.Empty;

                // Magento combines filter groups with AND, so each query means "name, sku or id
                // condition AND status = 1". Name search appends %, so 'Bike' with like matches
                // names that start with 'Bike'.
                if (!string.IsNullOrEmpty(szukajNazwa) && czego == czegoSzukac.nazwa)
                {
                    uri = "products?searchCriteria[filterGroups][0][filters][0][field]=name&searchCriteria[filterGroups][0][filters][0][value]=" + szukajNazwa + "%&searchCriteria[filterGroups][0][filters][0][conditionType]=like&searchCriteria[filterGroups][1][filters][0][field]=status&searchCriteria[filterGroups][1][filters][0][value]=1&searchCriteria[filterGroups][1][filters][0][conditionType]=eq";
                }
                else if (!string.IsNullOrEmpty(szukajNazwa) && czego == czegoSzukac.symbol)
                {
                    // A symbol search is an exact SKU match (eq) among enabled products.
                    uri = "products?searchCriteria[filterGroups][0][filters][0][field]=sku&searchCriteria[filterGroups][0][filters][0][value]=" + szukajNazwa + "&searchCriteria[filterGroups][0][filters][0][conditionType]=eq&searchCriteria[filterGroups][1][filters][0][field]=status&searchCriteria[filterGroups][1][filters][0][value]=1&searchCriteria[filterGroups][1][filters][0][conditionType]=eq";
                }
                else
                {
                    // Without search text, entity_id > 0 matches every product, so only the
                    // enabled-status filter applies.
                    uri = "products?searchCriteria[filterGroups][0][filters][0][field]=entity_id&searchCriteria[filterGroups][0][filters][0][value]=0&searchCriteria[filterGroups][0][filters][0][conditionType]=gt&searchCriteria[filterGroups][1][filters][0][field]=status&searchCriteria[filterGroups][1][filters][0][value]=1&searchCriteria[filterGroups][1][filters][0][conditionType]=eq";
                }

                conn = new ixraLio.Eksport.Shops.Magento2(this.ConnStr, vGet.IdUstawienia);
                conn.SetAuthorizationParams(this.auth_user, this.auth_pwd);
                conn.ForceAuthorizationIfNecessary(this.url);
                foreach (var itm in conn.DoListRequest<Produkt.Magento2.SearchObject, Produkt.Magento2.Item>(uri,
                    SendHelperREST.TypeREST.GET))
                {
                    try
                    {
                        // Products without an 'image' custom attribute are skipped without
                        // fetching their gallery.
                        if (itm.custom_attributes.ToList().Where(a => a.attribute_code == "image").FirstOrDefault() != null)
                        {
                            // One task is started per product, and the tasks run at the same time
                            // while sharing conn and zwrot.
                            Task t = new Task(() =>
                            {
                                // Only entries whose media_type is 'image' are kept, so video
                                // entries are left out.
                                var productItem = Zamowienia.Magento2.GetProdukt(conn, itm.sku).media_gallery_entries?.ToList().Where(a => a.media_type == "image");
                                bool def = true;
                                // DataTable is not safe for concurrent writes, so each task adds
                                // its rows inside this lock. Holding the lock across the whole
                                // loop also keeps one product's rows together.
                                lock (zwrot)
                                {
                                    foreach (var media in productItem)
                                    {
                                        DataRow row = zwrot.NewRow();
                                        String idZdj = String.Empty;
                                        row["symbol"] = itm.sku;
                                        // url is joined directly, so it must end with '/'. For
                                        // example, url '{base}/' and file '/a/b/x.jpg' give
                                        // '{base}/pub/media/catalog/product/a/b/x.jpg'.
                                        row["Sciezka"] = String.Format("{0}pub/media/catalog/product{1}", this.url, media.file);
                                        // The first image entry of each product, in the order
                                        // Magento returns them, is marked as the default ('1');
                                        // the rest get '0'.
                                        row["Domyslne"] = def ? "1" : "0";

                                        def = false;
                                        zwrot.Rows.Add(row);
                                    }
                                }
                                return;
                            });
                            t.Start();
                            lista.Add(t);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers only the attribute check and starting the task; errors
                        // inside a task surface at WaitAll.
                        evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy zdjęciu na produkcie:" + itm.sku + ", opis:" + ex.Message, ShopId = this.IdUstawienia, StackTrace = ex.StackTrace, SKU=itm.sku, Type = EventType.Error });
                    }
                }

                try
                {
                    // Waits for all gallery fetches before returning. The AggregateException from
                    // failed tasks is discarded, so the rows added by other products are kept.
                    Task.WaitAll(lista.ToArray());
                }
                catch (AggregateException)
                {
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd podczas metody pobierania zdjęć. Opis: " + ex.Message, ShopId = this.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
            }
            return zwrot;

        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Inserts a record keyed by settings id, file (stored as the MD5) and product, unless such
        /// a record already exists; a non-numeric po_Produkt is stored as 0.
        /// </summary>
        void SaveToDB(string file, int id)
        {
            using (ModelERP bazaERP = new ModelERP(ConnStr))
            {
                zdjecia_wsklepie imageDatabase = bazaERP.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == this.IdUstawienia && a.zws_md5 == file && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();

                List<Shops.Definitions.ShoperRest.ProductImages.ProductImage> images = new List<Shops.Definitions.ShoperRest.ProductImages.ProductImage>();
                if (imageDatabase == null)
                {
                    int prod = 0;
                    int.TryParse(this.atrybuty.po_Produkt, out prod);
                    bazaERP.zdjecia_w_sklepie.Add(new zdjecia_wsklepie() { zws_IdProduktu = prod, zws_IdSklepu = id, zws_IdUstawienia = this.IdUstawienia, zws_md5 = file });
                    bazaERP.SaveChanges();
                }
            }

        }

        /// <summary>
        /// Returns false regardless of state.
        /// </summary>
        public bool CheckImage()
        {
            return false;
        }
    }


}
