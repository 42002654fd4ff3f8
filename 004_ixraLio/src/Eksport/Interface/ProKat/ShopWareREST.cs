/*
 * Replaces a Shopware article's categories with one PUT to articles/{id}, made through the static
 * ShopWareREST helper after authorizing it. The article id comes from the first ProKat entry, and
 * the Kategoria of every entry goes into the categories list. With category updates switched off,
 * only authorization happens and true is returned.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles;
using ixraLio.Eksport.Shops.Request.Shopify.Collection;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Article;
using static ixraLio.Eksport.Shops.Request.Shopify.Collection.AddProductToCollection;
using static ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct.Create;
namespace ixraLio.Eksport.Interface.ProKat
{
    class ShopWareREST : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public ShopWareREST()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                Shops.Definitions.ShopWareREST.Manage.Articles.Article art = new Shops.Definitions.ShopWareREST.Manage.Articles.Article();
                // Example: entries with Kategoria 2 and 6 produce categories [{id 2}, {id 6}].
                art.categories = ProduktyWkategorii.Select(a => new Shops.Definitions.ShopWareREST.Manage.Articles.Category() { id = ((int)a.Kategoria) }).ToList();
                long pid = ProduktyWkategorii.Select(a=>a.Produkt).FirstOrDefault();
                var articleUpdateResult = Shops.ShopWareREST.DoRequest<Shops.Definitions.ShopWareREST.Response>(string.Format("articles/{0}", pid), SendHelperREST.TypeREST.PUT, art);
                if (articleUpdateResult != null && articleUpdateResult.success)
                {
                    return true;
                }
                else
                {
                    // The error text falls back in order: the response's message, then the
                    // helper's ErrMsg, then a generic text naming the product id.
                    ErrMsg = articleUpdateResult?.message ?? Shops.ShopWareREST.ErrMsg ?? string.Format("Wystąpił błąd podczas dodawania kategorii do produktu {0}, brak szczegółowych informacji", pid);
                    return false;
                }
            }
            return true;
        }
    }
}
