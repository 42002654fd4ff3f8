/*
 * Adds products to Shopify collections by posting one collect per ProKat entry to collects.json,
 * each carrying that entry's Produkt and Kategoria. A 201 status with a parsed response counts as
 * success, and so does a 422. Any other status copies the connection's ErrMsg and marks the run as
 * failed. With category updates switched off, nothing is sent and true is returned.
 */
using ixraLio.Eksport.Shops.Request.Shopify.Collection;
using ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct;
using System.Collections.Generic;
using static ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Article;
using static ixraLio.Eksport.Shops.Request.Shopify.Collection.AddProductToCollection;
using static ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct.Create;
using ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition;
namespace ixraLio.Eksport.Interface.ProKat
{
    class Shopify : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Shopify()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// The result is false if any pair sent failed; ErrMsg keeps the text of the last failure.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            // ret reflects only the latest pair, while blad remembers any earlier failure.
            // Example: a failed pair followed by a successful one leaves ret true and blad true,
            // so false is returned.
            var ret = false;
            var blad = false;
            // The connection is built from the URL and Wejscie.Login, and no separate
            // authorization call is made here.
            Shops.Shopify conn = new Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);
            if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                // An empty list with category removal requested still enters this branch; the loop
                // does nothing, ret stays false, and Export returns false.
                if (ProduktyWkategorii.Count > 0 || Wejscie.Opcje.CzyAktualizowac.UsunKategorie)
                {
                    foreach (var pk in ProduktyWkategorii)
                    {
                        AddProductToCollection prDoKat = new AddProductToCollection();
                        prDoKat.collect = new ixraLio.Eksport.Shops.Request.Shopify.Collection.Collect();
                        prDoKat.collect.product_id = pk.Produkt;
                        prDoKat.collect.collection_id = pk.Kategoria;
                        Shops.Response.Shopify.CollectionProduct.Create cpr = conn.DoRequest<Shops.Response.Shopify.CollectionProduct.Create>(string.Format("collects.json", pk.Kategoria), SendHelperREST.TypeREST.POST, prDoKat, "2025-07");
                        if (conn.LastStatusCode == 201 && cpr != null)
                        {
                            ret = true;
                        }
                        else if (conn.LastStatusCode == 422)//Unprocessable Entity
                        {
                            ret = true;//to przypadek gdy produkt jest już w tej kategoir, nie ma sie co martwic
                        }
                        else
                        {
                            ErrMsg = conn.ErrMsg;
                            ret = false;
                            blad = true;
                        }
                    }
                }//jesli jest cos w koszyku to obrabiamy
                else
                {
                    ret = true;
                }
            }//czyAktualizowac.Kategoria
            else
                ret = true;
            conn = null;
            return ret && !blad;
        }
    }
}
