/*
 * Collects up to 16 images for one product and sends them together in one addInventoryProduct call
 * through the Baselinker client in the Shops namespace, with url as the API key and MagazynId as
 * the inventory id. Send either queues the current atrybuty or, once the limit is reached, writes
 * an error into it. SendCollectedImages shrinks large images, prefixes each base64 value and posts
 * them under the product id parsed from atrybuty. Errors reach the caller only through
 * atrybuty.odebrane.errMsg, not through evLog or a return value, so atrybuty and its odebrane must
 * be set before either call.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ixraLio.Helpers;
using ixraLio.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    public class BaseLinker2 : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string App { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        private List<zdjecie> collectedImages;
        /// <summary>
        /// The count at which Send stops queuing: with 16 images already held, the 17th call is
        /// refused.
        /// </summary>
        private const int MaximumImagesCount = 16;

        /// <summary>
        /// Returns url unchanged.
        /// </summary>
        protected string Webserwis
        {
            get
            {
                return this.url;
            }
        }

        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        /// <summary>
        /// Konstruktor dla BaseLinker
        /// </summary>
        public BaseLinker2()
        {
            this.collectedImages = new List<zdjecie>();
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Kolejkowa wysyłka obrazu
        /// </summary>
        /// <returns></returns>
        public bool Send()
        {
            bool result = true;

            // The check comes before the add, so counts 0 through 15 accept the image and the list
            // can reach exactly 16.
            if (this.collectedImages.Count >= MaximumImagesCount)
            {
                this.atrybuty.odebrane.errMsg = "Obowiązuje limit zdjeć. Maksymalnie 16.";
                result = false;
            }

            else
            {
                this.collectedImages.Add(this.atrybuty);
            }

            return result;
        }

        /// <summary>
        /// Passes its arguments to ImageThumbnail.ResizeBase64 with the final flag set to true and
        /// returns the resulting string, which replaces image.base64 below.
        /// </summary>
        public static string makeMiniatura2(byte[] stream, int size, int imageType)
        {
            return ImageThumbnail.ResizeBase64(stream, size, imageType, true);
        }

        public void SendCollectedImages()
        {
            // If po_Produkt is not an integer, produkt_int stays 0 and that 0 is sent as
            // product_id. The id comes from atrybuty, the last image given to Send, not from each
            // queued image.
            int produkt_int = 0; int.TryParse(this.atrybuty.po_Produkt, out produkt_int);
            var payload = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse()
            {
                inventory_id = this.MagazynId.ToString(),
                product_id = produkt_int,
            };

            // The list is created even when nothing is queued, so an empty image list is still
            // posted.
            payload.images = new List<string>();

            foreach (zdjecie image in this.collectedImages)
            {
                int maxImageSize = 1024000; // 1 MB

                // po_Size is parsed with the current culture; a missing or unparsable value gives
                // 0 and no resizing. Example: po_Size "2000000" is above 1024000, so with
                // imgRozmiarMax 0 the image is rebuilt from imgByte at size 800.
                decimal imageSideSizeInPixels; decimal.TryParse(image.po_Size, out imageSideSizeInPixels);
                if (imageSideSizeInPixels > maxImageSize)
                {
                    if (image.imgRozmiarMax == 0)
                    {
                        // 800 is used when no size was configured.
                        image.imgRozmiarMax = 800;
                    }

                    image.base64 = BaseLinker2.makeMiniatura2(image.imgByte, image.imgRozmiarMax, image.TypeImageMax);
                }

                if (!string.IsNullOrWhiteSpace(image.base64))
                {
                    // Each entry is the base64 text with "data:" in front. Images whose base64 is
                    // still blank are left out.
                    payload.images.Add("data:" + image.base64);
                }
            }

            var baselinker = new ixraLio.Eksport.Shops.Baselinker();
            // The request uses a timeout of 600 and the method name addInventoryProduct, and the
            // reply is read as AddProductWarehouse.
            var resp = baselinker.Send<AddProductWarehouse>(
            new ixraLio.Eksport.Shops.Baselinker.Input
            {
                Ustawienia = this.IdUstawienia,
                ApiKey = this.url,
                ConnStr = this.ConnStr,
                TimeOut = 600,
            }, "addInventoryProduct", payload);

            if (resp == null)
            {
                // With no response, the error text comes from the client's SetError, which here
                // receives two null values.
                var respCode = baselinker.SetError(resp?.error_code, resp?.error_message);

                this.atrybuty.odebrane.errMsg = $"Błąd podczas wysyłania zdjęć. {respCode.ErrMsg}";
            }

            else if (resp != null && resp.warnings != null && resp.warnings.Count() > 0)
            {
                // Only the first warning is inspected. If its text contains the size-limit phrase,
                // the message names the product and asks for images of at most 1 MB; otherwise a
                // generic message is set.
                string msg = resp.warnings.ToList().FirstOrDefault().Value.ToString().Contains("Zbyt duży rozmiar obrazka") ?
                    $"Błąd podczas wysyłania zdjęć do produktu o nazwie *{this.atrybuty.nazwaProduktu}*. Należy zmiejszyć rozmiar zdjęć produktu do 1MB"
                     : "Błąd podczas wysyłania zdjęć. ";

                this.atrybuty.odebrane.errMsg = msg;
            }

            else if (resp != null && !string.IsNullOrWhiteSpace(resp.error_message))
            {
                string msg = resp.error_message;
                this.atrybuty.odebrane.errMsg = msg;
            }

            baselinker = null;
        }

        /// <summary>
        /// Returns the table from pomoc.dtZdjecia() with no rows added; the arguments are ignored.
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
