/*
 * Implements the image interface for a Sylius store by batching. Send only queues atrybuty in
 * collectedImages and reports success. SendCollectedImages then authorizes against the REST API
 * and sends all queued images in one PATCH to products/{po_Symbol}, using the symbol of the
 * atrybuty current at that moment. Pobierz and PobierzTylkoZdjecia return empty results, and
 * CheckImage throws NotSupportedException.
 */
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using ixraLio.Eksport.Shops;
using bralaVik.Helpers.New;
using Manage = ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    internal class Sylius : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_pwd { get; set; }
        public string auth_user { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
        /// <summary>
        /// Images queued by Send until SendCollectedImages sends them.
        /// </summary>
        List<zdjecie> collectedImages = new List<zdjecie>();
        public Sylius()
        {
            evLog = new List<EventLogHelper>();
        }
        public DataTable Pobierz(DataTable dtProdukty, String szukajNazwa, Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
                return new DataTable();
        }
        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }
        /// <summary>
        /// Makes no network call and always returns true; the real upload happens in
        /// SendCollectedImages.
        /// </summary>
        public bool Send()
        {
            bool retVal = true;
            collectedImages.Add(atrybuty);
            return retVal;
        }
        public void SendCollectedImages()
        {
            using (ixraLio.DataNew.ModelERP doc = new DataNew.ModelERP(ConnStr))
            {
                // The credentials must be set before ForceAuthorizationIfNecessary, which
                // authorizes against url.
                ixraLio.Eksport.Shops.SyliusREST.SetAuthorizationParams(client_id, client_secret, auth_user, auth_pwd);
                ixraLio.Eksport.Shops.SyliusREST.ForceAuthorizationIfNecessary(url);

                Manage.Products.Product requestTest = new Manage.Products.Product();
                requestTest.images = new List<Manage.Products.Image>();
                foreach (var item in collectedImages)
                {
                    Manage.Products.Image img = new Manage.Products.Image();
                    // Images flagged glowne are sent as type "main"; all others go as "thumbnail".
                    if (item.glowne)
                    {
                        img.type = "main";
                    }
                    else
                    {
                        img.type = "thumbnail";
                    }
                    // File content is sent as the base64 string held on each queued image.
                    img.file = item.base64;
                    requestTest.images.Add(img);
                }


                // All queued images go to the one product named by the current atrybuty's
                // po_Symbol, as a JSON PATCH, and the response is not inspected.
                ixraLio.Eksport.Shops.SyliusREST.DoRequest<string>(string.Format("products/{0}", atrybuty.po_Symbol), SendHelperREST.TypeREST.PATCH, requestTest, "application/json");
            }
        }
        
        public bool CheckImage()
        {
            throw new NotSupportedException();
        }

        
    }
}
