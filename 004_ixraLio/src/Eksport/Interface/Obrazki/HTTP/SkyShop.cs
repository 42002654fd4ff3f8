/*
 * Implements the image interface for a SkyShop store. Pobierz first pages through the shop's
 * getProductImages API and caches every parsed result in ProductImages, then adds one image row
 * per image URL for each product row it is given. Send uploads the single image in atrybuty unless
 * zdjecia_w_sklepie already holds a record with the same settings id, product id and md5, and
 * after an upload it stores the image id the shop returns. SendCollectedImages posts the contents
 * of collectedImages in one request. Errors from both send paths are appended to
 * atrybuty.odebrane.errMsg.
 */
using ixraLio.Eksport.Interface.Obrazki.HTTP.SkyShopNS.ImagesDefinition;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Web;
using ixraLio.Eksport.Interface.Produkt;
using System.Collections.Concurrent;


namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class SkyShop : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string App { get; set; }
        public zdjecie atrybuty { get; set; }
        public string auth_pwd { get; set; }
        public string auth_user { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public int IdUstawienia { get; set; }
        public string TypWebserwisu { get; set; }
        public string url { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }


        /// <summary>
        /// Images to be posted together by SendCollectedImages.
        /// </summary>
        List<zdjecie> collectedImages = new List<zdjecie>();
        /// <summary>
        /// Results gathered from every page by PobierzZdjeciaZeSklepu; Pobierz searches it by
        /// productId.
        /// </summary>
        List<SkyShopAPIResults> ProductImages = new List<SkyShopAPIResults>();
        public SkyShop()
        {
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }
        /// <summary>
        /// Requests pages at offsets 0, 1000, 2000 and so on, and stops when a page yields no
        /// results. For example, 2300 results arrive as pages of 1000, 1000 and 300, and the empty
        /// page at offset 3000 ends the loop. A page that fails to parse is swallowed with wynik
        /// still 0, so it also ends paging.
        /// </summary>
        void PobierzZdjeciaZeSklepu()
        {
            Int32 start = 0;
            Int32 limit = 1000;
            Int32 wynik;
            ixraLio.Eksport.Shops.SkyShop sh = new Shops.SkyShop(ConnStr);
            do
            {
                wynik = 0;
                List<Shops.SkyShop.Params> sp = new List<Shops.SkyShop.Params>();
                sp.Add(new Shops.SkyShop.Params { paramName = "start", paramValue = start.ToString() });
                sp.Add(new Shops.SkyShop.Params { paramName = "limit", paramValue = limit.ToString() });
                sp.Add(new Shops.SkyShop.Params { paramName = "function", paramValue = "getProductImages" });
                sp.Add(new Shops.SkyShop.Params { paramName = "imgSource", paramValue = "full" });
                // The auth_user property is sent as the API key.
                sp.Add(new Shops.SkyShop.Params { paramName = "APIkey", paramValue = auth_user });
                sp.Add(new Shops.SkyShop.Params { paramName = "format", paramValue = "xml" });
                string tekst = sh.DoRequest(url, sp);
                List<SkyShopAPIResults> zdjecia = new List<SkyShopAPIResults>();
                try
                {
                    zdjecia = ParseImages(tekst);
                    wynik = zdjecia.Count;
                    ProductImages.AddRange(zdjecia);
                }
                catch { }
                // The offset moves by the same fixed 1000 as limit, so pages neither overlap nor
                // skip.
                start += 1000;
            } while (wynik > 0);
            sh = null;
        }
        /// <summary>
        /// Throws on malformed XML, and ToList throws if results is null; PobierzZdjeciaZeSklepu
        /// catches both.
        /// </summary>
        List<SkyShopAPIResults> ParseImages(String _products)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SkyShopAPI));
            using (StringReader reader = new StringReader(_products))
            {
                SkyShopAPI _apiProducts = (SkyShopAPI)serializer.Deserialize(reader);
                return _apiProducts.results.ToList();
            }
        }
        DataTable iHTTP.Pobierz(DataTable dtProdukty, String szukajNazwa, Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            PobierzZdjeciaZeSklepu();
            // If the helper returns null, the product rows are not read and null is returned.
            System.Data.DataTable dtZdjecia = pomoc.dtZdjecia();
            if (dtZdjecia != null)
            {
                foreach (DataRow row in dtProdukty.Rows)
                {
                    try
                    {
                        // A non-numeric Id throws here; the catch logs the error against the row's
                        // Symbol, and the loop goes on with the next product.
                        Int32 jakiProdukt = Int32.Parse(row["Id"].ToString());
                        // Only the first result for a product id is used.
                        SkyShopAPIResults imgProd = ProductImages.Where(zdjecie => zdjecie.productId == jakiProdukt).FirstOrDefault();
                        if (imgProd != null)
                        {
                            foreach (string img in imgProd.images)
                            {
                                System.Uri uri = new System.Uri(url);
                                // The image base is the API url with every "/api" removed, so an
                                // address ending in /api/ becomes the same address ending in /.
                                String urlToImgFile = uri.AbsoluteUri.Replace("/api", string.Empty);
                                String sciezka = String.Empty;
                                String relUrl = String.Empty;
                                // Relative paths starting with "./" lose every "./" occurrence, so
                                // "./img/a.jpg" becomes "img/a.jpg" and is joined to the base.
                                relUrl = img.StartsWith("./") ? img.Replace("./", string.Empty) : img;
                                sciezka = urlToImgFile + relUrl;
                                System.Data.DataRow row1 = dtZdjecia.NewRow();
                                row1["produkt"] = jakiProdukt;
                                row1["symbol"] = row["Symbol"].ToString();
                                row1["Sciezka"] = sciezka;
                                // The image equal to the first entry in the list is marked as
                                // default ("1"); the others get "0".
                                row1["Domyslne"] = imgProd.images.First() == img ? "1" : "0";
                                dtZdjecia.Rows.Add(row1);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = "Błąd przy pobierania zdjęć przy produkcie: " + row["Symbol"].ToString() + ". Opis" + ex.Message, ShopId = IdUstawienia, SKU = row["Symbol"].ToString(), StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Error });
                        continue;
                    }
                }
            }
            return dtZdjecia;
        }
        /// <summary>
        /// Returns true when the image was already recorded or when the response parsed without an
        /// exception. If DoRequest reports error text, the return value is DoRequest's own result.
        /// </summary>
        bool iHTTP.Send()
        {
            bool Zwrot = false;
            Shops.SkyShop sh = new Shops.SkyShop(ConnStr);
            using (DataNew.ModelERP doc = new DataNew.ModelERP(ConnStr))
            {
                var tekst = string.Empty;
                // Deduplicates on settings id, md5 and product id, comparing the stored integer id
                // as a string with po_Produkt.
                var alreadySent = doc.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_md5 == atrybuty.md5 && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();
                if (alreadySent == null)
                {
                    string odp;
                    Zwrot = sh.DoRequest(url, new List<zdjecie>() { atrybuty }, auth_user, out odp, out tekst);
                    if (!string.IsNullOrWhiteSpace(odp))
                    {
                        atrybuty.odebrane.errMsg += odp;
                    }
                    else
                    {
                        try
                        {
                            // A parsed response without a result still counts as success, but
                            // nothing is recorded.
                            SkyShopNS.ImagesAddResponse.SkyShopAPI odpSS = ixraLio.Helpers.ConversionHelper.XMLStringToObject<SkyShopNS.ImagesAddResponse.SkyShopAPI>(tekst);
                            if (odpSS != null && odpSS.result != null)
                            {
                                // Parsing po_Produkt can throw; the message is appended to errMsg
                                // and Zwrot stays false.
                                doc.zdjecia_w_sklepie.Add(new DataNew.zdjecia_wsklepie() { zws_IdProduktu = Int32.Parse(atrybuty.po_Produkt), zws_IdSklepu = odpSS.result.img_id, zws_IdUstawienia = IdUstawienia, zws_md5 = atrybuty.md5 });
                                doc.SaveChanges();
                            }
                            Zwrot = true;
                        }
                        catch (Exception ex)
                        {
                            atrybuty.odebrane.errMsg += ex.Message;
                        }
                    }
                }
                else
                {
                    Zwrot = true;
                }
            }
            sh = null;
            return Zwrot;
        }
        /// <summary>
        /// Makes no request when nothing is collected. DoRequest's boolean result is not used, and
        /// only error text or exceptions are recorded, on the current atrybuty.
        /// </summary>
        void iHTTP.SendCollectedImages()
        {
            try
            {
                Shops.SkyShop sh = new Shops.SkyShop(ConnStr);
                if (collectedImages.Count > 0)
                {
                    var tekst = string.Empty;
                    string odp;
                    sh.DoRequest(url, collectedImages, auth_user, out odp, out tekst);
                    if (!string.IsNullOrWhiteSpace(odp))
                    {
                        atrybuty.odebrane.errMsg += odp;
                    }
                }
                sh = null;
            }
            catch (Exception ex)
            {
                atrybuty.odebrane.errMsg += ex.Message;
            }
        }

        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Always reports false.
        /// </summary>
        public bool CheckImage()
        {
            return false;
        }
    }
}
