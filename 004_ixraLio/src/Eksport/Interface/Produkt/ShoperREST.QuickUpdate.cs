/*
 * Performs a quick update of products that already exist in a Shoper shop over its REST API,
 * pushing price, stock, availability, visibility and promotion data from an ERP package. Szybka
 * first resolves each item's shop product and variant ids from the CacheObject dictionary. It then
 * walks the non-attribute items: unresolved ones are looked up through the API, variant-matched
 * ones are deferred to a second pass, and the rest are either skipped because the cached shop
 * state already matches or turned into bulk PUT bodies. Special offers are deleted and posted
 * directly through the connection while each product is processed, whereas product bodies are
 * collected and sent through RetriveProducts in groups of 25, with the remainder sent at the end.
 * Output rows go to Wyjscie.Produkty and problems go to evLog.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.ERP;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ixraLio.Eksport.Interface.Produkt
{
        internal partial class ShoperREST : IProdukt
        {
            /// <summary>
            /// Returns true once all queued batches have been sent, even if individual products
            /// failed and were only logged. It returns false only when an exception escapes the
            /// per-product handling, for example in the id resolution loop, the deferred variant
            /// pass or the final batch send. The prices argument is not read in this method.
            /// </summary>
            public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
            {
                // The connection is authorised before any cache prefetch or request, because every
                // later call (GetProduct, GetStocks, specialoffers, bulk send) goes through this
                // same conn instance.
                Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);

                // Cache comparison reads the Json of cached Stock entries further down.
                // Prefetching here fills what is missing before the loops start, so a product can
                // be skipped as unchanged without a per-product request.
                if (Wejscie.Opcje.CzyPorownanieCache)
                {
                    PreFetchMissingStockJson(conn);
                }

                try
                {
                    // Captured once, so every special offer created in this run shares the same
                    // date_from: today at 00:00:01.
                    DateTime teraz = DateTime.Now;
                    DateTime dataPromoKoniec;

                    // Bulk product bodies are accumulated here and flushed every 25 entries.
                    // otherUpdates collects products whose item was matched to a specific shop
                    // variant; these are handled after the main loop by a second, options-only
                    // pass.
                    List<Shops.Definitions.ShoperRest.Manage.Bulk.Product> batchProducts = new List<Shops.Definitions.ShoperRest.Manage.Bulk.Product>();
                    List<OtherUpdate> otherUpdates = new List<OtherUpdate>();
                    // First pass: rewrites SklepId and AtrybutId on every item, attribute rows
                    // included, from the cache, so that later steps work with shop ids instead of
                    // ERP symbols.
                    foreach (item _prod in xProdukt.Produkty.Cast<item>())
                    {
                        int prodID = Convert.ToInt32(_prod.SklepId);
                        int iIdAtrybut = (int)_prod.AtrybutId;
                        DictionaryShop dic = null;

                        if (Wejscie.Opcje.CacheProduct)
                        {
                            // Product lookup by Symbol2 as SKU. When
                            // CzyWymusicSzukanieProduktowPoEAN is set, the EAN lookup below
                            // replaces this result outright, so an item with no EAN match ends
                            // with dic null even if its SKU matched.
                            dic = CacheObject.Where(a => a.Typ == TypDictionary.Product).Where(a => a.SKU == _prod.Symbol2).FirstOrDefault();
                            if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                                dic = CacheObject.Where(a => a.Typ == TypDictionary.Product).Where(a => a.AdditionalInformation == _prod.KodKreskowy).FirstOrDefault();
                            // A product-level hit resets the variant id to 0, so the item is
                            // treated as a plain product unless the variant lookup below overrides
                            // it.
                            if (dic != null)
                            {
                                iIdAtrybut = 0;
                                prodID = (int)dic.Id.Value;
                                _prod.AtrybutId = 0;
                                _prod.SklepId = prodID.ToString();
                            }
                        }

                        // Variant lookup only runs while no variant id is known. The key is
                        // Symbol3 when it is non-blank and Symbol2 otherwise, so a plain item can
                        // still match a single-stock entry cached under its SKU.
                        if (iIdAtrybut == 0 && Wejscie.Opcje.CacheVariantProduct)
                        {
                            string tmpSymbol = _prod.Symbol3;
                            if (!string.IsNullOrWhiteSpace(_prod.Symbol3))
                                tmpSymbol = _prod.Symbol3;
                            else
                                tmpSymbol = _prod.Symbol2;

                            DictionaryShop stock = CacheObject.Where(a => a.Typ == TypDictionary.Stock).Where(a => a.SKU == tmpSymbol).FirstOrDefault();
                            if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                                stock = CacheObject.Where(a => a.Typ == TypDictionary.Stock).Where(a => a.AdditionalInformation == _prod.KodKreskowy).FirstOrDefault();
                            if (stock != null)
                            {
                                // A variant hit is applied when no product matched, or when the
                                // item carries its own Symbol3. For example, an item matched as
                                // product 10 and having Symbol3 "X" that also matches stock 55
                                // with parent 10 ends with SklepId "10" and AtrybutId 55.
                                if (dic == null || !string.IsNullOrWhiteSpace(_prod.Symbol3))
                                {
                                    iIdAtrybut = (int)stock.Id.Value;
                                    prodID = (int)stock.ParentId.Value;
                                    _prod.AtrybutId = iIdAtrybut;
                                    _prod.SklepId = prodID.ToString();
                                }
                            }
                        }
                    }

                    // Second pass covers only items not flagged as attributes. Attribute rows are
                    // reached later, either through their parent's _atrybuty list or through the
                    // otherUpdates pass, by matching Symbol2 or SklepId.
                    foreach (item _prod in xProdukt.Produkty.Cast<item>().Where(a => a.CzyJestAtrybut == false))
                    {
                        try
                        {
                            bool fakePromo = false;
                            // A SklepId that is not numeric makes Convert throw here, and the
                            // per-item catch below logs that item as an UpdateError.
                            int _product_id = Convert.ToInt32(_prod.SklepId);
                            int stockID = 0;
                            if (_product_id > 0 && _prod.CzyJestAtrybut == false)
                                stockID = (int)_prod.AtrybutId;

                            int producerID = 0;
                            // For this application the options on the shared Wejscie.Opcje are
                            // changed in place, so promotions, featured flag and priority stay
                            // disabled for every remaining item and for any code that reads these
                            // options after this method.
                            if (Wejscie.Aplikacja == "Action2osCommerce")
                            {
                                Wejscie.Opcje.bezPromocji = true;
                                Wejscie.Opcje.CzyAktualizowac.Polecany = false;
                                Wejscie.Opcje.CzyAktualizowac.Priorytet = false;
                            }
                            List<ProduktOutPut> atrybutyOutPutTemp = new List<ProduktOutPut>();
                            // Items still without a shop id get a second chance: cache by SKU,
                            // then cache as a variant, and finally a direct API lookup by Symbol2,
                            // producer and EAN.
                            if (_product_id == 0)
                            {
                                if (Wejscie.Opcje.CacheProduct)
                                {
                                    DictionaryShop dicProduct = CacheObject.Where(a => a.Typ == TypDictionary.Product).Where(a => a.SKU == _prod.Symbol2).FirstOrDefault();
                                    if (dicProduct != null)
                                        _product_id = (int)dicProduct.Id.Value;

                                }

                                if (_product_id == 0 && Wejscie.Opcje.CacheVariantProduct)
                                {
                                    // Unlike the first pass, this variant lookup always keys on
                                    // Symbol2 and ignores the EAN option. A hit sets stockID,
                                    // which later sends the item to otherUpdates.
                                    DictionaryShop dicStock = CacheObject.Where(a => a.Typ == TypDictionary.Stock).Where(a => a.SKU == _prod.Symbol2).FirstOrDefault();
                                    if (dicStock != null)
                                    {
                                        stockID = (int)dicStock.Id.Value;
                                        _product_id = (int)dicStock.ParentId.Value;
                                        _prod.AtrybutId = stockID;
                                        _prod.SklepId = _product_id.ToString();
                                    }
                                }

                                // The producer id is only resolved for this application. A
                                // Producent of "0" or empty keeps 0, which is then passed to
                                // GetProduct as the producer filter.
                                if (Wejscie.Aplikacja == "Action2osCommerce")
                                {
                                    if (_prod.Producent == "0" || _prod.Producent == string.Empty)
                                        producerID = 0;
                                    else
                                        producerID = GetProducer(conn, _prod.Producent, false);
                                }

                                if (_product_id == 0)
                                {
                                    // Only reached when both cache lookups failed. If the returned
                                    // product's stock has emo_attribute true, its stock_id becomes
                                    // stockID, so the item is handled as a variant update instead
                                    // of a full product update.
                                    Shops.Definitions.ShoperRest.Products.Product exist = GetProduct(conn, _prod.Symbol2, producerID, _prod.KodKreskowy, true);

                                    if (exist != null)
                                    {
                                        if (exist.product_id > 0)
                                        {
                                            _product_id = exist.product_id;
                                            if (exist.stock.emo_attribute.HasValue)
                                                if (exist.stock.emo_attribute.Value)
                                                    stockID = exist.stock.stock_id;
                                        }
                                    }
                                }
                                // Writes the resolved id back, possibly "0", so the otherUpdates
                                // pass can match items by SklepId.
                                _prod.SklepId = _product_id.ToString();
                            }

                            decimal cenaNowa = 0;
                            if (_product_id > 0)
                            {

                                // Variant-matched items are not updated here. Their product id is
                                // queued once per item, and the deferred pass rebuilds that
                                // product's options from the shop's current stocks.
                                if (stockID > 0)
                                {
                                    otherUpdates.Add(new OtherUpdate()
                                    {
                                        ProductId = _product_id,
                                        StockId = stockID,
                                    });
                                    continue;
                                }
                                //tu wchodzi update produktu
                                else
                                {

                                    // Unchanged-data shortcut: the first cached Stock entry whose
                                    // ParentId is this product is decoded, and if price, stock and
                                    // promotion all agree with the ERP values the item is logged
                                    // as skipped and nothing is sent for it.
                                    if (Wejscie.Opcje.CzyPorownanieCache)
                                    {
                                        DictionaryShop dic = CacheObject.FirstOrDefault(a => a.Typ == TypDictionary.Stock && a.ParentId == _product_id);
                                        if (dic != null && !string.IsNullOrEmpty(dic.Json))
                                        {
                                            try
                                            {
                                                // A missing or unparsable Json falls through to the
                                                // full update, because the empty catch below
                                                // swallows the deserialisation error.
                                                var stock = JsonConvert.DeserializeObject<ProductStock>(dic.Json);
                                                if (stock != null)
                                                {
                                                    // Each check starts as passed, so a field whose
                                                    // update option is off never blocks the skip. Price
                                                    // agrees when the difference is under 0.01: for
                                                    // example, shop 49.995 against ERP 49.99 differs by
                                                    // 0.005 and counts as equal.
                                                    bool cenaOK = true, ilOK = true, promoOK = true;
                                                    if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                                        cenaOK = stock.price.HasValue && Math.Abs(stock.price.Value - _prod.Brutto1) < 0.01m;
                                                    if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                                    {
                                                        // A quantity that fails to parse compares as 0, so
                                                        // an unparsable Ilosc against a shop stock of 0 is
                                                        // treated as unchanged.
                                                        decimal ildec = 0;
                                                        decimal.TryParse(_prod.Ilosc, out ildec);
                                                        ilOK = stock.stock.HasValue && Math.Abs(stock.stock.Value - ildec) < 0.01m;
                                                    }
                                                    if (!Wejscie.Opcje.bezPromocji)
                                                    {
                                                        // A promotion is expected when Promocja is "on" or
                                                        // "tak" (case-insensitive) and 0 < CenaPromoB <
                                                        // Brutto1. For example, Brutto1 100 and CenaPromoB
                                                        // 80 give an expected discount of 20, which must
                                                        // match the cached offer's discount within 0.01.
                                                        bool promoExpected = !string.IsNullOrEmpty(_prod.Promocja) && (_prod.Promocja.ToLower() == "on" || _prod.Promocja.ToLower() == "tak") &&
                                                                             _prod.CenaPromoB > 0 && _prod.CenaPromoB < _prod.Brutto1;
                                                        DictionaryShop promoDic = CacheObject.FirstOrDefault(a => a.Typ == TypDictionary.Promo && a.AdditionalInformation == _product_id.ToString());
                                                        if (promoExpected && promoDic != null && !string.IsNullOrEmpty(promoDic.Json))
                                                        {
                                                            var spo = JsonConvert.DeserializeObject<SpecialOffer>(promoDic.Json);
                                                            if (spo != null && spo.discount.HasValue)
                                                            { decimal expectedDisc = _prod.Brutto1 - _prod.CenaPromoB; promoOK = Math.Abs(spo.discount.Value - expectedDisc) < 0.01m; }
                                                            else
                                                                promoOK = false;
                                                        }
                                                        else if (promoExpected && promoDic == null)
                                                            promoOK = false;
                                                        else if (!promoExpected && promoDic != null)
                                                            promoOK = false;
                                                    }

                                                    // On a full match the item is logged with both ERP
                                                    // and shop values and skipped with continue. No bulk
                                                    // body and no Wyjscie row are produced for it.
                                                    if (cenaOK && ilOK && promoOK)
                                                    {
                                                        decimal expectedQty = 0;
                                                        decimal.TryParse(_prod.Ilosc, out expectedQty);
                                                        evLog.Add(new EventLogHelper
                                                        {
                                                            ErrMsg = $"Produkt [{_prod.Symbol2}]: pominieto aktualizacje — cena ERP={_prod.Brutto1:0.00}, cena sklep={stock.price ?? 0:0.00}, stan ERP={expectedQty}, stan sklep={stock.stock ?? 0}, promo ERP={( !string.IsNullOrEmpty(_prod.Promocja) && (_prod.Promocja.ToLower() == "on" || _prod.Promocja.ToLower() == "tak") ? "tak" : "nie" )}, promo sklep={( CacheObject.Any(a => a.Typ == TypDictionary.Promo && a.AdditionalInformation == _product_id.ToString()) ? "tak" : "nie" )}",
                                                            ShopId = Wejscie.IdUstawienia,
                                                            SKU = _prod.Symbol2,
                                                            Type = EventType.UpdateSkippedUnchanged
                                                        });
                                                        continue;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }

                                    // The body is built with stock and the pl_PL translation
                                    // always present. Fields left null correspond to data this run
                                    // is not updating.
                                    Shops.Definitions.ShoperRest.Manage.Products.Product product = new Shops.Definitions.ShoperRest.Manage.Products.Product();

                                    product.stock = new Shops.Definitions.ShoperRest.Manage.Products.Stock();
                                    product.translations = new Shops.Definitions.ShoperRest.Manage.Products.Translations();
                                    product.translations.pl_PL = new Shops.Definitions.ShoperRest.Manage.Products.Pl_PL();
                                    // Price fields are filled only when price quick-update is on
                                    // and the run is not stock-only. Wholesale and special prices
                                    // are set only when positive, and both purchase prices are set
                                    // only when the gross purchase price is positive.
                                    if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                    {
                                        product.stock.price = _prod.Brutto1;
                                        if (_prod.Brutto2 > 0)
                                            product.stock.price_wholesale = _prod.Brutto2;
                                        if (_prod.Brutto3 > 0)
                                            product.stock.price_special = _prod.Brutto3;
                                        if (_prod.CenaZakupuBrutto > 0)
                                        {
                                            product.stock.price_buying_net = _prod.CenaZakupu;
                                            product.stock.price_buying = _prod.CenaZakupuBrutto;
                                        }

                                        if (!Wejscie.Opcje.bezPromocji)
                                        {
                                            // A date that fails to parse leaves dataPromoKoniec at
                                            // DateTime.MinValue, which then becomes the offer's
                                            // date_to.
                                            DateTime.TryParse(_prod.DataPromocji, out dataPromoKoniec);

                                            // Every cached offer for this product is deleted in
                                            // the shop before a new one may be created, and marked
                                            // Remove so the per-variant lookup further down no
                                            // longer reuses it. This happens whenever promotions
                                            // are enabled, even if the item has no promotion now.
                                            foreach (var promo in CacheObject.Where(a => a.Typ == TypDictionary.Promo).Where(a => a.AdditionalInformation == _product_id.ToString()))
                                            {
                                                conn.DoRequest<bool>($"specialoffers/{promo.Id}", SendHelperREST.TypeREST.DELETE, null);
                                                promo.Remove = true;
                                            }

                                            if (_prod.Promocja.ToLower() == "on" || _prod.Promocja.ToLower() == "tak")
                                            {
                                                // The offer discount is the difference, not the
                                                // promo price: Brutto1 120 and CenaPromoB 100 give a
                                                // discount of 20. fakePromo also switches the output
                                                // price to CenaPromo.
                                                if (_prod.CenaPromoB > 0 && _prod.CenaPromoB < _prod.Brutto1)
                                                {
                                                    cenaNowa = (_prod.Brutto1 - _prod.CenaPromoB);
                                                    fakePromo = true;

                                                    // A product-level offer is posted here only for
                                                    // products without attributes; products with
                                                    // attributes get their offers inside the variant
                                                    // loop. A response other than 200 is logged as a
                                                    // warning, and the product update continues.
                                                    if (!_prod.CzyProduktMaAtrybuty)
                                                    {
                                                        SpecialOffer offer = new SpecialOffer()
                                                        {
                                                            date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                                            date_to = dataPromoKoniec,
                                                            discount = cenaNowa,
                                                            discount_special = 0.00m,
                                                            discount_wholesale = 0.00m,
                                                            condition_type = 1,
                                                            product_id = _product_id,
                                                            discount_type = 2
                                                        };

                                                        conn.DoRequest<bool>("specialoffers", SendHelperREST.TypeREST.POST, offer);
                                                        if ((HttpStatusCode)conn.LastStatusCode != (HttpStatusCode)200)
                                                            evLog.Add(new EventLogHelper
                                                            {
                                                                ErrMsg = $"Błąd przy dodawaniu promocji dla produktu {_prod.Symbol}. Opis: {conn.ErrMsg}",
                                                                ShopId = Wejscie.IdUstawienia,
                                                                SKU = _prod.Symbol2,
                                                                Type = EventType.UpdateWarning
                                                            });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    decimal nowaSrp;

                                    if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.SRPSzybka)
                                    {
                                        // The SRP is stored net and is grossed up with the item's
                                        // VAT: CenaSRP 100 at VAT 23 gives 123. It is sent as
                                        // other_price only when above Brutto1, and otherwise is
                                        // sent as 0.
                                        nowaSrp = _prod.CenaSRP * (1 + Convert.ToDecimal(_prod.VAT) / 100);
                                        if (nowaSrp > _prod.Brutto1)

                                            product.other_price = nowaSrp;
                                        else
                                            product.other_price = 0;
                                    }

                                    decimal Ilosc = 0, waga = 0;
                                    // Quantity that fails to parse becomes 0. The weight is parsed
                                    // after turning dots into commas, which suits a comma-decimal
                                    // culture.
                                    decimal.TryParse(_prod.Ilosc, out Ilosc);
                                    decimal.TryParse(_prod.Waga.ToString().Replace(".", ","), out waga);

                                    // Stock is set only when stock quick-update is on and is left
                                    // null otherwise. Availability is sent only for a numeric
                                    // status other than "0" and only when the run is not
                                    // stock-only.
                                    product.stock.stock = (Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Ilosc : (decimal?)null);
                                    if (!Wejscie.Opcje.TylkoStan && _prod.StatusDostepnosci != "0" && !string.IsNullOrWhiteSpace(_prod.StatusDostepnosci) && Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                                    {
                                        int Dostepnosc = 0;
                                        if (int.TryParse(_prod.StatusDostepnosci, out Dostepnosc))
                                            product.stock.availability_id = Dostepnosc;
                                    }
                                    // Delivery time follows the same rule as availability, except
                                    // that it is not blocked by the stock-only option.
                                    if (!string.IsNullOrWhiteSpace(_prod.CzasDostepnosci) && _prod.CzasDostepnosci != "0" && Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                    {
                                        int CzasDostepnosc = 0;
                                        if (int.TryParse(_prod.CzasDostepnosci, out CzasDostepnosc))
                                            product.stock.delivery_id = CzasDostepnosc;
                                    }

                                    // Visibility stays null unless its quick-update is on; then
                                    // only "on" gives true, and any other value, including "ON" or
                                    // "tak", gives false.
                                    product.translations.pl_PL.active = null;
                                    if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                        product.translations.pl_PL.active = _prod.Widok == "on" ? true : false;

                                    if (!Wejscie.Opcje.TylkoStan)
                                    {
                                        // Featured flag: null when the option is off. Otherwise it
                                        // is true for an active promotion (Promocja "on" only,
                                        // with 0 < CenaPromoB < Brutto1) unless PromocjaBezGlownej
                                        // is set, true when NaStart is "on", and false in every
                                        // other case.
                                        if (Wejscie.Opcje.CzyAktualizowac.Polecany == false)
                                            product.translations.pl_PL.main_page = null;
                                        else
                                        {
                                            if (Wejscie.Opcje.PromocjaBezGlownej == false && _prod.Promocja.ToLower() == "on" && _prod.CenaPromoB < _prod.Brutto1 && _prod.CenaPromoB > 0)
                                                product.translations.pl_PL.main_page = true;
                                            else if (_prod.NaStart.ToLower() == "on")
                                                product.translations.pl_PL.main_page = true;
                                            else
                                                product.translations.pl_PL.main_page = false;
                                        }
                                    }

                                    if (Wejscie.Opcje.CzyAktualizowac.Priorytet)
                                    {
                                        // Both sort positions take the quantity truncated toward
                                        // zero, so a stock of 7.9 gives order 7 and a larger stock
                                        // gives a larger order value.
                                        product.translations.pl_PL.main_page_order = decimal.ToInt32(Ilosc);
                                        product.translations.pl_PL.order = decimal.ToInt32(Ilosc);
                                    }
                                    #region Atrybuty
                                    if (_prod.CzyProduktMaAtrybuty)
                                    {
                                        try
                                        {
                                            // ERP attribute rows of this product are those with a
                                            // non-blank Symbol3 and the same Symbol2, sorted by
                                            // gross price. The first, cheapest one supplies
                                            // firstSymbol and later becomes the default variant.
                                            List<item> _atrybuty = xProdukt.Produkty.Cast<item>().ToList().Where(atrybut => string.IsNullOrWhiteSpace(atrybut.Symbol3) == false && atrybut.Symbol2 == _prod.Symbol2).OrderBy(a => a.Brutto1).ToList();
                                            string firstSymbol = string.Empty;
                                            if (_atrybuty.Count > 0)
                                                firstSymbol = _atrybuty.First().Symbol3;

                                            if (fakePromo)
                                            {
                                                decimal miniBrutto1 = _atrybuty.Min(a => a.Brutto1);
                                                decimal miniBrutto2 = _atrybuty.Min(a => a.Brutto2);
                                                decimal miniBrutto3 = _atrybuty.Min(a => a.Brutto3);

                                                if (miniBrutto1 > 0)
                                                    if (miniBrutto1 == _prod.Brutto1)
                                                        _prod.Brutto1 = _prod.Brutto1;
                                                if (miniBrutto2 > 0)
                                                    if (miniBrutto2 == _prod.Brutto2)
                                                        _prod.Brutto2 = _prod.Brutto2;
                                                if (miniBrutto3 > 0)
                                                    if (miniBrutto3 == _prod.Brutto3)
                                                        _prod.Brutto3 = _prod.Brutto3;
                                            }

                                            // The shop's current stocks are fetched. Only stocks
                                            // with options are variants; the product's base stock
                                            // entry is left out and is not sent back in options.
                                            var stocks = GetStocks(conn, _product_id, Wejscie.Opcje.EnableUrlEncode);

                                            var variants = stocks.Where(x => x.options.Count > 0).ToList();
                                            bool isFakePromo = false;
                                            // isFakePromo lets the first promoted variant also
                                            // post a product-wide offer, after which it is
                                            // switched off for the remaining variants of this
                                            // product.
                                            if (variants.Count > 0)
                                            {
                                                isFakePromo = true;
                                                variants.OrderBy(a => a.price).ToList().ForEach(x =>
                                                {
                                                    // A shop variant pairs with an ERP attribute by code
                                                    // equal to Symbol3, by stock id equal to AtrybutId,
                                                    // or, when EAN search is forced, by equal barcode;
                                                    // the first match in price order wins.
                                                    var atrybut = _atrybuty.Where(a => (!string.IsNullOrEmpty(x.code) && x.code == a.Symbol3) || a.AtrybutId == x.stock_id || (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(x.ean) && x.ean == a.KodKreskowy)).FirstOrDefault();

                                                    // Stock is reset first, so a shop variant with no
                                                    // matching ERP row is sent with stock 0.
                                                    x.stock = 0;
                                                    if (atrybut != null)
                                                    {
                                                        if (!string.IsNullOrEmpty(firstSymbol) && firstSymbol == atrybut.Symbol3)
                                                            x._default = 1;
                                                        else
                                                            x._default = 0;

                                                        // The attribute's own promotion end date overwrites
                                                        // dataPromoKoniec for this variant. A failed parse
                                                        // keeps whatever value the variable already held.
                                                        DateTime.TryParse(atrybut.DataPromocji, out dataPromoKoniec);

                                                        decimal atrybutIlosc = 0;
                                                        decimal.TryParse(atrybut.Ilosc, out atrybutIlosc);
                                                        // Unlike the product body, variant stock is also
                                                        // sent in stock-only mode.
                                                        x.stock = (Wejscie.Opcje.CzyAktualizowac.StanSzybka || Wejscie.Opcje.TylkoStan) ? atrybutIlosc : (decimal?)null;
                                                        if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                                            x.active = atrybut.Widok == "on" ? 1 : 0;

                                                        if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                                        {
                                                            bool fakePromoActive = false;
                                                            // The discount is computed even without a promotion,
                                                            // but it is only used when Promocja is "on" or "tak"
                                                            // and the difference is positive. For example,
                                                            // Brutto1 59 and CenaPromoB 49 give 10.
                                                            cenaNowa = (atrybut.Brutto1 - atrybut.CenaPromoB);
                                                            if (atrybut.Promocja.ToLower() == "on" || atrybut.Promocja.ToLower() == "tak")
                                                            {
                                                                if (cenaNowa > 0)
                                                                {
                                                                    fakePromoActive = true;
                                                                }
                                                            }

                                                            // Product-wide offer, posted once per product on the
                                                            // first promoted variant; a positive response id is
                                                            // cached as a Promo entry so later lookups can find
                                                            // it.
                                                            if (isFakePromo && fakePromoActive && Wejscie.Opcje.CzyAktualizowac.Cena)
                                                            {
                                                                var offerProduct = new SpecialOffer()
                                                                {
                                                                    date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                                                    date_to = new DateTime(dataPromoKoniec.Year, dataPromoKoniec.Month, dataPromoKoniec.Day, 0, 0, 1),
                                                                    discount = cenaNowa,
                                                                    discount_special = 0.00m,
                                                                    discount_wholesale = 0.00m,
                                                                    condition_type = 1,
                                                                    product_id = _product_id,
                                                                    discount_type = 2
                                                                };
                                                                int? response = conn.DoRequest<int?>("specialoffers", SendHelperREST.TypeREST.POST, offerProduct);
                                                                if (response != null && response > 0)
                                                                {
                                                                    CacheObject.Add(new DictionaryShop
                                                                    {
                                                                        AdditionalInformation = _product_id.ToString(),
                                                                        Typ = TypDictionary.Promo,
                                                                        Id = (long?)response,
                                                                        IsUpdated = true,
                                                                        Updated = DateTime.Now,
                                                                        Name = offerProduct.date_to.ToString(),
                                                                        Remove = false,
                                                                    });
                                                                }
                                                                else
                                                                    evLog.Add(new EventLogHelper
                                                                    {
                                                                        ErrMsg = $"Błąd przy dodawaniu promocji dla produktu {_prod.Symbol2}. Opis: {conn.ErrMsg}",
                                                                        ShopId = Wejscie.IdUstawienia,
                                                                        SKU = _prod.Symbol2,
                                                                        Type = EventType.UpdateWarning
                                                                    });

                                                                isFakePromo = false;
                                                            }

                                                            if (fakePromoActive && Wejscie.Opcje.CzyAktualizowac.Cena)
                                                            {
                                                                // An existing, not-removed cached offer for this
                                                                // exact variant switches the request to PUT with its
                                                                // promo_id; otherwise a new per-stock offer is
                                                                // posted. Either way a positive response adds a
                                                                // cache entry.
                                                                var dicPromoOption = CacheObject.Where(
                                                                    a => a.Typ == TypDictionary.Promo
                                                                    && a.AdditionalInformation == _product_id.ToString()
                                                                    && a.ParentId == x.stock_id.Value
                                                                    && !a.Remove
                                                                    ).FirstOrDefault();

                                                                SpecialOffer offerOption = new SpecialOffer()
                                                                {
                                                                    date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                                                    date_to = new DateTime(dataPromoKoniec.Year, dataPromoKoniec.Month, dataPromoKoniec.Day, 0, 0, 1),
                                                                    discount = cenaNowa,
                                                                    condition_type = 2,
                                                                    product_id = _product_id,
                                                                    stocks = new int[] { x.stock_id.Value },
                                                                    discount_type = 2
                                                                };
                                                                if (dicPromoOption != null)
                                                                    offerOption.promo_id = (int)dicPromoOption.Id.Value;

                                                                int? response = conn.DoRequest<int?>(
                                                                    "specialoffers",
                                                                    dicPromoOption != null ? SendHelperREST.TypeREST.PUT : SendHelperREST.TypeREST.POST, offerOption);
                                                                if (response != null && response > 0)
                                                                {
                                                                    CacheObject.Add(new DictionaryShop
                                                                    {
                                                                        AdditionalInformation = _product_id.ToString(),
                                                                        Typ = TypDictionary.Promo,
                                                                        Id = (long?)response,
                                                                        IsUpdated = true,
                                                                        Updated = DateTime.Now,
                                                                        Name = offerOption.date_to.ToString(),
                                                                        Remove = false,
                                                                    });
                                                                }
                                                                else
                                                                    evLog.Add(new EventLogHelper
                                                                    {
                                                                        ErrMsg = $"Błąd przy dodawaniu promocji dla produktu {atrybut.Symbol3}. Opis: {conn.ErrMsg}",
                                                                        ShopId = Wejscie.IdUstawienia,
                                                                        SKU = _prod.Symbol2,
                                                                        Type = EventType.UpdateWarning
                                                                    });
                                                                // With a promotion only the base price is set, and
                                                                // the discount is carried by the offer; wholesale
                                                                // and special price types are left as the shop
                                                                // returned them.
                                                                x.price_type = 1;
                                                                x.price = atrybut.Brutto1;
                                                            }
                                                            else if (Wejscie.Opcje.CzyAktualizowac.Cena)
                                                            {
                                                                x.price_type = 1;
                                                                x.price_type_wholesale = 0;
                                                                x.price_type_special = 0;
                                                                x.price = atrybut.Brutto1;
                                                                if (atrybut.Brutto2 > 0)
                                                                {
                                                                    x.price_type_wholesale = 1;
                                                                    x.price_wholesale = atrybut.Brutto2;
                                                                }
                                                                if (atrybut.Brutto3 > 0)
                                                                {
                                                                    x.price_type_special = 1;
                                                                    x.price_special = atrybut.Brutto3;
                                                                }
                                                            }
                                                        }

                                                        if (!Wejscie.Opcje.TylkoStan && atrybut.StatusDostepnosci != "0" && !string.IsNullOrWhiteSpace(atrybut.StatusDostepnosci) && Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                                                        {
                                                            int Dostepnosc = 0;
                                                            if (int.TryParse(atrybut.StatusDostepnosci, out Dostepnosc))
                                                                x.availability_id = Dostepnosc;
                                                        }
                                                        if (!string.IsNullOrWhiteSpace(atrybut.CzasDostepnosci) && atrybut.CzasDostepnosci != "0" && Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                                        {
                                                            int CzasDostepnosc = 0;
                                                            if (int.TryParse(atrybut.CzasDostepnosci, out CzasDostepnosc))
                                                                x.delivery_id = CzasDostepnosc;
                                                        }
                                                        // The shop variant's barcode is overwritten with the
                                                        // ERP barcode whenever a pair is found, including
                                                        // with an empty one.
                                                        x.ean = atrybut.KodKreskowy;

                                                        // One output row per paired variant, carrying the
                                                        // shop stock id as IdAtrybutu.
                                                        atrybutyOutPutTemp.Add(new ProduktOutPut
                                                        {
                                                            Paczka = Wejscie.Opcje.PaczkaSK,
                                                            Sklep = Wejscie.IdUstawienia,
                                                            IdSklepu = _product_id,
                                                            Symbol = atrybut.Symbol3,
                                                            Dystrybutor = atrybut.Dystrybutor,
                                                            DBName = Wejscie.DBName,
                                                            Nazwa = atrybut.Nazwa,
                                                            Data = DateTime.Now,
                                                            Status = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? true : (bool?)null,
                                                            Cena = Wejscie.Opcje.CzyAktualizowac.Cena ? atrybut.Netto1 : (decimal?)null,
                                                            Wirtualny = atrybut.WirtualnyId,
                                                            IdAtrybutu = x.stock_id.GetValueOrDefault(),
                                                            Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? System.Convert.ToDecimal(atrybut.Ilosc) : (decimal?)null,
                                                            Produkt = Convert.ToInt32(atrybut.KluczObcy),
                                                            SK = Wejscie.Opcje.PaczkaSK
                                                        });

                                                        // Removing the paired row leaves in _atrybuty only
                                                        // ERP attributes with no shop variant, which the
                                                        // next loop sends one by one.
                                                        _atrybuty.Remove(atrybut);
                                                    }
                                                });
                                            }

                                            // Unpaired ERP attributes are sent through SendOption
                                            // as full attribute records. They are not part of the
                                            // bulk body, so they are written before the product
                                            // PUT is sent.
                                            foreach (var _atrybut in _atrybuty)
                                            {
                                                var dic = variants.Where(a => (a.stock_id == _atrybut.AtrybutId || a.code == _atrybut.Symbol3)).FirstOrDefault();
                                                decimal iloscAtrybut = 0;
                                                decimal wagaAtrybut = 0;
                                                decimal.TryParse(_atrybut.Ilosc, out iloscAtrybut);
                                                decimal.TryParse(_atrybut.Waga.ToString().Replace(".", ","), out wagaAtrybut);
                                                //tworzenie atrybutu
                                                UnifiedAttribute newAtrybut = new UnifiedAttribute();
                                                newAtrybut.AtrybutId = _atrybut.AtrybutId;
                                                newAtrybut.AtrybutNazwa = _atrybut.CechaNazwa;
                                                newAtrybut.AtrybutNazwa2 = _atrybut.CechaNazwa2;
                                                newAtrybut.AtrybutNazwa3 = _atrybut.CechaNazwa3;
                                                newAtrybut.AtrybutNazwa4 = _atrybut.CechaNazwa4;
                                                newAtrybut.AtrybutNazwa5 = _atrybut.CechaNazwa5;
                                                newAtrybut.AtrybutWartosc = _atrybut.CechaWartosc;
                                                newAtrybut.AtrybutWartosc2 = _atrybut.CechaWartosc2;
                                                newAtrybut.AtrybutWartosc3 = _atrybut.CechaWartosc3;
                                                newAtrybut.AtrybutWartosc4 = _atrybut.CechaWartosc4;
                                                newAtrybut.AtrybutWartosc5 = _atrybut.CechaWartosc5;
                                                // When the attribute's promotion is "on", its gross
                                                // price is taken from the parent item's Brutto1
                                                // instead of its own; the promo price always comes
                                                // from the parent.
                                                newAtrybut.CenaBrutto = (_atrybut.Promocja.ToLower() == "on" ? _prod.Brutto1 : _atrybut.Brutto1);
                                                newAtrybut.CenaNetto = _atrybut.Netto1;
                                                newAtrybut.Cena2Brutto = _atrybut.Brutto2;
                                                newAtrybut.Cena2Netto = _atrybut.Netto2;
                                                newAtrybut.Cena3Brutto = _atrybut.Brutto3;
                                                newAtrybut.Cena3Netto = _atrybut.Netto3;
                                                newAtrybut.CenaPromoBrutto = _prod.CenaPromoB;
                                                newAtrybut.CzasDostepnosci = _atrybut.CzasDostepnosci;
                                                newAtrybut.Dystrybutor = _atrybut.Dystrybutor;
                                                newAtrybut.EAN = _atrybut.KodKreskowy;
                                                newAtrybut.Ilosc = iloscAtrybut;
                                                newAtrybut.KluczObcy = int.Parse(_atrybut.KluczObcy);
                                                newAtrybut.Nazwa = _atrybut.Nazwa;
                                                newAtrybut.PN = _atrybut.Symbol2;
                                                newAtrybut.PNCecha = _atrybut.Symbol3;
                                                newAtrybut.Producent = _atrybut.Producent;
                                                newAtrybut.Promocja = _atrybut.Promocja.ToLower() == "on" ? true : false;
                                                newAtrybut.SklepId = _product_id;
                                                newAtrybut.StatusDostepnosci = _atrybut.StatusDostepnosci;
                                                newAtrybut.Waga = wagaAtrybut;
                                                newAtrybut.Widok = _atrybut.Widok.ToLower() == "on" ? true : false;

                                                int stockid = dic == null ? 0 : dic.stock_id.Value;
                                                // SendOption returns the shop stock id through its
                                                // out parameter. A failure is logged only when the
                                                // connection also reports an error message, and only
                                                // a positive id adds an output row.
                                                if (!SendOption(conn, newAtrybut, out stockid) && !string.IsNullOrEmpty(conn.ErrMsg))
                                                    evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu: *" + _atrybut.Symbol3 + "*. Przy aktualizacji wariantów. Opis : " + conn.ErrMsg, ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol3, Type = EventType.UpdateInfo });
                                                if (stockid > 0)
                                                {
                                                    atrybutyOutPutTemp.Add(new ProduktOutPut
                                                    {
                                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                                        Sklep = Wejscie.IdUstawienia,
                                                        IdSklepu = _product_id,
                                                        Symbol = _atrybut.Symbol3,
                                                        Dystrybutor = _atrybut.Dystrybutor,
                                                        DBName = Wejscie.DBName,
                                                        Nazwa = _prod.Nazwa,
                                                        Data = DateTime.Now,
                                                        Status = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? true : (bool?)null,
                                                        Cena = Wejscie.Opcje.CzyAktualizowac.Cena ? _atrybut.Netto1 : (decimal?)null,
                                                        Wirtualny = _atrybut.WirtualnyId,
                                                        IdAtrybutu = stockid,
                                                        Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? System.Convert.ToDecimal(_atrybut.Ilosc) : (decimal?)null,
                                                        Produkt = Convert.ToInt32(_atrybut.KluczObcy),
                                                    });
                                                }
                                            }

                                            // The paired variants, with their changed stock, price
                                            // and flags, go into the product body so the bulk PUT
                                            // updates them together with the product.
                                            product.options = variants;
                                        }

                                        catch (Exception ex)
                                        {
                                            // A failure anywhere in the variant handling is
                                            // logged, but the product body is still queued below
                                            // without options.
                                            evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Przy aktualizacji wariantów. Opis : " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, SKU = _prod.Symbol2, Type = EventType.UpdateError });
                                        }
                                    }
                                    #endregion

                                    #region Cechy promowane

                                    // Bestseller and new-product flags become 1 only for the exact
                                    // value "on"; empty or any other value gives 0.
                                    if (Wejscie.Opcje.CzyAktualizowac.AdditionalOptions)
                                    {
                                        product.bestseller = (string.IsNullOrEmpty(_prod.BestSeller) ? 0 : (_prod.BestSeller == "on" ? 1 : 0));
                                        product.newproduct = (string.IsNullOrEmpty(_prod.Nowosc) ? 0 : (_prod.Nowosc == "on" ? 1 : 0));
                                    }
                                    #endregion

                                    // The bulk entry is identified by Symbol2 and targets the
                                    // product's own REST path, so results reported by
                                    // RetriveProducts can be tied back to the ERP symbol.
                                    batchProducts.Add(new Shops.Definitions.ShoperRest.Manage.Bulk.Product
                                    {
                                        body = product,
                                        id = _prod.Symbol2,
                                        method = "PUT",
                                        path = $"/webapi/rest/products/{_product_id}"
                                    });

                                    decimal cenaTemp = 0;
                                    cenaTemp = _prod.Netto1;
                                    decimal.TryParse(cenaTemp.ToString(), out cenaTemp);
                                    // The parent row reports the promo price when a promotion was
                                    // prepared and the net price otherwise; Status is always true
                                    // here, unlike the variant rows.
                                    Wyjscie.Produkty.Add(new ProduktOutPut
                                    {
                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                        Sklep = Wejscie.IdUstawienia,
                                        IdSklepu = _product_id,
                                        Symbol = _prod.Symbol2,
                                        Dystrybutor = _prod.Dystrybutor,
                                        DBName = Wejscie.DBName,
                                        Nazwa = _prod.Nazwa,
                                        Data = DateTime.Now,
                                        Status = true,
                                        Cena = fakePromo ? _prod.CenaPromo : cenaTemp,
                                        Wirtualny = _prod.WirtualnyId,
                                        IdAtrybutu = 0,
                                        Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? System.Convert.ToDecimal(_prod.Ilosc) : (decimal?)null,
                                        Produkt = System.Convert.ToInt32(_prod.KluczObcy),
                                        SK = Wejscie.Opcje.PaczkaSK
                                    });

                                    // Variant rows are appended after their parent row.
                                    Wyjscie.Produkty.AddRange(atrybutyOutPutTemp);


                                    // Only an exact count of 25 triggers a send, and the list is
                                    // replaced afterwards, so each flush carries exactly 25
                                    // products.
                                    if (batchProducts.Count == 25)
                                    {
                                        RetriveProducts(batchProducts, conn);
                                        batchProducts = new List<Shops.Definitions.ShoperRest.Manage.Bulk.Product>();
                                    }
                                }
                            }
                            else
                            {
                                // The ERP id for the log entry comes from Symbol; a non-numeric
                                // Symbol logs ErpId 0.
                                int.TryParse(_prod.Symbol, out int idSK);
                                evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.ProductMissingInShop, ErpId = idSK });
                            }
                        }
                        #region typowany Exception
                        catch (Exception ex1)
                        {
                            // A failure in one item is logged and the loop moves on to the next
                            // item, so one bad product does not stop the batch.
                            evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu:*" + _prod.Symbol2 + "* spowodował wyjątek. Opis: " + ex1.Message, ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, StackTrace = ex1.StackTrace, Type = EventType.UpdateError });
                        }
                        #endregion
                    }

                    // Deferred pass for variant-matched items: each distinct product id is
                    // processed once, however many of its items were queued.
                    if (otherUpdates.Count > 0)
                    {
                        List<int> productUpdates = otherUpdates.GroupBy(a => a.ProductId).Select(a => a.Key).ToList();

                        bool czyPromocja = false;
                        foreach (int prodID in productUpdates)
                        {
                            // The bulk entry id starts from the cached SKU of this product. When
                            // that SKU is non-empty it is replaced by the code returned from the
                            // API for the product id.
                            string code = string.Empty;
                            DictionaryShop dic = CacheObject.Where(a => a.Typ == TypDictionary.Product).Where(a => a.Id == prodID).FirstOrDefault();
                            if (dic != null)
                                code = dic.SKU;
                            if (!string.IsNullOrEmpty(code))
                                code = GetProduct(conn, prodID).code;
                            // Only the shop stocks with options are rebuilt, with the same
                            // stock-reset rule as the main pass; the body carries nothing but the
                            // stock object and these options.
                            List<ProductStock> stocks = GetStocks(conn, prodID, Wejscie.Opcje.EnableUrlEncode).Where(x => x.options.Count > 0).ToList();

                            Shops.Definitions.ShoperRest.Manage.Products.Product product = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                            product.stock = new Shops.Definitions.ShoperRest.Manage.Products.Stock();
                            if (stocks.Count > 0)
                            {
                                List<ProduktOutPut> atrybutyOutPutTemp = new List<ProduktOutPut>();
                                // Candidates are every item, attribute rows included, whose
                                // SklepId was resolved to this product id, and pairing is by stock
                                // id alone.
                                List<item> _atrybuty = xProdukt.Produkty.Cast<item>().ToList().Where(a => a.SklepId == prodID.ToString()).ToList();

                                stocks.ForEach(x =>
                                {
                                    item _atrybut = _atrybuty.Where(a => a.AtrybutId == x.stock_id).FirstOrDefault();
                                    x.stock = 0;
                                    if (_atrybut != null)
                                    {
                                        DateTime dataPromoKoniecAtrybut;
                                        DateTime.TryParse(_atrybut.DataPromocji, out dataPromoKoniecAtrybut);
                                        decimal Ilosc = 0;
                                        decimal.TryParse(_atrybut.Ilosc, out Ilosc);

                                        x.stock = (Wejscie.Opcje.CzyAktualizowac.StanSzybka || Wejscie.Opcje.TylkoStan) ? Ilosc : (decimal?)null;
                                        if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                            x.active = _atrybut.Widok == "on" ? 1 : 0;

                                        if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                        {
                                            // czyPromocja is declared false before the loop and
                                            // not changed within it, so in this pass prices follow
                                            // the branch below: base price always, and wholesale
                                            // and special prices only when positive.
                                            if (czyPromocja && Wejscie.Opcje.CzyAktualizowac.Cena)
                                            {
                                                decimal cenaNowa = (_atrybut.Brutto1 - _atrybut.CenaPromoB);
                                                SpecialOffer offerOption = new SpecialOffer()
                                                {
                                                    date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                                    date_to = new DateTime(dataPromoKoniecAtrybut.Year, dataPromoKoniecAtrybut.Month, dataPromoKoniecAtrybut.Day, 0, 0, 1),
                                                    discount = cenaNowa,
                                                    condition_type = 2,
                                                    product_id = prodID,
                                                    stocks = new int[] { x.stock_id.Value },
                                                    discount_type = 2
                                                };

                                                conn.DoRequest<int?>("specialoffers", SendHelperREST.TypeREST.POST, offerOption);
                                                x.price_type = 1;
                                                x.price = (_atrybut.Brutto1);
                                            }
                                            else if (Wejscie.Opcje.CzyAktualizowac.Cena)
                                            {
                                                x.price_type = 1;
                                                x.price_type_wholesale = 0;
                                                x.price_type_special = 0;
                                                x.price = (_atrybut.Brutto1);
                                                if (_atrybut.Brutto2 > 0)
                                                {
                                                    x.price_type_wholesale = 1;
                                                    x.price_wholesale = (_atrybut.Brutto2);
                                                }
                                                if (_atrybut.Brutto3 > 0)
                                                {
                                                    x.price_type_special = 1;
                                                    x.price_special = (_atrybut.Brutto3);
                                                }
                                            }
                                        }

                                        if (!Wejscie.Opcje.TylkoStan && _atrybut.StatusDostepnosci != "0" && !string.IsNullOrWhiteSpace(_atrybut.StatusDostepnosci) && Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                                        {
                                            int Dostepnosc = 0;
                                            if (int.TryParse(_atrybut.StatusDostepnosci, out Dostepnosc))
                                                x.availability_id = Dostepnosc;
                                        }
                                        if (!string.IsNullOrWhiteSpace(_atrybut.CzasDostepnosci) && _atrybut.CzasDostepnosci != "0" && Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                        {
                                            int CzasDostepnosc = 0;
                                            if (int.TryParse(_atrybut.CzasDostepnosci, out CzasDostepnosc))
                                                x.delivery_id = CzasDostepnosc;
                                        }

                                        // One output row per paired stock. No parent row is
                                        // written in this pass.
                                        atrybutyOutPutTemp.Add(new ProduktOutPut
                                        {
                                            Paczka = Wejscie.Opcje.PaczkaSK,
                                            Sklep = Wejscie.IdUstawienia,
                                            IdSklepu = prodID,
                                            Symbol = _atrybut.Symbol3,
                                            Dystrybutor = _atrybut.Dystrybutor,
                                            DBName = Wejscie.DBName,
                                            Nazwa = _atrybut.Nazwa,
                                            Data = DateTime.Now,
                                            Status = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? true : (bool?)null,
                                            Cena = Wejscie.Opcje.CzyAktualizowac.Cena ? _atrybut.Netto1 : (decimal?)null,
                                            Wirtualny = _atrybut.WirtualnyId,
                                            IdAtrybutu = x.stock_id.GetValueOrDefault(),
                                            Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? System.Convert.ToDecimal(_atrybut.Ilosc) : (decimal?)null,
                                            Produkt = Convert.ToInt32(_atrybut.KluczObcy),
                                            SK = Wejscie.Opcje.PaczkaSK
                                        });

                                        _atrybuty.Remove(_atrybut);
                                    }
                                });

                                product.options = stocks;
                                Wyjscie.Produkty.AddRange(atrybutyOutPutTemp);
                            }

                            // The product is queued even when it has no option stocks, in which
                            // case the body holds only an empty stock object.
                            batchProducts.Add(new Shops.Definitions.ShoperRest.Manage.Bulk.Product
                            {
                                body = product,
                                id = code,
                                method = "PUT",
                                path = $"/webapi/rest/products/{prodID}"
                            });
                        }

                    }

                    // The leftover bodies are sent here, including every product from the deferred
                    // pass, so this last send can hold more than 25 entries.
                    if (batchProducts.Count > 0)
                        RetriveProducts(batchProducts, conn);

                    return true;
                }
                catch (Exception ex)
                {
                    // An exception outside the per-item handling aborts the whole run. It is
                    // logged without a SKU, and any bodies not yet sent are dropped.
                    evLog.Add(new EventLogHelper { ErrMsg = ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.UpdateError });

                    return false;
                }
            }
        }
    }
