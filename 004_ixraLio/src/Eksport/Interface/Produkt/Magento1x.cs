/*
 * Synchronises one product taken from the shared input (Wejscie) with a Magento 1.x shop through
 * its SOAP API v2 proxy, MagentoService. Each working operation opens its own session through
 * Zaloguj and passes that session to every later call. Dokladna builds a full product entity with
 * stock, price, promotion and tax class. It then updates the product found by SKU, or creates a
 * simple product in the first attribute set. SetAtrybut makes sure that up to two select
 * attributes and their option values exist, through the chain of helpers below. Failures are not
 * thrown: they are appended to evLog and reported as a false result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using ixraLio.pl.com.elralin.magento.v2;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using bralaVik.Helpers.New;
namespace ixraLio.Eksport.Interface.Produkt
{
    internal class Magento1x : IProdukt
    {
        /// <summary>
        /// Starts empty in the constructor and is handed back as is by UpdateCache.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Gathers error, warning and info entries from every method instead of exceptions. Callers
        /// read it after a call to learn why false was returned.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Current product and shop settings (URL, login, store id, options). Every method reads
        /// from it, so it must be filled before any call.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Creates empty input, output and lists, so these properties are not null right after
        /// construction.
        /// </summary>
        public Magento1x()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }
        /// <summary>
        /// Full add-or-update of Wejscie.Produkt. It logs in, resolves the tax class, builds the
        /// create entity, then looks the product up by SKU to choose update or create. Returns true
        /// only when Magento reports success; every failure is logged to evLog and gives false.
        /// </summary>
        public bool Dokladna()
        {
            string session = string.Empty;
            int product_id = 0;
            MagentoService _produkty;
            // Opens a fresh SOAP client and session used by all calls below.
            Zaloguj(out _produkty, out session);
            int taxClass;
            // taxClass stays 0 when no VAT class matches, and that later sends no tax class at
            // all.
            GetVat(_produkty, session, out taxClass);
            // The attribute sets are used only on the create path, where the first one returned is
            // taken.
            catalogProductAttributeSetEntity[] productAttributeSet = _produkty.catalogProductAttributeSetList(session);
            catalogProductCreateEntity newProduct = new catalogProductCreateEntity();
            catalogInventoryStockItemUpdateEntity stockData = new catalogInventoryStockItemUpdateEntity();
            decimal numeric = default(decimal);
            // Quantity goes through text in the current culture, and an unparsable value leaves 0.
            // Example: 3.6 rounds to 4 and is sent as qty "4" with is_in_stock 1. A value of -2 or
            // 0 becomes 0 and marks the item out of stock.
            decimal.TryParse(Wejscie.Produkt.Stan.Ilosc.ToString(), out numeric);
            if (numeric > 0)
                numeric = Math.Round(numeric, 0);
            else
                numeric = 0;
            stockData.is_in_stock = (Math.Round(numeric, 0) > 0) ? 1 : 0;
            stockData.is_qty_decimal = 0;
            stockData.manage_stock = 1;
            stockData.qty = Math.Round(numeric, 0).ToString().Replace(",", ".");
            newProduct.additional_attributes = null;
            newProduct.categories = null;
            newProduct.category_ids = null;
            newProduct.custom_design = null;
            newProduct.custom_layout_update = null;
            newProduct.description = Wejscie.Produkt.Opis.p_Opis;
            newProduct.gift_message_available = null;
            newProduct.meta_description = null;
            newProduct.meta_keyword = null;
            newProduct.meta_title = null;
            newProduct.name = Wejscie.Produkt.Opis.p_Nazwa;
            newProduct.options_container = null;
            // Sends the gross or net price depending on CzyCenaBrutto. ToString uses the current
            // culture, so a comma separator such as 12,50 is turned into 12.50 for the API; weight
            // is treated the same way.
            newProduct.price = (Wejscie.Opcje.CzyCenaBrutto) ? Wejscie.Produkt.Cena.Brutto.p_Cena.ToString().Replace(",", ".") : Wejscie.Produkt.Cena.Netto.p_Cena.ToString().Replace(",", ".");
            // Falls back to the full description when the short one is blank or whitespace.
            newProduct.short_description = string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.p_Skrot) ? Wejscie.Produkt.Opis.p_Opis : Wejscie.Produkt.Opis.p_Skrot;
            // With a promotion, the special price starts today (UTC, short date in the current
            // culture) and ends at p_DataPromocji. Otherwise all three special fields are sent as
            // null.
            if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
            {
                newProduct.special_from_date = DateTime.UtcNow.ToShortDateString();
                newProduct.special_price = (Wejscie.Opcje.CzyCenaBrutto) ? Wejscie.Produkt.Cena.Brutto.p_CenaPromo.ToString().Replace(",", ".") : Wejscie.Produkt.Cena.Netto.p_CenaPromo.ToString().Replace(",", ".");
                newProduct.special_to_date = Wejscie.Produkt.Wlasciwosci.p_DataPromocji;
            }
            else
            {
                newProduct.special_from_date = null;
                newProduct.special_price = null;
                newProduct.special_to_date = null;
            }
            // Visible products get Magento status 1 (enabled) and visibility 4 (catalog and
            // search). Hidden ones get status 2 (disabled) and visibility 1 (not visible
            // individually).
            newProduct.status = (Wejscie.Produkt.Stan.p_Widok) ? "1" : "2";
            newProduct.stock_data = stockData;
            // Null leaves the tax class out when GetVat found no match.
            newProduct.tax_class_id = (taxClass > 0) ? taxClass.ToString() : null;
            newProduct.url_key = null;
            newProduct.url_path = null;
            newProduct.visibility = (Wejscie.Produkt.Stan.p_Widok) ? "4" : "1";
            newProduct.website_ids = null;
            newProduct.weight = Wejscie.Produkt.Wlasciwosci.p_Waga.ToString().Replace(",", ".");
            catalogProductReturnEntity myProduct = new catalogProductReturnEntity();
            bool _producted = false;
            try
            {
                // Looks p_PN up as a SKU in the configured store. Only a product_id that parses to
                // a positive number selects the update path.
                myProduct = _produkty.catalogProductInfo(session, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.StoreId.ToString(), null, "SKU");
                if (myProduct != null && Int32.TryParse(myProduct.product_id, out product_id) && product_id > 0)
                {
                    _producted = true;
                }
            }
            catch (Exception Ex)
            {
                // The lookup error is logged, and because _producted stays false, execution
                // continues into the create path.
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas sprawdzania produktu w Magento API. Produkt: {0}. Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = Ex.StackTrace });
            }
            if (_producted)
            {
                try
                {
                    // The update addresses the product by its numeric id, not by SKU, in the same
                    // store.
                    if (_produkty.catalogProductUpdate(session, product_id.ToString(), newProduct, Wejscie.StoreId.ToString(), null))
                    {
                        return true;
                    }
                }
                catch (Exception Ex)
                {
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas aktualizowania produktu w Magento API. Produkt: {0}. Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = Ex.StackTrace });
                }
            }
            else
            {
                try
                {
                    // Creates a "simple" product in the first attribute set with p_PN as SKU. Any
                    // returned id above 0 counts as success.
                    if (_produkty.catalogProductCreate(session, "simple", productAttributeSet.First().set_id.ToString(), Wejscie.Produkt.Wlasciwosci.p_PN, newProduct, Wejscie.StoreId.ToString()) > 0)
                    {
                        return true;
                    }
                }
                catch (Exception Ex)
                {
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas dodawania produktu w Magento API. Produkt: {0}. Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = Ex.StackTrace });
                }
            }
            // Reached when the update or create call returned false or threw.
            return false;
        }
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            return false;
        }
        /// <summary>
        /// Ensures that the attributes named in Atrybut.Nazwa and Atrybut.Nazwa2 exist, with their
        /// values as options, through DodawanieAtrybutu. A blank name skips that pair. A failure on
        /// either pair logs a warning under p_PNcecha and returns false.
        /// </summary>
        public bool SetAtrybut()
        {
            string session = string.Empty;
            MagentoService _produkty;
            Zaloguj(out _produkty, out session);
            int taxClass;
            GetVat(_produkty, session, out taxClass);
            catalogProductAttributeSetEntity[] productAttributeSet = _produkty.catalogProductAttributeSetList(session);
            // Existing attributes of the first set are fetched once and reused for both name
            // lookups.
            catalogAttributeEntity[] magentoAttribute = _produkty.catalogProductAttributeList(session, productAttributeSet.First().set_id);
            int nazwaAtrybutId1 = 0, nazwaAtrybutId2 = 0;
            int wartoscAtrybutId1 = 0, wartoscAtrybutId2 = 0;
            // Thanks to &&, DodawanieAtrybutu runs only when the name is not blank.
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Atrybut.Nazwa) && !DodawanieAtrybutu(_produkty, session, magentoAttribute, Wejscie.Produkt.Atrybut.Nazwa, Wejscie.Produkt.Atrybut.Wartosc, out nazwaAtrybutId1, out wartoscAtrybutId1))
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas dodawania atrybutu w Magento API. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Warning, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                return false;
            }
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Atrybut.Nazwa2) && !DodawanieAtrybutu(_produkty, session, magentoAttribute, Wejscie.Produkt.Atrybut.Nazwa2, Wejscie.Produkt.Atrybut.Wartosc2, out nazwaAtrybutId2, out wartoscAtrybutId2))
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas dodawania atrybutu w Magento API. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Warning, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                return false;
            }
            return false;
        }
        public bool Ukryj(DateTime _data)
        {
            return false;
        }
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }
        public DataSet PobierzProdukty()
        {
            // Delegates to ProduktyPomoc.GetDS without contacting Magento.
            return ProduktyPomoc.GetDS();
        }
        public List<DictionaryShop> UpdateCache()
        {
            return this.CacheObject;
        }
        #region  helper class
        /// <summary>
        /// Maps the product's VAT rate to a Magento tax class. It strips every non-digit from each
        /// tax_class_id option label and compares the digits with the integer part of p_VAT.
        /// Example: a rate of 23 matches a label "VAT 23%" (digits "23") and returns that option's
        /// value; a rate of 8.5 is truncated to 8 before comparing. Returns false with taxClass 0
        /// when the rate does not parse, nothing matches or the API throws.
        /// </summary>
        private bool GetVat(MagentoService _produkty, string session, out int taxClass)
        {
            taxClass = 0;
            decimal val_VAT = default(decimal);
            try
            {
                if (decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out val_VAT))
                {
                    var kraj = _produkty.catalogProductAttributeInfo(session, "tax_class_id").options;
                    foreach (var from in kraj)
                    {
                        // A label with no digits leaves an empty string, which fails TryParse and
                        // is skipped.
                        string helper = System.Text.RegularExpressions.Regex.Replace(from.label, @"[^\d]", "");
                        int tax;
                        if (Int32.TryParse(helper, out tax) && (int)val_VAT == tax)
                        {
                            taxClass = Int32.Parse(from.value);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception Ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas określania podatku VAT w Magento API. Produkt będzie dodany bez informacji o podatku. Produkt: {0}. Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN });
                return false;
            }
        }
        /// <summary>
        /// Creates a new client aimed at Wejscie.Url and logs in. On an exception the error is
        /// logged, the session stays empty and false is returned.
        /// </summary>
        private bool Zaloguj(out MagentoService _produkty, out string session)
        {
            _produkty = new MagentoService();
            session = string.Empty;
            try
            {
                _produkty.Url = Wejscie.Url;
                session = _produkty.login(Wejscie.Login, Wejscie.Pwd);
                return true;
            }
            catch (Exception Ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas logowania do Magento API. Produkt: {0}. Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN });
                return false;
            }
        }
        /// <summary>
        /// Prepended to every attribute code this class looks up or creates, so the name "Kolor"
        /// maps to code "emoAPI_Kolor" in both places.
        /// </summary>
        private static string prefixAPI = "emoAPI_";
        /// <summary>
        /// Finds the prefixed code in the list fetched earlier. Not finding it is no error: the
        /// method returns true with attribute_id 0, which DodawanieAtrybutu reads as "create it".
        /// False means only that the search itself threw.
        /// </summary>
        private bool GetAtrybutNazwaId(catalogAttributeEntity[] magentoAttribute, string nazwaAtrybutu, out int attribute_id)
        {
            attribute_id = 0;
            try
            {
                List<catalogAttributeEntity> attributes = magentoAttribute.Where(attribute => attribute.code == prefixAPI + nazwaAtrybutu).ToList();
                if (attributes.Count > 0)
                {
                    attribute_id = attributes.First().attribute_id;
                    return true;
                }
                return true;
            }
            catch (Exception Ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy GetAtrybutNazwaId w Magento API. Pominięto produkt: {1}. Opis błędu: {0}", Ex.Message, Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                return false;
            }
        }
        /// <summary>
        /// Describes a global, configurable select attribute labelled with the plain name for the
        /// admin store (id 0). It is visible on the front end but not searchable, comparable,
        /// required or unique.
        /// </summary>
        private catalogProductAttributeEntityToCreate productAttributeConfigurableProductStructure(string nazwa)
        {
            var productAttribute = new catalogProductAttributeEntityToCreate()
            {
                attribute_code = prefixAPI + nazwa,
                frontend_input = "select",
            };
            productAttribute.frontend_label[0].label = nazwa;
            productAttribute.frontend_label[0].store_id = "0";

            productAttribute.is_comparable = 0;
            productAttribute.is_configurable = 1;
            productAttribute.is_required = 0;
            productAttribute.is_searchable = 0;
            productAttribute.is_unique = 0;
            productAttribute.is_used_for_promo_rules = 0;
            productAttribute.is_visible_in_advanced_search = 0;
            productAttribute.is_visible_on_front = 1;
            productAttribute.scope = "global";
            productAttribute.used_in_product_listing = 0;

            return productAttribute;
        }
        /// <summary>
        /// Returns the new attribute id parsed from the API reply. It returns 0 after logging when
        /// the call or the parse fails, and DodawanieAtrybutu treats 0 as failure.
        /// </summary>
        private int catalogProductAttributeCreate(MagentoService _produkty, string session, catalogProductAttributeEntityToCreate productAttribute)
        {
            try
            {
                return Int32.Parse(_produkty.catalogProductAttributeCreate(session, productAttribute));
            }
            catch (Exception Ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas tworzenia Magento Attribute(catalogProductAttributeCreate) w Magento API. Opis błędu: {0}", Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia });
                return 0;

            }
        }
        /// <summary>
        /// Reads the attribute's options for store 0 and matches them by exact label. A match
        /// returns true with its option_id. No match returns true with option_id 0 and order 1, and
        /// that order is then used for the new option. False means the call threw.
        /// </summary>
        private bool GetAtrybutWartoscId(MagentoService _produkty, string session, int attributeId, string wartoscAtrybutu, out int order, out int option_id)
        {
            order = 0;
            option_id = 0;
            try
            {
                List<catalogAttributeOptionEntity> options = _produkty.catalogProductAttributeOptions(session, attributeId, "0").Where(option => option.label == wartoscAtrybutu).ToList();
                if (options.Count > 0)
                {
                    order = options.Count + 1;
                    option_id = Int32.Parse(options.First().value);
                    return true;
                }
                else
                {
                    order = 1;
                    return true;
                }
            }
            catch (Exception Ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas zwrotki Magento Attribute Options (GetAtrybutWartoscId) w Magento API. Pominięto produkt: {1}. Opis błędu: {0}", Ex.Message, Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                return false;
            }
        }
        /// <summary>
        /// Adds one non-default option with the given label for store 0 at the given sort order. It
        /// returns the API's success flag, and exceptions are logged and give false.
        /// </summary>
        private bool catalogProductAttributeOptionCreate(MagentoService _produkty, string session, int attribute, string wartosc, int order)
        {
            try
            {
                catalogProductAttributeOptionEntityToAdd opt = new catalogProductAttributeOptionEntityToAdd();
                catalogProductAttributeOptionLabelEntity labelAtrybut = new catalogProductAttributeOptionLabelEntity();
                labelAtrybut.store_id[0] = "0";
                labelAtrybut.value = wartosc;
                opt.is_default = 0;
                opt.order = order;
                opt.label[0] = labelAtrybut;
                return _produkty.catalogProductAttributeAddOption(session, attribute.ToString(), opt);
            }
            catch (Exception Ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas tworzenia Magento Attribute(catalogProductAttributeCreate) w Magento API. Opis błędu: {0}", Ex.Message), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia });
                return false;

            }
        }
        /// <summary>
        /// Resolves a name/value pair to Magento ids, creating whatever is missing. First comes the
        /// attribute id, by lookup or by creation. Then comes the option id, by lookup or by
        /// creation followed by a second lookup. Returns true with both out values set on success.
        /// Each failed step logs an error tied to p_PNcecha and returns false.
        /// </summary>
        private bool DodawanieAtrybutu(MagentoService _produkty, string session, catalogAttributeEntity[] magentoAttribute, string nazwaAtrybutu, string wartoscAtrybutu, out int nazwaAtrybutId, out int wartoscAtrybutId)
        {
            nazwaAtrybutId = 0;
            wartoscAtrybutId = 0;
            int order = 0;
            if (GetAtrybutNazwaId(magentoAttribute, nazwaAtrybutu, out nazwaAtrybutId))
            {
                // A successful lookup that yields 0 means the attribute is absent, so it is
                // created now.
                if (nazwaAtrybutId == 0)
                {
                    catalogProductAttributeEntityToCreate FAX = productAttributeConfigurableProductStructure(nazwaAtrybutu);
                    nazwaAtrybutId = catalogProductAttributeCreate(_produkty, session, FAX);
                }
                // Still 0 here means creation failed, which the else branch reports.
                if (nazwaAtrybutId > 0)
                {
                    if (GetAtrybutWartoscId(_produkty, session, nazwaAtrybutId, wartoscAtrybutu, out order, out wartoscAtrybutId))
                    {
                        // Option id 0 means the value is not yet an option of this attribute.
                        if (wartoscAtrybutId == 0)
                        {
                            if (catalogProductAttributeOptionCreate(_produkty, session, nazwaAtrybutId, wartoscAtrybutu, order))
                            {
                                // Reads the options again, because adding an option returns only a
                                // flag, not the id Magento assigned to it.
                                if (GetAtrybutWartoscId(_produkty, session, nazwaAtrybutId, wartoscAtrybutu, out order, out wartoscAtrybutId))
                                {
                                    if (wartoscAtrybutId > 0)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas pobierania wartości atrybutów w Magento API. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                                        return false;
                                    }
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas pobierania wartości atrybutów w Magento API. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                                    return false;
                                }
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas dodawania wartości atrybutu w Magento API. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                                return false;
                            }
                        }
                        // The value already existed, so the id from the first lookup is kept.
                        return true;
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas pobierania wartości atrybutów w Magento API. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                        return false;
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd w zwrocie od Magento, atrybut id nie może byc zerem. Produkt pominięto: {0}.", Wejscie.Produkt.Wlasciwosci.p_PNcecha), Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
                    return false;
                }
            }
            // Reached only when the attribute search itself threw; that error was already logged.
            return false;
        }
        /// <summary>
        /// Logs an info entry and returns false without calling Magento.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Not implemented", Type = bralaVik.Helpers.New.EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        #endregion
    }
}
