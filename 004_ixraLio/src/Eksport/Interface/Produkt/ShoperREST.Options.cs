/*
 * Sends one product variant to the shop's REST API as a stock entry of an existing base product.
 * SendOption resolves the base product id from SklepId, the xLocalProducts cache or a lookup by
 * PN, and builds a ProductStock with prices, quantity, EAN, weight and availability. It then gets
 * option ids for up to five attribute names from GetOptions and a value id for each attribute
 * value from GetOptionValues, creating missing groups, options and values with POST requests. The
 * option/value pairs are posted to product-stocks, and the returned id comes back through
 * stock_id. GetOptions and GetOptionValues read and extend the shared CacheObject list, so ids
 * created in one call are reused by later calls; SendOption writes errors to evLog and returns
 * false instead of throwing.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Options;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.objekty.ERP.wyslij;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class ShoperREST : IProdukt
    {
        /// <summary>
        /// Returns true and sets stock_id when a new stock entry is created for the base product.
        /// Returns false when the base product is not found, no option/value pair can be resolved,
        /// the POST fails or an exception is caught. It can also return true from the output-record
        /// path further down.
        /// </summary>
        public bool SendOption(ixraLio.Eksport.Shops.ShoperREST conn, UnifiedAttribute ProduktWejscie, out int stock_id)
        {
            // Never changes; it is only used as the stock warning level (warn_level) of the posted
            // entry.
            var packageSize = 1;
            var ok = true;
            stock_id = 0;
            try
            {

                // Stays 0 unless the application is Action2osCommerce, so GetProduct gets 0 as the
                // manufacturer for all other applications.
                int manufaturerid = 0;


                if (Wejscie.Aplikacja == "Action2osCommerce")
                {
                    // A producer of "0" or an empty string means no manufacturer; any other value
                    // is resolved through GetProducer.
                    if (ProduktWejscie.Producent == "0" || ProduktWejscie.Producent == string.Empty)
                    {
                        manufaturerid = 0;
                    }
                    else
                    {
                        manufaturerid = GetProducer(conn, ProduktWejscie.Producent, false);
                    }
                }
                // A non-zero SklepId is taken as the shop's product id, and the PN lookup below is
                // skipped.
                long _product_id = ProduktWejscie.SklepId;
                ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product product = null;
                // With no shop id, the product is looked up by PN. A hit is added to
                // xLocalProducts only once, and product is then read back from the cache.
                if (_product_id == 0)
                {
                    var foundProduct = GetProduct(conn, ProduktWejscie.PN, manufaturerid, string.Empty, false);

                    if (foundProduct != null && foundProduct.product_id > 0)
                    {
                        _product_id = foundProduct.product_id;
                        if (xLocalProducts.Where(a => a.product_id == _product_id).Count() == 0)
                        {
                            xLocalProducts.Add(foundProduct);
                        }
                        product = xLocalProducts.Where(x => x.product_id == _product_id).FirstOrDefault();
                    }
                }
                // Reached when SklepId was given or the PN lookup found nothing; the cache is
                // searched by the current _product_id.
                if (product == null)
                {
                    /*lokalne sprawdzenie w cache*/
                    product = xLocalProducts.Where(a => a.product_id == _product_id).FirstOrDefault();
                    if (product != null)
                    {
                        // A cached entry without group_id is removed from xLocalProducts, so a
                        // later call fetches it again. This call still holds the removed entry in
                        // product and uses it.
                        if (!product.group_id.HasValue || !product.group_id.HasValue)
                        {
                            xLocalProducts.Remove(product);
                        }

                    }
                }

                // Last resort: fetch by PN again. A miss sets _product_id to 0 even when SklepId
                // was non-zero, which leads to the "not found" branch.
                if (product == null)
                {

                    product = GetProduct(conn, ProduktWejscie.PN, manufaturerid, string.Empty, false);

                    if (product != null && product.product_id > 0)
                    {
                        xLocalProducts.Add(product);
                        _product_id = product.product_id;
                    }
                    else
                    {
                        _product_id = 0;
                    }
                }

                if (_product_id > 0)
                {
                    // Starts as AtrybutId but is overwritten by the product-stocks POST result. If
                    // no options dictionary is obtained, it keeps AtrybutId, which matters at the
                    // output block below.
                    int group_id = ProduktWejscie.AtrybutId > 0 ? (int)ProduktWejscie.AtrybutId : 0;
                    ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock convOption = new ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock();
                    // Price cases. With a positive gross price, a promo price lower than the gross
                    // price selects the promo branch; otherwise plain prices are set. A gross
                    // price of zero or below falls back to the parent product's price.
                    if (ProduktWejscie.CenaBrutto > 0)
                    {
                        if (ProduktWejscie.Promocja && ProduktWejscie.CenaPromoBrutto > 0 && ProduktWejscie.CenaBrutto > ProduktWejscie.CenaPromoBrutto)
                        {
                            // When the parent product has a promo price, all comparison prices
                            // come from the parent: for example, parent p_Cena 120 and p_CenaPromo
                            // 99 give price, comp_price, comp_price_wholesale and
                            // comp_price_special 120, and all three promo fields 99.
                            if (Wejscie.Produkt.RodzicAtrybutu != null && Wejscie.Produkt.RodzicAtrybutu.Cena != null && Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto != null && Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_CenaPromo > 0)
                            {
                                convOption.extended = "1";
                                convOption.price = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_Cena;
                                convOption.price_type = 1;
                                convOption.comp_price_special = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_Cena;
                                convOption.comp_price = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_Cena;
                                convOption.comp_price_wholesale = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_Cena;
                                convOption.comp_promo_price = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_CenaPromo;
                                convOption.comp_promo_price_wholesale = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_CenaPromo;
                                convOption.comp_promo_price_special = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_CenaPromo;
                            }
                            else
                            {
                                // Own prices: for example, CenaBrutto 100, Cena2Brutto 95,
                                // Cena3Brutto 90 and CenaPromoBrutto 80 give price 100, wholesale
                                // 95, special 90, and 80 in all three promo fields.
                                convOption.extended = "1";
                                convOption.price = ProduktWejscie.CenaBrutto;
                                convOption.price_type = 1;
                                convOption.comp_price_special = ProduktWejscie.Cena3Brutto;
                                convOption.comp_price = ProduktWejscie.CenaBrutto;
                                convOption.comp_price_wholesale = ProduktWejscie.Cena2Brutto;
                                convOption.comp_promo_price = ProduktWejscie.CenaPromoBrutto;
                                convOption.comp_promo_price_wholesale = ProduktWejscie.CenaPromoBrutto;
                                convOption.comp_promo_price_special = ProduktWejscie.CenaPromoBrutto;
                            }

                        }
                        else
                        {
                            // Without a promotion, the wholesale and special prices are set only
                            // when positive and different from the base price: for example, gross
                            // 100, Cena2Brutto 90 and Cena3Brutto 100 set price_wholesale 90 and
                            // leave price_special unset.
                            convOption.price_type = 1;
                            convOption.price = ProduktWejscie.CenaBrutto;
                            if (ProduktWejscie.Cena2Brutto > 0 && ProduktWejscie.Cena2Brutto != ProduktWejscie.CenaBrutto) convOption.price_wholesale = ProduktWejscie.Cena2Brutto;
                            if (ProduktWejscie.Cena3Brutto > 0 && ProduktWejscie.Cena3Brutto != ProduktWejscie.CenaBrutto) convOption.price_special = ProduktWejscie.Cena3Brutto;
                        }
                    }
                    else
                    {
                        convOption.price = Wejscie.Produkt.RodzicAtrybutu.Cena.Brutto.p_Cena;
                        convOption.price_type = 1;
                    }
                    // Every entry is sent as non-default and active, with weight_type 1. Quantity,
                    // EAN and weight are copied from the input.
                    convOption._default = 0;
                    convOption.stock = ProduktWejscie.Ilosc;
                    convOption.active = 1;
                    convOption.warn_level = packageSize;
                    convOption.ean = ProduktWejscie.EAN;
                    convOption.weight = ProduktWejscie.Waga;
                    convOption.weight_type = 1;
                    int availability_id = 0;

                    // Availability and delivery are sent only when the input strings parse as
                    // integers; a non-numeric value leaves the field unset.
                    if (int.TryParse(ProduktWejscie.StatusDostepnosci, out availability_id))
                    {
                        convOption.availability_id = availability_id;
                    }

                    int delivery_id = 0;
                    if (int.TryParse(ProduktWejscie.CzasDostepnosci, out delivery_id))
                    {
                        convOption.delivery_id = delivery_id;
                    }
                    convOption.code = ProduktWejscie.PNCecha;



                    // The base product's option group, or 0 when it has none. With 0, GetOptions
                    // searches the cache for a group with the same option names or creates one.
                    int atrybut_group_id = product?.group_id ?? 0;
                    // The returned dictionary maps each lowercased, trimmed attribute name to its
                    // option id, plus a "group_id" key. It is empty when nothing is found or
                    // created.
                    Dictionary<string, int> dictionary = GetOptions(conn, atrybut_group_id, true, Wejscie.GrupaAtrybutow, ProduktWejscie.AtrybutNazwa, ProduktWejscie.AtrybutNazwa2, ProduktWejscie.AtrybutNazwa3, ProduktWejscie.AtrybutNazwa4, ProduktWejscie.AtrybutNazwa5);
                    if (dictionary != null && dictionary.Count > 0)
                    {
                        Dictionary<string, int> options_values = new Dictionary<string, int>();
                        convOption.options = new Dictionary<string, string>();
                        // Property names are built for reflection: i=1 reads AtrybutNazwa and
                        // AtrybutWartosc, and i=3 reads AtrybutNazwa3 and AtrybutWartosc3.
                        // tempAttrVal holds the attribute name and tempAttrName holds its value.
                        for (int i = 1; i <= 5; i++)
                        {
                            string value_attr = "AtrybutNazwa";
                            string value_name = "AtrybutWartosc";
                            if (i > 1)
                            {
                                value_attr += i.ToString();
                                value_name += i.ToString();
                            }
                            var tempAttrVal = ProduktWejscie.GetType().GetProperty(value_attr).GetValue(ProduktWejscie, null) as string;
                            var tempAttrName = ProduktWejscie.GetType().GetProperty(value_name).GetValue(ProduktWejscie, null) as string;
                            // A pair is used only when both name and value are non-blank and the
                            // lowercased name is a key returned by GetOptions; other slots are
                            // skipped silently.
                            if (!string.IsNullOrWhiteSpace(tempAttrVal.ToLower()) && !string.IsNullOrWhiteSpace(tempAttrName) && dictionary.ContainsKey(tempAttrVal.ToLower()))
                            {

                                // Cleared before each call because GetOptionValues adds with
                                // Dictionary.Add, which throws on a key already present.
                                options_values.Clear();
                                GetOptionValues(conn, dictionary[tempAttrVal.ToLower()], true, tempAttrName, ref options_values);
                                if (options_values.ContainsKey(tempAttrName))
                                {
                                    // Options are keyed by option id and hold value ids, both as
                                    // strings: for example, option 12 with value 345 adds "12" →
                                    // "345".
                                    convOption.options.Add(dictionary[tempAttrVal.ToLower()].ToString(), options_values[tempAttrName].ToString());
                                }
                            }
                        }
                        // When not one pair resolved, nothing is posted; the error is logged and
                        // the method returns false.
                        if (convOption.options.Count == 0)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas wyszukiwania wartości wariantów. Symbol: *{1}*. Grupa: *{2}*. Opis: {0}",
                                conn.ErrMsg, ProduktWejscie.PNCecha, atrybut_group_id),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = ProduktWejscie.PNCecha,
                                Type = EventType.Error,
                            });
                            return false;
                        }

                        // A null stock_id makes the POST create a new stock entry under the base
                        // product rather than address an existing one.
                        convOption.product_id = (int)_product_id;
                        convOption.stock_id = null;
                        // The POST result is the new stock id, reusing group_id; 0 or less means
                        // failure, with details in conn.ErrMsg.
                        group_id = conn.DoRequest<int>("product-stocks", SendHelperREST.TypeREST.POST, convOption, false);
                        if (group_id > 0)
                        {
                            // This path returns at once, so the output record below is never built
                            // for a newly created stock entry.
                            atrybut_group_id = dictionary["group_id"];
                            ok = true;
                            convOption.stock_id = group_id;
                            stock_id = group_id;
                            return true;
                        }
                        else
                        {
                            // On failure, ok becomes false, so the output block is skipped and the
                            // else branch may log a second message from conn.ErrMsg.
                            ok = false;
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas dodawania stocków atrybutów do produktu `{0}`. Prawdopodobnie aktualna grupa wariantów `{1}` różni się pod względem wartości przekazanych przez program. Opis: {2}",
                                    ProduktWejscie.PNCecha, atrybut_group_id, conn.ErrMsg),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = ProduktWejscie.PNCecha,
                                    Type = EventType.Error,
                                });
                            }
                        }
                    }
                    else
                        if (evLog != null && !string.IsNullOrEmpty(conn.ErrMsg))
                    {
                        // Logged only when conn.ErrMsg holds text. An empty options dictionary
                        // with no request error is not logged, and ok stays true.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas dodawania options atrybutów do produktu `{0}`. Prawdopodobnie aktualna grupa wariantów `{1}` różni się pod względem wartości przekazanych przez program. Opis: {2}", ProduktWejscie.PNCecha, atrybut_group_id, conn.ErrMsg),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = ProduktWejscie.PNCecha,
                            Type = EventType.Error,
                        });
                    }
                    // Reached only when no options dictionary was obtained or the stock POST
                    // failed. In the first case, group_id still equals AtrybutId, so a positive
                    // AtrybutId produces an output record and a true result.
                    if (ok && group_id > 0)
                    {
                        // The output record links the shop product id and attribute id to the
                        // input's symbol, quantity, net price and foreign key, and is appended to
                        // Wyjscie.Produkty.
                        ProduktOutPut produkt = new ProduktOutPut();
                        produkt.Atrybut.cechaVariantImage = (ulong)group_id;
                        produkt.IdAtrybutu = group_id;
                        produkt.IdSklepu = _product_id;
                        produkt.Sklep = Wejscie.IdUstawienia;
                        produkt.Symbol = ProduktWejscie.PNCecha;
                        produkt.Ilosc = ProduktWejscie.Ilosc;
                        // Local time of the export.
                        produkt.Data = DateTime.Now;
                        produkt.Cena = ProduktWejscie.CenaNetto;
                        produkt.Dystrybutor = ProduktWejscie.Dystrybutor;
                        produkt.Nazwa = ProduktWejscie.Nazwa;
                        produkt.Status = ProduktWejscie.Widok;
                        produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                        produkt.DBName = Wejscie.DBName;
                        produkt.Wirtualny = 0;
                        produkt.Produkt = ProduktWejscie.KluczObcy;
                        this.Wyjscie.Produkty.Add(produkt);
                        stock_id = group_id;
                    }
                    else
                    {
                        if (evLog != null && !string.IsNullOrEmpty(conn.ErrMsg))
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd przy produkcie (SendOption): {0} [{1}]. Opis błędu: {2}.", ProduktWejscie.Nazwa, ProduktWejscie.PNCecha, conn.ErrMsg),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = ProduktWejscie.PNCecha,
                                Type = EventType.Error,
                            });
                        }
                        ok = false;
                    }
                }
                else
                {
                    // No base product id could be resolved from SklepId, the cache or PN, so no
                    // variant is created.
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = string.Format("Produktu bazowego: {0} nie odnaleziono w sklepie.", ProduktWejscie.PN),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = ProduktWejscie.PN,
                        Type = EventType.Error,
                    });
                    ok = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including a null attribute name reaching
                // ToLower, is logged with its stack trace and turns into a false result.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Produkt : {0}. Błąd : {1}", ProduktWejscie.PNCecha, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Exception
                });
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public bool SetAtrybut()
        {

            return true;
        }

        /// <summary>
        /// Returns a map of lowercased option names to option ids plus "group_id". It uses cached
        /// entries first and, when add is true and no group is known, creates a group and its
        /// options through the REST API. It returns an empty map when nothing can be resolved.
        /// </summary>
        private Dictionary<string, int> GetOptions(ixraLio.Eksport.Shops.ShoperREST conn, int actualGroup, bool add, List<grupaAtrybutow> grupa, params string[] optionsName)
        {
            // Blank names are dropped and the rest trimmed and lowercased, so " Kolor " and
            // "kolor" count as the same option.
            List<string> _optionsName = optionsName.Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim().ToLower()).ToList();
            string groupName = string.Empty;
            if (actualGroup == 0)
            {
                // Default group name is the names joined by dashes: for example, ["kolor",
                // "rozmiar"] gives "kolor-rozmiar".
                groupName = String.Join("-", _optionsName);
                // Looks for a cached group whose flagged options (AdditionalInformation "1") have
                // the same count as the requested names. Those flagged options are the ones this
                // class creates below.
                foreach (var dupp in CacheObject.Where(a => a.Typ == TypDictionary.Variant && a.AdditionalInformation == "1").GroupBy(a => a.ParentId).
                                                              Where(a => a.Count() == _optionsName.Count).ToList())
                {
                    var res = CacheObject.Where(a => a.Typ == TypDictionary.Variant && a.AdditionalInformation == "1" && a.ParentId == dupp.Key).Select(a => a.Name).ToList();
                    // The group matches when every cached name joins to a requested name: for
                    // example, cached ["Kolor", "Rozmiar"] against requested ["rozmiar", "kolor"]
                    // gives 2 join rows for 2 names, so its ParentId becomes actualGroup.
                    if (res != null && res.Join(_optionsName, s => s.ToLower(), t => t.ToLower(), (s, t) => new { s, t }).Count() == res.Count)
                    {
                        actualGroup = (int)dupp.Key.GetValueOrDefault();
                        var group = CacheObject.Where(a => a.Typ == TypDictionary.VariantGroup && a.Id == dupp.Key).FirstOrDefault();
                        if (group == null)
                        {
                            // When the group entry itself is missing from the cache, actualGroup
                            // is still set, but groupName keeps the joined name.
                            break;
                        }
                        groupName = group.Name;
                        break;
                    }
                }
            }
            else
            {
                var group = CacheObject.Where(a => a.Typ == TypDictionary.VariantGroup && a.Id == actualGroup).FirstOrDefault();
                if (group != null)
                {
                    groupName = group.Name;
                }
            }

            // Joins cached options to the cached group with Id == actualGroup. An option is kept
            // when its name was requested and either the group name matches or the group has
            // exactly as many options as names were requested.
            List<OptionWithGroup<DictionaryShop, DictionaryShop>> fdata = CacheObject.Where(a => a.Typ == TypDictionary.Variant).
                                                        Join(CacheObject.Where(a => a.Typ == TypDictionary.VariantGroup && a.Id == actualGroup),
                                                        s => s.ParentId,
                                                        t => t.Id,
                                                        (s, t) => new OptionWithGroup<DictionaryShop, DictionaryShop>(s, t)).
                                                        Where(a => _optionsName.Contains(a.optionAttr.Name.ToLower()) && (groupName == a.groupAttr.Name || _optionsName.Count() == CacheObject.Where(zi => zi.Typ == TypDictionary.Variant && zi.ParentId == a.groupAttr.Id).Count())).ToList();

            // Only requested names found in fdata get an entry, so a partly matched group returns
            // fewer options than requested.
            if (fdata != null && fdata.Count() > 0)
            {
                Dictionary<string, int> optionsDictionary = new Dictionary<string, int>();
                foreach (string name in _optionsName)
                {
                    var temp = fdata.Where(a => a.optionAttr.Name.ToLower() == name.ToLower()).FirstOrDefault();
                    if (temp != null)
                    {
                        optionsDictionary.Add(name, (int)temp.optionAttr.Id.Value);
                    }
                }
                // "group_id" is taken from the first matched option's ParentId; every matched
                // option belongs to the same group because the join is on actualGroup.
                optionsDictionary.Add("group_id", (int)fdata.First().optionAttr.ParentId.Value);
                return optionsDictionary;
            }

            Dictionary<string, int> result = new Dictionary<string, int>();
            // A group is created only when add is true and no group id is known; a known group
            // with no matching options returns an empty map.
            if (add)
            {
                var group_id = 0;
                if (actualGroup == 0)
                {
                    // CheckNameGroup decides whether the group may be created; otherwise an error
                    // is logged and an empty map returned.
                    if (CheckNameGroup(groupName, conn))
                    {
                        var convOption = new ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups.OptionGroup();
                        convOption.translations = new Eksport.Shops.Definitions.ShoperRest.OptionGroups.Translations();
                        convOption.translations.pl_PL = new Eksport.Shops.Definitions.ShoperRest.OptionGroups.Pl_PL();
                        convOption.translations.pl_PL.name = groupName;
                        // The POST returns the new group id; 0 or less means failure. Creating the
                        // group also adds it to CacheObject so later calls find it by id.
                        group_id = conn.DoRequest<int>("option-groups", SendHelperREST.TypeREST.POST, convOption, false);
                        if (group_id > 0)
                        {
                            convOption.group_id = group_id;
                            CacheObject.Add(new DictionaryShop() { Id = group_id, Name = groupName, Typ = TypDictionary.VariantGroup });
                            foreach (string option_name in _optionsName)
                            {
                                // Each option is checked with CheckAttributeName before creation;
                                // a rejected name is logged and left out of the result.
                                if (CheckAttributeName(option_name, conn))
                                {
                                    var option = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option();
                                    option.translations = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Translations();
                                    option.translations.pl_PL = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Pl_PL();
                                    option.group_id = group_id;
                                    // New options are single-choice ("select"), used in filters
                                    // and tied to stock.
                                    option.type = "select";
                                    option.filters = 1;
                                    option.stock = 1;
                                    option.translations.pl_PL.name = option_name;
                                    int option_id = conn.DoRequest<int>("options", SendHelperREST.TypeREST.POST, option, false);
                                    if (option_id > 0)
                                    {
                                        result.Add(option_name, option_id);
                                        option.option_id = option_id;
                                        // Cached with AdditionalInformation "1" so the group
                                        // search at the top of this method can match this option
                                        // set on later calls.
                                        CacheObject.Add(new DictionaryShop() { Id = option_id, Name = option_name, Typ = TypDictionary.Variant, ParentId = group_id, AdditionalInformation = "1" });
                                    }
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = "Błąd przy dodawaniuwariantów (option). Nazwa grupy: *" + option_name + "*. Opis: Wariant istnieje.",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = string.Empty,
                                        Type = EventType.Error,
                                    });
                                }
                            }
                            // "group_id" is added even when some option POSTs returned 0. Those
                            // options are missing from the result without a log entry, and
                            // SendOption skips them.
                            result.Add("group_id", group_id);
                            return result;
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Błąd przy dodawaniu grupy wariantów (option-groups). Nazwa grupy: *" + groupName + "*. Opis: " + conn.ErrMsg,
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                Type = EventType.Error,
                            });
                            return new Dictionary<string, int>();
                        }

                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd przy dodawaniu grupy wariantów (option-groups). Nazwa grupy: *" + groupName + "*. Opis: Już istnieje",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            Type = EventType.Error,
                        });
                        return new Dictionary<string, int>();
                    }
                }
                else
                {
                    return new Dictionary<string, int>();
                }
            }
            else
            {
                return new Dictionary<string, int>();
            }
        }

        /// <summary>
        /// Adds optionValue → value id to optionValues, using a cached value of the option first
        /// and creating it through the REST API when add is true. Nothing is added when the POST
        /// fails.
        /// </summary>
        private void GetOptionValues(ixraLio.Eksport.Shops.ShoperREST conn, int option_id, bool add, string optionValue, ref Dictionary<string, int> optionValues)
        {
            /*
                Sprawdzenie w cache czy nie ma tego optionValue i czy należy do poprawnego option_id
            */
            var cache_result = CacheObject.Where(a => a.Typ == TypDictionary.VariantValue && a.ParentId == option_id).ToList().Where(xValue => xValue.Name == optionValue)
                                           .Select(xValue => xValue.Id).FirstOrDefault();
            // The cache match is case-sensitive on the value name and limited to values whose
            // ParentId is option_id, so an identical value under another option does not match.
            if (cache_result.HasValue && cache_result.Value > 0)
            {
                optionValues.Add(optionValue, (int)cache_result.Value);
                return;
            }

            if (add)
            {
                var convOption = new ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues.OptionValue();
                convOption.translations = new Eksport.Shops.Definitions.ShoperRest.OptionValues.Translations();
                convOption.translations.pl_PL = new Eksport.Shops.Definitions.ShoperRest.OptionValues.Pl_PL();
                convOption.option_id = (int)option_id;
                convOption.translations.pl_PL.value = optionValue;
                // The POST returns the new value id, or 0 on failure; on failure only a log entry
                // is made and the caller finds no key for this value.
                int option_id_value = conn.DoRequest<int>("option-values", SendHelperREST.TypeREST.POST, convOption, false);
                if (option_id_value == 0)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd podczas dodawania wartości *" + optionValue + "* do słownika Atrybutów ID= " + option_id.ToString() + ". Opis: " + conn.ErrMsg,
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        Type = EventType.Error,
                    });
                }
                else
                {
                    optionValues.Add(optionValue, option_id_value);
                    // Caching the new value lets later variants with the same option and value
                    // skip the POST.
                    CacheObject.Add(new DictionaryShop() { ParentId = option_id, Id = option_id_value, Name = optionValue, Typ = TypDictionary.VariantValue });
                }
            }
        }

    }
}
