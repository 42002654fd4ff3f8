/*
 * Reads the product catalogue of a Shoper REST shop and turns it into the DataSet built by
 * ProduktyPomoc.GetDS. Table 0 gets one row per product, table 1 one row per option stock with up
 * to nine attribute pairs, and table 5 one row per image path. The shop is authorised first. Then
 * products are listed by SKU, by edit date or in full, and stocks, images and availabilities are
 * loaded in bulk before a single loop builds all rows from them. Units, producers, taxes and
 * variants are resolved from CacheObject by TypDictionary. Some options also make the loop write
 * product and stock codes back to the shop with PUT or DELETE requests.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class ShoperREST : IProdukt
    {
        /// <summary>
        /// Returns the filled DataSet. Depending on ReplaceSKUfromIDinShop and ReplaceSKU, it also
        /// changes product and stock codes in the shop while reading, so a run is not free of side
        /// effects.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            // All later requests go through this one shop instance, so authorisation must be set
            // up and triggered against the shop URL before the first list request.
            var shop = new Shops.ShoperREST(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            shop.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            shop.ForceAuthorizationIfNecessary(this.Wejscie.Url);

            var dataSet = ProduktyPomoc.GetDS();
            System.Collections.Generic.List<Shops.Definitions.ShoperRest.Products.Product> products = new System.Collections.Generic.List<Shops.Definitions.ShoperRest.Products.Product>();
            // The day count is negated so that AddDays moves back in time. For example, an option
            // of 30 gives -30, and the edit_date cut-off becomes the date thirty days before now.
            int szukajOdKiedy = -1 * Wejscie.Opcje.PobierzProduktyNieaktualizowaneSprzedDni;

            Filters filters = null;
            bool enableFilter = false;
            // SKU mode sends one products request per SKU, each with a fresh Filters holding only
            // stock_code. Results are appended in SKU order, and a product matched by two SKUs is
            // added twice. This branch is the only product query that passes EnableUrlEncode.
            if (Wejscie.Opcje.SKUs.Count() > 0)
            {
                enableFilter = true;
                foreach (var sku in Wejscie.Opcje.SKUs)
                {
                    filters = new Filters();
                    filters.stock_code = sku;
                    var resulta = shop.DoListRequest<Shops.Definitions.ShoperRest.Products.List, Shops.Definitions.ShoperRest.Products.Product>("products",
                        SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode);
                    if (resulta.Count > 0)
                    {
                        products.AddRange(resulta);
                    }
                }
            }
            else if (szukajCo == czegoSzukac.updatedDays)
            {
                filters = new Filters();
                // Selects products whose last edit is earlier than that cut-off date. The date is
                // formatted as an ISO date (yyyy-MM-dd), whatever the current culture.
                filters.edit_date = new System.Collections.Generic.Dictionary<string, string> { { "<", DateTime.Now.AddDays(szukajOdKiedy).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) } };
                products = shop.DoListRequest<Shops.Definitions.ShoperRest.Products.List, Shops.Definitions.ShoperRest.Products.Product>("products",
                    SendHelperREST.TypeREST.GET, filters);
            }
            else
            {
                // With no SKUs and no edit-date search, the whole product list is requested
                // without a filter.
                products = shop.DoListRequest<Shops.Definitions.ShoperRest.Products.List, Shops.Definitions.ShoperRest.Products.Product>("products",
                    SendHelperREST.TypeREST.GET, null);
            }

            System.Collections.Generic.List<ProductStock> stocks = new System.Collections.Generic.List<ProductStock>();
            System.Collections.Generic.List<Availability> availabilities = new System.Collections.Generic.List<Availability>();
            System.Collections.Generic.List<ProductImage> allImages = new System.Collections.Generic.List<ProductImage>();

            // Both operands are true only after the SKU branch, because the edit-date branch sets
            // filters but leaves enableFilter false. Only in SKU mode are stocks fetched product
            // by product; otherwise every stock is fetched in one request.
            if ((filters != null) & enableFilter)
            {
                // One Filters object is reused for all products, and only product_id is
                // overwritten on each pass.
                filters = new Filters();
                foreach (var item in products)
                {
                    filters.product_id = item.product_id;
                    stocks.AddRange(shop.DoListRequest<Shops.Definitions.ShoperRest.ProductStocks.List, Shops.Definitions.ShoperRest.ProductStocks.ProductStock>("product-stocks",
                        SendHelperREST.TypeREST.GET, filters));
                }
            }
            else
            {
                stocks = shop.DoListRequest<Shops.Definitions.ShoperRest.ProductStocks.List, Shops.Definitions.ShoperRest.ProductStocks.ProductStock>("product-stocks",
                    SendHelperREST.TypeREST.GET, null);
            }

            // When image export is disabled, allImages stays an empty list. This also suppresses
            // the per-variant image rows further down, which search this list.
            if (this.Wejscie.Opcje.BezEksportuZdjec == false)
            {
                // Images follow the same split as stocks: per product in SKU mode, otherwise one
                // unfiltered request for the whole shop.
                if (Wejscie.Opcje.SKUs.Count() > 0)
                {
                    filters = new Filters();
                    foreach (var item in products)
                    {
                        filters.product_id = item.product_id;
                        allImages.AddRange(shop.DoListRequest<Shops.Definitions.ShoperRest.ProductImages.List, ProductImage>("product-images",
                            SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode));
                    }
                }
                else
                {
                    allImages = shop.DoListRequest<Shops.Definitions.ShoperRest.ProductImages.List, ProductImage>("product-images",
                        SendHelperREST.TypeREST.GET, null);
                }
            }

            // Availabilities are always loaded unfiltered, because they are a small shop-wide
            // dictionary used only to translate availability_id into a name.
            availabilities = shop.DoListRequest<Shops.Definitions.ShoperRest.Availabilities.List, Shops.Definitions.ShoperRest.Availabilities.Availability>("availabilities",
                SendHelperREST.TypeREST.GET, null);

            // GetLeftPart(Authority) keeps scheme, host and port and drops the path. Image paths
            // are therefore built from the shop root, not from the API address.
            var url = new Uri(this.Wejscie.Url);
            string baseUrl = string.Empty;
            baseUrl = url.GetLeftPart(UriPartial.Authority);

            foreach (var xProduct in products)
            {
                // Replaces the product code with the product id, both in the shop through PUT and
                // on the local object. The local change happens whatever the PUT result is, so the
                // Symbol column below reflects the id even if the shop rejected the update.
                if (this.Wejscie.Opcje.ReplaceSKUfromIDinShop)
                {
                    var updProduct = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                    updProduct.code = xProduct.product_id.ToString();
                    xProduct.code = xProduct.product_id.ToString();

                    // Combinations are read before the product PUT and limited to stocks that
                    // carry at least one option. Stocks without options are left untouched.
                    var combinations = GetStocks(shop, xProduct.product_id, Wejscie.Opcje.EnableUrlEncode, null)
                        .Where(x => x.options.Count > 0)
                        .ToList();

                    // Stock codes are rewritten only when the product PUT reports success.
                    if (shop.DoRequest<bool>("products/" + xProduct.product_id, SendHelperREST.TypeREST.PUT, updProduct, false))
                    {
                        if (combinations.Count > 0)
                        {
                            foreach (var item in combinations)
                            {
                                // An empty SeparatorAtrybutu falls back to "#".
                                string sep = Wejscie.Opcje.SeparatorAtrybutu;
                                if (string.IsNullOrEmpty(sep))
                                {
                                    sep = "#";
                                }

                                // The new stock code is the product id followed by each option
                                // value, all joined by the separator. For example, product 15 with
                                // option values 3 and 7 and separator "#" gives "15#3#7".
                                item.code = xProduct.product_id.ToString() + sep + string.Join(sep, item.options.Values);
                                shop.DoRequest<bool>("product-stocks/" + item.stock_id, SendHelperREST.TypeREST.PUT, item, false);
                            }
                        }
                    }
                }

                var row = dataSet.Tables[0].NewRow();

                row["Eksport"] = true;

                // The unit is looked up by unit_id. If there is no cache entry, or the entry has
                // an empty name, "szt." is used.
                var currentJM = CacheObject.Where(a => a.Typ == TypDictionary.Unit)
                                                    .Where(a => a.Id == xProduct.unit_id).FirstOrDefault();

                if (currentJM != null)
                {
                    if (!string.IsNullOrEmpty(currentJM.Name))
                    {
                        row["JM"] = currentJM.Name;
                    }
                    else
                    {
                        row["JM"] = "szt.";
                    }
                }
                else
                {
                    row["JM"] = "szt.";
                }

                row["Id"] = xProduct.product_id;
                row["Symbol_dostawca"] = string.Empty;

                // With SymbolToId the product id becomes the symbol. Otherwise the shop code is
                // used, kept as is for AplikacjaID 3 and upper-cased for every other application.
                if (this.Wejscie.Opcje.SymbolToId)
                {
                    row["Symbol"] = xProduct.product_id;
                }
                else
                {
                    if (Wejscie.AplikacjaID == 3)
                    { row["Symbol"] = xProduct.code; }
                    else
                    {
                        row["Symbol"] = xProduct.code.ToUpper();
                    }
                }

                // The name is taken from pl_PL first, then en_US, then de_DE, and stays "-" when
                // there are no translations. The permalink is read only from pl_PL, so products
                // without a Polish translation get an empty ProductUrl.
                string nazwa = "-";
                string permalink = string.Empty;
                if (xProduct.translations != null && xProduct.translations.pl_PL != null)
                {
                    nazwa = xProduct.translations.pl_PL.name;
                    permalink = xProduct.translations.pl_PL.permalink;
                }
                else if (xProduct.translations != null && xProduct.translations.en_US != null)
                {
                    nazwa = xProduct.translations.en_US.name;
                }
                else if (xProduct.translations != null && xProduct.translations.de_DE != null)
                {
                    nazwa = xProduct.translations.de_DE.name;
                }

                row["Nazwa"] = nazwa;

                string producerName = string.Empty;
                // The producer is resolved only when producer_id is set. An id missing from the
                // cache leaves the column empty.
                if (xProduct.producer_id != null)
                {
                    var producer = CacheObject.Where(a => a.Typ == TypDictionary.Producer)
                                        .Where(a => a.Id == xProduct.producer_id).FirstOrDefault();

                    if (producer != null)
                    {
                        producerName = producer.Name;
                    }
                }

                // The VAT rate text comes from the AdditionalInformation of the matching tax entry
                // and defaults to "0" when the tax is unknown.
                string vatPercent = "0";
                var currentVat = CacheObject.Where(a => a.Typ == TypDictionary.Taxes)
                                              .Where(a => a.Id == xProduct.tax_id).FirstOrDefault();

                if (currentVat != null)
                {
                    vatPercent = currentVat.AdditionalInformation.ToString();
                }

                decimal priceBrutto = xProduct.stock.price;
                decimal podatekVat = default(decimal);
                decimal stock = xProduct.stock.stock;

                // decimal.TryParse uses the current culture. If the text cannot be parsed,
                // podatekVat stays 0 and the net price equals the gross price. podatekVat is
                // reused below for option prices.
                decimal.TryParse(vatPercent, out podatekVat);
                row["Producent"] = producerName;
                // Gross is converted to net as price / (1 + rate/100). For example, 123 at rate 23
                // gives 123 / 1.23 = 100.
                row["Cena netto"] = priceBrutto / (decimal.One + (podatekVat / new decimal(100)));
                row["Stawka VAT [%]"] = vatPercent;
                row["Waga"] = xProduct.stock.weight;

                string opis = string.Empty;
                string short_desc = string.Empty;

                // The description falls back only to en_US, with no de_DE step as for the name,
                // and keeps its HTML.
                if (xProduct.translations != null && xProduct.translations.pl_PL != null)
                {
                    opis = xProduct.translations.pl_PL.description;
                }
                else if (xProduct.translations != null && xProduct.translations.en_US != null)
                {
                    opis = xProduct.translations.en_US.description;
                }

                if (xProduct.translations != null && xProduct.translations.pl_PL != null)
                {
                    short_desc = xProduct.translations.pl_PL.short_description;
                }
                else if (xProduct.translations != null && xProduct.translations.en_US != null)
                {
                    short_desc = xProduct.translations.en_US.short_description;
                }

                // The non-greedy pattern removes each tag separately and keeps the text between
                // tags. For example, "<p>Ab <b>c</b></p>" becomes "Ab c".
                short_desc = Regex.Replace(short_desc, "<.*?>", string.Empty);

                row["Opis"] = opis;
                row["Krótki opis"] = short_desc;
                row["ProductUrl"] = permalink;

                // At most five category ids are written, into Kategoria and Kategoria2 to
                // Kategoria5. The sixth and later categories are dropped.
                int nrKat = 1;
                foreach (var cat_id in xProduct.categories)
                {
                    if (nrKat > 5) break;

                    string kolumnaKat = "Kategoria";
                    if (nrKat > 1)
                    {
                        kolumnaKat += nrKat.ToString();
                    }
                    row[kolumnaKat] = cat_id;
                    nrKat++;
                }

                row["Cena hurt"] = xProduct.stock.price_wholesale;
                row["Cena promo"] = xProduct.stock.price_special;
                row["Cena zakup"] = xProduct.stock.price_buying;
                row["Ilość"] = stock;
                row["EAN"] = xProduct.ean;

                // Availability ids are compared as strings, and the name comes from the first
                // translation of the first match. Aktywny is written only inside this branch, so a
                // product without availability_id, or a shop with no availabilities, leaves it
                // unset.
                if (availabilities != null && availabilities.Count() > 0 && xProduct.stock.availability_id != null)
                {
                    string true_name = availabilities
                        .Where(x => x.availability_id.ToString() == xProduct.stock.availability_id.ToString())
                        .Select(x => x.translations.Values.FirstOrDefault()).FirstOrDefault().name;

                    row["StanDostepnosci"] = true_name;
                    row["Aktywny"] = xProduct.stock.active;
                }

                // DateTime.TryParse follows the current culture. An edit_date that cannot be
                // parsed is replaced by a fixed early date, so such products sort as the oldest.
                if (DateTime.TryParse(xProduct.edit_date, out DateTime edit_date))
                {
                    row["EditDate"] = edit_date;
                }
                else
                {
                    row["EditDate"] = new DateTime(2000, 01, 01);
                }

                // The quantity is copied into the first additional field as well, on request.
                if (Wejscie.Opcje.AddQuantityToAdditionalFields)
                {
                    row["PoleDodatkowe1"] = stock;
                }

                // The product row is added before its images are handled, because image rows copy
                // its Symbol value.
                dataSet.Tables[0].Rows.Add(row);

                if (this.Wejscie.Opcje.BezEksportuZdjec == false && allImages != null && allImages.Count() > 0)
                {
                    // Images are matched to the product by product_id. In non-SKU mode, allImages
                    // holds the images of every product in the shop.
                    System.Collections.Generic.List<ProductImage> images = allImages
                        .Where(x =>
                        {
                            return x.product_id == xProduct.product_id;
                        }).ToList();

                    string gfxMainId = string.Empty;
                    // The main image is written first and marked as default. Its file extension
                    // falls back to "jpg", and its path is
                    // baseUrl/userdata/public/gfx/unic_name.ext.
                    if (xProduct.main_image != null && !string.IsNullOrWhiteSpace(xProduct.main_image.gfx_id))
                    {
                        gfxMainId = xProduct.main_image.gfx_id;
                        string ext = !string.IsNullOrWhiteSpace(xProduct.main_image.extension) ? xProduct.main_image.extension : "jpg";
                        string path = string.Format("{0}/{1}/{2}.{3}", baseUrl, "userdata/public/gfx", xProduct.main_image.unic_name, ext);
                        var rowx = dataSet.Tables[5].NewRow();

                        rowx["produkt"] = xProduct.product_id;
                        rowx["symbol"] = row["Symbol"];
                        rowx["Sciezka"] = path;
                        rowx["Domyslne"] = true;

                        dataSet.Tables[5].Rows.Add(rowx);
                    }

                    if (images != null && images.Count > 0)
                    {
                        if (!string.IsNullOrWhiteSpace(gfxMainId))
                        {
                            // Gallery entries that share the main image's gfx_id are removed,
                            // compared as strings, so the main picture is not listed twice.
                            images = images.Where(x => { return x.gfx_id.ToString() != gfxMainId; }).ToList();
                        }

                        foreach (var item in images)
                        {
                            string ext = !string.IsNullOrWhiteSpace(item.extension) ? item.extension : "jpg";
                            string path = string.Format("{0}/{1}/{2}.{3}", baseUrl, "userdata/public/gfx", item.unic_name, ext);
                            var rowx = dataSet.Tables[5].NewRow();

                            rowx["produkt"] = xProduct.product_id;
                            rowx["symbol"] = row["Symbol"];
                            rowx["Sciezka"] = path;
                            // The default flag checks whether table 5 is empty across all
                            // products, not just this one. Only the first image row of the whole
                            // export can get true here, which happens when the first product has
                            // no main image.
                            rowx["Domyslne"] = (dataSet.Tables[5].Rows.Count > 0) ? false : true;

                            dataSet.Tables[5].Rows.Add(rowx);
                        }
                    }
                }

                // Attribute rows are built only when SendAtrybuty is set and the product lists
                // option stock ids. An id not found among the loaded stocks is skipped.
                if (xProduct.options != null && Wejscie.Opcje.SendAtrybuty)
                {
                    bool sendEmo = false;

                    // sku_arr is overwritten by every matched option stock. After the loop it
                    // holds the split code of the last one, which the product code update further
                    // down relies on.
                    string[] sku_arr = new string[1];

                    foreach (int option_stock_id in xProduct.options)
                    {
                        var xOptionStock = stocks.Where(x => x.stock_id == option_stock_id).FirstOrDefault();
                        if (xOptionStock != null)
                        {
                            string cecha1Name = string.Empty,
                                cecha2Name = string.Empty,
                                cecha3Name = string.Empty,
                                cecha4Name = string.Empty,
                                cecha5Name = string.Empty,
                                cecha6Name = string.Empty,
                                cecha7Name = string.Empty,
                                cecha8Name = string.Empty,
                                cecha9Name = string.Empty;

                            string wartosc1Name = string.Empty,
                                wartosc2Name = string.Empty,
                                wartosc3Name = string.Empty,
                                wartosc4Name = string.Empty,
                                wartosc5Name = string.Empty,
                                wartosc6Name = string.Empty,
                                wartosc7Name = string.Empty,
                                wartosc8Name = string.Empty,
                                wartosc9Name = string.Empty;

                            int i = 0;

                            // With ReplaceSKU, the stock code is split on every character of
                            // SeparatorAtrybutu, and a product code update is scheduled. A stock
                            // that has no options is deleted from the shop. No attribute row is
                            // produced for it, because slot 1 stays empty.
                            if (Wejscie.Opcje.ReplaceSKU)
                            {
                                sku_arr = xOptionStock.code.Split(Wejscie.Opcje.SeparatorAtrybutu.ToCharArray());
                                sendEmo = true;
                                if (xOptionStock.options.Count() == 0)
                                {
                                    shop.DoRequest<bool>("product-stocks/" + xOptionStock.stock_id, SendHelperREST.TypeREST.DELETE, null, false);
                                }
                            }

                            // The option's position decides its slot, from Cecha1 to Cecha9. The
                            // counter moves on even when a lookup fails, so an unresolved option
                            // leaves its slot blank instead of shifting later options forward.
                            // Options from the tenth on fall into default and are ignored.
                            foreach (var option_value in xOptionStock.options)
                            {
                                i++;

                                // The variant is matched by its id against the option key. The
                                // value must match both that key as ParentId and the option value
                                // as Id, so equal value ids under different variants stay apart.
                                var optionPlace = CacheObject.Where(a => a.Typ == TypDictionary.Variant)
                                                        .Where(opt => opt.Id.ToString() == option_value.Key).FirstOrDefault();

                                var valuePlace = CacheObject.Where(a => a.Typ == TypDictionary.VariantValue)
                                                        .Where(optValue => optValue.ParentId.ToString() == option_value.Key)
                                                        .Where(optValue => optValue.Id.ToString() == option_value.Value).FirstOrDefault();

                                if (optionPlace != null && valuePlace != null)
                                {
                                    switch (i)
                                    {
                                        case 1:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha1Name = optionPlace.Name;
                                                wartosc1Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 2:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha2Name = optionPlace.Name;
                                                wartosc2Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 3:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha3Name = optionPlace.Name;
                                                wartosc3Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 4:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha4Name = optionPlace.Name;
                                                wartosc4Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 5:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha5Name = optionPlace.Name;
                                                wartosc5Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 6:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha6Name = optionPlace.Name;
                                                wartosc6Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 7:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha7Name = optionPlace.Name;
                                                wartosc7Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 8:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha8Name = optionPlace.Name;
                                                wartosc8Name = valuePlace.Name;
                                            }

                                            continue;

                                        case 9:
                                            if (!string.IsNullOrEmpty(optionPlace.Name))
                                            {
                                                cecha9Name = optionPlace.Name;
                                                wartosc9Name = valuePlace.Name;
                                            }

                                            continue;

                                        default:
                                            continue;
                                    }
                                }
                            }

                            // A combination becomes a row only when its first slot is filled. If
                            // the first option cannot be resolved, the whole combination is
                            // dropped, even if later options resolved.
                            if (!string.IsNullOrWhiteSpace(cecha1Name) && !string.IsNullOrWhiteSpace(wartosc1Name))
                            {
                                var rowx = dataSet.Tables[1].NewRow();

                                decimal Cena = default(decimal);

                                // price_type 2 adds the option price to the base, and 3 subtracts
                                // it. The base is comp_promo_price when present, otherwise the
                                // product price. Any other type uses the option price alone, and a
                                // missing option price counts as 0. For example, base 100, option
                                // 20 and type 2 give 120.
                                switch (xOptionStock.price_type)
                                {
                                    case 2:
                                        Cena = (xProduct.stock.comp_promo_price.HasValue ? xProduct.stock.comp_promo_price.Value : xProduct.stock.price)
                                            + (xOptionStock.price.HasValue ? xOptionStock.price.Value : 0);
                                        break;

                                    case 3:
                                        Cena = (xProduct.stock.comp_promo_price.HasValue ? xProduct.stock.comp_promo_price.Value : xProduct.stock.price)
                                            - (xOptionStock.price.HasValue ? xOptionStock.price.Value : 0);
                                        break;

                                    default:
                                        Cena = xOptionStock.price.HasValue ? xOptionStock.price.Value : 0;
                                        break;
                                }

                                // The option price is made net with the product's own VAT rate.
                                // For example, 120 at 23 gives about 97.56.
                                rowx["Cena"] = Cena / (decimal.One + (podatekVat / new decimal(100)));
                                rowx["Produkt"] = xProduct.product_id;
                                rowx["Cecha"] = cecha1Name;
                                rowx["Wartosc"] = wartosc1Name;

                                rowx["Cecha2"] = cecha2Name;
                                rowx["Wartosc2"] = wartosc2Name;
                                rowx["Cecha3"] = cecha3Name;
                                rowx["Wartosc3"] = wartosc3Name;
                                rowx["Cecha4"] = cecha4Name;
                                rowx["Wartosc4"] = wartosc4Name;
                                rowx["Cecha5"] = cecha5Name;
                                rowx["Wartosc5"] = wartosc5Name;
                                rowx["Cecha6"] = cecha6Name;
                                rowx["Wartosc6"] = wartosc6Name;
                                rowx["Cecha7"] = cecha7Name;
                                rowx["Wartosc7"] = wartosc7Name;
                                rowx["Cecha8"] = cecha8Name;
                                rowx["Wartosc8"] = wartosc8Name;
                                rowx["Cecha9"] = cecha9Name;
                                rowx["Wartosc9"] = wartosc9Name;

                                // The variant symbol follows the same case rule as the product
                                // symbol.
                                if (Wejscie.AplikacjaID == 3)
                                {
                                    rowx["Symbol"] = xOptionStock.code;
                                }
                                else
                                {
                                    rowx["Symbol"] = xOptionStock.code.ToUpper();
                                }

                                rowx["EAN"] = xOptionStock.ean;
                                rowx["Ilość"] = xOptionStock.stock;
                                rowx["Id"] = xOptionStock.stock_id;
                                dataSet.Tables[1].Rows.Add(rowx);

                                // A missing gfx_id counts as 0 and produces no image row. A
                                // nonzero id is searched in allImages, which is empty when image
                                // export is off.
                                if (!string.IsNullOrWhiteSpace((xOptionStock.gfx_id ?? 0).ToString()) && (xOptionStock.gfx_id ?? 0) != 0)
                                {
                                    var image = allImages.Where(x =>
                                    {
                                        return x.gfx_id == (xOptionStock.gfx_id ?? 0);
                                    }).FirstOrDefault();

                                    if (image != null)
                                    {
                                        string xxx = !string.IsNullOrWhiteSpace(image.extension) ? image.extension : "jpg";
                                        string path = string.Format("{0}/{1}/{2}.{3}", baseUrl, "userdata/public/gfx", image.unic_name, xxx);
                                        var rowxx = dataSet.Tables[5].NewRow();

                                        rowxx["produkt"] = xProduct.product_id;
                                        rowxx["symbol"] = rowx["Symbol"];
                                        rowxx["Sciezka"] = path;
                                        // Variant images are flagged as default and as attribute
                                        // images, which sets them apart from the product's gallery
                                        // rows.
                                        rowxx["Domyslne"] = "1";
                                        rowxx["IsAttribute"] = 1;

                                        dataSet.Tables[5].Rows.Add(rowxx);
                                    }
                                }
                            }
                        }
                    }

                    // After all option stocks are processed, the product code in the shop is set
                    // to the first segment of the last split stock code. For example, "ABC#red"
                    // split on "#" gives "ABC".
                    if (sendEmo)
                    {
                        var updProduct = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                        updProduct.code = sku_arr.First().ToString();
                        shop.DoRequest<bool>("products/" + xProduct.product_id, SendHelperREST.TypeREST.PUT, updProduct, false);
                    }
                }
            }

            // All three tables are filled within the one product loop, so each product's rows come
            // before the next product's.
            return dataSet;
        }
    }
}
