/*
 * Pushes product data from the export input (Wejscie) to a Magento 2 shop over its REST API,
 * sending each request through the Shops.Magento2 connection. SetPrices first creates any customer
 * group that its group prices name but the shop lacks, then sends all the prices in a single
 * tier-price PUT. Zmiana updates one existing product by SKU. It picks a configurable or a simple
 * payload from the cached lProduct entry for the current shop, fills custom attributes as the
 * CzyAktualizowac switches allow, and PUTs the payload. A successful reply refreshes the shared
 * lProduct cache and appends a record to Wyjscie.Produkty, while a failure is written to evLog.
 */
using System;
using System.Linq;
using System.Web;
using System.Collections.Generic;


namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Magento2 : IProdukt
    {
        /// <summary>
        /// Creates in the shop each customer group that is named in prices but not listed by the
        /// shop. Names are compared with plain string equality against each group's code, so "VIP"
        /// and "vip" count as two different groups.
        /// </summary>
        List<CustomerGroup.Item> SetCustomersGroup(List<GroupPrice> prices, Shops.Magento2 conn)
        {
            
            List<CustomerGroup.Item> lGrupy = new List<CustomerGroup.Item>();
            
            // Only page 1 of the group search is requested, so a group the shop lists outside that
            // page is treated as missing and a create request is sent for it.
            List<CustomerGroup.Item> lCustomer = conn.DoListRequest<CustomerGroup.SearchGroup, CustomerGroup.Item>("customerGroups/search?searchCriteria[currentPage]=1", SendHelperREST.TypeREST.GET);
            // Left join of the distinct price names against existing codes. Keeping rows where t
            // is null leaves one row per name with no matching group. For example, prices named A,
            // A and B with an existing group A yield only B; duplicate names collapse because the
            // prices are grouped first.
            var group = (from a in prices.GroupBy(p => p.Name).ToList()
                         join t in lCustomer on a.Key equals t.code into s
                         from t in s.DefaultIfEmpty()
                         where t == null
                         select new { name = a.Key, t }).ToList();
            foreach (var g in group.Select(a=>a.name).ToList())
            {
                // Every group created here gets tax class id 3 with the name Retail Customer, and
                // extension_attributes is left null.
                CustomerGroup.Add.AddGroup msg = new CustomerGroup.Add.AddGroup()
                {
                    group = new CustomerGroup.Add.Group
                    {
                        code = g,
                        tax_class_id = 3,
                        extension_attributes = null,
                        tax_class_name= "Retail Customer"
                    }
                };
                // Each missing name gets its own POST to customerGroups, one request per loop
                // pass.
                conn.DoRequest<CustomerGroup.Item>("customerGroups", SendHelperREST.TypeREST.POST, msg);
            }
            return lGrupy;
        }


        /// <summary>
        /// Sends every entry of prices as a tier price in one PUT to products/tier-prices.
        /// SetCustomersGroup runs first because each tier price names its customer group, and that
        /// group has to exist in the shop before the price can refer to it.
        /// </summary>
        bool SetPrices(int website,  List<GroupPrice> prices, Shops.Magento2 conn)
        {
            bool success = true;

            SetCustomersGroup(prices, conn);
            TierPrices.Prices MessagePrice = new TierPrices.Prices();
            // The array is sized to prices.Count, and pricesCount fills it in input order with one
            // slot per price, so every slot is set by the end of the loop.
            MessagePrice.prices = new TierPrices.Price[prices.Count];
            int pricesCount = 0;
            foreach (var price in prices)
            {
                // A negative Discount is sent as a discount tier with its absolute value, so
                // Discount -15 becomes price 15 of type discount. A zero or positive Discount
                // sends a fixed tier at the Net price instead.
                if (price.Discount < 0)
                {
                    decimal discount = price.Discount * -1;
                    // If Qty holds a fraction, the int cast drops it, so 2.5 is sent as quantity
                    // 2. Both kinds of tier set website_id to 0.
                    MessagePrice.prices[pricesCount] = new TierPrices.Price
                    {
                        customer_group = price.Name,
                        price_type = "discount",
                        quantity = (int)price.Qty,
                        sku = price.SKU,
                        price = discount,
                        website_id = 0
                    };

                }
                else
                {
                    MessagePrice.prices[pricesCount] = new TierPrices.Price
                    {
                        customer_group = price.Name,
                        price_type = "fixed",
                        quantity = (int)price.Qty,
                        sku = price.SKU,
                        price = price.Net,
                        website_id = 0
                    };
                
                }
                pricesCount++;
            }
            // All tiers travel in one request body to the tier-prices endpoint.
            var response = conn.DoRequest<string>("products/tier-prices", SendHelperREST.TypeREST.PUT, MessagePrice);
            return success;
        }


        /// <summary>
        /// Updates an existing product identified by sku and returns whether the shop accepted it.
        /// current supplies the name, status, visibility, weight and price that are sent back
        /// unchanged when the matching update switch is off. A non-null rodzic marks the product as
        /// a child, which changes its visibility and its reported symbol. A non-empty addname is
        /// appended to the name.
        /// </summary>
        bool Zmiana(Shops.Magento2 conn, int? tax_id, int id, int? producer, string sku, Zamowienia.Serialize.Magento.JSON.Products.Product current, int? rodzic = null, string addname = null)
        {
            bool Rez = false;
            string Komunikat = string.Empty;
            ResponseProduct xProduct = null;

            List<Custom_attributesCode> attrStatic = new List<Custom_attributesCode>();
            // The cache lookup matches both the shop id and the SKU, so the same SKU cached for
            // another shop does not count.
            var p = lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == sku).FirstOrDefault();


            if (p != null)
            {
                // A configurable product carries no image, weight, price or attribute set in this
                // payload. It gets the option flags and the variant attribute values instead.
                if (p.type_id == "configurable")
                {
                    // Both ids stay 0 unless a shop option label matches the input value.
                    int kolorId = 0, rozmId = 0;
                    // Looks up the first variant attribute by its trimmed name. The second is
                    // looked up only when Wariant2 has a name; otherwise aRozmiar stays null and
                    // only one variant code is sent.
                    var aKolor = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Wariant.Name.Trim(), Wejscie.Produkt.Atrybut.Wariant.Value);
                    AttrItem aRozmiar = null;
                    if (!string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Wariant2.Name))
                        aRozmiar = GetStaticAttributes(conn, Wejscie.Produkt.Atrybut.Wariant2.Name, Wejscie.Produkt.Atrybut.Wariant2.Value);


                    if (aKolor != null)
                    {
                        // When the variant attribute exists in the shop but no value is given, the
                        // method logs an error and returns false before sending any request.
                        if (string.IsNullOrWhiteSpace(Wejscie.Produkt.Atrybut.Wariant.Value))
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = "Opis: Wykryto produkt konfigurowalny, nie skonfigurowałeś prawidłowo wariantów.", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = bralaVik.Helpers.New.EventType.Error });
                            return false;
                        }

                        // Option labels are matched ignoring case, with the input value trimmed.
                        // The Wariant2 lookup below does not trim its value. An unmatched label
                        // leaves the id at 0.
                        var Kolor = aKolor.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wariant.Value.Trim().ToLower()).FirstOrDefault();
                        if (Kolor != null)
                        {
                            kolorId = Kolor.value.GetValueOrDefault();
                        }
                        
                    }

                    if (aRozmiar != null)
                    {
                        var Rozmiar = aRozmiar.options.Where(a => a.label.ToLower() == Wejscie.Produkt.Atrybut.Wariant2.Value.ToLower()).FirstOrDefault();
                        if (Rozmiar != null)
                        {
                            rozmId = Rozmiar.value.GetValueOrDefault();
                        }
                        
                    }
                    // These two flags start a new list for the configurable payload, with
                    // required_options and has_options both set to "1".
                    attrStatic = new List<Custom_attributesCode>() { new Custom_attributesCode {
                        attribute_code="required_options",
                        value = "1" },
                        new Custom_attributesCode {
                        attribute_code="has_options",
                        value = "1" }
                    };


                    // Each optional attribute is added only when its CzyAktualizowac switch is on.
                    // The text fields also need a non-empty value, so a field whose switch is on
                    // but whose value is empty is left out of the payload.
                    if (Wejscie.Opcje.CzyAktualizowac.VAT)
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "tax_class_id", value = tax_id.ToString() });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.Producent)
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "manufacturer", value = producer.ToString() });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.KrotkiOpis && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Skrot))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "short_description", value = Wejscie.Produkt.Opis.p_Skrot });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.Opis && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Opis))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "description", value = Wejscie.Produkt.Opis.p_Opis });
                    }


                    if (Wejscie.Opcje.CzyAktualizowac.EAN && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "ean", value = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy });
                    }


                    if (Wejscie.Opcje.CzyAktualizowac.JM && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.p_JM))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "jm", value = Wejscie.Produkt.Opis.p_JM });
                    }




                    // When a second variant option resolves, both attribute codes are sent;
                    // otherwise only the first. Codes come from the lowercased attribute names
                    // passed through UsunZnaki, and the first is sent even when its id stayed 0.
                    if (rozmId > 0)
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Wariant.Name.ToLower(), true, true, true), value = kolorId.ToString() });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Wariant2.Name.ToLower(), true, true, true), value = rozmId.ToString() });
                    }
                    else
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = UsunZnaki(Wejscie.Produkt.Atrybut.Wariant.Name.ToLower(), true, true, true), value = kolorId.ToString() });
                    }



                    // With promotions allowed, a product flagged p_Promocja whose net price is
                    // above its promo price gets special_price, a start of today at 00:00:01 and
                    // the end date from p_DataPromocji. For example, price 100 with promo 80 sets
                    // the promotion, while a promo of 100 or more clears it. Unlike the other two
                    // branches, this one does not clear special_from_date.
                    if (!Wejscie.Opcje.bezPromocji)
                    {
                        if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja && Wejscie.Produkt.Cena.Netto.p_Cena > Wejscie.Produkt.Cena.Netto.p_CenaPromo)
                        {
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_price", value = Wejscie.Produkt.Cena.Netto.p_CenaPromo });
                            

                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_from_date", value = DateTime.Now.ToString("yyyy-MM-dd 00:00:01") });
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_to_date", value = Wejscie.Produkt.Wlasciwosci.p_DataPromocji });
                        }
                        else
                        {
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_price", value = null });
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_to_date", value = null });
                        }
                    }

                     
                    // A name update uses p_Nazwa, with addname after a space when given, so
                    // "Shirt" and "XL" give "Shirt XL". With the switch off, the shop's current
                    // name is sent back.
                    var name = current.name;
                    if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
                    {
                        name = (!string.IsNullOrEmpty(addname)) ? $"{Wejscie.Produkt.Opis.p_Nazwa} {addname}" : Wejscie.Produkt.Opis.p_Nazwa;
                    }


                    var status = current.status;
                    if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                    {
                        // The status is 1 when p_Widok is set and 2 otherwise; with the switch
                        // off, the current status is kept.
                        status = Wejscie.Produkt.Stan.p_Widok ? 1 : 2;
                    }
                    
                    // AppendProductFields is called after the fixed attributes are collected and
                    // before the list is copied to an array, so anything it adds to the list is
                    // sent too.
                    AppendProductFields(attrStatic);
                    var upd = new AddUpdateProductConfigurable
                    {
                        saveOptions = true,
                        product = new ConfigurableUpdate
                        {
                            sku = sku,
                            name = name,
                            status = status,
                            updated_at = null,
                            custom_attributes = attrStatic.ToArray()
                        }
                    };
                    // Stock goes into the payload only when stock updates are on and MagazynId is
                    // 0. Any other warehouse id leaves stock_item out of the request.
                    if (Wejscie.Opcje.CzyAktualizowac.Stan && Wejscie.MagazynId == 0)
                    {
                        upd.product.extension_attributes = new Extension_Attributes()
                        {
                            stock_item = new Stock_Item()
                            {
                                is_in_stock = Wejscie.Produkt.Stan.p_Dostepny,
                                qty = Wejscie.Produkt.Stan.Ilosc,
                                use_config_notify_stock_qty=Wejscie.Produkt.Stan.UseDefaultNotifyQty                                
                            }

                        };
                    }
                    // The SKU passes through ReplaceSlash before it is placed in the
                    // products/{sku} path of the PUT.
                    xProduct = conn.DoRequest<ResponseProduct>(string.Format("products/{0}", Zamowienia.Magento2.ReplaceSlash(sku)), SendHelperREST.TypeREST.PUT, upd);
                }
                else
                {
                    // This is the simple-product payload for a cached entry of any type other than
                    // configurable. The uncached branch below builds the same request.
                    attrStatic = new List<Custom_attributesCode>();
                    if (Wejscie.Opcje.CzyAktualizowac.VAT)
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "tax_class_id", value = tax_id.ToString() });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.Producent)
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "manufacturer", value = producer.ToString() });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.KrotkiOpis && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Skrot))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "short_description", value = Wejscie.Produkt.Opis.p_Skrot });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.Opis && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Opis))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "description", value = Wejscie.Produkt.Opis.p_Opis });
                    }


                    if (Wejscie.Opcje.CzyAktualizowac.EAN && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "ean", value = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy });
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.JM && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.p_JM))
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "jm", value = Wejscie.Produkt.Opis.p_JM });
                    }



                    // A null or empty name, or one that cleans to fewer than two characters,
                    // sends no image attributes, since the path needs the first two characters.
                    // For example "ab12" gives "/a/b/ab12.jpg".
                    if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.DefaultImageName) && UsunZnaki(Wejscie.Produkt.Wlasciwosci.DefaultImageName, true, true)?.Length > 1)
                    {
                        // The cleaned name picks a two-level folder from its first two characters,
                        // and the same path is sent for image, small_image, thumbnail and
                        // swatch_image.
                        var downloadImage = UsunZnaki(Wejscie.Produkt.Wlasciwosci.DefaultImageName, true, true);
                        var imgProd = $"/{downloadImage.Substring(0, 1)}/{downloadImage.Substring(1, 1)}/{downloadImage}.jpg";
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "image", value = imgProd });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "small_image", value = imgProd });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "thumbnail", value = imgProd });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "swatch_image", value = imgProd });
                    }

                    // The promotion rule is the same as for configurable products. When no
                    // promotion applies, all three special fields are cleared, including
                    // special_from_date.
                    if (!Wejscie.Opcje.bezPromocji)
                    {
                        if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja && Wejscie.Produkt.Cena.Netto.p_Cena > Wejscie.Produkt.Cena.Netto.p_CenaPromo)
                        {
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_price", value = Wejscie.Produkt.Cena.Netto.p_CenaPromo });
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_from_date", value = DateTime.Now.ToString("yyyy-MM-dd 00:00:01") });
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_to_date", value = Wejscie.Produkt.Wlasciwosci.p_DataPromocji });

                        }
                        else
                        {
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_price", value = null });
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_to_date", value = null });
                            attrStatic.Add(new Custom_attributesCode { attribute_code = "special_from_date", value = null });
                        }
                    }

                    var name = current.name;
                    if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
                    {
                        name = (!string.IsNullOrEmpty(addname)) ? $"{Wejscie.Produkt.Opis.p_Nazwa} {addname}" : Wejscie.Produkt.Opis.p_Nazwa;
                    }

                    // Weight falls back to the shop's current weight unless weight updates are on.
                    var waga = current.weight;
                    var price = current.price;

                    if (Wejscie.Opcje.CzyAktualizowac.Wage)
                    {
                        waga = Wejscie.Produkt.Wlasciwosci.p_Waga;
                    }
                    

                    AppendProductFields(attrStatic);
                    // An attribute set id is sent only when the group id is above 0 and a mapped
                    // set exists; otherwise attribute_set_id is sent as null.
                    int? attrSetId = null;
                    if (Wejscie.Produkt.Opis.p_GrupaId > 0)
                    {
                        if (Wejscie.Produkt.Opis.p_MapSetId != null)
                            attrSetId = Wejscie.Produkt.Opis.p_MapSetId;
                    }

                    // The payload starts from the shop's current visibility and status, and the
                    // switches below override them.
                    var upd = new AddProduct
                    {
                        saveOptions = true,
                        product = new Product2
                        {
                            id = id,
                            attribute_set_id = attrSetId,
                            visibility = current.visibility,
                            name = name,
                            sku = sku,
                            status = current.status,
                            weight = waga,
                            updated_at = null,
                            created_at =null ,
                            custom_attributes = attrStatic.ToArray(),
                        }
                    };
                    // With the visibility switch on, status is 1 or 2 from p_Widok. Visibility
                    // becomes 4 (catalog and search) for a standalone product, or 1 (not visible
                    // individually) for a child passed with rodzic.
                    if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                    {
                        upd.product.status = Wejscie.Produkt.Stan.p_Widok ? 1 : 2;
                        upd.product.visibility = (!rodzic.HasValue) ? 4 : 1;
                    }



                    // Price is the input net price when price updates are on. Otherwise it is the
                    // shop's current price, or 0 when that price is null.
                    if (Wejscie.Opcje.CzyAktualizowac.Cena)
                    {
                        upd.product.price = Wejscie.Produkt.Cena.Netto.p_Cena;
                    } else
                    {
                        upd.product.price = current.price.GetValueOrDefault();
                    }

                    // Same stock rule as for configurable products: stock is sent only when stock
                    // updates are on and the warehouse id is 0.
                    if (Wejscie.Opcje.CzyAktualizowac.Stan && Wejscie.MagazynId == 0)
                    {
                        upd.product.extension_attributes = new Extension_Attributes()
                        {
                            stock_item = new Stock_Item()
                            {
                                is_in_stock = Wejscie.Produkt.Stan.p_Dostepny,
                                qty = Wejscie.Produkt.Stan.Ilosc,
                                use_config_notify_stock_qty = Wejscie.Produkt.Stan.UseDefaultNotifyQty
                            }

                        };
                    }
                    xProduct = conn.DoRequest<ResponseProduct>(string.Format("products/{0}", Zamowienia.Magento2.ReplaceSlash(sku)), SendHelperREST.TypeREST.PUT, upd);
                }
            }
            else
            {
                // No cached entry exists for this shop and SKU, so the simple-product payload is
                // built exactly as in the branch above, using the given id.
                attrStatic = new List<Custom_attributesCode>();

                if (Wejscie.Opcje.CzyAktualizowac.VAT)
                {
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "tax_class_id", value = tax_id.ToString() });
                }

                if (Wejscie.Opcje.CzyAktualizowac.Producent)
                {
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "manufacturer", value = producer.ToString() });
                }

                if (Wejscie.Opcje.CzyAktualizowac.KrotkiOpis && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Skrot))
                {
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "short_description", value = Wejscie.Produkt.Opis.p_Skrot });
                }

                if (Wejscie.Opcje.CzyAktualizowac.Opis && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Opis))
                {
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "description", value = Wejscie.Produkt.Opis.p_Opis });
                }


                if (Wejscie.Opcje.CzyAktualizowac.EAN && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "ean", value = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy });
                }

                if (Wejscie.Opcje.CzyAktualizowac.JM && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.p_JM))
                {
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "jm", value = Wejscie.Produkt.Opis.p_JM });
                }



                // Image path rule as in the branch above: the cleaned name must have at least two
                // characters.
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.DefaultImageName) && UsunZnaki(Wejscie.Produkt.Wlasciwosci.DefaultImageName, true, true)?.Length > 1)
                {
                    var downloadImage = UsunZnaki(Wejscie.Produkt.Wlasciwosci.DefaultImageName, true, true);
                    var imgProd = $"/{downloadImage.Substring(0, 1)}/{downloadImage.Substring(1, 1)}/{downloadImage}.jpg";
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "image", value = imgProd });
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "small_image", value = imgProd });
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "thumbnail", value = imgProd });
                    attrStatic.Add(new Custom_attributesCode { attribute_code = "swatch_image", value = imgProd });
                }

                // Promotion handling matches the simple branch: the promotion is set when the
                // promo price is below the net price, and all three special fields are cleared
                // otherwise.
                if (!Wejscie.Opcje.bezPromocji)
                {
                    if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja && Wejscie.Produkt.Cena.Netto.p_Cena > Wejscie.Produkt.Cena.Netto.p_CenaPromo)
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "special_price", value = Wejscie.Produkt.Cena.Netto.p_CenaPromo });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "special_from_date", value = DateTime.Now.ToString("yyyy-MM-dd 00:00:01") });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "special_to_date", value = Wejscie.Produkt.Wlasciwosci.p_DataPromocji });

                    }
                    else
                    {
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "special_price", value = null });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "special_to_date", value = null });
                        attrStatic.Add(new Custom_attributesCode { attribute_code = "special_from_date", value = null });
                    }
                }

                var name = current.name;
                if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
                {
                    name = (!string.IsNullOrEmpty(addname)) ? $"{Wejscie.Produkt.Opis.p_Nazwa} {addname}" : Wejscie.Produkt.Opis.p_Nazwa;
                }

                var waga = current.weight;
                var price = current.price;

                if (Wejscie.Opcje.CzyAktualizowac.Wage)
                {
                    waga = Wejscie.Produkt.Wlasciwosci.p_Waga;
                }

                // Called after the fixed attributes are collected, so any additions it makes go
                // into custom_attributes.
                AppendProductFields(attrStatic);

                int? attrSetId = null;
                if (Wejscie.Produkt.Opis.p_GrupaId > 0)
                {
                    if (Wejscie.Produkt.Opis.p_MapSetId != null)
                        attrSetId = Wejscie.Produkt.Opis.p_MapSetId;
                }

                var upd = new AddProduct
                {
                    saveOptions = true,
                    product = new Product2
                    {
                        id = id,
                        attribute_set_id = attrSetId,
                        visibility = current.visibility,
                        name = name,
                        sku = sku,
                        status = current.status,
                        weight = waga,
                        updated_at = null,
                        created_at = null,
                        custom_attributes = attrStatic.ToArray()
                    }
                };
                if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                {
                    upd.product.status = Wejscie.Produkt.Stan.p_Widok ? 1 : 2;
                    upd.product.visibility = (!rodzic.HasValue) ? 4 : 1;
                }

                // Price is the net input price when price updates are on; otherwise the current
                // price, or 0 when it is null.
                if (Wejscie.Opcje.CzyAktualizowac.Cena)
                {
                    upd.product.price = Wejscie.Produkt.Cena.Netto.p_Cena;
                }
                else
                {
                    upd.product.price = current.price.GetValueOrDefault();
                }


                // Stock_item is attached only for warehouse id 0 with stock updates enabled.
                if (Wejscie.Opcje.CzyAktualizowac.Stan && Wejscie.MagazynId == 0)
                {
                    upd.product.extension_attributes = new Extension_Attributes()
                    {
                        stock_item = new Stock_Item()
                        {
                            is_in_stock = Wejscie.Produkt.Stan.p_Dostepny,
                            qty = Wejscie.Produkt.Stan.Ilosc,
                            use_config_notify_stock_qty = Wejscie.Produkt.Stan.UseDefaultNotifyQty
                        }

                    };
                }
                xProduct = conn.DoRequest<ResponseProduct>(string.Format("products/{0}", Zamowienia.Magento2.ReplaceSlash(sku)), SendHelperREST.TypeREST.PUT, upd);
            }

            

            // Success needs both status 200 and a non-null parsed reply. Anything else is logged
            // and the method returns false.
            if (conn.LastStatusCode == 200 && xProduct != null)
            {
                

                Rez = true;
                // The cache is matched on the SKU the shop returned. A missing entry is added. An
                // existing one takes the returned id, type and update time, together with the
                // category and the manufacturer, which is 0 when producer is null.
                var sProd = lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == xProduct.sku).FirstOrDefault();
                if (sProd == null)
                    lProduct.Add(new SearchProduct { id = xProduct.id, sklep = Wejscie.IdUstawienia, sku = xProduct.sku, type_id = xProduct.type_id, update_at = xProduct.updated_at, category = Wejscie.Produkt.Wlasciwosci.KategoriaId, manufacturer = producer.GetValueOrDefault() });
                else
                {
                    sProd.id = xProduct.id;
                    sProd.update_at = xProduct.updated_at;
                    sProd.type_id = xProduct.type_id;
                    sProd.manufacturer = producer.GetValueOrDefault();
                    sProd.category = Wejscie.Produkt.Wlasciwosci.KategoriaId;
                }
                // Symbol is p_PNcecha for a child product and p_PN otherwise; error logs name the
                // SKU by the same choice. IdSklepu is the id from the shop's reply.
                ProduktOutPut prOut = new ProduktOutPut
                {
                    Paczka = Wejscie.Opcje.PaczkaSK,
                    Sklep = Wejscie.IdUstawienia,
                    IdSklepu = xProduct.id,
                    Symbol = (rodzic.HasValue) ? Wejscie.Produkt.Wlasciwosci.p_PNcecha : Wejscie.Produkt.Wlasciwosci.p_PN,
                    Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                    DBName = Wejscie.DBName,
                    Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                    Data = DateTime.Now,
                    Status = true,
                    Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                    Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                    IdAtrybutu = 0,
                    Ilosc = Wejscie.Produkt.Stan.Ilosc,
                    Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
                };

                // Wyjscie.Produkty receives one record for each successful update.
                Wyjscie.Produkty.Add(prOut);
            }
            else
            {
                // The log includes the parsed error message when the connection has one, and
                // otherwise only the status and the raw body.
                if (conn.LastErrorOccurred != null)
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastErrorOccurred.message} , Raw:{conn.LastResponseBody}", ShopId = Wejscie.IdUstawienia, SKU = ((rodzic.HasValue) ? Wejscie.Produkt.Wlasciwosci.p_PNcecha : Wejscie.Produkt.Wlasciwosci.p_PN), Type = bralaVik.Helpers.New.EventType.Error });
                else
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}", ShopId = Wejscie.IdUstawienia, SKU = ((rodzic.HasValue) ? Wejscie.Produkt.Wlasciwosci.p_PNcecha : Wejscie.Produkt.Wlasciwosci.p_PN), Type = bralaVik.Helpers.New.EventType.Error });

                Rez = false;
            }

            return Rez;
        }

    }
}
