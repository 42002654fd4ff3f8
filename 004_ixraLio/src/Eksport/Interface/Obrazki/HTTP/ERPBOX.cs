/*
 * Queues images in Send. SendCollectedImages uploads each queued image not yet recorded for this
 * settings id, md5 and product as raw bytes to media/, then attaches all returned uuids to the
 * product with one PUT to warehouse/product/. The ERPBOX client from the Shops namespace gets
 * client_id, client_secret, auth_user and auth_pwd, and ForceAuthorizationIfNecessary is called on
 * it before any request. Each successful upload is written to zdjecia_w_sklepie straight away, so
 * a later run skips it even if the final product update does not happen. The product id for the
 * read-back and the update comes from atrybuty, not from the queued images.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.MediaResponse;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class ERPBOX : iHTTP
    {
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

        /// <summary>
        /// Filled by Send and walked in order by SendCollectedImages; that order decides the LP
        /// keys.
        /// </summary>
        private List<zdjecie> collectedImages;

        public ERPBOX()
        {
            this.collectedImages = new List<zdjecie>();
            this.evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            // Always succeeds; duplicates are filtered later against the database, not here.
            this.collectedImages.Add(this.atrybuty);

            return true;
        }

        public void SendCollectedImages()
        {
            var erpBox = new ixraLio.Eksport.Shops.ERPBOX(ConnStr, IdUstawienia);
            erpBox.SetAuthorizationParams(
                client_id,
                client_secret,
                string.Empty,
                auth_user,
                auth_pwd,
                DateTime.Now
            );

            // Called once before the first upload; the requests below pass only relative paths.
            erpBox.ForceAuthorizationIfNecessary(url, IdUstawienia);

            List<Images> images = new List<Images>();
            // Counts successful uploads only. With three images where the second upload fails, the
            // keys become "0" and "1".
            int LP = 0;
            using (var ctx = new ixraLio.DataNew.ModelERP(ConnStr))
            {
                foreach (zdjecie img in this.collectedImages)
                {
                    // An image whose md5 is already stored for this settings id and product is
                    // skipped. The stored product id is compared as text with po_Produkt.
                    if (ctx.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_md5 == img.md5 && (a.zws_IdProduktu.ToString() == img.po_Produkt)).FirstOrDefault() == null)
                    {

                        // The header is set through the static SendHelperREST before each upload.
                        // It names the file from nazwaProduktu, KodKreskowy and po_KluczObcy with
                        // a .jpg ending.
                        SendHelperREST.SetHeader("Content-Disposition", $"filename={$"{img.nazwaProduktu}-{img.KodKreskowy}-{img.po_KluczObcy}"}.jpg");
                        var req = erpBox.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.MediaResponse.MediaResponse>("media/", SendHelperREST.TypeREST.POST, img.imgByte);

                        if (req != null && !string.IsNullOrWhiteSpace(req.uuid))
                        {
                            // po_KluczObcy supplies zws_IdSklepu when it parses to a number above
                            // 0; otherwise po_Produkt is used. Example: po_KluczObcy "77" with
                            // po_Produkt "12" stores 77, and po_KluczObcy "" stores 12.
                            int idProduktu = 0; int.TryParse(img.po_KluczObcy, out idProduktu);
                            images.Add(new Images { LP = LP.ToString(), uuid = req.uuid });

                            // po_Produkt must hold an integer here, because Int32.Parse throws
                            // otherwise.
                            ctx.SingleInsert(new DataNew.zdjecia_wsklepie
                            {
                                zws_IdProduktu = Int32.Parse(img.po_Produkt),
                                zws_IdSklepu = idProduktu > 0 ? idProduktu : Int32.Parse(img.po_Produkt),
                                zws_IdUstawienia = IdUstawienia,
                                zws_md5 = img.md5
                            });
                            LP++;
                        }
                    }

                }
            }

            // With no new uploads, nothing is read back or updated.
            if (images.Count > 0)
            {
                var dict = new Dictionary<string, string>();
                foreach(Images img in images)
                {
                    // LP values are distinct because the counter only rises, so Add never meets a
                    // duplicate key.
                    dict.Add(img.LP, img.uuid);
                }
                // The product is read back first because the PUT payload must repeat quantity,
                // price and tax; when none comes back the images stay unlinked and this is logged.
                var pobierzprodukt = erpBox.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject>($"warehouse/product/?id={atrybuty.po_Produkt}",SendHelperREST.TypeREST.GET);
                if (pobierzprodukt?.products?.FirstOrDefault() == null)
                {
                    this.evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Nie znaleziono produktu {atrybuty.po_Produkt}, wgrane zdjęcia nie zostały do niego przypisane.",
                        ShopId = this.IdUstawienia,
                        Type = EventType.Error
                    });
                    return;
                }

                List<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload.Root> payload = new List<Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload.Root>();
                // A non-numeric po_Produkt gives id 0 in the payload.
                int id_produktu = 0; int.TryParse(this.atrybuty.po_Produkt, out id_produktu);
                // The tax value comes with a dot; it is parsed with the invariant culture whatever
                // the process culture is, and a parse failure gives 0. The cast to int
                // drops the fraction, so 23.00 becomes 23.
                decimal vatProduktu;                decimal.TryParse(pobierzprodukt.products.FirstOrDefault().tax, NumberStyles.Number, CultureInfo.InvariantCulture, out vatProduktu);
                var newproduct = new ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload.Root()
                {
                    id = id_produktu,
                    images = dict,
                    quantity = pobierzprodukt.products.FirstOrDefault().quantity,
                    priceWithTax = pobierzprodukt.products.FirstOrDefault().priceWithTax,
                    tax = (int)vatProduktu
                };

                // The PUT body is a list that holds this single product.
                payload.Add(newproduct);

                var req2 = erpBox.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductUpdateResponse.Rootobject>("warehouse/product/", SendHelperREST.TypeREST.PUT, payload);
            }
        }

        /// <summary>
        /// Pairs the LP counter value, as text, with the uuid returned for one upload, in the order
        /// the uploads succeeded.
        /// </summary>
        public class Images
        {
            public string LP { get; set; }
            public string uuid { get; set; }
        }
    }
}
