using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    using ixraLio.Eksport.Shops;

    internal partial class Sellasist : iHTTP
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

        public Sellasist()
        {
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// The shop's image list is not read: an empty list.
        /// </summary>
        public System.Collections.Generic.List<string> PobierzTylkoZdjecia()
        {
            return new System.Collections.Generic.List<string>();
        }


        /// <summary>
        /// True when the shop already holds an image with the same MD5 for this product.
        /// </summary>
        public bool CheckImage()
        {
            bool retBool = false;

            // The second constructor argument is passed as 200 here and in Send.
            Eksport.Shops.Sellasist restClient = new Eksport.Shops.Sellasist(ConnStr, 200);
            restClient.SetAuthorizationParams(auth_user);
            restClient.ForceAuthorizationIfNecessary(url, IdUstawienia);

            string preUrl = string.Format("images/{0}", atrybuty.po_Produkt);

            var response = restClient.DoRequest<ixraLio.Eksport.Interface.Obrazki.HTTP.Response.Sellasist.Images[]>(preUrl,
                Eksport.SendHelperREST.TypeREST.GET);

            if (response != null)
            {
                // Every image is checked instead of stopping at the first match, and the result is
                // the same.
                foreach (var image in response)
                {
                    if (image.image.image_md5 == atrybuty.md5)
                    {
                        retBool = true;
                    }
                }
            }

            return retBool;
        }
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable dtZdj = pomoc.dtZdjecia();

            return dtZdj;
        }
        public bool Send()
        {
            bool ret = false;

            Eksport.Shops.Sellasist restClient = new Eksport.Shops.Sellasist(ConnStr, 200);
            restClient.SetAuthorizationParams(auth_user);
            restClient.ForceAuthorizationIfNecessary(url, IdUstawienia);

            string preUrl = string.Format("images/{0}", atrybuty.po_Produkt);

            var responseAll = restClient.DoRequest<ixraLio.Eksport.Interface.Obrazki.HTTP.Response.Sellasist.Images[]>(preUrl, SendHelperREST.TypeREST.GET);

            bool isImageFind = false;
            // Images the shop already has with the same MD5 are skipped and count as sent.
            if (responseAll != null)
            {
                foreach (var image in responseAll)
                {
                    if (image.image.image_md5 == atrybuty.md5)
                    {
                        isImageFind = true;
                    }
                }
            }

            if (!isImageFind)
            {
                int id = 0;
                int.TryParse(atrybuty.po_Produkt, out id);

                string strData = Convert.ToBase64String(atrybuty.imgByte, 0, atrybuty.imgByte.Length);
                // Whatever the real image format, it is labelled image/png in the data URI.
                string base64String = string.Format(@"data:image/png;base64,{0}", strData);

                Request.Sellasist.Image image = new Request.Sellasist.Image
                {
                    image_content = base64String,
                    product_id = id,
                    alt = atrybuty.po_Opis,
                    title = atrybuty.po_Nazwa.Replace(".jpg", string.Empty),
                    order = (atrybuty.glowne)  ? (int?)1 : (int?)2
                };

                var responseOrder = restClient.DoRequest<Response.Sellasist.ImageCreate>("images", SendHelperREST.TypeREST.POST, image);
                // Only a status of "success", in any case and with spaces trimmed, counts as sent;
                // otherwise the raw response body becomes the error.
                if (responseOrder != null && responseOrder.status.ToLower().Trim() == "success")
                {
                    ret = true;
                }
                else
                {
                    atrybuty.odebrane.errMsg = restClient.LastResponseBody;
                    ret = false;
                }
            }
            else
            {
                ret = true;
            }

            return ret;
        }
        #endregion

        public void SendCollectedImages()
        {
        }
    }
}
