/*
 * Sets a Shoper product's category list with one PUT to products/{id}, built from all ProKat
 * entries. A request is sent only when category updates are enabled and either several categories
 * are listed or category removal is requested; otherwise true is returned without a request.
 * Exceptions inside the try block become ErrMsg and a false result.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles;
using ixraLio.Eksport.Shops.Request.Shopify.Collection;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Article;
using static ixraLio.Eksport.Shops.Request.Shopify.Collection.AddProductToCollection;
using static ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct.Create;
using calbetro.WSDL.SoteProduct;

namespace ixraLio.Eksport.Interface.ProKat
{
    class ShoperREST : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public ShoperREST()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            // Connection setup and authorization run before the try block, so exceptions thrown
            // here are not caught by this method.
            Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            try
            {
                if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    if (ProduktyWkategorii.Count > 1 || Wejscie.Opcje.CzyAktualizowac.UsunKategorie)
                    {
                        Shops.Definitions.ShoperRest.Manage.Products.Product pr = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                        // categories holds every entry's Kategoria as an int, while the product id
                        // is taken from the first entry only.
                        pr.categories = ProduktyWkategorii.Select(a => (int)a.Kategoria).ToList();
                        long pid = ProduktyWkategorii.Select(a => a.Produkt).FirstOrDefault();
                        // The bool returned by DoRequest decides the result directly; on false the
                        // connection's ErrMsg is copied out.
                        if (conn.DoRequest<bool>(string.Format("products/{0}", pid), SendHelperREST.TypeREST.PUT, pr, false))
                            return true;
                        else
                        {
                            ErrMsg = conn.ErrMsg;
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
    }
}
