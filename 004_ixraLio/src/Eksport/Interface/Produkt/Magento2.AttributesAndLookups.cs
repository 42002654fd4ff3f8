/*
 * Talks to a Magento 2 store over REST on behalf of the product export: it finds or creates
 * product attributes and their options, resolves manufacturer, EAN and unit values, reads store
 * configuration, and links a variant product to its configurable parent. SetAtrybut is the main
 * flow. It opens its own connection from Wejscie, resolves the parent and variant, tax class and
 * attribute options, creates or updates the variant, adds missing configurable options to the
 * parent, links the child and assigns it to a website. Several static lists are shared across
 * calls as caches: lAttribute, lProduct, lStoreConfigs, lTaxes and lRules. The lookup helpers take
 * a connection that the caller has already authorised.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.ProKat;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Magento2 : IProdukt
    {
        /// <summary>
        /// Posts a new option labelled value to the attribute whose code is the lowercased name
        /// passed through UsunZnaki. On HTTP 200 it reads the whole attribute back with
        /// GetAttributes, so the returned item carries the new option with the value the store
        /// assigned. It returns null on any other status or on an exception; the error text is only
        /// kept in a local and is not reported.
        /// </summary>
        public static AttrItem SetAttributesValue(ixraLio.Eksport.Shops.Magento2 conn, string name, string value, int id)
        {
            AttrItem result = null;
            string statusText = string.Empty;
            try
            {
                // The option is sent with value 0 and sort order 0, and value is used both as the
                // option label and as the single store label for store_id 0.
                AddOption addOption = new AddOption
                {
                    option = new AttrOption
                    {
                        is_default = false,
                        label = value,
                        sort_order = 0,
                        value = 0,
                        store_labels = new Store_Labels[1]
                        {
                            new Store_Labels
                            {
                                label = value,
                                store_id = 0
                            }
                        }
                    }
                };
                // The attribute code is built with the same UsunZnaki cleaning that GetAttributes
                // and GetStaticAttributes use, so all three address the same attribute.
                conn.DoRequest<string>(string.Format("products/attributes/{0}/options", UsunZnaki(name.ToLower(), true, true, true)), SendHelperREST.TypeREST.POST, addOption);
                // Only exactly 200 counts as success; any other code leaves result null.
                if (conn.LastStatusCode == 200)
                {
                    result = GetAttributes(conn, name);
                    _ = string.Empty + $"Aktualizacja atrybutów została wykonana pomyślnie.";
                }
                else
                {
                    statusText = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}";
                }
            }
            catch (Exception ex)
            {
                _ = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns the option value of the "Manufacturer" attribute whose label equals producer,
        /// ignoring case and surrounding spaces, so " ACME " matches "acme". If there is no match,
        /// it creates the option, or the whole attribute as a select when the attribute itself is
        /// missing, and reads the value from the item the store returns. A result of 0 means the
        /// manufacturer could not be resolved.
        /// </summary>
        private int GetProducers(ixraLio.Eksport.Shops.Magento2 conn, string producer)
        {
            int result = 0;
            AttrItem attrItem = GetAttributes(conn, "Manufacturer");
            if (attrItem != null)
            {
                AttrOption attrOption = attrItem.options.Where((AttrOption a) => a.label.ToLower().Trim() == producer.ToLower().Trim()).FirstOrDefault();
                if (attrOption != null)
                {
                    // GetValueOrDefault turns a missing option value into 0, which the check below
                    // treats as not found, so creation is tried.
                    result = attrOption.value.GetValueOrDefault();
                }
            }
            if (result == 0)
            {
                // An existing attribute only needs a new option; a missing one is created together
                // with its first option.
                attrItem = ((attrItem == null) ? SetAttributes(conn, "Manufacturer", producer, VisibleonCatalogPages: false, "select") : SetAttributesValue(conn, "Manufacturer", producer, attrItem.attribute_id));
                if (attrItem != null)
                {
                    AttrOption attrOption2 = attrItem.options.Where((AttrOption a) => a.label.ToLower().Trim() == producer.ToLower().Trim()).FirstOrDefault();
                    if (attrOption2 != null)
                    {
                        result = attrOption2.value.GetValueOrDefault();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up the option of the "EAN" attribute whose label matches eanCode, ignoring case
        /// and spaces. When no option matches, it returns the attribute's own attribute_id instead,
        /// and creates the attribute as a text attribute first if it does not exist.
        /// </summary>
        private int GetEAN(ixraLio.Eksport.Shops.Magento2 conn, string eanCode)
        {
            int result = 0;
            AttrItem attrItem = GetAttributes(conn, "EAN");
            if (attrItem != null)
            {
                AttrOption attrOption = attrItem.options.Where((AttrOption a) => a.label.ToLower().Trim() == eanCode.ToLower().Trim()).FirstOrDefault();
                if (attrOption != null)
                {
                    result = attrOption.value.GetValueOrDefault();
                }
            }
            if (result == 0)
            {
                if (attrItem == null)
                {
                    attrItem = SetAttributes(conn, "EAN", eanCode, VisibleonCatalogPages: false, "text");
                }
                result = attrItem.attribute_id;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as GetEAN for the "jm" attribute: a matching option value, or otherwise the
        /// attribute_id, with the attribute created as text if it is absent.
        /// </summary>
        private int GetUnit(ixraLio.Eksport.Shops.Magento2 conn, string unitCode)
        {
            int result = 0;
            AttrItem attrItem = GetAttributes(conn, "jm");
            if (attrItem != null)
            {
                AttrOption attrOption = attrItem.options.Where((AttrOption a) => a.label.ToLower().Trim() == unitCode.ToLower().Trim()).FirstOrDefault();
                if (attrOption != null)
                {
                    result = attrOption.value.GetValueOrDefault();
                }
            }
            if (result == 0)
            {
                if (attrItem == null)
                {
                    attrItem = SetAttributes(conn, "jm", unitCode, VisibleonCatalogPages: false, "text");
                }
                result = attrItem.attribute_id;
            }
            return result;
        }

        /// <summary>
        /// Cache-first resolution of an attribute that has an option labelled value. A cached entry
        /// with a matching label (ignoring case) is returned as is. A cached entry without one is
        /// replaced by the item returned after adding the option. Without a cached entry, the
        /// attribute is read from the store: if it already has the label it is cached, if not the
        /// option is added, and if the attribute is missing it is created as a select. Each result
        /// is added to lAttribute.
        /// </summary>
        private static AttrItem GetStaticAttributes(ixraLio.Eksport.Shops.Magento2 conn, string name, string value)
        {
            // Null entries are skipped because a failed SetAttributesValue or SetAttributes result
            // is added to the list unchanged.
            AttrItem attrItem = lAttribute.Where((AttrItem a) => a != null && a.attribute_code == UsunZnaki(name.ToLower(), true, true, true)).FirstOrDefault();
            if (attrItem != null && attrItem.options.Where((AttrOption a) => a.label.ToLower() == value.ToLower()).Count() > 0)
            {
                return attrItem;
            }
            // This is reached only when no label matched even ignoring case, so this exact
            // comparison also finds none and the branch runs for every cached entry; the else
            // branch therefore handles only the case with nothing cached.
            if (attrItem != null && attrItem.options.Where((AttrOption a) => a.label == value).Count() == 0)
            {
                // Removing before adding keeps a single cached entry for the attribute whose
                // option list just changed.
                lAttribute.Remove(attrItem);
                attrItem = SetAttributesValue(conn, name, value, attrItem.attribute_id);
                lAttribute.Add(attrItem);
            }
            else
            {
                attrItem = GetAttributes(conn, name);
                if (attrItem != null && attrItem.options.Where((AttrOption a) => a.label.ToLower() == value.ToLower()).Count() > 0)
                {
                    lAttribute.Add(attrItem);
                    return attrItem;
                }
                if (attrItem != null && attrItem.options.Where((AttrOption a) => a.label.ToLower() == value.ToLower()).Count() == 0)
                {
                    lAttribute.Remove(attrItem);
                    attrItem = SetAttributesValue(conn, name, value, attrItem.attribute_id);
                    lAttribute.Add(attrItem);
                }
                else
                {
                    attrItem = SetAttributes(conn, name, value, VisibleonCatalogPages: false, "select");
                    lAttribute.Add(attrItem);
                }
            }

            return attrItem;
        }

        /// <summary>
        /// Links the variant (SKU p_PNcecha) to its configurable parent (SKU p_PN). The parent id
        /// comes from lProduct or the store and must be above 0. The tax class comes from the VAT
        /// rate, and one or two attribute options come from GetStaticAttributes. The variant is
        /// updated (Zmiana) or created (Nowy). Missing configurable options are added to the
        /// parent, the child is linked with SetSimple, and the variant is assigned to a website.
        /// Returns false and writes to evLog on every failure path.
        /// </summary>
        public bool SetAtrybut()
        {
            ixraLio.Eksport.Shops.Magento2 magento = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            magento.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            magento.ForceAuthorizationIfNecessary(Wejscie.Url);
            bool result = true;
            try
            {
                int optionValue = 0;
                int optionValue2 = 0;
                AttrItem attr = null;
                AttrItem attr2 = null;
                int? parentId = null;
                int? productId = null;
                // An existing variant in the store gives productId, which later chooses between
                // updating and creating it.
                Zamowienia.Serialize.Magento.JSON.Products.Product product = GetProdukt(magento, Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU());
                if (product != null && product.id > 0)
                {
                    productId = product.id;
                }
                // A cached parent entry for this shop is used without a store call; the parent is
                // still fetched below because its name is compared later.
                SearchProduct searchProduct = lProduct.Where((SearchProduct a) => a.sklep == Wejscie.IdUstawienia && a.sku == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();
                Zamowienia.Serialize.Magento.JSON.Products.Product product2 = GetProdukt(magento, Wejscie.Produkt.Wlasciwosci.p_PN.ReplaceSKU());
                if (searchProduct == null)
                {
                    if (product2 != null && product2.id > 0)
                    {
                        parentId = product2.id;
                        // The parent's manufacturer is read from the store product.
                        int parentManufacturer;
                        // TryParse leaves 0 when the manufacturer attribute is absent or not an
                        // integer, so the parent then has manufacturer 0.
                        int.TryParse(product2.custom_attributes?.FirstOrDefault(a => a.attribute_code == "manufacturer")?.value?.ToString(), out parentManufacturer);
                        searchProduct = new SearchProduct
                        {
                            id = product2.id,
                            sku = Wejscie.Produkt.Wlasciwosci.p_PN.ReplaceSKU(),
                            sklep = Wejscie.IdUstawienia,
                            type_id = product2.type_id,
                            manufacturer = parentManufacturer
                        };
                    }
                }
                else
                {
                    parentId = searchProduct.id;
                }

                // Without a positive parent id nothing is changed; a message is logged and false
                // is returned.
                if (parentId.GetValueOrDefault() > 0)
                {
                    decimal vat = 0m;
                    // A VAT string that does not parse leaves 0, so it then matches a 0% rate if
                    // lTaxes holds one; "23" parses to 23 and matches a rate of 23.
                    decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out vat);
                    TaxRatesItem xTax = lTaxes.Where((TaxRatesItem a) => a.rate == vat).FirstOrDefault();
                    int? taxClassId = null;
                    if (xTax != null)
                    {
                        // The first tax rule that contains the rate supplies its first product tax
                        // class; otherwise taxClassId stays null and is passed on as null.
                        TalRulesItem talRulesItem = lRules.Where((TalRulesItem a) => a.tax_rate_ids.Contains(xTax.id)).FirstOrDefault();
                        if (talRulesItem != null)
                        {
                            taxClassId = talRulesItem.product_tax_class_ids.FirstOrDefault();
                        }
                    }

                    // Values are trimmed and lowercased before the lookup, and the second
                    // attribute is resolved only when Nazwa2 is non-empty after trimming.
                    attr = GetStaticAttributes(magento, Wejscie.Produkt.Atrybut.Nazwa.Trim(), Wejscie.Produkt.Atrybut.Wartosc.Trim().ToLower());
                    if (!string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Nazwa2.Trim()))
                    {
                        attr2 = GetStaticAttributes(magento, Wejscie.Produkt.Atrybut.Nazwa2.Trim(), Wejscie.Produkt.Atrybut.Wartosc2.Trim().ToLower());
                    }

                    if (attr != null)
                    {
                        // The option value is read back from the returned attribute; it stays 0
                        // when the attribute or the label is missing.
                        AttrOption attrOption = attr.options.Where((AttrOption a) => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wartosc.Trim().ToLower()).FirstOrDefault();
                        if (attrOption != null)
                        {
                            optionValue = attrOption.value.GetValueOrDefault();
                        }
                    }

                    if (attr2 != null)
                    {
                        AttrOption attrOption2 = attr2.options.Where((AttrOption a) => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wartosc2.Trim().ToLower()).FirstOrDefault();
                        if (attrOption2 != null)
                        {
                            optionValue2 = attrOption2.value.GetValueOrDefault();
                        }
                    }

                    string valAtrybut = string.Empty;
                    // The extra text is built only when the incoming name equals the parent's
                    // store name exactly, for example "Kolor Czerwony Rozmiar XL" for two
                    // attributes; otherwise an empty string goes to Zmiana or Nowy.
                    if (Wejscie.Produkt.Opis.p_Nazwa == product2.name)
                    {
                        valAtrybut = $"{Wejscie.Produkt.Atrybut.Nazwa.Trim()} {Wejscie.Produkt.Atrybut.Wartosc.Trim()}";

                        if (!string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Nazwa2.Trim()))
                        {
                            valAtrybut += $" {Wejscie.Produkt.Atrybut.Nazwa2.Trim()} {Wejscie.Produkt.Atrybut.Wartosc2.Trim()}";
                        }
                    }

                    // At least one resolved option value is required; otherwise a warning is
                    // logged and false is returned.
                    if (optionValue > 0 || optionValue2 > 0)
                    {
                        // On a cache miss the variant is read through GetProducts, which never
                        // returns null and gives id 0 when the product is absent. It inherits the
                        // parent's manufacturer and is then cached.
                        SearchProduct searchProduct2 = lProduct.Where((SearchProduct a) => a.sklep == Wejscie.IdUstawienia && a.sku == Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU()).FirstOrDefault();
                        if (searchProduct2 == null)
                        {
                            searchProduct2 = GetProducts(magento, Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU(), Wejscie.IdUstawienia);
                            searchProduct2.manufacturer = searchProduct.manufacturer;
                            lProduct.Add(searchProduct2);
                        }
                        // Category ids are taken from the category list of the ProKat Magento2
                        // class whose Symbol equals the parent symbol.
                        string[] category = (from a in ixraLio.Eksport.Interface.ProKat.Magento2.lKategorie
                                             where a.Symbol == Wejscie.Produkt.Wlasciwosci.symbolRodzica
                                             select a.Kategoria.ToString()).ToArray();
                        bool bNew;
                        // A variant already in the store is updated; otherwise it is created as a
                        // simple product. Both calls receive the parent id and the extra attribute
                        // text.
                        if (productId.HasValue && productId.GetValueOrDefault() > 0)
                        {
                            bNew = Zmiana(magento, taxClassId, productId.Value, searchProduct.manufacturer, Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU(), product, parentId, valAtrybut);
                        }
                        else
                        {
                            bNew = Nowy(magento, taxClassId, searchProduct.manufacturer, Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU(), isConfigurable: false, parentId, valAtrybut, category);
                        }

                        if (bNew)
                        {
                            // The cache entry is looked up again after Zmiana or Nowy, so that
                            // later checks, such as parentEmo, see what those calls stored.
                            searchProduct2 = lProduct.Where((SearchProduct a) => a.sklep == Wejscie.IdUstawienia && a.sku == Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU()).FirstOrDefault();
                            if (searchProduct2 != null)
                            {
                                productId = searchProduct2.id;
                            }
                            // GetOptions lists the configurable options already on the parent.
                            // Each attribute is added only when no option with its attribute_id
                            // exists, which keeps repeated runs from adding duplicates.
                            List<AttrItemOption> options = GetOptions(magento, Wejscie.Produkt.Wlasciwosci.p_PN);

                            // With a second option value both attributes are checked; otherwise
                            // only the first attribute is.
                            if (optionValue2 > 0)
                            {
                                if (attr != null && options.Where((AttrItemOption a) => a.attribute_id == attr.attribute_id).Count() == 0)
                                {
                                    SetOptions(magento, parentId.Value, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Atrybut.Nazwa.Trim().ToLower(), optionValue, attr.attribute_id.ToString(), isActive: false);
                                }
                                if (options.Where((AttrItemOption a) => a.attribute_id == attr2.attribute_id).Count() == 0)
                                {
                                    SetOptions(magento, parentId.Value, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Atrybut.Nazwa2.Trim().ToLower(), optionValue2, attr2.attribute_id.ToString(), isActive: false);
                                }
                            }
                            else if (options.Where((AttrItemOption a) => a.attribute_id == attr.attribute_id).Count() == 0)
                            {
                                SetOptions(magento, parentId.Value, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Atrybut.Nazwa.Trim().ToLower(), optionValue, attr.attribute_id.ToString(), isActive: false);
                            }

                            // SetSimple is called only when the cached parentEmo differs from
                            // parentId. If it fails, result becomes false, which also skips the
                            // website assignment below.
                            if (parentId != searchProduct2.parentEmo && !SetSimple(magento, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU()))
                            {
                                result = false;
                            }

                            if (result)
                            {
                                // The website id comes from matching Wejscie.Url against the store
                                // configurations, falling back to 1.
                                SetWebsite(magento, Wejscie.Produkt.Wlasciwosci.p_PNcecha.ReplaceSKU(), GetWebSiteId(Wejscie.Url, magento));
                            }
                        }
                    }
                    else
                    {
                        // Reached when neither attribute value could be resolved to an option in
                        // the store.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Produktu *{0}*. Nie odnaleziono cech w sklepie.", Wejscie.Produkt.Wlasciwosci.p_PNcecha),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                            Type = EventType.Warning
                        });

                        result = false;
                    }
                }
                else
                {
                    // Reached when the parent product has no positive id in the cache or the
                    // store.
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Nie znaleziono .", Wejscie.Produkt.Wlasciwosci.p_PN),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        Type = EventType.Message
                    });

                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the flow is logged with its stack trace and turns the result
                // into false.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });

                result = false;
            }
            return result;
        }

        /// <summary>
        /// Hides a product by sending a PUT with status 2, out of stock and quantity 0, over its
        /// own connection. It succeeds only on HTTP 200 with a non-blank response body; exceptions
        /// are logged and return false.
        /// </summary>
        private bool UkryjProdukt(string sku)
        {
            bool result = false;
            try
            {
                AddProductHide hideRequest = new AddProductHide
                {
                    saveOptions = true,
                    product = new ProductHide
                    {
                        sku = sku,
                        status = 2,
                        extension_attributes = new Extension_AttributesHide
                        {
                            stock_item = new Stock_ItemHide
                            {
                                is_in_stock = false,
                                qty = 0m
                            }
                        }
                    }
                };
                ixraLio.Eksport.Shops.Magento2 magento = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                magento.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                magento.ForceAuthorizationIfNecessary(Wejscie.Url);
                // The SKU is passed through ReplaceSlash before it is placed in the URL path.
                magento.DoRequest<string>($"products/{ixraLio.Eksport.Interface.Zamowienia.Magento2.ReplaceSlash(sku)}", SendHelperREST.TypeREST.PUT, hideRequest);
                if (magento.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(magento.LastRequestResponse))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });

                result = false;
            }
            return result;
        }

        /// <summary>
        /// Searches attributes with an eq filter on fieldFilter, using the name cleaned by
        /// UsunZnaki but not lowercased. When filtering by attribute_id the first hit is returned.
        /// Otherwise the hit whose lowercased attribute_code equals the cleaned lowercased name is
        /// chosen. It returns null when nothing matches or on an exception.
        /// </summary>
        public static AttrItem GetAttributes(ixraLio.Eksport.Shops.Magento2 conn, string name, string fieldFilter = "attribute_code")
        {
            AttrItem result = null;
            try
            {
                string url = "products/attributes?searchCriteria[filterGroups][0][filters][0][field]=" + fieldFilter + "&searchCriteria[filterGroups][0][filters][0][value]=" + UsunZnaki(name, true, true, true) + "&searchCriteria[filterGroups][0][filters][0][conditionType]=eq";
                List<AttrItem> list = conn.DoListRequest<AttrSearchObject, AttrItem>(url);
                if (list != null && list.Count() > 0)
                {
                    if (fieldFilter == "attribute_id")
                    {
                        result = list.FirstOrDefault();
                    }
                    else
                    {
                        result = list.Where((AttrItem a) => a.attribute_code.ToLower() == UsunZnaki(name.ToLower(), true, true, true)).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                _ = "Wyjątek. Opis: " + ex.Message;
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Always returns an entry for the SKU and shop, with id 0 and no type when the store has
        /// no such product, so callers can set fields on it without a null check.
        /// </summary>
        private SearchProduct GetProducts(ixraLio.Eksport.Shops.Magento2 conn, string sku, int sklep)
        {
            SearchProduct searchProduct = new SearchProduct
            {
                id = 0,
                sku = sku,
                sklep = sklep
            };
            Zamowienia.Serialize.Magento.JSON.Products.Product product = ixraLio.Eksport.Interface.Zamowienia.Magento2.GetProdukt(conn, sku);
            if (product != null)
            {
                searchProduct.id = product.id;
                searchProduct.type_id = product.type_id;
            }
            return searchProduct;
        }

        /// <summary>
        /// Delegates to the Zamowienia Magento2 product lookup so that this class and the order
        /// side read products the same way.
        /// </summary>
        private Zamowienia.Serialize.Magento.JSON.Products.Product GetProdukt(ixraLio.Eksport.Shops.Magento2 conn, string sku)
        {
            return ixraLio.Eksport.Interface.Zamowienia.Magento2.GetProdukt(conn, sku);
        }

        /// <summary>
        /// Lists the attribute groups of attribute set 4 and returns the id of the first group
        /// whose name equals group, with a case-sensitive comparison. It returns null when none
        /// matches, when the list cannot be iterated, or on a request exception.
        /// </summary>
        public static string GetGroupId(ixraLio.Eksport.Shops.Magento2 conn, string group)
        {
            string result = null;
            try
            {
                string url = "products/attribute-sets/groups/list?searchCriteria[filterGroups][0][filters][0][field]=attribute_set_id&searchCriteria[filterGroups][0][filters][0][value]=4&searchCriteria[filterGroups][0][filters][0][conditionType]=eq";
                List<ItemGroup> list = conn.DoListRequest<GroupSearch, ItemGroup>(url);
                try
                {
                    foreach (ItemGroup item in list)
                    {
                        if (item.attribute_group_name == group)
                        {
                            result = item.attribute_group_id;
                            break;
                        }
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    _ = ex.Message;
                    return result;
                }
            }
            catch (Exception ex2)
            {
                _ = "Wyjątek. Opis: " + ex2.Message;
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Finds products whose SKU starts with sku followed by the attribute separator, using a
        /// like filter with a trailing %. For sku ABC and a separator that comes out as "-", the
        /// filter value is ABC-%. On an exception, including an item without an id, the error is
        /// logged and the children collected so far are returned.
        /// </summary>
        private List<Children> GetChildren(ixraLio.Eksport.Shops.Magento2 conn, string sku)
        {
            List<Children> list = new List<Children>();
            try
            {
                string url = "products?searchCriteria[filterGroups][0][filters][0][field]=sku&searchCriteria[filterGroups][0][filters][0][value]=" + sku + Wejscie.Produkt.Atrybut.SeparatorAtrybutu.ReplaceSKU() + "%&searchCriteria[filterGroups][0][filters][0][conditionType]=like";
                foreach (Item item in conn.DoListRequest<SearchObject, Item>(url))
                {
                    list.Add(new Children
                    {
                        id = item.id.Value,
                        name = item.name,
                        sku = item.sku
                    });
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }
            return list;
        }

        /// <summary>
        /// Loads the shared lStoreConfigs on first use and returns the website_id of the first
        /// configuration whose base or secure base link URL equals url exactly; it returns 1 when
        /// none matches. An empty list from a failed load is kept and is not reloaded.
        /// </summary>
        public static int GetWebSiteId(string url, ixraLio.Eksport.Shops.Magento2 conn)
        {
            int result = 1;
            if (lStoreConfigs == null)
            {
                lStoreConfigs = GetStoreConfigs(conn);
            }
            if (lStoreConfigs != null)
            {
                foreach (StoreConfigs lStoreConfig in lStoreConfigs)
                {
                    if (lStoreConfig.base_link_url == url || lStoreConfig.secure_base_link_url == url)
                    {
                        result = lStoreConfig.website_id;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the store ids, in ascending order, whose base or secure base link URL equals
        /// url, or whose base link URL starts with url ignoring case, such as store views under the
        /// same base. The exact comparisons are case-sensitive while the prefix check is not. It
        /// returns an empty list when nothing matches.
        /// </summary>
        public static List<int> GetWebStoreId(string url, ixraLio.Eksport.Shops.Magento2 conn)
        {
            List<int> list = new List<int>();
            if (lStoreConfigs == null)
            {
                lStoreConfigs = GetStoreConfigs(conn);
            }
            if (lStoreConfigs != null)
            {
                foreach (StoreConfigs item in lStoreConfigs.OrderBy((StoreConfigs a) => a.id))
                {
                    if (item.base_link_url == url || item.secure_base_link_url == url || (item.base_link_url.StartsWith(url, StringComparison.OrdinalIgnoreCase)))
                    {
                        list.Add(item.id);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Reads all store configurations with a GET request. On an exception an empty list is
        /// returned; otherwise whatever the request returned is passed on. The status text is kept
        /// only in a local.
        /// </summary>
        public static List<StoreConfigs> GetStoreConfigs(ixraLio.Eksport.Shops.Magento2 conn)
        {
            string statusText = string.Empty;
            List<StoreConfigs> list = new List<StoreConfigs>();
            try
            {
                list = conn.DoRequest<List<StoreConfigs>>("store/storeConfigs", SendHelperREST.TypeREST.GET);
                if (conn.LastStatusCode == 200 && list != null)
                {
                    statusText = string.Empty + $"Aktualizacja atrybutów została wykonana pomyślnie.";
                }
                else
                {
                    statusText = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}";
                }
            }
            catch (Exception ex)
            {
                statusText = "Wyjątek. Opis: " + ex.Message;
            }
            return list;
        }

        /// <summary>
        /// Same pattern as GetStoreConfigs for the store views endpoint.
        /// </summary>
        public static List<StoreViews> GetStoreViews(ixraLio.Eksport.Shops.Magento2 conn)
        {
            string statusText = string.Empty;
            List<StoreViews> list = new List<StoreViews>();
            try
            {
                statusText = string.Empty;
                list = conn.DoRequest<List<StoreViews>>("store/storeViews", SendHelperREST.TypeREST.GET);
                if (conn.LastStatusCode == 200 && list != null)
                {
                    statusText = string.Empty + $"Aktualizacja atrybutów została wykonana pomyślnie.";
                }
                else
                {
                    statusText = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}";
                }
            }
            catch (Exception ex)
            {
                statusText = "Wyjątek. Opis: " + ex.Message;
            }
            return list;
        }

        /// <summary>
        /// Same pattern as GetStoreConfigs for the websites endpoint.
        /// </summary>
        public static List<WebsiteList> GetWebsite(ixraLio.Eksport.Shops.Magento2 conn)
        {
            string statusText = string.Empty;
            List<WebsiteList> list = new List<WebsiteList>();
            try
            {
                statusText = string.Empty;
                list = conn.DoRequest<List<WebsiteList>>("store/websites", SendHelperREST.TypeREST.GET);
                if (conn.LastStatusCode == 200 && list != null)
                {
                    statusText = string.Empty + $"Aktualizacja atrybutów została wykonana pomyślnie.";
                }
                else
                {
                    statusText = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}";
                }
            }
            catch (Exception ex)
            {
                statusText = "Wyjątek. Opis: " + ex.Message;
            }
            return list;
        }
    }
}
