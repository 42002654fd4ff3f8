/*
 * Pushes products, variants, stock and prices from ERP input to a shop's REST web service, and
 * reads the shop's catalogue back into a DataSet. GetDane has to run first: it fills the static
 * lookup lists (manufacturers, taxes, tax rules, stock records, options, option values, customer
 * groups) that the other methods read and append to. Dokladna saves one product in full,
 * SetAtrybut saves one variant, and Szybka updates a whole batch with one product PUT followed by
 * combination, stock and specific-price requests. Each path resolves shop ids through reference
 * lookups, adds a ProduktOutPut to Wyjscie.Produkty for each item it saves, and writes the
 * problems it detects to evLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Combinations;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Countries;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Groups;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Manufacturers;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptions;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptionValues;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.SpecificPrices;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.StockAvailables;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Taxes;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.TaxRules;
using ixraLio.ExtensionMethods;
using ixraLio.objekty;
using Telerik.WinControls.Data;
using PsCombinations = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Combinations;
using PsCountries = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Countries;
using PsGroups = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Groups;
using PsImages = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ImagesProductsDelete;
using PsManufacturers = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Manufacturers;
using PsOptions = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptions;
using PsOptionValues = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptionValues;
using PsProducts = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using PsProductShort = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductShort;
using PsSpecificPrices = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.SpecificPrices;
using PsStocks = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.StockAvailables;
using PsTaxes = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Taxes;
using PsTaxRules = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.TaxRules;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for one shop setting at a time, and every request carries
    /// Wejscie.IdUstawienia. Dokladna, GetDane, PobierzProdukty, SetAtrybut and Ukryj start by
    /// passing Wejscie's login, password, URL and setting id to PrestaShopREST. Szybka does not, so
    /// it relies on an earlier call on the same setting having done that.
    /// </summary>
    internal class PrestaAPI : IProdukt
    {
        /// <summary>
        /// Creates empty Wejscie and Wyjscie holders plus empty log and cache lists, so a caller
        /// has to fill Wejscie before calling anything. The static lookup lists are not touched
        /// here and keep whatever the last GetDane call in the process left in them.
        /// </summary>
        public PrestaAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();

            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// UpdateCache returns this list unchanged, and nothing in this class adds entries to it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Collects problems as EventLogHelper entries. Dokladna and SetAtrybut add one when they
        /// fail, PrepareAttributes adds one when it gets a null list, and Szybka adds one for each
        /// product or variant it cannot find in the shop.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// These seven lists are static, so every instance in the process shares them. GetDane
        /// replaces all of them. GetManufacturer, GetStockAvailable, AddOption and AddOptionValue
        /// append what they create or fetch, so later lookups in the same run find it without
        /// another request. Their default is null, so GetDane has to run before Dokladna,
        /// PobierzProdukty, SetAtrybut or Szybka read them.
        /// </summary>
        private static List<prestashopManufacturer> xManufacturers { get; set; }
        private static List<prestashopTax> xTaxes { get; set; }
        private static List<prestashopTax_rule> xTaxesRules { get; set; }
        private static List<prestashopStock_available> xStockAvailables { get; set; }
        private static List<prestashopProduct_option> xProductOptions { get; set; }
        private static List<prestashopProduct_option_value> xProductOptionValues { get; set; }
        private static List<prestashopGroup> xGroups { get; set; }

        /// <summary>
        /// Hands back CacheObject as it is, without contacting the shop.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Returns a new empty list on each call.
        /// </summary>
        public List<Status.ShopStatus> OtherSKU()
        {
            return new List<Status.ShopStatus>();
        }

        /// <summary>
        /// Saves Wejscie.Produkt. It looks the product up by its reference p_PN, fills in fields,
        /// then sends a PUT when a product was found or a POST when none was, and afterwards
        /// handles the promotion, stock and group prices against the id the shop returned. A new
        /// product (id 0) gets every field group. An existing product gets a field group only when
        /// the matching CzyAktualizowac flag is set. It returns true and adds one ProduktOutPut
        /// when the shop answers with a positive id, and otherwise logs the error and returns
        /// false.
        /// </summary>
        public bool Dokladna()
        {
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

            // Each per-language list below (name, both descriptions, slug and meta fields) gets
            // its entry for this language id added or overwritten. Entries for other languages
            // stay exactly as the GET returned them.
            var _lang = PrestaShopREST.GetLanguageId(Wejscie.IdUstawienia);
            int _producer;

            // The cleaned name feeds the product name, meta title, meta keywords and meta href.
            // The slug added under SEO is built from the raw p_Nazwa instead.
            var _name = NameReplace(Wejscie.Produkt.Opis.p_Nazwa);
            var _prp = new prestashopSendProducts();

            // A producer of "0" or empty means no manufacturer. Any other value is matched by
            // exact name against the cached list, and GetManufacturer is told to create the
            // manufacturer when it is missing; a failed creation yields 0.
            if (Wejscie.Produkt.Opis.p_Producent == "0" || Wejscie.Produkt.Opis.p_Producent == string.Empty)
                _producer = 0;
            else
                _producer = GetManufacturer(Wejscie.Produkt.Opis.p_Producent, true);

            // GetProduct returns a blank object with a null id when nothing matches, so
            // _product_id becomes 0 and the rest of the method treats the product as new. A match
            // brings back the full record, which is edited in place and sent back, so fields this
            // method does not set keep their shop values.
            var _product = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, _producer);
            var _product_id = _product.id.HasValue ? _product.id.Value : 0;

            // A new product keeps a null id so the POST body carries no id. An existing product
            // keeps its id so the PUT is addressed to it.
            _product.id = _product_id != 0 ? _product.id : null;

            // GetTax turns Wejscie.Produkt.Cena.p_VAT into a tax rules group id through the cached
            // taxes and tax rules. It yields 0 when either lookup finds nothing.
            var _tax = GetTax();

            _product.show_price = 1;
            _product.manufacturer_name = null;

            // The manufacturer is written only when one was resolved (_producer > 0). An existing
            // product keeps its manufacturer when the Producent flag is off.
            if ((_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent) && _producer > 0) _product.id_manufacturer = new prestashopProductId_manufacturer {Value = _producer};

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
            {
                _product.id_tax_rules_group = new prestashopProductId_tax_rules_group {Value = _tax};
            }

            // A KategoriaId that is not an integer adds nothing. A valid id is appended to the
            // existing associations unless it is already there, so categories the product already
            // has are kept. For example, with existing categories [2, 7], KategoriaId "7" changes
            // nothing and "9" gives [2, 7, 9].
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                if (int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out var _category_id))
                {
                    _product.associations ??= new prestashopProductAssociations();
                    _product.associations.categories ??= new prestashopProductAssociationsCategories();
                    _product.associations.categories.category ??= new List<prestashopProductAssociationsCategoriesCategory>();

                    if (_product.associations.categories.category.Where(a => a.id == _category_id).FirstOrDefault() == null)
                        _product.associations.categories.category.Add(new prestashopProductAssociationsCategoriesCategory {id = _category_id});
                }
            }

            // The reference is set to p_PN on every save, and it is the value GetProduct filters
            // on the next time this product is looked up.
            _product.reference = Wejscie.Produkt.Wlasciwosci.p_PN;

            // The base price is the net price; gross promotions are handled separately through
            // specific prices.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena) _product.price = Wejscie.Produkt.Cena.Netto.p_Cena;

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Stan) _product.low_stock_alert = 0;

            // Quantity is not sent with the product. Stock is written afterwards through
            // stock_availables in SetStockAvailables.
            _product.quantity = null;

            // The weight is skipped when its text form is "0,00", that is, zero formatted with a
            // comma. Otherwise the comma is swapped for a dot, so 1,25 is sent as "1.25", and it
            // is written only for a new product or when the Wage flag is set.
            if (Wejscie.Produkt.Wlasciwosci.p_Waga.ToString() != "0,00")
                if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
                    _product.weight = Wejscie.Produkt.Wlasciwosci.p_Waga.ToString().Replace(",", ".");

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN) _product.ean13 = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;

            // Name, short description and description follow the same pattern: create the list if
            // it is missing, then overwrite this language's entry or add one.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
            {
                _product.name ??= new List<prestashopProductLanguage>();

                var _desc = _product.name.Where(a => a.id == _lang).FirstOrDefault();

                if (_desc == null)
                    _product.name.Add(new prestashopProductLanguage {id = _lang, Value = _name});
                else
                    _desc.Value = _name;
            }

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
            {
                _product.description_short ??= new List<prestashopProductLanguage>();

                var _descs = _product.description_short.Where(a => a.id == _lang).FirstOrDefault();

                if (_descs == null)
                    _product.description_short.Add(new prestashopProductLanguage {id = _lang, Value = Wejscie.Produkt.Opis.p_Skrot});
                else
                    _descs.Value = Wejscie.Produkt.Opis.p_Skrot;
            }

            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
            {
                _product.description ??= new List<prestashopProductLanguage>();

                var _desc = _product.description.Where(a => a.id == _lang).FirstOrDefault();

                if (_desc == null)
                    _product.description.Add(new prestashopProductLanguage {id = _lang, Value = Wejscie.Produkt.Opis.p_Opis});
                else
                    _desc.Value = Wejscie.Produkt.Opis.p_Opis;
            }

            // The product is active (1) only when p_Widok is true, and inactive (0) otherwise.
            if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc) _product.active = Wejscie.Produkt.Stan.p_Widok == true ? 1 : 0;

            // The slug is added only when the product has a name in this language and link_rewrite
            // has no entries at all. A product that already has a slug in any language keeps it.
            if (_product_id == 0 || Wejscie.Opcje.CzyAktualizowac.SEO)
            {
                // metalink

                _product.link_rewrite ??= new List<prestashopProductLanguage>();

                if (_product.name.Where(a => a.id == _lang).FirstOrDefault() != null)
                    if (_product.link_rewrite.Count == 0)
                        _product.link_rewrite.Add(new prestashopProductLanguage {id = _lang, Value = Wejscie.Produkt.Opis.p_Nazwa.GenerateSlug()});

                // Makes sure each meta list has an entry for this language, adding empty ones
                // where needed, so the assignments below always have an object to write into.
                _product.meta_title ??= new List<prestashopProductLanguage>();
                _product.meta_description ??= new List<prestashopProductLanguage>();
                _product.meta_keywords ??= new List<prestashopProductLanguage>();

                var _metaTitle = _product.meta_title.Where(a => a.id == _lang).FirstOrDefault();
                var _metaDescription = _product.meta_description.Where(a => a.id == _lang).FirstOrDefault();
                var _metaKeywords = _product.meta_keywords.Where(a => a.id == _lang).FirstOrDefault();

                if (_metaTitle == null)
                {
                    _product.meta_title.Add(new prestashopProductLanguage {id = _lang, Value = string.Empty});
                    _metaTitle = _product.meta_title.Where(a => a.id == _lang).FirstOrDefault();
                }

                if (_metaDescription == null)
                {
                    _product.meta_description.Add(new prestashopProductLanguage {id = _lang, Value = string.Empty});
                    _metaDescription = _product.meta_description.Where(a => a.id == _lang).FirstOrDefault();
                }

                if (_metaKeywords == null)
                {
                    _product.meta_keywords.Add(new prestashopProductLanguage {id = _lang, Value = string.Empty});
                    _metaKeywords = _product.meta_keywords.Where(a => a.id == _lang).FirstOrDefault();
                }

                // With CzySEO off the meta data is generated. The title is the cleaned name with
                // its slug as href, the description is p_Skrot, and the keywords are the name's
                // words joined by commas plus the producer. For example, the name "Blue Mug" with
                // producer "Brand" gives "Blue,Mug,Brand". With CzySEO on, the ERP's
                // MetaDescription and MetaKeywords are used and the title is still the name.
                if (!Wejscie.Opcje.CzySEO)
                {
                    _metaTitle.Value = _name;
                    _metaTitle.href = _name.GenerateSlug();

                    _metaDescription.Value = Wejscie.Produkt.Opis.p_Skrot;

                    _metaKeywords.Value = $"{_name.Replace(" ", ",")},{Wejscie.Produkt.Opis.p_Producent}";
                }
                else
                {
                    _metaTitle.Value = _name;
                    _metaDescription.Value = Wejscie.Produkt.Opis.MetaDescription;
                    _metaKeywords.Value = Wejscie.Produkt.Opis.MetaKeywords;
                }
            }

            // These values are fixed on every save and overwrite whatever the shop held: state
            // "1", available for order, and a minimal quantity of "1".
            _product.state = "1";
            _product.available_for_order = 1;
            _product.minimal_quantity = "1";
            // Tags are cleared so the PUT does not touch tag associations. associations is null
            // when the shop's answer sets it to null.
            if (_product.associations != null) _product.associations.tags = null;

            // Cleared before sending, together with quantity and manufacturer_name above, so these
            // values from the GET are not written back in the request.
            _product.position_in_category = null;

            var _return = false;

            _prp.product.Add(_product);

            prestashopSendProducts _returning = null;

            // The existing id decides the verb: PUT for a product that was found, POST for a new
            // one.
            if (_product_id > 0)
                _returning = PrestaShopREST.DoRequest<prestashopSendProducts>(Wejscie.IdUstawienia, "products", SendHelperREST.TypeREST.PUT, _prp);
            else
                _returning = PrestaShopREST.DoRequest<prestashopSendProducts>(Wejscie.IdUstawienia, "products", SendHelperREST.TypeREST.POST, _prp);

            // Success needs a response holding at least one product whose id is positive. A null
            // response, a missing list, or an id of 0 leaves _return false and leads to the error
            // log below.
            if (_returning != null)
                if (_returning.product != null)
                    if (_returning.product.FirstOrDefault() != null)
                    {
                        // From here on _product_id is the id the shop returned, which is what the
                        // promotion, stock and group-price requests are addressed to.
                        _product_id = _returning.product.FirstOrDefault().id.HasValue ? _returning.product.FirstOrDefault().id.Value : 0;

                        if (_product_id > 0)
                        {
                            _return = true;

                            // When bezPromocji is set, the whole promotion step is skipped: no
                            // promotion is created, changed or deleted.
                            if (!Wejscie.Opcje.bezPromocji)
                            {
                                // This runs after the save, so _product_id is the id the shop
                                // returned, also for a new product.
                                var getSpecificPricesForProduct = GetSpecificPricesForProduct(_product_id);
                                // The product's existing promotion is the first specific price
                                // with group 0, combination 0, this shop, shop group 0 and
                                // reduction_type "amount" after trimming. Other matching entries,
                                // if any, are left alone.
                                var _spec = getSpecificPricesForProduct.Where(a => a.id_group == 0 && a.id_product_attribute == 0 && a.id_shop == PrestaShopREST.GetShopId(Wejscie.IdUstawienia) && a.id_shop_group == 0 && a.reduction_type.Trim() == "amount").FirstOrDefault();

                                // A promotion is written only when the promotional gross price is
                                // below the regular gross price and a promotion date is given.
                                // When p_Promocja is on but either check fails, nothing is created
                                // or deleted.
                                if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
                                {
                                    if (Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena)
                                        if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_DataPromocji))
                                        {
                                            // If the date does not parse, TryParse leaves _rozmiar
                                            // at DateTime.MinValue, and that value goes into the
                                            // promotion's end date.
                                            DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, out var _rozmiar);

                                            // When a promotion was found it is already in the
                                            // fetched list and is edited in place. Only a newly
                                            // created one has to be appended.
                                            var _addToList = _spec != null;
                                            _spec = _spec ?? new prestashopSpecific_price();

                                            _spec.from = DateTime.Now.ToString();
                                            _spec.from_quantity = 1;
                                            _spec.id_country = 0;
                                            _spec.id_currency = 0;
                                            _spec.id_customer = 0;
                                            _spec.id_group = 0;
                                            _spec.id_product = _product_id;
                                            _spec.id_product_attribute = 0;
                                            _spec.id_shop = PrestaShopREST.GetShopId(Wejscie.IdUstawienia);
                                            _spec.id_shop_group = 0;
                                            _spec.id_specific_price_rule = 0;
                                            _spec.price = -1;
                                            // The discount is a gross amount while price stays -1.
                                            // For example, a gross price of 123.00 with a
                                            // promotional price of 99.00 gives a reduction of
                                            // 24.00 with reduction_tax 1. The start date is reset
                                            // to now on every save.
                                            _spec.reduction = Wejscie.Produkt.Cena.Brutto.p_Cena - Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                                            _spec.reduction_tax = 1;
                                            _spec.reduction_type = "amount";
                                            _spec.to = _rozmiar.ToString();

                                            if (!_addToList) getSpecificPricesForProduct.Add(_spec);

                                            // The whole fetched list is sent. Entries without an
                                            // id are POSTed and entries with an id are PUT, so the
                                            // product's other specific prices are sent back
                                            // unchanged along with the promotion.
                                            SetSpecificPrices(getSpecificPricesForProduct);
                                        }
                                }
                                else
                                {
                                    // With the promotion switched off, the matching amount rule is
                                    // deleted by its id.
                                    if (_spec != null)
                                    {
                                        var _mm = _spec.id;
                                        DeleteSpecificPrice(_mm.Value);
                                    }
                                }
                            }

                            // A product without variants gets a single stock record with
                            // combination 0. SetStockAvailables truncates the quantity to an
                            // integer.
                            if (!Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                            {
                                SetStockAvailables(new List<Stocks>
                                {
                                    new Stocks
                                    {
                                        CombinationId = 0,
                                        ProductId = _product_id,
                                        Quantity = Wejscie.Produkt.Stan.Ilosc
                                    }
                                });

                                if (_product_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
                                {
                                    // Each price level "Poziom 3" to "Poziom 9" is written as a
                                    // specific price for the customer group of the same name, and
                                    // levels with no such group are skipped. The _product_id <= 0
                                    // part cannot hold here because the id is positive, so this
                                    // runs only when the Cena flag is set.
                                    var getSpecificPricesForProduct = GetSpecificPricesForProduct(_product_id);

                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 3", Wejscie.Produkt.Cena.Netto.Poziom3);
                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 4", Wejscie.Produkt.Cena.Netto.Poziom4);
                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 5", Wejscie.Produkt.Cena.Netto.Poziom5);
                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 6", Wejscie.Produkt.Cena.Netto.Poziom6);
                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 7", Wejscie.Produkt.Cena.Netto.Poziom7);
                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 8", Wejscie.Produkt.Cena.Netto.Poziom8);
                                    ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 9", Wejscie.Produkt.Cena.Netto.Poziom9);

                                    if (getSpecificPricesForProduct.Count > 0) SetSpecificPrices(getSpecificPricesForProduct);
                                }
                            }
                            else // ATRYBUTY
                            {
                                // For a product with variants, every combination's stock is set to
                                // 0 here. SetAtrybut writes the actual variant quantities.
                                var _combinations = GetCombinations(_product_id).Select(a => new Stocks
                                {
                                    CombinationId = a.id.Value,
                                    ProductId = _product_id,
                                    Quantity = 0
                                }).ToList();

                                SetStockAvailables(_combinations);
                            }
                        }
                    }

            // The ProduktOutPut records the saved product with IdAtrybutu 0, the current time, and
            // the net price and quantity from the ERP.
            if (_return)
            {
                var xProdukty = new ProduktOutPut();

                xProdukty.Paczka = Wejscie.Opcje.PaczkaSK;
                xProdukty.Sklep = Wejscie.IdUstawienia;
                xProdukty.IdSklepu = _product_id;
                xProdukty.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                xProdukty.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                xProdukty.DBName = Wejscie.DBName;
                xProdukty.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                xProdukty.Data = DateTime.Now;
                xProdukty.Status = true;
                xProdukty.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                xProdukty.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                xProdukty.IdAtrybutu = 0;
                xProdukty.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                xProdukty.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                Wyjscie.Produkty.Add(xProdukty);

                // Images are deleted only after a successful save, so the call uses the shop's id
                // for the product.
                if (Wejscie.Opcje.imgUsun == true)
                {
                    UsunObrazki(_product_id);
                }
            }
            else
            {
                // The message includes PrestaShopREST.ErrMsg as the last request left it.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd przy produkcie: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Opis błędu: {PrestaShopREST.ErrMsg}.",
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Exception
                });

                _return = false;
            }

            return _return;
        }

        /// <summary>
        /// Deletes every image of a shop product, one DELETE per entry in the declination list
        /// returned by the images GET, and then removes the matching rows from the local
        /// zdjecia_w_sklepie table.
        /// </summary>
        private void UsunObrazki(int _product_id)
        {
            var _images = PrestaShopREST.DoRequest<PsImages.prestashop>(Wejscie.IdUstawienia, $"images/products/{_product_id}", SendHelperREST.TypeREST.GET, null);

            if (_images != null && _images.image != null)
            {
                foreach (var _img in _images.image.declination)
                {
                    PrestaShopREST.DoRequest<string>(Wejscie.IdUstawienia, $"images/products/{_product_id}/{_img.id}", SendHelperREST.TypeREST.DELETE, null);
                }
            }

            // The local rows are matched by shop setting and shop product id, so the table no
            // longer lists images for this product even if no image existed in the shop.
            using (var _m = new ModelERP(Wejscie.ConnStrEmo))
            {
                _m.zdjecia_w_sklepie.RemoveRange(_m.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == Wejscie.IdUstawienia && a.zws_IdProduktu == _product_id));
                _m.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the lookup lists with display=full so every record arrives complete.
        /// withOutProducts is not read, and the result is always a new empty list; the useful
        /// output is the filled static lists.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

            xManufacturers = PrestaShopREST.DoCollectionRequest<PsManufacturers.prestashop, prestashopManufacturer>(Wejscie.IdUstawienia, "manufacturers?display=full", "manufacturers", SendHelperREST.TypeREST.GET, null);
            xTaxes = PrestaShopREST.DoCollectionRequest<PsTaxes.prestashop, prestashopTax>(Wejscie.IdUstawienia, "taxes?display=full", "taxes", SendHelperREST.TypeREST.GET, null);
            xTaxesRules = PrestaShopREST.DoCollectionRequest<PsTaxRules.prestashop, prestashopTax_rule>(Wejscie.IdUstawienia, "tax_rules?display=full", "tax_rules", SendHelperREST.TypeREST.GET, null);
            xStockAvailables = PrestaShopREST.DoCollectionRequest<PsStocks.prestashop, prestashopStock_available>(Wejscie.IdUstawienia, "stock_availables?display=full", "stock_availables", SendHelperREST.TypeREST.GET, null);
            xProductOptions = PrestaShopREST.DoCollectionRequest<PsOptions.prestashop, prestashopProduct_option>(Wejscie.IdUstawienia, "product_options?display=full", "product_options", SendHelperREST.TypeREST.GET, null);
            xProductOptionValues = PrestaShopREST.DoCollectionRequest<PsOptionValues.prestashop, prestashopProduct_option_value>(Wejscie.IdUstawienia, "product_option_values?display=full", "product_option_values", SendHelperREST.TypeREST.GET, null);
            // Customer groups are what ParseSpecificPricesForProduct searches when it maps "Poziom
            // N" levels to group ids.
            xGroups = GetCustomerGroups();

            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Reads the shop catalogue into the DataSet from ProduktyPomoc.GetDS. Table 0 gets one row
        /// per product and table 1 one row per variant that has at least one named option. It makes
        /// one request for countries, one for all products, and then one combinations request per
        /// product, so the request count grows with catalogue size.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

            var _pobrane = ProduktyPomoc.GetDS();

            var _collectionOfCountries = PrestaShopREST.DoCollectionRequest<PsCountries.prestashop, prestashopCountry>(Wejscie.IdUstawienia, "countries?display=full", "countries", SendHelperREST.TypeREST.GET, null);
            var _collectionOfProducts = PrestaShopREST.DoCollectionRequest<PsProducts.prestashop, prestashopProduct>(Wejscie.IdUstawienia, "products?display=full", "products", SendHelperREST.TypeREST.GET, null);

            // The id of the country with ISO code "PL" (0 when it is absent) picks which tax rule
            // of a product's group supplies the VAT rate.
            var _defCountryId = _collectionOfCountries.Where(a => a.iso_code == "PL").FirstOrDefault()?.id ?? 0;

            foreach (var _xProduct in _collectionOfProducts)
            {
                // An exception inside one product skips the rest of that product and the loop
                // moves on to the next. If the exception happens after the product row has been
                // added, the row stays but some variant rows are missing.
                try
                {
                    var _row = _pobrane.Tables[0].NewRow();

                    _row["Eksport"] = true;
                    _row["JM"] = "szt.";
                    _row["Id"] = _xProduct.id.Value;
                    _row["Symbol_dostawca"] = _xProduct.supplier_reference ?? string.Empty;

                    // SymbolToId puts the shop id in Symbol instead of the product's reference.
                    if (Wejscie.Opcje.SymbolToId)
                        _row["Symbol"] = _xProduct.id.Value;
                    else
                        _row["Symbol"] = _xProduct.reference;

                    var _nameLang = "-";

                    // The first language entry with a non-blank value is used for the name, and an
                    // empty string when there is none. The description below follows the same
                    // rule.
                    _nameLang = _xProduct.name.Where(a => !string.IsNullOrWhiteSpace(a.Value)).FirstOrDefault()?.Value ?? string.Empty;
                    _row["Nazwa"] = _nameLang;

                    var _xManufacturer = string.Empty;
                    _xManufacturer = _xProduct.manufacturer_name?.Value ?? string.Empty;

                    var _tax = "0";

                    // Collects the rules of the product's tax rules group. With a default country,
                    // the rule for that country is preferred and the first rule is the fallback;
                    // without one, the first rule is used. For example, rules for countries 14 and
                    // 8 with default 14 pick the rule for 14, and its tax's rate becomes the VAT
                    // text. "0" remains when nothing matches.
                    var _tr = xTaxesRules.Where(a => a.id_tax_rules_group?.Value == _xProduct.id_tax_rules_group?.Value).ToList();
                    prestashopTax_rule _xTax = null;

                    if (_defCountryId > 0)
                    {
                        _xTax = _tr.Where(a => (a.id_country?.Value ?? "0") == _defCountryId.ToString()).FirstOrDefault();

                        if (_xTax == null)
                            _xTax = _tr.FirstOrDefault();
                    }
                    else
                    {
                        _xTax = _tr.FirstOrDefault();
                    }

                    if (_xTax != null)
                    {
                        var _newTax = xTaxes.Where(a => a.id == _xTax.id_tax).FirstOrDefault();

                        if (_newTax != null) _tax = _newTax.rate.ToString();
                    }

                    // The price defaults to 0. Quantity, tax and weight are parsed with TryParse,
                    // so text that does not parse becomes 0 instead of failing.
                    var _cena = _xProduct?.price ?? 0M;

                    decimal _iloscSuma = 0;
                    decimal _tax1 = 0;
                    decimal _waga = 0;

                    decimal.TryParse(_xProduct.quantity?.Value, out _iloscSuma);
                    decimal.TryParse(_tax, out _tax1);
                    decimal.TryParse(_xProduct.weight, out _waga);

                    _row["Producent"] = _xManufacturer;
                    _row["Cena netto"] = _cena;
                    _row["Stawka VAT [%]"] = _tax;
                    _row["Waga"] = _waga;

                    var _desc = string.Empty;

                    _desc = _xProduct.description.Where(a => !string.IsNullOrWhiteSpace(a.Value)).FirstOrDefault()?.Value ?? string.Empty;
                    _row["Opis"] = _desc;


                    // Up to five categories fill the columns Kategoria, Kategoria2 to Kategoria5,
                    // and any further ones are dropped. For example, categories [2, 5, 9] give
                    // Kategoria=2, Kategoria2=5 and Kategoria3=9.
                    var _index = 1;

                    foreach (var _xKategoria in _xProduct?.associations?.categories?.category ?? new List<prestashopProductAssociationsCategoriesCategory>())
                    {
                        if (_index > 5) break;

                        var _columnName = "Kategoria";

                        if (_index > 1) _columnName += _index.ToString();

                        _row[_columnName] = _xKategoria.id;

                        _index++;
                    }

                    // The dot in the wholesale price is swapped for a comma before decimal.Parse,
                    // so "12.50" becomes "12,50". Text that does not parse throws, and the catch
                    // then skips this product before its row is added.
                    _row["Cena hurt"] = !string.IsNullOrWhiteSpace(_xProduct.wholesale_price) ? decimal.Parse(_xProduct.wholesale_price.Replace(".", ",")) : 0;
                    _row["Cena promo"] = 0;
                    _row["Cena zakup"] = 0;
                    _row["Ilość"] = _iloscSuma;
                    // The EAN is kept only when IsValidEan accepts it, and left empty otherwise;
                    // the variant rows below use the same check.
                    _row["EAN"] = _xProduct.ean13.IsValidEan() ? _xProduct.ean13 : string.Empty;

                    _pobrane.Tables[0].Rows.Add(_row);

                    // GetCombinations(int) fetches only this product's combinations, so each
                    // product costs one more request.
                    var _xAttributies = GetCombinations(_xProduct.id.Value);

                    if (_xAttributies != null)
                        foreach (var _xAttr in _xAttributies)
                        {
                            var _cenaNazwa = string.Empty;
                            var _cenaNazwa2 = string.Empty;
                            var _cenaWartosc = string.Empty;
                            var _cenaWartosc2 = string.Empty;

                            // The counter is reset per combination. Only the first two resolved
                            // options are stored, as Cecha/Wartosc and Cecha2/Wartosc2, and
                            // further ones are counted but not stored. Option values missing from
                            // the cached lists are skipped without moving the counter.
                            _index = 1;

                            // product_option_values

                            foreach (var _vById in _xAttr?.associations?.product_option_values?.product_option_value ?? new List<prestashopCombinationAssociationsProduct_option_valuesProduct_option_value>())
                            {
                                var _optionValue = xProductOptionValues.Where(a => a.id == _vById.id).FirstOrDefault();

                                if (_optionValue != null)
                                {
                                    var _productOption = xProductOptions.Where(a => a.id == _optionValue.id_attribute_group.Value).FirstOrDefault();

                                    if (_productOption != null)
                                    {
                                        // Option and value names come from the first language
                                        // entry in each list.
                                        if (_index == 1)
                                        {
                                            _cenaNazwa = _productOption.name.FirstOrDefault()?.Value ?? string.Empty;
                                            _cenaWartosc = _optionValue.name.FirstOrDefault()?.Value ?? string.Empty;
                                        }
                                        else if (_index == 2)
                                        {
                                            _cenaNazwa2 = _productOption.name.FirstOrDefault()?.Value ?? string.Empty;
                                            _cenaWartosc2 = _optionValue.name.FirstOrDefault()?.Value ?? string.Empty;
                                        }

                                        _index++;
                                    }
                                }
                            }

                            // A variant row is added only when its first option name and value are
                            // both non-blank, so combinations without resolvable options produce
                            // no row.
                            if (!string.IsNullOrWhiteSpace(_cenaNazwa) && !string.IsNullOrWhiteSpace(_cenaWartosc))
                            {
                                var _rowAtrybut = _pobrane.Tables[1].NewRow();

                                _rowAtrybut["Produkt"] = _xProduct.id.Value;
                                _rowAtrybut["Cecha"] = _cenaNazwa;
                                _rowAtrybut["Wartosc"] = _cenaWartosc;

                                _rowAtrybut["Cecha2"] = _cenaNazwa2;
                                _rowAtrybut["Wartosc2"] = _cenaWartosc2;

                                _rowAtrybut["Symbol"] = _xAttr.reference ?? string.Empty;
                                _rowAtrybut["EAN"] = _xAttr.ean13.IsValidEan() ? _xAttr.ean13 : string.Empty;
                                // The quantity is the combination's own quantity field as the shop
                                // returned it.
                                _rowAtrybut["Ilość"] = _xAttr.quantity;
                                _rowAtrybut["Id"] = _xAttr.id.Value;

                                _pobrane.Tables[1].Rows.Add(_rowAtrybut);
                            }
                        }
                }
                catch
                {
                }
            }

            return _pobrane;
        }

        /// <summary>
        /// Saves a single variant of Wejscie.Produkt. It builds one UnifiedAttribute, lets
        /// PrepareAttributes find or build the matching combination, then PUTs or POSTs it, sets
        /// its stock, and updates group prices and the promotion for that combination. It returns
        /// false when the response lacks a combination list or when anything throws; the
        /// exception's message is logged.
        /// </summary>
        public bool SetAtrybut()
        {
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

            try
            {
                // Wejscie's fields are copied into the same UnifiedAttribute shape that Szybka
                // builds, so PrepareAttributes serves both paths.
                var produktWejscie = new ShoperREST.UnifiedAttribute();

                produktWejscie.AtrybutId = Wejscie.Produkt.Wlasciwosci.p_AtrybutId;
                produktWejscie.AtrybutNazwa = Wejscie.Produkt.Atrybut.Nazwa;
                produktWejscie.AtrybutNazwa2 = Wejscie.Produkt.Atrybut.Nazwa2;
                produktWejscie.AtrybutNazwa3 = Wejscie.Produkt.Atrybut.Nazwa3;
                produktWejscie.AtrybutNazwa4 = Wejscie.Produkt.Atrybut.Nazwa4;
                produktWejscie.AtrybutNazwa5 = Wejscie.Produkt.Atrybut.Nazwa5;
                produktWejscie.AtrybutWartosc = Wejscie.Produkt.Atrybut.Wartosc;
                produktWejscie.AtrybutWartosc2 = Wejscie.Produkt.Atrybut.Wartosc2;
                produktWejscie.AtrybutWartosc3 = Wejscie.Produkt.Atrybut.Wartosc3;
                produktWejscie.AtrybutWartosc4 = Wejscie.Produkt.Atrybut.Wartosc4;
                produktWejscie.AtrybutWartosc5 = Wejscie.Produkt.Atrybut.Wartosc5;
                produktWejscie.CenaBrutto = Wejscie.Produkt.Cena.Brutto.p_Cena;
                produktWejscie.CenaNetto = Wejscie.Produkt.Cena.Netto.p_Cena;
                produktWejscie.CenaPromoBrutto = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                produktWejscie.CzasDostepnosci = Wejscie.Produkt.Stan.p_CzasDostepnosci;
                produktWejscie.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                produktWejscie.EAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                produktWejscie.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                produktWejscie.KluczObcy = Wejscie.Produkt.Wlasciwosci.Produkt;
                produktWejscie.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                produktWejscie.PN = Wejscie.Produkt.Wlasciwosci.p_PN;
                produktWejscie.PNCecha = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
                produktWejscie.Producent = Wejscie.Produkt.Opis.p_Producent;
                produktWejscie.Promocja = Wejscie.Produkt.AtrybutyProduktu.p_Promocja;
                produktWejscie.SklepId = (int) Wejscie.Produkt.Wlasciwosci.SklepId;
                produktWejscie.StatusDostepnosci = Wejscie.Produkt.Stan.p_StatusDostepnosci;
                produktWejscie.Waga = Wejscie.Produkt.Wlasciwosci.p_Waga;
                produktWejscie.Widok = Wejscie.Produkt.Stan.p_Widok;

                List<prestashopCombination> combinations = new List<prestashopCombination>();

                // A parent shop id of 0 in Wlasciwosci.SklepId is replaced by the id of the
                // product found by reference p_PN.
                var _product_id = produktWejscie.SklepId;

                decimal _price;
                _price = 0;

                int _producer = 0;

                if (produktWejscie.Producent == "0" || produktWejscie.Producent == string.Empty)
                    _producer = 0;
                else
                    _producer = GetManufacturer(Wejscie.Produkt.Opis.p_Producent, true);

                var _product = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, _producer);
                // The base price comes from the product found by reference, even when SklepId was
                // given directly.
                _price = _product.price.HasValue ? _product.price.Value : 0;

                if (_product_id == 0)
                {
                    _product_id = _product.id.HasValue ? _product.id.Value : 0;
                }

                // The combination price is an offset from the product's base price. For example, a
                // variant net price of 150 with a base price of 120 gives 30, and a cheaper
                // variant gives a negative offset.
                produktWejscie.SklepId = _product_id;

                // Correcting price by product price

                produktWejscie.CenaNetto = produktWejscie.CenaNetto - _price;

                // An empty list is passed, so PrepareAttributes loads this product's combinations
                // itself.
                var _processed = PrepareAttributes(new List<ShoperREST.UnifiedAttribute>() { produktWejscie }, ref combinations);

                // Combinations with a positive id already exist in the shop and are PUT, while
                // those with a null or 0 id are POSTed.
                List<prestashopCombination> combinationsToAdd = _processed.Where(a => a.id > 0).ToList();
                List<prestashopCombination> combinationsToAddWithoutId = _processed.Where(a => a.id == 0 || a.id == null).ToList();
                prestashopSendCombinations sendCombinationSet = null;

                if (combinationsToAdd.Count > 0)
                {
                    // When several entries share an id, only the first of each is kept, so the PUT
                    // names each combination once.
                    var attributies = new prestashopSendCombinations();

                    attributies.combination = new List<prestashopCombination>();

                    // Inhibiting situation when there are multiple see of the same id

                    foreach (var itm in combinationsToAdd.GroupBy(x => x.id).Where(x => x.Count() > 1).Select(x => x.Key).ToList())
                    {
                        var itemsFromGroup = combinationsToAdd.Where(x => x.id == itm).ToList();

                        int counter = 0;
                        foreach (var x in itemsFromGroup)
                        {
                            if (counter > 0)
                            {
                                combinationsToAdd.Remove(x);
                            }

                            counter++;
                        }
                    }

                    attributies.combination.AddRange(combinationsToAdd);

                    sendCombinationSet = PrestaShopREST.DoRequest<prestashopSendCombinations>(Wejscie.IdUstawienia, "combinations", SendHelperREST.TypeREST.PUT, attributies);
                }

                if (combinationsToAddWithoutId.Count > 0)
                {
                    var attributies = new prestashopSendCombinations();

                    attributies.combination = new List<prestashopCombination>();

                    attributies.combination.AddRange(combinationsToAddWithoutId);

                    // If both requests ran, sendCombinationSet holds the POST response and the PUT
                    // response is not examined.
                    sendCombinationSet = PrestaShopREST.DoRequest<prestashopSendCombinations>(Wejscie.IdUstawienia, "combinations", SendHelperREST.TypeREST.POST, attributies);
                }


                if (sendCombinationSet != null)
                    if (sendCombinationSet.combination != null)
                    {
                        // The saved combination is picked from the response by reference PNcecha,
                        // or by EAN when the ERP barcode is not empty.
                        var _combination = sendCombinationSet.combination.Where(a => a.reference == Wejscie.Produkt.Wlasciwosci.p_PNcecha || (Wejscie.Produkt.Wlasciwosci.p_kodkreskowy.Length > 0 && a.ean13 == Wejscie.Produkt.Wlasciwosci.p_kodkreskowy)).FirstOrDefault();

                        // The ProduktOutPut is added only when SetStockAvailables reports that all
                        // stock records were saved. Group prices and the promotion below are still
                        // handled when it does not.
                        if (_combination != null)
                        {
                            // Add stock to combination
                            if (SetStockAvailables(new List<Stocks>
                            {
                                new Stocks
                                {
                                    CombinationId = _combination.id.Value,
                                    ProductId = int.Parse(_combination.id_product.Value),
                                    Quantity = Wejscie.Produkt.Stan.Ilosc
                                }
                            }))
                            {
                                var _xProdukty = new ProduktOutPut();

                                _xProdukty.Paczka = Wejscie.Opcje.PaczkaSK;
                                _xProdukty.Sklep = Wejscie.IdUstawienia;
                                _xProdukty.IdSklepu = int.Parse(_combination.id_product.Value);
                                _xProdukty.Symbol = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
                                _xProdukty.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                _xProdukty.DBName = Wejscie.DBName;
                                _xProdukty.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                                _xProdukty.Data = DateTime.Now;
                                _xProdukty.Status = true;
                                _xProdukty.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                                _xProdukty.Wirtualny = 0;
                                // The record carries the parent product id in IdSklepu and the
                                // combination id in IdAtrybutu.
                                _xProdukty.IdAtrybutu = _combination.id.Value;
                                _xProdukty.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                                _xProdukty.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                                Wyjscie.Produkty.Add(_xProdukty);
                            }

                            if (Wejscie.Opcje.CzyAktualizowac.Cena)
                            {
                                // The list holds every specific price of the parent product.
                                // Passing the combination id makes each group-level price specific
                                // to this combination.
                                var getSpecificPricesForProduct = GetSpecificPricesForProduct(int.Parse(_combination.id_product.Value));
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 3", Wejscie.Produkt.Cena.Netto.Poziom3, _combination.id.Value);
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 4", Wejscie.Produkt.Cena.Netto.Poziom4, _combination.id.Value);
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 5", Wejscie.Produkt.Cena.Netto.Poziom5, _combination.id.Value);
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 6", Wejscie.Produkt.Cena.Netto.Poziom6, _combination.id.Value);
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 7", Wejscie.Produkt.Cena.Netto.Poziom7, _combination.id.Value);
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 8", Wejscie.Produkt.Cena.Netto.Poziom8, _combination.id.Value);
                                ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 9", Wejscie.Produkt.Cena.Netto.Poziom9, _combination.id.Value);


                                // Tracks whether the promotion path has already sent the list, so
                                // it is not sent a second time below.
                                var _promoSent = false;

                                if (!Wejscie.Opcje.bezPromocji)
                                {
                                    // The existing promotion for this combination is the first
                                    // entry with group 0, this combination id, this shop, shop
                                    // group 0 and type "amount".
                                    var _spec = getSpecificPricesForProduct.Where(a =>
                                    {
                                        if (a.id_group == 0)
                                        {
                                            if (a.id_product_attribute == _combination.id.Value && a.id_shop == PrestaShopREST.GetShopId(Wejscie.IdUstawienia) && a.id_shop_group == 0)
                                            {
                                                return a.reduction_type.Trim() == "amount";
                                            }
                                        }

                                        return false;
                                    }).FirstOrDefault();

                                    // The conditions match Dokladna: a lower promotional gross
                                    // price and a non-empty date. An unparsable date becomes
                                    // DateTime.MinValue, and the reduction is the gross
                                    // difference.
                                    if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
                                    {
                                        if (Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena)
                                            if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_DataPromocji))
                                            {
                                                DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, out var _rozmiar);

                                                bool _toAddList = _spec != null;

                                                _spec = _spec ?? new prestashopSpecific_price();

                                                _spec.from = DateTime.Now.ToString();
                                                _spec.from_quantity = 1;
                                                _spec.id_country = 0;
                                                _spec.id_currency = 0;
                                                _spec.id_customer = 0;
                                                _spec.id_group = 0;
                                                _spec.id_product = int.Parse(_combination.id_product.Value);
                                                _spec.id_product_attribute = _combination.id.Value;
                                                _spec.id_shop = PrestaShopREST.GetShopId(Wejscie.IdUstawienia);
                                                _spec.id_shop_group = 0;
                                                _spec.id_specific_price_rule = 0;
                                                _spec.price = -1;
                                                _spec.reduction = Wejscie.Produkt.Cena.Brutto.p_Cena - Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                                                _spec.reduction_tax = 1;
                                                _spec.reduction_type = "amount";
                                                _spec.to = _rozmiar.ToString();

                                                if (!_toAddList)
                                                {
                                                    getSpecificPricesForProduct.Add(_spec);
                                                }

                                                // The promotion path sends the whole list, including
                                                // the group prices set above.
                                                SetSpecificPrices(getSpecificPricesForProduct);
                                                _promoSent = true;
                                            }
                                    }
                                    else
                                    {
                                        if (_spec != null)
                                        {
                                            var _mm = _spec.id;
                                            DeleteSpecificPrice(_mm.Value);
                                        }
                                    }
                                }

                                // The list is sent here unless the promotion path has already sent it.
                                if (!_promoSent && getSpecificPricesForProduct.Count > 0) SetSpecificPrices(getSpecificPricesForProduct);
                            }
                        }
                    }
                    else
                    {
                        // Reached when a response came back without a combination list. The last
                        // request error is logged under the variant's symbol.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = PrestaShopREST.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                            Type = EventType.Exception
                        });

                        return false; // Cannot parse combinations after API
                    }
            }
            catch (Exception ex111)
            {
                // Any exception in the block, including int.Parse on the combination's id_product,
                // ends here and is logged as an Error.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd przy aktualizacji wariantu *{Wejscie.Produkt.Wlasciwosci.p_PNcecha}*. Opis: {ex111.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                    Type = EventType.Error
                });

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses Except, so the result holds the distinct items of list2 that are not in list1 under
        /// default equality. For example, [1, 2] and [2, 3, 3] give [3].
        /// </summary>
        private List<T> GetDifferenceBetweenLists<T>(List<T> list1, List<T> list2)
        {
            return list2.Except(list1).ToList();
        }

        /// <summary>
        /// Updates a whole ERP batch. Simple products are resolved and edited, then sent in one
        /// PUT. Variants are resolved against one combinations fetch and sent by PUT or POST. Stock
        /// and specific prices are gathered and sent once at the end when StanSzybka or CenaSzybka
        /// allow it. Promotions that are switched off are deleted straight away. Missing products
        /// and their variants are logged and skipped. The method returns true in every case that
        /// does not throw, and the parse calls on ERP text throw on non-numbers because there is no
        /// catch here.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            var _products = new prestashopSendProducts();
            var _productsStock = new List<Stocks>();

            var productsToCheck = new List<int>();

            // Pobieranie produktów

            var _searchingProducts = new List<prestashopProduct>();

            // Dodawanie produktów

            var _product_ids = xProdukt.Produkty.Cast<ERP.item>().Where(a => a.CzyJestAtrybut == false && int.Parse(a.SklepId) > 0).Select(a => int.Parse(a.SklepId)).Distinct().ToList();

            // One GET with an id filter fetches every simple product that already carries a shop
            // id. int.Parse on SklepId throws when an item's SklepId is not an integer.
            if (_product_ids.Count() > 0)
            {
                _searchingProducts.AddRange(GetProducts(Wejscie.IdUstawienia, _product_ids, true));
            }

            // _productsSpecificPrices gathers every price to send in the final request.
            // _productsOldSpecificPrices keeps each product's base net price, which turns variant
            // prices into offsets later on.
            List<prestashopSpecific_price> _productsSpecificPrices = new List<prestashopSpecific_price>();
            var _productsOldSpecificPrices = new Dictionary<int, decimal>(); // Produkt, cena netto

            foreach (var _prod in xProdukt.Produkty.Cast<ERP.item>().Where(a => a.CzyJestAtrybut == false))
            {
                prestashopProduct _product = null;

                // An item with SklepId 0 is looked up by Symbol2 and its producer, and the id
                // found is written back to the item. That way the later combinations fetch, which
                // reads SklepId again, includes it.
                var _product_id = int.Parse(_prod.SklepId);

                if (_product_id == 0)
                {
                    int _producer = 0;

                    if (_prod.Producent == "0" || _prod.Producent == string.Empty)
                        _producer = 0;
                    else
                        _producer = GetManufacturer(_prod.Producent, true);

                    _product = GetProduct(_prod.Symbol2, _producer);
                    _product_id = _product.id.HasValue ? _product.id.Value : 0;

                    if (_product != null)
                        if (_product.id.HasValue)
                        {
                            _product.associations.tags = null;
                        }

                    _prod.SklepId = _product_id.ToString();
                    _searchingProducts.Add(_product);
                }
                else
                {
                    // Items that had a shop id are taken from the batch fetch, and the result is
                    // null when the shop did not return that id.
                    _product = _searchingProducts.Where(a => a.id == _product_id).FirstOrDefault();
                }

                // A product that was not found is logged, and so is each item whose SymbolRodzica
                // equals its Symbol2, meaning its variants. Then the product is skipped. ErpId is
                // Symbol parsed as an integer, or 0 when that fails.
                if (_product_id == 0 || _product == null)
                {
                    int _erpId = 0;

                    if (evLog != null)
                    {
                        _erpId = 0;
                        int.TryParse(_prod.Symbol, out _erpId);

                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = _prod.Symbol2,
                            Type = EventType.NoProductFound,
                            ErpId = _erpId
                        });
                    }

                    foreach (var _atr in xProdukt.Produkty.Cast<ERP.item>().Where(a => a.SymbolRodzica == _prod.Symbol2))
                    {
                        _erpId = 0;
                        int.TryParse(_atr.Symbol, out _erpId);

                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Produkt o symbolu: *" + _atr.Symbol3 + "*. Nie istnieje w bazie sklepu",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = _atr.Symbol3,
                            Type = EventType.NoProductFound,
                            ErpId = _erpId
                        });
                    }

                    continue;
                }

                productsToCheck.Add(_product_id);

                var specyfikacja = new ProduktOutPut();
                specyfikacja.Paczka = Wejscie.Opcje.PaczkaSK;
                specyfikacja.Sklep = Wejscie.IdUstawienia;
                specyfikacja.IdSklepu = _product_id;
                specyfikacja.Symbol = _prod.Symbol2;
                specyfikacja.Dystrybutor = _prod.Dystrybutor;
                specyfikacja.DBName = Wejscie.DBName;
                specyfikacja.Nazwa = _prod.Nazwa;

                // The date 20 years back marks the record as unconfirmed. After the PUT, records
                // whose reference comes back get checkDate, and the rest are removed, so a product
                // counts as exported only when the response lists it.
                specyfikacja.Data = DateTime.Now.AddYears(-20);
                specyfikacja.Status = true;
                specyfikacja.Cena = _prod.Netto1;
                specyfikacja.Wirtualny = _prod.WirtualnyId;
                specyfikacja.IdAtrybutu = 0;

                // Quantity is recorded only when StanSzybka is set. A dot in the ERP text is
                // turned into a comma before parsing.
                specyfikacja.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka == true ? (decimal?) decimal.Parse(_prod.Ilosc.Replace(".", ",")) : null;
                specyfikacja.Produkt = Convert.ToInt32(_prod.KluczObcy);

                Wyjscie.Produkty.Add(specyfikacja);

                _product.id = _product_id;

                // With WidokSzybka, a Widok of "on" makes the product active and anything else
                // inactive. Without it, the product is forced active.
                if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                    _product.active = _prod.Widok == "on" == true ? 1 : 0;
                else
                    _product.active = 1;

                _product.available_for_order = 1;
                _product.minimal_quantity = _product.minimal_quantity ?? "1";
                _product.quantity = null;

                // TylkoStan sends no price, so only the other fields change.
                _product.price = Wejscie.Opcje.TylkoStan == true ? null : (decimal?) _prod.Netto1;
                _product.manufacturer_name = null;
                _product.position_in_category = null;
                // Meta fields, weight and tags are cleared so this quick update does not write
                // them.
                _product.meta_description = null;
                _product.meta_keywords = null;
                _product.meta_title = null;
                _product.weight = null;
                _product.associations.tags = null;

                // The base price is cached once per product. With TylkoStan the price is null and
                // nothing is cached, so the variant loop looks the product up again to get it.
                if (!_productsOldSpecificPrices.ContainsKey(_product_id)) // przygotowanie cen
                {
                    if (_product.price.HasValue)
                    {
                        _productsOldSpecificPrices.Add(_product_id, _product.price.Value);
                    }
                }

                _products.product.Add(_product);

                // Only products without variants get a product-level stock record and group prices
                // here. Products with variants get stock through their combinations further down.
                if (!_prod.CzyProduktMaAtrybuty)
                {
                    _productsStock.Add(new Stocks
                    {
                        CombinationId = 0,
                        ProductId = _product_id,
                        Quantity = decimal.Parse(_prod.Ilosc.Replace(".", ","))
                    });

                    if (!Wejscie.Opcje.TylkoStan)
                    {
                        var getSpecificPricesForProduct = GetSpecificPricesForProduct(_product_id);

                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 3", _prod.Netto3);
                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 4", _prod.Netto4);
                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 5", _prod.Netto5);
                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 6", _prod.Netto6);
                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 7", _prod.Netto7);
                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 8", _prod.Netto8);
                        ParseSpecificPricesForProduct(ref getSpecificPricesForProduct, _product_id, "Poziom 9", _prod.Netto9);

                        if (!Wejscie.Opcje.bezPromocji)
                        {
                            // Same rule as in Dokladna for finding the product's amount promotion.
                            var _spec = getSpecificPricesForProduct.Where(a => a.id_group == 0 && a.id_product_attribute == 0 && a.id_shop == PrestaShopREST.GetShopId(Wejscie.IdUstawienia) && a.id_shop_group == 0 && a.reduction_type.Trim() == "amount").FirstOrDefault();

                            DateTime.TryParse(_prod.DataPromocji, out var _rozmiar);
                            var _data = DateTime.Now;

                            // The promotion is on when Promocja is "on" or "tak" in any case and
                            // CenaPromo is between 0 and Brutto1. The reduction uses CenaPromoB:
                            // Brutto1 100.00 with CenaPromoB 80.00 gives 20.00.
                            if ((_prod.Promocja.ToLower() == "on" || _prod.Promocja.ToLower() == "tak") && _prod.CenaPromo > 0M && _prod.CenaPromo < _prod.Brutto1) // promocja ON,
                            {
                                var _addToList = _spec != null;
                                _spec = _spec ?? new prestashopSpecific_price();

                                _spec.from = _data.ToString();
                                _spec.from_quantity = 1;
                                _spec.id_country = 0;
                                _spec.id_currency = 0;
                                _spec.id_customer = 0;
                                _spec.id_group = 0;
                                _spec.id_product = _product_id;
                                _spec.id_product_attribute = 0;
                                _spec.id_shop = PrestaShopREST.GetShopId(Wejscie.IdUstawienia);
                                _spec.id_shop_group = 0;
                                _spec.id_specific_price_rule = 0;
                                _spec.price = -1;
                                _spec.reduction = _prod.Brutto1 - _prod.CenaPromoB;
                                _spec.reduction_tax = 1;
                                _spec.reduction_type = "amount";
                                _spec.to = _rozmiar.ToString();

                                if (!_addToList) getSpecificPricesForProduct.Add(_spec);
                            }
                            else
                            {
                                // Deleting a promotion happens immediately, unlike creations and
                                // updates, which wait for the final send.
                                if (_spec != null)
                                {
                                    var _mm = _spec.id;
                                    DeleteSpecificPrice(_mm.Value);
                                }
                            }

                            if (getSpecificPricesForProduct.Count > 0)
                            {
                                _productsSpecificPrices.AddRange(getSpecificPricesForProduct);
                            }
                        }
                    }
                }
            }

            // All edited products go out in a single PUT.
            var _returning = PrestaShopREST.DoRequest<prestashopSendProducts>(Wejscie.IdUstawienia, "products", SendHelperREST.TypeREST.PUT, _products); // put products

            var checkDate = DateTime.Now;

            if (_returning != null && _returning.product != null && _returning.product.Count() > 0)
            {
                foreach (var oPro in _returning.product)
                {
                    // Response products are matched to output records by trimmed reference against
                    // Symbol, within this shop setting.
                    var itm = Wyjscie.Produkty.Where(a => a.Sklep == Wejscie.IdUstawienia && a.Symbol.Trim() == oPro.reference.Trim()).FirstOrDefault();

                    if (itm != null) itm.Data = checkDate;
                }
            }

            // Every record for this shop setting in Wyjscie.Produkty that was not confirmed is
            // dropped, including records added earlier in Wyjscie.
            var _productTimeToRemove = Wyjscie.Produkty.Where(a => a.Sklep == Wejscie.IdUstawienia && a.Data != checkDate).ToList();

            if (_productTimeToRemove.Count > 0)
            {
                foreach (var itm in _productTimeToRemove)
                {
                    Wyjscie.Produkty.Remove(itm);
                }
            }

            // Atrybuty

            var _attributies = xProdukt.Produkty.Cast<ERP.item>().Where(a => a.CzyJestAtrybut == true).ToList(); // Lista atrybutów
            // One combinations request covers every product with a shop id, including ids resolved
            // above. That request also deletes duplicate-reference combinations in the shop and
            // resets the quantities of the ones it keeps to "0".
            var _combinations = GetCombinations(xProdukt.Produkty.Cast<ERP.item>().Where(a => a.CzyJestAtrybut == false && int.Parse(a.SklepId) > 0).Select(a => int.Parse(a.SklepId)).Distinct().ToList()); // Pobieranie istniejących atrybutów

            List<ShoperREST.UnifiedAttribute> attributiesToSend = new List<ShoperREST.UnifiedAttribute>();

            foreach (var _atr in _attributies)
            {
                // An attribute item's SklepId names its parent product.
                var _prodId = int.Parse(_atr.SklepId);

                // An attribute whose parent was not in the product part of the batch gets its
                // parent looked up here, and that parent's base price is cached when the shop
                // product has one.
                if (_prodId == 0 || !_productsOldSpecificPrices.ContainsKey(_prodId))
                {
                    int _producer = 0;

                    if (_atr.Producent == "0" || _atr.Producent == string.Empty)
                        _producer = 0;
                    else
                        _producer = GetManufacturer(_atr.Producent, true);

                    // The parent is looked up by the variant's Symbol2 and producer, and the id
                    // found is written back into the item.
                    var _product = GetProduct(_atr.Symbol2, _producer);
                    _prodId = _product.id.HasValue ? _product.id.Value : 0;

                    _atr.SklepId = _prodId.ToString();
                    _searchingProducts.Add(_product);

                    if (_product.price.HasValue && !_productsOldSpecificPrices.ContainsKey(_prodId))
                    {
                        _productsOldSpecificPrices.Add(_prodId, _product.price.Value);
                    }
                }

                // Items whose parent still resolves to 0 are left out of the combination send, the
                // stock and the prices.
                if (_prodId != 0)
                {
                    var atrybutWejscie = new ShoperREST.UnifiedAttribute();
                    atrybutWejscie.AtrybutId = _atr.AtrybutId;
                    atrybutWejscie.AtrybutNazwa = _atr.CechaNazwa;
                    atrybutWejscie.AtrybutNazwa2 = _atr.CechaNazwa2;
                    atrybutWejscie.AtrybutNazwa3 = _atr.CechaNazwa3;
                    atrybutWejscie.AtrybutNazwa4 = _atr.CechaNazwa4;
                    atrybutWejscie.AtrybutNazwa5 = _atr.CechaNazwa5;
                    atrybutWejscie.AtrybutWartosc = _atr.CechaWartosc;
                    atrybutWejscie.AtrybutWartosc2 = _atr.CechaWartosc2;
                    atrybutWejscie.AtrybutWartosc3 = _atr.CechaWartosc3;
                    atrybutWejscie.AtrybutWartosc4 = _atr.CechaWartosc4;
                    atrybutWejscie.AtrybutWartosc5 = _atr.CechaWartosc5;
                    atrybutWejscie.CenaBrutto = _atr.Brutto1;

                    // With a cached base price the variant's net price becomes an offset: Netto1
                    // 59.00 with a base of 49.00 gives 10.00. Without one, the full net price is
                    // sent as the combination price.
                    if (_productsOldSpecificPrices.ContainsKey(_prodId))
                    {
                        atrybutWejscie.CenaNetto = _atr.Netto1 - _productsOldSpecificPrices[_prodId];
                    }
                    else
                    {
                        atrybutWejscie.CenaNetto = _atr.Netto1;
                    }

                    atrybutWejscie.CenaPromoBrutto = _atr.CenaPromoB;
                    atrybutWejscie.CzasDostepnosci = _atr.CzasDostepnosci;
                    atrybutWejscie.Dystrybutor = _atr.Dystrybutor;
                    atrybutWejscie.EAN = _atr.KodKreskowy;
                    // Ilosc, KluczObcy and Waga are parsed without TryParse, so one bad ERP value
                    // throws out of Szybka.
                    atrybutWejscie.Ilosc = decimal.Parse(_atr.Ilosc.Replace(".", ","));
                    atrybutWejscie.KluczObcy = int.Parse(_atr.KluczObcy);
                    atrybutWejscie.Nazwa = _atr.Nazwa;
                    atrybutWejscie.PN = _atr.Symbol2;
                    atrybutWejscie.PNCecha = _atr.Symbol3;
                    atrybutWejscie.Producent = _atr.Producent;
                    // Here only "on" switches Promocja and Widok on, while the price step further
                    // down also accepts "tak".
                    atrybutWejscie.Promocja = _atr.Promocja.ToLower() == "on";
                    atrybutWejscie.SklepId = _prodId;
                    atrybutWejscie.StatusDostepnosci = _atr.StatusDostepnosci;
                    atrybutWejscie.Waga = decimal.Parse(_atr.Waga.Replace(".", ","));

                    atrybutWejscie.Widok = _atr.Widok.ToLower() == "on";

                    attributiesToSend.Add(atrybutWejscie);
                }
            }

            // Insert / update atrybutów poza pętlą

            var _processedCombinations = PrepareAttributes(attributiesToSend, ref _combinations); // Ustawienie głównych elementów dla atrybutów na podstawie informacji w XML

            // PrepareAttributes appends new combinations to the shared _combinations list. Its
            // result splits into existing ones (positive id, PUT) and new ones (null or 0 id,
            // POST).
            List<prestashopCombination> combinationsToAdd = _processedCombinations.Where(a => a.id > 0).ToList();
            List<prestashopCombination> combinationsToAdd1 = _processedCombinations.Where(a => a.id == 0 || a.id == null).ToList();
            prestashopSendCombinations sendCombinationSet = null;

            // Tworzenie map produkt - atrybut

            var _combinationsWithInformation = new List<prestashopCombination>();

            // Only the PUT response produces ProduktOutPut records. They are matched to ERP
            // variants by reference = Symbol3, and each quantity is the response's quantity text
            // parsed to decimal, or 0 when it does not parse.
            if (combinationsToAdd.Count > 0) // Update
            {
                var attributies = new prestashopSendCombinations();

                attributies.combination = new List<prestashopCombination>();
                attributies.combination.AddRange(combinationsToAdd);

                sendCombinationSet = PrestaShopREST.DoRequest<prestashopSendCombinations>(Wejscie.IdUstawienia, "combinations", SendHelperREST.TypeREST.PUT, attributies);

                if (sendCombinationSet != null && sendCombinationSet.combination != null)
                {
                    _combinationsWithInformation.AddRange(sendCombinationSet.combination);

                    var _joined = sendCombinationSet.combination.Join(
                        xProdukt.Produkty.Cast<ERP.item>().Where(a => a.CzyJestAtrybut),
                        s => s.reference,
                        t => t.Symbol3,
                        (s, t) => new {shop = s, erp = t}
                    ).ToList();

                    foreach (var _atrib in _joined)
                    {
                        // Przypisywanie stanu

                        decimal _tempIlosc = 0;
                        decimal.TryParse(_atrib.shop.quantity, out _tempIlosc);

                        var _itemProd = new ProduktOutPut();
                        _itemProd.Paczka = Wejscie.Opcje.PaczkaSK;
                        _itemProd.Sklep = Wejscie.IdUstawienia;
                        _itemProd.IdSklepu = int.Parse(_atrib.shop.id_product.Value);
                        _itemProd.Symbol = _atrib.shop.reference;
                        _itemProd.Dystrybutor = _atrib.erp.Dystrybutor;
                        _itemProd.DBName = Wejscie.DBName;
                        _itemProd.Nazwa = _atrib.erp.Nazwa;
                        _itemProd.Data = DateTime.Now;
                        _itemProd.Status = true;
                        _itemProd.Cena = _atrib.erp.Netto1;
                        _itemProd.Wirtualny = 0;
                        _itemProd.IdAtrybutu = _atrib.shop.id.Value;
                        _itemProd.Ilosc = _tempIlosc;
                        _itemProd.Produkt = Convert.ToInt32(_atrib.erp.KluczObcy);

                        Wyjscie.Produkty.Add(_itemProd);
                    }
                }
            }

            // Combinations created by the POST join _combinationsWithInformation for stock and
            // prices, but no ProduktOutPut is added for them here.
            if (combinationsToAdd1.Count > 0) // Add
            {
                var attributies = new prestashopSendCombinations();

                attributies.combination = new List<prestashopCombination>();
                attributies.combination.AddRange(combinationsToAdd1);

                sendCombinationSet = PrestaShopREST.DoRequest<prestashopSendCombinations>(Wejscie.IdUstawienia, "combinations", SendHelperREST.TypeREST.POST, attributies);

                if (sendCombinationSet != null && sendCombinationSet.combination != null)
                {
                   _combinationsWithInformation.AddRange(sendCombinationSet.combination);
                }
            }

            // Tworzenie ceny atrybutów

            // Pobieranie reductions

            List<prestashopSpecific_price> oldReductions = new List<prestashopSpecific_price>();
            // One specific_prices request is made per distinct parent product among the saved
            // combinations.
            foreach (var _products_with_atr in _combinationsWithInformation.GroupBy(a => a.id_product.Value))
            {
                oldReductions.AddRange(GetSpecificPricesForProduct(int.Parse(_products_with_atr.Key)));
            }

            foreach (var _atr in _attributies)
            {
                // A variant is matched to a saved combination by reference Symbol3. Variants
                // missing from both responses get neither stock nor prices.
                var _returnedComb = _combinationsWithInformation.Where(a => a.reference == _atr.Symbol3).FirstOrDefault();

                if (_returnedComb != null)
                {
                    _productsStock.Add(new Stocks
                    {
                        CombinationId = _returnedComb.id.Value,
                        ProductId = int.Parse(_returnedComb.id_product.Value),
                        Quantity = decimal.Parse(_atr.Ilosc.Replace(".", ","))
                    });

                    // Ceny

                    if (!Wejscie.Opcje.TylkoStan)
                    {
                        // Each variant works on a fresh list of its parent's existing entries. New
                        // entries created for one variant stay in that variant's list.
                        List<prestashopSpecific_price> _specificPricesToCheck = oldReductions.Where(a => a.id_product == int.Parse(_returnedComb.id_product.Value)).ToList();

                        if (_specificPricesToCheck != null)
                        {
                            // Group prices are set per combination id, so variants of the same
                            // product do not overwrite each other's entries.
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 3", _atr.Netto3, _returnedComb.id.Value);
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 4", _atr.Netto4, _returnedComb.id.Value);
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 5", _atr.Netto5, _returnedComb.id.Value);
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 6", _atr.Netto6, _returnedComb.id.Value);
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 7", _atr.Netto7, _returnedComb.id.Value);
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 8", _atr.Netto8, _returnedComb.id.Value);
                            ParseSpecificPricesForProduct(ref _specificPricesToCheck, int.Parse(_returnedComb.id_product.Value), "Poziom 9", _atr.Netto9, _returnedComb.id.Value);

                            if (!Wejscie.Opcje.bezPromocji)
                            {
                                var _spec = _specificPricesToCheck.Where(a =>
                                {
                                    if (a.id_group == 0)
                                    {
                                        if (a.id_product_attribute == _returnedComb.id.Value && a.id_shop == PrestaShopREST.GetShopId(Wejscie.IdUstawienia) && a.id_shop_group == 0)
                                        {
                                            return a.reduction_type.Trim() == "amount";
                                        }
                                    }

                                    return false;
                                }).FirstOrDefault();

                                DateTime.TryParse(_atr.DataPromocji, out var _rozmiar);
                                DateTime _data = DateTime.Now;

                                // Same promotion test as for simple products, applied to the
                                // variant's own prices. The entry is tied to the combination id.
                                if ((_atr.Promocja.ToLower() == "on" || _atr.Promocja.ToLower() == "tak") && _atr.CenaPromo > 0M && _atr.CenaPromo < _atr.Brutto1) // promocja ON,
                                {
                                    bool _toAddList = _spec != null;

                                    _spec = _spec ?? new prestashopSpecific_price();

                                    _spec.from = _data.ToString();
                                    _spec.from_quantity = 1;
                                    _spec.id_country = 0;
                                    _spec.id_currency = 0;
                                    _spec.id_customer = 0;
                                    _spec.id_group = 0;
                                    _spec.id_product = int.Parse(_returnedComb.id_product.Value);
                                    _spec.id_product_attribute = _returnedComb.id.Value;
                                    _spec.id_shop = PrestaShopREST.GetShopId(Wejscie.IdUstawienia);
                                    _spec.id_shop_group = 0;
                                    _spec.id_specific_price_rule = 0;
                                    _spec.price = -1;
                                    _spec.reduction = _atr.Brutto1 - _atr.CenaPromoB;
                                    _spec.reduction_tax = 1;
                                    _spec.reduction_type = "amount";
                                    _spec.to = _rozmiar.ToString();

                                    // The extra id check avoids adding the same price twice. It
                                    // applies only when the entry has an id.
                                    if (!_toAddList && (_spec.id == null || _specificPricesToCheck.Where(a => a.id == _spec.id).Count() == 0))
                                    {
                                        _specificPricesToCheck.Add(_spec);
                                    }
                                }
                                else
                                {
                                    if (_spec != null)
                                    {
                                        var _mm = _spec.id;
                                        DeleteSpecificPrice(_mm.Value);
                                    }
                                }
                            }

                            // Entries are merged into the final list only when no entry with the
                            // same id is already there. Null ids never match in GroupJoin, so new
                            // entries always get in. For example, two variants of product 5 both
                            // see existing price 300, and the second is skipped.
                            if (_specificPricesToCheck.Count() > 0)
                            {
                                var _chooseToAdd = _specificPricesToCheck.GroupJoin(
                                    _productsSpecificPrices,
                                    s => s.id,
                                    t => t.id,
                                    (s, t) => new {stare = s, nowe = t.FirstOrDefault()}
                                ).Where(a => a.nowe == null).Select(a => a.stare).ToList();

                                _productsSpecificPrices.AddRange(_chooseToAdd);
                            }
                        }
                    }
                }
            }

            // The final sends are gated by StanSzybka and CenaSzybka, so without them the
            // collected stock and prices are dropped.
            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
            {
                if (_productsStock.Count > 0) SetStockAvailables(_productsStock);
            }

            if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
            {
                if (_productsSpecificPrices.Count > 0) SetSpecificPrices(_productsSpecificPrices);
            }

            // True is returned even when products were not found or requests failed; those cases
            // show up only in evLog and Wyjscie.
            return true;
        }

        /// <summary>
        ///     Metoda pobiera produkty w danym sklepie o wskazanych id
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static List<prestashopProduct> GetProducts(int settings, List<int> ids, bool editable = false)
        {
            // Builds a single id filter from the list: ids 3, 7 and 12 give "[3|7|12]". With
            // editable set, manufacturer_name and quantity are cleared on every returned product
            // so it can be sent straight back in a PUT. An empty response gives an empty list.
            var _filters = new Dictionary<string, string>();

            _filters.Add("filter[id]", $"[{string.Join("|", ids)}]");

            var _attributesCombination = PrestaShopREST.DoCollectionRequest<PsProducts.prestashop, prestashopProduct>(settings, $"products?display=full", "products", SendHelperREST.TypeREST.GET, _filters);

            if (_attributesCombination.Count > 0)
            {
                if (editable == true)
                {
                    _attributesCombination.ForEach(a =>
                    {
                        a.manufacturer_name = null;
                        a.quantity = null;
                    });
                }

                return _attributesCombination;
            }

            return new List<prestashopProduct>();
        }

        /// <summary>
        /// Sends all given stock changes in a single PUT. Each Stocks entry is resolved to an
        /// existing stock record, through the cache first and then a GET. Entries without a record
        /// are skipped and do not appear in the request. The result is true only when the response
        /// lists as many records as were sent.
        /// </summary>
        private bool SetStockAvailables(List<Stocks> _infoStocks)
        {
            var _sendInfo = new prestashopSendStockAvailables();

            _sendInfo.stock_available = new List<prestashopStock_available>();

            foreach (var _xInfoStocks in _infoStocks)
            {
                var _xStock = GetStockAvailable(_xInfoStocks.ProductId, _xInfoStocks.CombinationId);

                if (_xStock != null)
                {
                    // The cast truncates toward zero, so 4.9 becomes 4. The cached record is
                    // edited in place, so the cache holds the new quantity afterwards.
                    _xStock.quantity = (int) _xInfoStocks.Quantity;
                    _sendInfo.stock_available.Add(_xStock);
                }
            }

            var _returning = PrestaShopREST.DoRequest<prestashopSendStockAvailables>(Wejscie.IdUstawienia, "stock_availables", SendHelperREST.TypeREST.PUT, _sendInfo);

            if (_returning != null && _returning.stock_available != null)
                if (_returning.stock_available.Count == _sendInfo.stock_available.Count)
                    return true;

            return false;
        }

        /// <summary>
        /// Checks the cached stock records first, keyed by product and combination id compared as
        /// text. On a miss, it makes a GET filtered by product, combination and shop, adds the
        /// first result to the cache and returns it. It returns null when the shop has no record.
        /// </summary>
        private prestashopStock_available GetStockAvailable(int productId, int combinationId)
        {
            var allStocks = xStockAvailables.Where(a => a.id_product.Value == productId.ToString() && a.id_product_attribute.Value == combinationId.ToString()).FirstOrDefault();

            if (allStocks != null) return allStocks;

            var _filters = new Dictionary<string, string>();
            _filters.Add("filter[id_product]", productId.ToString());
            _filters.Add("filter[id_product_attribute]", combinationId.ToString());
            _filters.Add("filter[id_shop]", PrestaShopREST.GetShopId(Wejscie.IdUstawienia).ToString());

            var _infoStock = PrestaShopREST.DoCollectionRequest<PsStocks.prestashop, prestashopStock_available>(Wejscie.IdUstawienia, $"stock_availables?display=full", "stock_availables", SendHelperREST.TypeREST.GET, _filters);

            if (_infoStock.Count > 0)
            {
                var _first = _infoStock.FirstOrDefault();

                xStockAvailables.Add(_first);
                return _first;
            }

            return null;
        }

        /// <summary>
        /// Turns each UnifiedAttribute into a combination ready to send. It finds the product's
        /// existing combination by AtrybutId, reference, EAN or exact option-value set, or builds a
        /// new one, creating missing options and values in the shop. Found combinations keep their
        /// id and option values. New ones get a null id and are added to combinations, so later
        /// rows see them. The returned list holds each combination once.
        /// </summary>
        private List<prestashopCombination> PrepareAttributes(List<ShoperREST.UnifiedAttribute> produkytWejscie, ref List<prestashopCombination> combinations)
        {
            var generatedAttributies = new List<prestashopCombination>();

            if (produkytWejscie != null)
                foreach (var produktWejscie in produkytWejscie)
                {
                    // With SklepId 0, the product is looked up by Wejscie.Produkt's p_PN and
                    // producer instead of the attribute's own fields.
                    var _product_id = produktWejscie.SklepId;

                    if (_product_id == 0)
                    {
                        var _producer = 0;

                        if (produktWejscie.Producent == "0" || produktWejscie.Producent == string.Empty)
                            _producer = 0;
                        else
                            _producer = GetManufacturer(Wejscie.Produkt.Opis.p_Producent, true);

                        var _product = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, _producer);
                        _product_id = _product.id.HasValue ? _product.id.Value : 0;
                    }
                    
                    // Combinations are fetched once per product: only when the list is null or
                    // holds nothing for this product yet.
                    if (combinations == null || combinations.Where(a => a.id_product.Value == _product_id.ToString()).Count() == 0)
                    {
                        if (combinations == null)
                        {
                            combinations = GetCombinations(_product_id);
                        }
                        else
                        {
                            combinations.AddRange(GetCombinations(_product_id));
                        }
                    }

                    var _combination = new prestashopCombination();

                    // Finding combination

                    var _combinationFound = false;

                    // Without AtrybutId, the lookup tries reference PNCecha or EAN first, then the
                    // set of option values named in the attribute.
                    if (produktWejscie.AtrybutId == 0)
                    {
                        IEnumerable<prestashopCombination> _attributes = combinations.Where(a => a.id_product.Value == _product_id.ToString());

                        // Search with new algoritm
                        _combination = _attributes.Where(a => a.reference == produktWejscie.PNCecha || (produktWejscie.EAN.Length > 0 && a.ean13 == produktWejscie.EAN)).FirstOrDefault();

                        if (_combination == null)
                        {
                            // hasAll turns false when any filled name/value pair has no matching
                            // option or value in the cache. Pairs left blank are ignored, so with
                            // no pairs at all the list stays empty.
                            var listOfOptionValues = new List<int>();
                            bool hasAll = true;

                            for (int index = 1; index <= 5; index++)
                            {
                                var nazwaAtrybutu = "AtrybutNazwa";
                                var wartoscAtrybutu = "AtrybutWartosc";

                                if (index > 1)
                                {
                                    nazwaAtrybutu += index.ToString();
                                    wartoscAtrybutu += index.ToString();
                                }

                                // The five pairs are read through reflection from the properties
                                // AtrybutNazwa/AtrybutWartosc and AtrybutNazwa2/AtrybutWartosc2
                                // through AtrybutNazwa5/AtrybutWartosc5.
                                string wartoscNazwy = (string) produktWejscie.GetType().GetProperty(nazwaAtrybutu).GetValue(produktWejscie, null);
                                string wartoscWartosci = (string) produktWejscie.GetType().GetProperty(wartoscAtrybutu).GetValue(produktWejscie, null);

                                if (!string.IsNullOrWhiteSpace(wartoscNazwy) && !string.IsNullOrWhiteSpace(wartoscWartosci))
                                {
                                    // The option is matched by its name in any language, and the
                                    // value is matched by name within that option only.
                                    var option = xProductOptions.Where(a => a.name.Select(v => v.Value).Contains(wartoscNazwy)).Select(a => a.id)
                                        .FirstOrDefault() ?? 0;

                                    if (option > 0)
                                    {
                                        var optionValue = xProductOptionValues.Where(a => a.id_attribute_group.Value == option && a.name.Select(v => v.Value).Contains(wartoscWartosci)).Select(a => a.id)
                                            .FirstOrDefault() ?? 0;

                                        if (optionValue > 0)
                                        {
                                            listOfOptionValues.Add(optionValue);
                                            continue;
                                        }
                                        else
                                        {
                                            hasAll = false;
                                        }
                                    }
                                    else
                                    {
                                        hasAll = false;
                                    }
                                }
                            }

                            if (hasAll)
                            {
                                // The combination's option values must be exactly the resolved
                                // set. For example, resolved [31, 47] matches a combination
                                // holding {31, 47} but not one holding {31, 47, 52}.
                                _combination = _attributes.Where(a => a.associations.product_option_values.product_option_value.Select(np => np.id).Intersect(listOfOptionValues).Count() == listOfOptionValues.Count && a.associations.product_option_values.product_option_value.Select(np => np.id).Count() == listOfOptionValues.Count).FirstOrDefault();
                            }
                        }

                        if (_combination != null)
                        {
                            _combinationFound = true;
                        }
                    }
                    else
                    {
                        // With AtrybutId set, the combination is looked up by id within the
                        // product first and by reference or EAN second. The id of a match is
                        // written back to AtrybutId.
                        _combination = combinations.Where(a =>
                        {
                            if (a.id_product.Value == _product_id.ToString())
                            {
                                return a.id == produktWejscie.AtrybutId;
                            }

                            return false;
                        }).FirstOrDefault();

                        if (_combination == null) _combination = combinations.Where(a => a.id_product.Value == _product_id.ToString() && (a.reference == produktWejscie.PNCecha || (produktWejscie.EAN.Length > 0 && a.ean13 == produktWejscie.EAN))).FirstOrDefault();

                        if (_combination != null)
                        {
                            if (_combination.id.HasValue)
                            {
                                produktWejscie.AtrybutId = _combination.id.Value;
                            }

                            _combinationFound = true;
                        }
                    }

                    _combination = _combination ?? new prestashopCombination();

                    // Combination attributies

                    if (_combination.associations == null)
                    {
                        // Option values are built only for a combination without associations,
                        // such as a new one. Missing options and values are created through
                        // AddOption and AddOptionValue, and a failed creation (id 0) just leaves
                        // that pair out.
                        _combination.associations = new prestashopCombinationAssociations();
                        _combination.associations.product_option_values = new prestashopCombinationAssociationsProduct_option_values();
                        _combination.associations.product_option_values.product_option_value = new List<prestashopCombinationAssociationsProduct_option_valuesProduct_option_value>();

                        var listOfOptionValues = new List<int>();

                        for (int index = 1; index <= 5; index++)
                        {
                            string nazwaAtrybutu = "AtrybutNazwa";
                            string wartoscAtrybutu = "AtrybutWartosc";

                            if (index > 1)
                            {
                                nazwaAtrybutu += index.ToString();
                                wartoscAtrybutu += index.ToString();
                            }

                            string wartoscNazwy = (string) produktWejscie.GetType().GetProperty(nazwaAtrybutu).GetValue(produktWejscie, null);
                            string wartoscWartosci = (string) produktWejscie.GetType().GetProperty(wartoscAtrybutu).GetValue(produktWejscie, null);

                            if (!string.IsNullOrWhiteSpace(wartoscNazwy) && !string.IsNullOrWhiteSpace(wartoscWartosci))
                            {
                                var option = xProductOptions.Where(a => a.name.Select(v => v.Value).Contains(wartoscNazwy)).Select(a => a.id)
                                    .FirstOrDefault() ?? 0;

                                if (option > 0)
                                {
                                    var optionValue = xProductOptionValues.Where(a => a.id_attribute_group.Value == option && a.name.Select(v => v.Value).Contains(wartoscWartosci)).Select(a => a.id)
                                        .FirstOrDefault() ?? 0;

                                    if (optionValue > 0)
                                    {
                                        listOfOptionValues.Add(optionValue);
                                    }
                                    else
                                    {
                                        optionValue = AddOptionValue(wartoscWartosci, option);

                                        if (optionValue > 0)
                                        {
                                            listOfOptionValues.Add(optionValue);
                                        }
                                    }
                                }
                                else
                                {
                                    option = AddOption(wartoscNazwy);

                                    if (option > 0)
                                    {
                                        var optionValue = AddOptionValue(wartoscWartosci, option);

                                        if (optionValue > 0)
                                        {
                                            listOfOptionValues.Add(optionValue);
                                        }
                                    }
                                }
                            }
                        }

                        foreach (var itm in listOfOptionValues)
                        {
                            _combination.associations.product_option_values.product_option_value.Add(new prestashopCombinationAssociationsProduct_option_valuesProduct_option_value() {id = itm});
                        }
                    }

                    // These fields are overwritten on each call, found or new. The price is the
                    // offset the caller computed, and id_product is set only when missing.
                    _combination.ean13 = produktWejscie.EAN;
                    _combination.id_product = _combination.id_product ?? new prestashopCombinationId_product {Value = _product_id.ToString()};
                    _combination.price = produktWejscie.CenaNetto;
                    _combination.reference = produktWejscie.PNCecha;

                    // Weight is written only when the Wage flag is set.
                    if (Wejscie.Opcje.CzyAktualizowac.Wage)
                    {
                        _combination.weight = produktWejscie.Waga;
                    }

                    // minimal_quantity defaults to "1" when empty, and low_stock_alert is reset to
                    // 0.
                    _combination.minimal_quantity = _combination.minimal_quantity ?? "1";
                    _combination.low_stock_alert = 0;

                    // A combination that was not found is added to the shared list, so a later row
                    // in the same batch with the same product sees it. Its id is still null, which
                    // is why the check compares the object itself.
                    if (!_combinationFound && !combinations.Contains(_combination))
                    {
                        combinations.Add(_combination);
                    }

                    // Collapses entries with the same id. A new combination has a null id, so it
                    // is compared as an object instead.
                    if (_combination.id == null ? !generatedAttributies.Contains(_combination) : generatedAttributies.Where(a => a.id == _combination.id).Count() == 0)
                    {
                        generatedAttributies.Add(_combination);
                    }
                }
            else
            {
                // A null input list logs one error and returns an empty list.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd podczas przygotowania do wysyłki atrybutów. Prawdopodobnie zwrócono pustą wartość z API sklepu. ",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }

            return generatedAttributies;
        }

        /// <summary>
        ///     Metoda dodaje grupę atrybutów
        /// </summary>
        /// <param name="name"></param>
        private int AddOption(string name)
        {
            // Creates an attribute group as a select list that is not a colour group, with the
            // given name in the shop language. The public name shares the same list object as the
            // name. The returned option is added to xProductOptions so later lookups find it, and
            // the method returns 0 when the shop returns nothing.
            var sendOptions = new prestashopSendOptions();
            var option = new prestashopProduct_option();

            option.group_type = "select";
            option.name = new List<prestashopProduct_optionLanguage>();
            option.name.Add(new prestashopProduct_optionLanguage() {id = PrestaShopREST.GetLanguageId(Wejscie.IdUstawienia), Value = name});
            option.public_name = option.name;
            option.is_color_group = 0.ToString();

            sendOptions.product_option = new List<prestashopProduct_option>();
            sendOptions.product_option.Add(option);
            
            var returned = PrestaShopREST.DoRequest<prestashopSendOptions>(Wejscie.IdUstawienia, "product_options", SendHelperREST.TypeREST.POST, sendOptions);

            if (returned != null)
                if (returned.product_option != null)
                {
                    var po = returned.product_option.FirstOrDefault();

                    if (po != null)
                    {
                        xProductOptions.Add(po);
                        return po.id.GetValueOrDefault();
                    }
                }

            return 0;
        }

        /// <summary>
        ///     Metoda dodaje wartość atrybutów
        /// </summary>
        /// <param name="name"></param>
        /// <param name="option_id"></param>
        private int AddOptionValue(string name, int option_id)
        {
            // Creates a value under the given option with its name in the shop language. The
            // returned value is added to xProductOptionValues, and the method returns its id, or 0
            // when nothing came back.
            var sendOptions = new prestashopSendOptionValues();
            var option = new prestashopProduct_option_value();

            option.id_attribute_group = new prestashopProduct_option_valueId_attribute_group();
            option.id_attribute_group.Value = option_id;

            option.name = new List<prestashopProduct_option_valueLanguage>();
            option.name.Add(new prestashopProduct_option_valueLanguage() {id = PrestaShopREST.GetLanguageId(Wejscie.IdUstawienia), Value = name});

            sendOptions.product_option_value = new List<prestashopProduct_option_value>();
            sendOptions.product_option_value.Add(option);

            var returned = PrestaShopREST.DoRequest<prestashopSendOptionValues>(Wejscie.IdUstawienia, "product_option_values", SendHelperREST.TypeREST.POST, sendOptions);

            if (returned != null)
                if (returned.product_option_value != null)
                {
                    var pov = returned.product_option_value.FirstOrDefault();

                    if (pov != null)
                    {
                        xProductOptionValues.Add(pov);
                        return pov.id.GetValueOrDefault();
                    }
                }

            return 0;
        }

        /// <summary>
        ///     Metoda skrywa produkt na podstawie daty
        /// </summary>
        /// <param name="_data"></param>
        public bool Ukryj(DateTime _data)
        {
            // Hides every product whose date_upd is earlier than _data by setting its visibility
            // to "none", without deactivating it. It returns true whatever the requests return.
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

            string _dodatek = string.Empty;

            // The filter uses _data's default ToString form, so the shop has to read the date in
            // that format.
            _dodatek = string.Format("?filter[date_upd]=<[{0}]&date=1", _data.ToString());

            var productsToModify = new List<prestashopProduct>();

            var _products = PrestaShopREST.DoCollectionRequest<PsProductShort.prestashop, PsProductShort.prestashopProduct>(Wejscie.IdUstawienia, $"products{_dodatek}", "products", SendHelperREST.TypeREST.GET, null);

            if (_products.Count > 0)
            {
                // The short list only gives ids. Full products are fetched in chunks from
                // ChunkBy(200) so each id filter stays bounded, and editable clears
                // manufacturer_name and quantity.
                foreach (var chunk in _products.ChunkBy(200))
                {
                    productsToModify.AddRange(GetProducts(Wejscie.IdUstawienia, chunk.Select(a => (int) a.id).ToList(), true));
                }
            }

            if (productsToModify.Count > 0)
            {
                productsToModify.ForEach(a =>
                {
                    a.visibility = "none";
                });

                // Updates are PUT in chunks from ChunkBy(20).
                foreach (var chunk in productsToModify.ChunkBy(20))
                {
                    var _sendInfo = new prestashopSendProducts();
                    _sendInfo.product = chunk;

                    PrestaShopREST.DoRequest<prestashopSendProducts>(Wejscie.IdUstawienia, $"products", SendHelperREST.TypeREST.PUT, _sendInfo);
                }
            }

            return true;
        }

        /// <summary>
        ///     Metod pobierająca informcje o atrybutach
        ///     Jeżeli nie znajdzie, zwraca pustą listę
        /// </summary>
        /// <param name="product_id"></param>
        /// <returns></returns>
        private List<prestashopCombination> GetCombinations(int product_id)
        {
            // Fetches every combination of one product with display=full, and returns an empty
            // list when there are none.
            var _filters = new Dictionary<string, string>();

            _filters.Add("filter[id_product]", product_id.ToString());

            var _attributesCombination = PrestaShopREST.DoCollectionRequest<PsCombinations.prestashop, prestashopCombination>(Wejscie.IdUstawienia, $"combinations?display=full", "combinations", SendHelperREST.TypeREST.GET, _filters);

            if (_attributesCombination.Count > 0)
            {
                return _attributesCombination;
            }

            return new List<prestashopCombination>();
        }

        /// <summary>
        /// Fetches the combinations of several products in one request, using an id filter such as
        /// "[3|7]".
        /// </summary>
        private List<prestashopCombination> GetCombinations(List<int> product_ids)
        {
            var _filters = new Dictionary<string, string>();
            _filters.Add("filter[id_product]", $"[{string.Join("|", product_ids)}]");

            var _results = PrestaShopREST.DoCollectionRequest<PsCombinations.prestashop, prestashopCombination>(Wejscie.IdUstawienia, $"combinations?display=full", "combinations", SendHelperREST.TypeREST.GET, _filters);

            if (_results.Count > 0)
            {
                var _tempList = new List<prestashopCombination>();

                // A non-empty reference that appears again under the same product is treated as a
                // duplicate. Every later combination with that reference is deleted in the shop
                // right here, so this read also modifies the shop. Kept combinations have their
                // quantity reset to "0".
                foreach (var atr in _results)
                {
                    // For example, product 5 with combinations 10 (reference "A"), 11 (reference
                    // "A") and 12 (empty reference) keeps 10 and 12, and 11 is deleted.
                    if (string.IsNullOrEmpty(atr.reference) || _tempList.Where(a => a.id_product?.Value == atr.id_product?.Value && a.reference == atr.reference).Count() == 0)
                    {
                        atr.quantity = "0";
                        _tempList.Add(atr);
                    }
                    else
                        PrestaShopREST.DoRequest<bool>(Wejscie.IdUstawienia, $"combinations/" + atr.id.ToString(), SendHelperREST.TypeREST.DELETE, null, false);
                }

                return _tempList;
            }

            return new List<prestashopCombination>();
        }

        /// <summary>
        ///     Metoda pobiera identyfikator producenta o podanej nazwie
        ///     Możliwość utworzenia w przypadku braku (opcjonalnie)
        /// </summary>
        /// <param name="producerName"></param>
        /// <param name="add"></param>
        private int GetManufacturer(string producerName, bool add = false)
        {
            // Looks up a manufacturer by exact name in the cache. When it is missing and add is
            // set, the manufacturer is POSTed as active, the shop's answer is cached, and its id
            // is returned. The result is 0 when it is not found and add is false, or when creation
            // gives no id.
            int _producerId = xManufacturers.Where(_producer => _producer.name == producerName).Select(_producer => _producer.id.Value).FirstOrDefault();

            if (_producerId > 0)
            {
                return _producerId;
            }
            else
            {
                if (add)
                {
                    var _producers = new prestashopSendManufacturers();
                    var _producer = new prestashopManufacturer();

                    _producer.name = producerName;
                    _producer.active = "1";

                    _producers.manufacturer = new List<prestashopManufacturer>();
                    _producers.manufacturer.Add(_producer);

                    var _returning = PrestaShopREST.DoRequest<prestashopSendManufacturers>(Wejscie.IdUstawienia, "manufacturers", SendHelperREST.TypeREST.POST, _producers);

                    var _prodId = 0;

                    if (_returning != null && _returning.manufacturer != null && _returning.manufacturer.FirstOrDefault() != null)
                    {
                        _prodId = _returning.manufacturer.FirstOrDefault().id.Value;

                        if (_prodId > 0)
                        {
                            xManufacturers.Add(_returning.manufacturer.FirstOrDefault());
                        }
                    }

                    return _prodId;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns true without sending anything.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }

        /// <summary>
        ///     Metoda pobiera informację o produkcie
        /// </summary>
        /// <param name="_code"></param>
        public prestashopProduct GetProduct(string _code, int _producer)
        {
            // Finds a product by reference with display=full. The manufacturer filter is added
            // only when a producer is known and Wejscie.Aplikacja has one specific value. When
            // several products share the reference, the first is returned. With no match it
            // returns a new blank product with a null id, so callers test id.HasValue rather than
            // null.
            var _uri = $"products";

            if (_producer > 0 && Wejscie.Aplikacja == "Action2osCommerce")
                _uri = _uri.AddGetParameter("filter[id_manufacturer]", _producer.ToString());

            _uri = _uri.AddGetParameter("filter[reference]", _code);
            _uri = _uri.AddGetParameter("display", "full");

            var _product = PrestaShopREST.DoRequest<PsProducts.prestashop>(Wejscie.IdUstawienia, _uri, SendHelperREST.TypeREST.GET, null);

            // An empty or failed response is treated as no match.
            var _product_collection = _product?.products;

            if (_product_collection != null && _product_collection.Count > 0)
            {
                return _product_collection.First();
            }
            else
            {
                return new prestashopProduct();
            }
        }

        /// <summary>
        /// Maps the ERP VAT text to a tax rules group. For example, "23" parses to 23, finds the
        /// cached tax with rate 23, takes the first tax rule that uses that tax, and returns its
        /// group id. A rate that does not parse becomes 0 and is looked up as 0. The result is 0
        /// when either lookup fails.
        /// </summary>
        private int GetTax()
        {
            decimal vat;
            vat = default(decimal);

            decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out vat);

            var xStawka = xTaxes.Where(v => v.rate == vat).FirstOrDefault();

            int xTax = 0;

            if (xStawka != null)
            {
                var _getRightBindedTax = xTaxesRules.Where(a => a.id_tax == xStawka.id).FirstOrDefault();

                if (_getRightBindedTax != null)
                {
                    xTax = _getRightBindedTax.id_tax_rules_group.Value;
                }
            }

            return xTax;
        }

        /// <summary>
        /// Loads every customer group, returning an empty list instead of null.
        /// </summary>
        private List<prestashopGroup> GetCustomerGroups()
        {
            var xGroupCollection = PrestaShopREST.DoCollectionRequest<PsGroups.prestashop, prestashopGroup>(Wejscie.IdUstawienia, "groups?display=full", "groups", SendHelperREST.TypeREST.GET, null);

            if (xGroupCollection != null) return xGroupCollection;

            return new List<prestashopGroup>();
        }

        /// <summary>
        /// Fetches every specific price of a product, covering all its combinations and groups, and
        /// returns an empty list instead of null.
        /// </summary>
        private List<prestashopSpecific_price> GetSpecificPricesForProduct(int _product_id)
        {
            var _uri = $"specific_prices";
            _uri = _uri.AddGetParameter("filter[id_product]", _product_id.ToString());
            _uri = _uri.AddGetParameter("display", "full");

            var xCollection = PrestaShopREST.DoCollectionRequest<PsSpecificPrices.prestashop, prestashopSpecific_price>(Wejscie.IdUstawienia, _uri, "specific_prices", SendHelperREST.TypeREST.GET, null);

            if (xCollection != null) return xCollection;

            return new List<prestashopSpecific_price>();
        }

        /// <summary>
        /// Metoda ustawiająca ceny specyficzne dla wybranych grup
        /// </summary>
        /// <param name="specific_prices"></param>
        /// <param name="product_id"></param>
        /// <param name="price_group_name"></param>
        /// <param name="price"></param>
        private void ParseSpecificPricesForProduct(ref List<prestashopSpecific_price> specific_prices, int product_id, string price_group_name, decimal price, int attribute_id = 0)
        {
            // The group is the one whose name in any language equals price_group_name, for example
            // "Poziom 3". Without such a group nothing changes. An existing entry for that group
            // and combination gets the new price and an end date 99 years ahead. Otherwise a new
            // entry is appended that starts two days back, has no id and zero reduction, so
            // SetSpecificPrices will POST it. Changes go into the caller's list, and nothing is
            // sent here.
            var _group = xGroups.Where(a => a.name.Where(b => b.Value == price_group_name).FirstOrDefault() != null).FirstOrDefault();

            if (_group != null)
            {
                var _specificPrice = specific_prices.Where(a => a.id_group == _group.id && a.id_product_attribute == attribute_id).FirstOrDefault();

                if (_specificPrice != null)
                {
                    _specificPrice.price = price;
                    _specificPrice.to = DateTime.Now.AddYears(99).ToString();
                }
                else
                {
                    _specificPrice = new prestashopSpecific_price();
                    _specificPrice.from = DateTime.Now.AddDays(-2).ToString();
                    _specificPrice.from_quantity = 1;
                    _specificPrice.id_cart = 0;
                    _specificPrice.id_country = 0;
                    _specificPrice.id_currency = 0;
                    _specificPrice.id_customer = 0;
                    _specificPrice.id_group = _group.id;
                    _specificPrice.id_product = product_id;
                    _specificPrice.id_product_attribute = attribute_id;
                    _specificPrice.id_shop = PrestaShopREST.GetShopId(Wejscie.IdUstawienia);
                    _specificPrice.id_shop_group = 0;
                    _specificPrice.id_specific_price_rule = 0;
                    _specificPrice.price = price;
                    _specificPrice.reduction = 0M;
                    _specificPrice.reduction_tax = 1;
                    _specificPrice.reduction_type = "amount";
                    _specificPrice.to = DateTime.Now.AddYears(99).ToString();

                    specific_prices.Add(_specificPrice);
                }
            }
        }

        private void SetSpecificPrices(List<prestashopSpecific_price> _specific_prices)
        {
            var _toCreate = new prestashopSendSpecificPrices();
            var _toChange = new prestashopSendSpecificPrices();

            // Entries with a null or 0 id are created in one POST, and those with a positive id
            // are updated in one PUT. An empty input sends nothing.
            _toCreate.specific_price = _specific_prices.Where(a => a.id == null || a.id == 0).ToList();
            _toChange.specific_price = _specific_prices.Where(a => a.id > 0).ToList();

            if (_toCreate.specific_price.Count > 0)
            {
                var _updaterCreator = PrestaShopREST.DoRequest<prestashopSendSpecificPrices>(Wejscie.IdUstawienia, "specific_prices", SendHelperREST.TypeREST.POST, _toCreate);
            }

            if (_toChange.specific_price.Count > 0)
            {
                var _updaterCreator = PrestaShopREST.DoRequest<prestashopSendSpecificPrices>(Wejscie.IdUstawienia, "specific_prices", SendHelperREST.TypeREST.PUT, _toChange);
            }
        }

        private void DeleteSpecificPrice(int _specific_price)
        {
            // Removes one specific price by id right away.
            PrestaShopREST.DoRequest<prestashopSendSpecificPrices>(Wejscie.IdUstawienia, $"specific_prices/{_specific_price}", SendHelperREST.TypeREST.DELETE, null);
        }

        private string NameReplace(string input)
        {
            // Drops the characters # $ % ; ^ < > { } " and =, then cuts the result to 128
            // characters. For example, "Mug #1 <red>" becomes "Mug 1 red".
            var _old = input.Replace("#", string.Empty).Replace("$", string.Empty)
                .Replace("%", string.Empty).Replace(";", string.Empty).Replace("^", string.Empty)
                .Replace("<", string.Empty).Replace(">", string.Empty).Replace("{", string.Empty)
                .Replace("}", string.Empty).Replace("\"", string.Empty).Replace("=", string.Empty);

            if (_old.Length > 128) _old = _old.Substring(0, 128);

            return _old;
        }

        /// <summary>
        /// One stock change. CombinationId 0 means the product-level record, and Quantity is
        /// truncated to an integer when sent.
        /// </summary>
        public class Stocks
        {
            public int ProductId { get; set; }

            public int CombinationId { get; set; }

            public decimal Quantity { get; set; }
        }
    }
}
