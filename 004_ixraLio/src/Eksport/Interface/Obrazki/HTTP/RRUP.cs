/*
 * Batches a product's images and sends them to Baselinker in one request instead of one by one.
 * Each Send call appends the current atrybuty to a private list and refuses once 16 are held.
 * SendCollectedImages then shrinks oversized images and packs them all into one
 * addInventoryProduct request for the product named by the current atrybuty. Any failure is
 * written into that atrybuty's odebrane.errMsg. Callers therefore set atrybuty and call Send for
 * each image, then call SendCollectedImages once.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    using ixraLio.Eksport.Shops;
    using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;

    internal class RRUP : iHTTP
    {
        /// <summary>
        /// Holds references to the zdjecie objects passed in, so each Send needs a distinct
        /// atrybuty object. Reusing and changing one object would add the same reference again and
        /// again.
        /// </summary>
        private List<zdjecie> collectedImages;
        private const int MaximumImagesCount = 16;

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

        protected string Webserwis => url;

        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        public RRUP()
        {
            collectedImages = new List<zdjecie>();
            evLog = new List<EventLogHelper>();
        }

        public bool Send()
        {
            bool accepted = true;
            // The check runs before adding, so with 16 images already held the next call is
            // rejected and the list never grows past 16.
            if (collectedImages.Count >= MaximumImagesCount)
            {
                atrybuty.odebrane.errMsg = "Obowiązuje limit zdjeć. Maksymalnie 16.";
                accepted = false;
            }
            else
            {
                collectedImages.Add(atrybuty);
            }
            return accepted;
        }
        public void SendCollectedImages()
        {
            int id = 0;
            // A po_Produkt that does not parse as an integer leaves id at 0.
            int.TryParse(atrybuty.po_Produkt, out id);
            AddProductWarehouse objIn = new AddProductWarehouse()
            {
                inventory_id = MagazynId.ToString(),
                product_id = id,
            };
            objIn.images = new List<string>();

            foreach (zdjecie image in collectedImages)
            {
                int imageLimit = 1024000;

                decimal retSize;
                retSize = 0m;
                // An empty or unparsable po_Size leaves retSize at 0, so that image is never
                // resized.
                decimal.TryParse(image.po_Size, out retSize);

                // Example: po_Size "2048000" is above 1024000, so the image is rebuilt from
                // imgByte at imgRozmiarMax, or 800 when that is unset. po_Size "500000" keeps its
                // existing base64.
                if (retSize > imageLimit)
                {
                    if (image.imgRozmiarMax == 0)
                    {
                        // w bazie danych jeśli nic nie wpisano ustawia 0, dla Baselinkera przyjeto standard 800.  
                        image.imgRozmiarMax = 800;
                    };
                    image.base64 = BaseLinker2.makeMiniatura2(image.imgByte, image.imgRozmiarMax, image.TypeImageMax);
                }

                // An image with no base64, whether never set or not produced by the resize, is
                // left out of the request rather than failing it.
                if (!string.IsNullOrWhiteSpace(image.base64))
                {
                    objIn.images.Add("data:" + image.base64);
                }
            }

            Eksport.Shops.RRUP ret = new Eksport.Shops.RRUP();
            // One call carries every collected image, with a timeout of 600. The product id and
            // the error target come from atrybuty as it is set at this moment, not from the
            // collected images.
            var resp = ret.Send<Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(
                new Eksport.Shops.RRUP.Input()
                {
                    Ustawienia = IdUstawienia,
                    ApiKey = auth_user,
                    Url = url,
                    ConnStr = ConnStr,
                    TimeOut = 600
                },
                "addInventoryProduct", objIn);
            // Three outcomes are checked in order: no response, any warnings, then a non-empty
            // error_message. A response with none of these leaves errMsg untouched.
            if (resp == null)
            {
                EventLogHelper helper = ret.SetError(resp?.error_code, resp?.error_message, null);
                atrybuty.odebrane.errMsg = "Błąd podczas wysyłania zdjęć. " + helper.ErrMsg;
            }
            else if ((resp?.warnings?.Count() ?? 0) > 0)
            {
                // Only the first warning is inspected. If its text reports an oversized image, the
                // message names the product and asks for images under 1MB; otherwise a generic
                // message is used.
                string displayMessage = resp.warnings.ToList().FirstOrDefault().Value.ToString().Contains("Zbyt duży rozmiar obrazka") ?
                     "Błąd podczas wysyłania zdjęć do produktu o nazwie *" + atrybuty.nazwaProduktu + "*. Należy zmiejszyć rozmiar zdjęć produktu do 1MB"
                    : "Błąd podczas wysyłania zdjęć. ";
                atrybuty.odebrane.errMsg = displayMessage;
            }
            else if (!string.IsNullOrWhiteSpace(resp?.error_message))
            {
                string displayMessage = resp.error_message;
                atrybuty.odebrane.errMsg = displayMessage;
            }

            ret = null;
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
        public bool CheckImage()
        {
            return false;
        }
    }
}
