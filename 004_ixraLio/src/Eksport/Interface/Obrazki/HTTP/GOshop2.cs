/*
 * Uploads one product image to a remote shop over SOAP. Unless atrybuty.WithOutDB is set, it also
 * keeps a local record of each uploaded image in zdjecia_w_sklepie, keyed by setting id, product
 * id and md5. Send first lists the product's images already in the shop. If exactly one has
 * SourceImageHash equal to atrybuty.md5, nothing is uploaded. Otherwise any stale local record is
 * removed, ImageAdd is called and the returned PictureId is stored. Once the client is created,
 * the finally block closes or aborts it, and the read-side members and SendCollectedImages do no
 * remote work.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Produkt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel.Channels;
using calbetro.WSDL.GOshopAPI;


namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class GOshop2 : iHTTP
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

        public bool CheckImage()
        {
            return true;
        }

        /// <summary>
        /// Downloads nothing: it returns a fresh table from pomoc.dtZdjecia without adding rows,
        /// and none of the parameters is read.
        /// </summary>
        public System.Data.DataTable Pobierz(System.Data.DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns true when the image was uploaded now or is already in the shop, and false
        /// otherwise. Failure text goes to atrybuty.odebrane.errMsg. Any exception, such as
        /// Int32.Parse failing on a non-numeric po_Produkt, is caught below and reported there too.
        /// </summary>
        public bool Send()
        {
            bool wynik = false;
            try
            {
                using (ModelERP db = new ModelERP(ConnStr))
                {
                    // Local record of an earlier upload of the same image. It stays null in
                    // WithOutDB mode, so neither the lookup nor the delete and insert below touch
                    // the database.
                    zdjecia_wsklepie sq = null;
                    if (!atrybuty.WithOutDB)
                    {
                        // po_Produkt is a string, so the int product id is compared through
                        // ToString. FirstOrDefault yields null when no row matches.
                        sq = db.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia
                                                        && a.zws_md5 == atrybuty.md5
                                                        && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();
                    }

                    var GoShop = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                    try
                    {
                    // The endpoint comes from GetUrl(url) rather than from configuration. A
                    // malformed result makes the Uri constructor throw, which lands in the outer
                    // catch.
                    GoShop.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Eksport.Shops.GoShop2.GetUrl(url)));
                    GoShop.Open();
                    // The header set below is attached only to calls made inside this scope on
                    // this channel, so ImagesList and ImageAdd must stay within it.
                    using (new System.ServiceModel.OperationContextScope(GoShop.InnerChannel))
                    {
                        var httpRequestProperty = new HttpRequestMessageProperty();
                        // auth_user carries the API token sent with every call in this scope;
                        // auth_pwd, client_id and client_secret are not read by this class.
                        httpRequestProperty.Headers.Add("X-GOSHOP-API-TOKEN", auth_user);

                        System.ServiceModel.OperationContext.Current.
                            OutgoingMessageProperties[HttpRequestMessageProperty.Name] =
                            httpRequestProperty;

                        var image_query_product_ids = new List<int>();
                        image_query_product_ids.Add(Int32.Parse(atrybuty.po_Produkt));
                        var image_query = new ImageQuery();
                        image_query.ProductId = image_query_product_ids.ToArray();

                        // The query filters by this product id only, so the list holds all of that
                        // product's images.
                        var images_list = GoShop.ImagesList(image_query);

                        bool imgWysylac = false;
                        // imgWysylac becomes true only when exactly one listed image has
                        // SourceImageHash equal to md5. Zero matches, or two or more, both lead to
                        // an upload below.
                        if (images_list != null && images_list.Count() > 0 &&
                            images_list.Where(a => a.SourceImageHash == atrybuty.md5).Count() == 1)
                        {
                            imgWysylac = true;
                        }

                        if (!atrybuty.WithOutDB)
                        {
                            // A local record whose image is not found in the shop is deleted
                            // first, so that after a successful upload only the new record
                            // describes this md5.
                            if (!imgWysylac && sq != null)
                            {
                                db.zdjecia_w_sklepie.Remove(sq);
                                db.SaveChanges();
                            }
                        }

                        if (!imgWysylac)
                        {
                            ProductImage product_result;

                            product_result = GoShop.ImageAdd(Int32.Parse(atrybuty.po_Produkt),
                                atrybuty.imgByte,
                                atrybuty.md5);


                            if (product_result != null)
                            {
                                // A PictureId of zero or less counts as a failed upload, the same
                                // as a null result.
                                if (product_result.PictureId > 0)
                                {
                                    if (!atrybuty.WithOutDB)
                                    {
                                        zdjecia_wsklepie zwskp = new zdjecia_wsklepie();
                                        // zws_IdSklepu keeps the remote picture id returned by
                                        // ImageAdd.
                                        zwskp.zws_IdSklepu = product_result.PictureId;
                                        zwskp.zws_IdUstawienia = IdUstawienia;
                                        zwskp.zws_md5 = atrybuty.md5;
                                        zwskp.zws_IdProduktu = Int32.Parse(atrybuty.po_Produkt);
                                        db.zdjecia_w_sklepie.Add(zwskp);
                                        db.SaveChanges();
                                    }
                                    wynik = true;
                                }
                                else
                                {
                                    atrybuty.odebrane.errMsg = "Nieoczekiwany błąd.";
                                    wynik = false;
                                }
                            }
                            else
                            {
                                atrybuty.odebrane.errMsg = "Nieoczekiwany błąd.";
                                wynik = false;
                            }
                        }
                        else
                        {
                            // The image is already in the shop, so this counts as success without
                            // touching the database; a missing local record is not recreated here.
                            wynik = true;
                        }
                    }
                    }
                    finally
                    {
                        // Close is tried only on an opened channel. If Close throws, or the
                        // channel is faulted or was never opened, Abort releases it without
                        // raising.
                        if (GoShop.State == System.ServiceModel.CommunicationState.Opened)
                        {
                            try { GoShop.Close(); }
                            catch { GoShop.Abort(); }
                        }
                        else
                        {
                            GoShop.Abort();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                atrybuty.odebrane.errMsg = "Błąd podczas wysyłania zdjęcia. Opis: " + ex.Message;
                wynik = false;
            }

            return wynik;
        }

        public void SendCollectedImages()
        {
        }
    }
}
