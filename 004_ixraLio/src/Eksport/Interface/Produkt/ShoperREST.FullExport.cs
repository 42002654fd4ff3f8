/*
 * Pushes one product from Wejscie to a Shoper shop over REST and records the outcome in
 * Wyjscie.Produkty or evLog. Dokladna authorizes the connection, finds the shop's producer,
 * product, tax, unit and gauge ids, and then fills a Manage.Products.Product request body field by
 * field. For an existing product, most fields are sent only when their CzyAktualizowac flag is
 * set. Promotions go either inside the body or out as separate special offers whose ids are kept
 * in CacheObject, and earlier cached offers may be deleted first. For an existing product,
 * variants are matched and updated before the PUT; for a new product, they are created after the
 * POST returns its id, and any failed variant ends the method with false.
 */
using bralaVik;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class ShoperREST : IProdukt
    {
        public bool Dokladna()
        {
            // The connection is built from the shop's connection string and settings id.
            // Authorization parameters must be set before ForceAuthorizationIfNecessary, and both
            // must run before any DoRequest below. PreFetchMissingStockJson gets the same
            // connection before any product lookup.
            Eksport.Shops.ShoperREST conn = new Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            PreFetchMissingStockJson(conn);

            // This is the request body for the final PUT or POST. Any field not assigned below
            // keeps the default of the Manage.Products.Product type.
            Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product product = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product();

            // For this application, promotions, the featured flag, priority and additional options
            // are turned off. The change is written into Wejscie.Opcje itself, so it stays on that
            // options object after the method returns.
            if (Wejscie.Aplikacja == "Action2osCommerce")
            {
                Wejscie.Opcje.bezPromocji = true;
                Wejscie.Opcje.CzyAktualizowac.Polecany = false;
                Wejscie.Opcje.CzyAktualizowac.Priorytet = false;
                Wejscie.Opcje.CzyAktualizowac.AdditionalOptions = false;
            }

            // A producer code of "0" or empty means no producer (0). Otherwise GetProducer turns
            // the code into the shop's producer id, and only a positive id is later put into the
            // body.
            int producer = Wejscie.Produkt.Opis.p_Producent == "0" || Wejscie.Produkt.Opis.p_Producent == string.Empty ? 0 : GetProducer(conn, Wejscie.Produkt.Opis.p_Producent, true);

            // This is the shop id of the product being updated, and it stays 0 when no existing
            // product is found. Throughout the method, the test _product_id <= 0 || flag means a
            // new product gets every field, while an existing one gets a field only when its
            // CzyAktualizowac flag is on.
            int _product_id = 0;

            Eksport.Shops.Definitions.ShoperRest.Products.Product _product = null;

            if (Wejscie.Opcje.CacheProduct)
            {
                // With product caching on, the cache is searched first by SKU (p_PN). Only if that
                // fails, forced EAN search is enabled and an EAN is present, it is searched by the
                // EAN held in AdditionalInformation. A cache hit is fetched fresh with GET
                // products/{id}.
                DictionaryShop demoInfo = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();
                if (demoInfo == null && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                    demoInfo = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == Wejscie.Produkt.Wlasciwosci.p_kodkreskowy).FirstOrDefault();
                if (demoInfo != null)
                    _product = conn.DoRequest<Eksport.Shops.Definitions.ShoperRest.Products.Product>(string.Format("products/{0}", (int)demoInfo.Id), Eksport.SendHelperREST.TypeREST.GET);
            }

            // A missing cache hit, caching turned off, or a null GET result falls back to
            // GetProduct, which is given the SKU, producer id and EAN.
            if (_product == null)
                _product = GetProduct(conn, Wejscie.Produkt.Wlasciwosci.p_PN, producer, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, true);

            // Only a positive product_id counts as an existing product; anything else leaves
            // _product_id at 0 and selects the create path.
            if (_product != null && _product.product_id > 0)
            {
                _product_id = _product.product_id;
            }

            // GetTax and GetUnit may return 0. When that happens, the body falls back to id 1 for
            // tax and unit below.
            int tax = GetTax();

            int unit = GetUnit(conn, Wejscie.Produkt.Opis.p_JM);
            // This unit id is used for unit-price calculation. It stays 0 unless the JM branch
            // below looks up MiaraCenyJednostkowej, and the stock calculation fields are set only
            // when it is positive.
            int unitLess = 0;

            if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.GabarytWeight))
            {
                decimal weight = 0;
                // Spaces are removed and a comma becomes a dot before an invariant-culture parse,
                // so " 1 234,5" is read as 1234.5. A value that does not parse leaves vol_weight
                // unset.
                if (decimal.TryParse(Wejscie.Produkt.Wlasciwosci.GabarytWeight.Trim().Replace(" ", string.Empty).Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out weight))
                {
                    product.vol_weight = weight;
                }
            }

            // A Gabaryt of "0" means no gauge. A numeric value is used directly as the gauge id,
            // while a non-numeric one parses to 0 and is matched by name instead.
            if (Wejscie.Produkt.Wlasciwosci.Gabaryt != "0")
            {
                int IntGaw = 0;
                if (int.TryParse(Wejscie.Produkt.Wlasciwosci.Gabaryt, out IntGaw))
                {
                    product.gauge_id = IntGaw;
                }

                if (IntGaw == 0)
                {
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Gauges).Count() > 0)
                    {
                        // The name match ignores case and surrounding spaces, so " Small " matches
                        // a cached gauge named "small". Only a positive id is assigned, and
                        // nothing is set when the cache holds no Gauges entries.
                        var gabaryt = CacheObject.Where(a => a.Typ == TypDictionary.Gauges && a.Name.ToLower().Trim() == Wejscie.Produkt.Wlasciwosci.Gabaryt.ToLower().Trim()).Select(x => x.Id).FirstOrDefault();
                        if (gabaryt.HasValue && gabaryt != null && gabaryt > 0)
                            product.gauge_id = (int)gabaryt.Value;
                    }
                }
            }

            if (producer > 0)
            {
                // An existing product keeps its producer unless Producent updates are on.
                if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
                    product.producer_id = producer;
            }

            // A tax lookup result of 0 is sent as tax id 1.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
                product.tax_id = tax == 0 ? 1 : tax;

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.JM)
            {
                product.unit_id = unit == 0 ? 1 : unit;

                // Unit-price calculation is switched on only when the input asks for it and names
                // a measure unit. That unit's id is kept in unitLess for the stock block below.
                if (Wejscie.Produkt.Opis.CenaJednostkowa && !string.IsNullOrEmpty(Wejscie.Produkt.Opis.MiaraCenyJednostkowej))
                {
                    unitLess = GetUnit(conn, Wejscie.Produkt.Opis.MiaraCenyJednostkowej);
                    product.unit_price_calculation = true;
                }
            }

            int categoryId = 0;
            int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out categoryId);

            // For an existing product, or when category updates are on, the category is sent only
            // if the id is positive and the Kategoria flag is on; otherwise category_id is null. A
            // new product with the flag off gets the parsed id as it is, so "12" gives 12 and an
            // unparsable value gives 0.
            if (_product_id > 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                if (categoryId > 0 && Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    product.category_id = categoryId;
                }
                else
                {
                    product.category_id = null;
                }
            }
            else
                product.category_id = categoryId;

            // other_price carries the suggested retail price only when it is above the selling
            // price. For example, an SRP of 120 over a price of 100 sends 120, while an SRP of 100
            // or less sends 0.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.CenaSRP)
            {
                if (Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                    product.other_price = Wejscie.Produkt.Cena.Brutto.p_SRP;
                else
                    product.other_price = 0;
            }

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Wymiary)
            {
                // Dimensions that are zero or negative are sent as 0.
                product.dimension_h = Wejscie.Produkt.Wlasciwosci.p_Wysokosc > 0 ? Wejscie.Produkt.Wlasciwosci.p_Wysokosc : 0;
                product.dimension_l = Wejscie.Produkt.Wlasciwosci.p_Glebokosc > 0 ? Wejscie.Produkt.Wlasciwosci.p_Glebokosc : 0;
                product.dimension_w = Wejscie.Produkt.Wlasciwosci.p_Szerokosc > 0 ? Wejscie.Produkt.Wlasciwosci.p_Szerokosc : 0;
            }

            // Code and supplier number are sent on every save, whatever the update flags say.
            product.code = Wejscie.Produkt.Wlasciwosci.p_PN;
            product.additional_producer = Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy;

            // The stock block is always created, so the later steps can set its fields without
            // null checks. For an existing product with all related flags off, it keeps only its
            // defaults.
            product.stock = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Stock();

            // Wholesale and special prices are sent only when they are positive. The calculation
            // unit fields also need unitLess from the JM branch above, and the inner JM check
            // repeats the condition under which unitLess was set.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
            {
                product.stock.price = Wejscie.Produkt.Cena.Brutto.p_Cena;
                product.stock.price_buying_net = Wejscie.Produkt.Cena.Netto.p_CenaZakupu;
                product.stock.price_buying = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;

                if (Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
                    product.stock.price_wholesale = Wejscie.Produkt.Cena.Brutto.p_Hurt;

                if (Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
                    product.stock.price_special = Wejscie.Produkt.Cena.Brutto.Poziom3;

                if (unitLess > 0)
                {
                    if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.JM)
                    {
                        product.stock.calculation_unit_id = unitLess;
                        product.stock.calculation_unit_ratio = Wejscie.Produkt.Opis.PrzelicznikCenyJednostkowej;
                    }
                }
            }

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Stan)
            {
                product.stock.stock = Wejscie.Produkt.Stan.Ilosc;
            }

            // Product weight is sent only when it is positive, so a 0 input weight never
            // overwrites the shop value.
            if (Wejscie.Produkt.Wlasciwosci.p_Waga > 0)
            {
                if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
                {
                    product.stock.weight = Wejscie.Produkt.Wlasciwosci.p_Waga;
                }
            }
            // Availability and delivery ids come from the input as numeric strings. Blank, "0" or
            // non-numeric values leave them unset.
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Stan.p_StatusDostepnosci) && Wejscie.Produkt.Stan.p_StatusDostepnosci != "0")
            {
                if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
                {
                    int availabilityId = 0;
                    if (int.TryParse(Wejscie.Produkt.Stan.p_StatusDostepnosci, out availabilityId))
                    {
                        product.stock.availability_id = availabilityId;
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Stan.p_CzasDostepnosci) && Wejscie.Produkt.Stan.p_CzasDostepnosci != "0")
            {
                if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.CzasDostepnosci)
                {
                    int delivaryTime = 0;

                    if (int.TryParse(Wejscie.Produkt.Stan.p_CzasDostepnosci, out delivaryTime))
                    {
                        product.stock.delivery_id = delivaryTime;
                    }
                }
            }

            // An empty EAN leaves ean unset.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
            {
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                    product.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
            }

            // This flag is set by ContainsDivWithLangEn and is reused as the out parameter of
            // later title lookups, so after this block it holds the result of the last lookup.
            bool isContentEn = false;

            product.translations = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Translations();
            Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL pl_PL = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL();

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
            {
                pl_PL.name = Wejscie.Produkt.Opis.p_Nazwa;
            }
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
            {
                pl_PL.short_description = Wejscie.Produkt.Opis.p_Skrot;
            }

            string contentEN = string.Empty;
            // Descriptions and translations are handled only when the description is sent.
            // ContainsDivWithLangEn is first called with "lang" on the whole description, and a
            // true result switches to a split Polish/English description.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
            {
                pl_PL.description = Wejscie.Produkt.Opis.p_Opis;//Opis

                contentEN = string.Empty;
                ContainsDivWithLangEn(Wejscie.Produkt.Opis.p_Opis, "lang", out isContentEn, out contentEN);

                if (isContentEn)
                {
                    // This placeholder en_US is replaced by the local en_US at the end of the
                    // block.
                    product.translations.en_US = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL();
                    Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL en_US = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL();

                    List<string> contentList_PL = new List<string>();
                    List<string> contentList_EN = new List<string>();

                    // ExtractTexts collects the description's Polish fragments and English
                    // fragments into the two lists.
                    ExtractTexts(Wejscie.Produkt.Opis.p_Opis, "pl", contentList_PL);
                    ExtractTexts(Wejscie.Produkt.Opis.p_Opis, "en", contentList_EN);

                    var contentTranslatePL = Wejscie.Produkt.Opis.p_Opis;
                    // The Polish description is the full description with every English fragment
                    // removed. Regex.Escape makes each fragment match literally, so characters
                    // such as '(' or '.' in the HTML are not read as pattern syntax. For example,
                    // "P1 E1 P2" with English fragment "E1" becomes "P1  P2".
                    if (contentList_EN != null && contentList_EN.Count() > 0)
                    {
                        foreach (var item in contentList_EN)
                        {
                            contentTranslatePL = Regex.Replace(contentTranslatePL, @Regex.Escape(item), "");
                        }
                        pl_PL.description = contentTranslatePL;

                        if (Wejscie.Opcje.GetProductNameFromHTMLTitle && contentList_PL.Count() > 0)
                        {
                            var contentNameTranslatePL = string.Empty;
                            // Skipped when contentList_PL is empty. The Polish name is taken from
                            // a title marker inside the first Polish fragment.
                            ContainsDivWithLangEn(contentList_PL.FirstOrDefault().ToString(), "title", out isContentEn, out contentNameTranslatePL);

                            // A blank title leaves the Polish input name in place.
                            if (!string.IsNullOrWhiteSpace(contentNameTranslatePL))
                            {
                                pl_PL.name = contentNameTranslatePL;
                            }

                        }
                    }
                    // The English description is built the same way, with every Polish fragment
                    // removed. If no Polish fragment was found, en_US gets neither a description
                    // nor a name.
                    var contentTranslateEN = Wejscie.Produkt.Opis.p_Opis;
                    if (contentList_PL != null && contentList_PL.Count() > 0)
                    {
                        foreach (var item in contentList_PL)
                        {
                            contentTranslateEN = Regex.Replace(contentTranslateEN, @Regex.Escape(item), "");
                        }
                        en_US.description = contentTranslateEN;

                        // A title found in the whole description becomes the English name;
                        // otherwise the Polish input name is used. This call overwrites
                        // isContentEn with the title result.
                        ContainsDivWithLangEn(Wejscie.Produkt.Opis.p_Opis, "title", out isContentEn, out contentEN);
                        if (isContentEn)
                        {
                            en_US.name = contentEN;
                        }
                        else
                            en_US.name = Wejscie.Produkt.Opis.p_Nazwa;

                        // The Polish name lookup from the first Polish fragment runs again here
                        // whenever Polish fragments exist, even if no English fragment was found.
                        if (Wejscie.Opcje.GetProductNameFromHTMLTitle)
                        {
                            var contentNameTranslatePL = string.Empty;
                            bool isTitlePL;
                            ContainsDivWithLangEn(contentList_PL.FirstOrDefault().ToString(), "title", out isTitlePL, out contentNameTranslatePL);

                            if (!string.IsNullOrWhiteSpace(contentNameTranslatePL))
                            {
                                pl_PL.name = contentNameTranslatePL;
                            }

                        }
                    }

                    // en_US is attached even when no Polish fragment was found, in which case its
                    // fields stay at their defaults.
                    product.translations.en_US = en_US;
                }

                // HTML entities are decoded after all the splitting, so "&amp;" becomes "&". The
                // name is decoded only when it may have come from an HTML title.
                if (Wejscie.Opcje.GetProductNameFromHTMLTitle)
                {
                    pl_PL.name = WebUtility.HtmlDecode(pl_PL.name);
                }

                pl_PL.description = WebUtility.HtmlDecode(pl_PL.description);

                // isContentEn here is the result of the last ContainsDivWithLangEn call in this
                // block. The English decode therefore depends on that call rather than only on the
                // first "lang" check.
                if (isContentEn && product.translations.en_US != null)
                {
                    if (Wejscie.Opcje.GetProductNameFromHTMLTitle && !string.IsNullOrWhiteSpace(product.translations.en_US.name))
                        product.translations.en_US.name = WebUtility.HtmlDecode(product.translations.en_US.name);

                    if(!string.IsNullOrWhiteSpace(product.translations.en_US.description))
                    product.translations.en_US.description = WebUtility.HtmlDecode(product.translations.en_US.description);
                }

            }

            // Visibility comes from p_Widok.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
            {
                pl_PL.active = Wejscie.Produkt.Stan.p_Widok;
            }

            // SEO title, description and keywords are sent together and only for Polish.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.SEO)
            {
                pl_PL.seo_title = Wejscie.Produkt.Opis.MetaTitle;
                pl_PL.seo_description = Wejscie.Produkt.Opis.MetaDescription;
                pl_PL.seo_keywords = Wejscie.Produkt.Opis.MetaKeywords;
            }

            // This is the gross promo price, used below to decide whether a promotion also puts
            // the product on the main page.
            decimal promoProduct = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
            // main_page is null when the Polecany flag is off. Otherwise it is true for a
            // start-page product, or for a product with a real promotion when PromocjaBezGlownej
            // is off. For example, price 100, promo 80 and p_Promocja set give true, while a promo
            // of 0 or 100 gives false.
            if (!Wejscie.Opcje.CzyAktualizowac.Polecany)
            {
                pl_PL.main_page = null;
            }
            else
            {
                if (Wejscie.Produkt.AtrybutyProduktu.p_Start)
                    pl_PL.main_page = true;
                else
                {
                    if (!Wejscie.Opcje.PromocjaBezGlownej && promoProduct < Wejscie.Produkt.Cena.Brutto.p_Cena && promoProduct > decimal.Zero && Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
                        pl_PL.main_page = true;
                    else
                    {
                        pl_PL.main_page = false;
                    }
                }
            }

            // With priority updates on, both orders take the stock quantity. decimal.ToInt32
            // truncates toward zero, so 12.7 gives 12, and it throws OverflowException for
            // quantities outside the int range.
            if (Wejscie.Opcje.CzyAktualizowac.Priorytet)
            {
                pl_PL.main_page_order = decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc);
                pl_PL.order = decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc);
            }
            else
                pl_PL.main_page_order = null;

            product.translations.pl_PL = pl_PL;

            bool czyPromocja = false;

            // The current time is captured once, so every promotion date built below uses the same
            // day.
            DateTime teraz = DateTime.Now;

            // Promotions are handled only when they are enabled and the product is flagged as
            // promoted. Cached offers tied to this product id are deleted first if the shop
            // product already has a promo or the product has variants. A 404 response marks the
            // cache entry with Remove.
            if (!Wejscie.Opcje.bezPromocji && Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
            {
                if (_product != null && _product.product_id > 0 && _product.special_offer != null && _product.special_offer.promo_id > 0)
                {
                    foreach (var item in CacheObject.Where(a => a.Typ == TypDictionary.Promo && a.AdditionalInformation == _product_id.ToString()))
                    {
                        var deleted = conn.DoRequest<bool>(string.Format("specialoffers/{0}", item.Id), Eksport.SendHelperREST.TypeREST.DELETE);

                        if (conn.LastStatusCode == 404)
                            item.Remove = true;
                    }
                }
                else if (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    foreach (var item in CacheObject.Where(a => a.Typ == TypDictionary.Promo && a.AdditionalInformation == _product_id.ToString()))
                    {
                        var deleted = conn.DoRequest<bool>(string.Format("specialoffers/{0}", item.Id), Eksport.SendHelperREST.TypeREST.DELETE);

                        if (conn.LastStatusCode == 404)
                            item.Remove = true;
                    }
                }
                
                // A promotion exists only when the promo price is below the regular price and an
                // end date is given. czyPromocja then also switches variant handling and the
                // output prices to promo values.
                if (Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena && !string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_DataPromocji))
                {
                    czyPromocja = true;
                    DateTime dataPromocji;

                    if (!Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                    {
                        // For products without variants, NewShoperPromo posts a separate special
                        // offer. Its discount is the gross difference, for example 100 - 80 = 20,
                        // and both date_from and date_to are today at 00:00:01. For a new product,
                        // the offer is posted with product_id 0, because the product is created
                        // later.
                        if (Wejscie.Opcje.NewShoperPromo)
                        {
                            decimal różnica = Wejscie.Produkt.Cena.Brutto.p_Cena - Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                            DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, out dataPromocji);

                            var definition = new SpecialOffer()
                            {
                                date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                date_to = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                discount = różnica,
                                condition_type = 1,
                                product_id = _product_id,
                                discount_type = 2
                            };

                            int? promoShopper = conn.DoRequest<int?>("specialoffers", Eksport.SendHelperREST.TypeREST.POST, definition);
                            if (promoShopper != null && promoShopper > 0)
                            {
                                // The offer id is cached as a Promo entry keyed by the product id,
                                // with the end date as its name, so the delete loops above can
                                // find it on a later export.
                                CacheObject.Add(new DictionaryShop() { AdditionalInformation = _product_id.ToString(), Typ = TypDictionary.Promo, Id = promoShopper, IsUpdated = true, Updated = DateTime.Now, Name = definition.date_to.ToString(), Remove = false });
                            }
                        }
                        else
                        {
                            czyPromocja = true;
                            DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, out dataPromocji);

                            decimal różnica = Wejscie.Produkt.Cena.Brutto.p_Cena - Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                            // Otherwise the offer goes inside the product body and runs from today
                            // at 00:00:01 to the end of the promo end day at 23:59:59. If
                            // p_DataPromocji does not parse, dataPromocji is DateTime.MinValue and
                            // date_to falls on 1 January of year 1.
                            product.special_offer = new Eksport.Shops.Definitions.ShoperRest.Manage.Products.Special_Offer()
                            {
                                date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                date_to = new DateTime(dataPromocji.Year, dataPromocji.Month, dataPromocji.Day, 23, 59, 59),
                                discount = różnica
                            };
                            // Wholesale and special discounts default to 0.01. Each is replaced by
                            // a difference when both of its prices are positive, for example
                            // wholesale 90 and wholesale promo 75 give 15. The special discount
                            // subtracts the wholesale promo price from Poziom3.
                            product.special_offer.discount_wholesale = 0.01m;
                            product.special_offer.discount_special = 0.01m;
                            if (Wejscie.Produkt.Cena.Brutto.p_Hurt > 0 && Wejscie.Produkt.Cena.Brutto.p_CenaHurtPromo > 0)
                                product.special_offer.discount_wholesale = Wejscie.Produkt.Cena.Brutto.p_Hurt - Wejscie.Produkt.Cena.Brutto.p_CenaHurtPromo;
                            if (Wejscie.Produkt.Cena.Brutto.Poziom3 > 0 && Wejscie.Produkt.Cena.Brutto.p_CenaHurtPromo > 0)
                                product.special_offer.discount_special = Wejscie.Produkt.Cena.Brutto.Poziom3 - Wejscie.Produkt.Cena.Brutto.p_CenaHurtPromo;

                            // Reusing the existing promo_id ties this offer to the promotion the
                            // shop already holds for the product.
                            if (_product != null && _product.product_id > 0 && _product.special_offer != null)
                            {
                                if (_product.special_offer.promo_id > 0)
                                {
                                    product.special_offer.promo_id = _product.special_offer.promo_id;
                                }
                            }

                        }
                    }
                }
            }
            else if (!Wejscie.Opcje.bezPromocji)
            {
                // A product that is no longer promoted has its cached offers deleted under the
                // same two conditions as above.
                if (_product != null && _product.product_id > 0 && _product.special_offer != null && _product.special_offer.promo_id > 0)
                {
                    foreach (var item in CacheObject.Where(a => a.Typ == TypDictionary.Promo && a.AdditionalInformation == _product_id.ToString()))
                    {
                        var deleted = conn.DoRequest<bool>(string.Format("specialoffers/{0}", item.Id), Eksport.SendHelperREST.TypeREST.DELETE);

                        if (conn.LastStatusCode == 404)
                            item.Remove = true;
                    }
                }
                else if (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    foreach (var item in CacheObject.Where(a => a.Typ == TypDictionary.Promo && a.AdditionalInformation == _product_id.ToString()))
                    {
                        var deleted = conn.DoRequest<bool>(string.Format("specialoffers/{0}", item.Id), Eksport.SendHelperREST.TypeREST.DELETE);

                        if (conn.LastStatusCode == 404)
                            item.Remove = true;
                    }
                }
            }

            // The pkwiu field carries the PKWiU code, or, when PKWiU export is off and additional
            // options are updated, the origin value; otherwise it is null.
            if (Wejscie.Opcje.EksportujPKWIU)
                product.pkwiu = !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_PKWIU) ? Wejscie.Produkt.Wlasciwosci.p_PKWIU : null;
            else
            {
                if (Wejscie.Opcje.CzyAktualizowac.AdditionalOptions && !string.IsNullOrWhiteSpace(Wejscie.Produkt.AtrybutyProduktu.Pochodzenie))
                {
                    //Pochodzenie.
                    product.pkwiu = Wejscie.Produkt.AtrybutyProduktu.Pochodzenie;
                }
                else
                    product.pkwiu = null;
            }

            //Wyjątkowy przypadek dla konkretnego klienta. Kod CN to nie kod PKWiU, tylko musi zostać wpisany w tzw. gabary.
            //Przypadek niestandardowy.
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.AtrybutyProduktu.KodCN) && Wejscie.Opcje.KodCNJakoGabaryt)
            {
                //Sprawdzenie, czy dodany jest gabaryt. Gabaryty nie zostaną dodane, ponieważ nie można z tego poziomu dodawać gabarytów w Shoperze.
                if (CacheObject.Where(a => a.Typ == TypDictionary.Gauges).Count() > 0)
                {
                    //Wyszukiwanie istniejącego gabarytu o takiej nazwie, jaka zawiera pole kod CN OBO gabatry.
                    var gabaryt = CacheObject.Where(a => a.Typ == TypDictionary.Gauges
                    && (a.Name.Trim() == Wejscie.Produkt.AtrybutyProduktu.KodCN || a.Name.Trim() == Wejscie.Produkt.Wlasciwosci.Gabaryt)).FirstOrDefault();

                    //Weryfikacja, czy gabaryt istnieje.
                    if (gabaryt != null)
                    {
                        //Jeśli tak, to przypisanie gabarytu do produktu.
                        product.gauge_id = (int)gabaryt.Id.Value;

                        //Przypisanie do produktu wolumenu.
                        decimal weight = 0;
                        // KodCN doubles as volume weight when it parses as a positive number,
                        // using the current culture rather than the invariant culture used for the
                        // weight above. The dimensions here are sent whatever the Wymiary flag
                        // says.
                        decimal.TryParse(Wejscie.Produkt.AtrybutyProduktu.KodCN, out weight);
                        if (weight > 0)
                        {
                            product.vol_weight = weight;
                        }

                        product.dimension_h = Wejscie.Produkt.Wlasciwosci.p_Wysokosc > 0 ? Wejscie.Produkt.Wlasciwosci.p_Wysokosc : 0;
                        product.dimension_l = Wejscie.Produkt.Wlasciwosci.p_Glebokosc > 0 ? Wejscie.Produkt.Wlasciwosci.p_Glebokosc : 0;
                        product.dimension_w = Wejscie.Produkt.Wlasciwosci.p_Szerokosc > 0 ? Wejscie.Produkt.Wlasciwosci.p_Szerokosc : 0;
                    }
                }
            }

            // These are output rows for variants, added to Wyjscie.Produkty only if the main
            // product save succeeds.
            List<ProduktOutPut> stocksOut = new List<ProduktOutPut>();

            List<Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock> attributesProduct = null;


            // Variant handling runs only for an existing product with variants. A new product gets
            // no options in the body, and its variants are created after the POST.
            if (_product_id > 0 && Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
            {
                // During a promotion, each base gross price (regular, wholesale, level 3) is
                // raised by 0.01 on the input when it equals the lowest positive value among the
                // variants, so a lowest variant of 100 and a base of 100 give 100.01. Min needs at
                // least one linked variant and throws on an empty list.
                if (czyPromocja)
                {
                    decimal price = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Min(a => a.Cena.Brutto.p_Cena);
                    decimal price2 = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Min(a => a.Cena.Brutto.p_Hurt);
                    decimal price3 = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Min(a => a.Cena.Brutto.Poziom3);
                    
                    if (price > 0 && price == Wejscie.Produkt.Cena.Brutto.p_Cena)
                        Wejscie.Produkt.Cena.Brutto.p_Cena = Wejscie.Produkt.Cena.Brutto.p_Cena + 0.01m;

                    if (price2 > 0 && price2 == Wejscie.Produkt.Cena.Brutto.p_Hurt)
                        Wejscie.Produkt.Cena.Brutto.p_Hurt = Wejscie.Produkt.Cena.Brutto.p_Hurt + 0.01m;

                    if (price3 > 0 && price3 == Wejscie.Produkt.Cena.Brutto.Poziom3)
                        Wejscie.Produkt.Cena.Brutto.Poziom3 = Wejscie.Produkt.Cena.Brutto.Poziom3 + 0.01m;
                }

                // Only stocks with options are kept, so the base stock without options is not
                // matched or changed here.
                attributesProduct = GetStocks(conn, _product_id, Wejscie.Opcje.EnableUrlEncode).Where(x => x.options.Count > 0).ToList();

                if (attributesProduct != null)
                {
                    decimal price = Wejscie.Produkt.Cena.Brutto.p_Cena;
                    decimal price2 = Wejscie.Produkt.Cena.Brutto.p_Hurt;
                    decimal price3 = Wejscie.Produkt.Cena.Brutto.Poziom3;

                    if (Wejscie.Produkt.Wlasciwosci.DiffrentPromotionInShoper)
                    {
                        price = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Min(a => a.Cena.Brutto.p_Cena);
                        price2 = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Min(a => a.Cena.Brutto.p_Hurt);
                        price3 = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Min(a => a.Cena.Brutto.Poziom3);
                    }

                    bool AddPromoFake = false;
                    // Stocks are processed in ascending price order. Each one is matched to an
                    // input variant by variant symbol (p_PNcecha equal to the stock code) or, when
                    // forced EAN search is on, by an equal non-empty EAN; the first match wins.
                    attributesProduct.OrderBy(a => a.price).ToList().ForEach(x =>
                    {
                        ProduktInput _produktInputItem = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Where(a => a.Wlasciwosci.p_PNcecha == x.code || (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(x.ean) && x.ean == a.Wlasciwosci.p_kodkreskowy)).FirstOrDefault();

                        if (_produktInputItem != null)
                        {
                            if (czyPromocja && Wejscie.Opcje.CzyAktualizowac.Cena)
                            {
                                // price_netto holds the variant's gross price minus its gross
                                // promo price, for example 50 - 40 = 10.
                                decimal price_netto = _produktInputItem.Cena.Brutto.p_Cena - _produktInputItem.Cena.Brutto.p_CenaPromo;


                                if (!AddPromoFake) //tylko przy pierwsze iteracji zostanie dodane. musi dziac sie na samym początku bo podczaj kolejnych skutkuje to 409 na promocjach
                                {
                                    AddPromoFake = true;

                                    var definition = new SpecialOffer()
                                    {
                                        date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                        date_to = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                        discount = price_netto,
                                        condition_type = 1,
                                        product_id = _product_id,
                                        discount_type = 2
                                    };
                                    // The product-wide offer (condition_type 1) uses the discount
                                    // of the first matched variant, which is the cheapest stock
                                    // because of the price ordering.
                                    int? promoShopper = conn.DoRequest<int?>("specialoffers", Eksport.SendHelperREST.TypeREST.POST, definition);
                                    if (promoShopper != null && promoShopper > 0)
                                    {
                                        CacheObject.Add(new DictionaryShop() { AdditionalInformation = _product_id.ToString(), Typ = TypDictionary.Promo, Id = promoShopper, IsUpdated = true, Updated = DateTime.Now, Name = definition.date_to.ToString(), Remove = false });
                                    }
                                }

                                //--> 2 promocja
                                SpecialOffer definition2 = new SpecialOffer()
                                {
                                    date_from = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                    date_to = new DateTime(teraz.Year, teraz.Month, teraz.Day, 0, 0, 1),
                                    discount = price_netto,
                                    condition_type = 2,
                                    product_id = _product_id,
                                    stocks = new int[] { x.stock_id.Value },
                                    discount_type = 2
                                };
                                // Every matched variant also gets its own offer limited to its
                                // stock id (condition_type 2), with the same one-day dates and
                                // discount, and its id is cached like the product-wide offer. The
                                // stock price itself is set to the regular gross price, not the
                                // promo price.
                                int? promoShopper2 = conn.DoRequest<int?>("specialoffers", Eksport.SendHelperREST.TypeREST.POST, definition2);
                                if (promoShopper2 != null && promoShopper2 > 0)
                                {
                                    CacheObject.Add(new DictionaryShop() { AdditionalInformation = _product_id.ToString(), Typ = TypDictionary.Promo, Id = promoShopper2, IsUpdated = true, Updated = DateTime.Now, Name = definition2.date_to.ToString(), Remove = false });
                                }

                                x.price_type = 1;
                                x.price = _produktInputItem.Cena.Brutto.p_Cena;

                            }
                            else if (Wejscie.Opcje.CzyAktualizowac.Cena)
                            {
                                // Without a promotion, the regular, wholesale and special prices
                                // are written. A wholesale or special price of zero or less
                                // switches that price type to 0, and a special price of zero or
                                // less is also sent as 0.
                                x.price_type = 1;
                                x.price = _produktInputItem.Cena.Brutto.p_Cena;

                                if (_produktInputItem.Cena.Brutto.p_Hurt > 0)
                                {
                                    x.price_type_wholesale = 1;
                                    x.price_wholesale = _produktInputItem.Cena.Brutto.p_Hurt;
                                }
                                else
                                {
                                    x.price_type_wholesale = 0;
                                }

                                // This checks the variant's own Poziom3 to decide whether the
                                // variant gets a special price.
                                if (_produktInputItem.Cena.Brutto.Poziom3 > 0)
                                {
                                    x.price_type_special = 1;
                                    x.price_special = _produktInputItem.Cena.Brutto.Poziom3;
                                }
                                else
                                {
                                    x.price_type_special = 0;
                                    x.price_special = 0;
                                }
                            }
                            // Quantity and visibility are overwritten only when their flags are
                            // on. _default is cleared on every matched stock.
                            x.stock = Wejscie.Opcje.CzyAktualizowac.Stan ? _produktInputItem.Stan.Ilosc : x.stock;
                            x.active = Wejscie.Opcje.CzyAktualizowac.Widocznosc ? Convert.ToInt32(_produktInputItem.Stan.p_Widok) : x.active;
                            x._default = 0;

                            if (Wejscie.Opcje.CzyAktualizowac.EAN && !string.IsNullOrEmpty(_produktInputItem.Wlasciwosci.p_kodkreskowy))
                                x.ean = _produktInputItem.Wlasciwosci.p_kodkreskowy;


                            // Variant weight is copied even when it is 0 once weight updates are
                            // on, unlike the product weight, which needs a positive value.
                            if (Wejscie.Opcje.CzyAktualizowac.Wage)
                            {
                                x.weight = _produktInputItem.Wlasciwosci.p_Waga;
                                x.weight_type = 1;
                            }

                            // Variant availability and delivery ids follow the same parsing as the
                            // product's: blank, "0" or non-numeric values leave the stock
                            // unchanged.
                            if (Wejscie.Opcje.CzyAktualizowac.Dostepnosc && !string.IsNullOrWhiteSpace(_produktInputItem.Stan.p_StatusDostepnosci) && _produktInputItem.Stan.p_StatusDostepnosci != "0")
                            {
                                int availabilityId = 0;
                                if (int.TryParse(_produktInputItem.Stan.p_StatusDostepnosci, out availabilityId))
                                {
                                    x.availability_id = availabilityId;
                                }
                            }

                            if (Wejscie.Opcje.CzyAktualizowac.CzasDostepnosci && !string.IsNullOrWhiteSpace(_produktInputItem.Stan.p_CzasDostepnosci) && _produktInputItem.Stan.p_CzasDostepnosci != "0")
                            {
                                int delivaryTime = 0;
                                if (int.TryParse(_produktInputItem.Stan.p_CzasDostepnosci, out delivaryTime))
                                {
                                    x.delivery_id = delivaryTime;
                                }
                            }

                            // In the variant row, Ilosc is the parent product's quantity, while
                            // Cena is the variant's net promo price or net regular price.
                            stocksOut.Add(new ProduktOutPut()
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia,
                                IdSklepu = _product_id,
                                Symbol = _produktInputItem.Wlasciwosci.p_PNcecha,
                                Dystrybutor = _produktInputItem.Wlasciwosci.Dystrybutor,
                                DBName = Wejscie.DBName,
                                Nazwa = _produktInputItem.Opis.p_Nazwa,
                                Data = DateTime.Now,
                                Status = true,
                                Cena = czyPromocja ? _produktInputItem.Cena.Netto.p_CenaPromo : _produktInputItem.Cena.Netto.p_Cena,
                                Wirtualny = _produktInputItem.Wlasciwosci.p_Wirtualny,
                                IdAtrybutu = x.stock_id.GetValueOrDefault(),
                                Ilosc = Wejscie.Produkt.Stan.Ilosc,
                                Produkt = _produktInputItem.Wlasciwosci.Produkt,
                            });

                            // Removing the matched input variant leaves only variants that have no
                            // shop stock yet, and those are created further down.
                            Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Remove(_produktInputItem);
                        }
                        else
                        {
                            // A shop stock with no matching input variant gets its quantity set to
                            // 0 and is hidden, each only when the matching stock or visibility
                            // update flag is on.
                            x.stock = Wejscie.Opcje.CzyAktualizowac.Stan ? 0 : x.stock;
                            x.active = Wejscie.Opcje.CzyAktualizowac.Widocznosc ? 0 : x.active;
                        }
                    });
                }

                // Each remaining input variant is sent through SendOption with all its attribute
                // names, values, prices and stock data. The new stock id comes back in idValueNew
                // and goes into the output row.
                if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
                {
                    foreach (var newOption in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                    {
                        UnifiedAttribute unifiedAttribute = new UnifiedAttribute()
                        {
                            AtrybutId = newOption.Wlasciwosci.p_AtrybutId,
                            AtrybutNazwa = newOption.Atrybut.Nazwa,
                            AtrybutNazwa2 = newOption.Atrybut.Nazwa2,
                            AtrybutNazwa3 = newOption.Atrybut.Nazwa3,
                            AtrybutNazwa4 = newOption.Atrybut.Nazwa4,
                            AtrybutNazwa5 = newOption.Atrybut.Nazwa5,
                            AtrybutWartosc = newOption.Atrybut.Wartosc,
                            AtrybutWartosc2 = newOption.Atrybut.Wartosc2,
                            AtrybutWartosc3 = newOption.Atrybut.Wartosc3,
                            AtrybutWartosc4 = newOption.Atrybut.Wartosc4,
                            AtrybutWartosc5 = newOption.Atrybut.Wartosc5,
                            CenaBrutto = newOption.Cena.Brutto.p_Cena,
                            CenaNetto = newOption.Cena.Netto.p_Cena,
                            Cena2Brutto = newOption.Cena.Brutto.p_Hurt,
                            Cena2Netto = newOption.Cena.Netto.p_Hurt,
                            Cena3Brutto = newOption.Cena.Brutto.Poziom3,
                            Cena3Netto = newOption.Cena.Netto.Poziom3,
                            CenaPromoBrutto = newOption.Cena.Brutto.p_CenaPromo,
                            CzasDostepnosci = newOption.Stan.p_CzasDostepnosci,
                            Dystrybutor = newOption.Wlasciwosci.Dystrybutor,
                            EAN = newOption.Wlasciwosci.p_kodkreskowy,
                            Ilosc = newOption.Stan.Ilosc,
                            KluczObcy = newOption.Wlasciwosci.Produkt,
                            Nazwa = newOption.Opis.p_Nazwa,
                            PN = newOption.Wlasciwosci.p_PN,
                            PNCecha = newOption.Wlasciwosci.p_PNcecha,
                            Producent = newOption.Opis.p_Producent,
                            Promocja = newOption.AtrybutyProduktu.p_Promocja,
                            SklepId = _product_id,
                            StatusDostepnosci = newOption.Stan.p_StatusDostepnosci,
                            Waga = newOption.Wlasciwosci.p_Waga,
                            Widok = newOption.Stan.p_Widok
                        };

                        int idValueNew = 0;

                        if (SendOption(conn, unifiedAttribute, out idValueNew))
                        {
                            stocksOut.Add(new ProduktOutPut()
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia,
                                IdSklepu = _product_id,
                                Symbol = newOption.Wlasciwosci.p_PNcecha,
                                Dystrybutor = newOption.Wlasciwosci.Dystrybutor,
                                DBName = Wejscie.DBName,
                                Nazwa = newOption.Opis.p_Nazwa,
                                Data = DateTime.Now,
                                Status = true,
                                Cena = czyPromocja ? newOption.Cena.Netto.p_CenaPromo : newOption.Cena.Netto.p_Cena,
                                Wirtualny = newOption.Wlasciwosci.p_Wirtualny,
                                IdAtrybutu = idValueNew,
                                Ilosc = Wejscie.Produkt.Stan.Ilosc,
                                Produkt = newOption.Wlasciwosci.Produkt,
                            });
                        }
                        else
                        {
                            // A failed variant logs the error when there is a message and ends the
                            // method with false. The product PUT is then not sent, and the rows
                            // gathered so far are dropped.
                            if (!string.IsNullOrEmpty(conn.ErrMsg))
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Symbol:*{0}*, Opis błędu: {1}", newOption.Wlasciwosci.p_PNcecha, conn.ErrMsg), ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            }

                            return false;
                        }
                    }
                }

                // The updated stocks go out with the product PUT.
                product.options = attributesProduct;
            }
            else
            {
                product.options = null;
            }

            // Bestseller and new-product flags are sent as 1 or 0.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.AdditionalOptions)
            {
                product.bestseller = Wejscie.Produkt.AtrybutyProduktu.p_BestSeller ? 1 : 0;
                product.newproduct = Wejscie.Produkt.AtrybutyProduktu.p_Nowosc ? 1 : 0;
            }

            bool isSavedProduct = false;

            // An existing product is updated with PUT, and the call's bool is the save result. A
            // new product is created with POST, whose result is the new id, and a value of 0 or
            // less means failure.
            if (_product_id > 0)
            {
                isSavedProduct = conn.DoRequest<bool>("products/" + _product_id.ToString(), Eksport.SendHelperREST.TypeREST.PUT, product);
            }
            else
            {
                //Nowy produkt
                _product_id = conn.DoRequest<int>("products", Eksport.SendHelperREST.TypeREST.POST, product);
                if (_product_id > 0)
                {
                    isSavedProduct = true;

                    attributesProduct = new List<Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock>();

                    // Variants of a new product are created only after the POST, because each one
                    // needs the new product id as SklepId. A failure here returns false even
                    // though the product itself was already created.
                    if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
                    {
                        foreach (var newOption in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                        {
                            UnifiedAttribute unifiedAttribute = new UnifiedAttribute()
                            {
                                AtrybutId = newOption.Wlasciwosci.p_AtrybutId,
                                AtrybutNazwa = newOption.Atrybut.Nazwa,
                                AtrybutNazwa2 = newOption.Atrybut.Nazwa2,
                                AtrybutNazwa3 = newOption.Atrybut.Nazwa3,
                                AtrybutNazwa4 = newOption.Atrybut.Nazwa4,
                                AtrybutNazwa5 = newOption.Atrybut.Nazwa5,
                                AtrybutWartosc = newOption.Atrybut.Wartosc,
                                AtrybutWartosc2 = newOption.Atrybut.Wartosc2,
                                AtrybutWartosc3 = newOption.Atrybut.Wartosc3,
                                AtrybutWartosc4 = newOption.Atrybut.Wartosc4,
                                AtrybutWartosc5 = newOption.Atrybut.Wartosc5,
                                CenaBrutto = newOption.Cena.Brutto.p_Cena,
                                CenaNetto = newOption.Cena.Netto.p_Cena,
                                Cena2Brutto = newOption.Cena.Brutto.p_Hurt,
                                Cena2Netto = newOption.Cena.Netto.p_Hurt,
                                Cena3Brutto = newOption.Cena.Brutto.Poziom3,
                                Cena3Netto = newOption.Cena.Netto.Poziom3,
                                CenaPromoBrutto = newOption.Cena.Brutto.p_CenaPromo,
                                CzasDostepnosci = newOption.Stan.p_CzasDostepnosci,
                                Dystrybutor = newOption.Wlasciwosci.Dystrybutor,
                                EAN = newOption.Wlasciwosci.p_kodkreskowy,
                                Ilosc = newOption.Stan.Ilosc,
                                KluczObcy = newOption.Wlasciwosci.Produkt,
                                Nazwa = newOption.Opis.p_Nazwa,
                                PN = newOption.Wlasciwosci.p_PN,
                                PNCecha = newOption.Wlasciwosci.p_PNcecha,
                                Producent = newOption.Opis.p_Producent,
                                Promocja = newOption.AtrybutyProduktu.p_Promocja,
                                SklepId = _product_id,
                                StatusDostepnosci = newOption.Stan.p_StatusDostepnosci,
                                Waga = newOption.Wlasciwosci.p_Waga,
                                Widok = newOption.Stan.p_Widok
                            };

                            int idValueNew = 0;

                            if (SendOption(conn, unifiedAttribute, out idValueNew))
                            {
                                stocksOut.Add(new ProduktOutPut()
                                {
                                    Paczka = Wejscie.Opcje.PaczkaSK,
                                    Sklep = Wejscie.IdUstawienia,
                                    IdSklepu = _product_id,
                                    Symbol = newOption.Wlasciwosci.p_PNcecha,
                                    Dystrybutor = newOption.Wlasciwosci.Dystrybutor,
                                    DBName = Wejscie.DBName,
                                    Nazwa = newOption.Opis.p_Nazwa,
                                    Data = DateTime.Now,
                                    Status = true,
                                    Cena = czyPromocja ? newOption.Cena.Netto.p_CenaPromo : newOption.Cena.Netto.p_Cena,
                                    Wirtualny = newOption.Wlasciwosci.p_Wirtualny,
                                    IdAtrybutu = idValueNew,
                                    Ilosc = Wejscie.Produkt.Stan.Ilosc,
                                    Produkt = newOption.Wlasciwosci.Produkt,
                                });
                            }
                            else
                            {
                                if (evLog != null && !string.IsNullOrEmpty(conn.ErrMsg))
                                {
                                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Symbol:*{0}*, Opis błędu: {1}", newOption.Wlasciwosci.p_PNcecha, conn.ErrMsg), ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                                }

                                return false;
                            }
                        }
                    }
                }
            }

            //Zapis danych
            if (isSavedProduct)
            {
                // The main product row uses IdAtrybutu 0, and the variant rows follow it.
                Wyjscie.Produkty.Add(new ProduktOutPut()
                {
                    Paczka = Wejscie.Opcje.PaczkaSK,
                    Sklep = Wejscie.IdUstawienia,
                    IdSklepu = _product_id,
                    Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                    DBName = Wejscie.DBName,
                    Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                    Data = DateTime.Now,
                    Status = true,
                    Cena = czyPromocja ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena,
                    Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                    IdAtrybutu = 0,
                    Ilosc = Wejscie.Produkt.Stan.Ilosc,
                    Produkt = Wejscie.Produkt.Wlasciwosci.Produkt,
                });

                if (stocksOut.Count > 0)
                    Wyjscie.Produkty.AddRange(stocksOut);

                // UsunObrazki runs only after a successful save and receives the final product id.
                if (Wejscie.Opcje.imgUsun)
                    UsunObrazki(_product_id, conn);

            }
            else
            {
                // The log entry names the product and its SKU and carries the connection's last
                // error message.
                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy produkcie: {0} [{1}]. Opis błędu: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, conn.ErrMsg), ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                isSavedProduct = false;
            }

            return isSavedProduct;
        }
    }
}
