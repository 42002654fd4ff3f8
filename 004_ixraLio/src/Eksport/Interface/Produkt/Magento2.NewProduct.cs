/*
 * Builds new product records from the shared input Wejscie and sends them to the Magento 2 REST
 * API over a Shops.Magento2 connection. Nowy assembles custom attributes (variant options,
 * categories, descriptions, image paths, promo price) and stock settings, POSTs the product, and
 * on success updates the lProduct cache and appends a ProduktOutPut to Wyjscie.Produkty.
 * EnsureUomOptionOnProduct reads a product's custom options and either creates one by title or
 * merges definition values into it by SKU, and UsunObrazki deletes every media entry of a product.
 * Each request is judged by reading conn.LastStatusCode right after it, and failures go to the
 * shared evLog list.
 */
#region

using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Zamowienia;

#endregion

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Magento2 : IProdukt
    {
        /// <summary>
        /// Returns true only when the POST answers 200 with a parsed body. A non-null rodzic marks
        /// a child of that parent: it gets visibility Nothing, configurable links to rodzic and
        /// p_PNcecha as its output symbol, while a null rodzic gives a catalog-and-search product
        /// keyed by p_PN. isConfigurable picks type "configurable" over "simple" and selects the
        /// parent variant branches below.
        /// </summary>
        private bool Nowy(Shops.Magento2 conn, int? tax_id, int? producer, string sku , bool isConfigurable, int? rodzic = null , string addname = null, string[] kategorie = null)
        {
            var isSuccess = false;
            var sResponseStatus = string.Empty;
            // ivalue and ivalue2 hold the option ids picked for the two variant attributes and
            // stay 0 when no option label matches.
            var ivalue = 0;
            var ivalue2 = 0;
            // These become max_sale_qty and min_qty of the stock item.
            int iOrderMax = 10000;
            int iOrderMin = 1;

            {
                // The first list becomes custom_attributes. The second is filled only for a child
                // product (rodzic > 0) and is sent as configurable_product_options.
                var eCustom_attributesCode = new List<Custom_attributesCode>();
                var eConfigurable_product_options = new List<Configurable_product_options>();

                #region opcje dla parent w configurable

                AttrItem pStaticAttr = null;
                AttrItem pStaticAttr2 = null;

                // Three cases: a configurable parent with both Wariant names set, a configurable
                // parent with only Wariant set, and a child with rodzic > 0 that uses the
                // Nazwa/Wartosc pairs. A simple product without a positive rodzic gets no variant
                // attributes.
                if (isConfigurable && !string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Wariant.Name) && !string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Wariant2.Name))
                {
                    pStaticAttr = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Wariant.Name.Trim(), Wejscie.Produkt.Atrybut.Wariant.Value);

                    if (!string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Wariant2.Name))
                    {
                        pStaticAttr2 = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Wariant2.Name.Trim(),Wejscie.Produkt.Atrybut.Wariant2.Value);
                    }

                    if (pStaticAttr != null)
                    {
                        // Labels are compared case-insensitively and the first match wins; a match
                        // whose value is null still yields 0.
                        var lValue = pStaticAttr.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wariant.Value.Trim().ToLower()).FirstOrDefault();
                        if (lValue != null) ivalue = lValue.value.GetValueOrDefault();
                    }

                    if (pStaticAttr2 != null)
                    {
                        var lValue = pStaticAttr2.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wariant2.Value.ToLower()).FirstOrDefault();
                        if (lValue != null) ivalue2 = lValue.value.GetValueOrDefault();
                    }

                    
                        // The parent always gets both variant attribute codes, even when
                        // GetStaticAttributes returned null or no label matched, in which case the
                        // value sent is "0". Codes are the lower-cased names passed through
                        // UsunZnaki.
                        eCustom_attributesCode.Add(new Custom_attributesCode()
                        {
                            attribute_code = "required_options",
                            value = "1"
                        });

                        eCustom_attributesCode.Add(new Custom_attributesCode()
                        {
                            attribute_code = "has_options",
                            value = "1"
                        });

                        eCustom_attributesCode.Add(new Custom_attributesCode()
                        {
                            attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Wariant.Name.ToLower(),true,true,true),
                            value = ivalue.ToString()
                        });

                        eCustom_attributesCode.Add(new Custom_attributesCode()
                        {
                            attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Wariant2.Name.ToLower(),true,true,true),
                            value = ivalue2.ToString()
                        });
                    
                }
                else
                {
                    // Same as the two-variant case, but only one variant attribute is written.
                    // Here the name is not trimmed before the lookup.
                    if (isConfigurable && !string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Wariant.Name))
                    {
                        pStaticAttr = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Wariant.Name, Wejscie.Produkt.Atrybut.Wariant.Value);

                        if (pStaticAttr != null)
                        {
                            var lValue = pStaticAttr.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wariant.Value.Trim().ToLower()).FirstOrDefault();
                            if (lValue != null) ivalue = lValue.value.GetValueOrDefault();

                        }

                        
                            eCustom_attributesCode.Add(new Custom_attributesCode()
                            {
                                attribute_code = "required_options",
                                value = "1"
                            });

                            eCustom_attributesCode.Add(new Custom_attributesCode()
                            {
                                attribute_code = "has_options",
                                value = "1"
                            });

                            eCustom_attributesCode.Add(new Custom_attributesCode()
                            {
                                attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Wariant.Name.ToLower(),true,true,true),
                                value = ivalue.ToString()
                            });
                        
                    }
                    else
                    {
                        // Child product: each attribute is written only when its value label
                        // matches an existing option, so an unknown value leaves the child without
                        // that attribute and without the link to the parent.
                        if (rodzic != null && rodzic > 0)
                        {

                            // Nazwa and Wartosc are trimmed without a null check, so both must be
                            // non-null when rodzic is positive. A null or blank Nazwa2 skips the
                            // second attribute.
                            pStaticAttr = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Nazwa.Trim(), Wejscie.Produkt.Atrybut.Wartosc.Trim());

                            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Atrybut.Nazwa2))
                            {
                                pStaticAttr2 = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Nazwa2.Trim(), Wejscie.Produkt.Atrybut.Wartosc2.Trim());
                            }

                            if (pStaticAttr != null)
                            {

                                var pste = pStaticAttr.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wartosc.Trim().ToLower()).FirstOrDefault();

                                if (pste != null)
                                {
                                    ivalue = pste.value.GetValueOrDefault();


                                    // Unlike the parent branches, the option id is sent as an int,
                                    // not as a string.
                                    eCustom_attributesCode.Add(new Custom_attributesCode()
                                    {
                                        attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Nazwa.ToLower(),true,true,true),
                                        value = ivalue
                                    });

                                    // Links the child to parent rodzic on this attribute. The
                                    // attribute id fills both id and attribute_id (as text), and
                                    // position is 0 for the first attribute and 1 for the second.
                                    eConfigurable_product_options.Add(new Configurable_product_options()
                                    {
                                        product_id = rodzic,
                                        id = pStaticAttr.attribute_id,
                                        attribute_id = pStaticAttr.attribute_id.ToString(),
                                        is_use_default = true,
                                        label = Wejscie.Produkt.Atrybut.Nazwa.Trim(),
                                        position = 0,
                                        values = new Value()
                                        {
                                            value_index = ivalue
                                        }
                                    });


                                }

                            }
                            // pStaticAttr2 is set only when Nazwa2 is non-blank, so this block
                            // runs only for a two-attribute child.
                            if (pStaticAttr2 != null)
                            {

                                var pste = pStaticAttr2.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wartosc2.Trim().ToLower()).FirstOrDefault();

                                if (pste != null)
                                {
                                    ivalue2 = pste.value.GetValueOrDefault();

                                // The second attribute and its configurable option are added only
                                // when the label matches an existing option.
                                eCustom_attributesCode.Add(new Custom_attributesCode()
                                {
                                    attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Nazwa2.ToLower(),true,true,true),
                                    value = ivalue2
                                });

                                eConfigurable_product_options.Add(new Configurable_product_options()
                                {
                                    product_id = rodzic,
                                    id = pStaticAttr2.attribute_id,
                                    attribute_id = pStaticAttr2.attribute_id.ToString(),
                                    is_use_default = true,
                                    label = Wejscie.Produkt.Atrybut.Nazwa2.Trim(),
                                    position = 1,
                                    values = new Value()
                                    {
                                        value_index = ivalue2
                                    }
                                });
                                }
                            }


                        }
                    }
                }


                #endregion


                // An explicit kategorie array takes precedence. Otherwise KategoriaId is sent as a
                // one-element array unless it is empty or "0".
                if (kategorie != null)
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "category_ids", value = kategorie });
                }
                else if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.KategoriaId) && Wejscie.Produkt.Wlasciwosci.KategoriaId != "0")
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "category_ids", value = new string[] { Wejscie.Produkt.Wlasciwosci.KategoriaId } });
                }

                // A null producer, or one at or below 1, sends no manufacturer, because a lifted
                // comparison with null is false.
                if (producer > 1)
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "manufacturer", value = producer.ToString() });
                }

                //tworzenie obiektu nowego produktu

                if (!string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Opis))
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "description", value = Wejscie.Produkt.Opis.p_Opis });
                }

                // Each optional text field below is sent only when present, so a blank input
                // leaves no attribute rather than clearing one.
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Skrot))
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "short_description", value = Wejscie.Produkt.Opis.p_Skrot });
                }

                // A null, zero or negative tax_id sends no tax class.
                if (tax_id > 0)
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "tax_class_id", value = tax_id.ToString() });
                }

                if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "EAN", value = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy.ToString() });
                }

                if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.p_JM))
                {
                    eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "jm", value = Wejscie.Produkt.Opis.p_JM });
                }

                // A null or empty DefaultImageName, or a cleaned name shorter than two characters,
                // sends no image. For example, "abc123" gives "/a/b/abc123.jpg".
                if(!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.DefaultImageName))
                {
                    // The same computed path is sent for all four image roles, so a single image
                    // fills image, small_image, thumbnail and swatch_image.
                    string img = UsunZnaki(Wejscie.Produkt.Wlasciwosci.DefaultImageName, true, true, false);
                    if (img != null && img.Length >= 2)
                    {
                    string lcPath = $"/{img.Substring(0, 1)}/{img.Substring(1, 1)}/{img}.jpg";

                    eCustom_attributesCode.Add(new Custom_attributesCode()
                    {
                        attribute_code = "image",
                        value = lcPath
                    });

                    eCustom_attributesCode.Add(new Custom_attributesCode()
                    {
                        attribute_code = "small_image",
                        value = lcPath
                    });

                    eCustom_attributesCode.Add(new Custom_attributesCode()
                    {
                        attribute_code = "thumbnail",
                        value = lcPath
                    });

                    eCustom_attributesCode.Add(new Custom_attributesCode()
                    {
                        attribute_code = "swatch_image",
                        value = lcPath
                    });
                    }
                }

                // When bezPromocji is set, no special-price fields are sent. Otherwise a promotion
                // is written only when it is flagged and the net price is above the promo price.
                // For example, 100 and 80 sends special_price 80 from today at 00:00:01 local time
                // until p_DataPromocji.
                if (!Wejscie.Opcje.bezPromocji)
                {
                    if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja && Wejscie.Produkt.Cena.Netto.p_Cena > Wejscie.Produkt.Cena.Netto.p_CenaPromo)
                    {
                        eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "special_price", value = Wejscie.Produkt.Cena.Netto.p_CenaPromo });
                        eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "special_from_date", value = DateTime.Now.ToString("yyyy-MM-dd 00:00:01") });
                        eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "special_to_date", value = Wejscie.Produkt.Wlasciwosci.p_DataPromocji });
                    }
                    else
                    {
                        // Without a valid promotion, special_price and special_to_date are sent as
                        // null, and special_from_date is left out.
                        eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "special_price", value = null });
                        eCustom_attributesCode.Add(new Custom_attributesCode() { attribute_code = "special_to_date", value = null });
                    }
                }

                // AppendProductFields receives the list before it is copied into the payload, so
                // anything it adds is sent with the product.
                AppendProductFields(eCustom_attributesCode);

                // Attribute set 4 is used unless the cache holds a "set_map" attribute entry whose
                // SKU equals the product group id as text. For example, p_GrupaId 12 looks up SKU
                // "12", and that entry's Id is used when it is set.
                int globSet_id = 4;

                if (CacheObject != null && Wejscie.Produkt.Opis.p_GrupaId > 0)
                {
                    var pSetId = CacheObject.FirstOrDefault(a => a.Typ == TypDictionary.Attribute && a.AdditionalInformation == "set_map" && a.SKU == Wejscie.Produkt.Opis.p_GrupaId.ToString());

                    if(pSetId != null)
                    {
                        if(pSetId.Id != null)
                        globSet_id = (int)pSetId.Id.Value;
                    }
                }


                // The name gets addname appended after a space, for example "Shirt" and "Red" give
                // "Shirt Red". Status is Enabled only when p_Widok is true. The stock item is
                // managed with decimal quantities, a minimum sale of 0.01 and a maximum of 10000.
                // An empty options list is sent as null rather than an empty array.
                var aNewProduct = new AddProduct()
                {
                    saveOptions = true,
                    product = new Product()
                    {
                        attribute_set_id = globSet_id,
                        name = (!string.IsNullOrEmpty(addname) ? $"{Wejscie.Produkt.Opis.p_Nazwa} {addname}" : Wejscie.Produkt.Opis.p_Nazwa),
                        sku = sku, 
                        visibility = rodzic == null ? (int?)Magento2.VisibleEnum.CatalogSearch : (int?)Magento2.VisibleEnum.Nothing , 
                        price = Wejscie.Produkt.Cena.Netto.p_Cena, 
                        status = Wejscie.Produkt.Stan.p_Widok == true ? (int?)StatusEnum.Enabled : (int?)StatusEnum.Disabled, 
                        weight = Wejscie.Produkt.Wlasciwosci.p_Waga, 
                        updated_at = null,
                        created_at = null,
                        type_id = isConfigurable  ? "configurable" : "simple", 
                        custom_attributes = eCustom_attributesCode.ToArray(),
                        extension_attributes = new Extension_Attributes()
                        {
                            configurable_product_options = eConfigurable_product_options.Count() > 0 ? eConfigurable_product_options.ToArray() : null,
                            stock_item = new Stock_Item()
                            {
                                backorders = 0,
                                enable_qty_increments = false, 
                                use_config_min_qty = true,
                                use_config_max_sale_qty = true,
                                use_config_enable_qty_inc = true,
                                use_config_min_sale_qty = 0, 
                                use_config_notify_stock_qty = Wejscie.Produkt.Stan.UseDefaultNotifyQty.GetValueOrDefault(true), 
                                use_config_backorders = true, 
                                use_config_manage_stock = false,
                                use_config_qty_increments = true,
                                manage_stock = true, 
                                is_qty_decimal = true,
                                is_in_stock = Wejscie.Produkt.Stan.p_Dostepny, 
                                is_decimal_divided = true,
                                qty = Wejscie.Produkt.Stan.Ilosc,
                                max_sale_qty = iOrderMax, 
                                min_sale_qty = 0.01m, 
                                min_qty = iOrderMin,
                            },
                        }
                    }
                };

                // The response status is not returned by DoRequest, so success is read from
                // conn.LastStatusCode right after this call.
                var xProduct = conn.DoRequest<ResponseProduct>("products", SendHelperREST.TypeREST.POST, aNewProduct);

                if ( conn.LastStatusCode == 200 && xProduct != null )
                {

                    isSuccess = true;

                    // lProduct is keyed by shop id and the SKU returned by the API. The entry is
                    // inserted or refreshed so later lookups in the same run find the new id, type
                    // and update time.
                    var Find = lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == xProduct.sku).FirstOrDefault();

                    if (Find == null)
                    {
                        lProduct.Add(new SearchProduct()
                        {
                            id = xProduct.id,
                            sklep = Wejscie.IdUstawienia,
                            sku = xProduct.sku,
                            type_id = xProduct.type_id,
                            update_at = xProduct.updated_at,
                            category = Wejscie.Produkt.Wlasciwosci.KategoriaId,
                            manufacturer = producer.GetValueOrDefault()
                        });
                    }
                    else //exists
                    {
                        Find.id = xProduct.id;
                        Find.update_at = xProduct.updated_at;
                        Find.type_id = xProduct.type_id;
                        Find.manufacturer = producer.GetValueOrDefault();
                        Find.category = Wejscie.Produkt.Wlasciwosci.KategoriaId;
                    }

                    var NewProduct = new ProduktOutPut();

                    NewProduct.Paczka = Wejscie.Opcje.PaczkaSK;
                    NewProduct.Sklep = Wejscie.IdUstawienia;
                    // For a child, IdSklepu holds the parent id and IdAtrybutu the new child id.
                    // For a standalone product, IdSklepu is the new id and IdAtrybutu is 0.
                    NewProduct.IdSklepu = rodzic != null ? rodzic.Value : xProduct.id;
                    NewProduct.Symbol = rodzic != null ? Wejscie.Produkt.Wlasciwosci.p_PNcecha : Wejscie.Produkt.Wlasciwosci.p_PN; //wersja z nowym sku parent - jeśli name jest zmieniony to tu zmien
                    NewProduct.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    NewProduct.DBName = Wejscie.DBName;
                    NewProduct.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    NewProduct.Data = DateTime.Now;
                    NewProduct.Status = true;
                    NewProduct.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                    NewProduct.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    NewProduct.IdAtrybutu = rodzic != null ? xProduct.id : 0;
                    NewProduct.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    NewProduct.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                    Wyjscie.Produkty.Add(NewProduct);


                }
                else
                {
                    // The log message includes the status code and the raw response body, plus the
                    // API error message when the connection parsed one. The SKU label follows the
                    // same child-or-standalone rule as the output symbol.
                    if(conn.LastErrorOccurred != null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastErrorOccurred.message} , Raw:{conn.LastResponseBody}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = rodzic != null ? Wejscie.Produkt.Wlasciwosci.p_PNcecha : Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Error
                        });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = rodzic != null ? Wejscie.Produkt.Wlasciwosci.p_PNcecha : Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Error
                        });
                    }

                    isSuccess = false;


                }


                return isSuccess;

            }

        }//Nowy

        #region Nowy UOM 2.0
        /// <summary>
        /// Makes sure the product has a custom option titled def.Title, compared
        /// case-insensitively. A missing option is created with all values from def. An existing
        /// option is rewritten with values merged by SKU. With removeNotInDef, existing values
        /// whose SKU is absent from def are dropped. All exceptions are logged as Fatal and
        /// swallowed, so callers get no signal of failure.
        /// </summary>
        private void EnsureUomOptionOnProduct(
         string sku,
         UomOptionDef def,
         ixraLio.Eksport.Shops.Magento2 conn,
         bool removeNotInDef = false)
        {
            try
            {
                // The SKU goes through ReplaceSlash only where it is placed in a URL path. Request
                // bodies carry the raw sku.
                var skuEnc = Zamowienia.Magento2.ReplaceSlash(sku);

                // 1) Pobierz aktualne opcje produktu
                var respList = conn.DoRequest<List<MagentoCustomOption>>(
                    "products/" + skuEnc + "/options",
                    SendHelperREST.TypeREST.GET, null
                );

                // Any non-200 answer ends the method with no change. A 200 with a null list is
                // treated as "option not found" and leads to a POST.
                if (conn.LastStatusCode != 200)
                    return; // opcji nie ma lub endpoint niedostępny

                // szukaj opcji po tytule
                var found = respList != null
                    ? respList.FirstOrDefault(o => string.Equals(o.title, def.Title, StringComparison.OrdinalIgnoreCase))
                    : null;

                // 2) Jeśli nie istnieje — utwórz od razu komplet wartości (POST)
                if (found == null)
                {
                    // On creation every def value is sent, including those with a blank SKU, and
                    // no option_type_id is given. The POST response and status are not checked.
                    var newOption = new
                    {
                        sku = sku,
                        title = def.Title,
                        type = def.Type,
                        sort_order = def.SortOrder,
                        is_require = def.IsRequire,
                        values = def.Values.Select(v => new
                        {
                            title = v.Title,
                            price = v.Price,
                            price_type = v.PriceType,
                            sku = v.Sku,
                            sort_order = v.SortOrder
                        }).ToList()
                    };

                    conn.DoRequest<object>(
                        "products/options",
                        SendHelperREST.TypeREST.POST,
                        new { option = newOption }
                    );

                    return;
                }

                // 3) Opcja istnieje — najpierw pobierz KOMPLET danych (wartości z id)
                var full = conn.DoRequest<MagentoCustomOption>(
                    $"products/{skuEnc}/options/{found.option_id}",
                    SendHelperREST.TypeREST.GET, null
                );

                if (conn.LastStatusCode != 200 || full == null)
                    return;

                // 4) Zbuduj wartości finalne: najpierw update/keep istniejące po SKU (z option_type_id), potem add nowe
                var defBySku = def.Values
                    .Where(v => !string.IsNullOrWhiteSpace(v.Sku))
                    .GroupBy(v => v.Sku, StringComparer.OrdinalIgnoreCase)
                    .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

                var finalValues = new List<object>();
                // seenSku records every non-blank SKU already on the option, including values
                // dropped by removeNotInDef. Step 5 uses it to avoid re-adding them.
                var seenSku = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                if (full.values != null)
                {
                    foreach (var ev in full.values)
                    {
                        var sku2 = ev.sku ?? string.Empty;
                        if (!string.IsNullOrWhiteSpace(sku2))
                            seenSku.Add(sku2);

                        // jeśli chcesz wyciąć wartości spoza definicji — ignoruj te, których nie ma w def
                        if (removeNotInDef && !string.IsNullOrWhiteSpace(sku2) && !defBySku.ContainsKey(sku2))
                            continue;

                        // jeśli ten sam SKU występuje w def — podmień parametry, ale ZACHOWAJ option_type_id
                        UomOptionValueDef d;
                        // Example: existing values BOX (id 7) and OLD (id 8), with def holding BOX
                        // at a new price and PAL. BOX keeps id 7 but takes def's fields, OLD stays
                        // as it is (or is dropped with removeNotInDef), and PAL is added in step 5
                        // without an id.
                        if (!string.IsNullOrWhiteSpace(sku2) && defBySku.TryGetValue(sku2, out d))
                        {
                            finalValues.Add(new
                            {
                                option_type_id = ev.option_type_id, // << istotne: istniejące
                                title = d.Title,
                                price = d.Price,
                                price_type = d.PriceType,
                                sku = d.Sku,
                                sort_order = d.SortOrder
                            });
                        }
                        else
                        {
                            // brak w def albo bez SKU – zostaw jak jest
                            finalValues.Add(new
                            {
                                option_type_id = ev.option_type_id,
                                title = ev.title,
                                price = ev.price,
                                price_type = ev.price_type,
                                sku = ev.sku,
                                sort_order = ev.sort_order
                            });
                        }
                    }
                }

                // 5) Dodaj brakujące (bez option_type_id)
                foreach (var v in def.Values)
                {
                    // Only def values with a non-blank SKU not already on the option are added.
                    // Unlike the create path, def values without a SKU are never sent here.
                    if (!string.IsNullOrWhiteSpace(v.Sku) && !seenSku.Contains(v.Sku))
                    {
                        finalValues.Add(new
                        {
                            title = v.Title,
                            price = v.Price,
                            price_type = v.PriceType,
                            sku = v.Sku,
                            sort_order = v.SortOrder
                        });
                    }
                }

                // 6) PUT z kompletem wartości
                var updated = new
                {
                    option_id = full.option_id,
                    sku = sku,
                    title = def.Title,
                    type = def.Type,
                    sort_order = def.SortOrder,
                    is_require = def.IsRequire,
                    values = finalValues
                };

                // The PUT carries the complete value list, so any existing value left out of
                // finalValues is not part of the option sent back. The response is not checked.
                conn.DoRequest<object>(
                    $"products/options/{full.option_id}",
                    SendHelperREST.TypeREST.PUT,
                    new { option = updated }
                );
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"UOM2Options/EnsureUomOptionOnProduct({sku}) -> {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Fatal
                });
            }
        }
        #endregion
        /// <summary>
        /// Removes every media entry of the product identified by SKU: it GETs the media list and
        /// then DELETEs each entry by its id. The delete statuses do not stop the loop.
        /// </summary>
        private void UsunObrazki(string SKU, ixraLio.Eksport.Shops.Magento2 conn)
        {
            try
            {
                var sResponse = string.Empty;

                //pobranie obrazkow po sku
                var oImages = conn.DoRequest<List<ixraLio.Eksport.Interface.Obrazki.HTTP.Magento2.Image>>($"products/{Zamowienia.Magento2.ReplaceSlash(SKU)}/media", SendHelperREST.TypeREST.GET, (object)null);

                // A 200 answer with a null list makes the foreach throw, which the catch below
                // logs.
                if (conn.LastStatusCode == 200)
                {
                    foreach (var item in oImages)
                    {
                        var rDel = conn.DoRequest<string>($"products/{Zamowienia.Magento2.ReplaceSlash(SKU)}/media/{item.id}", SendHelperREST.TypeREST.DELETE, (object)null);
                        var st = conn.LastStatusCode;
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are logged as Fatal with the exception message only and are not rethrown,
                // so entries deleted before the failure stay deleted.
                evLog.Add(new EventLogHelper() { ErrMsg = ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Fatal });
            }



        }//usunobrazki
    }//class
}//namespace
