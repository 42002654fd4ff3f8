/*
 * Assigns categories to one PrestaShop product by reading that product, rewriting its category
 * fields and sending it back with a PUT. The product id and the fallback default category both
 * come from the first ProKat entry; the other entries contribute only their Kategoria. The static
 * PrestaShopREST helper is authorized first, and its ErrMsg is copied out when the update fails.
 * With category updates switched off, nothing is read or sent and true is returned.
 */
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductCategories;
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
    class PrestaAPI : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public PrestaAPI()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            // Authorization runs before the option check, so it happens even when category updates
            // are off.
            Shops.PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            Shops.PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                prestashopSendProducts productToSend = new prestashopSendProducts();
                // On an empty list FirstOrDefault yields 0, so the lookup is made for product id
                // 0.
                long pid = ProduktyWkategorii.Select(a => a.Produkt).FirstOrDefault();
                List<prestashopProduct> product = Interface.Produkt.PrestaAPI.GetProducts(Wejscie.IdUstawienia, new List<int> { (int)pid }, true);
                prestashopProduct prKat = product?.FirstOrDefault();
                if (prKat != null)
                {
                    // The default category is replaced with the first entry's Kategoria when it is
                    // missing, blank, zero, or not among the categories being assigned; a value
                    // that does not parse as a number is left as it is. Example: a current default
                    // of "7" with categories [3, 7] stays "7", while with [3, 5] it becomes "3".
                    if (prKat.id_category_default != null)
                    {
                        if (string.IsNullOrWhiteSpace(prKat.id_category_default.Value))
                        {
                            prKat.id_category_default.Value = ProduktyWkategorii.Select(a => a.Kategoria).FirstOrDefault().ToString();
                        }
                        else
                        {
                            if (Int32.TryParse(prKat.id_category_default.Value, out int catId))
                            {
                                if (catId == 0)
                                {
                                    prKat.id_category_default.Value = ProduktyWkategorii.Select(a => a.Kategoria).FirstOrDefault().ToString();
                                }  
                                else if (!ProduktyWkategorii.Select(a => a.Kategoria).Contains(catId))
                                {
                                    prKat.id_category_default.Value = ProduktyWkategorii.Select(a => a.Kategoria).FirstOrDefault().ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        prKat.id_category_default = new();
                        prKat.id_category_default.Value = ProduktyWkategorii.Select(a => a.Kategoria).FirstOrDefault().ToString();
                    }
                        
                    // The associations are rebuilt from scratch, so the categories sent are
                    // exactly the listed ones. position_in_category is cleared before sending.
                    prKat.associations = new prestashopProductAssociations();
                    prKat.associations.categories = new prestashopProductAssociationsCategories();
                    prKat.position_in_category = null;
                    foreach (int kid in ProduktyWkategorii.Select(a => a.Kategoria))
                    {
                        prKat.associations.categories.category.Add(new prestashopProductAssociationsCategoriesCategory() { id = kid });
                    }
                    productToSend.product.Add(prKat);
                    // Success requires a response holding at least one product whose id is
                    // positive. Anything else, including a null response, falls through to copying
                    // PrestaShopREST.ErrMsg and returning false.
                    prestashopSendProducts productSend = Shops.PrestaShopREST.DoRequest<prestashopSendProducts>(Wejscie.IdUstawienia, string.Format("products"), SendHelperREST.TypeREST.PUT, productToSend, true);
                    if (productSend != null && productSend.product != null && productSend.product.Count > 0)
                    {
                        if (productSend.product.FirstOrDefault().id > 0)
                        {
                            return true;
                        }
                    }
                    ErrMsg = Shops.PrestaShopREST.ErrMsg;
                    return false;
                }
                else
                {
                    // The not-found message names the first entry's Symbol.
                    ErrMsg = string.Format("Nie znaleziono produktu `{0}` na sklepie.", ProduktyWkategorii.Select(a => a.Symbol).FirstOrDefault());
                    return false;
                }
            }
            return true;
        }
    }
}
