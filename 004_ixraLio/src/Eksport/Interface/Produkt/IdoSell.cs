/*
 * Connects the ERP export to the IdoSell shop REST API for one configured shop. Dokladna sends one
 * product from Wejscie.Produkt as a full add or edit. Szybka sends batches of ERP items as edits.
 * GetDane fills CacheObject with unit, currency, producer, warehouse, shop and product
 * dictionaries. PobierzProdukty reads the shop catalogue into a DataSet. Each public entry point
 * builds its own connection, sets authorization from Wejscie, resolves the shop id through the
 * static GetConfig/GetSklepId pair, and records failures in evLog instead of throwing. Szybka and
 * Dokladna only find cached products or units when GetDane has filled CacheObject beforehand.
 */
using bralaVik.CurrentHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Interface.Login.Response.IdoSell;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.ERP;
using ixraLio.objekty.Allegro;
using ixraLio.objekty.Action;
using ixraLio.ExtensionMethods;
using ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Brands;
using ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts;
using ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Units;
using ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Currencies;
using ixraLio.Eksport.Interface.Produkt.Request.IdoSell.ProductImageDelete;
using UpdateFull = ixraLio.Eksport.Interface.Produkt.Request.IdoSell.UpdateFull;
using UpdateFullResponse = ixraLio.Eksport.Interface.Produkt.Response.IdoSell.UpdateFull;
using UpdateFast = ixraLio.Eksport.Interface.Produkt.Request.IdoSell.UpdateFast;
using UpdateFastResponse = ixraLio.Eksport.Interface.Produkt.Response.IdoSell.UpdateFast;
using GetProduct = ixraLio.Eksport.Interface.Produkt.Response.IdoSell.GetProduct;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Each instance keeps its own cache, log and input/output objects, while ShopConfig below is
    /// shared by every instance in the process.
    /// </summary>
    class IdoSell : IProdukt
    {
        /// <summary>
        /// Dictionary entries tagged by TypDictionary. GetDane adds entries only for types that
        /// have none yet. Dokladna reads Unit entries to resolve unitId. Szybka reads Product and
        /// Stock entries, matching SKU against the item's Symbol2.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Every method catches its own exceptions and appends Error or Warning entries here, so
        /// the caller must inspect this list to see what failed.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Filled by GetConfig only after a response with status 200 and at least one shop. Because
        /// it is static, the first config fetched is what all later calls see, for every instance
        /// and connection.
        /// </summary>
        static Config ShopConfig { get; set; }
        /// <summary>
        /// Initializes the collections so that GetDane, Dokladna and the catch blocks can add to
        /// them without null checks.
        /// </summary>
        public IdoSell()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }
        /// <summary>
        /// Returns the same list instance that GetDane fills; nothing is fetched here.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }
        /// <summary>
        /// Returns true only when the shop answers with no faults and a positive productId. Any
        /// other outcome returns false, and an exception is logged to evLog.
        /// </summary>
        public bool Dokladna()
        {
            ProduktOutPut Prod;
            var IsUpdated = false;

            try
            {
                // Authorization parameters must be set before ForceAuthorizationIfNecessary, which
                // receives the shop URL and settings id from Wejscie.
                var connect = new Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                connect.SetAuthorizationParams(Wejscie.Login);
                connect.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // Returns 0 when no shop name matches Wejscie.Url and -1 when the config lookup
                // throws. That value is then written as shopId into the name and description
                // entries below.
                int sklepId = GetSklepId(connect, Wejscie.Url);
                var config = GetConfig(connect);

                // Uses the first configured language. It falls back to "pol" when the config is
                // null, has no languages, or the first lang_id is blank.
                var langId = config != null && config.languages != null && !string.IsNullOrWhiteSpace(config.languages.FirstOrDefault()?.lang_id) ? config.languages.FirstOrDefault()?.lang_id : "pol";
                var productId = 0;
                var showErrorEvent = false;

                // In this method showErrorEvent only gates the delivererName assignment further
                // down.
                if (Wejscie.AplikacjaID == 4)
                {
                    showErrorEvent = true;
                }

                var lastResult = new GetProduct.Result();

                var updateRequest = new UpdateFull.UpdateFull();
                var prodData = new UpdateFull.Product();

                // Looks the product up by symbol and barcode. productId stays 0 when GetProduct
                // returns null or a result with productId 0, and that switches the request to an
                // add.
                lastResult = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, connect);
                if (lastResult != null && lastResult.productId != 0)
                {
                    productId = lastResult.productId;
                }

                // Example: a lookup returning id 512 gives "edit" with productId 512 on the
                // product. A failed lookup gives "add" with no productId set.
                updateRequest._params = new UpdateFull.Params
                {
                    settings = new UpdateFull.Settings
                    {
                        settingModificationType = productId > 0 ? "edit" : "add"
                    }
                };

                if (productId > 0)
                {
                    prodData.productId = productId;
                }

                prodData.productIndex = Wejscie.Produkt.Wlasciwosci.p_PN;

                // Every field group below follows the same rule. On an add (productId <= 0) the
                // field is always sent. On an edit it is sent only when its CzyAktualizowac flag
                // is set, so unflagged fields keep their shop values.
                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
                {
                    prodData.productSizeCodeProducer = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
                {
                    // A single language entry is sent, using langId and sklepId resolved above, so
                    // on a shop with several languages only that one is written.
                    prodData.productNames = new UpdateFull.Productnames
                    {
                        productNamesLangData = new UpdateFull.Productnameslangdata[]
                        {
                        new UpdateFull.Productnameslangdata
                        {
                            langId = langId,
                            shopId = sklepId,
                            productName = Wejscie.Produkt.Opis.p_Nazwa
                        }
                        }
                    };
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
                {
                    prodData.productLongDescriptions = new UpdateFull.Productlongdescriptions
                    {
                        productLongDescriptionsLangData = new UpdateFull.Productlongdescriptionslangdata[]
                        {
                        new UpdateFull.Productlongdescriptionslangdata
                        {
                            langId = langId,
                            shopId = sklepId,
                            productLongDescription = Wejscie.Produkt.Opis.p_Opis
                        }
                        }
                    };
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
                {
                    // The short description text is placed in the productParamDescriptions field
                    // of the short-description language data.
                    prodData.productShortDescriptions = new UpdateFull.Productshortdescriptions
                    {
                        productShortDescriptionslangdata = new UpdateFull.Productshortdescriptionslangdata[]
                        {
                        new UpdateFull.Productshortdescriptionslangdata
                        {
                            langId = langId,
                            shopId = sklepId,
                            productParamDescriptions = Wejscie.Produkt.Opis.p_Skrot
                        }
                        }
                    };
                }

                var shopCategoryId = 0;
                // A value that does not parse leaves 0. On add, or on edit with the Kategoria
                // flag, any id <= 0 is sent as an explicit null categoryId. For example, "15"
                // sends 15, while "" or "0" sends null.
                Int32.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out shopCategoryId);

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    if (shopCategoryId > 0)
                    {
                        prodData.categoryId = shopCategoryId;
                    }
                    else
                    {
                        prodData.categoryId = null;
                    }
                }

                var vat = 0m;
                // The VAT text is parsed with the current culture and then truncated to int: "23"
                // becomes 23. Text that does not parse becomes 0 and is still sent when this block
                // runs.
                Decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out vat);

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
                {
                    prodData.productVat = (int)vat;
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
                {
                    // The weight is multiplied by 1000 and truncated, so p_Waga 0.2507 sends 250.
                    // The same conversion is used for the size-level weight below.
                    prodData.productWeight = (int)(Wejscie.Produkt.Wlasciwosci.p_Waga * 1000);
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Wymiary)
                {
                    prodData.productDimensions = new UpdateFull.Productdimensions
                    {
                        productHeight = Wejscie.Produkt.Wlasciwosci.p_Wysokosc,
                        productWidth = Wejscie.Produkt.Wlasciwosci.p_Szerokosc,
                        productLength = Wejscie.Produkt.Wlasciwosci.p_Glebokosc
                    };
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                {
                    // A true p_Widok sends "y" and false sends "n" in productInVisible.
                    prodData.productInVisible = Wejscie.Produkt.Stan.p_Widok ? "y" : "n";
                }

                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
                {
                    prodData.producerName = Wejscie.Produkt.Opis.p_Producent;
                }

                UpdateFullResponse.UpdateFull updateResult = null;

                // unitId is set only when CacheObject already holds Unit entries, which GetDane
                // loads. Matching ignores case: p_JM "Kg" matches a cached unit named "kg". When
                // nothing matches and p_JM is exactly "szt.", the cached unit named "sztuka" is
                // used instead. Otherwise unitId is left unset.
                if (productId <= 0 || Wejscie.Opcje.CzyAktualizowac.JM)
                {
                    if (this.CacheObject != null)
                    {
                        if (this.CacheObject.Where(x => x.Typ == TypDictionary.Unit).Count() > 0)
                        {
                            var unit = this.CacheObject.Where(x => x.Typ == TypDictionary.Unit && x.Name.ToLower() == Wejscie.Produkt.Opis.p_JM.ToLower()).FirstOrDefault();
                            if (unit != null)
                            {
                                // Id is nullable in DictionaryShop; Unit entries get it from the
                                // unit id returned by GetDane.
                                prodData.unitId = (int)unit.Id.Value;
                            }
                            else if (Wejscie.Produkt.Opis.p_JM == "szt.")
                            {
                                var unitDefault = this.CacheObject.Where(x => x.Typ == TypDictionary.Unit && x.Name.ToLower() == "sztuka").FirstOrDefault();
                                if (unitDefault != null)
                                {
                                    prodData.unitId = (int)unitDefault.Id.Value;
                                }
                            }
                        }
                    }
                }

                // The deliverer name is sent only for AplikacjaID 4 with DystrybutorJakoDostawca
                // enabled, on both add and edit.
                if (showErrorEvent && Wejscie.Opcje.DystrybutorJakoDostawca)
                {
                    prodData.delivererName = Wejscie.Produkt.Opis.p_Dystrybutor;
                }

                // Prices, SRP, size, purchase price and stock are sent only for products without
                // attributes; a product with attributes gets none of them from this method.
                if (!Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    // Prices are skipped only when both Stan and TylkoStan are true. Any other
                    // combination lets the Cena flag decide.
                    if (!this.Wejscie.Opcje.CzyAktualizowac.Stan || !this.Wejscie.Opcje.TylkoStan)
                    {
                        if (this.Wejscie.Opcje.CzyAktualizowac.Cena)
                        {
                            // Zero or negative prices are not sent, so the shop keeps its current
                            // retail or wholesale price.
                            if (Wejscie.Produkt.Cena.Brutto.p_Cena > 0)
                            {
                                prodData.productRetailPrice = Wejscie.Produkt.Cena.Brutto.p_Cena;
                            }

                            if (Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
                            {
                                prodData.productWholesalePrice = Wejscie.Produkt.Cena.Brutto.p_Hurt;
                            }
                        }
                    }

                    // SRP is sent only when the run is not stock-only, the CenaSRP flag is set and
                    // the value is positive.
                    if (!this.Wejscie.Opcje.TylkoStan && this.Wejscie.Opcje.CzyAktualizowac.CenaSRP)
                    {
                        if (Wejscie.Produkt.Cena.Brutto.p_SRP > 0)
                        {
                            prodData.productSuggestedPrice = Wejscie.Produkt.Cena.Brutto.p_SRP;
                        }
                    }

                    // Stays "uniw" unless the looked-up product has a size whose external code
                    // equals p_PN. A match in productSizesAttributes overrides one found in the
                    // warehouse stock data, because it is checked second.
                    string _ProductSizeId = "uniw";

                    // Only the stock entry for Wejscie.MagazynId is searched, and only when the
                    // lookup returned data.
                    if (lastResult != null && lastResult.productStocksData.productStocksQuantities != null)
                    {
                        foreach (var stock in lastResult.productStocksData.productStocksQuantities)
                        {
                            if (stock.stockId == Wejscie.MagazynId)
                            {
                                foreach (var size in stock.productSizesData)
                                {
                                    if (size.productSizeCodeExternal == Wejscie.Produkt.Wlasciwosci.p_PN)
                                    {
                                        _ProductSizeId = size.sizeId;
                                        break;
                                    }
                                }
                            }
                        }

                        if (lastResult.productSizesAttributes != null)
                        {
                            var sizes = lastResult.productSizesAttributes.Where(a => a.productSizeCodeExternal == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();
                            if (sizes != null)
                            {
                                _ProductSizeId = sizes.sizeId;
                            }
                        }
                    }

                    // Size, purchase price and stock are sent only when no specific size matched.
                    // When p_PN identifies a particular variant size, the request carries none of
                    // these.
                    if (_ProductSizeId == "uniw")
                    {
                        UpdateFull.Productsize newSize = new UpdateFull.Productsize();
                        newSize.sizeId = _ProductSizeId;

                        // Unlike the product-level weight and EAN, the size-level weight and EAN
                        // are sent only when their flags are set, even on an add.
                        if (Wejscie.Opcje.CzyAktualizowac.Wage)
                        {
                            newSize.productWeight = (int)(Wejscie.Produkt.Wlasciwosci.p_Waga * 1000);
                        }

                        if (Wejscie.Opcje.CzyAktualizowac.EAN)
                        {
                            newSize.productSizeCodeProducer = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                        }

                        // The gross purchase price is sent whenever it is positive, with no
                        // CzyAktualizowac flag involved.
                        if (Wejscie.Produkt.Cena.Brutto.p_CenaZakupu > 0)
                        {
                            newSize.productPurchasePriceGrossLast = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
                        }

                        // Stan na magazynie
                        UpdateFull.Productstocksquantity stockQuantities = new UpdateFull.Productstocksquantity();

                        // Stock goes only to warehouse Wejscie.MagazynId and only when the
                        // StanSzybka flag is set.
                        if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                        {
                            decimal wagStock = 0;
                            // The quantity is turned into text and parsed back, then truncated to
                            // int, so a quantity of 12.7 sends 12. If the text does not parse, 0
                            // is sent.
                            decimal.TryParse(Wejscie.Produkt.Stan.Ilosc.ToString(), out wagStock);

                            newSize.productStocksData = new UpdateFull.Productstocksdata();
                            stockQuantities.stockId = (int)Wejscie.MagazynId;
                            stockQuantities.productSizeQuantity = (int)wagStock;

                            newSize.productStocksData.productStocksQuantities = new UpdateFull.Productstocksquantity[]
                            {
                                stockQuantities
                            };
                        }

                        prodData.productSizes = new UpdateFull.Productsize[]
                        {
                            newSize
                        };
                    }
                }

                // The request always carries exactly one product, which is why only the first
                // result is read below.
                updateRequest._params.products = new UpdateFull.Product[]
                {
                    prodData
                };

                // The whole response branch runs only on HTTP 200 with results present. Otherwise
                // this method adds no output row and no log entry, and it returns false.
                updateResult = connect.DoRequest<UpdateFullResponse.UpdateFull>("products/products", SendHelperREST.TypeREST.PUT, updateRequest);
                if (connect.LastStatusCode == 200 && updateResult != null && updateResult.results != null && updateResult.results.productsResults != null)
                {
                    var errMsg = string.Empty;
                    var firstResult = updateResult.results.productsResults.FirstOrDefault();

                    if (firstResult != null && firstResult.faults != null && firstResult.faults.Count() > 0)
                    {
                        // Dots and commas are removed from each fault text before the texts are
                        // joined. For example, the faults "Bad price." and "No name, id" become
                        // "Bad price ; No name id".
                        errMsg = String.Join(" ; ", firstResult.faults.Select(a => a.faultString.Replace(".", string.Empty).Replace(",", string.Empty)).ToList());
                    }

                    if (!string.IsNullOrWhiteSpace(errMsg))
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = $"Błąd w met. dokładnej. Symbol: *{Wejscie.Produkt.Wlasciwosci.p_PN}* . Opis: {errMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Error
                        }
                            );
                    }

                    #region NOWY HISTORIA

                    // The output row is added whenever the response had results, whether or not
                    // faults were reported, and Status is set to true in both cases.
                    Prod = new ProduktOutPut();
                    Prod.Paczka = Wejscie.Opcje.PaczkaSK;
                    Prod.Sklep = Wejscie.IdUstawienia;
                    // With no faults the id returned by the shop is used. With faults it falls
                    // back to the looked-up id, or 0 when there was none, so a failed add records
                    // 0 and a failed edit of 512 records 512.
                    Prod.IdSklepu = (string.IsNullOrWhiteSpace(errMsg) ? firstResult.productId : (productId > 0) ? productId : 0);
                    Prod.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    Prod.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    Prod.DBName = Wejscie.DBName;
                    Prod.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    Prod.Data = DateTime.Now;
                    Prod.Status = true;
                    // The history row records the net price, while the request above sent gross
                    // prices.
                    Prod.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                    Prod.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    Prod.IdAtrybutu = 0;
                    Prod.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    Prod.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                    this.Wyjscie.Produkty.Add(Prod);

                    // Success needs both an empty fault text and a positive returned id.
                    if (string.IsNullOrWhiteSpace(errMsg) && firstResult.productId > 0)
                    {
                        IsUpdated = true;
                    }

                    // With imgUsun set, every image of the product in this shop is deleted after
                    // the update. This depends only on the returned id being positive, not on the
                    // fault text, and the delete response is not checked.
                    if (Wejscie.Opcje.imgUsun && firstResult.productId > 0)
                    {
                        var imgs = new ProductImageDelete();
                        imgs._params = new Param[]
                        {
                            new Param()
                            {
                                deleteAll = true,
                                shopId = sklepId,
                                productId = firstResult.productId
                            }
                        };

                        connect.DoRequest<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.ProductImageDelete.ProductImageDelete>("products/images/delete", SendHelperREST.TypeREST.POST, imgs);
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. If the exception happens after IsUpdated
                // was set, for example during the image delete, the method still returns true.
                if (this.evLog != null)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                    {
                        ErrMsg = $"Błąd w met. dokładnej. Opis: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }

            return IsUpdated;
        }
        /// <summary>
        /// Only the first successful response is kept. A failed or shop-less response leaves
        /// ShopConfig null, so the next call asks the API again, and until then null is returned.
        /// </summary>
        public static Config GetConfig(Shops.IdoSell connect)
        {
            if (ShopConfig == null)
            {
                var config = connect.DoRequest<Config>("system/config", SendHelperREST.TypeREST.GET);
                if (connect.LastStatusCode == 200 && config != null && config.shops.Length >= 1)
                {
                    ShopConfig = config;
                }
            }

            return ShopConfig;
        }
        public static int GetSklepId(Shops.IdoSell connect, string Url)
        {
            var sklepId = 0;

            try
            {
                var config = GetConfig(connect);

                foreach (var shop in config.shops)
                {
                    if (shop.shop_name == Url.Replace("http://", string.Empty).Replace("https://", string.Empty).TrimEnd(new char[] { '/' }))
                    {
                        sklepId = shop.shop_id;
                    }
                }
            }
            catch (Exception)
            {
                sklepId = -1;
            }

            return sklepId;
        }
        /// <summary>
        /// Each dictionary type is fetched only when CacheObject holds no entry of that type yet,
        /// so repeated calls do not re-download or duplicate them. A failed fetch is logged as a
        /// Warning only when connect.ErrMsg has text.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // The connection is created outside the try block, so errors here reach the caller
            // instead of evLog.
            var connect = new Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            connect.SetAuthorizationParams(Wejscie.Login);
            connect.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            try
            {
                #region Unit

                if (this.CacheObject.Where(a => a.Typ == TypDictionary.Unit).Count() == 0)
                {
                    // Both Name and SKU hold the panel name, and Dokladna matches that name
                    // against p_JM.
                    var units = connect.DoRequest<Units>("system/units?languagesIds=pl", SendHelperREST.TypeREST.GET);
                    if (units != null && units.result != null && units.result.units != null && units.result.units.Count() > 0)
                    {
                        foreach (var unit in units.result.units)
                        {
                            this.CacheObject.Add(new DictionaryShop
                            {
                                Typ = TypDictionary.Unit,
                                Id = unit.id,
                                Name = unit.nameInPanel,
                                SKU = unit.nameInPanel,
                                IsUpdated = true,
                                Updated = DateTime.Now,
                            });
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(connect.ErrMsg))
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas pobierania listy jednostek miar. Opis: {connect.ErrMsg}",
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Warning
                            });
                        }
                    }
                }

                #endregion

                #region Waluta

                // Currencies have no numeric id here, so Ids 0, 1, 2 are assigned in response
                // order and the currency code is stored in SKU, AdditionalInformation and Name.
                if (this.CacheObject.Where(a => a.Typ == TypDictionary.Currency).Count() == 0)
                {
                    var units = connect.DoRequest<Currencies>("system/currencies", SendHelperREST.TypeREST.GET);
                    if (units != null && units.currencies != null && units.currencies.Count() > 0)
                    {
                        var cnt = 0;

                        foreach (var unit in units.currencies)
                        {
                            this.CacheObject.Add(new DictionaryShop
                            {
                                Typ = TypDictionary.Currency,
                                Id = cnt++,
                                SKU = unit.id,
                                AdditionalInformation = unit.id,
                                Name = unit.id,
                                IsUpdated = true,
                                Updated = DateTime.Now,
                            });
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(connect.ErrMsg))
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas pobierania listy walut. Opis: {connect.ErrMsg}",
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Warning
                            });
                        }
                    }
                }

                #endregion

                #region Producent

                if (this.CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() == 0)
                {
                    List<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Brands.Producer> lstProducer = new List<Producer>();

                    // Producers are paged 100 at a time, starting at page 0. Paging continues
                    // while the last page had exactly 100 entries: 230 producers give pages of
                    // 100, 100 and 30, and the loop stops after the third.
                    var endPoint = "products/brands?results_page=0&results_limit=100";
                    var lastOb = 0;
                    var cnt = 0;
                    do
                    {
                        var producer = connect.DoRequest<Brands>(endPoint, SendHelperREST.TypeREST.GET);
                        if (producer != null && producer.producers != null && producer.producers.Length > 0)
                        {
                            lastOb = producer.producers.Count();
                            lstProducer.AddRange(producer.producers);
                            cnt = cnt + 1;
                            endPoint = string.Format("products/brands?results_page={0}&results_limit=100", cnt);
                        }
                    }
                    while (lastOb == 100);

                    // Producers are added only after all pages are collected, with producer id and
                    // name.
                    if (lstProducer != null && lstProducer.Count > 0)
                    {
                        foreach (var prod in lstProducer)
                        {
                            this.CacheObject.Add(new DictionaryShop
                            {
                                Typ = TypDictionary.Producer,
                                Id = prod.id,
                                Name = prod.name,
                                IsUpdated = true,
                                Updated = DateTime.Now,
                            });
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(connect.ErrMsg))
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas pobierania listy producentów. Opis: {connect.ErrMsg}",
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Warning
                            });
                        }
                    }
                }

                #endregion

                #region Magazyn

                if (this.CacheObject.Where(a => a.Typ == TypDictionary.Warehouse).Count() == 0)
                {
                    // This calls the config endpoint directly instead of GetConfig, so it is not
                    // tied to the static ShopConfig.
                    var config = connect.DoRequest<Config>("system/config", SendHelperREST.TypeREST.GET);
                    if (connect.LastStatusCode == 200 && config != null && config.stocks != null && config.stocks.Count() > 0)
                    {
                        foreach (var stock in config.stocks)
                        {
                            this.CacheObject.Add(new DictionaryShop
                            {
                                Id = stock.stock_id,
                                Name = stock.stock_name,
                                SKU = stock.stock_id.ToString(),
                                Typ = TypDictionary.Warehouse,
                                IsUpdated = true,
                                Updated = DateTime.Now,
                            });
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(connect.ErrMsg))
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas pobierania listy magazynów. Opis: {connect.ErrMsg}",
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Warning
                            });
                        }
                    }
                }

                #endregion

                #region Sklep

                // Shop entries are built from the same config.stocks list as the Warehouse
                // entries, with the same Id, Name and SKU, and differ only in Typ.
                if (this.CacheObject.Where(a => a.Typ == TypDictionary.Shop).Count() == 0)
                {
                    var config = connect.DoRequest<Config>("system/config", SendHelperREST.TypeREST.GET);
                    if (connect.LastStatusCode == 200 && config != null && config.stocks != null && config.stocks.Count() > 0)
                    {
                        foreach (var stock in config.stocks)
                        {
                            this.CacheObject.Add(new DictionaryShop
                            {
                                Id = stock.stock_id,
                                Name = stock.stock_name,
                                SKU = stock.stock_id.ToString(),
                                Typ = TypDictionary.Shop,
                                IsUpdated = true,
                                Updated = DateTime.Now,
                            });
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(connect.ErrMsg))
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas pobierania listy sklepów. Opis: {connect.ErrMsg}",
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Warning
                            });
                        }
                    }
                }

                #endregion

                // Products are cached only when the caller does not pass withOutProducts and the
                // CacheProduct option is on. The first call downloads the full catalogue.
                if (!withOutProducts && Wejscie.Opcje.CacheProduct)
                {
                    List<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts.Result> lstProducts
                        = new List<Interface.Produkt.Response.IdoSell.SearchProducts.Result>();

                    if (this.CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() == 0)
                    {
                        lstProducts = DownloadProducts(connect);
                    }
                    else if (this.CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() > 0)
                    {
                        // Later calls take the newest Updated time among cached products. That is
                        // the local time of the last caching, and it becomes the modified-since
                        // date for an incremental download.
                        DateTime? maxDate = this.CacheObject.Where(a => a.Typ == TypDictionary.Product).Max(a => a.Updated);

                        if (maxDate.HasValue)
                        {
                            lstProducts = DownloadProducts(connect, true, maxDate.Value);
                        }
                    }

                    if (lstProducts != null && lstProducts.Count > 0)
                    {
                        foreach (var pro in lstProducts)
                        {
                            // Products without description data are named "Brak nazwy". Otherwise
                            // the name from the last language entry is used, which may be null.
                            var name = "Brak nazwy";

                            if (pro.productDescriptionsLangData != null && pro.productDescriptionsLangData.Length > 0)
                            {
                                name = pro.productDescriptionsLangData.LastOrDefault()?.productName;
                            }

                            // Downloaded products are appended, and existing Product entries are
                            // left in place.
                            this.CacheObject.Add(new DictionaryShop()
                            {
                                Id = pro.productId,
                                Name = name,
                                Typ = TypDictionary.Product,
                                SKU = pro.productDisplayedCode,
                                AdditionalInformation = pro.producerCodesStandard.Contains("GTIN") ? pro.productDisplayedCode : string.Empty,
                                IsUpdated = true,
                                Updated = DateTime.Now,
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries added before the exception stay in CacheObject, and the list is still
                // returned.
                if (this.evLog != null)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = $"Błąd w metodzie GetDane. Opis: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }

            return CacheObject;
        }
        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            List<ShopStatus> lstStatusShop = new List<ShopStatus>();
            return lstStatusShop;
        }
        /// <summary>
        /// Reads the full catalogue, with no date filter, into the DataSet built by
        /// ProduktyPomoc.GetDS. Table 0 gets one row per product, table 1 the variant sizes, table
        /// 3 the parameters, table 5 the images and table 6 the bundle components. An error on one
        /// product is logged and the loop moves on to the next product.
        /// </summary>
        public System.Data.DataSet PobierzProdukty()
        {
            System.Data.DataSet dataSetProdukty = ProduktyPomoc.GetDS();

            try
            {
                var connect = new Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                connect.SetAuthorizationParams(Wejscie.Login);
                connect.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                List<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts.Result> lstProducts = DownloadProducts(connect);

                foreach (ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts.Result product in lstProducts)
                {
                    try
                    {
                        System.Data.DataRow productRow = dataSetProdukty.Tables[0].NewRow();

                        // The unit defaults to "szt." and is overwritten further down when the
                        // product has a unit name.
                        productRow["Eksport"] = true;
                        productRow["JM"] = "szt.";
                        productRow["IsBundle"] = product.bundledIds != null && product.bundledIds.Length > 0;
                        productRow["Id"] = product.productId;
                        productRow["Symbol_dostawca"] = string.Empty;

                        var symbol = string.Empty;
                        // With SymbolToId the shop product id becomes the symbol. Otherwise the
                        // displayed code is used, and it may be replaced by the external code of
                        // the "uniw" size below.
                        if (Wejscie.Opcje.SymbolToId)
                        {
                            symbol = product.productId.ToString();
                        }
                        else
                        {
                            symbol = product.productDisplayedCode;
                        }

                        var jestAtrybut = false;
                        var produktMaNazwe = true;

                        #region Atrybuty

                        if (product.productSizesAttributes != null)
                        {
                            foreach (var size in product.productSizesAttributes)
                            {
                                // The "uniw" size sets the symbol and EAN of the main row and adds
                                // no variant row. Every other size produces a row in table 1.
                                if (size.sizeId == "uniw") // produkt nie wariantowy!
                                {
                                    if (!Wejscie.Opcje.SymbolToId)
                                    {
                                        symbol = size.productSizeCodeExternal;
                                    }

                                    if (product.producerCodesStandard.Contains("GTIN"))
                                    {
                                        productRow["EAN"] = size.productSizeCodeProducer;
                                    }

                                    if (!string.IsNullOrWhiteSpace(symbol))
                                    {
                                        produktMaNazwe = false;
                                    }

                                    continue;
                                }

                                jestAtrybut = true;

                                // The variant price column is always written as 0.
                                var sizePrice = 0m;
                                var sizeStock = 0m;

                                // A variant's quantity is read from warehouse Wejscie.MagazynId by
                                // matching its external code, and stays 0 when either lookup finds
                                // nothing.
                                var varIdp = product.productStocksData.productStocksQuantities.Where(a => a.stockId == Wejscie.MagazynId).FirstOrDefault();

                                if (varIdp != null)
                                {
                                    var sizeQuantity = varIdp.productSizesData.Where(a => a.productSizeCodeExternal == size.productSizeCodeExternal).FirstOrDefault();

                                    if (sizeQuantity != null)
                                    {
                                        sizeStock = (decimal)sizeQuantity.productSizeQuantity;
                                    }
                                }

                                System.Data.DataRow productRowAttributeCategory = dataSetProdukty.Tables[1].NewRow();

                                productRowAttributeCategory["Produkt"] = product.productId;
                                productRowAttributeCategory["Cecha"] = "Wariant";
                                productRowAttributeCategory["Wartosc"] = size.sizePanelName;
                                productRowAttributeCategory["Symbol"] = size.productSizeCodeExternal;

                                if (product.producerCodesStandard.Contains("GTIN"))
                                {
                                    productRowAttributeCategory["EAN"] = size.productSizeCodeProducer;
                                }

                                productRowAttributeCategory["Ilość"] = sizeStock;
                                productRowAttributeCategory["Cena"] = sizePrice;
                                productRowAttributeCategory["Id"] = size.sizeId;
                                productRowAttributeCategory["Waga"] = size.productSizeWeight;

                                if (!string.IsNullOrWhiteSpace(size.productSizeCodeExternal))
                                {
                                    produktMaNazwe = false;
                                }

                                dataSetProdukty.Tables[1].Rows.Add(productRowAttributeCategory);
                            }
                        }

                        // A product is dropped when no size supplied a non-blank code and the
                        // symbol is blank. Variant rows already added to table 1 for it stay
                        // there.
                        if (produktMaNazwe == true && string.IsNullOrWhiteSpace(symbol))
                        {
                            continue;
                        }

                        #endregion

                        #region Wymiary

                        // Dimensions go on the main row only for products without variant sizes.
                        if (!jestAtrybut && product.productDimensions != null)
                        {
                            productRow["Wysokosc"] = product.productDimensions.productHeight;
                            productRow["Szerokosc"] = product.productDimensions.productWidth;
                            productRow["Dlugosc"] = product.productDimensions.productLength;
                        }

                        #endregion

                        #region Link

                        if (product.productIndividualUrlsData != null && product.productIndividualUrlsData.Length > 0)
                        {
                            // The URL entry is the one whose shopId equals Wejscie.MagazynId. Its
                            // relative path is appended directly to Wejscie.Url.
                            var linkD = product.productIndividualUrlsData.Where(a => a.shopId == Wejscie.MagazynId).Select(a => a.url).FirstOrDefault();

                            if (!string.IsNullOrWhiteSpace(linkD))
                            {
                                productRow["ProductUrl"] = Wejscie.Url + linkD;
                            }
                        }

                        #endregion

                        #region EditDate

                        if (!string.IsNullOrWhiteSpace(product.productModificationTime))
                        {
                            // If the modification time does not parse, TryParse leaves
                            // DateTime.MinValue, and that value is written to EditDate.
                            DateTime editDate;
                            DateTime.TryParse(product.productModificationTime, out editDate);
                            productRow["EditDate"] = editDate;
                        }

                        #endregion

                        productRow["Symbol"] = symbol;

                        var proDesc = string.Empty;
                        var proNazwa = string.Empty;
                        var proDesc2 = string.Empty;

                        if (product.productDescriptionsLangData != null && product.productDescriptionsLangData.Length > 0)
                        {
                            // With several language entries, the values of the last one are kept.
                            foreach (var desc in product.productDescriptionsLangData)
                            {
                                proNazwa = desc.productName;
                                proDesc2 = desc.productDescription;
                                proDesc = desc.productLongDescription;
                            }
                        }

                        // This runs after the size loop, so for GTIN products the displayed code
                        // replaces any EAN taken from the "uniw" size.
                        if (product.producerCodesStandard.Contains("GTIN"))
                        {
                            productRow["EAN"] = product.productDisplayedCode;
                        }

                        productRow["Nazwa"] = NowyOpis.RemoveHTML(proNazwa);
                        productRow["Producent"] = product.producerName;
                        productRow["Dostawca"] = !string.IsNullOrWhiteSpace(product.delivererName) ? product.delivererName : string.Empty;
                        productRow["Stawka VAT [%]"] = product.productVat;

                        // The net price is derived as gross / (1 + productVat / 100). A product
                        // with no VAT value throws on .Value, so its main row is not added and the
                        // error is logged by the per-product catch.
                        productRow["Cena netto"] = (decimal)product.productRetailPrice / (1 + (product.productVat.Value / 100));
                        productRow["Cena brutto"] = (decimal)product.productRetailPrice;

                        #region Magazyn

                        if (product.productStocksData != null && product.productStocksData.productSizesStocksLocations != null)
                        {
                            // The storage location is taken only for warehouse Wejscie.MagazynId,
                            // from the location array whose first entry is the "uniw" size, and
                            // only when its text id is not blank.
                            List<Productsizeslocation[]> lLst = product.productStocksData.productSizesStocksLocations.Where(a => a.stockId == Wejscie.MagazynId).Select(a => a.productSizesLocation).ToList();

                            if (lLst != null && lLst.Count > 0)
                            {
                                var sizeLoc = lLst.Where(a => a.FirstOrDefault().sizeId == "uniw").FirstOrDefault();

                                if (sizeLoc != null && !string.IsNullOrWhiteSpace(sizeLoc.FirstOrDefault().stockLocationTextId))
                                {
                                    productRow["Lokalizacja"] = sizeLoc.FirstOrDefault().stockLocationTextId;
                                }
                            }
                        }

                        #endregion

                        #region JM

                        if (product.productUnit != null && !string.IsNullOrWhiteSpace(product.productUnit.unitName))
                        {
                            productRow["JM"] = product.productUnit != null && !string.IsNullOrWhiteSpace(product.productUnit.unitName) ? product.productUnit.unitName : "szt.";
                        }

                        #endregion

                        productRow["Opis"] = proDesc;
                        productRow["Krótki opis"] = proDesc2;
                        // The wholesale net price uses the same VAT division as the retail price.
                        // The purchase price is copied as the net last-purchase value, and
                        // quantity is always 0 on the main row.
                        productRow["Cena hurt"] = (decimal)product.productWholesalePrice / (1 + (product.productVat.Value / 100));
                        productRow["Cena hurt brutto"] = (decimal)product.productWholesalePrice;
                        productRow["Cena promo"] = 0;
                        productRow["Cena zakup"] = (decimal)product.productPurchasePriceNetLast;
                        productRow["Ilość"] = 0;
                        productRow["Waga"] = product.productWeight;
                        productRow["Kategoria"] = product.categoryId;

                        dataSetProdukty.Tables[0].Rows.Add(productRow);

                        var isBundle = 0;

                        // Each bundle component becomes a row in table 6. component_sku is filled
                        // only when the component appears in this same download; otherwise the
                        // column is left unset.
                        if (product.productBundleItems != null && product.productBundleItems.Length > 0)
                        {
                            foreach (var bundle in product.productBundleItems)
                            {
                                System.Data.DataRow productRow7 = dataSetProdukty.Tables[6].NewRow();

                                productRow7["product_id"] = product.productId;
                                productRow7["component_id"] = bundle.productId.GetValueOrDefault();
                                productRow7["qty"] = bundle.bundleQuantity.GetValueOrDefault();
                                productRow7["product_sku"] = product.productDisplayedCode;

                                var findBundle = lstProducts.Where(a => a.productId == bundle.productId).FirstOrDefault();

                                if (findBundle != null)
                                {
                                    productRow7["component_sku"] = findBundle.productDisplayedCode;
                                }

                                dataSetProdukty.Tables[6].Rows.Add(productRow7);
                            }
                        }

                        #region Obrazki

                        // isBundle is reused as a first-image flag. The first image gets Domyslne
                        // "1" and the rest "0", so three images give "1", "0", "0".
                        isBundle = 1;

                        if (product.productImages != null)
                        {
                            foreach (var obrazek in product.productImages)
                            {
                                // Duzy
                                System.Data.DataRow productRow3 = dataSetProdukty.Tables[5].NewRow();

                                productRow3["symbol"] = symbol;
                                productRow3["Sciezka"] = obrazek.productImageLargeUrl;
                                productRow3["Domyslne"] = (isBundle == 1 ? "1" : "0");
                                productRow3["IsAttribute"] = 0;

                                isBundle = 0;

                                dataSetProdukty.Tables[5].Rows.Add(productRow3);
                            }
                        }

                        #endregion

                        #region Parametry

                        // A parameter row needs both a name and a value. The name is taken from
                        // the first language entry, and the value joins every non-blank value name
                        // with ", ", so values "red" and "blue" give "red, blue".
                        if (product.productParameters != null && product.productParameters.Count() > 0)
                        {
                            foreach (var parametr in product.productParameters)
                            {
                                var keyInfo = string.Empty;
                                var valInfo = string.Empty;

                                if (parametr.parameterDescriptionsLangData != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(parametr.parameterDescriptionsLangData.FirstOrDefault()?.parameterName))
                                    {
                                        keyInfo = parametr.parameterDescriptionsLangData.FirstOrDefault().parameterName;
                                    }
                                }

                                if (parametr.parameterValues != null && parametr.parameterValues.Length > 0)
                                {
                                    var paramValues = parametr.parameterValues.SelectMany(a => a.parameterValueDescriptionsLangData).Where(a => !string.IsNullOrWhiteSpace(a.parameterValueName)).ToList();
                                    if (paramValues != null && paramValues.Count > 0)
                                    {
                                        valInfo = string.Join(", ", paramValues.Select(a => a.parameterValueName));
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(keyInfo) && !string.IsNullOrWhiteSpace(valInfo))
                                {
                                    System.Data.DataRow productRowAttribute = dataSetProdukty.Tables[3].NewRow();

                                    productRowAttribute["Produkt"] = product.productId;
                                    productRowAttribute["Lang"] = "pl-PL";
                                    productRowAttribute["Name"] = keyInfo;
                                    productRowAttribute["Value"] = valInfo;

                                    // The row is created from Tables[3] and added through the name
                                    // "parametry", so GetDS must give table index 3 that name or
                                    // Rows.Add will reject the row.
                                    dataSetProdukty.Tables["parametry"].Rows.Add(productRowAttribute);
                                }
                            }
                        }

                        #endregion
                    }
                    catch (Exception errRow)
                    {
                        // The stack trace field receives the exception message here, not the stack
                        // trace.
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = $"Błąd przy pobieraniu produtku : *{product.productId}* *{product.productDisplayedCode}*. Opis: {errRow.Message}",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = errRow.Message,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the per-product loop, for example in the download.
                // The DataSet is still returned with whatever rows were already added.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = $"Błąd przy pobieraniu produtków IdoSell API: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.Message,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }

            return dataSetProdukty;
        }
        /// <summary>
        /// Searches products for the resolved shop id, 100 per page, optionally limited to products
        /// modified since maxDate, and returns all pages concatenated.
        /// </summary>
        private List<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts.Result> DownloadProducts(Shops.IdoSell connect, bool pobierzOdDaty = false, DateTime? maxDate = null)
        {
            Request.IdoSell.SearchProducts.Products xRes = null;
            List<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts.Result> lstProducts = new List<ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts.Result>();

            int sklepId = GetSklepId(connect, Wejscie.Url);

            string endPoint = string.Empty;

            endPoint = "products/products/search";

            xRes = new Request.IdoSell.SearchProducts.Products();
            xRes.Params = new Request.IdoSell.SearchProducts.Params();
            xRes.Params.ResultsLimit = 100;
            xRes.Params.ResultsPage = 0;

            if (pobierzOdDaty && maxDate.HasValue)
            {
                // Only the date part is sent, so products modified earlier on the same day as
                // maxDate are returned again.
                var formatted = maxDate.Value.ToString("yyyy-MM-dd");
                xRes.Params.ProductDate = new Request.IdoSell.SearchProducts.Productdate
                {
                    productDateBegin = formatted,
                    productDateMode = "modified"
                };
            }

            xRes.Params.ProductShops = new Request.IdoSell.SearchProducts.Productshop[]
            {
                new Request.IdoSell.SearchProducts.Productshop
                {
                    shopId = sklepId,
                },
            };

            var lastCountArray = 0;

            do
            {
                // The count is reset before each request, so an empty or failed page ends the
                // loop. 250 products give pages 0, 1 and 2 (100, 100, 50) and then stop; exactly
                // 200 costs one extra empty request.
                lastCountArray = 0;
                var xProducts = connect.DoRequest<Response.IdoSell.SearchProducts.Products>(endPoint, SendHelperREST.TypeREST.POST, xRes);

                if (xProducts != null && xProducts.Results != null && xProducts.Results.Length > 0)
                {
                    lastCountArray = xProducts.Results.Length;
                    lstProducts.AddRange(xProducts.Results);
                }

                if (xRes != null)
                {
                    xRes.Params.ResultsPage++;
                }
            }
            while (lastCountArray == 100);

            return lstProducts;
        }
        /// <summary>
        /// Returns true without sending anything to the shop.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }
        /// <summary>
        /// Returns the first result of a products search, or null when the response is null. An
        /// empty searchName sends no product filter.
        /// </summary>
        private Response.IdoSell.Search.Result NewLogInAndDownloadProducts(Shops.IdoSell connect, string searchName, czegoSzukac searchWhat)
        {
            var sklepId = GetSklepId(connect, Wejscie.Url);

            calbetro.WSDL.IAI_GetProducts.authenticateType auth = new calbetro.WSDL.IAI_GetProducts.authenticateType();
            auth.userLogin = Wejscie.Login;
            auth.authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd));

            var request = new ixraLio.Eksport.Interface.Produkt.Request.IdoSell.Search.Product()
            {
                Params = new Request.IdoSell.Search.Params
                {
                    ReturnElements = new List<string>()
                    {
                        "vat",
                        "vat_free",
                        "sizeschart_id",
                        "sizeschart_name",
                        "deliverer_name",
                        "sizes",
                        "sizes",
                        "code",
                        "producer_codes_standard",
                        "serialnumbers"
                    }
                }
            };

            // idSklepu searches by product code and by size external code. ean searches by
            // producer code. Any other value searches by name.
            if (searchName != string.Empty)
            {
                if (searchWhat == czegoSzukac.idSklepu)
                {
                    request.Params.ProductParams = new List<Request.IdoSell.Search.ProductParam>()
                    {
                        new Request.IdoSell.Search.ProductParam()
                        {
                            ProductCode = searchName
                        },
                        new Request.IdoSell.Search.ProductParam()
                        {
                            ProductSizeCodeExternal = searchName
                        }
                    };
                }
                else if (searchWhat == czegoSzukac.ean)
                {
                    request.Params.ProductParams = new List<Request.IdoSell.Search.ProductParam>()
                    {
                        new Request.IdoSell.Search.ProductParam()
                        {
                            ProductProducerCode = searchName
                        }
                    };
                }
                else
                {
                    request.Params.ProductParams = new List<Request.IdoSell.Search.ProductParam>()
                    {
                        new Request.IdoSell.Search.ProductParam()
                        {
                            ProductName = searchName
                        }
                    };
                }
            }

            var result = connect.DoRequest<Response.IdoSell.Search.Products>("products/products/search", SendHelperREST.TypeREST.POST, request);
            if (result != null)
            {
                return result.results.FirstOrDefault();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Sends items that are not attributes in ChunkBy(100) groups, one PUT products/products
        /// edit per group, and does not check the responses. Returns true when the last group was
        /// sent without an exception. An empty input, or any exception, returns false.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            bool IsUpdated = false;

            try
            {
                var connect = new Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                connect.SetAuthorizationParams(Wejscie.Login);
                connect.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                var showErrorEvent = false;

                if (Wejscie.AplikacjaID == 4)
                {
                    showErrorEvent = true;
                }

                var updateRequest = new UpdateFast.UpdateFast();
                var prodData = new UpdateFast.Params();

                var ProduktyZAtrybutami = new List<ProduktOutPut>();
                // Attribute items are left out of the groups. They are reached later only as
                // variants of their parent, through Symbol2.
                var ListBund = xProdukt.Produkty.Cast<item>().ToList().Where(pro => pro.CzyJestAtrybut == false).Select(pro => pro).ToList().ChunkBy(100);
                var sklepId = GetSklepId(connect, Wejscie.Url);
                var config = GetConfig(connect);

                var _updatedFinish = false;

                foreach (var group1 in ListBund)
                {
                    _updatedFinish = false;

                    var fastSingle = new UpdateFast.Params();
                    fastSingle.settings = new UpdateFast.Settings();
                    fastSingle.settings.settingModificationType = "edit";

                    foreach (var xItem2 in group1)
                    {
                        ProduktOutPut Prod;
                        var prodFast = new UpdateFast.Product();

                        item xItem = (item)xItem2;
                        var lastResult = new GetProduct.Result();

                        // A null SklepId converts to 0. A non-numeric SklepId throws, and that
                        // aborts the whole batch through the outer catch.
                        var productId = Convert.ToInt32(xItem.SklepId);
                        var atrybutId = Convert.ToInt32(xItem.AtrybutId);

                        // The id comes from the first source that gives one, in this order: the
                        // item's SklepId, the Product cache by Symbol2 (CacheProduct on), the
                        // Stock cache (CacheVariantProduct on), and finally an API lookup. The API
                        // lookup runs even after a Stock cache hit, and a non-zero result from it
                        // overrides the cached id.
                        if (productId == 0 && Wejscie.Opcje.CacheProduct)
                        {
                            var findId = this.CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == xItem.Symbol2).FirstOrDefault();
                            if (findId != null)
                            {
                                productId = (int)findId.Id.Value;
                            }
                        }

                        if (productId == 0)
                        {
                            if (Wejscie.Opcje.CacheVariantProduct)
                            {
                                var findId = this.CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == xItem.Symbol2).FirstOrDefault();
                                if (findId != null)
                                {
                                    atrybutId = (int)findId.Id.Value;
                                    productId = (int)findId.ParentId.Value;

                                    // The resolved variant ids are written back into the caller's
                                    // item, so later reads of xItem.SklepId see them.
                                    xItem.AtrybutId = atrybutId;
                                    xItem.SklepId = productId.ToString();
                                }
                            }

                            lastResult = GetProduct(xItem.Symbol2, xItem.KodKreskowy, connect);
                            if (lastResult != null && lastResult.productId != 0)
                            {
                                productId = lastResult.productId;
                            }
                        }

                        // Items still without an id are logged as warnings and left out of the
                        // request. ErpId is the numeric Symbol, or 0 when Symbol is not a number.
                        if (productId == 0)
                        {
                            var Symbol = 0;
                            int.TryParse(xItem.Symbol, out Symbol);

                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = "Produkt o symbolu: *" + xItem.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                ShopId = Wejscie.IdUstawienia,
                                SKU = xItem.Symbol2,
                                Type = bralaVik.Helpers.New.EventType.Warning,
                                ErpId = Symbol
                            });

                            continue;
                        }

                        prodFast.productId = productId;

                        // This uses the same rule as the full update: prices are skipped only when
                        // both StanSzybka and TylkoStan are set. Brutto1 is the retail price,
                        // Brutto2 the wholesale price, and zero or negative prices are not sent.
                        if (!Wejscie.Opcje.CzyAktualizowac.StanSzybka || !Wejscie.Opcje.TylkoStan)
                        {
                            if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                if (xItem.Brutto1 > 0)
                                {
                                    prodFast.productRetailPrice = xItem.Brutto1;
                                }

                                if (xItem.Brutto2 > 0)
                                {
                                    prodFast.productWholesalePrice = xItem.Brutto2;
                                }
                            }
                        }

                        if (!this.Wejscie.Opcje.TylkoStan)
                        {
                            if (this.Wejscie.Opcje.CzyAktualizowac.SRPSzybka)
                            {
                                if (xItem.CenaSRPBrutto > 0)
                                {
                                    prodFast.productSuggestedPrice = xItem.CenaSRPBrutto;
                                }
                            }
                        }

                        if (Wejscie.Opcje.CzyAktualizowac.VATSzybka)
                        {
                            decimal vat = 0;
                            decimal.TryParse(xItem.VAT, out vat);

                            prodFast.productVat = (int)vat;
                        }

                        if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                        {
                            // Only the exact text "on" sends "y"; any other value sends "n".
                            prodFast.productInVisible = xItem.Widok == "on" ? "y" : "n";
                        }

                        if (Wejscie.Opcje.CzyAktualizowac.Wage)
                        {
                            var wag3 = 0;
                            // Waga is parsed as an integer before multiplying by 1000. "2" sends
                            // 2000, while "1.5" fails to parse and sends 0.
                            int.TryParse(xItem.Waga, out wag3);
                            prodFast.productWeight = (wag3 * 1000);
                        }

                        if (showErrorEvent && Wejscie.Opcje.DystrybutorJakoDostawca)
                        {
                            prodFast.delivererName = xItem.DystrybutorName;
                        }

                        // Size matching works as in Dokladna, using Symbol2. It only has data to
                        // search when GetProduct ran above, which happens only when no id was
                        // found earlier.
                        string _ProductSizeId = "uniw";

                        if (lastResult != null && lastResult.productStocksData != null && lastResult.productStocksData.productStocksQuantities != null)
                        {
                            foreach (var stock in lastResult.productStocksData.productStocksQuantities)
                            {
                                if (stock.stockId == Wejscie.MagazynId)
                                {
                                    foreach (var size in stock.productSizesData)
                                    {
                                        if (size.productSizeCodeExternal == xItem.Symbol2)
                                        {
                                            _ProductSizeId = size.sizeId;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (lastResult != null && lastResult.productSizesAttributes != null)
                        {
                            var sizes = lastResult.productSizesAttributes.Where(a => a.productSizeCodeExternal == xItem.Symbol2).FirstOrDefault();
                            if (sizes != null)
                            {
                                _ProductSizeId = sizes.sizeId;
                            }
                        }

                        // A "uniw" match sends one size and records one output row. Otherwise a
                        // size is sent only when the item is flagged as having attributes.
                        if (_ProductSizeId == "uniw")
                        {
                            UpdateFast.Productsize newSize = new UpdateFast.Productsize();
                            newSize.sizeId = _ProductSizeId;

                            if (Wejscie.Opcje.CzyAktualizowac.Wage)
                            {
                                var wag2 = 0;
                                int.TryParse(xItem.Waga, out wag2);
                                newSize.productWeight = (wag2 * 1000);
                            }

                            if (Wejscie.Opcje.CzyAktualizowac.EAN)
                            {
                                newSize.productSizeCodeProducer = xItem.KodKreskowy;
                            }

                            if (xItem.CenaZakupuBrutto > 0)
                            {
                                newSize.productPurchasePriceGrossLast = xItem.CenaZakupuBrutto;
                            }

                            // Stan na magazynie
                            UpdateFast.Productstocksquantity stockQuantities = new UpdateFast.Productstocksquantity();

                            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                decimal wagStock = 0;
                                // The quantity text is parsed with the current culture and
                                // truncated, so "7.9" sends 7. The output row below converts the
                                // same text with Convert.ToDecimal, and that throws for
                                // non-numeric text, aborting the batch.
                                decimal.TryParse(xItem.Ilosc, out wagStock);

                                newSize.productStocksData = new UpdateFast.Productstocksdata();
                                stockQuantities.stockId = (int)Wejscie.MagazynId;
                                stockQuantities.productSizeQuantity = (int)wagStock;

                                newSize.productStocksData.productStocksQuantities = new UpdateFast.Productstocksquantity[]
                                {
                                    stockQuantities
                                };
                            }

                            prodFast.productSizes = new UpdateFast.Productsize[]
                            {
                            newSize
                            };

                            Prod = new ProduktOutPut();
                            Prod.Paczka = Wejscie.Opcje.PaczkaSK;
                            Prod.Sklep = Wejscie.IdUstawienia;
                            Prod.IdSklepu = productId;
                            Prod.Symbol = xItem.Symbol2;
                            Prod.Dystrybutor = xItem.Dystrybutor;
                            Prod.DBName = Wejscie.DBName;
                            Prod.Nazwa = xItem.Nazwa;
                            Prod.Data = DateTime.Now;
                            Prod.Status = true;
                            Prod.Cena = xItem.Netto1;
                            Prod.Wirtualny = xItem.WirtualnyId;
                            Prod.IdAtrybutu = atrybutId;
                            Prod.Ilosc = Convert.ToDecimal(xItem.Ilosc);
                            Prod.Produkt = Convert.ToInt32(xItem.KluczObcy);
                            ProduktyZAtrybutami.Add(Prod);
                        }
                        else
                        {
                            if (xItem.CzyProduktMaAtrybuty)
                            {
                                var vars = new List<item>();
                                // Variants are searched in the whole input list, including the
                                // attribute items excluded from the groups, by matching Symbol2
                                // with a non-blank Symbol3.
                                vars = xProdukt.Produkty.Cast<item>().ToList().Where(atrybut => !string.IsNullOrWhiteSpace(atrybut.Symbol3) && atrybut.Symbol2 == xItem.Symbol2 && atrybut.CzyJestAtrybut == true).ToList();

                                if (vars != null && vars.Count > 0)
                                {
                                    var prodVars = new List<UpdateFast.Productsize>();

                                    foreach (var xAtr in vars)
                                    {
                                        var atributeExtern = 0;

                                        // A positive AtrybutId is used only for the output row.
                                        // _ProductSizeId carries over from the parent's match or
                                        // from the previous variant, and it changes only when a
                                        // size with the variant's Symbol3 is found.
                                        if (xAtr.AtrybutId > 0)
                                        {
                                            atributeExtern = (int)xAtr.AtrybutId;
                                        }
                                        else if (xAtr.AtrybutId == 0)
                                        {
                                            if (lastResult != null && lastResult.productStocksData.productStocksQuantities != null)
                                            {
                                                foreach (var stock in lastResult.productStocksData.productStocksQuantities)
                                                {
                                                    if (stock.stockId == Wejscie.MagazynId)
                                                    {
                                                        var sizes = stock.productSizesData.Where(a => a.productSizeCodeExternal == xAtr.Symbol3).FirstOrDefault();

                                                        if (sizes != null)
                                                        {
                                                            _ProductSizeId = sizes.sizeId;
                                                        }
                                                    }
                                                }
                                            }

                                            if (lastResult != null && lastResult.productSizesAttributes != null)
                                            {
                                                var sizes = lastResult.productSizesAttributes.Where(a => a.productSizeCodeExternal == xAtr.Symbol3).FirstOrDefault();
                                                if (sizes != null)
                                                {
                                                    _ProductSizeId = sizes.sizeId;
                                                }
                                            }
                                        }

                                        // The warning and skip happen only when the size id is
                                        // blank, not when it is still "uniw".
                                        if (string.IsNullOrWhiteSpace(_ProductSizeId))
                                        {
                                            var Symbol = 0;
                                            int.TryParse(xAtr.Symbol, out Symbol);

                                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                            {
                                                ErrMsg = "Produkt o symbolu: *" + xAtr.Symbol3 + "*. Nie istnieje w bazie sklepu",
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = xAtr.Symbol3,
                                                Type = bralaVik.Helpers.New.EventType.Warning,
                                                ErpId = Symbol
                                            });

                                            continue;
                                        }

                                        UpdateFast.Productsize newSize = new UpdateFast.Productsize();
                                        newSize.sizeId = _ProductSizeId;

                                        // Weight, EAN, purchase price, stock quantity and location
                                        // all come from the parent xItem, so every variant size is
                                        // sent the parent's values. The output row below uses the
                                        // variant's own quantity and price.
                                        if (Wejscie.Opcje.CzyAktualizowac.Wage)
                                        {
                                            var wag = 0;
                                            int.TryParse(xItem.Waga, out wag);
                                            newSize.productWeight = (wag * 1000);
                                        }

                                        if (Wejscie.Opcje.CzyAktualizowac.EAN)
                                        {
                                            newSize.productSizeCodeProducer = xItem.KodKreskowy;
                                        }

                                        if (xItem.CenaZakupuBrutto > 0)
                                        {
                                            newSize.productPurchasePriceGrossLast = xItem.CenaZakupuBrutto;
                                        }

                                        // Stan na magazynie
                                        UpdateFast.Productstocksquantity stockQuantities = new UpdateFast.Productstocksquantity();

                                        if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                        {
                                            decimal wag = 0;
                                            decimal.TryParse(xItem.Ilosc, out wag);

                                            newSize.productStocksData = new UpdateFast.Productstocksdata();
                                            stockQuantities.stockId = (int)Wejscie.MagazynId;
                                            stockQuantities.productSizeQuantity = (int)wag;

                                            // The storage location is sent only when the parent
                                            // item has a non-blank Lokalizacja.
                                            if (!string.IsNullOrWhiteSpace(xItem.Lokalizacja))
                                            {
                                                stockQuantities.stockLocationTextId = xItem.Lokalizacja;
                                            }

                                            newSize.productStocksData.productStocksQuantities = new UpdateFast.Productstocksquantity[]
                                            {
                                                stockQuantities
                                            };
                                        }

                                        prodVars.Add(newSize);

                                        var ProduktinnyNowy = new ProduktOutPut();
                                        ProduktinnyNowy.Paczka = Wejscie.Opcje.PaczkaSK;
                                        ProduktinnyNowy.Sklep = Wejscie.IdUstawienia;
                                        // IdSklepu is read from xItem.SklepId, which holds the
                                        // resolved id only when the Stock cache wrote it back. An
                                        // id found through the Product cache or GetProduct is not
                                        // copied there.
                                        ProduktinnyNowy.IdSklepu = Convert.ToInt32(xItem.SklepId);
                                        ProduktinnyNowy.Symbol = xAtr.Symbol2;
                                        // The distributor comes from Wejscie.Produkt, not from the
                                        // item or the variant.
                                        ProduktinnyNowy.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                        ProduktinnyNowy.DBName = Wejscie.DBName;
                                        ProduktinnyNowy.Nazwa = xAtr.Nazwa;
                                        ProduktinnyNowy.Data = DateTime.Now;
                                        ProduktinnyNowy.Status = true;
                                        ProduktinnyNowy.Cena = xAtr.Netto1;
                                        ProduktinnyNowy.Wirtualny = xAtr.WirtualnyId;
                                        // -99 marks variants whose size was found by code lookup
                                        // and not given by a positive AtrybutId.
                                        ProduktinnyNowy.IdAtrybutu = atributeExtern > 0 ? atributeExtern : -99;
                                        ProduktinnyNowy.Ilosc = Convert.ToDecimal(xAtr.Ilosc);
                                        ProduktinnyNowy.Produkt = Convert.ToInt32(xAtr.KluczObcy);
                                        ProduktyZAtrybutami.Add(ProduktinnyNowy);
                                    }

                                    // productSizes is set only when at least one variant produced
                                    // a size; otherwise the product is sent with only its price,
                                    // VAT, visibility and weight fields.
                                    if (prodVars.Count > 0)
                                    {
                                        prodFast.productSizes = prodVars.ToArray();
                                    }
                                }
                            }
                        }

                        // Every item that got an id is added, even when it has nothing to update
                        // beyond its productId.
                        if (fastSingle.products == null)
                        {
                            fastSingle.products = new List<UpdateFast.Product>();
                        }

                        fastSingle.products.Add(prodFast);
                    }

                    updateRequest._params = fastSingle;
                    // The response is not inspected. A group in which every item was skipped is
                    // still sent, with no products list.
                    var result = connect.DoRequest<UpdateFastResponse.UpdateFast>("products/products", SendHelperREST.TypeREST.PUT, updateRequest);
                    fastSingle = new UpdateFast.Params();
                    _updatedFinish = true;
                }
                // Output rows are published only after all groups finish. After an exception none
                // are added, even for groups already sent.
                if (_updatedFinish)
                {
                    this.Wyjscie.Produkty.AddRange(ProduktyZAtrybutami);
                }
                IsUpdated = _updatedFinish;
            }
            catch (Exception ex)
            {
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = "Błąd przy metodzie szybkiej (webservice IAI). Opis : " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });

                IsUpdated = false;
            }

            return IsUpdated;
        }
        /// <summary>
        /// Tries the EAN search first, when it is forced and the EAN is not blank. Next it tries a
        /// GET that treats the code as a product id, and then a search by product code when that
        /// GET returns an empty list. Wherever several products match, the last one is returned. A
        /// null response, a null results list or an exception gives null.
        /// </summary>
        private GetProduct.Result GetProduct(string _code, string _ean, Shops.IdoSell conn)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                {
                    var requestEan = new Request.IdoSell.SearchProducts.ProductsSearchRequest()
                    {
                        Params = new Request.IdoSell.SearchProducts.ProductsSearchParams()
                        {
                            ProductParams = new List<Request.IdoSell.SearchProducts.ProductParam>()
                            {
                                new Request.IdoSell.SearchProducts.ProductParam()
                                {
                                    ProductProducerCode = _ean
                                }
                            }
                        }
                    };

                    var resultEan = conn.DoRequest<GetProduct.GetProduct>("products/products/search", SendHelperREST.TypeREST.POST, requestEan);
                    if (resultEan != null && resultEan.results != null && resultEan.results.Count() > 0)
                    {
                        return resultEan?.results?.LastOrDefault();
                    }
                }

                var finalCode = _code;

                var result = conn.DoRequest<GetProduct.GetProduct>("products/products?productIds=" + finalCode, SendHelperREST.TypeREST.GET);
                if (result != null)
                {
                    // Only an empty results list leads to the code search. A null list falls
                    // through to the final return null.
                    if (result.results != null && result.results.Count() == 0)
                    {
                        var request = new ixraLio.Eksport.Interface.Produkt.Request.IdoSell.SearchProducts.ProductsSearchRequest()
                        {
                            Params = new Request.IdoSell.SearchProducts.ProductsSearchParams()
                            {
                                ProductParams = new List<Request.IdoSell.SearchProducts.ProductParam>()
                                {
                                    new Request.IdoSell.SearchProducts.ProductParam()
                                    {
                                        ProductCode = finalCode
                                    }
                                }
                            }
                        };

                        var searchResult = conn.DoRequest<GetProduct.GetProduct>("products/products/search", SendHelperREST.TypeREST.POST, request);
                        return searchResult?.results?.LastOrDefault();
                    }
                    else if (result.results != null && result.results.Count() > 0)
                    {
                        return result?.results?.LastOrDefault();
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex10)
            {
                // The exception is logged only when evLog exists, and the caller receives null
                // either way.
                if (this.evLog != null)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = "Błąd przy wyszukiwaniu produktu z IdoSell. Opis: " + ex10.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }

                return null;
            }

            return null;
        }
        /// <summary>
        /// Always logs the warning and returns false, whatever date is passed.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie zaimplementowana",
                ShopId = Wejscie.IdUstawienia,
                SKU = string.Empty,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Warning
            });

            return false;
        }
        /// <summary>
        /// Returns true without sending anything to the shop.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }
    }
}
