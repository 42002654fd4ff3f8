/*
 * Exports ERP products to BaseLinker and reads them back, and every call goes through
 * BaseLinkerConnector requests. Dokladna sends one full product and SetAtrybut one variant, both
 * taken from Wejscie. Szybka takes a batch of ERP items, resolves their BaseLinker product and
 * variant ids (creating missing variants along the way), then pushes stock and prices in one mass
 * request each. Ukryj sets the stock of all linked products to zero, and PobierzProdukty downloads
 * every BaseLinker product into a DataSet. Failed requests are logged to evLog rather than thrown,
 * and successful sends from Dokladna, SetAtrybut and Szybka add rows to Wyjscie.Produkty, so
 * callers read both lists after a call.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Update;
using static ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerHelper;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Data.ELRALIN;
using ixraLio.ExtensionMethods;
using ixraLio.objekty.ShopEngines.BaseLinker;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Update;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Requests = ixraLio.objekty.ShopEngines.BaseLinker.Requests;
using Responses = ixraLio.objekty.ShopEngines.BaseLinker.Responses;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Product export adapter for BaseLinker; Wejscie and BaseLinkerConnector come from the base
    /// class and are used by every sending method here.
    /// </summary>
    class BaseLinker : ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerConnectableWithInput, IProdukt
    {
        /// <summary>
        /// Collects every error, warning and info entry the methods produce; request failures land
        /// here with BaseLinkerConnector.ErrorMsg, and the bool results only say whether something
        /// went wrong.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Returned unchanged by UpdateCache; nothing in this class fills it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Receives one ProduktOutPut per product or variant that Dokladna, SetAtrybut or Szybka
        /// sent successfully.
        /// </summary>
        public output Wyjscie { get; set; }

        public BaseLinker() : base()
        {
            // Every method reads Wejscie (options, shop settings id, product data), so it must be
            // filled before any of them is called.
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        public List<Status.ShopStatus> OtherSKU()
        {
            return new List<Status.ShopStatus>();
        }

        /// <summary>
        /// Hands back CacheObject as it is; no request is made.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Sends the single product in Wejscie.Produkt as a full add-product request and records it
        /// in Wyjscie on success. The BaseLinker id comes from SklepId when positive, otherwise
        /// from a search by part number and barcode. Only a search error or a duplicated SKU
        /// aborts; every other search status takes productsIds.Id as it is, which may be 0.
        /// </summary>
        public bool Dokladna()
        {
            var status = true;
            var productId = 0;
            if(Wejscie.Produkt.Wlasciwosci.SklepId > 0)
            {
                productId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
            }
            else
            {
                var productsIds = BaseLinkerHelper.SearchProductIdBySymbol(BaseLinkerConnector, Wejscie.Produkt.Wlasciwosci.p_PN,
                    Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, false);
                // Both statuses stop the export of this product; the status name becomes the log
                // message and the method returns false.
                if (productsIds.Status == ProductIdInfo.SearchStatus.SEARCH_ERROR ||
                    productsIds.Status == ProductIdInfo.SearchStatus.SKU_DUPLICATION)
                {
                    status = false;
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = productsIds.Status.ToString(),
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Produkty
                    });
                }
                else
                {
                    productId = productsIds.Id;
                }
            }
            if(status)
            {
                var requestProduct = DokladnaFillProduct();
                // product_id is filled only for a known shop id; with 0 it keeps its default value
                // in the request.
                if (productId > 0)
                {
                    requestProduct.product_id = productId;
                }

                // A null response means the request failed, and the connector's ErrorMsg then
                // holds the reason.
                var response = BaseLinkerConnector.SendRequest<Responses.Add.AddProduct>(requestProduct);
                if (response == null)
                {
                    status = false;
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = BaseLinkerConnector.ErrorMsg,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Produkty
                    });
                }
                else
                {
                    // A single product has no variant, so the output row gets variant id 0; the
                    // stored id is the one BaseLinker returned.
                    AddProduktOutPut(response.product_id, 0, Wejscie);
                }
            }
            return status;
        }

        /// <summary>
        /// Maps Wejscie.Produkt onto the add-product request, with prices sent as gross values.
        /// decimal.ToInt32 truncates toward zero, so a stock of 4.7 is sent as 4 and a parsed VAT
        /// of 23.5 as 23, and it throws OverflowException outside the int range.
        /// </summary>
        private Requests.Add.AddProduct DokladnaFillProduct()
        {
            return new Requests.Add.AddProduct()
            {
                category_id = IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId),
                description =  Wejscie.Produkt.Opis.p_Opis,
                description_extra1 = Wejscie.Produkt.Opis.p_Skrot,
                description_extra2 = Wejscie.Produkt.Opis.p_Uwaga,
                ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
                man_name = Wejscie.Produkt.Opis.p_Producent,
                name = Wejscie.Produkt.Opis.p_Nazwa,
                price_brutto = Wejscie.Produkt.Cena.Brutto.p_Cena,
                price_wholesale_brutto = Wejscie.Produkt.Cena.Brutto.p_Hurt,
                quantity = decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc),
                sku = Wejscie.Produkt.Wlasciwosci.p_PN,
                tax_rate = decimal.ToInt32(DecimalHelper.ParseString(Wejscie.Produkt.Cena.p_VAT)),
                weight = Wejscie.Produkt.Wlasciwosci.p_Waga
            };
        }

        /// <summary>
        /// Builds the output row for Dokladna and SetAtrybut from the input model. Status is set to
        /// true because it is only called after a successful send. Cena takes the net price from
        /// Wejscie, while the requests carry gross prices.
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, input wejscie)
        {
            ProduktOutPut okp1 = new ProduktOutPut();
            okp1.Paczka = wejscie.Opcje.PaczkaSK;
            okp1.Sklep = wejscie.IdUstawienia;
            okp1.IdSklepu = productId;
            okp1.Symbol = wejscie.Produkt.Wlasciwosci.p_PN;
            okp1.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            okp1.DBName = wejscie.DBName;
            okp1.Nazwa = wejscie.Produkt.Opis.p_Nazwa;
            okp1.Data = DateTime.Now;
            okp1.Status = true;
            okp1.Cena = wejscie.Produkt.Cena.Netto.p_Cena;
            okp1.Wirtualny = wejscie.Produkt.Wlasciwosci.p_Wirtualny;
            okp1.IdAtrybutu = variantId;
            okp1.Ilosc = wejscie.Produkt.Stan.Ilosc;
            okp1.Produkt = wejscie.Produkt.Wlasciwosci.Produkt;
            Wyjscie.Produkty.Add(okp1);
        }


        /// <summary>
        /// Builds the output row for Szybka from an ERP item whose values arrive as strings and are
        /// parsed here. A variant item is recorded under Symbol3, a plain item under Symbol2, and
        /// Status is true only when Widok is exactly "1".
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, ixraLio.ERP.item product)
        {
            ProduktOutPut okp1 = new ProduktOutPut();
            okp1.Paczka = Wejscie.Opcje.PaczkaSK;
            okp1.Sklep = Wejscie.IdUstawienia;
            okp1.IdSklepu = productId;
            okp1.Symbol = product.CzyJestAtrybut ? product.Symbol3 : product.Symbol2;
            okp1.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            okp1.DBName = Wejscie.DBName;
            okp1.Nazwa = product.Nazwa;
            okp1.Data = DateTime.Now;
            okp1.Status = product.Widok == "1";
            okp1.Cena = DecimalHelper.ParseString(product.Cena);
            okp1.Wirtualny = product.WirtualnyId;
            okp1.IdAtrybutu = variantId;
            okp1.Ilosc = DecimalHelper.ParseString(product.Ilosc);
            okp1.Produkt = IntHelper.ParseString(product.KluczObcy);
            Wyjscie.Produkty.Add(okp1);
        }


        /// <summary>
        /// Working record for one ERP item in Szybka: it holds the resolved BaseLinker ids, the
        /// stock and prices to send, and the source item. A non-blank Message marks the item as
        /// failed, which keeps it out of both mass requests and sends it to the error log instead
        /// of Wyjscie.
        /// </summary>
        private class SzybkaProductInfo : IMassQuantityProductInfo, IMassPriceProductInfo
        {
            public int BaseLinkerProductId { get; set; }
            public int BaseLinkerVariantId { get; set; }
            public string Message { get; set; }
            public int Quantity { get; set; }
            public decimal NettoPrice { get; set; }
            public decimal NettoPriceWholesale { get; set; }
            public int Vat { get; set; }
            public ixraLio.ERP.item EmoProductData { get; set; }
        }

        /// <summary>
        /// Fast update of a package of ERP items. Ids for all items are resolved first; then stock
        /// is sent and, unless TylkoStan is set, prices, each as a single mass request. Status
        /// turns false only when a whole mass request fails; per-item problems go to evLog and
        /// leave status true.
        /// </summary>
        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            bool status = true;
            // Resolving ids can already write to BaseLinker, because missing variants are created
            // during this step, before any stock or price is sent.
            List<SzybkaProductInfo> allProductsInfo = GatherAllProductInfo(xProdukt.Produkty.Cast<ERP.item>());
            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
            {
                var quantityUpdater = new MassQuantityUpdater(BaseLinkerConnector);
                // Counts the items whose Message is still blank; the Select does not change the
                // count, so this is the number of rows PrepareRequest will add.
                int stockForUpdate = allProductsInfo.Where(prod => string.IsNullOrWhiteSpace(prod.Message))
                    .Select(prod => new Requests.Update.UpdateProductsQuantity.DataRow(prod.BaseLinkerProductId,
                    prod.BaseLinkerVariantId, prod.Quantity)).Count();
                // With nothing to send the request is skipped entirely, and this branch then logs
                // none of the items that already carry a Message.
                if (stockForUpdate > 0)
                {
                    quantityUpdater.PrepareRequest(allProductsInfo);
                    var quantityUpdateResponse = quantityUpdater.SendRequest();
                    if (quantityUpdateResponse == null)
                    {
                        status = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Wystąpił błąd przy aktualizacji stanu: " + BaseLinkerConnector.ErrorMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Produkty
                        });
                    }
                    else
                    {
                        // Warnings from the stock call set Message on the items they concern, so
                        // those items are also left out of the later price request.
                        var responses = new List<MassUpdateResponse> { quantityUpdateResponse };
                        JoinWarningsToProducts(allProductsInfo, responses);
                        // Runs after each successful mass call over the whole list, so when both
                        // stock and prices are sent, items without a Message get an output row
                        // from each call and failed items are logged by each call.
                        AddOutPutsAndWriteErrors(allProductsInfo);
                    }
                }
            }

            // Runs after the stock step, so items that got warnings there already carry a Message
            // and are skipped here.
            if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
            {
                var priceUpdater = new MassPriceUpdater(BaseLinkerConnector);
                int pricesForUpdate = allProductsInfo.Where(prod => string.IsNullOrWhiteSpace(prod.Message))
                    .Select(prod => new Requests.Update.UpdateProductsPrices.PriceDataRow(prod.BaseLinkerProductId,
                    prod.BaseLinkerVariantId, prod.Vat, prod.NettoPrice, prod.NettoPriceWholesale)).Count();
                if (pricesForUpdate > 0)
                {
                    // The price rows carry NettoPrice and NettoPriceWholesale, which
                    // PrepareAllProductsInfo filled from Brutto1 and Brutto2.
                    priceUpdater.PrepareRequest(allProductsInfo);
                    var responsePriceUpdate = priceUpdater.SendRequest();
                    if (responsePriceUpdate == null)
                    {
                        status = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Wystąpił błąd przy aktualizacji cen: " + BaseLinkerConnector.ErrorMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Produkty
                        });
                    }
                    else
                    {
                        var responses = new List<MassUpdateResponse> { responsePriceUpdate };
                        JoinWarningsToProducts(allProductsInfo, responses);
                        AddOutPutsAndWriteErrors(allProductsInfo);
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Turns per-product warnings from the mass responses into item Messages. Warnings are
        /// grouped by their key, the BaseLinker product id, and repeated texts are removed. Because
        /// all variants of a product share one product id, variant items keep only the warnings
        /// whose text contains their own variant id, and plain items drop warnings that mention
        /// "Batch number".
        /// </summary>
        private void JoinWarningsToProducts(List<SzybkaProductInfo> allProductsInfo, IEnumerable<MassUpdateResponse> responses)
        {
            // Each response is paired with its warnings, but only the warning is used later;
            // ToDictionary meets no duplicate key because GroupBy has already merged equal keys.
            var warnings = responses
                .SelectMany(response => response.warnings, (response, warning) => new { response, warning })
                .GroupBy(a => a.warning.Key, a => a.warning)
                .Select(productWarnings => new { ProductId = productWarnings.Key,
                    Warnings = productWarnings.Select(w => w.Value).Distinct() })
                .ToDictionary(v => v.ProductId, v => v.Warnings);
            // Items that already failed keep their earlier Message; warnings are not added to it.
            foreach (var product in allProductsInfo.Where(prod => string.IsNullOrWhiteSpace(prod.Message)))
            {
                IEnumerable<string> productWarnings;
                if (warnings.TryGetValue(product.BaseLinkerProductId, out productWarnings))
                {
                    IEnumerable<string> variantsWarnings;
                    if (product.EmoProductData.CzyJestAtrybut)
                    {
                        // Example: product 100 has warnings "variant 55: ..." and "variant 61:
                        // ..."; the item with variant id 55 keeps only the first. The test is a
                        // plain substring match on the id's text.
                        variantsWarnings = productWarnings.Where(war => war.Contains(product.BaseLinkerVariantId.ToString()));
                    }
                    else
                    {
                        // For plain items, warnings that mention "Batch number" are ignored, so
                        // they alone never fail an item.
                        variantsWarnings = productWarnings.Where(war => !war.Contains("Batch number"));
                    }
                    // An item whose warnings were all filtered out keeps a blank Message and still
                    // counts as successful.
                    if (variantsWarnings.Count() > 0)
                    {
                        product.Message = string.Join(Environment.NewLine, variantsWarnings);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the items into successes, which get an output row, and failures, which get a log
        /// entry. The not-found text is the Message that FindProductIdBySymbol sets when the search
        /// returned nothing for the symbol, and it is logged as a warning instead of a product
        /// error.
        /// </summary>
        private void AddOutPutsAndWriteErrors(List<SzybkaProductInfo> allProductsInfo)
        {
            foreach (var product in allProductsInfo)
            {
                if (string.IsNullOrWhiteSpace(product.Message))
                {
                    AddProduktOutPut(product.BaseLinkerProductId, product.BaseLinkerVariantId, product.EmoProductData);
                }
                else
                {
                    if (product.Message.Contains("Nie ma takiego produktu"))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie znaleziono produktu w bazie. Symbol =" + product.EmoProductData.Symbol2 + Environment.NewLine + product.Message,
                            SKU = product.EmoProductData.Symbol2,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Warning
                        });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Wystąpił błąd sku: " + product.EmoProductData.Symbol2 + Environment.NewLine + product.Message,
                            SKU = product.EmoProductData.Symbol2,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Produkty
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Searches all unlinked items in one batch call before the per-item loop, so the loop only
        /// looks up results by symbol.
        /// </summary>
        private List<SzybkaProductInfo> GatherAllProductInfo(IEnumerable<ixraLio.ERP.item> products)
        {
            var productsIdsBySymbol = GetUnlinkedProductsIds(products, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN,
                    Wejscie.Opcje.RemoveDuplicteProduct);
            return PrepareAllProductsInfo(products, productsIdsBySymbol);
        }

        /// <summary>
        /// Builds one SzybkaProductInfo per ERP item in input order and never drops an item; a
        /// failed item is kept with a Message. Ids already stored in SklepId and AtrybutId are used
        /// as they are. Only a missing product id is looked up, and for variant items a missing
        /// variant id is found on the parent or created there.
        /// </summary>
        private List<SzybkaProductInfo> PrepareAllProductsInfo(IEnumerable<ixraLio.ERP.item> products,
            List<ProductIdInfo> unlinkedProductsIds)
        {
            var allProducts = new List<SzybkaProductInfo>(products.Count());
            foreach (var prod in products)
            {
                var product = new SzybkaProductInfo();
                // When SklepId parses to 0, the item counts as unlinked and the lookup below runs.
                product.BaseLinkerProductId = IntHelper.ParseString(prod.SklepId);
                product.BaseLinkerVariantId = prod.AtrybutId;
                product.EmoProductData = prod;
                product.Message = string.Empty;
                decimal quantity = 0;
                decimal priceBrutto = 0;
                // decimal.TryParse writes 0 to its out variable when parsing fails, so the 23 here
                // does not survive a bad VAT text: "abc" gives tax 0, "8" gives 8. Parsing uses
                // the current culture.
                decimal tax = 23;
                decimal.TryParse(prod.Ilosc, out quantity);
                priceBrutto = prod.Brutto1;
                decimal.TryParse(prod.VAT, out tax);
                if (product.BaseLinkerProductId == 0)
                {
                    // Variant items are looked up by their parent's symbol, because the product id
                    // belongs to the parent.
                    FindProductIdBySymbol(prod.CzyJestAtrybut ? prod.SymbolRodzica : prod.Symbol2, unlinkedProductsIds, product);
                }
                if (prod.CzyJestAtrybut)
                {
                    // A variant item whose parent id could not be resolved already carries a
                    // Message and is left as it is.
                    if (product.BaseLinkerProductId != 0)
                    {
                        var featuresList = GatherFeatureValues(prod);
                        // Example: feature values "Red", blank and "XL" give the name "Red XL",
                        // which is used both to match and to name variants.
                        var features = string.Join(" ", featuresList);
                        if (product.BaseLinkerVariantId == 0)
                        {
                            // Variant data is fetched one parent at a time, so the only product
                            // returned is the parent.
                            var productVariantsData = GetProductsData(new[] { product.BaseLinkerProductId });
                            var parentData = productVariantsData.Values.FirstOrDefault();
                            // A failed or empty fetch leaves no parent data and marks the item as
                            // failed.
                            if (parentData == null)
                            {
                                product.Message = "Nie udało się pobrać wariantów produktu";
                            }
                            else
                            {
                                // FindVariant returns 0 when neither the SKU nor the name matches,
                                // and -1 when a match is ambiguous.
                                product.BaseLinkerVariantId = FindVariant(parentData, prod.Symbol3, features);
                            }
                        }
                        // Only a plain miss (0) creates a variant; -1 from an ambiguous match is
                        // not 0, so nothing is created for it.
                        if (product.BaseLinkerVariantId == 0 && string.IsNullOrWhiteSpace(product.Message))
                        {
                            // Creates the variant with the item's Symbol3 as SKU, its barcode and
                            // its Brutto1 price; the quantity is parsed to int here, separately
                            // from the decimal quantity used below.
                            product.BaseLinkerVariantId = AddVariant(product.BaseLinkerProductId, product.EmoProductData.Symbol3,
                                product.EmoProductData.KodKreskowy, features,
                                prod.Brutto1, IntHelper.ParseString(prod.Ilosc));
                            if (product.BaseLinkerVariantId == 0)
                            {
                                product.Message = "Nie udało się dodać wariantu produktu";
                            }
                        }
                    }
                }
                // The cast truncates, so a stock of 2.9 is sent as 2.
                product.Quantity = (int)quantity;
                product.NettoPrice = priceBrutto;
                product.NettoPriceWholesale = prod.Brutto2;
                product.Vat = (int)tax;
                allProducts.Add(product);
            }

            return allProducts;
        }

        /// <summary>
        /// Adds a variant to the given BaseLinker product and returns its new id, or 0 after
        /// logging when the request fails. The price_netto argument is sent as price_brutto, and
        /// callers pass the gross Brutto1. The EAN is set only when it is not blank.
        /// </summary>
        private int AddVariant(int productId, string variantSku, string variantEan,
            string name, decimal price_netto, int quantity)
        {
            int variantId = 0;
            var requestAddVariant = new Requests.Add.AddProductVariant();
            requestAddVariant.product_id = productId;
            requestAddVariant.name = name;
            requestAddVariant.price_brutto = price_netto;
            requestAddVariant.quantity = quantity;
            requestAddVariant.sku = variantSku;
            if (!string.IsNullOrWhiteSpace(variantEan))
            {
                requestAddVariant.ean = variantEan;
            }
            var responseAddVariant = BaseLinkerConnector.SendRequest<Responses.Add.AddProductVariant>(requestAddVariant);
            if (responseAddVariant == null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = BaseLinkerConnector.ErrorMsg,
                    SKU = variantSku,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Produkty
                });
            }
            else
            {
                variantId = responseAddVariant.variant_id;
            }
            return variantId;
        }

        /// <summary>
        /// Fetches full product data, including variants, for the given ids and keys the result by
        /// SKU. A failed request is logged and returns an empty dictionary, which callers treat as
        /// missing parent data. Dictionary.Add throws ArgumentException if two returned products
        /// share a SKU, and ArgumentNullException for a null SKU.
        /// </summary>
        private Dictionary<string, Responses.Get.GetProductsData.Product> GetProductsData(IEnumerable<int> idsCollection)
        {
            var productDictionary = new Dictionary<string, Responses.Get.GetProductsData.Product>();
            var requestGetVariant = new Requests.Get.GetProductsData();
            requestGetVariant.products = idsCollection;
            var responseGetVariant = BaseLinkerConnector.SendRequest<Responses.Get.GetProductsData>(requestGetVariant);
            if (responseGetVariant == null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Wystąpił błąd przy pobieraniu wariantów produktu: " + BaseLinkerConnector.ErrorMsg,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Produkty
                });
            }
            else
            {
                foreach (var product in responseGetVariant.products)
                {
                    productDictionary.Add(product.Value.sku, product.Value);
                }
            }
            return productDictionary;
        }

        /// <summary>
        /// Selects the items that need an id lookup: those without a shop product id, and variant
        /// items without a variant id even when the parent id is known. Variant items are searched
        /// by parent symbol. Distinct uses searchProduct's equality to merge repeats, such as
        /// several variants of one parent.
        /// </summary>
        private List<ProductIdInfo> GetUnlinkedProductsIds(IEnumerable<ixraLio.ERP.item> products, bool findEAN, bool removeDuplicateProduct = false)
        {
            var productsToSearch = products
                .Where(prod => IntHelper.ParseString(prod.SklepId) == 0 || (prod.CzyJestAtrybut && prod.AtrybutId == 0))
                .Select(prod => new searchProduct
                {
                    SKU = prod.CzyJestAtrybut ? prod.SymbolRodzica : prod.Symbol2,
                    EAN = prod.KodKreskowy
                })
                .Distinct();
            return BaseLinkerHelper.SearchProductsIdsBySymbol(BaseLinkerConnector, productsToSearch, findEAN, removeDuplicateProduct);
        }

        /// <summary>
        /// Collects up to five non-blank feature values of an ERP item in fixed order; blank values
        /// are skipped, so their positions are not kept.
        /// </summary>
        private List<string> GatherFeatureValues(ixraLio.ERP.item product)
        {
            var featureValues = new List<string>();
            AddFeatureValue(product.CechaWartosc, featureValues);
            AddFeatureValue(product.CechaWartosc2, featureValues);
            AddFeatureValue(product.CechaWartosc3, featureValues);
            AddFeatureValue(product.CechaWartosc4, featureValues);
            AddFeatureValue(product.CechaWartosc5, featureValues);
            return featureValues;
        }

        /// <summary>
        /// Does the same for the attribute model used by SetAtrybut, so both paths build variant
        /// names from feature values in the same way.
        /// </summary>
        private List<string> GatherFeatureValues(Atrybut attributeData)
        {
            var featureValues = new List<string>();
            AddFeatureValue(attributeData.Wartosc, featureValues);
            AddFeatureValue(attributeData.Wartosc2, featureValues);
            AddFeatureValue(attributeData.Wartosc3, featureValues);
            AddFeatureValue(attributeData.Wartosc4, featureValues);
            AddFeatureValue(attributeData.Wartosc5, featureValues);
            return featureValues;
        }

        private void AddFeatureValue(string featureValue, List<string> featureValueCollection)
        {
            if (!string.IsNullOrWhiteSpace(featureValue))
            {
                featureValueCollection.Add(featureValue);
            }
        }

        /// <summary>
        /// Applies the batch search result for one symbol, using only the first result with that
        /// symbol. A positive id links the item. A result without a positive id turns its status
        /// name into the Message. No result at all gives the not-found Message, which
        /// AddOutPutsAndWriteErrors logs as a warning.
        /// </summary>
        private void FindProductIdBySymbol(string symbol, List<ProductIdInfo> unlinkedProductsIds, SzybkaProductInfo szybkaProductInfo)
        {
            var productIdInfo = unlinkedProductsIds.Where(a => a.SKU == symbol).FirstOrDefault();
            if (productIdInfo != null && productIdInfo.Id > 0)
            {
                szybkaProductInfo.BaseLinkerProductId = productIdInfo.Id;
            }
            else if (productIdInfo != null)
            {
                szybkaProductInfo.Message = productIdInfo.Status.ToString();
            }
            else
            {
                szybkaProductInfo.Message = "Nie ma takiego produktu w bazie";
            }
        }

        /// <summary>
        /// Looks for a variant on the parent, first by SKU and then, if nothing matched, by feature
        /// name. DefaultIfEmpty(0).SingleOrDefault yields 0 for no match and the id for one match,
        /// and it throws InvalidOperationException for two or more; that exception is caught,
        /// logged and turned into -1. A -1 from the SKU step skips the name step, because only 0
        /// starts it.
        /// </summary>
        private int FindVariant(Responses.Get.GetProductsData.Product product, string variantSku, string features)
        {
            var variantId = 0;
            try
            {
                variantId = product.variants.Where(x => x.sku == variantSku).Select(x => x.variant_id).DefaultIfEmpty(0).SingleOrDefault();
            }
            catch (InvalidOperationException ioe)
            {
                variantId = -1;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Produkt z tagiem {product.product_id} ma więcej niż jeden wariant o sku {variantSku}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ioe.StackTrace,
                    SKU = variantSku,
                    Type = EventType.Exception
                });
            }
            try
            {
                if (variantId == 0)
                {
                    variantId = product.variants.Where(x => x.name == features).Select(x => x.variant_id).DefaultIfEmpty(0).SingleOrDefault();
                }
            }
            catch (InvalidOperationException ioe)
            {
                variantId = -1;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Produkt z tagiem {product.product_id} ma więcej niż jeden wariant o cechach {features}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ioe.StackTrace,
                    SKU = variantSku,
                    Type = EventType.Exception
                });
            }
            return variantId;
        }

        public bool GetAtrybut(List<ProductAtrybutModelView> xAtrybuty)
        {
            return false;
        }

        /// <summary>
        /// Sends the one variant described by Wejscie to BaseLinker. The parent id comes from
        /// SklepId or, when that is 0, from a search by the parent symbol without EAN. The variant
        /// id comes from p_AtrybutId or, when that is 0, from FindVariant on the parent's data. The
        /// send always uses AddProductVariant with variant_id filled in, and a -1 from a failed
        /// fetch or an ambiguous match stops it.
        /// </summary>
        public bool SetAtrybut()
        {
            var status = true;
            var productId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
            int variantId = (int)Wejscie.Produkt.Wlasciwosci.p_AtrybutId;
            if (productId == 0)
            {
                var productIdInfo = BaseLinkerHelper.SearchProductIdBySymbol(BaseLinkerConnector, Wejscie.Produkt.Wlasciwosci.symbolRodzica, string.Empty, false, false);
                // Any search result without an id counts as failure; productId stays 0, so the
                // rest of the method is skipped.
                if (productIdInfo.Id == 0)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = productIdInfo.Status.ToString(),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                        Type = EventType.Produkty
                    });
                    status = false;
                }
                else
                {
                    productId = productIdInfo.Id;
                }
            }
            if (productId != 0)
            {
                var featuresList = GatherFeatureValues(Wejscie.Produkt.Atrybut);
                var features = string.Join(" ", featuresList);
                if (variantId == 0)
                {
                    var productVariantsData = GetProductsData(new[] { productId });
                    // Only the parent is requested, so the only product returned is the parent.
                    var parentData = productVariantsData.Values.FirstOrDefault();
                    if (parentData == null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie udało się pobrać wariantów produktu",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                            Type = EventType.Produkty
                        });
                        status = false;
                        variantId = -1;
                    }
                    else
                    {
                        // An ambiguous match returns -1, which stops the send below but leaves
                        // status true, unlike the failed fetch; FindVariant has already logged it.
                        variantId = FindVariant(parentData, Wejscie.Produkt.Wlasciwosci.p_PNcecha, features);
                    }
                }
                // Both 0 and a positive variant id are sent as they are; only -1 is held back.
                if (variantId != -1)
                {
                    var requestAddVariant = new Requests.Add.AddProductVariant();
                    requestAddVariant.product_id = productId;
                    requestAddVariant.variant_id = variantId;
                    // The feature string is also the variant name, the same value FindVariant
                    // matched on.
                    requestAddVariant.name = features;
                    requestAddVariant.price_brutto = Wejscie.Produkt.Cena.Brutto.p_Cena;
                    // Truncates the stock to int and throws OverflowException outside the int
                    // range.
                    requestAddVariant.quantity = decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc);
                    requestAddVariant.sku = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
                    if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                    {
                        requestAddVariant.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                    }

                    var responseAddVariant = BaseLinkerConnector.SendRequest<Responses.Add.AddProductVariant>(requestAddVariant);
                    if (responseAddVariant == null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = $"Podczas Aktualizowania produktu {Wejscie.Produkt.Wlasciwosci.p_PN} wystąpił błąd: {BaseLinkerConnector.ErrorMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Produkty
                        });
                        status = false;
                    }
                    else
                    {
                        // Recorded with the variant id that BaseLinker returned in its response.
                        AddProduktOutPut(productId, responseAddVariant.variant_id, Wejscie);
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Minimal record for Ukryj, which only sends stock; Message is never set, so its null
        /// passes the blank-Message filter in PrepareRequest.
        /// </summary>
        private class MassQuantityProductInfo : IMassQuantityProductInfo
        {
            public int BaseLinkerProductId { get; set; }
            public int BaseLinkerVariantId { get; set; }
            public string Message { get; set; }
            public int Quantity { get; set; }
        }

        /// <summary>
        /// Collects quantity rows into one UpdateProductsQuantity request and sends it in a single
        /// call. PrepareRequest appends with AddRange, so calling it twice sends the rows of both
        /// calls, and it leaves out items with a non-blank Message. SendRequest returns the
        /// connector's result, which callers treat as failed when it is null.
        /// </summary>
        private class MassQuantityUpdater
        {
            private ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerConnector baseLinkerConnector;
            private Requests.Update.UpdateProductsQuantity updateQuantityRequest;

            public MassQuantityUpdater(ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerConnector baseLinkerConnector)
            {
                this.baseLinkerConnector = baseLinkerConnector;
                updateQuantityRequest = new Requests.Update.UpdateProductsQuantity();
                updateQuantityRequest.products = new List<Requests.Update.UpdateProductsQuantity.DataRow>();
            }

            public void PrepareRequest(IEnumerable<IMassQuantityProductInfo> productsToUpdate)
            {
                var rows = productsToUpdate
                    .Where(prod => string.IsNullOrWhiteSpace(prod.Message))
                    .Select(prod => new Requests.Update.UpdateProductsQuantity.DataRow(prod.BaseLinkerProductId,
                        prod.BaseLinkerVariantId, prod.Quantity));
                updateQuantityRequest.products.AddRange(rows);
            }

            public MassUpdateResponse SendRequest()
            {
                return baseLinkerConnector.SendRequest<MassUpdateResponse>(updateQuantityRequest);
            }
        }

        /// <summary>
        /// Follows the same pattern for prices: PriceDataRow objects, each carrying VAT, price and
        /// wholesale price for one product and variant, are added to the request's list of DataRow.
        /// </summary>
        private class MassPriceUpdater
        {
            private ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerConnector baseLinkerConnector;
            private Requests.Update.UpdateProductsPrices updatePricesRequest;

            public MassPriceUpdater(ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerConnector baseLinkerConnector)
            {
                this.baseLinkerConnector = baseLinkerConnector;
                updatePricesRequest = new Requests.Update.UpdateProductsPrices();
                updatePricesRequest.products = new List<Requests.Update.UpdateProductsPrices.DataRow>();
            }

            public void PrepareRequest(IEnumerable<IMassPriceProductInfo> productsToUpdate)
            {
                IEnumerable<Requests.Update.UpdateProductsPrices.DataRow> rows = productsToUpdate
                    .Where(prod => string.IsNullOrWhiteSpace(prod.Message))
                    .Select(prod => new Requests.Update.UpdateProductsPrices.PriceDataRow(prod.BaseLinkerProductId,
                        prod.BaseLinkerVariantId, prod.Vat, prod.NettoPrice, prod.NettoPriceWholesale));
                updatePricesRequest.products.AddRange(rows);
            }

            public MassUpdateResponse SendRequest()
            {
                return baseLinkerConnector.SendRequest<MassUpdateResponse>(updatePricesRequest);
            }
        }

        /// <summary>
        /// Hides all linked products of the current shop and package by setting their stock to 0 in
        /// one mass request. Rows come from the database through DanezBazy.GetDane and are kept
        /// only when their shop id is positive; a missing variant id becomes 0. The Where and
        /// Select run lazily when PrepareRequest enumerates them, and the request is sent even when
        /// no row qualifies.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            var status = true;
            var productCollection = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog)
                .Where(prod => prod.psk_IdSklepu.HasValue ? prod.psk_IdSklepu.Value > 0 : false)
                .Select(prod => new MassQuantityProductInfo
                {
                    BaseLinkerProductId = (int)prod.psk_IdSklepu.Value,
                    BaseLinkerVariantId = (int)(prod.psk_Atrybut ?? 0),
                    Quantity = 0,
                });

            var quantityUpdater = new MassQuantityUpdater(BaseLinkerConnector);
            quantityUpdater.PrepareRequest(productCollection);
            var quantityUpdateResponse = quantityUpdater.SendRequest();
            if (quantityUpdateResponse == null)
            {
                status = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Wystąpił błąd: " + BaseLinkerConnector.ErrorMsg,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Produkty
                });
            }
            else if (quantityUpdateResponse.warnings.Count > 0)
            {
                // Any warning fails the call: one summary entry is logged, followed by one entry
                // per warning with its key and text.
                status = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Wystąpił problem przy ukrywaniu produktów. Produkty nie istnieją w bazie Baselinker.",
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Produkty
                });
                foreach (var w in quantityUpdateResponse.warnings)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"{w.Key}: {w.Value}",
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Produkty
                    });
                }
            }

            return status;
        }

        public void GetDane()
        {
        }

        /// <summary>
        /// Downloads every BaseLinker product with its variants and images into the DataSet layout
        /// from ProduktyPomoc.GetDS. Table 0 gets product rows, table 1 variant rows and table 5
        /// image rows, linked through the product id and p_PN. Download failures are logged and
        /// only leave rows out.
        /// </summary>
        public System.Data.DataSet PobierzProdukty()
        {
            var products = ProduktyPomoc.GetDS();
            foreach (var product in DownloadBaseLinkerProducts())
            {
                var toolkitTableRow = products.Tables[0].NewRow();
                toolkitTableRow[0] = true;
                toolkitTableRow[1] = "Produkt";
                toolkitTableRow[2] = product.product_id;
                toolkitTableRow[3] = string.Empty;
                // With SymbolToId the BaseLinker product id becomes the symbol. Otherwise the SKU
                // is used, and the EAN is taken only when the SKU is empty and the EAN is not;
                // when both are empty, the empty SKU is written.
                if (Wejscie.Opcje.SymbolToId)
                {
                    toolkitTableRow["p_PN"] = product.product_id.ToString();
                }
                else
                {
                    toolkitTableRow["p_PN"] = !string.IsNullOrEmpty(product.ean) && string.IsNullOrEmpty(product.sku) ? product.ean : product.sku;
                }
                // The three description parts are joined with line breaks before the placeholders
                // are handled, which keeps the bracket removal below within each part.
                var description = product.description + Environment.NewLine + product.description_extra1 + Environment.NewLine + product.description_extra2;
                toolkitTableRow["p_Kod"] = product.ean;
                toolkitTableRow["p_Nazwa"] = product.name;
                toolkitTableRow["p_Producent"] = product.man_name;
                toolkitTableRow["p_VAT"] = product.tax_rate;
                toolkitTableRow["p_Cena"] = product.price_netto;

                // Each feature pair replaces the placeholder "[name]" in the description with its
                // value.
                if (product.features != null && product.features.Length > 0)
                {
                    foreach (var feature in product.features)
                    {
                        description = description.Replace($"[{feature[0]}]", feature[1]);
                    }
                }
                // Removes any bracketed text that is left. The pattern is greedy and "." does not
                // match line breaks, so on one line it removes everything from the first "[" to
                // the last "]": "A [x] B [y] C" becomes "A  C".
                description = Regex.Replace(description, @"\[.*\]", string.Empty);
                decimal priceWholesale = 0;
                if (product.price_wholesale_netto.HasValue)
                {
                    priceWholesale = product.price_wholesale_netto.Value;
                }
                toolkitTableRow["p_Opis"] = description;
                // A missing wholesale price is written as 0.
                toolkitTableRow["p_Hurt"] = priceWholesale;
                toolkitTableRow["p_ilosc_dost"] = 0;
                toolkitTableRow["p_Dostepne"] = 0;
                // The BaseLinker stock goes into p_StanMin, while both availability columns are
                // set to 0.
                toolkitTableRow["p_StanMin"] = product.quantity;
                toolkitTableRow["p_Waga"] = product.weight;
                toolkitTableRow["p_Gr"] = product.category_id;
                products.Tables[0].Rows.Add(toolkitTableRow);

                if (product.variants != null)
                {
                    foreach (var variant in product.variants)
                    {
                        var variantTableRow = products.Tables[1].NewRow();
                        variantTableRow[1] = product.product_id;
                        variantTableRow[2] = 0;
                        variantTableRow[3] = variant.name;
                        variantTableRow[4] = variant.sku;
                        variantTableRow[5] = variant.ean;
                        variantTableRow[6] = variant.quantity;
                        variantTableRow[7] = variant.price;
                        variantTableRow[8] = variant.variant_id;
                        products.Tables[1].Rows.Add(variantTableRow);
                    }
                }

                // The first image of each product is marked as the main one ("Tak"), and every
                // later one as "Nie".
                var defaultImage = true;
                if (product.images != null)
                {
                    foreach (var image in product.images)
                    {
                        var toolkitImageRow = products.Tables[5].NewRow();
                        // Images are linked by the same symbol as the product row's p_PN.
                        toolkitImageRow["p_Nr"] = toolkitTableRow["p_PN"];
                        toolkitImageRow["ob_Nazwa"] = image;
                        toolkitImageRow["Glowne"] = defaultImage ? "Tak" : "Nie";
                        toolkitImageRow["ob_DoKartoteki"] = 0;
                        defaultImage = false;
                        products.Tables[5].Rows.Add(toolkitImageRow);
                    }
                }
            }
            return products;
        }

        /// <summary>
        /// Lists all product ids, then fetches their full data in groups that ChunkBy builds with
        /// size 50, one request per group. A failed group is logged and skipped while the other
        /// groups still load, so the result can be partial; an empty or failed list gives an empty
        /// result.
        /// </summary>
        private IEnumerable<Responses.Get.GetProductsData.Product> DownloadBaseLinkerProducts()
        {
            IEnumerable<Responses.Get.GetProductsData.Product> productList;
            var productListRaw = new List<Responses.Get.GetProductsData.Product>();
            var productsListToDownload = GetProductsList();
            if (productsListToDownload.Count() > 0)
            {
                // Distinct drops repeated ids, so no product is requested twice.
                var productsByParts = productsListToDownload.Select(x => x.product_id).ToList().Distinct().ToList().ChunkBy<int>(50);
                foreach (var productIds in productsByParts)
                {
                    var requestGetProducts = new Requests.Get.GetProductsData();
                    requestGetProducts.products = productIds;
                    var responseGetProducts = BaseLinkerConnector.SendRequest<Responses.Get.GetProductsData>(requestGetProducts);
                    if (responseGetProducts == null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Wystąpił problem z pobraniem danych produktów: " + BaseLinkerConnector.ErrorMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Produkty
                        });
                    }
                    else
                    {
                        productListRaw.AddRange(responseGetProducts.products.Select(x => x.Value));
                    }
                }
                productList = productListRaw;
            }
            else
            {
                productList = new List<Responses.Get.GetProductsData.Product>();
            }
            return productList;
        }

        /// <summary>
        /// Makes one list request with the request's default settings and returns its products, or
        /// an empty list after logging on failure.
        /// </summary>
        private IEnumerable<Responses.Get.GetProductsList.DataRow> GetProductsList()
        {
            IEnumerable<Responses.Get.GetProductsList.DataRow> productsListFromRequest;
            var requestGetProductsIs = new Requests.Get.GetProductsList();
            var responseGetProductsList = BaseLinkerConnector.SendRequest<Responses.Get.GetProductsList>(requestGetProductsIs);
            if (responseGetProductsList == null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Wystąpił problem z pobraniem listy produktów: " + BaseLinkerConnector.ErrorMsg,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Produkty
                });
                productsListFromRequest = new List<Responses.Get.GetProductsList.DataRow>();
            }
            else
            {
                productsListFromRequest = responseGetProductsList.products;
            }
            return productsListFromRequest;
        }

        public bool CleanCache()
        {
            return true;
        }

        /// <summary>
        /// Logs an Info entry saying that BaseLinker does not pass product versions and returns
        /// false, whatever the arguments.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Baselinker nie przekazuje wersji produktu",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Info
            });
            return false;
        }

        /// <summary>
        /// Lets MassPriceUpdater accept any record that has ids, a Message for filtering and price
        /// data; SzybkaProductInfo implements it.
        /// </summary>
        private interface IMassPriceProductInfo
        {
            int BaseLinkerProductId { get; }
            int BaseLinkerVariantId { get; }
            string Message { get; }
            decimal NettoPrice { get; }
            decimal NettoPriceWholesale { get; }
            int Vat { get; }
        }

        /// <summary>
        /// Lets MassQuantityUpdater take both SzybkaProductInfo from Szybka and
        /// MassQuantityProductInfo from Ukryj.
        /// </summary>
        private interface IMassQuantityProductInfo
        {
            int BaseLinkerProductId { get; }
            int BaseLinkerVariantId { get; }
            string Message { get; }
            int Quantity { get; }
        }

    }
}
