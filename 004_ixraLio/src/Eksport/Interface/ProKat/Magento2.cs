/*
 * Links products to categories in a Magento 2 shop over REST, one POST per product–category pair.
 * Export opens a single authorized connection from the Wejscie settings and then calls
 * SendCategory for each ProKat entry. SendCategory builds a KategoriaJson body with the entry's
 * Symbol as sku and posts it to categories/{id}/products. Each pair that succeeds is appended to
 * the static lKategorie list, which every Magento2 instance shares and which skips pairs it
 * already holds. When the category update option in Wejscie.Opcje is off, SendCategory sends
 * nothing and reports success.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Manufacturers;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductCategories;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles;


using ixraLio.Eksport.Shops.Request.Shopify.Collection;
using ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Article;
using static ixraLio.Eksport.Shops.Request.Shopify.Collection.AddProductToCollection;
using static ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct.Create;
namespace ixraLio.Eksport.Interface.ProKat
{
    class Magento2 : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Static, so it lives for the whole process and gathers successful Symbol–Kategoria pairs
        /// across every Export call on every instance; nothing shown here ever removes an entry.
        /// </summary>
        public static List<ProKat> lKategorie = new List<ProKat>();

        public Magento2()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }
        /// <summary>
        /// Returns true when the link is confirmed or when category updates are switched off. On
        /// failure it returns false and sets ErrMsg to a message naming the product and either the
        /// response body or the exception text. Wejscie comes in as a parameter because a static
        /// method cannot read the instance property.
        /// </summary>
        public static bool SendCategory(Shops.Magento2 conn, string Symbol, int Kategoria, input Wejscie, out string ErrMsg)
        {
            bool ret = false;
            ErrMsg = string.Empty;
            try
            {
                if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    KategoriaJson kjson = new KategoriaJson();

                    // The link is nested under productLink, and position 0 and a null
                    // extension_attributes are always sent. Example: Symbol "A1" with Kategoria 15
                    // gives sku "A1" and category_id "15", and the body is posted to
                    // categories/15/products.
                    kjson.productLink = new Productlink();
                    kjson.productLink.category_id = Kategoria.ToString();
                    kjson.productLink.position = 0;
                    kjson.productLink.sku = Symbol;
                    kjson.productLink.extension_attributes = null;
                    string resp = conn.DoRequest<string>(string.Format("categories/{0}/products", Kategoria.ToString()), SendHelperREST.TypeREST.POST, kjson, false);
                    // Success needs both a 200 status and a non-blank body. The status is read
                    // from the static SendHelperREST.LastStatusCode, not from conn.
                    if (SendHelperREST.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(resp))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        ErrMsg = string.Format("Błąd podczas dodawania kategorii dla produktu: {0}. Opis: {1}.", Symbol, resp);
                    }
                }
                else
                    ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                ErrMsg = string.Format("Błąd przy wysyłaniu kategorii: {0} dla produktu: {1}. Opis: {2}", Kategoria, Symbol, ex.Message);
            }
            return ret;
        }
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            bool ret = true;
            ErrMsg = string.Empty;
            try
            {
                // The connection is created and authorized once and reused for every pair. An
                // exception here or anywhere in the loop replaces ErrMsg with the exception text,
                // discarding any per-pair lines already gathered.
                Shops.Magento2 conn = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);
                foreach (ProKat pk in ProduktyWkategorii)
                {
                    string errMsg = string.Empty;
                    // A single failure does not stop the loop; it makes the method return false,
                    // and ErrMsg holds one line per failed category.
                    if (!SendCategory(conn, pk.Symbol, (int)pk.Kategoria, Wejscie, out errMsg))
                    {
                        ErrMsg += errMsg + Environment.NewLine;
                        ret = false;
                    }
                    else
                        if (lKategorie.Where(a => a.Symbol == pk.Symbol && a.Kategoria == pk.Kategoria).Count() == 0)
                        lKategorie.Add(pk);
                }
            }
            catch (Exception ex)
            {
                ret = false;
                ErrMsg = "Wyjątek. Opis : " + ex.Message;
            }
            return ret;
        }
        public class KategoriaJson
        {
            public Productlink productLink { get; set; }
        }
        public class Productlink
        {
            public string sku { get; set; }
            public int position { get; set; }
            public string category_id { get; set; }
            public Extension_Attributes extension_attributes { get; set; }
        }

        public class Extension_Attributes
        {
        }


    }
}
