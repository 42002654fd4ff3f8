/*
 * Uploads product images to a PrestaShop shop through its webservice and lists the images the shop
 * holds for given products. Send checks zdjecia_w_sklepie, keyed by settings id, MD5 and product,
 * and uploads only when no record exists, then records the returned shop image id. Pobierz
 * requests each product's images and returns their links with auth_user embedded, so they can be
 * fetched directly.
 */
using System;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System.Collections.Generic;
using SendHelperREST = ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using System.Data;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class PrestaAPI : iHTTP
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
        public PrestaAPI()
        {
            this.evLog = new List<EventLogHelper>();
        }
        public bool CheckImage()
        {
            return false;
        }
        /// <summary>
        /// Returns a pomoc.dtZdjecia table with one row per image declination of each product in
        /// dtProdukty. Errors are logged per product, and the loop carries on.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable zwrot = pomoc.dtZdjecia();
            if (zwrot != null)
            {
                foreach (DataRow drPro in dtProdukty.Rows)
                {
                    try
                    {
                        // A missing response or a missing declination list is treated as no images
                        // for that product.
                        var images = Shops.PrestaShopREST.DoRequest<Shops.Definitions.PrestaShopREST.Images.prestashop>(this.IdUstawienia, String.Format("images/products/{0}", drPro["Id"].ToString()), SendHelperREST.TypeREST.GET, null, true)?.image?.declination;
                        if (images == null) 
                            images = new List<Shops.Definitions.PrestaShopREST.Images.prestashopImageDeclination>();
                        if (images.Count > 0)
                        {
                            foreach (var image in images)
                            {
                                DataRow row = zwrot.NewRow();
                                String idZdj = String.Empty;
                                row["symbol"] = drPro["Symbol"].ToString();
                                if (image.href.Contains("https://"))
                                    image.href = image.href.Replace("https://", $"https://{this.auth_user}:@");
                                else if (image.href.Contains("http://"))
                                    image.href = image.href.Replace("http://", $"http://{this.auth_user}:@");
                                row["Sciezka"] = image.href;
                                // No image is marked as the default.
                                row["Domyslne"] = "0";
                                zwrot.Rows.Add(row);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy pobierania zdjęć przy produkcie: " + drPro["Symbol"].ToString() + ". Opis" + ex.Message, ShopId = this.IdUstawienia, SKU=drPro["Symbol"].ToString(),StackTrace = ex.StackTrace, Type = EventType.Error });
                    }
                }
            }
            return zwrot;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns true when a record already exists, or when the upload succeeded and was
        /// recorded. Failure messages are appended to atrybuty.odebrane.errMsg, not overwritten.
        /// </summary>
        public bool Send()
        {
            bool zwrot = false;
            using (ModelERP bazaERP = new ModelERP(ConnStr))
            {
                String idSklepu = string.Empty;
                // The product id is compared as text, so po_Produkt must equal the stored
                // integer's string form exactly.
                zdjecia_wsklepie imageDatabase = bazaERP.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == this.IdUstawienia && a.zws_md5 == this.atrybuty.md5 && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();

                if (imageDatabase == null)
                {
                    // Sends a one-element list. The result is the shop's image id, and 0 signals
                    // failure, whose text comes from the static PrestaShopREST.ErrMsg.
                    var id = Shops.PrestaShopREST.DoRequestImage(this.url, new List<zdjecie>() { this.atrybuty }, auth_user, out string _eError, out idSklepu);
                    if (id == 0)
                    {
                        atrybuty.odebrane.errMsg += @Shops.PrestaShopREST.ErrMsg;
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // int.Parse throws for a non-numeric po_Produkt. That error or a save
                            // error is appended to errMsg, and Send returns false even though the
                            // shop already returned an id.
                            bazaERP.zdjecia_w_sklepie.Add(new zdjecia_wsklepie() { zws_IdProduktu = int.Parse(this.atrybuty.po_Produkt), zws_IdSklepu = id, zws_IdUstawienia = this.IdUstawienia, zws_md5 = this.atrybuty.md5 });
                            bazaERP.SaveChanges();
                            zwrot = true;
                        }
                        catch (Exception ex)
                        {
                            atrybuty.odebrane.errMsg += ex.Message;
                        }
                    }
                }
                else zwrot = true;
            }
            return zwrot;
        }

        public void SendCollectedImages()
        {
        }
    }
}
