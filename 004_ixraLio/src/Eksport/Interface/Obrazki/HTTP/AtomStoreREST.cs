/*
 * Queues images for a product and later posts each one separately as base64 media through the
 * AtomStoreREST client in the Shops namespace. Send only appends the current atrybuty to a private
 * list and returns true, so SendCollectedImages has nothing to post unless Send was called first.
 * SendCollectedImages builds the client from ConnStr, url and IdUstawienia, sets auth_user and
 * auth_pwd on it, and sends the queued images one request at a time. Failures are never returned:
 * they go to evLog, as a warning for each failed image or as one exception entry.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Helpers;
using ixraLio.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class AtomStoreREST : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        /// <summary>
        /// Holds the message of the exception that stopped SendCollectedImages; nothing else in
        /// this class assigns it.
        /// </summary>
        private string ErrMsg = string.Empty;
        /// <summary>
        /// Filled by Send and read by SendCollectedImages; nothing in this class removes entries.
        /// </summary>
        private List<zdjecie> collectedImages = new List<zdjecie>();

        public AtomStoreREST()
        {
            this.evLog = new List<EventLogHelper>();
        }

        public bool Send()
        {
            bool result = true;

            // Nothing is checked or sent here; the image only joins the queue, and the call
            // reports success.
            this.collectedImages.Add(atrybuty);

            return result;
        }

        public void SendCollectedImages()
        {
            try
            {
                // The base address is passed in here from the url property. Inside the loop, the
                // name url is a local that holds only the relative path.
                var atomStoreRest = new ixraLio.Eksport.Shops.AtomStoreREST(ConnStr, 0, url, IdUstawienia);
                atomStoreRest.SetAuthorizationParams(auth_user, auth_pwd);

                // Images whose base64 is null, empty or whitespace are skipped without a log
                // entry, because content below is the only field that carries the picture.
                foreach (var image in this.collectedImages.Where(x => !string.IsNullOrWhiteSpace(x.base64)))
                {
                    // For example, po_Produkt "125" gives "product_media/create/125".
                    string url = $"product_media/create/{image.po_Produkt}";

                    // po_Opis fills both the file name and the description, and po_Nazwa fills the
                    // name; both texts go under the pol key.
                    var payload = new ixraLio.Eksport.Interface.Obrazki.HTTP.Request.AtomStoreREST.ProductImages.ProductImages()
                    {
                        filename = image.po_Opis,
                        name = new Request.AtomStoreREST.ProductImages.Name() { pol = image.po_Nazwa },
                        description = new Request.AtomStoreREST.ProductImages.Description() { pol = image.po_Opis },
                        content = image.base64
                    };

                    var req = atomStoreRest.DoRequest<ixraLio.Eksport.Interface.Obrazki.HTTP.Response.AtomStoreREST.ProductImages.ProductImages>(url, SendHelperREST.TypeREST.POST, payload);

                    // A null reply or any status other than 200, even another 2xx such as 201,
                    // counts as a failure. The loop then moves on to the next image.
                    if (req == null || atomStoreRest.LastStatusCode != 200)
                    {
                        if (req == null || atomStoreRest.LastStatusCode != 200)
                        {
                            // The message uses the status field of the parsed reply and falls back
                            // to the raw response body when the reply or its status is null.
                            evLog?.Add(new EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas wysyłania obrazka. Symbol produktu: {image.po_Symbol}. Opis: {req?.status ?? atomStoreRest.LastResponseBody}",
                                ShopId = this.IdUstawienia,
                                Type = EventType.Warning,
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // evLog has a public setter, so it may have been replaced with null after the
                // constructor filled it.
                if (this.evLog != null)
                {
                    this.evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd w metodzie SendCollectedImages. Opis: {ex.Message}",
                        ShopId = this.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Exception,
                    });
                }
                // An exception ends the loop, so images queued after the failing one are not
                // posted in this call.
                ErrMsg = ex.Message;
                return;
            }
        }

        /// <summary>
        /// Returns the table from pomoc.dtZdjecia() with no rows added; none of the arguments is
        /// read.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable zdj = pomoc.dtZdjecia();



            return zdj;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool CheckImage()
        {
            return false;
        }
    }
}
