/*
 * Uploads one product image to a remote inventory system, unless zdjecia_w_sklepie already records
 * that md5 for the product and setting. The image bytes are first stored through
 * licencje.SetImages to obtain a URL, and GetSKU finds the stock item id by po_Symbol.
 * AddImageToInventoryItem then attaches that URL, and the stored file is removed afterwards with
 * licencje.DeleteImages. A successful attach is recorded locally, other outcomes are logged to
 * evLog, and the read-side members and SendCollectedImages do no work.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using ixraLio.objekty;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class Linnworks : iHTTP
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

        public Linnworks()
        {
            evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns the stock item id of the first item matching the SKU, or null when the response
        /// is null or its item list is null or empty.
        /// </summary>
        private Guid? GetSKU(string SKU)
        {
            var run = new GetItem
            {
                SKUS = new List<string>() { SKU },
            };

            // The request body wraps the serialized GetItem as a JSON string inside another
            // object.
            var jsonRun = new GetItemRequest
            {
                request = JsonConvert.SerializeObject(run),
            };

            // The static Shops.Linnworks.DoRequest is shared, so the LastRequestResponse read in
            // Send reflects whichever call ran last, which there is the image attach.
            var result = Shops.Linnworks.DoRequest<GetItemResponse>
                ("Inventory/GetStockItemIdsBySKU", SendHelperREST.TypeREST.POST, false, jsonRun);

            if (result != null)
            {
                if (result.Items != null && result.Items.Count() > 0)
                {
                    return result.Items.FirstOrDefault().StockItemId;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when the image was attached now or was recorded earlier. Any exception
        /// makes it return false without adding a log entry.
        /// </summary>
        public bool Send()
        {
            bool wynik = false;
            try
            {
                using (ModelERP context = new ModelERP(ConnStr))
                {
                    var sq = context.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia
                                                    && a.zws_md5 == atrybuty.md5
                                                    && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).FirstOrDefault();
                    // An existing record with the same setting, md5 and product means the image
                    // was sent before, so nothing is uploaded.
                    if (sq == null)
                    {
                        // The file is named after po_KluczObcy with a fixed .jpg extension, while
                        // po_MIME is passed to SetImages separately.
                        var fileName = string.Format("{0}.jpg", atrybuty.po_KluczObcy);

                        //Url do pliku
                        var litersUrl = licencje.SetImages(auth_user, auth_pwd, Convert.ToBase64String(atrybuty.imgByte), atrybuty.po_MIME, fileName);
                        // When Error is true there is no usable URL, so the inventory step is
                        // skipped and litersUrl.Message is logged instead.
                        if (!litersUrl.Error)
                        {
                            Guid? stockitemid = GetSKU(atrybuty.po_Symbol);

                            // stockitemid.Value throws when GetSKU found no item, and that
                            // exception reaches the outer catch, which returns false.
                            var jsonin = new AddImageToInventoryItemRequest
                            {
                                ImageUrl = litersUrl.Url,
                                IsMain = atrybuty.glowne,
                                ItemNumber = atrybuty.po_Symbol,
                                StockItemId = stockitemid.Value
                            };

                            var jsonRun = new AddImageToInventoryItem
                            {
                                request = JsonConvert.SerializeObject(jsonin),
                            };

                            var resultVariant = Shops.Linnworks.DoRequest<AddImageToInventoryItemResponse>
                                ("Inventory/AddImageToInventoryItem", SendHelperREST.TypeREST.POST, false, jsonRun);

                            // A non-empty ImageUrl in the response is the only sign of success; a
                            // null response counts as failure.
                            if (!string.IsNullOrEmpty(resultVariant?.ImageUrl))
                            {
                                zdjecia_wsklepie zwskp = new zdjecia_wsklepie();
                                zwskp.zws_IdProduktu = Int32.Parse(atrybuty.po_Produkt);
                                // No remote picture id is kept for this system, so zws_IdSklepu is
                                // stored as 0.
                                zwskp.zws_IdSklepu = 0;
                                zwskp.zws_IdUstawienia = IdUstawienia;
                                zwskp.zws_md5 = atrybuty.md5;
                                context.zdjecia_w_sklepie.Add(zwskp);
                                context.SaveChanges();

                                wynik = true;
                            }
                            else
                            {
                                if (evLog != null)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = string.Format("Opis: {0}", Shops.Linnworks.LastRequestResponse),
                                        SKU = atrybuty.po_Symbol,
                                        ShopId = IdUstawienia,
                                        Type = EventType.Error,
                                    });
                                }
                                wynik = false;
                            }

                            // Runs after both a successful and a failed attach, but is skipped if
                            // an exception is thrown before this point.
                            licencje.DeleteImages(auth_user, auth_pwd, fileName);
                        }
                        else
                        {
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Opis: {0}", litersUrl.Message),
                                    SKU = atrybuty.po_Symbol,
                                    ShopId = IdUstawienia,
                                    Type = EventType.Error,
                                });
                            }
                            wynik = false;
                        }
                    }
                    else
                    {
                        wynik = true;
                    }
                }

                return wynik;
            }
            catch { return false; }
        }

        public void SendCollectedImages()
        {
        }
    }
}
