/*
 * Links name/value parameters to one product on a PrestaShop store through its REST API, creating
 * any missing features and feature values first. The parameterless Dokladnie wraps
 * Wejscie.Parametr in a one-item list and passes it to the list overload. That overload
 * authorizes, finds the product id, fetches the full product, and maps parameter names to feature
 * ids and then name/value pairs to value ids. It then sends the product back with a PUT that
 * includes the new associations. Failures return false with ErrMsg set; Pobierz and Szybko only
 * set ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ixraLio.ExtensionMethods;
using ixraLio.ERP.web;
using Telerik.WinControls.Data;

namespace ixraLio.Eksport.Interface.Parametr
{
    class PrestaAPI : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        /// <summary>
        /// All three properties are created up front, so callers can fill Wejscie before calling
        /// Dokladnie without null checks.
        /// </summary>
        public PrestaAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        public bool Dokladnie()
        {
            List<ParametrHelper> parametry = new List<ParametrHelper>();
            // No ProduktId is given here, so unless ParametrHelper supplies one, the list overload
            // finds the product by Symbol.
            parametry.Add(new ParametrHelper
            {
                Dystrybutor = Wejscie.Parametr.Dystrybutor,
                Parametr = Wejscie.Parametr.Nazwa,
                PlikUpload = String.Empty,
                Symbol = Wejscie.Parametr.Symbol,
                Wartosc = Wejscie.Parametr.Wartosc
            });
            return Dokladnie(parametry);
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            // Credentials are registered under Wejscie.IdUstawienia before any request, and every
            // later REST call in this method passes that same id.
            Shops.PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            Shops.PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            Shops.Definitions.PrestaShopREST.Products.prestashopSendProducts skt = new Shops.Definitions.PrestaShopREST.Products.prestashopSendProducts();
            // The whole list is treated as one product: only the first element's ProduktId,
            // Dystrybutor and Symbol are read. A null list or null first item gives 0.
            long id_product_on_shop = parametry?.FirstOrDefault()?.ProduktId ?? 0;
            int id_shop_context = 0;
            // Only for this application is the first parameter's Dystrybutor read as the shop
            // context id; non-numeric text leaves it at 0.
            if (Wejscie.Aplikacja == "Action2osCommerce")
            {
                int.TryParse(parametry.FirstOrDefault().Dystrybutor, out id_shop_context);
            }
            if (id_product_on_shop == 0)
            {
                Produkt.PrestaAPI api = new Produkt.PrestaAPI();
                // With no id supplied, the product is looked up by the first parameter's Symbol
                // within the shop context found above.
                Shops.Definitions.PrestaShopREST.Products.prestashopProduct product = api.GetProduct(parametry.FirstOrDefault().Symbol, id_shop_context);
                if (product != null && product.id > 0)
                {
                    id_product_on_shop = product.id.Value;
                }
            }
            if(id_product_on_shop == 0)
            {
                ErrMsg = $"Nie znaleziono produktu na sklepie. Prosimy ponownie wyeksportować produkt o symbolu `{parametry.FirstOrDefault().Symbol}`";
                return false;
            }
            // The full product is fetched because the final PUT sends the whole object back with
            // the added feature associations.
            Shops.Definitions.PrestaShopREST.Products.prestashopProduct xProdukt = Produkt.PrestaAPI.GetProducts(Wejscie.IdUstawienia, new List<int>() { (int)id_product_on_shop }, true)?.FirstOrDefault();
            if (xProdukt == null)
            {
                ErrMsg = $"Błąd podczas pobierania produktu o symbolu `{parametry.FirstOrDefault().Symbol}`";
                return false;
            }
            int id_lang = Shops.PrestaShopREST.GetLanguageId(Wejscie.IdUstawienia);
            // Distinct names mean each feature is queried once, even when several parameters share
            // a name.
            List<string> parameterNames_ = parametry.Select(a => a.Parametr).Distinct().ToList();
            string getRequest_ = "product_features";
            // Maps the feature name, as the shop returns it, to its feature id; Dictionary.Add
            // throws if the same name is added twice.
            Dictionary<string, int> parameterNames = new Dictionary<string, int>();
            foreach (string p in parameterNames_)
            {
                string filter = string.Empty;
                // Brackets make the PrestaShop filter an exact match, for example "[Color]".
                filter = "[";
                filter += p;
                filter += "]";
                getRequest_ = getRequest_.AddGetParameter("filter[name]", filter);
                getRequest_ = getRequest_.AddGetParameter("display", "full");
                var xfeatures = Shops.PrestaShopREST.DoCollectionRequest<Shops.Definitions.PrestaShopREST.ProductFeatures.prestashop, Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature>(Wejscie.IdUstawienia, getRequest_, "product_features", SendHelperREST.TypeREST.GET);
                if (xfeatures != null && xfeatures.Count() > 0)
                {
                    // Only the first matching feature is used, keyed by the name text in its first
                    // language entry.
                    parameterNames.Add(xfeatures.FirstOrDefault().name.FirstOrDefault().Value.ToString(), xfeatures.FirstOrDefault().id.Value);
                }
            }
            Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopSendProductFeatures f_xFeatures = new Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopSendProductFeatures();
            // Builds one new feature per name the shop did not return, taking the first parameter
            // of each name group.
            foreach (var p in parametry.Where(a => !parameterNames.Select(b => b.Key).Contains(a.Parametr)).GroupBy(a => a.Parametr).Select(g => g.First()))
            {
                Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature f_xFeature = new Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature();
                f_xFeature.name = new List<Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_featureLanguage>();
                f_xFeature.name.Add(new Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_featureLanguage()
                {
                    id = id_lang,
                    Value = p.Parametr
                });
                // The list is created only when a feature is missing, so the null check below
                // skips the POST when nothing is new.
                f_xFeatures.product_feature = f_xFeatures.product_feature ?? new List<Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature>();
                f_xFeatures.product_feature.Add(f_xFeature);
            }
            if (f_xFeatures.product_feature != null && f_xFeatures.product_feature.Count > 0)
            {
                // All missing features are created in one POST. Each returned id is recorded under
                // its first non-blank name, so later steps treat created and found features alike.
                var xfeatures = Shops.PrestaShopREST.DoRequest<Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopSendProductFeatures>(Wejscie.IdUstawienia, "product_features", SendHelperREST.TypeREST.POST, f_xFeatures);
                if (xfeatures != null && xfeatures.product_feature != null && xfeatures.product_feature.Count > 0)
                {
                    foreach (var x in xfeatures.product_feature)
                    {
                        string val = x.name.Select(a => a.Value).Where(a => !String.IsNullOrWhiteSpace(a)).FirstOrDefault();
                        if (!String.IsNullOrWhiteSpace(val))
                        {
                            parameterNames.Add(val, x.id.Value);
                        }
                    }
                }
            }
            // Example: "Color"="Red" matches existing feature 7, and "Size"="L" creates feature 9.
            // Value "Red" is found as id 31 and stored as "7:Red" -> {7:31}. "L" is posted and
            // becomes "9:40"-style pair (9,40), and both pairs are then associated with the
            // product.
            if (parameterNames.Count > 0)
            {
                getRequest_ = "product_feature_values";
                // Keyed by feature id and value text ("id:text"); each entry maps one feature id to
                // one value id.
                Dictionary<string, Dictionary<int, int>> parameterValues = new Dictionary<string, Dictionary<int, int>>();
                foreach (var p in parameterNames)
                {
                    string filter = String.Empty;
                    filter = "[";
                    filter += p.Value.ToString();
                    filter += "]";
                    getRequest_ = getRequest_.AddGetParameter("filter[id_feature]", filter);
                    getRequest_ = getRequest_.AddGetParameter("display", "full");
                    // Fetches every value already defined for this feature id so that existing
                    // values can be reused instead of posted again.
                    var xfeatures = Shops.PrestaShopREST.DoCollectionRequest<Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashop, Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value>(Wejscie.IdUstawienia, getRequest_, "product_feature_values", SendHelperREST.TypeREST.GET);
                    if (xfeatures != null && xfeatures.Count() > 0)
                    {
                        int _idFeature;
                        // Only the first parameter's value for this name is matched here. Other
                        // values under the same name get no key and are created in the next loop.
                        string nazwaWartosci = parametry.Where(a => a.Parametr == p.Key).Select(a => a.Wartosc).FirstOrDefault() ?? string.Empty;
                        if (parameterNames.ContainsKey(p.Key))
                        {
                            _idFeature = p.Value;
                            // The value fetched for this feature whose text is the parameter's
                            // value is linked; with none, the value is created below.
                            var x = xfeatures.Where(a => a.id_feature.Value == _idFeature && a.value.FirstOrDefault().Value == nazwaWartosci).ToList();
                            if (x != null && x.Count() > 0)
                            {
                                // Example key: feature 7 with value text "Red" and value id 31
                                // gives "7:Red" -> {7:31}.
                                parameterValues.Add(_idFeature + ":" + nazwaWartosci, new Dictionary<int, int>() { { _idFeature, x.FirstOrDefault().id.Value } });
                            }
                        }
                    }
                }
                Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopSendProductFeaturesValues f_xFeatures2 = new Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopSendProductFeaturesValues();
                // Only values not yet a key of parameterValues for their feature are created, so a
                // value already present for that feature is reused and not posted again.
                foreach (var p in parametry.Where(a => !parameterValues.Select(b => b.Key).Contains((parameterNames.ContainsKey(a.Parametr) ? parameterNames[a.Parametr] : 0) + ":" + a.Wartosc)))
                {
                    Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value f_xFeature = new Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value();
                    f_xFeature.id_feature = new Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_valueId_feature();
                    // Every parameter reaching this loop is looked up by name in parameterNames; a
                    // name that was neither found nor created ends the method with ErrMsg set.
                    int idFeatureParam;
                    if (!parameterNames.TryGetValue(p.Parametr, out idFeatureParam))
                    {
                        ErrMsg = $"Nie znaleziono cechy `{p.Parametr}` na sklepie.";
                        return false;
                    }
                    f_xFeature.id_feature.Value = idFeatureParam;
                    f_xFeature.custom = "1";
                    f_xFeature.value = new List<Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_valueLanguage>();
                    f_xFeature.value.Add(new Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_valueLanguage()
                    {
                        id = id_lang,
                        Value = p.Wartosc
                    });
                    f_xFeatures2.product_feature_value = f_xFeatures2.product_feature_value ?? new List<Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value>();
                    f_xFeatures2.product_feature_value.Add(f_xFeature);
                }
                if (f_xFeatures2.product_feature_value != null && f_xFeatures2.product_feature_value.Count > 0)
                {
                    // New values are created in one POST. Each response entry is keyed by its
                    // feature id and first non-blank value text, the same format used for existing
                    // values.
                    var xfeatures = Shops.PrestaShopREST.DoRequest<Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopSendProductFeaturesValues>(Wejscie.IdUstawienia, "product_feature_values", SendHelperREST.TypeREST.POST, f_xFeatures2);
                    if (xfeatures != null && xfeatures.product_feature_value != null && xfeatures.product_feature_value.Count > 0)
                    {
                        foreach (var x in xfeatures.product_feature_value)
                        {
                            string val = x.value.Select(a => a.Value).Where(a => !String.IsNullOrWhiteSpace(a)).FirstOrDefault();
                            if (!String.IsNullOrWhiteSpace(val))
                            {
                                parameterValues.Add(x.id_feature.Value + ":" + val, new Dictionary<int, int> { { x.id_feature.Value, x.id.Value } });
                            }
                        }
                    }
                }
                if (parameterValues.Count > 0)
                {
                    // Each inner dictionary holds exactly one pair (feature id, value id), so
                    // taking its first entry flattens parameterValues into a list of pairs.
                    var vVals = parameterValues.Select(a => a.Value.Select(b => b).FirstOrDefault()).ToList();
                    if (vVals != null && vVals.Count > 0)
                    {
                        // Missing association containers are created so that new pairs can be
                        // appended to whatever the fetched product already has.
                        xProdukt.associations.product_features = xProdukt.associations.product_features ?? new Shops.Definitions.PrestaShopREST.Products.prestashopProductAssociationsProduct_features();
                        xProdukt.associations.product_features.product_feature = xProdukt.associations.product_features.product_feature ?? new List<Shops.Definitions.PrestaShopREST.Products.prestashopProductAssociationsProduct_featuresProduct_feature>();
                        xProdukt.position_in_category = null;
                        // Pairs the product already has, with the same feature id and value id,
                        // are skipped. Existing associations are kept, and none are removed.
                        foreach (var v in vVals.Where(a => xProdukt.associations.product_features.product_feature.Where(b => b.id == a.Key && b.id_feature_value.Value == a.Value).FirstOrDefault() == null))
                        {
                            xProdukt.associations.product_features.product_feature.Add(new Shops.Definitions.PrestaShopREST.Products.prestashopProductAssociationsProduct_featuresProduct_feature
                            {
                                id = v.Key,
                                id_feature_value = new Shops.Definitions.PrestaShopREST.Products.prestashopProductAssociationsProduct_featuresProduct_featureId_feature_value
                                {
                                    Value = v.Value
                                }
                            });
                        }
                    }
                    skt.product.Add(xProdukt);
                    // The whole product goes back in one PUT. Success means the first returned
                    // product has an id above 0; otherwise the shared PrestaShopREST.ErrMsg is
                    // copied.
                    var x_Prod = Shops.PrestaShopREST.DoRequest<Shops.Definitions.PrestaShopREST.Products.prestashopSendProducts>(Wejscie.IdUstawienia, $"products", SendHelperREST.TypeREST.PUT, skt);
                    if (x_Prod != null && x_Prod.product != null && x_Prod.product.Count() > 0 && x_Prod.product.FirstOrDefault().id > 0)
                    {
                        return true;
                    }
                    else
                    {
                        ErrMsg = Shops.PrestaShopREST.ErrMsg;
                        return false;
                    }
                }
            }
            // Reached when no feature or value could be resolved; it reports success without
            // sending the product.
            return true;
        }

        /// <summary>
        /// Sets ErrMsg and returns null without contacting the shop.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            ErrMsg = "Nie zaimplementowano!";
            return null;
        }

        /// <summary>
        /// Ignores xmlString, sets ErrMsg and returns false without contacting the shop.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }
    }
}
