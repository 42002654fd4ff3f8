/*
 * Sends ERP product data to an online shop through its SOAP web API (with one JSON call) and reads
 * products back from it. GetConfig fetches each shop URL's configuration once and caches it in a
 * static list. GetSklepId picks from it the shop whose name equals the URL without its scheme. The
 * lookup helpers store that id in the ShopId field, and later requests build their shopsMask bit
 * from it. Dokladna sends one product in full, Szybka edits known products in batches of 100,
 * Ukryj sets a product-level flag on stored products, and PobierzProdukty turns downloaded
 * products into DataSet rows. Accepted products become records in Wyjscie.Produkty, while faults
 * are written to evLog.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.ERP;
using ixraLio.objekty;
using ixraLio.objekty.Action;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using static ixraLio.Eksport.Interface.Produkt.IAIShop;
using ixraLio.Eksport.Interface.Produkt.IAI.Product;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt. An instance must have Wejscie filled (login, password, URL, options and
    /// product data) before any operation is called, because every operation reads those values and
    /// none of them checks them first.
    /// </summary>
    class IAIShop : IProdukt
    {
        /// <summary>
        /// Inserted as the version segment of every gate URL built in this class (systemconfig/get,
        /// products/update, productsstocks/get and products/get), so changing it moves all of these
        /// calls at once.
        /// </summary>
        public const int SoapVersion = 221;
        /// <summary>
        /// Shop id of the matched configuration entry. Every lookup helper overwrites it, and so do
        /// the shop loops in Dokladna and Szybka. Requests build their shopsMask from it as 1
        /// &lt;&lt; (ShopId - 1); for example, ShopId 3 gives mask 4 (binary 100). PobierzProdukty
        /// also compares it with productShopsAttributes.shopId.
        /// </summary>
        private int ShopId;

        /// <summary>
        /// Configuration responses cached per URL. Because the field is static, all instances in
        /// the process share it. GetConfig only appends to it and nothing in this class removes
        /// entries, so each URL's configuration is fetched once.
        /// </summary>
        public static List<ConfigIAI> ShopConfig = new List<ConfigIAI>();
        /// <summary>
        /// One cache entry: the URL string exactly as it was passed to GetConfig, together with the
        /// configuration response returned for that URL.
        /// </summary>
        public class ConfigIAI
        {
            /// <summary>
            /// Compared by plain string equality. The same shop written with a different scheme or
            /// with a trailing slash therefore gets its own cache entry and its own fetch.
            /// </summary>
            public string Url { get; set; }
            public calbetro.WSDL.IAI_GetShopsData.responseType Konfiguracja { get; set; }
        }
        /// <summary>
        /// Returned unchanged by UpdateCache. This class only creates the list empty and never adds
        /// anything to it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Collects errors, warnings and Creating events from every operation. When a method
        /// returns false, or when individual products failed, the caller has to read this list to
        /// find the reason.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Search mode and search text read only by PobierzProdukty, which passes them straight to
        /// LogInAndDownloadProducts. An empty szukajNazwa sends no product filter, so the whole
        /// shop is listed.
        /// </summary>
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }

        /// <summary>
        /// Input for every operation: credentials, shop URL, settings id, warehouse id, options
        /// and, for Dokladna, the single product to send.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives one ProduktOutPut record for each product that the shop accepted. Rejected
        /// products never appear here.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Creates empty input, output and lists so the properties are not null right after
        /// construction. The caller still has to fill Wejscie before calling an operation.
        /// </summary>
        public IAIShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Returns a new empty list on every call, so this implementation reports no extra SKUs.
        /// </summary>
        public List<Status.ShopStatus> OtherSKU()
        {
            return new List<Status.ShopStatus>();
        }

        #region Metoda Dokladna

        /// <summary>
        /// Sends one create-or-update request for Wejscie.Produkt. Returns true only if nothing
        /// threw, the response has no top-level fault and no product result carries faults. The
        /// product lookup has to run first: when Product is null (not found), the name,
        /// description, weight, VAT and producer are sent whatever the CzyAktualizowac flags say,
        /// so a newly created product gets all of them.
        /// </summary>
        public bool Dokladna()
        {
            bool ret = true;
            try
            {
                // Searches by symbol in both productCode and productSizeCodeExternal.
                // FirstOrDefault stops the lazy iterator at the first hit, so at most one page is
                // requested when a match exists. Enumerating it also refreshes ShopId.
                var Product = LogInAndDownloadProducts(Wejscie.Produkt.Wlasciwosci.p_PN, czegoSzukac.symbol).FirstOrDefault();

                // The barcode search runs only when three things hold: the option is on, nothing
                // was found by symbol, and the barcode is a valid GTIN of length 8, 12, 13 or 14.
                // Any other barcode is never searched.
                if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && Product == null && GetStandardType(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy) != calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.None)
                {
                    Product = LogInAndDownloadProducts(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, czegoSzukac.ean).FirstOrDefault();
                }
                // The key is derived from the hashed password, and this same login-and-key pair
                // authenticates the update call at the end of the method.
                var authenticate = new calbetro.WSDL.IAI_SetProducts.authenticateType()
                {
                    userLogin = Wejscie.Login,
                    authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };
                var Stock = new List<calbetro.WSDL.IAI_SetProductsStocks.getProductResponseType>();

                // Starts from the ERP quantity. With order reservation on, the quantities in the
                // shop's unfinished orders are added to it. Example: ERP stock 10 plus unfinished
                // orders of 2 and 1 on size "uniw" gives 13.
                decimal stan = Wejscie.Produkt.Stan.Ilosc;
                if (Wejscie.Opcje.IAI_OrderReservation)
                {
                    // The stock query uses the stored shop id SklepId, not the productId of the
                    // Product found above.
                    Stock = LogInAndDownloadStock(new List<int>() { (int)Wejscie.Produkt.Wlasciwosci.SklepId });
                    if (Stock.Count > 0)
                    {
                        // Matches on the identValue string, so the shop must return the id in the
                        // same decimal form that int.ToString() produces.
                        var prod = Stock.Where(a => a.ident.identValue == Wejscie.Produkt.Wlasciwosci.SklepId.ToString()).FirstOrDefault();

                        if (prod != null && prod.quantities != null && prod.quantities.orders_unfinished != null)
                        {
                            foreach (var order in prod.quantities.orders_unfinished)
                            {
                                if (order.sizes != null)
                                {
                                    // Only order lines of size "uniw" are counted, which is the
                                    // single size this method writes. Quantities of any other size
                                    // are not added.
                                    foreach (var item in order.sizes.Where(a => a.size_name == "uniw"))
                                    {
                                        stan += (decimal)item.quantity;
                                    }
                                }
                            }
                        }
                    }
                }
                // Cached per URL after the first call, so this is usually not a network round
                // trip. If it throws, the exception lands in the catch below and the method
                // returns false.
                var konf = GetConfig(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);

                float Tax = 0;
                float.TryParse(Wejscie.Produkt.Cena.p_VATSymbol, out Tax);

                int i = 0;
                var shops = new List<calbetro.WSDL.IAI_SetProducts.productShopsAttributeType>();
                foreach (var shop in konf.shops)
                {
                    string url = Wejscie.Url.Replace("http://", string.Empty).Replace("https://", string.Empty);
                    if (shop.shop_name == url)
                    {
                        var pshop = new calbetro.WSDL.IAI_SetProducts.productShopsAttributeType();
                        if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                        {
                            // p_Widok true maps to shopInVisible no, and false maps to yes. The
                            // Specified flag decides whether the serializer writes the field at
                            // all, so leaving it false keeps the shop's current value.
                            pshop.shopInVisible = Wejscie.Produkt.Stan.p_Widok ? calbetro.WSDL.IAI_SetProducts.shopInVisibleType.no : calbetro.WSDL.IAI_SetProducts.shopInVisibleType.yes;
                            pshop.shopInVisibleSpecified = true;
                        }
                        else
                        {
                            pshop.shopInVisibleSpecified = false;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Cena)
                        {
                            // The minimal price is the gross purchase price, and it is sent only
                            // when it is greater than zero.
                            pshop.productMinimalPrice = (float)Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
                            pshop.productMinimalPriceSpecified = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu > 0 ? true : false;

                            pshop.productRetailPrice = (float)Wejscie.Produkt.Cena.Brutto.p_Cena;
                            // The retail price is the gross price and is also sent only when
                            // positive. A zero price leaves the shop's value in place.
                            pshop.productRetailPriceSpecified = Wejscie.Produkt.Cena.Brutto.p_Cena > 0 ? true : false;

                            // p_Hurt is sent as the wholesale price only when it differs from the
                            // retail price, is positive and is higher than the purchase price.
                            // Otherwise the retail price is sent as the wholesale price. Example:
                            // retail 100, wholesale 90, purchase 70 sends 90; retail 100,
                            // wholesale 60, purchase 70 sends 100.
                            if (Wejscie.Produkt.Cena.Brutto.p_Cena != Wejscie.Produkt.Cena.Brutto.p_Hurt && Wejscie.Produkt.Cena.Brutto.p_Hurt > 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > Wejscie.Produkt.Cena.Brutto.p_CenaZakupu)
                            {
                                pshop.productWholesalePrice = (float)Wejscie.Produkt.Cena.Brutto.p_Hurt;
                                pshop.productWholesalePriceSpecified = true;
                            }
                            else
                            {
                                pshop.productWholesalePrice = (float)Wejscie.Produkt.Cena.Brutto.p_Cena;
                                pshop.productWholesalePriceSpecified = true;
                            }
                        }
                        else
                        {
                            // With price updates off, all three Specified flags are false, so no
                            // price of any kind is sent.
                            pshop.productMinimalPriceSpecified = false;
                            pshop.productRetailPriceSpecified = false;
                            pshop.productWholesalePriceSpecified = false;
                        }

                        pshop.shopId = shop.shop_id;
                        pshop.shopIdSpecified = true;

                        // Overwrites ShopId with the matched shop. The shopsMask below is built
                        // from it, and when several shops match, the last one wins.
                        ShopId = shop.shop_id;
                        shops.Add(pshop);
                        i++;
                    }
                }

                // Stays 0, so sizesGroupIdSpecified is false and no sizes group is sent.
                int SledzeniePartie = 0;

                // Stays 0 unless the configured stocks contain MagazynId. In that case the
                // quantity below is sent with stockId 0.
                int Magazyn = 0;

                foreach (var stock in konf.stocks)
                {
                    if (stock.stock_id == Wejscie.MagazynId)
                    {
                        Magazyn = stock.stock_id;
                        break;
                    }
                }

                calbetro.WSDL.IAI_SetProducts.productLongDescriptionsType Opis = null;
                calbetro.WSDL.IAI_SetProducts.productNamesType Nazwa = null;
                calbetro.WSDL.IAI_SetProducts.productSizeType[] Sizes = null;

                // Description and name are sent when their update flag is set or when the product
                // was not found, so a new product always gets both. Otherwise they stay null and
                // are left out of the request.
                if (Wejscie.Opcje.CzyAktualizowac.Opis || Product == null)
                {
                    calbetro.WSDL.IAI_SetProducts.productLongDescriptionsType od = new calbetro.WSDL.IAI_SetProducts.productLongDescriptionsType();
                    od.productLongDescriptionsLangData = new calbetro.WSDL.IAI_SetProducts.productLongDescriptionLangDataType[]{
                        new calbetro.WSDL.IAI_SetProducts.productLongDescriptionLangDataType()
                        {
                            langId = "pol",
                            productLongDescription = Wejscie.Produkt.Opis.p_Opis,
                        },
                    };
                    Opis = od;
                }

                Nazwa = null;

                if (Wejscie.Opcje.CzyAktualizowac.Nazwa || Product == null)
                {
                    var pnt = new calbetro.WSDL.IAI_SetProducts.productNamesType();
                    pnt.productNamesLangData = new calbetro.WSDL.IAI_SetProducts.productNameLangDataType[]{
                        new calbetro.WSDL.IAI_SetProducts.productNameLangDataType()
                        {
                            langId = "pol",
                            productName = Wejscie.Produkt.Opis.p_Nazwa,
                        },
                    };
                    Nazwa = pnt;
                }
                // The producer code starts as the supplier number and is replaced by the barcode
                // whenever one is present. The standard is what GetStandardType reports for that
                // barcode: None for a barcode that is not a valid GTIN. A non-empty barcode
                // therefore replaces the supplier number even when it is not valid.
                string sProducerCodes = Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy;
                calbetro.WSDL.IAI_SetProducts.producerCodesStandardType enumProducerCodesStandard = calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.None;

                if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    sProducerCodes = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                    enumProducerCodesStandard = GetStandardType(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                }


                // Stock is sent as a single size "uniw": its external code is p_PN, its quantity
                // is stan and its warehouse is Magazyn. With stock updates off, Sizes stays null
                // and no size data is sent.
                if (Wejscie.Opcje.CzyAktualizowac.Stan)
                {
                    Sizes = new calbetro.WSDL.IAI_SetProducts.productSizeType[] { new calbetro.WSDL.IAI_SetProducts.productSizeType()
                                {
                                    sizeId = "uniw",
                                    sizePanelName = "uniw",
                                    productSizeCodeExternal = Wejscie.Produkt.Wlasciwosci.p_PN,
                                    productSizeCodeProducer = sProducerCodes,
                                    productStocksData = new calbetro.WSDL.IAI_SetProducts.productStocksDataType()
                                    {
                                        productStocksQuantities = new calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType[]
                                        {
                                            new calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType()
                                            {
                                                productSizeQuantity = stan,
                                                stockId = Magazyn,
                                                productSizeQuantitySpecified = true
                                            }
                                        }
                                    }
                                }
                            };


                }
                // Uses modification type all and allows adding a missing producer; Szybka and
                // Ukryj use edit. No productId is set. The product is described by
                // productSizeCodeExternal, productDisplayedCode and the producer code.
                calbetro.WSDL.IAI_SetProducts.requestType requset = new calbetro.WSDL.IAI_SetProducts.requestType()
                {
                    authenticate = authenticate,
                    @params = new calbetro.WSDL.IAI_SetProducts.paramsType()
                    {
                        settings = new calbetro.WSDL.IAI_SetProducts.settingsType()
                        {
                            settingModificationType = calbetro.WSDL.IAI_SetProducts.settingModificationTypeType.all,
                            settingAddingProducerAllowed = calbetro.WSDL.IAI_SetProducts.settingAddingProducerAllowedType.yes
                        },

                        products = new calbetro.WSDL.IAI_SetProducts.productType[]{
                            new calbetro.WSDL.IAI_SetProducts.productType()
                            {
                                // Fixed values sent on every call: availability profile 1, product
                                // type normal, POS flag "y", one item per wrapper, priority 1 and
                                // quantity-based availability management. delivererIdSpecified
                                // false keeps the deliverer out. shopsMask comes from the ShopId
                                // last set by the shop loop above.
                                availableProfile = 1,
                                availableProfileSpecified = true,

                                delivererId = 0,
                                delivererIdSpecified = false,
                                productSizeCodeExternal = Wejscie.Produkt.Wlasciwosci.p_PN,
                                productDisplayedCode = Wejscie.Produkt.Wlasciwosci.p_PN,
                                productSizeCodeProducer = sProducerCodes,
                                productShopsAttributes = shops.ToArray(),
                                producerCodesStandard = enumProducerCodesStandard,
                                productTaxCode = Wejscie.Produkt.Wlasciwosci.p_PKWIU,

                                shopsMask = 1 << (ShopId - 1),
                                shopsMaskSpecified = true,
                                productShopsPricesConfig = calbetro.WSDL.IAI_SetProducts.productShopsPricesConfigType.@fixed,

                                productLongDescriptions = Opis,
                                productNames = Nazwa,

                                productType1 = calbetro.WSDL.IAI_SetProducts.productTypeType.normal,
                                productType1Specified = true,

                                productEnableInPos = "y",
                                productInWrapper = 1,
                                productInWrapperSpecified = true,
                                productPriority = 1,
                                productAvailabilityManagementType = calbetro.WSDL.IAI_SetProducts.productAvailabilityManagementTypeType.quantityCount,
                                productAvailabilityManagementTypeSpecified = true,
                                currencyId = Wejscie.Produkt.Cena.p_Waluta,
                                productSizes = Sizes,
                                sizesGroupId = SledzeniePartie,
                                sizesGroupIdSpecified = SledzeniePartie > 0
                            },
                        }
                    }
                };

                if (Wejscie.Opcje.CzyAktualizowac.Wage || Product == null)
                {
                    // The weight is multiplied by 1000 and truncated toward zero, so 1.2345
                    // becomes 1234.
                    requset.@params.products[0].productWeight = (int)(Wejscie.Produkt.Wlasciwosci.p_Waga * 1000);
                    requset.@params.products[0].productWeightSpecified = true;
                }
                else
                {
                    requset.@params.products[0].productWeightSpecified = false;
                }
                if (Wejscie.Opcje.CzyAktualizowac.VAT || Product == null)
                {
                    // Unlike the TryParse above, float.Parse throws on a VAT symbol that is not
                    // numeric in the current culture. The exception ends in the catch and the
                    // method returns false.
                    requset.@params.products[0].productVat = float.Parse(Wejscie.Produkt.Cena.p_VATSymbol);
                    requset.@params.products[0].productVatSpecified = true;
                }
                else
                {
                    requset.@params.products[0].productVatSpecified = false;
                }
                if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    // An empty or whitespace KategoriaId leaves the category unsent. A non-numeric
                    // one throws from int.Parse and the call ends in the catch.
                    requset.@params.products[0].categoryId = !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.KategoriaId) ? int.Parse(Wejscie.Produkt.Wlasciwosci.KategoriaId) : 0;
                    requset.@params.products[0].categoryIdSpecified = !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.KategoriaId);
                }
                else
                {
                    requset.@params.products[0].categoryIdSpecified = false;
                }
                if (Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
                {
                    // p_Widok true sends "y" and false sends "n". When Dostepnosc is off, the
                    // field stays null and is not set at all.
                    requset.@params.products[0].productInVisible = Wejscie.Produkt.Stan.p_Widok ? "y" : "n";
                }
                // The producer name is sent when its flag is on or the product is new. Together
                // with settingAddingProducerAllowed yes, the shop may add that producer.
                if (Wejscie.Opcje.CzyAktualizowac.Producent || Product == null)
                {
                    requset.@params.products[0].producerName = Wejscie.Produkt.Opis.p_Producent;
                }

                // A new WCF client is created for each call. Its endpoint is replaced with the
                // products/update gate of Wejscie.Url, so whatever default address the client has
                // is not used.
                using (var client = new calbetro.WSDL.IAI_SetProducts.ApiProductsPortTypeClient())
                {
                    client.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=products/update/{1}/soap", Wejscie.Url, SoapVersion)));

                    var odp = client.update(requset);

                    // A non-empty top-level faultString marks the whole request as failed and no
                    // output record is produced. errors is read without a null check, so a
                    // response that lacks it throws into the catch.
                    if (!string.IsNullOrWhiteSpace(odp.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = string.Format("Błąd podczas metody dokładnej. Symbol: *{0}*. Opis : {1}", Wejscie.Produkt.Wlasciwosci.p_PN, odp.errors.faultString),
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                        ret = false;
                    }
                    else
                    {
                        // Every product result with an empty faults array adds one output record
                        // keyed by the shop's productId. The recorded price is the net p_Cena,
                        // although gross prices were sent.
                        foreach (var p in odp.results.productsResults)
                        {
                            if (p.faults.Length == 0)
                            {
                                ProduktOutPut paka = new ProduktOutPut();
                                paka.Paczka = Wejscie.Opcje.PaczkaSK;
                                paka.Sklep = Wejscie.IdUstawienia;
                                paka.IdSklepu = p.productId;
                                paka.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                                paka.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                paka.DBName = Wejscie.DBName;
                                paka.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                                paka.Data = DateTime.Now;
                                paka.Status = true;
                                paka.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                                paka.Wirtualny = 0;
                                paka.IdAtrybutu = 0;
                                paka.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                                paka.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                                Wyjscie.Produkty.Add(paka);
                            }
                            else
                            {
                                // Every fault of a rejected product is logged as its own entry
                                // with the same SKU, and any rejected product makes the method
                                // return false.
                                foreach (var f in p.faults)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                        ErrMsg = string.Format("Błąd podczas metody dokładnej. Symbol: *{0}*. Opis : {1}", Wejscie.Produkt.Wlasciwosci.p_PN, f.faultString),
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = bralaVik.Helpers.New.EventType.Error
                                    });
                                }
                                ret = false;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, including parse errors and transport failures, is logged as an
                // Error with its stack trace and the method returns false.
                evLog.Add(new EventLogHelper()
                {
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    ErrMsg = e.Message,
                    StackTrace = e.StackTrace,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Maps a barcode to a GTIN standard by its length, but only after IsValidGtin accepts it.
        /// Lengths 8, 12, 13 and 14 give GTIN8, GTIN12, GTIN13 and GTIN14. A rejected code or any
        /// other length gives None; for example, a valid 13-digit code gives GTIN13 and a 10-digit
        /// code gives None.
        /// </summary>
        private calbetro.WSDL.IAI_SetProducts.producerCodesStandardType GetStandardType(string EAN)
        {
            if (ixraLio.objekty.ean.IsValidGtin(EAN) && EAN.Length == 12)
            {
                return calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.GTIN12;
            }
            else if (ixraLio.objekty.ean.IsValidGtin(EAN) && EAN.Length == 13)
            {
                return calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.GTIN13;
            }
            else if (ixraLio.objekty.ean.IsValidGtin(EAN) && EAN.Length == 14)
            {
                return calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.GTIN14;
            }
            else if (ixraLio.objekty.ean.IsValidGtin(EAN) && EAN.Length == 8)
            {
                return calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.GTIN8;
            }
            return calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.None;
        }

        #endregion

        #region Konfiguracja
        /// <summary>
        /// Returns the cached configuration for url, or fetches it from the systemconfig gate. A
        /// response whose errors.faultCode is 1 is returned but not cached, so the next call tries
        /// again. Exceptions from the fetch reach the caller; GetSklepId catches them, while the
        /// other operations end in their own catch.
        /// </summary>
        public static calbetro.WSDL.IAI_GetShopsData.responseType GetConfig(string login, string pwd, string url)
        {
            // Restores an empty list if the public static field has been set to null from
            // elsewhere.
            if (ShopConfig == null)
            {
                ShopConfig = new List<ConfigIAI>();
            }
            // Looks the cache up by exact url string, and the first matching entry is used.
            var conf = ShopConfig.Where(a => a.Url == url).FirstOrDefault();
            if (conf != null)
            {
                return conf.Konfiguracja;
            }

            var authenticate = new calbetro.WSDL.IAI_GetShopsData.authenticateType();
            var client = new calbetro.WSDL.IAI_GetShopsData.SystemConfigPortTypeClient();
            var requset = new calbetro.WSDL.IAI_GetShopsData.requestType();

            calbetro.WSDL.IAI_GetShopsData.responseType response = new calbetro.WSDL.IAI_GetShopsData.responseType();

            // The endpoint is built from url at call time, and the key is made from the hashed
            // password the same way as in the other requests.
            client.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=systemconfig/get/{1}/soap", url, SoapVersion)));
            authenticate.userLogin = login;
            authenticate.authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(pwd));
            requset.authenticate = authenticate;

            response = client.get(requset);

            // With ?., a missing errors object compares as null != 1, which is true, so such
            // responses are cached as well. Only faultCode 1 is kept out of the cache.
            if (response.errors?.faultCode != 1)
            {
                ShopConfig.Add(new ConfigIAI() { Url = url, Konfiguracja = response });
            }

            return response;
        }
        #endregion

        #region Szybka
        /// <summary>
        /// Edits existing shop products in batches of 100, one update call per batch, for the items
        /// of xProdukt that are not attributes. Each item is resolved to a shop product id, either
        /// its stored SklepId or a lookup. Items with no id are logged as Creating events and
        /// skipped. Returns true once all batches are processed, even when products or whole
        /// batches were rejected; only an exception returns false.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            bool ret = false;
            try
            {
                // Unlike Dokladna, the warehouse id is taken straight from MagazynId and is not
                // checked against the configured stocks.
                int Magazyn = (int)Wejscie.MagazynId;
                bool czyXLs = false;
                // AplikacjaID 4 is the only value for which the deliverer name can be sent later,
                // and only when DystrybutorJakoDostawca is also on.
                if (Wejscie.AplikacjaID == 4) { czyXLs = true; }
                // Records are held here until the shop accepts their product id. The list lives
                // across all batches, not one batch.
                List<ProduktOutPut> pakaDlaSklepu = new List<ProduktOutPut>();
                // Keeps only items whose CzyJestAtrybut is false and splits them into chunks of up
                // to 100; for example, 250 items give batches of 100, 100 and 50. Cast<item>()
                // throws if Produkty holds anything else, which ends the method through the catch.
                var produkt = xProdukt.Produkty.Cast<item>().ToList().Where(pro => pro.CzyJestAtrybut == false).ToList().Select(pro => pro).ToList().ChunkBy(100);

                var authenticate = new calbetro.WSDL.IAI_SetProducts.authenticateType()
                {
                    userLogin = Wejscie.Login,
                    authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                // Fetched once before the loop and then reused for the shop matching of every item
                // in every batch.
                var konf = GetConfig(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);
                foreach (var prod in produkt)
                {
                    var productsAdd = new List<calbetro.WSDL.IAI_SetProducts.productType>();
                    // Uses edit mode, no producer adding and no base price calculation for sizes.
                    // products is replaced with the collected entries after the item loop.
                    calbetro.WSDL.IAI_SetProducts.requestType requset = new calbetro.WSDL.IAI_SetProducts.requestType()
                    {
                        authenticate = authenticate,
                        @params = new calbetro.WSDL.IAI_SetProducts.paramsType()
                        {
                            settings = new calbetro.WSDL.IAI_SetProducts.settingsType()
                            {
                                settingModificationType = calbetro.WSDL.IAI_SetProducts.settingModificationTypeType.edit,
                                settingAddingProducerAllowed = calbetro.WSDL.IAI_SetProducts.settingAddingProducerAllowedType.no,
                                settingCalculateBasePriceSizes = calbetro.WSDL.IAI_SetProducts.settingCalculateBasePriceSizesType.no,
                            },
                            products = new calbetro.WSDL.IAI_SetProducts.productType[0],
                        }
                    };
                    //pobranie danych o produkcie w sklepie
                    var productIds = new List<int>();
                    // Collects the non-zero stored shop ids of the batch for one bulk stock query.
                    // Items that get their id from a lookup below get their own stock query
                    // instead.
                    foreach (var pro in prod)
                    {
                        int id = Convert.ToInt32(pro.SklepId);
                        if (id > 0)
                        {
                            productIds.Add(id);
                        }
                    }
                    var Stocks = new List<calbetro.WSDL.IAI_SetProductsStocks.getProductResponseType>();
                    //jeżeli zaznaczone jest rezerwowanie FV sklepowych
                    if (Wejscie.Opcje.IAI_OrderReservation)
                    {
                        // With reservation off, Stocks stays empty and the reservation step below
                        // is skipped.
                        Stocks = LogInAndDownloadStock(productIds);
                    }

                    foreach (var _prod in prod)
                    {
                        //z Skłepu z tabeli produkty_tab
                        int ObceId = Convert.ToInt32(_prod.SklepId);
                        //z tabeli produkty -> powstałe podczas eksportu od pierwszego eksportu.
                        int IdAtrybutu = (int)_prod.AtrybutId;

                        ProduktOutPut paka;

                        // Stays 0, so no sizes group is sent with any product.
                        int productgroup = 0;

                        int id = 0;
                        //jeżeli nie pobrało id ze słownika podczas eksportu to wtedy szuka w bazie wszedzie poza dostawcą, czyli sprawdza na sklep i innych sklepach
                        calbetro.WSDL.IAI_GetProducts.resultType product = null;
                        // A lookup runs when no shop id is stored or when the item has an
                        // attribute id. In the second case, a found id replaces the stored one,
                        // and a lookup that finds nothing keeps it.
                        if (ObceId == 0 || IdAtrybutu > 0)
                        {
                            // The new algorithm posts the search as JSON and reads only the first
                            // result. The old one pages through SOAP results lazily. Only the old
                            // path sets product, which the size detection below needs, so with the
                            // new algorithm Variant always stays "uniw".
                            if (Wejscie.Opcje.NowyAlgorymtPobieraniaProduktow)
                            {
                                //ilość pobranych wyników jest limitowana do 100 rekordów
                                var r = NewLogInAndDownloadProducts(_prod.Symbol2, czegoSzukac.symbol).FirstOrDefault();

                                // TryParse leaves id at 0 for a null result or a productId that
                                // cannot be parsed, so the id is used only when it is positive.
                                int.TryParse(r?.productId, out id);
                                if (r != null && id > 0)
                                {
                                    ObceId = id;
                                }

                                // The barcode fallback follows the same rule as in Dokladna: the
                                // option is on, there is still no id, and the barcode is a valid
                                // GTIN.
                                if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && ObceId == 0 && GetStandardType(_prod.KodKreskowy) != calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.None)
                                {
                                    // If the list holds a null element, ?. yields null, TryParse
                                    // fails and id stays 0.
                                    int.TryParse(NewLogInAndDownloadProducts(_prod.KodKreskowy, czegoSzukac.ean).FirstOrDefault()?.productId, out id);
                                    if (id > 0)
                                    {
                                        ObceId = id;
                                    }
                                }
                            }
                            else
                            {
                                //ilość pobranych wyników jest limitowana do 100 rekordów  
                                product = LogInAndDownloadProducts(_prod.Symbol2, czegoSzukac.symbol).FirstOrDefault();

                                // The found product is kept in product for the size detection
                                // below. A productId of 0 or less leaves ObceId unchanged.
                                if (product != null && product.productId > 0)
                                {
                                    ObceId = product.productId;
                                }

                                if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && ObceId == 0 && GetStandardType(_prod.KodKreskowy) != calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.None)
                                {
                                    product = LogInAndDownloadProducts(_prod.KodKreskowy, czegoSzukac.ean).FirstOrDefault();

                                    if (product != null && product.productId > 0)
                                    {
                                        ObceId = product.productId;
                                    }
                                }
                            }

                            // The stock record fetched here is appended to this batch's Stocks, so
                            // the reservation step finds it by id in the same way as the bulk
                            // results.
                            if (ObceId > 0 && Wejscie.Opcje.IAI_OrderReservation) //jezeli znaleźlismy w bazie to aktualizujemy rezerwację
                            {
                                List<int> helpInt = new List<int>();
                                helpInt.Add(ObceId);

                                var tempStock = LogInAndDownloadStock(helpInt); // pobieranie aktualnch produktów
                                //jakby nie znalazło to wtedy jedziemy dalej
                                Stocks.AddRange(tempStock); //dodajemy do produktów znalezionych w bazie
                            }
                        }
                        if (ObceId > 0)
                        {
                            string Variant = "uniw";
                            string VariantName = "uniw";
                            // Size detection: the first of the found product's sizes whose
                            // external code equals Symbol2 supplies the size id and panel name.
                            // Without such a size, the single size "uniw" is assumed.
                            if (product != null && product.productSizesAttributes != null)
                            {
                                var index = product.productSizesAttributes.Where(a => a.productSizeCodeExternal == _prod.Symbol2).FirstOrDefault();
                                if (index != null)
                                {
                                    Variant = index.sizeId;
                                    VariantName = index.sizePanelName;
                                }
                            }
                            // A size id other than "uniw" must be numeric, and it then becomes
                            // IdAtrybutu in the output record. A non-numeric size id is logged and
                            // the item is skipped, so nothing is sent or recorded for it.
                            if (Variant != "uniw")
                            {
                                //sprawdzenie czy nie probujemy aktualizować na siłę zmienić identyfikatora produkty sklepu na atrybut, ktory nie istnieje w metodzie szybkiej :(
                                int aID = 0;
                                if (int.TryParse(Variant, out aID))
                                {
                                    IdAtrybutu = aID;
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = string.Format("Błąd przy sprawdzaniu wariantów. Symbol:{0}. Wariant: {1}", _prod.Symbol2, Variant),
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = bralaVik.Helpers.New.EventType.Error,
                                    });
                                    continue;
                                }

                            }
                            float Tax = 0;
                            float.TryParse(_prod.VAT, out Tax);
                            // decimal.TryParse leaves 0 when Ilosc cannot be parsed, so such an
                            // item is sent with quantity 0.
                            decimal stan = 0;
                            decimal.TryParse(_prod.Ilosc, out stan);
                            calbetro.WSDL.IAI_SetProducts.productSizeType[] sizes = null;

                            // Sizes of one shop product are merged within the current batch only,
                            // matched by productId. Sizes of the same product that fall into
                            // different batches are sent as separate entries.
                            if (Variant != "uniw")
                            {
                                // helperProduct.productSizes is null when StanSzybka is off, and
                                // then it stays null.
                                var helperProduct = productsAdd.Where(a => a.productId == ObceId).FirstOrDefault(); //czy istnieje już dodany produkt
                                if (helperProduct != null)
                                {
                                    // Copies the sizes already attached, or none, into a list so
                                    // that one more size with this item's quantity can be
                                    // appended.
                                    List<calbetro.WSDL.IAI_SetProducts.productSizeType> hpsT = (helperProduct.productSizes ?? new calbetro.WSDL.IAI_SetProducts.productSizeType[0]).ToList();
                                    hpsT.Add(new calbetro.WSDL.IAI_SetProducts.productSizeType()
                                    {
                                        sizeId = Variant,
                                        sizePanelName = VariantName,
                                        productSizeCodeExternal = _prod.Symbol2,
                                        productStocksData = new calbetro.WSDL.IAI_SetProducts.productStocksDataType()
                                               {
                                                   productStocksQuantities = new calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType[]
                                                   {
                                                        new calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType()
                                                        {
                                                            productSizeQuantity = stan,
                                                            stockId = Magazyn,
                                                            productSizeQuantitySpecified = true
                                                        }
                                                   }
                                               }
                                    });
                                    // With StanSzybka off, the appended size is discarded again,
                                    // but the item's output record is still created below.
                                    helperProduct.productSizes = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? hpsT.ToArray() : null;

                                    paka = new ProduktOutPut();
                                    paka.Paczka = Wejscie.Opcje.PaczkaSK;
                                    paka.Sklep = Wejscie.IdUstawienia;
                                    paka.IdSklepu = ObceId;
                                    paka.Symbol = _prod.Symbol2;
                                    paka.Dystrybutor = _prod.Dystrybutor;
                                    paka.DBName = Wejscie.DBName;
                                    paka.Nazwa = _prod.Nazwa;
                                    paka.Data = DateTime.Now;
                                    paka.Status = true;
                                    paka.Cena = _prod.Netto1;
                                    paka.Wirtualny = _prod.WirtualnyId;
                                    paka.IdAtrybutu = IdAtrybutu;
                                    paka.Ilosc = Convert.ToDecimal(_prod.Ilosc);
                                    paka.Produkt = Convert.ToInt32(_prod.KluczObcy);
                                    pakaDlaSklepu.Add(paka);
                                    // continue skips the reservation step, the shop attributes and
                                    // the product entry. Prices, visibility and VAT therefore come
                                    // only from the first size of the product in this batch, and
                                    // this size's quantity gets no reservation adjustment.
                                    continue;
                                }
                            }

                            // Adds the quantities of unfinished "uniw" order lines to stan, looked
                            // up in Stocks by ObceId. Example: Ilosc 5 plus orders of 1 and 2
                            // sends 8. The "uniw" filter applies even when Variant is another
                            // size.
                            if (Wejscie.Opcje.IAI_OrderReservation)
                            {
                                var st = Stocks.Where(a => a.ident.identValue == ObceId.ToString()).FirstOrDefault();
                                if (st != null && st.quantities != null && st.quantities.orders_unfinished != null)
                                {
                                    foreach (var order in st.quantities.orders_unfinished)
                                    {
                                        if (order.sizes != null)
                                        {
                                            foreach (var item in order.sizes.Where(a => a.size_name == "uniw"))
                                            {
                                                stan += (decimal)item.quantity;
                                            }
                                        }
                                    }
                                }
                            }


                            // Rebuilt for every item, with the same URL-to-shop_name matching as
                            // in Dokladna.
                            var shops = new List<calbetro.WSDL.IAI_SetProducts.productShopsAttributeType>();
                            foreach (var shop in konf.shops)
                            {
                                string url = Wejscie.Url.Replace("http://", string.Empty).Replace("https://", string.Empty);
                                if (shop.shop_name == url)
                                {
                                    var pshop = new calbetro.WSDL.IAI_SetProducts.productShopsAttributeType();
                                    if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                    {
                                        // Widok must not be null here. "on" in any letter case
                                        // shows the product in the shop (shopInVisible no), and
                                        // any other value hides it.
                                        pshop.shopInVisible = _prod.Widok.ToLower() == "on" ? calbetro.WSDL.IAI_SetProducts.shopInVisibleType.no : calbetro.WSDL.IAI_SetProducts.shopInVisibleType.yes;
                                        pshop.shopInVisibleSpecified = true;
                                    }
                                    else
                                    {
                                        pshop.shopInVisibleSpecified = false;
                                    }
                                    // TylkoStan suppresses prices even when CenaSzybka is on.
                                    // Unlike Dokladna, no minimal price is sent, and when the
                                    // condition fails no wholesale price is sent rather than
                                    // falling back to the retail price.
                                    if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                    {
                                        pshop.productRetailPrice = (float)_prod.Brutto1;
                                        pshop.productRetailPriceSpecified = _prod.Brutto1 > 0 ? true : false;
                                        // Example: Brutto1 123, Brutto2 110.7, Netto2 90 and
                                        // CenaZakupu 70 send 110.7 as the wholesale price. With
                                        // CenaZakupu 95 instead, no wholesale price is sent.
                                        if (_prod.Brutto1 != _prod.Brutto2 && _prod.Brutto2 > 0 && _prod.Netto2 > _prod.CenaZakupu) // _prod.Netto2 - to jest ceny minimalne.
                                        {
                                            pshop.productWholesalePrice = (float)_prod.Brutto2;
                                            pshop.productWholesalePriceSpecified = true;
                                        }
                                        else
                                        {
                                            pshop.productWholesalePriceSpecified = false;
                                        }
                                    }
                                    else
                                    {
                                        pshop.productRetailPriceSpecified = false;
                                        pshop.productWholesalePriceSpecified = false;
                                    }
                                    pshop.shopId = shop.shop_id;
                                    pshop.shopIdSpecified = true;

                                    ShopId = shop.shop_id;
                                    shops.Add(pshop);
                                }
                            }

                            // Only the producer code standard is set on the product; no producer
                            // code itself is sent. An empty barcode, or one that is not a valid
                            // GTIN, gives None.
                            calbetro.WSDL.IAI_SetProducts.producerCodesStandardType enumProducerCodesStandard = calbetro.WSDL.IAI_SetProducts.producerCodesStandardType.None;

                            if (!string.IsNullOrEmpty(_prod.KodKreskowy))
                            {
                                enumProducerCodesStandard = GetStandardType(_prod.KodKreskowy);
                            }

                            // The single size carries Variant, VariantName, a fixed productWeight
                            // of 10 and the quantity for Magazyn. With StanSzybka off, sizes stays
                            // null and no stock is sent.
                            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                sizes = new calbetro.WSDL.IAI_SetProducts.productSizeType[] { new calbetro.WSDL.IAI_SetProducts.productSizeType()
                                {
                                    sizeId = Variant,
                                    sizePanelName = VariantName,
                                    productWeight = 10,
                                        productStocksData = new calbetro.WSDL.IAI_SetProducts.productStocksDataType()
                                    {
                                        productStocksQuantities = new calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType[]
                                        {
                                            new calbetro.WSDL.IAI_SetProducts.productStockQuantitiesType()
                                            {
                                                productSizeQuantity = stan,
                                                stockId = Magazyn,
                                                productSizeQuantitySpecified = true
                                            }
                                        }
                                    }
                                }
                            };
                            }


                            // productId selects the existing shop product for edit mode. shopsMask
                            // uses ShopId as last set by the shop loop or by a lookup.
                            var p = new calbetro.WSDL.IAI_SetProducts.productType()
                            {
                                productId = ObceId,
                                productIdSpecified = true,
                                producerCodesStandard = enumProducerCodesStandard,

                                shopsMask = 1 << (ShopId - 1),
                                shopsMaskSpecified = true,
                                currencyId = _prod.Waluta,
                                productShopsAttributes = shops.ToArray(),
                                productSizes = sizes,
                                sizesGroupId = productgroup,
                                sizesGroupIdSpecified = productgroup > 0
                            };


                            if (Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                            {
                                // Uses the same "on" test as the shop attribute: "on" sends "y"
                                // and any other value sends "n".
                                p.productInVisible = _prod.Widok.ToLower() == "on" ? "y" : "n";
                            }
                            if (Wejscie.Opcje.CzyAktualizowac.VATSzybka)
                            {
                                // float.Parse throws on a non-numeric VATSymbol. That ends all
                                // remaining batches through the catch, while batches already sent
                                // stay applied in the shop.
                                p.productVat = float.Parse(_prod.VATSymbol);
                                p.productVatSpecified = true;
                            }
                            else
                            {
                                p.productVatSpecified = false;
                            }
                            // The deliverer name is sent only for AplikacjaID 4 with the
                            // DystrybutorJakoDostawca option. Otherwise no deliverer is sent.
                            if (czyXLs && Wejscie.Opcje.DystrybutorJakoDostawca)
                            {
                                p.delivererName = _prod.DystrybutorName;
                            }

                            // The output record waits in pakaDlaSklepu and reaches Wyjscie only if
                            // the shop accepts its product id in this batch's response.
                            productsAdd.Add(p);
                            paka = new ProduktOutPut();
                            paka.Paczka = Wejscie.Opcje.PaczkaSK;
                            paka.Sklep = Wejscie.IdUstawienia;
                            paka.IdSklepu = ObceId;
                            paka.Symbol = _prod.Symbol2;
                            paka.Dystrybutor = _prod.Dystrybutor;
                            paka.DBName = Wejscie.DBName;
                            paka.Nazwa = _prod.Nazwa;
                            paka.Data = DateTime.Now;
                            paka.Status = true;
                            paka.Cena = _prod.Netto1;
                            paka.Wirtualny = _prod.WirtualnyId;
                            paka.IdAtrybutu = IdAtrybutu;
                            paka.Ilosc = Convert.ToDecimal(_prod.Ilosc);
                            paka.Produkt = Convert.ToInt32(_prod.KluczObcy);
                            pakaDlaSklepu.Add(paka);

                        }
                        else // jakby nie znalazło w bazie
                        {
                            // Not found: the ERP id is taken from Symbol when it is numeric, or 0
                            // otherwise, and logged with the Creating event type. Nothing is sent
                            // for the item.
                            int ErpIdProduktu = 0; // jakby produkt nie istniał to wtedy nie metody dokładnej jest id 0
                            int.TryParse(_prod.Symbol, out ErpIdProduktu);
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                ShopId = Wejscie.IdUstawienia,
                                SKU = _prod.Symbol2,
                                Type = bralaVik.Helpers.New.EventType.Creating,
                                ErpId = ErpIdProduktu,
                            });
                        }
                    }

                    // Replaces the empty array with the entries built above.
                    requset.@params.products = productsAdd.ToArray();
                    using (var client = new calbetro.WSDL.IAI_SetProducts.ApiProductsPortTypeClient())
                    {
                        client.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=products/update/{1}/soap", Wejscie.Url, SoapVersion)));

                        // One update call per batch, made even when productsAdd is empty.
                        var odp = client.update(requset);

                        // A top-level fault drops every output record of the batch. The loop then
                        // moves on to the next batch, and the method can still return true.
                        if (!string.IsNullOrWhiteSpace(odp.errors.faultString))
                        {
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = odp.errors.faultString,
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = bralaVik.Helpers.New.EventType.Error
                                });
                            }
                        }
                        else
                        {
                            foreach (var x in odp.results.productsResults)
                            {
                                if (x.faults.Length == 0)
                                {
                                    // Releases every pending record that carries the accepted
                                    // productId, which covers all sizes merged into one product
                                    // entry. The filter runs over the records of all batches so
                                    // far.
                                    foreach (var paka in pakaDlaSklepu.Where(a => a.IdSklepu == x.productId).ToList())
                                    {
                                        paka.IdSklepu = x.productId;
                                        Wyjscie.Produkty.Add(paka);
                                    }
                                }
                                else
                                {
                                    if (evLog != null)
                                    {
                                        // The symbol for the message comes from the entries sent
                                        // in this batch via GetSKU. Messages are taken from
                                        // productResultDetails, so a rejected product without
                                        // details adds no log entry.
                                        string sku = GetSKU(x.productId, productsAdd);

                                        if (x.productResultDetails != null && x.productResultDetails.Length > 0)
                                        {
                                            foreach (var f in x.productResultDetails)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    SKU = x.productIndex,
                                                    ErrMsg = string.Format("Błąd podczas metody szybkiej. Symbol: *{1}*. Opis: {0}.", f.fault.faultString, sku),
                                                    ShopId = Wejscie.IdUstawienia,
                                                    Type = bralaVik.Helpers.New.EventType.Error
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached after all batches, whatever faults individual products or batches
                // reported.
                ret = true;
            }
            catch (Exception e)
            {
                // Unlike Dokladna, an exception here is logged as a Warning, and the method
                // returns false.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy metodzie szybkiej (webservice IAI). Opis : " + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Warning
                });
            }

            return ret;
        }

        /// <summary>
        /// Returns productDisplayedCode of the first sent entry with the given productId, or an
        /// empty string when no entry matches.
        /// </summary>
        private string GetSKU(int product, List<calbetro.WSDL.IAI_SetProducts.productType> products)
        {
            string sku = string.Empty;
            var prod = products.Where(a => a.productId == product).FirstOrDefault();
            if (prod != null)
            {
                sku = prod.productDisplayedCode;
            }
            return sku;
        }

        #endregion

        #region SetAtrybut
        /// <summary>
        /// Returns false on every call without contacting the shop.
        /// </summary>
        public bool SetAtrybut()
        {
            return false;
        }
        #endregion

        #region Ukryj
        /// <summary>
        /// Sets productInVisible "n" on every stored product of this settings id and package that
        /// has a shop id and is not an attribute. Requests are edits in batches of 100. Per-product
        /// faults are logged but do not change the result, so true only means that no exception
        /// escaped.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            // Loads the shop configuration into the cache before the try block. GetSklepId catches
            // its own failures, and its result is not stored in ShopId here.
            GetSklepId(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);

            bool ret = false;
            try
            {
                // On a nullable psk_IdSklepu, null > 0 is false, so every row kept here has a
                // value and .Value below does not throw.
                var produkt = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog).Where(a => a.psk_Atrybut == 0 && a.psk_IdSklepu > 0).ToList().ChunkBy(100);

                var authenticate = new calbetro.WSDL.IAI_SetProducts.authenticateType()
                {
                    userLogin = Wejscie.Login,
                    authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };
                var konf = GetConfig(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);

                foreach (var prod in produkt)
                {
                    List<calbetro.WSDL.IAI_SetProducts.productType> productsAdd = new List<calbetro.WSDL.IAI_SetProducts.productType>();
                    calbetro.WSDL.IAI_SetProducts.requestType requset = new calbetro.WSDL.IAI_SetProducts.requestType()
                    {
                        authenticate = authenticate,
                        @params = new calbetro.WSDL.IAI_SetProducts.paramsType()
                        {
                            settings = new calbetro.WSDL.IAI_SetProducts.settingsType()
                            {
                                settingModificationType = calbetro.WSDL.IAI_SetProducts.settingModificationTypeType.edit,
                                settingAddingProducerAllowed = calbetro.WSDL.IAI_SetProducts.settingAddingProducerAllowedType.no
                            },
                            products = new calbetro.WSDL.IAI_SetProducts.productType[0],
                        }
                    };

                    foreach (var p in prod)
                    {
                        // Only productId and the product-level flag "n" are sent.
                        // delivererIdSpecified false keeps the deliverer out, and everything else
                        // about the product stays as it is.
                        var product = new calbetro.WSDL.IAI_SetProducts.productType()
                        {
                            productId = (int)p.psk_IdSklepu.Value,
                            productIdSpecified = true,

                            delivererIdSpecified = false,
                            productInVisible = "n"
                        };
                        productsAdd.Add(product);
                    }
                    requset.@params.products = productsAdd.ToArray();
                    using (var client = new calbetro.WSDL.IAI_SetProducts.ApiProductsPortTypeClient())
                    {
                        client.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=products/update/{1}/soap", Wejscie.Url, SoapVersion)));
                        var odp = client.update(requset);

                        // A top-level fault is logged, and the loop continues with the next batch.
                        if (!string.IsNullOrWhiteSpace(odp.errors.faultString))
                        {
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = odp.errors.faultString,
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = bralaVik.Helpers.New.EventType.Error
                                });
                            }
                        }
                        else
                        {
                            foreach (var x in odp.results.productsResults)
                            {
                                // Every fault of a rejected product is logged with the shop's
                                // productIndex as the SKU.
                                if (x.faults.Length != 0)
                                {
                                    foreach (var f in x.faults)
                                    {
                                        if (evLog != null)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                SKU = x.productIndex,
                                                ErrMsg = f.faultString,
                                                ShopId = Wejscie.IdUstawienia,
                                                Type = bralaVik.Helpers.New.EventType.Error
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached once all batches are processed, whatever faults the shop reported.
                ret = true;
            }
            catch (Exception e)
            {
                // Exceptions are logged as Warnings, including those from loading the stored rows,
                // and the method returns false.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy ukrywaniu: " + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Warning
                });
            }
            return ret;
        }
        #endregion

        #region Pobranie Danych
        /// <summary>
        /// Fetches stock records for the given shop product ids in one productsstocks/get call and
        /// returns them as a list. Faults and exceptions are logged, exceptions as Warnings, and an
        /// empty list comes back instead of an exception, so callers simply see no reservation
        /// data. An empty id list still sends a request, with no products in it.
        /// </summary>
        private List<calbetro.WSDL.IAI_SetProductsStocks.getProductResponseType> LogInAndDownloadStock(List<int> value)
        {
            // Refreshes ShopId as a side effect, so the stock lookups in Dokladna and Szybka also
            // reset it from the configuration.
            ShopId = GetSklepId(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);

            List<calbetro.WSDL.IAI_SetProductsStocks.getProductResponseType> tmp = new List<calbetro.WSDL.IAI_SetProductsStocks.getProductResponseType>();

            try
            {
                // This gate uses system_login and system_key instead of userLogin and
                // authenticateKey, but the key is built the same way.
                var authenticate = new calbetro.WSDL.IAI_SetProductsStocks.authenticateType()
                {
                    system_login = Wejscie.Login,
                    system_key = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };
                var requset = new calbetro.WSDL.IAI_SetProductsStocks.getRequestType()
                {
                    authenticate = authenticate,
                    @params = new calbetro.WSDL.IAI_SetProductsStocks.getParamsType()
                };

                // The array is sized to value.Count and filled in the order of the input list,
                // each id sent as a product id ident in decimal text.
                requset.@params.products = new calbetro.WSDL.IAI_SetProductsStocks.sizeIdentType[value.Count];
                int q = 0;
                foreach (var v in value)
                {
                    requset.@params.products[q] = new calbetro.WSDL.IAI_SetProductsStocks.sizeIdentType()
                    {
                        identType = calbetro.WSDL.IAI_SetProductsStocks.identsType.iai_shop_product_id,
                        identValue = v.ToString()
                    };
                    q++;
                }

                using (var client = new calbetro.WSDL.IAI_SetProductsStocks.ApiProductsStocksPortTypeClient())
                {
                    client.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=productsstocks/get/{1}/soap", Wejscie.Url, SoapVersion)));

                    var odp = client.get(requset);

                    // A top-level fault is logged and the empty list is returned.
                    if (!string.IsNullOrWhiteSpace(odp.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = odp.errors.faultString,
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    }
                    else
                    {
                        // A null results array leaves the list empty, and any other response adds
                        // every record.
                        if (odp.results != null)
                        {
                            foreach (var x in odp.results)
                            {
                                tmp.Add(x);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas pobierania rezerwacji (iai-Shop). Opis: " + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Warning,
                });
            }
            return tmp;
        }

        /// <summary>
        /// A lazy iterator: nothing runs, not even the ShopId refresh, until the caller starts
        /// enumerating, and each further page is requested only when the caller reads past the
        /// previous one. Pages start at 0, because resultsPage -1 is incremented before the first
        /// call, and paging continues while a page holds exactly 100 results. For example, 230
        /// matches take pages 0, 1 and 2 with 100, 100 and 30 items.
        /// </summary>
        private IEnumerable<calbetro.WSDL.IAI_GetProducts.resultType> LogInAndDownloadProducts(string searchName, czegoSzukac searchWhat)
        {
            // Runs at the first MoveNext, so ShopId is current before the search filter below is
            // built.
            ShopId = GetSklepId(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);

            var authenticate = new calbetro.WSDL.IAI_GetProducts.authenticateType()
            {
                userLogin = Wejscie.Login,
                authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd)),
            };
            // The search is restricted to the shop ShopId through both the id list and the mask,
            // and a product has to be in one of the selected shops.
            var requset = new calbetro.WSDL.IAI_GetProducts.requestType()
            {
                authenticate = authenticate,
                @params = new calbetro.WSDL.IAI_GetProducts.paramsType()
                {
                    resultsPage = -1,
                    resultsPageSpecified = true,
                    searchByShops = new calbetro.WSDL.IAI_GetProducts.searchByShopsType()
                    {
                        shopsIds = new int[] { ShopId },
                        shopsMask = 1 << (ShopId - 1),
                        shopsMaskSpecified = true,
                        searchModeInShops = "in_one_of_selected",
                    },
                }
            };
            // An empty searchName sends no product parameters, so every product of the shop is
            // paged through.
            if (searchName != string.Empty)
            {
                // A symbol search sends two parameter entries, one on productCode and one on
                // productSizeCodeExternal.
                if (searchWhat == czegoSzukac.symbol)
                {
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productCode = searchName,
                    },
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productSizeCodeExternal = searchName
                    }
                };
                }
                else if (searchWhat == czegoSzukac.ean)
                {
                    // The barcode is matched against the producer code.
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productProducerCode = searchName
                    }
                };
                }
                else //nazwa wszedzie bo to podrzednie
                {
                    // Any other search mode searches by product name.
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productName = searchName
                    }
                };
                }
            }


            var url = string.Format("{0}/api/?gate=products/get/{1}/soap/", Wejscie.Url, SoapVersion);
            using (var service = new calbetro.WSDL.IAI_GetProducts.ApiProductsPortTypeClient())
            {
                service.Endpoint.Address = new EndpointAddress(new Uri(url));
                int productsCount = 0;
                do
                {
                    // Advances the page before each call, so the first request asks for page 0.
                    requset.@params.resultsPage += 1;
                    var response = service.get(requset);

                    // A fault on any page is logged and ends the sequence. Products yielded from
                    // earlier pages stay with the caller.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = response.errors.faultString,
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error,
                        });
                        break;
                    }

                    // The page length drives the loop condition, so a page shorter than 100 ends
                    // paging once its items are yielded.
                    productsCount = response.results.Length;

                    for (int i = 0; i < productsCount; i++)
                    {
                        yield return response.results[i];
                    }
                } while (productsCount == 100);
            }
        }

        /// <summary>
        /// Runs the same search as LogInAndDownloadProducts, but as one JSON POST without paging.
        /// Returns at most one element, the first result of the reply. A fault is logged, yet the
        /// first result is still added. When results is empty the list holds one null element,
        /// which is why callers read it with ?.. A blank reply gives an empty list.
        /// </summary>
        private List<Result> NewLogInAndDownloadProducts(string searchName, czegoSzukac searchWhat)
        {
            List<Result> tmp = new List<Result>();
            // Refreshes ShopId before the request is built, exactly as the SOAP variant does.
            ShopId = GetSklepId(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);
            var authenticate = new calbetro.WSDL.IAI_GetProducts.authenticateType()
            {
                userLogin = Wejscie.Login,
                authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd)),
            };
            var requset = new calbetro.WSDL.IAI_GetProducts.requestType()
            {
                authenticate = authenticate,
                @params = new calbetro.WSDL.IAI_GetProducts.paramsType()
                {
                    resultsPage = -1,
                    resultsPageSpecified = true,
                    searchByShops = new calbetro.WSDL.IAI_GetProducts.searchByShopsType()
                    {
                        shopsIds = new int[] { ShopId },
                        shopsMask = 1 << (ShopId - 1),
                        shopsMaskSpecified = true,
                        searchModeInShops = "in_one_of_selected",
                    },
                }
            };
            if (searchName != string.Empty)
            {
                if (searchWhat == czegoSzukac.symbol)
                {
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productCode = searchName,
                    },
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productSizeCodeExternal = searchName
                    }
                };
                }
                else if (searchWhat == czegoSzukac.ean)
                {
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productProducerCode = searchName
                    }
                };
                }
                else //nazwa wszedzie bo to podrzednie
                {
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                    new calbetro.WSDL.IAI_GetProducts.productParamType()
                    {
                        productName = searchName
                    }
                };
                }
            }

            // The SOAP request object is serialized by Json.NET as it stands, so the JSON property
            // names are the member names of the request classes.
            var serial = JsonConvert.SerializeObject(requset);

            var url = string.Format("{0}/api/?gate=products/get/{1}/json/", Wejscie.Url, SoapVersion);

            // The reply is parsed into Rootobject only when it is not blank.
            var sss = SendHelperREST.POST(url, SendHelperREST.Type.JSON, serial);

            if (!string.IsNullOrWhiteSpace(sss))
            {
                var order = JsonConvert.DeserializeObject<Rootobject>(sss);
                if (order != null)
                {
                    if (!string.IsNullOrWhiteSpace(order.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = order.errors.faultString,
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error,
                        });
                    }

                    tmp.Add(order.results.FirstOrDefault());
                }
            }

            return tmp;
        }

        /// <summary>
        /// Returns a new empty list for either argument.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        public static int GetSklepId(string Login, string Pwd, string Url)
        {
            int sklepId = 0;
            try
            {
                var n = GetConfig(Login, Pwd, Url);
                foreach (var shop in n.shops)
                {
                    if (shop.shop_name == Url.Replace("http://", string.Empty).Replace("https://", string.Empty))
                    {
                        sklepId = shop.shop_id;
                    }
                }
            }
            catch
            {
                sklepId = -1;
            }
            return sklepId;
        }
        #endregion

        #region PobierzProdukty
        /// <summary>
        /// Downloads the products that match szukajNazwa and szukajCo and maps each one to a new
        /// row of the produkty table in the DataSet from ProduktyPomoc.GetDS. Enumerating the
        /// download sets ShopId before the first row is built, and the price mapping below relies
        /// on that. Exceptions are not caught here.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            var ds = ProduktyPomoc.GetDS();

            foreach (var product in LogInAndDownloadProducts(szukajNazwa, szukajCo))
            {
                // Only the first size is used, for the symbol, the EAN and the weight.
                var varia = product?.productSizesAttributes?.FirstOrDefault();
                var row = ds.Tables["produkty"].NewRow();

                // Defaults are written first; the price columns may be overwritten by the
                // shop-attribute loop below.
                row["Eksport"] = true;
                row["JM"] = product.productUnit.unitName;
                row["Kategoria2"] = 0;
                row["Kategoria3"] = 0;
                row["Kategoria4"] = 0;
                row["Kategoria5"] = 0;
                row["Cena hurt"] = 0;
                row["Cena promo"] = 0;
                row["Cena zakup"] = 0;
                row["Ilość"] = 0;
                row["Symbol_dostawca"] = string.Empty;

                row["Id"] = product.productId;

                // SymbolToId puts the shop id into Symbol. Otherwise Symbol gets the first size's
                // external code, or productDisplayedCode when the product has no sizes.
                if (Wejscie.Opcje.SymbolToId)
                {
                    row["Symbol"] = product.productId;
                }
                else if (varia != null)
                {
                    row["Symbol"] = varia.productSizeCodeExternal;
                    if (!string.IsNullOrEmpty(varia.productSizeCodeProducer))
                    {
                        // The size's producer code goes into EAN when the product declares a GTIN
                        // standard or the code passes IsValidEan. Otherwise it goes into
                        // Symbol_dostawca.
                        if (product.producerCodesStandard == "GTIN13" || product.producerCodesStandard == "GTIN12" || product.producerCodesStandard == "GTIN14" || product.producerCodesStandard == "GTIN8" || ean.IsValidEan(varia.productSizeCodeProducer))
                        {
                            row["EAN"] = varia.productSizeCodeProducer;
                        }
                        else
                        {
                            row["Symbol_dostawca"] = varia.productSizeCodeProducer;
                        }
                    }
                }
                else
                {
                    row["Symbol"] = product.productDisplayedCode;
                }

                // Name and description come from the "pol" entry, and when several entries have
                // that langId the last one wins.
                foreach (var desc in product.productDescriptionsLangData)
                {
                    if (desc.langId == "pol")
                    {
                        row["Nazwa"] = desc.productName;
                        row["Opis"] = desc.productLongDescription;
                    }
                }

                foreach (var attrs in product.productShopsAttributes)
                {
                    if (attrs.shopId == ShopId)
                    {
                        // Net prices are derived from the gross retail and wholesale prices with
                        // the product's VAT and rounded to 4 places. Example: gross 123 with VAT
                        // 23 gives 123 / 1.23 = 100. Only the attributes of the shop equal to
                        // ShopId are used.
                        row["Cena netto"] = Math.Round(attrs.productRetailPrice / (1 + (product.productVat / 100)), 4);
                        row["Cena hurt"] = Math.Round(attrs.productWholesalePrice / (1 + (product.productVat / 100)), 4);
                        row["Cena brutto"] = attrs.productRetailPrice;
                        row["Cena hurt brutto"] = attrs.productWholesalePrice;
                        row["Cena promo"] = 0;
                        row["Cena zakup"] = 0;
                    }
                }

                row["Producent"] = product.producerName;
                row["Stawka VAT [%]"] = product.productVat;
                // The weight is the first size's productSizeWeight divided by 1000, the reverse of
                // the ×1000 applied when sending. It is 0 when there are no sizes.
                row["Waga"] = varia != null ? varia.productSizeWeight / 1000 : 0;
                row["Kategoria"] = product.categoryId;
                row["Ilość"] = 0;

                row["Dostawca"] = product.delivererName;
                // NewRow was taken from the produkty table, so Tables[0] has to be that same table
                // for Add to accept the row.
                ds.Tables[0].Rows.Add(row);
            }
            return ds;
        }
        #endregion

        #region UpdateCache
        /// <summary>
        /// Returns CacheObject, which this class leaves empty.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }
        #endregion

        #region WyslijWersje
        /// <summary>
        /// Logs an entry of type Other with the text "Not implemented" and returns false for any
        /// arguments, without contacting the shop.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = bralaVik.Helpers.New.EventType.Other
            });
            return false;
        }
        #endregion
    }
}
