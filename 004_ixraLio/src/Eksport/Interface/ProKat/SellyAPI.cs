/*
 * Synchronizes a product's category list in a Selly shop through the products/{id}/multi_cat
 * endpoint. Export sends only when category updates are enabled and either several categories are
 * listed or category removal is requested; a single category without removal sends nothing and
 * returns true. It reads the current categories with a GET, deletes each of them when removal is
 * requested, and then POSTs the full comma-separated list. Failures are neither thrown nor stored
 * in ErrMsg; they are added as warning entries to evLog, built from the product name and PN in
 * Wejscie.Produkt.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductCategories;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductCategories;
using ixraLio.Eksport.Shops.Request.Shopify.Collection;
using ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct;
using System;
using System.Collections.Generic;
using System.Linq;
using calbetro.WSDL.SoteProduct;

namespace ixraLio.Eksport.Interface.ProKat
{
    class SellyAPI : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Gathers warning entries for the caller. The constructor creates it empty, and entries
        /// are added only while it is not null.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public SellyAPI()
        {
            Wejscie = new();
            Wyjscie = new();
            evLog = new();
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            // The connection is created and authorized before any option is checked, so this
            // happens even when nothing is sent.
            Shops.SellyAPI conn = new(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                if (ProduktyWkategorii.Count > 1 || Wejscie.Opcje.CzyAktualizowac.UsunKategorie)
                {
                    // The product id comes from the first entry only; the other entries contribute
                    // only their Kategoria.
                    string prId = ProduktyWkategorii.Select(a => a.Produkt).FirstOrDefault().ToString();
                    AddProductCategory addProductCategory = new();
                    // Example: categories 4, 9 and 12 become the string "4,9,12".
                    addProductCategory.categories = string.Join(",", ProduktyWkategorii.Select(a => (int)a.Kategoria).ToList());
                    ProductCategories productCategories = conn.DoRequest<ProductCategories>(string.Format("products/{0}/multi_cat", prId), SendHelperREST.TypeREST.GET, null, "application/json");
                    // When the GET returns no categories, the else branch posts the list without
                    // deleting anything and returns true whatever the POST returns.
                    if (productCategories != null && productCategories.multi_cat != null && productCategories.multi_cat.Count() > 0)
                    {
                        if (Wejscie.Opcje.CzyAktualizowac.UsunKategorie)
                        {
                            // Each existing category is deleted by its id before the new list is
                            // posted. A failed delete only logs a warning, and only when
                            // conn.ErrMsg is not empty; the loop then moves on.
                            foreach (var item in productCategories.multi_cat)
                            {
                                conn.DoRequest<ProductCategories>(string.Format("/products/{0}/multi_cat/{1}", prId, item.ToString()), SendHelperREST.TypeREST.DELETE, null, "application/json");
                                if (conn.LastStatusCode != 204 || conn.LastStatusCode != 204)
                                {
                                    if (conn.ErrMsg != string.Empty)
                                        if (evLog != null)
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = string.Format("Błąd przy usuwaniu kategorii do produktu: {0} Symbol: {1} . Opis: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, conn.ErrMsg),
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                                Type = bralaVik.Helpers.New.EventType.Warning
                                            });
                                }
                            }
                        }
                        // A true return here needs all three: a non-empty multi_cat in the
                        // response, status 200 or 204, and a blank conn.ErrMsg.
                        ProductCategories productAddResult = conn.DoRequest<ProductCategories>(string.Format("products/{0}/multi_cat", prId), SendHelperREST.TypeREST.POST, addProductCategory, "application/json");
                        if (productAddResult != null && productAddResult.multi_cat != null && productAddResult.multi_cat.Count() > 0)
                            if (conn.LastStatusCode == 204 || conn.LastStatusCode == 200)
                                if (string.IsNullOrWhiteSpace(conn.ErrMsg))
                                    return true;
                        // Otherwise, when the status is wrong or an error message is present, a
                        // warning is logged, using a placeholder text if conn.ErrMsg is blank, and
                        // false is returned.
                        if ((conn.LastStatusCode != 204 && conn.LastStatusCode != 200) || !string.IsNullOrWhiteSpace(conn.ErrMsg))
                            {
                                if (evLog != null)
                                {
                                    string msg = !string.IsNullOrWhiteSpace(conn.ErrMsg) ? conn.ErrMsg : "Brak komunikatu";
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = string.Format("Błąd przy dodawaniu kategorii do produktu: {0} Symbol: {1} . Opis: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, msg),
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                        Type = bralaVik.Helpers.New.EventType.Warning
                                    });
                                }
                                return false;
                            }
                        // A POST with status 200 or 204 and an empty error message ends here and
                        // returns true.
                        return true;
                    }
                    else
                    {
                        ProductCategories productAddResult = conn.DoRequest<ProductCategories>(string.Format("products/{0}/multi_cat", prId), SendHelperREST.TypeREST.POST, addProductCategory, "application/json");
                        if (productAddResult != null && productAddResult.multi_cat != null && productAddResult.multi_cat.Count() > 0)
                            return true;
                        else
                            return true;
                    }
                }//jesli jest wiecej kategorii od jednego produktu lub trzeba usunac kategorie
            }//czyAktualizowac.Kategoria
            return true;
        }
    }
}
