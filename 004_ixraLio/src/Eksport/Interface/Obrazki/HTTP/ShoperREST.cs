/*
 * Reads and uploads product images through an instance of Shops.ShoperREST, tracking uploads in
 * the zdjecia_w_sklepie table by settings id, image MD5 and product id. Pobierz fetches the whole
 * product-images list once and turns the images of the given product rows into rows of the
 * pomoc.dtZdjecia table. Send first fills in missing product ids in the local table, then checks
 * whether the tracked image still exists in the shop and uploads it when it does not. For a
 * variant's main image, it also points the variant's stock record at that image. Pobierz and Send
 * each build and authorize their own connection before any request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.ExtensionMethods;
using ProductImage = ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages.ProductImage;
using ProductImageFilters = ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.ProductImages.Filters;
using ManageProductImage = ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.ProductImages.ProductImage;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    internal class ShoperREST : iHTTP
    {
        public bool Sandbox { get; set; } = false;

        public long MagazynId { get; set; } = 0;

        public string url { get; set; } = "";

        public string auth_user { get; set; } = "";

        public string auth_pwd { get; set; } = "";

        public string TypWebserwisu { get; set; } = "REST";

        public zdjecie atrybuty { get; set; }

        public int IdUstawienia { get; set; } = 0;

        public List<EventLogHelper> evLog { get; set; }

        public string? App { get; set; }

        public string ConnStr { get; set; }

        public string client_id { get; set; }
        
        public string client_secret { get; set; }

        public ShoperREST()
        {
            evLog = [];
        }

        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable dtZdjecia = pomoc.dtZdjecia();
            // A new connection for each call: authorization parameters are set and authorization
            // is forced before the list request.
            Shops.ShoperREST vRest = new(ConnStr, IdUstawienia);
            vRest.SetAuthorizationParams(auth_user, auth_pwd);
            vRest.ForceAuthorizationIfNecessary(url);

            // Every product image in the shop is fetched in one list request, then filtered in
            // memory for each product row.
            List<ProductImage> collectedProductImages = vRest.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages.List, ProductImage>("product-images", SendHelperREST.TypeREST.GET);
            if (dtZdjecia != null)
            {
                foreach (DataRow drPro in dtProdukty.Rows)
                {
                    try
                    {
                        // Product ids are compared as strings with the row's Id column.
                        List<ProductImage> productImages = collectedProductImages.Where(a => a.product_id.ToString() == drPro["Id"].ToString()).ToList();
                        if (productImages.Count > 0)
                        {
                            foreach (ProductImage productImage in productImages)
                            {
                                DataRow drNowy = dtZdjecia.NewRow();
                                drNowy["symbol"] = drPro["Symbol"].ToString();
                                // The path is the shop's unic_name with .jpg appended; for
                                // example, unic_name abc gives abc.jpg.
                                drNowy["Sciezka"] = productImage.unic_name + ".jpg";
                                drNowy["Domyslne"] = productImage.main == 1 ? "1" : "0";
                                dtZdjecia.Rows.Add(drNowy);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failure on one product row is logged with its symbol, and the loop
                        // goes on.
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
            Shops.ShoperREST vRest = new(ConnStr, IdUstawienia);
            vRest.SetAuthorizationParams(auth_user, auth_pwd);
            vRest.ForceAuthorizationIfNecessary(url);

            using ModelERP ctx = new(ConnStr);
            // This runs before the lookup below because that lookup matches on zws_IdProduktu;
            // records still holding 0 there could never match a product.
            RebuildGfxToProductsIds(ctx, vRest);
            // Finds an earlier upload of the same image for the same product and settings; the
            // product id is compared as a string with po_Produkt.
            zdjecia_wsklepie z = ctx.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia
                                                                  && a.zws_md5 == atrybuty.md5
                                                                  && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt)
                .FirstOrDefault();

            List<ProductImage> productImages = new();

            if (z != null)
            {
                // Asks the shop for images with the stored gfx_id. An empty or null answer means
                // the image is gone from the shop, so the stale record is deleted and the image is
                // uploaded again below.
                ProductImageFilters filters = new ProductImageFilters
                {
                    gfx_id = (int)z.zws_IdSklepu
                };
                productImages = vRest.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages.List, ProductImage>("product-images", SendHelperREST.TypeREST.GET, filters);
                if (productImages == null || productImages.Count == 0)
                {
                    ctx.zdjecia_w_sklepie.Remove(z);
                    ctx.SaveChanges();
                }
            }
            // Reached with an empty or null list either when no record exists or when the recorded
            // image was not found in the shop.
            if ((productImages == null || productImages.Count == 0))
            {
                #region ZDJĘCIE NIE ISTNIEJE W SKLEPIE
                // file carries the MD5 and name the description. A variant image (cechaVariantId
                // other than "0") is never sent as main; when glowne is set, it is instead
                // attached to the variant's stock record below.
                ManageProductImage productImage = new ManageProductImage
                {
                    file = atrybuty.md5,
                    content = atrybuty.base64,
                    name = atrybuty.po_Opis,
                    main = (atrybuty.cechaVariantId != "0") ? false : atrybuty.glowne,
                    product_id = int.Parse(atrybuty.po_Produkt)
                };
                // The POST returns the new image's gfx_id. A value of zero or less is treated as
                // failure, and the connection's ErrMsg is handed back through odebrane.errMsg.
                int gfxId = vRest.DoRequest<int>("product-images", SendHelperREST.TypeREST.POST, productImage);
                if (gfxId > 0)
                {
                    ctx.zdjecia_w_sklepie.Add(new zdjecia_wsklepie()
                    {
                        zws_IdSklepu = gfxId,
                        zws_IdUstawienia = IdUstawienia,
                        zws_md5 = atrybuty.md5,
                        zws_IdProduktu = int.Parse(atrybuty.po_Produkt)
                    });
                    ctx.SaveChanges();
                    // For example, cechaVariantId 57 with glowne true PUTs product-stocks/57 with
                    // the new gfx_id, and that request's result becomes Send's result.
                    if (atrybuty.cechaVariantId != "0" && atrybuty.glowne == true)
                    {
                        ProductStock productStock = new ProductStock
                        {
                            gfx_id = gfxId
                        };
                        return vRest.DoRequest<bool>($"product-stocks/{atrybuty.cechaVariantId}", SendHelperREST.TypeREST.PUT, productStock);
                    }
                    return true;
                }
                else
                {
                    atrybuty.odebrane.errMsg = vRest.ErrMsg;
                    return false;
                }
                #endregion
            }

            // Here the image already exists in the shop. Only a variant's main image needs work:
            // the first matching image's gfx_id is linked to the variant's stock. Any other case
            // succeeds with no request.
            if (atrybuty.cechaVariantId != "0" && atrybuty.glowne == true)
            {
                int gfxId = productImages.First().gfx_id;
                ProductStock productStock = new ProductStock
                {
                    gfx_id = gfxId
                };
                if (vRest.DoRequest<bool>($"product-stocks/{atrybuty.cechaVariantId}", SendHelperREST.TypeREST.PUT, productStock))
                    return true;
                
                atrybuty.odebrane.errMsg = vRest.ErrMsg;
                return false;
            }
            return true;
        }

        public void SendCollectedImages()
        {
        }

        /// <summary>
        /// Fills zws_IdProduktu for records stored with 0 by GETting product-images/{zws_IdSklepu}
        /// and copying product_id. A record whose image is not returned is deleted.
        /// </summary>
        void RebuildGfxToProductsIds(ModelERP erp, Shops.ShoperREST conn)
        {
            // Any exception ends this pass silently; chunks already saved stay saved, and Send
            // continues.
            try
            {
                // Covers records of every settings id, not only IdUstawienia, split by
                // ChunkBy(200), with one SaveChanges per chunk.
                List<List<zdjecia_wsklepie>> checkList = erp.zdjecia_w_sklepie.Where(a => a.zws_IdProduktu == 0).ToList().ChunkBy(200);
                if (checkList.Count() > 0)
                {
                    foreach (List<zdjecia_wsklepie> chunk in checkList)
                    {
                        foreach (zdjecia_wsklepie check in chunk)
                        {
                            ProductImage check2 = conn.DoRequest<ProductImage>($"product-images/{check.zws_IdSklepu}", SendHelperREST.TypeREST.GET);
                            if (check2 != null)
                            {
                                check.zws_IdProduktu = check2.product_id;
                            }
                            else
                            {
                                erp.zdjecia_w_sklepie.Remove(check);
                            }
                        }
                        erp.SaveChanges();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
