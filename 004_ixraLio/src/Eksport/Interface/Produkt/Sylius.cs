/*
 * Pushes products, their variants and quick price and stock updates to a Sylius store over its
 * REST API, and reads store products back into a DataSet. Each public entry point first hands the
 * credentials in Wejscie to the static SyliusREST client. It then judges success by that client's
 * LastStatusCode, LastRequestResponse and ErrMsg, which describe only the most recent request, so
 * they must be read right after the call they belong to. Successful writes become ProduktOutPut
 * records in Wyjscie.Produkty and failures become entries in evLog. GetDane fills the
 * VAT-to-tax-category map that Dokladna and ManageAttributes later read through GetTaxCategory, so
 * it has to run first on the same instance.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.TaxRates;
using ixraLio.ERP;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ixraLio.Eksport.Interface.Produkt {

    /// <summary>
    /// Implements IProdukt for a Sylius store; one instance holds one Wejscie input and accumulates
    /// results in Wyjscie and evLog across calls, so state from earlier calls, such as Dokladna's
    /// output records, is visible to later ones.
    /// </summary>
    internal class Sylius : IProdukt {

        #region Zmienne

        /// <summary>
        /// Returned unchanged by UpdateCache; nothing in this class adds to it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Collects error entries from the methods below; the methods themselves return only a
        /// bool, so callers read details from here.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Keyed by the amount the tax-rates endpoint returns for zone PL, valued by the
        /// tax-category code; GetTaxCategory turns percent inputs above 1 into fractions before
        /// looking up, so keys are expected as fractions such as 0.23. Filled only by GetDane and
        /// never cleared.
        /// </summary>
        private Dictionary<decimal, string> xTaxes = new Dictionary<decimal, string>();

        /// <summary>
        /// Creates empty input, output, log and cache so callers only need to fill Wejscie before
        /// calling an entry point.
        /// </summary>
        public Sylius() {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        #endregion Zmienne

        #region Metody

        /// <summary>
        /// Returns an empty list; no other SKUs are reported for this shop.
        /// </summary>
        public List<ShopStatus> OtherSKU() {
            return new List<ShopStatus>();
        }

        public List<DictionaryShop> UpdateCache() {
            return CacheObject;
        }

        /// <summary>
        /// Creates or updates one product and, when it has no attributes, its single variant coded
        /// like the product. A new product gets every field; an existing one gets only the fields
        /// whose CzyAktualizowac flag is set. Returns true and adds an output record when the
        /// product request succeeds; success does not depend on the variant request.
        /// </summary>
        public bool Dokladna() {
            // SyliusREST keeps its settings in static members, so credentials and authorisation
            // are set at the start of each entry point before its first request.
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            decimal xVat = new decimal();
            // A VAT string that does not parse leaves xVat at 0, and GetTaxCategory(0) then yields
            // null unless the map holds a 0 key.
            decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out xVat);

            ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.Product product = new ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.Product();

            // GET on products/{PN}; 0 means no id came back, which switches every check below to
            // the create path with all fields filled.
            int productId = GetProductId(Wejscie.Produkt.Wlasciwosci.p_PN);
            product.code = Wejscie.Produkt.Wlasciwosci.p_PN;

            product.translations = new Dictionary<string, ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.En_US>();
            ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.En_US en_US = new ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.En_US();

            // Each block below fills its members when the product is new or the matching
            // CzyAktualizowac flag is set; members not filled stay null in the request body.
            if ((productId <= 0) || Wejscie.Opcje.CzyAktualizowac.Nazwa) {
                en_US.name = Wejscie.Produkt.Opis.p_Nazwa;
                // The slug source is name and PN joined by a hyphen, e.g. name "Kubek" and PN "K1"
                // give "Kubek-K1" before GenerateSlug is applied.
                en_US.slug = string.Format("{0}-{1}", en_US.name, Wejscie.Produkt.Wlasciwosci.p_PN).GenerateSlug();
            }
            if ((productId <= 0) || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis) {
                en_US.shortDescription = Wejscie.Produkt.Opis.p_Skrot;
            }
            if ((productId <= 0) || Wejscie.Opcje.CzyAktualizowac.Opis) {
                // Stores whose Url contains "sample-store" receive the description in
                // descriptionPrefix instead of description.
                if (Wejscie.Url.Contains("sample-store")) {
                    en_US.descriptionPrefix = Wejscie.Produkt.Opis.p_Opis;
                } else {
                    en_US.description = Wejscie.Produkt.Opis.p_Opis;
                }
            }
            if ((productId <= 0) || Wejscie.Opcje.CzyAktualizowac.SEO) {
                // SEO metadata is sent only when ChannelDefault is off, i.e. for the PL_WEB
                // channel setup.
                if (!Wejscie.Opcje.CzyAktualizowac.ChannelDefault) {
                    en_US.seoMetadata = new Shops.Definitions.SyliusREST.Manage.Products.Seometadata();
                    en_US.seoMetadata.title = Wejscie.Produkt.Opis.MetaTitle;
                    en_US.seoMetadata.metaDescription = Wejscie.Produkt.Opis.MetaDescription;
                    en_US.seoMetadata.metaKeywords = Wejscie.Produkt.Opis.MetaKeywords;
                }
            }
            // The single translation goes under the locale key pl_PL.
            product.translations.Add("pl_PL", en_US);

            bool promocja = false;

            // A promotion applies only when promotions are not disabled, the product is flagged,
            // the promo gross price is below the regular one and a promotion date is given; e.g.
            // promo 80 against 100 with a date set gives promocja = true, while promo 100 against
            // 100 gives false.
            if (!Wejscie.Opcje.bezPromocji) {
                if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja) {
                    if (Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena) {
                        if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_DataPromocji)) {
                            promocja = true;
                        }
                    }
                }
            }

            // options is set to null for new products and for products without attributes; an
            // existing product with attributes keeps the value the model starts with.
            if ((productId <= 0) || !Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty) {
                product.options = null;
            }

            if ((productId <= 0) || Wejscie.Opcje.CzyAktualizowac.Widocznosc) {
                product.enabled = Wejscie.Produkt.Stan.p_Widok;
            }

            // Channel code used both as the pricing key and in the product's channel list; both
            // follow ChannelDefault so they always name the same channel.
            string channel = "PL_WEB";

            if (Wejscie.Opcje.CzyAktualizowac.ChannelDefault) {
                channel = "default";
            }

            ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants.ProductVariant productVariant = new ProductVariant();
            productVariant.code = Wejscie.Produkt.Wlasciwosci.p_PN;
            productVariant.channelPricings = new Dictionary<string, US_WEB>();
            // With a promotion the promo price becomes the selling price and the regular one
            // originalPrice, e.g. PL_WEB: price 80, originalPrice 100; without one only price is
            // set.
            if (promocja) {
                productVariant.channelPricings.Add(channel, new US_WEB() { price = Wejscie.Produkt.Cena.Brutto.p_CenaPromo, originalPrice = Wejscie.Produkt.Cena.Brutto.p_Cena });
            } else {
                productVariant.channelPricings.Add(channel, new US_WEB() { price = Wejscie.Produkt.Cena.Brutto.p_Cena });
            }

            // The int cast drops any fraction of the stock, e.g. 2.9 becomes 2.
            productVariant.onHand = (int)Wejscie.Produkt.Stan.Ilosc;
            productVariant.version = 1;
            // Null when GetDane has not loaded a rate matching xVat.
            productVariant.taxCategory = GetTaxCategory(xVat);
            productVariant.tracked = true;

            product.channels = new List<string>();
            if (Wejscie.Opcje.CzyAktualizowac.ChannelDefault) {
                product.channels.Add("default");
            } else {
                product.channels.Add("PL_WEB");
            }

            bool xOK = false;

            // Existing product: PATCH products/{PN}, accepted only with status 204. Any other
            // status logs the raw response and returns false at once, skipping the variant update
            // and the generic error entry further down.
            if (productId > 0) {
                SyliusREST.DoRequest<ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.Response>("products/" + Wejscie.Produkt.Wlasciwosci.p_PN, SendHelperREST.TypeREST.PATCH, product, contentType: "application/json");
                xOK = (SyliusREST.LastStatusCode == 204);
                if (!xOK) {
                    evLog.Add(new EventLogHelper {
                        ErrMsg = SyliusREST.LastRequestResponse,
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Information1
                    });
                    return false;
                }

                if (!Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty) {
                    // The variant code equals the PN, so the same value fills both path segments;
                    // the status of this request is not read.
                    SyliusREST.DoRequest<string>(string.Format("products/{0}/variants/{0}", productVariant.code), SendHelperREST.TypeREST.PATCH, productVariant, contentType: "application/json");
                }
            } else {
                // New product: POST products/ and take the id from the response; a null response
                // leaves productId 0 and xOK false, which leads to the error entry below.
                var xResp = SyliusREST.DoRequest<ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.Response>("products/", SendHelperREST.TypeREST.POST, product, contentType: "application/json");
                productId = ((xResp != null) ? xResp.id.Value : 0);
                if (productId > 0) {
                    xOK = true;
                    if (!Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty) {
                        // Only products without attributes get this default variant; variants of
                        // products with attributes are created through SetAtrybut and
                        // ManageAttributes.
                        SyliusREST.DoRequest<string>(string.Format("products/{0}/variants/", productVariant.code), SendHelperREST.TypeREST.POST, productVariant, contentType: "application/json");
                    }
                }
            }

            if (xOK) {
                // The output record carries the store id returned or found above and the net
                // price, promo or regular, matching the gross price sent.
                ProduktOutPut xProdukt = new ProduktOutPut();
                xProdukt.Paczka = Wejscie.Opcje.PaczkaSK;
                xProdukt.Sklep = Wejscie.IdUstawienia;
                xProdukt.IdSklepu = productId;
                xProdukt.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                xProdukt.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                xProdukt.DBName = Wejscie.DBName;
                xProdukt.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                xProdukt.Data = DateTime.Now;
                xProdukt.Status = true;
                xProdukt.Cena = (promocja) ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                xProdukt.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                xProdukt.IdAtrybutu = 0;
                xProdukt.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                xProdukt.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                Wyjscie.Produkty.Add(xProdukt);
            } else {
                // Reached only on the create path when no id came back, since a failed update has
                // already returned; the message names the product and the client's ErrMsg.
                evLog.Add(new EventLogHelper {
                    ErrMsg = string.Format("Błąd przy produkcie: {0} [{1}]. Opis błędu: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, SyliusREST.ErrMsg),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Information1
                });
                xOK = false;
            }

            return xOK;
        }

        /// <summary>
        /// Loads the PL tax rates into xTaxes and returns an empty list; no products are read here.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts) {
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            // DoCollectionRequest yields the tax-rate items; items lacking a category or a zone
            // link are skipped.
            foreach (var item in SyliusREST.DoCollectionRequest<Shops.Definitions.SyliusREST.TaxRates.Collection, Shops.Definitions.SyliusREST.TaxRates.Item>("tax-rates/", SendHelperREST.TypeREST.GET)) {
                string categoryHref = item?._links?.category?.href;
                string zoneHref = item?._links?.zone?.href;

                if ((!string.IsNullOrWhiteSpace(categoryHref)) && (!string.IsNullOrWhiteSpace(zoneHref))) {
                    // Each code is the text after the last slash, e.g. "a/b/PL" gives "PL"; a link
                    // ending in a slash yields an empty string and the item is skipped.
                    string categoryCode = categoryHref.Split('/').LastOrDefault();
                    string zoneCode = zoneHref.Split('/').LastOrDefault();
                    if ((!string.IsNullOrWhiteSpace(categoryCode)) && (!string.IsNullOrWhiteSpace(zoneCode))
                        && (zoneCode.ToUpper() == "PL")) {
                        // Dictionary.Add throws ArgumentException when the amount is already a
                        // key, e.g. two PL rates with the same amount, or a second GetDane call on
                        // the same instance.
                        xTaxes.Add(item.amount, categoryCode);
                    }
                }
            }

            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Accepts a rate as percent or fraction: values above 1 are divided by 100, so 23 and 0.23
        /// both look up 0.23, while exactly 1 stays 1. Returns null when no PL rate of that amount
        /// was loaded by GetDane.
        /// </summary>
        public string GetTaxCategory(decimal tax) {
            if (tax > 1) {
                tax /= 100;
            }

            if (xTaxes.ContainsKey(tax)) {
                return xTaxes[tax];
            }

            return null;
        }

        /// <summary>
        /// Lists the store's products into the first table of the DataSet from ProduktyPomoc.GetDS,
        /// one row per product. Only Id, Symbol and Nazwa come from the store; price, VAT, quantity
        /// and the other columns are fixed defaults.
        /// </summary>
        public DataSet PobierzProdukty() {
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            DataSet xDS = ProduktyPomoc.GetDS();

            foreach (var item in SyliusREST.DoCollectionRequest<Shops.Definitions.SyliusREST.Products.Collection, Shops.Definitions.SyliusREST.Products.Item>("products/", SendHelperREST.TypeREST.GET)) {
                DataRow xRow = xDS.Tables[0].NewRow();

                xRow["Eksport"] = true;
                xRow["JM"] = "szt.";
                xRow["Id"] = item.id;
                xRow["Symbol_dostawca"] = string.Empty;
                // SymbolToId puts the numeric store id in Symbol instead of the product code.
                if (Wejscie.Opcje.SymbolToId) {
                    xRow["Symbol"] = item.id;
                } else {
                    xRow["Symbol"] = item.code;
                }

                String xNazwa = "-";
                xNazwa = item.name;
                xRow["Nazwa"] = xNazwa;
                string xProducent = string.Empty;

                String xVat_tmp = "0";
                decimal xCena = new decimal();
                decimal xVat = new decimal();
                decimal xIlosc = new decimal();

                decimal.TryParse(xVat_tmp, out xVat);

                xRow["Producent"] = xProducent;
                // xCena and xVat are both 0 here, so the net price is 0 / (1 + 0/100) = 0.
                xRow["Cena netto"] = xCena / (1.0M + xVat / 100);
                xRow["Stawka VAT [%]"] = xVat_tmp;
                xRow["Waga"] = 0;
                string xOpis = string.Empty;
                xRow["Opis"] = xOpis;
                xRow["Cena hurt"] = 0;
                xRow["Cena promo"] = 0;
                xRow["Cena zakup"] = 0;
                xRow["Ilość"] = xIlosc;
                xRow["EAN"] = string.Empty;

                xDS.Tables[0].Rows.Add(xRow);
            }

            return xDS;
        }

        /// <summary>
        /// Creates or updates one variant of product attribute.PN: builds the payload, looks for an
        /// existing variant with the converted code, then PATCHes it or POSTs a new one. Returns
        /// true for status 200, 201 or 204; otherwise logs the response with p_PNcecha and returns
        /// false.
        /// </summary>
        private bool ManageAttributes(UnifiedAttribute attribute, string url) {
            // The converted symbol is both the code sent and the key for the existing-variant
            // lookup below, so the two must agree.
            string symbol = Shops.SyliusREST.SKUConvert(attribute.PNCecha);

            string channel = "PL_WEB";

            if (Wejscie.Opcje.CzyAktualizowac.ChannelDefault) {
                channel = "default";
            }

            ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants.ProductVariant productVariant = new ProductVariant();
            productVariant.code = symbol;
            productVariant.channelPricings = new Dictionary<string, US_WEB>();
            if (attribute.Promocja) {
                productVariant.channelPricings.Add(channel, new US_WEB() { price = attribute.CenaPromoBrutto, originalPrice = attribute.CenaBrutto });
            } else {
                // Without a promotion originalPrice is sent explicitly as 0.
                productVariant.channelPricings.Add(channel, new US_WEB() { price = attribute.CenaBrutto, originalPrice = 0 });
            }

            productVariant.onHand = (int)attribute.Ilosc;

            // Only stores whose Url contains "sample-store" receive distinction, producer and
            // attribute fields; distinction takes Pole2 when non-empty, else Pole1.
            if (url.Contains("sample-store")) {
                if (!string.IsNullOrEmpty(attribute.Pole2)) {
                    productVariant.distinction = attribute.Pole2;
                } else {
                    productVariant.distinction = attribute.Pole1;
                }
                // Producer code and name stay null when blank.
                if (!string.IsNullOrWhiteSpace(attribute.ProducentCode)) {
                    productVariant.producerCode = attribute.ProducentCode;
                }
                if (!string.IsNullOrWhiteSpace(attribute.ProducerName)) {
                    productVariant.producerName = attribute.ProducerName;
                }
            }

            productVariant.taxCategory = GetTaxCategory(attribute.Vat);

            if (url.Contains("sample-store")) {
                productVariant.attributes = new List<AttributeValue>();
                // Reads the pairs AtrybutNazwa/AtrybutWartosc, then AtrybutNazwa2/AtrybutWartosc2
                // up to 12, by property name; a pair is added only when both name and value are
                // non-blank.
                for (int i = 1; i <= 12; i++) {
                    // A failure for one pair, such as a property name that no longer exists giving
                    // a null reference, is swallowed so the remaining pairs are still read.
                    try {
                        string attrName = "AtrybutNazwa";
                        string attrValue = "AtrybutWartosc";
                        if (i > 1) {
                            attrName = attrName + i.ToString();
                            attrValue = attrValue + i.ToString();
                        }
                        var tmpAttName = (string)attribute.GetType().GetProperty(attrName).GetValue(attribute, null);
                        var tmpAttValues = (string)attribute.GetType().GetProperty(attrValue).GetValue(attribute, null);
                        if (!string.IsNullOrWhiteSpace(tmpAttName) && !string.IsNullOrWhiteSpace(tmpAttValues)) {
                            productVariant.attributes.Add(new AttributeValue() {
                                attribute = tmpAttName,
                                value = tmpAttValues
                            });
                        }
                    }
                    catch (Exception ex) { 
                    }
                }
            }

            // Fetches every variant of the parent product and picks the one whose code equals the
            // converted symbol; finding one decides PATCH rather than POST.
            ProductVariant xVariant = GetProductVariants(attribute.PN).Where(a => a.code == symbol).FirstOrDefault();
            bool xOK = false;

            if (xVariant != null) {
                SyliusREST.DoRequest<string>(string.Format("products/{0}/variants/{1}", attribute.PN, symbol), SendHelperREST.TypeREST.PATCH, productVariant, contentType: "application/json");
                // Statuses 200, 201 and 204 all count as success for this request.
                if ((SyliusREST.LastStatusCode != 204) && (SyliusREST.LastStatusCode != 200) && (SyliusREST.LastStatusCode != 201)) {
                    evLog.Add(new EventLogHelper {
                        ErrMsg = string.Format("Symbol:*{0}*, Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PNcecha, SyliusREST.LastRequestResponse),
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Information1
                    });
                    xOK = false;
                } else {
                    // The output record needs the parent's store id, taken from an earlier record
                    // in Wyjscie.Produkty whose Symbol equals symbolRodzica, such as one Dokladna
                    // adds; without such a record the update still counts as success but nothing
                    // is recorded.
                    ProduktOutPut xProdukt = Wyjscie.Produkty.Where(a => a.Symbol == Wejscie.Produkt.Wlasciwosci.symbolRodzica).FirstOrDefault();
                    if (xProdukt != null) {
                        ProduktOutPut xNewProdukt = new ProduktOutPut();
                        xNewProdukt.Paczka = Wejscie.Opcje.PaczkaSK;
                        xNewProdukt.Sklep = Wejscie.IdUstawienia;
                        xNewProdukt.IdSklepu = xProdukt.IdSklepu;
                        xNewProdukt.Symbol = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
                        xNewProdukt.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                        xNewProdukt.DBName = Wejscie.DBName;
                        xNewProdukt.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                        xNewProdukt.Data = DateTime.Now;
                        xNewProdukt.Status = true;
                        xNewProdukt.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                        xNewProdukt.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                        // IdAtrybutu is the existing variant's store id, or 0 when it has none.
                        xNewProdukt.IdAtrybutu = xVariant.id.GetValueOrDefault();
                        xNewProdukt.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                        xNewProdukt.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                        Wyjscie.Produkty.Add(xNewProdukt);
                    }
                    xOK = true;
                }
            } else {
                // New variant: POST under the parent's code; success here adds no output record.
                SyliusREST.DoRequest<string>(string.Format("products/{0}/variants/", attribute.PN), SendHelperREST.TypeREST.POST, productVariant, contentType: "application/json");
                if ((SyliusREST.LastStatusCode != 204) && (SyliusREST.LastStatusCode != 200) && (SyliusREST.LastStatusCode != 201)) {
                    evLog.Add(new EventLogHelper {
                        ErrMsg = string.Format("Symbol:*{0}*, Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PNcecha, SyliusREST.LastRequestResponse),
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Information1
                    });
                    xOK = false;
                } else {
                    xOK = true;
                }
            }

            return xOK;
        }

        /// <summary>
        /// Copies the current Wejscie product into a UnifiedAttribute and hands it to
        /// ManageAttributes. On failure adds another log entry carrying SyliusREST.ErrMsg and the
        /// parent PN, on top of any entry ManageAttributes wrote.
        /// </summary>
        public bool SetAtrybut() {
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            decimal xVat = new decimal();
            // Parsed here so ManageAttributes gets a decimal rate; a string that does not parse
            // gives 0.
            decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out xVat);

            UnifiedAttribute atr = new UnifiedAttribute();

            atr.AtrybutId = Wejscie.Produkt.Wlasciwosci.p_AtrybutId;
            atr.AtrybutNazwa = Wejscie.Produkt.Atrybut.Nazwa;
            atr.AtrybutNazwa2 = Wejscie.Produkt.Atrybut.Nazwa2;
            atr.AtrybutNazwa3 = Wejscie.Produkt.Atrybut.Nazwa3;
            atr.AtrybutNazwa4 = Wejscie.Produkt.Atrybut.Nazwa4;
            atr.AtrybutNazwa5 = Wejscie.Produkt.Atrybut.Nazwa5;
            atr.AtrybutNazwa6 = Wejscie.Produkt.Atrybut.Nazwa6;
            atr.AtrybutNazwa7 = Wejscie.Produkt.Atrybut.Nazwa7;
            atr.AtrybutNazwa8 = Wejscie.Produkt.Atrybut.Nazwa8;
            atr.AtrybutNazwa9 = Wejscie.Produkt.Atrybut.Nazwa9;
            atr.AtrybutNazwa10 = Wejscie.Produkt.Atrybut.Nazwa10;
            atr.AtrybutNazwa11 = Wejscie.Produkt.Atrybut.Nazwa11;
            atr.AtrybutNazwa12 = Wejscie.Produkt.Atrybut.Nazwa12;
            atr.AtrybutWartosc = Wejscie.Produkt.Atrybut.Wartosc;
            atr.AtrybutWartosc2 = Wejscie.Produkt.Atrybut.Wartosc2;
            atr.AtrybutWartosc3 = Wejscie.Produkt.Atrybut.Wartosc3;
            atr.AtrybutWartosc4 = Wejscie.Produkt.Atrybut.Wartosc4;
            atr.AtrybutWartosc5 = Wejscie.Produkt.Atrybut.Wartosc5;
            atr.AtrybutWartosc6 = Wejscie.Produkt.Atrybut.Wartosc6;
            atr.AtrybutWartosc7 = Wejscie.Produkt.Atrybut.Wartosc7;
            atr.AtrybutWartosc8 = Wejscie.Produkt.Atrybut.Wartosc8;
            atr.AtrybutWartosc9 = Wejscie.Produkt.Atrybut.Wartosc9;
            atr.AtrybutWartosc10 = Wejscie.Produkt.Atrybut.Wartosc10;
            atr.AtrybutWartosc11 = Wejscie.Produkt.Atrybut.Wartosc11;
            atr.AtrybutWartosc12 = Wejscie.Produkt.Atrybut.Wartosc12;
            atr.Pole1 = Wejscie.Produkt.AtrybutyProduktu.PoleDodatkowe1;
            atr.Pole2 = Wejscie.Produkt.AtrybutyProduktu.PoleDodatkowe2;
            atr.CenaBrutto = Wejscie.Produkt.Cena.Brutto.p_Cena;
            atr.CenaNetto = Wejscie.Produkt.Cena.Netto.p_Cena;
            atr.CenaPromoBrutto = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
            atr.CzasDostepnosci = Wejscie.Produkt.Stan.p_CzasDostepnosci;
            atr.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            atr.EAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
            atr.Ilosc = Wejscie.Produkt.Stan.Ilosc;
            atr.KluczObcy = Wejscie.Produkt.Wlasciwosci.Produkt;
            atr.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
            atr.PN = Wejscie.Produkt.Wlasciwosci.p_PN;
            atr.PNCecha = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
            atr.Producent = Wejscie.Produkt.Opis.p_Producent;
            atr.ProducentCode = Wejscie.Produkt.Wlasciwosci.KodProducenta;
            atr.ProducerName = Wejscie.Produkt.Wlasciwosci.NazwaProducenta;
            atr.Promocja = Wejscie.Produkt.AtrybutyProduktu.p_Promocja;
            atr.SklepId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
            atr.StatusDostepnosci = Wejscie.Produkt.Stan.p_StatusDostepnosci;
            atr.Waga = Wejscie.Produkt.Wlasciwosci.p_Waga;
            atr.Widok = Wejscie.Produkt.Stan.p_Widok;
            atr.Vat = xVat;

            if (ManageAttributes(atr, Wejscie.Url)) {
                return true;
            }

            evLog.Add(new EventLogHelper {
                ErrMsg = SyliusREST.ErrMsg,
                ShopId = Wejscie.IdUstawienia,
                SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                Type = EventType.Information1
            });
            return false;
        }

        /// <summary>
        /// Quick update of a whole package. Items with attributes go into one bulk PATCH to
        /// variants/bulk-update, while items without attributes get an output record at once with
        /// no request. Further records come from the response on 200 or from the whole package on
        /// 204; any other status returns false without a log entry.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices) {
            bool xOK = false;
            ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Collection xPaczka = new ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Collection();
            xPaczka.items = new List<ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Item>();

            foreach (ERP.item xitem in xProdukt.Produkty) {
                if (xitem.CzyJestAtrybut) {
                    decimal xIlosc = new decimal();
                    // Dots become commas before parsing; a string that does not parse leaves 0,
                    // and the int cast below drops any fraction.
                    decimal.TryParse(xitem.Ilosc.Replace(".", ","), out xIlosc);

                    ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Item item = new ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Item();
                    item.code = xitem.Symbol3;
                    item.onHand = (int)xIlosc;
                    // With promotions disabled neither price nor originalPrice is assigned, so the
                    // item keeps its defaults.
                    if (!Wejscie.Opcje.bezPromocji) {
                        // Prices are sent in hundredths. The promo branch needs Promocja "on" or
                        // "tak" in any letter case and 0 < CenaPromoB < Brutto1, e.g. 79.90 and
                        // 99.90 give price 7990 and originalPrice 9990. Otherwise price is Brutto1
                        // × 100 rounded to 2 places, e.g. 19.999 gives 1999.90.
                        if (((xitem.Promocja.ToLower() == "on") || (xitem.Promocja.ToLower() == "tak"))
                            && (xitem.CenaPromoB > 0) && (xitem.CenaPromoB < xitem.Brutto1)) {
                            item.price = xitem.CenaPromoB * 100;
                            item.originalPrice = xitem.Brutto1 * 100;
                        } else {
                            item.price = Math.Round(xitem.Brutto1 * 100, 2);
                            item.originalPrice = 0;
                        }
                    }
                    // Distinction is sent only for Url containing "sample-store": PoleDodatkowe2
                    // when non-empty, else PoleDodatkowe when non-blank, else null.
                    if (Wejscie.Url.Contains("sample-store")) {
                        if (!string.IsNullOrEmpty(xitem.PoleDodatkowe2)) {
                            item.distinction = xitem.PoleDodatkowe2;
                        } else {
                            if (!string.IsNullOrWhiteSpace(xitem.PoleDodatkowe)) {
                                item.distinction = xitem.PoleDodatkowe;
                            } else {
                                item.distinction = null;
                            }
                        }
                    } else {
                        item.distinction = null;
                    }

                    xPaczka.items.Add(item);
                } else {
                    // Items without attribute are recorded from ERP data alone; Cena is CenaPromo
                    // for "tak"/"on", otherwise the text Cena parsed as decimal.
                    ProduktOutPut xNewProdukt = new ProduktOutPut();
                    xNewProdukt.Paczka = Wejscie.Opcje.PaczkaSK;
                    xNewProdukt.Sklep = Wejscie.IdUstawienia;
                    xNewProdukt.IdSklepu = int.Parse(xitem.SklepId);
                    xNewProdukt.Symbol = xitem.Symbol2;
                    xNewProdukt.Dystrybutor = xitem.Dystrybutor;
                    xNewProdukt.DBName = Wejscie.DBName;
                    xNewProdukt.Nazwa = xitem.Nazwa;
                    xNewProdukt.Data = DateTime.Now;
                    xNewProdukt.Status = true;
                    xNewProdukt.Cena = ((xitem.Promocja.ToLower() == "tak") || (xitem.Promocja.ToLower() == "on") ? xitem.CenaPromo : decimal.Parse(xitem.Cena));
                    xNewProdukt.Wirtualny = xitem.WirtualnyId;
                    xNewProdukt.IdAtrybutu = 0;
                    xNewProdukt.Ilosc = decimal.Parse(xitem.Ilosc);
                    xNewProdukt.Produkt = Convert.ToInt32(xitem.KluczObcy);
                    Wyjscie.Produkty.Add(xNewProdukt);
                }
            }

            // Authorisation runs after the payload is built and right before the single bulk
            // request.
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            
            SyliusREST.DoRequest<string>("variants/bulk-update", SendHelperREST.TypeREST.PATCH, xPaczka, contentType: "application/json");

            // On 200 the body is read as a JSON list of updated variants, each turned into one
            // output record; xOK becomes true only when that list is non-empty.
            if (SyliusREST.LastStatusCode == 200) {
                List<ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Response> xResponse = JsonConvert.DeserializeObject<List<ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Response>>(SyliusREST.LastRequestResponse).ToList<ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants.Response>();

                if (xResponse != null && xResponse.Count() > 0) {
                    foreach (var itm in xResponse) {
                        string xNazwa = string.Empty;
                        string xKluczObcy = string.Empty;
                        string xIlosc = string.Empty;
                        decimal xCena = new decimal();
                        decimal xWirtualnyId = new decimal();
                        int xSklepId = 0;
                        int xDystrybutor = 0;

                        // The response code is matched against Symbol3 or Symbol2 and the first
                        // hit is used; with no hit the record keeps the empty and zero values set
                        // above.
                        foreach (ERP.item itemtmp in xProdukt.Produkty) {
                            if ((itm.code == itemtmp.Symbol3) || (itm.code == itemtmp.Symbol2)) {
                                xNazwa = itemtmp.Nazwa;
                                xCena = ((itemtmp.Promocja.ToLower() == "on") || (itemtmp.Promocja.ToLower() == "tak") ? itemtmp.CenaPromo : itemtmp.Netto1);
                                xIlosc = itemtmp.Ilosc;
                                xWirtualnyId = itemtmp.WirtualnyId;
                                xKluczObcy = itemtmp.KluczObcy;
                                xSklepId = int.Parse(itemtmp.SklepId);
                                xDystrybutor = itemtmp.Dystrybutor;
                                break;
                            }
                        }

                        ProduktOutPut xNewProdukt = new ProduktOutPut();
                        xNewProdukt.Paczka = Wejscie.Opcje.PaczkaSK;
                        xNewProdukt.Sklep = Wejscie.IdUstawienia;
                        xNewProdukt.IdSklepu = xSklepId;
                        xNewProdukt.Symbol = itm.code;
                        xNewProdukt.Dystrybutor = xDystrybutor;
                        xNewProdukt.DBName = Wejscie.DBName;
                        xNewProdukt.Nazwa = xNazwa;
                        xNewProdukt.Data = DateTime.Now;
                        xNewProdukt.Status = true;
                        xNewProdukt.Cena = xCena;
                        xNewProdukt.Wirtualny = int.Parse(xWirtualnyId.ToString());
                        xNewProdukt.IdAtrybutu = itm.id;
                        // Quantity is reported only when StanSzybka is set; otherwise it is null.
                        xNewProdukt.Ilosc = (Wejscie.Opcje.CzyAktualizowac.StanSzybka == false ? (decimal?)null : Convert.ToDecimal(xIlosc));
                        xNewProdukt.Produkt = Convert.ToInt32(xKluczObcy);
                        Wyjscie.Produkty.Add(xNewProdukt);
                    }
                    xOK = true;
                }
            } else {
                // 204 is handled without reading a body: every package item is recorded, including
                // those already recorded as non-attribute items in the first loop, with Symbol3
                // or, when blank, Symbol2, and IdAtrybutu 0.
                if (SyliusREST.LastStatusCode == 204) {
                    foreach (ERP.item itm in xProdukt.Produkty) {
                        ProduktOutPut xNewProdukt = new ProduktOutPut();
                        xNewProdukt.Paczka = Wejscie.Opcje.PaczkaSK;
                        xNewProdukt.Sklep = Wejscie.IdUstawienia;
                        xNewProdukt.IdSklepu = int.Parse(itm.SklepId);
                        xNewProdukt.Symbol = (!string.IsNullOrWhiteSpace(itm.Symbol3) ? itm.Symbol3 : itm.Symbol2);
                        xNewProdukt.Dystrybutor = itm.Dystrybutor;
                        xNewProdukt.DBName = Wejscie.DBName;
                        xNewProdukt.Nazwa = itm.Nazwa;
                        xNewProdukt.Data = DateTime.Now;
                        xNewProdukt.Status = true;
                        xNewProdukt.Cena = ((itm.Promocja.ToLower() == "on") || (itm.Promocja.ToLower() == "tak") ? itm.CenaPromo : itm.Netto1);
                        xNewProdukt.Wirtualny = itm.WirtualnyId;
                        xNewProdukt.IdAtrybutu = 0;
                        xNewProdukt.Ilosc = (Wejscie.Opcje.CzyAktualizowac.StanSzybka == false ? (decimal?)null : Convert.ToDecimal(itm.Ilosc));
                        xNewProdukt.Produkt = Convert.ToInt32(itm.KluczObcy);
                        Wyjscie.Produkty.Add(xNewProdukt);
                    }
                    xOK = true;
                } else {
                    xOK = false;
                }
            }

            return xOK;
        }

        /// <summary>
        /// Nothing is hidden for this shop; the method always reports success.
        /// </summary>
        public bool Ukryj(DateTime _data) {
            return true;
        }

        /// <summary>
        /// Sending language versions is not supported; any call throws NotSupportedException.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name) {
            throw new NotSupportedException();
        }

        #endregion Metody

        #region Funkcje prywatne

        /// <summary>
        /// GET products/{code}; a null result gives 0, which Dokladna treats as the create path.
        /// </summary>
        private int GetProductId(string _code) {
            var xTmp = SyliusREST.DoRequest<Shops.Definitions.SyliusREST.Products.Item>("products/" + _code, SendHelperREST.TypeREST.GET, contentType: "application/json");
            if (xTmp != null) {
                return xTmp.id;
            }

            return 0;
        }

        /// <summary>
        /// Same request as GetProductId but returns the whole item, or null.
        /// </summary>
        private Shops.Definitions.SyliusREST.Products.Item GetProduct(string _code) {
            var xTmp = SyliusREST.DoRequest<Shops.Definitions.SyliusREST.Products.Item>("products/" + _code, SendHelperREST.TypeREST.GET, contentType: "application/json");
            if (xTmp != null) {
                return xTmp;
            }

            return null;
        }

        /// <summary>
        /// Collects the variants from products/{code}/variants/; returns null when the collection
        /// call gives null.
        /// </summary>
        private List<ProductVariant> GetProductVariants(string _code) {
            var xTmp = SyliusREST.DoCollectionRequest<Shops.Definitions.SyliusREST.Manage.ProductVariants.Collection, Shops.Definitions.SyliusREST.Manage.ProductVariants.ProductVariant>("products/" + _code + "/variants/", SendHelperREST.TypeREST.GET);
            if (xTmp != null) {
                return xTmp;
            }

            return null;
        }

        #endregion Funkcje prywatne

        #region Klasy

        /// <summary>
        /// Flat carrier of one variant's data, filled by SetAtrybut from Wejscie and read by
        /// ManageAttributes. Only some members reach the store: code, prices, stock, VAT,
        /// Pole1/Pole2, the producer fields and the twelve attribute pairs.
        /// </summary>
        public class UnifiedAttribute {

            #region [ Pomoc ]

            public string Pole1 { get; set; }

            public string Pole2 { get; set; }

            public string ProducerName { get; set; }

            public string ProducentCode { get; set; }

            public string Producent { get; set; }

            public string PN { get; set; }

            public string PNCecha { get; set; }

            /// <summary>
            /// ManageAttributes finds AtrybutNazwa, AtrybutNazwa2 to AtrybutNazwa12 and the
            /// matching AtrybutWartosc properties by building their names as strings, so renaming
            /// any of them drops that pair from the payload.
            /// </summary>
            public string AtrybutNazwa { get; set; }

            public string AtrybutNazwa2 { get; set; }

            public string AtrybutNazwa3 { get; set; }

            public string AtrybutNazwa4 { get; set; }

            public string AtrybutNazwa5 { get; set; }

            public string AtrybutNazwa6 { get; set; }

            public string AtrybutNazwa7 { get; set; }

            public string AtrybutNazwa8 { get; set; }

            public string AtrybutNazwa9 { get; set; }

            public string AtrybutNazwa10 { get; set; }

            public string AtrybutNazwa11 { get; set; }

            public string AtrybutNazwa12 { get; set; }

            public string AtrybutWartosc { get; set; }

            public string AtrybutWartosc2 { get; set; }

            public string AtrybutWartosc3 { get; set; }

            public string AtrybutWartosc4 { get; set; }

            public string AtrybutWartosc5 { get; set; }

            public string AtrybutWartosc6 { get; set; }

            public string AtrybutWartosc7 { get; set; }

            public string AtrybutWartosc8 { get; set; }

            public string AtrybutWartosc9 { get; set; }

            public string AtrybutWartosc10 { get; set; }

            public string AtrybutWartosc11 { get; set; }

            public string AtrybutWartosc12 { get; set; }

            public decimal CenaBrutto { get; set; }

            public decimal CenaNetto { get; set; }

            public decimal CenaPromoBrutto { get; set; }

            public bool Promocja { get; set; }

            public decimal Ilosc { get; set; }

            public bool Widok { get; set; }

            public string EAN { get; set; }

            public decimal Waga { get; set; }

            public string StatusDostepnosci { get; set; }

            public string CzasDostepnosci { get; set; }

            public int Dystrybutor { get; set; }

            public string Nazwa { get; set; }

            public int KluczObcy { get; set; }

            public int SklepId { get; set; }

            public Int64 AtrybutId { get; set; }

            /// <summary>
            /// Rate as parsed from p_VAT, percent or fraction; GetTaxCategory turns a percent into
            /// a fraction.
            /// </summary>
            public decimal Vat { get; set; }

            #endregion [ Pomoc ]
        }

        #endregion Klasy
    }
}
