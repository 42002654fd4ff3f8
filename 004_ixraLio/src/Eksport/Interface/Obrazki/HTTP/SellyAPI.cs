/*
 * Sends one image to the shop's REST API and records it in the zdjecia_w_sklepie table, so later
 * runs can reuse the shop's file and photo ids. Send first finds or uploads the file, keyed by
 * settings id, image md5 and product id, then attaches it as a product photo. For a main image
 * with a variant, it also links the photo to the variant. Each step checks the table before
 * calling the shop, so a repeated run skips work already recorded. Failures put a message in
 * atrybuty.odebrane.errMsg and return false.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageResponseError;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageToVariant;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    using ixraLio.Eksport.Shops;
    using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImage;
    using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageResponse;

    internal class SellyAPI : iHTTP
    {
        #region Implementation of iHTTP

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

        public SellyAPI()
        {
            evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return false;
        }
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable dtZdj = pomoc.dtZdjecia();

            return dtZdj;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            bool result = true;

            // The client is built from the connection string and settings id, and is authorised
            // against url before any request is made.
            Eksport.Shops.SellyAPI productClient = new Eksport.Shops.SellyAPI(ConnStr, IdUstawienia);
            productClient.SetAuthorizationParams(auth_user, auth_pwd);
            productClient.ForceAuthorizationIfNecessary(url);

            if (productClient != null)
            {
                //Send Image
                using (ixraLio.DataNew.ModelERP productContext = new DataNew.ModelERP(ConnStr))
                {
                    // Product ids are compared as text, so po_Produkt must match the stored
                    // integer exactly: "42" matches but "042" does not.
                    var imageExist = productContext.zdjecia_w_sklepie
                                        .FirstOrDefault(x => x.zws_IdUstawienia == IdUstawienia && x.zws_md5 == atrybuty.md5 &&
                                    x.zws_IdProduktu.ToString() == atrybuty.po_Produkt);

                    // zws_SKU holds the shop's file id. An existing row with an empty SKU is
                    // treated like no row, and the file is uploaded again.
                    string fileId = imageExist?.zws_SKU?.ToString() ?? string.Empty;
                    int respPhotoID = 0;

                    //Send image
                    if (imageExist == null || string.IsNullOrWhiteSpace(fileId))
                    {
                        string error, imageUrl;
                        error = string.Empty;
                        imageUrl = string.Empty;
                        // Returns the shop's file id. An empty id means the upload failed, and
                        // error holds the reason.
                        fileId = productClient.DoRequestImage(url, new List<zdjecie>() { atrybuty }, out error, out imageUrl);

                        if (string.IsNullOrEmpty(fileId)) // image not sent
                        {
                            atrybuty.odebrane.errMsg = error;
                            return false;
                        }
                    }

                    // image not inserted to row
                    if (!productContext.zdjecia_w_sklepie.Any(x => x.zws_IdUstawienia == IdUstawienia && x.zws_md5 == atrybuty.md5 && x.zws_SKU == fileId &&
                        x.zws_IdProduktu.ToString() == atrybuty.po_Produkt)
                        && !string.IsNullOrWhiteSpace(fileId))
                    {
                        // Reached only when no row yet links this md5, file id and product. The
                        // file is then attached as a gallery photo at position 0.
                        AddProductImage body = new AddProductImage()
                        {
                            description = atrybuty.po_Opis,
                            position = 0,
                            import_url_xml = string.Empty,
                            import_url_csv = string.Empty,
                            action_gallery = 1,
                            file_id = fileId //Mandatory
                        };

                        AddProductImageResponse responseOrder = productClient.DoRequest<AddProductImageResponse>("products/" +
                           atrybuty.po_Produkt + "/photos", SendHelperREST.TypeREST.POST, body, "application/json");

                        // A missing or empty data array counts as failure. The raw response body
                        // is then parsed for error details, and malformed JSON is ignored so the
                        // client's ErrMsg is used instead.
                        if (responseOrder == null || responseOrder.data == null || !responseOrder.data.Any())
                        {
                            string error = string.Empty;
                            AddProductImageResponseError errorTypes = null;
                            try
                            {
                                errorTypes = JsonConvert.DeserializeObject<AddProductImageResponseError>(productClient.LastResponseBody ?? string.Empty);
                            }
                            catch (JsonException)
                            {
                            }

                            // When message_detail is present and the file id contains "image_",
                            // the error says the same image was assigned again to the product with
                            // symbol po_Symbol. Every other case uses the client's ErrMsg, and the
                            // HTTP status code is appended in both cases.
                            if (errorTypes != null && !string.IsNullOrWhiteSpace(errorTypes.message_detail))
                                if (fileId.Contains("image_"))
                                {
                                    error = "Błąd podczas przypisywania tego samego zdjęcia: " + fileId + " do produktu o symbolu: " + atrybuty.po_Symbol +
                                        ".";
                                }
                                else
                                {
                                    error = productClient.ErrMsg;
                                }
                            else
                            {
                                error = productClient.ErrMsg;
                            }

                            atrybuty.odebrane.errMsg = error + String.Format(" Kod błędu: {0}", productClient.LastStatusCode);
                            return false;
                        }

                        // An unparsable photo_id leaves respPhotoID at 0, and that 0 is still
                        // stored as zws_IdSklepu.
                        int.TryParse(responseOrder.data.FirstOrDefault().photo_id, out respPhotoID);

                        // The row ties md5, file id and product to the shop photo id. Int32.Parse
                        // throws if po_Produkt is not numeric.
                        productContext.SingleInsert(new DataNew.zdjecia_wsklepie
                        {
                            zws_IdSklepu = respPhotoID,
                            zws_IdUstawienia = IdUstawienia,
                            zws_md5 = atrybuty.md5,
                            zws_IdProduktu = Int32.Parse(atrybuty.po_Produkt),
                            zws_SKU = fileId
                        });
                    }

                    // Variant handling needs a variantId that is neither empty nor "0", and,
                    // below, an image flagged as main.
                    if(!string.IsNullOrWhiteSpace(atrybuty.variantId) && atrybuty.variantId!="0")
                    {
                        //Same image in main product id and variant product id there must be the same photo id
                        if (atrybuty.glowne)
                        {
                            //image not also inserted to variant id
                            if (!productContext.zdjecia_w_sklepie.Any(x => x.zws_IdUstawienia == IdUstawienia && x.zws_md5 == atrybuty.md5 && x.zws_SKU == fileId &&
                                x.zws_IdProduktu.ToString() == atrybuty.variantId))
                            {
                                // varFind looks for the main product's row for this md5, normally
                                // the one inserted just above. Its photo id is then reused for the
                                // variant.
                                bool varFind = productContext.zdjecia_w_sklepie.Any(x => x.zws_IdUstawienia == IdUstawienia &&
                                x.zws_md5 == atrybuty.md5 && x.zws_IdProduktu.ToString() == atrybuty.po_Produkt);

                                long newPhotoId = 0;

                                //Adding image only if not sent
                                if (varFind)
                                {
                                    // Takes zws_IdSklepu from the first matching row. No match
                                    // would give 0, which skips the variant link below.
                                    newPhotoId = productContext.zdjecia_w_sklepie.Where(x => x.zws_IdUstawienia == IdUstawienia && x.zws_md5 == atrybuty.md5 &&
                                                                    x.zws_IdProduktu.ToString() == atrybuty.po_Produkt).Select(x => x.zws_IdSklepu).FirstOrDefault();
                                }
                                else
                                {
                                    // With no main product row, the photo is posted to the main
                                    // product again and recorded, so the variant link gets a photo
                                    // id.
                                    AddProductImage body = new AddProductImage()
                                    {
                                        description = atrybuty.po_Opis,
                                        position = 0,
                                        import_url_xml = string.Empty,
                                        import_url_csv = string.Empty,
                                        action_gallery = 1,
                                        file_id = fileId //Mandatory
                                    };

                                    AddProductImageResponse responseOrder = productClient.DoRequest<AddProductImageResponse>("products/" +
                                       atrybuty.po_Produkt + "/photos", SendHelperREST.TypeREST.POST, body, "application/json");

                                    // Unlike the first post, only the client's ErrMsg is reported
                                    // here, with no status code.
                                    if (responseOrder == null || !responseOrder.data.Any())
                                    {
                                        atrybuty.odebrane.errMsg = productClient.ErrMsg;
                                        return false;
                                    }

                                    // An unparsable photo_id leaves newPhotoId at 0.
                                    long.TryParse(responseOrder.data.First().photo_id, out newPhotoId);

                                    productContext.SingleInsert(new DataNew.zdjecia_wsklepie
                                    {
                                        zws_IdSklepu = newPhotoId,
                                        zws_IdUstawienia = IdUstawienia,
                                        zws_md5 = atrybuty.md5,
                                        zws_IdProduktu = Int32.Parse(atrybuty.po_Produkt),
                                        zws_SKU = fileId
                                    });
                                }

                                // A photo id of 0 skips the variant link and records nothing for
                                // the variant.
                                if (newPhotoId > 0)
                                {
                                    AddProductImageToVariant bodyVariant = new AddProductImageToVariant()
                                    {
                                        photo_id =(int)newPhotoId,
                                        position = 0,
                                    };

                                
                                    // The variant row is recorded only once the shop accepts the
                                    // link, so a failed link fails the send and is tried again on
                                    // the next run.
                                    AddProductImageResponseError responseVariant = productClient.DoRequest<AddProductImageResponseError>("products/" + atrybuty.po_Produkt + "/variants/" +
                                    atrybuty.variantId, SendHelperREST.TypeREST.PUT, bodyVariant, "application/json");
                                    // Both 200 and 204 count as success, since a 204 No Content
                                    // reply carries no body.
                                    if (productClient.LastStatusCode != 200 && productClient.LastStatusCode != 204)
                                    {
                                        atrybuty.odebrane.errMsg = (responseVariant?.message ?? productClient.ErrMsg) + String.Format(" Kod błędu: {0}", productClient.LastStatusCode);
                                        return false;
                                    }

                                    // The variant row reuses the main photo id and file id, so the
                                    // variant check above finds it on the next run.
                                    productContext.SingleInsert(new DataNew.zdjecia_wsklepie
                                    {
                                        zws_IdSklepu = newPhotoId,
                                        zws_IdUstawienia = IdUstawienia,
                                        zws_md5 = atrybuty.md5,
                                        zws_IdProduktu = Int32.Parse(atrybuty.variantId),
                                        zws_SKU = fileId
                                    });
                                }
                            }
                        }
                    }

                    // The context is saved once, at the end. The early returns above leave the
                    // using block before this call.
                    productContext.SaveChanges();
                }
            }

            return result;


        }

        #endregion

        public void SendCollectedImages()
        {
        }
        /// <summary>
        /// Adds every byte value into an int, so {1, 2, 255} gives 258. The sum wraps on overflow
        /// in the default unchecked context.
        /// </summary>
        private static int CalculateChecksum(byte[] data)
        {
            int checksum = 0;
            foreach (byte b in data)
            {
                checksum += b;
            }
            return checksum;
        }
        /// <summary>
        /// Returns the first run of digits, so "img_42_7.png" gives "42". With no digits,
        /// Match.Value is an empty string; a null argument makes Regex.Match throw.
        /// </summary>
        private static string ExtractNumericValue(string fileName)
        {
            Match match = Regex.Match(fileName, @"\d+");
            return match.Value;
        }
    }
}
