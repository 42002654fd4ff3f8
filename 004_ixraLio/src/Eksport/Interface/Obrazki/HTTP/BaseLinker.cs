/*
 * Moves product images between the program and BaseLinker. For upload, the caller sets atrybuty
 * and calls Send for each image, which queues it. SendCollectedImages then posts all queued images
 * in one AddProduct request for the product described by atrybuty, after scaling down and
 * re-encoding images over the size limit. For download, Pobierz lists all BaseLinker products,
 * fetches their details in groups of 50 and turns each image URL into a row of the image table.
 * Request failures go to evLog or to atrybuty.odebrane.errMsg instead of being thrown.
 */
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Text;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.ExtensionMethods;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class BaseLinker : objekty.ShopEngines.BaseLinker.BaseLinkerConnectableBaseClass, iHTTP
    {
        /// <summary>
        /// Queue filled by Send and read by SendCollectedImages.
        /// </summary>
        private List<zdjecie> collectedImages;
        public int MagazynId { get; set; }
        public string url { get; set; }
        public string App { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// The connector base class takes its web service address from url.
        /// </summary>
        protected override string Webserwis => url;
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        public BaseLinker()
        {
            collectedImages = new List<zdjecie>();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// The cap is checked before adding, so the queue can reach 17 images. At 16 the image is
        /// still added, making 17; the next call sees 17 and returns false without adding.
        /// </summary>
        public bool Send()
        {
            var result = true;
            if (collectedImages.Count > 16)
            {
                result = false;
            }
            else
            {
                collectedImages.Add(atrybuty);
            }

            return result;
        }

        /// <summary>
        /// Scales image bytes so neither side exceeds size, and returns the result as base64: JPEG
        /// at quality 100, or PNG when png is true. The bitmap is saved to a temporary file, read
        /// back, and the file is deleted. Any exception leaves the result empty, which makes
        /// SendCollectedImages leave that image out.
        /// </summary>
        private static string makeMiniatura2(byte[] stream, int size, bool png)
        {
            var result = string.Empty;
            Image _image = null;
            Bitmap bitmat = null;
            EncoderParameters _encoderParameters = null;
            ImageCodecInfo _encoder = null;
            try
            {
                _image = (Bitmap)new ImageConverter().ConvertFrom(stream);
                Rectangle destinationRectangle;
                var wymiary = new int[2];
                wymiary = wielkosc(_image.Width, _image.Height, size);
                if (wymiary[0] > wymiary[1])
                {
                    var xdrw = wymiary[0];
                    var ydrw = (wymiary[0] - wymiary[1]) / 2;
                }
                else
                {
                    var xdrw = wymiary[1];
                    var ydrw = (wymiary[1] - wymiary[0]) / 2;
                }
                bitmat = new Bitmap(wymiary[0], wymiary[1]);
                bitmat.MakeTransparent(System.Drawing.Color.White);
                Graphics graphic = Graphics.FromImage(bitmat);
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                graphic.CompositingQuality = CompositingQuality.HighQuality;
                graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                _encoderParameters = new EncoderParameters(1);
                _encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
                _encoder = GetEncoderInfo("image/jpeg");
                destinationRectangle = new Rectangle(0, 0, wymiary[0], wymiary[1]);
                // The whole source is drawn into the target rectangle, so the scaling comes only
                // from the target size chosen by wielkosc.
                graphic.DrawImage(_image, destinationRectangle, 0, 0, _image.Width, _image.Height, GraphicsUnit.Pixel);
                var plik = Path.GetTempFileName();
                if (!png)
                {
                    bitmat.Save(plik, _encoder, _encoderParameters);
                }
                else
                {
                    bitmat.Save(plik, System.Drawing.Imaging.ImageFormat.Png);
                }

                bitmat.Dispose();
                result = Convert.ToBase64String(File.ReadAllBytes(plik));
                File.Delete(plik);
            }
            catch (Exception e)
            {
            }
            finally
            {
                _image = null;
                bitmat = null;
                _encoderParameters = null;
                _encoder = null;
                bitmat = null;
            }

            return result;
        }

        /// <summary>
        /// Returns width and height that fit within _rozmiar while keeping the ratio. For example,
        /// 500x500 with 800 stays 500x500. 2000x1000 gives ratio 0.5 and becomes 800x400. 1000x2000
        /// gives ratio 2, height 800 and width 800/2 = 400. A square larger than the limit takes
        /// the else branch and becomes limit by limit.
        /// </summary>
        private static int[] wielkosc(int _width, int _height, int _rozmiar)
        {
            var result = new int[2]; //Width Height
            // Computed in decimal so the ratio keeps its fraction; a zero width throws
            // DivideByZeroException here.
            var proporcja = Convert.ToDecimal(_height) / Convert.ToDecimal(_width);
            if (_width <= _rozmiar && _height <= _rozmiar)
            {
                result[0] = _width;
                result[1] = _height;
            }
            else
            {
                if (_width < _height && _height > _rozmiar)
                {
                    result[1] = _rozmiar;
                    // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going
                    // to the even number.
                    result[0] = Convert.ToInt32(_rozmiar / proporcja);
                }
                else
                {
                    result[0] = _rozmiar;
                    result[1] = Convert.ToInt32(_rozmiar * proporcja);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first installed encoder whose MIME type matches exactly, or null when none
        /// does.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            var encoders = ImageCodecInfo.GetImageEncoders();
            foreach (var t in encoders)
                if (t.MimeType == mimeType)
                    return t;
            return null;
        }

        /// <summary>
        /// Sends all queued images in one request. atrybuty must be set, because it supplies the
        /// product ID, the name and the holder for the result message.
        /// </summary>
        public void SendCollectedImages()
        {
            var addRequest = new objekty.ShopEngines.BaseLinker.Requests.Add.AddProduct()
            {
                product_id = IntHelper.ParseString(atrybuty.po_Produkt),
                name = atrybuty.nazwaProduktu
            };
            addRequest.images = new List<string>();
            foreach (var img in collectedImages)
            {
                decimal size;
                // Only images whose po_Size parses to more than 1024000 are re-encoded; the others
                // are sent with the base64 they already carry. An unparsable size counts as 0.
                var maxsize = 1024000;
                size = 0;
                decimal.TryParse(img.po_Size, out size);
                if (size > maxsize)
                {
                    // A maximum side of 0 means unset and is replaced by 800.
                    if (img.imgRozmiarMax == 0)
                    {
                        img.imgRozmiarMax = 800;
                    }

                    img.base64 = makeMiniatura2(img.imgByte, img.imgRozmiarMax, img.pngMax);
                }

                // Images with empty base64, including failed conversions, are left out of the
                // request.
                if (!string.IsNullOrWhiteSpace(img.base64))
                {
                    addRequest.images.Add("data:image/jpeg;base64," + img.base64);
                }
            }


            var resp = BaseLinkerConnector.SendRequest<objekty.ShopEngines.BaseLinker.Responses.Add.AddProduct>(addRequest);
            // On a failed request the connector's error is stored in the result holder of
            // atrybuty, and no exception is thrown.
            if (resp == null)
            {
                atrybuty.odebrane.errMsg = "Nie wysłano obrazów. Błąd: " + BaseLinkerConnector.ErrorMsg;
                return;
            }

            // Only the first warning is checked. If its value mentions "index", the message
            // reports too many images; any other warning sets an empty message.
            if ((resp != null && resp.warnings.ToList().Count() > 0))
            {
                var msg = resp.warnings.ToList().FirstOrDefault().Value.ToString().Contains("index")
                    ? "Produkt: " + addRequest.name + " nie wysłano obrazków - za dużo obrazków"
                    : "";
                atrybuty.odebrane.errMsg = msg;
            }
        }

        /// <summary>
        /// Takes every product ID from the list, removes duplicates and asks for details 50 IDs per
        /// request. A failed batch is logged to evLog and skipped, so the result can be partial; an
        /// empty product list gives an empty result.
        /// </summary>
        private IEnumerable<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData.Product> DownloadBaseLinkerProducts()
        {
            var baseLinkerProducts = new List<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData.Product>();
            var products = this.GetProductsList();

            if (products.Count() > 0)
            {
                foreach (var group in products.Select(x => x.product_id).Distinct().ToList().ChunkBy(50))
                {
                    var r = new objekty.ShopEngines.BaseLinker.Requests.Get.GetProductsData();
                    r.products = group;
                    var resp = BaseLinkerConnector.SendRequest<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData>(r);
                    if (resp == null)
                    {
                        this.evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Pobieranie obrazków listy produktów / obrazków. Błąd" + BaseLinkerConnector.ErrorMsg,
                            ShopId = this.IdUstawienia,
                            Type = EventType.Exception
                        });
                    }
                    else
                    {
                        baseLinkerProducts.AddRange(resp.products.Select(x => x.Value).ToList());
                    }
                }

                return baseLinkerProducts;
            }

            return new List<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData.Product>();
        }

        /// <summary>
        /// A failed request is logged and turned into an empty list, so callers see no products
        /// rather than an error.
        /// </summary>
        private IEnumerable<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow> GetProductsList()
        {
            var r = new objekty.ShopEngines.BaseLinker.Requests.Get.GetProductsList();
            var resp = BaseLinkerConnector.SendRequest<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList>(r);
            if (resp == null)
            {
                this.evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Pobieranie obrazków listy produktów / obrazków. Błąd" + BaseLinkerConnector.ErrorMsg,
                    ShopId = this.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });
                return new List<objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow>();
            }

            return resp.products;
        }

        /// <summary>
        /// Builds the image table from BaseLinker data alone. For each product, man_image comes
        /// first, then images, skipping empty values and "brak"; only the first row gets "x" in
        /// powierzchniowe. A product with a main image and two more gives three rows, with only the
        /// first marked.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            var dtZdjecia = pomoc.dtZdjecia();
            foreach (var product in this.DownloadBaseLinkerProducts())
            {
                var first = true;
                if (!string.IsNullOrEmpty(product.man_image) && product.man_image != "brak")
                {
                    var r = dtZdjecia.NewRow();
                    // The EAN is used only when it is present and the SKU is empty; otherwise the
                    // SKU is used, even if empty.
                    r["sku"] = !string.IsNullOrEmpty(product.ean) && string.IsNullOrEmpty(product.sku)
                        ? product.ean
                        : product.sku;
                    // The shop storage prefix is removed so only the path after it is stored;
                    // other URLs are kept whole.
                    r["zdjecie"] = product.man_image.Replace("http://shop.example/storage/products/", "");
                    r["powierzchniowe"] = first ? "x" : StringText.Empty;
                    first = false;
                    dtZdjecia.Rows.Add(r);
                }

                foreach (var img in product.images)
                {
                    if (!string.IsNullOrEmpty(img) && img != "brak")
                    {
                        var r = dtZdjecia.NewRow();
                        r["sku"] = !string.IsNullOrEmpty(product.ean) && string.IsNullOrEmpty(product.sku)
                            ? product.ean
                            : product.sku;
                        r["zdjecie"] = img.Replace("http://shop.example/storage/products/", "");
                        // Rows from images get atrybut "N/A", while the man_image row leaves it
                        // unset.
                        r["atrybut"] = "N/A";
                        r["powierzchniowe"] = first ? "x" : StringText.Empty;
                        first = false;
                        dtZdjecia.Rows.Add(r);
                    }
                }
            }

            return dtZdjecia;
        }

        /// <summary>
        /// Returns an empty list; CheckImage below always returns false.
        /// </summary>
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
