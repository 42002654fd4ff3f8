/*
 * Pushes one product, described by Wejscie, to a Magento 2 shop over REST and reports success as a
 * boolean; failures are written to evLog rather than thrown. Dokladna drives the flow. It resolves
 * the tax class, manufacturer, EAN and unit, then updates an existing product through Zmiana or
 * creates one through Nowy. After that it applies the "Forma" unit-of-measure custom option, image
 * removal, hiding of configurable children, website assignment, prices and source stock.
 * AppendProductFields turns descriptive fields into custom attributes, mapping text to option ids
 * through CacheObject and creating missing options on the shop. CacheObject, evLog and the
 * product, tax and warehouse lists persist between calls, so later products reuse what earlier
 * ones loaded.
 */
using ixraLio.Eksport.Interface.Login;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Zamowienia;
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Magento2 : IProdukt
    {
        #region Zmienne i Właściwości
        /// <summary>
        /// Holds shop attribute entries (Typ Field, SKU = attribute code) and their option values
        /// (Typ FieldValue, ParentSKU = attribute code, Name = label, Id = option id);
        /// AppendProductFields reads it and adds newly created options to it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Every catch in this class appends here instead of rethrowing, so callers see only false
        /// or empty results and must read this list for the reason.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public String szukajNazwa { get; set; }
        /// <summary>
        /// Input for the current product: connection string, shop id, credentials, URL, update
        /// options and the product itself; every method reads it, so it must be filled before
        /// Dokladna runs.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// All collections start non-null but empty, so until CacheObject is filled
        /// AppendProductFields sends every field as plain text.
        /// </summary>
        public Magento2()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Appends one Custom_attributesCode per descriptive field, with attribute_code = field
        /// name. When the attribute is known in CacheObject and one of its cached options has the
        /// same label (trimmed, case-insensitive) and an Id, the option id is sent instead of the
        /// text; for example field "color" = " Red " with cached option "red" Id 42 sends "42".
        /// Otherwise the text is sent, after an attempt to create the option when the attribute has
        /// cached options.
        /// </summary>
        private void AppendProductFields(List<Custom_attributesCode> xCustom)
        {
            if (Wejscie?.Produkt?.Opis?.Fields != null &&
           Wejscie.Produkt.Opis.Fields.Count > 0)
            {
                foreach (var field in Wejscie.Produkt.Opis.Fields)
                {
                    string value = field.Value;
                    // Empty or null values skip the lookup and are sent unchanged.
                    if (CacheObject != null && !string.IsNullOrEmpty(value))
                    {
                        // The Field entry's Id becomes the ParentId of any option created below.
                        var fieldDict = CacheObject.FirstOrDefault(a => a.Typ == TypDictionary.Field &&
                         a.SKU == field.Name);
                        if (fieldDict != null)
                        {
                            // 1) Wartość istnieje w CacheObject (po nazwie)
                            var dict = CacheObject.FirstOrDefault(a =>
                                a.Typ == TypDictionary.FieldValue
                                && a.ParentSKU == field.Name
                                && a.Name != null
                                && a.Name.Trim().ToLower() == value.Trim().ToLower());
                            // Both sides are trimmed and lower-cased before comparison, so " RED"
                            // and "red" match.
                            if (dict != null && dict.Id.HasValue)
                            {
                                value = dict.Id.Value.ToString();
                            }
                            // 2) Wartość bez identyfikatora → utwórz opcję atrybutu (POST)
                            ///products/attributes/{attribute_code}/options
                            // Only attributes that already have options in CacheObject (select
                            // types) get a new option; other fields keep their text.
                            else if (dict != null || CacheObject.Any(a => a.Typ == TypDictionary.FieldValue && a.ParentSKU == field.Name))
                            {

                                // Each created option opens its own authorized connection; any
                                // exception leaves value as the original text and the field is
                                // still appended.
                                try
                                {
                                    ixraLio.Eksport.Shops.Magento2 conn = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                                    conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                                    conn.ForceAuthorizationIfNecessary(Wejscie.Url);

                                    // The same trimmed label is used for the option label and for
                                    // the store label of store 0, Magento's admin scope.
                                    var opt = new AddOption
                                    {
                                        option = new AttrOption
                                        {
                                            is_default = false,
                                            label = value.Trim(),
                                            sort_order = 0,
                                            value = 0,
                                            store_labels = new Store_Labels[]
                        {
                            new Store_Labels
                            {
                                label = value.Trim(),
                                store_id = 0
                            }
                        }
                                        }
                                    };

                                    // The attribute code goes straight into the path; the reply is
                                    // expected to carry the id of the new option.
                                    string resp = conn.DoRequest<string>(string.Format("products/attributes/{0}/options", field.Name), SendHelperREST.TypeREST.POST, opt);
                                    // Magento zwykle zwraca skalar (int) jako tekst
                                    if (conn.LastStatusCode == 200 && !string.IsNullOrEmpty(resp))
                                    {
                                        // Quotes are stripped so a reply such as "57" in quotes
                                        // parses to 57; a non-numeric reply leaves the text value
                                        // in place.
                                        if (int.TryParse(resp.Replace("\"", ""), out int newId))
                                        {
                                            value = newId.ToString();

                                            // Dodaj do CacheObject, żeby kolejne produkty użyły bez kolejnego POST
                                            CacheObject.Remove(dict);
                                            // Caching the new option lets later products in the
                                            // same run map the same label to this id without
                                            // another POST.
                                            CacheObject.Add(new DictionaryShop
                                            {
                                                Id = newId,
                                                SKU = newId.ToString(),
                                                Name = field.Value.Trim(),
                                                ParentId = fieldDict.Id,
                                                ParentSKU = field.Name,
                                                Typ = TypDictionary.FieldValue,
                                                IsUpdated = true
                                            });
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // zostawiamy dotychczasowy text value
                                }
                            }
                        }
                    }

                    // Appended whether or not the mapping or option creation succeeded.
                    xCustom.Add(new Custom_attributesCode
                    {
                        attribute_code = field.Name,
                        value = value
                    });
                }
            }
        }


        /// <summary>
        /// Returns an empty list on every call.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }
        /// <summary>
        /// The filter rate &gt;= 0 selects every tax rate. On failure the error is logged and an
        /// empty list is returned, which Dokladna treats as an empty cache and refetches on the
        /// next call.
        /// </summary>
        public List<TaxRatesItem> GetTaxes(Shops.Magento2 conn)
        {
            string url = "taxRates/search?searchCriteria[filterGroups][0][filters][0][field]=rate&searchCriteria[filterGroups][0][filters][0][value]=0&searchCriteria[filterGroups][0][filters][0][conditionType]=gteq";
            List<TaxRatesItem> xlista = new List<TaxRatesItem>();
            try
            {
                xlista = conn.DoListRequest<TaxesRates, TaxRatesItem>(url, SendHelperREST.TypeREST.GET);
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy pobieraniu stawek VAT. Opis : " + e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Error });

            }
            return xlista;
        }
        /// <summary>
        /// The filter id &gt; 0 selects every tax rule; a failed fetch is logged and yields an
        /// empty list, so the next call tries again.
        /// </summary>
        public List<TalRulesItem> GetRules(Shops.Magento2 conn)
        {
            string url = "taxRules/search?searchCriteria[filterGroups][0][filters][0][field]=id&searchCriteria[filterGroups][0][filters][0][value]=0&searchCriteria[filterGroups][0][filters][0][conditionType]=gt";
            List<TalRulesItem> xlista = new List<TalRulesItem>();
            try
            {
                xlista = conn.DoListRequest<TalRules, TalRulesItem>(url, SendHelperREST.TypeREST.GET);
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Error });

            }
            return xlista;
        }
        /// <summary>
        /// Creates or updates the current product and runs the follow-up steps; most of them run
        /// only when the create or update returned true. Any exception is logged and turns the
        /// result into false, so a failure in a late step, such as stock, also reports false.
        /// </summary>
        public Boolean Dokladna()
        {
            // This authorized connection is shared by every step below except the warehouse
            // lookup, which opens its own.
            Shops.Magento2 conn = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            Boolean dStatus = false;

            try
            {
                // The product cache is keyed by shop id and the original SKU, before ReplaceSKU is
                // applied.
                SearchProduct xProduct = lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();
                // Tax rates and rules are cached in lTaxes/lRules across calls. They are refetched
                // when the cache is empty, which also happens after a failed fetch, or was read for
                // another shop.
                bool innySklep = lTaxesShop != Wejscie.IdUstawienia;
                // The shop id is stored before fetching, so the next call for the same shop reuses
                // the lists unless they came back empty.
                lTaxesShop = Wejscie.IdUstawienia;
                if (innySklep || lTaxes == null || lTaxes.Count == 0)
                {
                    lTaxes = GetTaxes(conn);
                }
                if (innySklep || lRules == null || lRules.Count == 0)
                {
                    lRules = GetRules(conn);

                }

                int? x_id = null;
                // The live lookup on the shop decides the path: a positive id means update,
                // otherwise create.
                var prod = GetProdukt(conn, Wejscie.Produkt.Wlasciwosci.p_PN);
                if (prod != null && prod.id > 0)
                {
                    x_id = prod.id;
                }

                decimal _vat = 0;
                // An unparsable VAT stays 0 and can match a 0% rate; matching is exact decimal
                // equality, so "23" matches a rate of 23.0000.
                decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out _vat);
                var xTax = lTaxes.Where(a => a.rate == _vat).FirstOrDefault();
                int? xProdClass = null;
                if (xTax != null)
                {
                    // Takes the first tax rule that contains the matched rate, and from it the
                    // first product tax class.
                    var xRul = lRules.Where(a => a.tax_rate_ids.Contains(xTax.id)).FirstOrDefault();
                    // Jeżeli VAT nie jest aktualizowany to sprawdzamy czy produkt istnieje i jeżeli tak ustawiamy na tą samą wartość jaką ma w ten sposób by nie zmieniać
                    if (xRul != null && (Wejscie.Opcje.CzyAktualizowac.VAT || !(x_id > 0)))
                    {
                        xProdClass = xRul.product_tax_class_ids.FirstOrDefault();
                    }
                    else if (x_id > 0)
                    {

                        // xProdClass stays null when no rate matched, or when the attribute is
                        // missing or not an integer.
                        var tClass = prod.custom_attributes.Where(a => a.attribute_code == "tax_class_id").FirstOrDefault();
                        if (tClass != null)
                        {
                            int x = 0;
                            if (Int32.TryParse(tClass.value.ToString(), out x))
                            {
                                xProdClass = x;
                            }
                        }
                    }


                }
                int xProducent = 0;
                // An empty value, "0" or "brak" in any case are all sent as "Brak", so
                // GetProducers is called in every case.
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Producent) && Wejscie.Produkt.Opis.p_Producent != "0" && Wejscie.Produkt.Opis.p_Producent.ToLower() != "brak")
                {

                    xProducent = GetProducers(conn, Wejscie.Produkt.Opis.p_Producent);
                }
                else
                {
                    xProducent = GetProducers(conn, "Brak");
                }


                // EAN and unit are handled only when their update options are on and a value is
                // present.
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy) && Wejscie.Opcje.CzyAktualizowac.EAN)
                {
                    GetEAN(conn, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy.ToString());
                }
                if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.p_JM) && Wejscie.Opcje.CzyAktualizowac.JM)
                {
                    GetUnit(conn, Wejscie.Produkt.Opis.p_JM.ToString());

                }
                // Existing-product path: makes sure the product cache has an entry carrying the
                // resolved manufacturer.
                if (x_id != null && x_id > 0)
                {
                    if (xProduct == null)
                    {
                        xProduct = GetProducts(conn, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.IdUstawienia);
                        xProduct.manufacturer = xProducent;
                        lProduct.Add(xProduct);
                    }
                    else
                    {
                        xProduct.manufacturer = xProducent;
                    }

                    // Jeżeli producent nie ma aktualizowany to ustawiamy go na produkcie
                    if (!Wejscie.Opcje.CzyAktualizowac.Producent)
                    {
                        var at = prod.custom_attributes.Where(a => a.attribute_code == "manufacturer").FirstOrDefault();
                        if (at != null)
                        {
                            // With manufacturer updates off, the product keeps the shop's current
                            // manufacturer; a non-numeric value makes TryParse set xProducent to
                            // 0. The cache entry above has already received the resolved
                            // manufacturer.
                            int.TryParse(at.value.ToString(), out xProducent);
                        }
                    }

                    // The shop product object is passed along with the normalized SKU so the
                    // update can work from the current shop data.
                    dStatus = Zmiana(conn, xProdClass, (int)x_id, xProducent, Wejscie.Produkt.Wlasciwosci.p_PN.ReplaceSKU(), prod);
                }
                else
                {
                    dStatus = Nowy(conn, xProdClass, xProducent, Wejscie.Produkt.Wlasciwosci.p_PN.ReplaceSKU(), Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty);
                    if (dStatus)
                    {
                        // After a successful create, the product cache is read again to pick up
                        // the new id, if an entry for this SKU exists.
                        xProduct = lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();
                        if (xProduct != null)
                        {
                            x_id = xProduct.id;
                            xProduct.manufacturer = xProducent;
                        }
                    }
                }

              // Runs whether or not the create or update succeeded, as long as the option is
              // enabled and units exist.
              if (Wejscie.Opcje.UOM2Option && this.Wejscie.Produkt.UomOptions.Count > 0)
                {
                    // 1) Uzgodnij z Wejściem
                    List<UomOptionValueDef> defValues = new List<UomOptionValueDef>();
                    // Values are numbered 1, 2, 3… in input order.
                    int sortCounter = 1;

                    foreach (var uom in this.Wejscie.Produkt.UomOptions)
                    {
                        defValues.Add(new UomOptionValueDef
                        {
                            Price = (uom.NetAmount ?? 0m) - this.Wejscie.Produkt.Cena.Netto.p_Cena,           // <- nigdy float
                            PriceType = "fixed",               // zawsze fixed
                            Sku = "uom-" + uom.UomSymbol,     // SKU wariantu = SKU jednostki
                            SortOrder = sortCounter,
                            Title = uom.UomName,
                            Weight = (int)(uom.UnitWeight ?? 0m),
                            IsQtyDecimal = uom.IsDecimal != false ? 1 : 0,
                            Volume = uom.Volume,
                            VolumeSKU = uom.VolumeSKU 
                        });
                        sortCounter++;
                    }

                    // The title "Forma" is the key that EnsureUomOptionOnProduct_CustomOptions
                    // uses to find an existing option on the product.
                    var def = new UomOptionDef
                    {

                        IsRequire = true,
                        SortOrder = 0,
                        Title = "Forma",
                        Type = "radio",
                        Values = defValues
                    };

                    // 2) Utwórz opcję na produkcie albo zaktualizuj istniejącą i dorzuć brakujące warianty
                    EnsureUomOptionOnProduct_CustomOptions(this.Wejscie.Produkt.Wlasciwosci.p_PN.ReplaceSKU(), def, conn);
                }


                if (dStatus)
                {

                    if (Wejscie.Opcje.imgUsun)
                    {
                        UsunObrazki(this.Wejscie.Produkt.Wlasciwosci.p_PN, conn);

                    }

                    // Only a cached product of type configurable goes here. Its children, other
                    // than itself, are added to the cache with the parent's id, then hidden and
                    // stripped of images in parallel tasks.
                    if (lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == Wejscie.Produkt.Wlasciwosci.p_PN && a.type_id == "configurable").Count() == 1)
                    {
                        List<Task> xTask = new List<Task>();

                        foreach (var x in GetChildren(conn, this.Wejscie.Produkt.Wlasciwosci.p_PN).Where(a => a.sku != Wejscie.Produkt.Wlasciwosci.p_PN))
                        {
                            if (lProduct.Where(a => a.sklep == Wejscie.IdUstawienia && a.sku == x.sku).Count() == 0)
                            {
                                lProduct.Add(new SearchProduct { parentEmo = xProduct.id, category = xProduct.category, id = x.id, manufacturer = xProduct.manufacturer, sklep = Wejscie.IdUstawienia, sku = x.sku, type_id = "simple", update_at = DateTime.Now });
                            }
                            var t = new Task(() =>
                            {
                                UkryjProdukt(x.sku);
                                if (this.Wejscie.Opcje.imgUsun)
                                {
                                    UsunObrazki(x.sku, conn);

                                }
                            });
                            t.Start();
                            xTask.Add(t);

                        }
                        // WaitAll blocks until every child task finishes; if any task faulted it
                        // throws an AggregateException, which the outer catch logs as a failure.
                        Task.WaitAll(xTask.ToArray());

                    }
                }

                if (dStatus)
                {
                    // The website id is derived from the shop URL and assigned only after a
                    // successful create or update.
                    SetWebsite(conn, Wejscie.Produkt.Wlasciwosci.p_PN, GetWebSiteId(Wejscie.Url, conn));

                }
                // Prices are sent even when the create or update failed.
                if (Wejscie.Produkt.Prices != null && Wejscie.Produkt.Prices.Count > 0)
                {
                    SetPrices(GetWebSiteId(Wejscie.Url, conn), Wejscie.Produkt.Prices, conn);
                }

                // Aktualizacja stanów w magazynie
                if (dStatus && Wejscie.MagazynId > 0)
                {
                    // Warehouses are fetched once and reused; MagazynId is matched against the
                    // positional ids built by GetWarehouse.
                    if (lWarehouses.Count == 0)
                    {
                        lWarehouses = GetWarehouse();
                    }
                    var magazyn = lWarehouses.Where(a => a.Id == Wejscie.MagazynId).FirstOrDefault();
                    if (magazyn != null)
                    {
                        // Stock is written under the normalized SKU to the source code of the
                        // chosen warehouse.
                        SetWarehouse(Wejscie.Produkt.Wlasciwosci.p_PN.ReplaceSKU(), magazyn.SKU, Wejscie.Produkt.Stan.p_Dostepny, Wejscie.Produkt.Stan.Ilosc, conn, Wejscie.Produkt.Stan.UseDefaultNotifyQty);

                    }

                }

            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper { ErrMsg = "Opis : " + e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Error });
                dStatus = false;
            }
            return dStatus;
        }
        /// <summary>
        /// Posts one source item to inventory/source-items. Status comes from is_in_stock unless
        /// useDefaultNotifyQty is given, in which case that value overrides it: in stock with
        /// useDefaultNotifyQty = false gives status 0.
        /// </summary>
        private void SetWarehouse(string sku, string sourceCode, bool is_in_stock, decimal qty, Shops.Magento2 conn, bool? useDefaultNotifyQty =  null)
        {
            int status = is_in_stock == true ? 1 : 0;
            if (useDefaultNotifyQty != null)
            {
                status = useDefaultNotifyQty.Value == true ? 1 : 0;
            }
            SourceItemsRequest productWarehouse = new SourceItemsRequest
            {

                SourceItems = new System.Collections.Generic.List<MsiSourceItem>()
                {
                    new MsiSourceItem
                    {
                        Sku = sku,
                        SourceCode = sourceCode,
                        Quantity = qty,
                        Status = status
                    }
                }
            };
            conn.DoRequest<object>("inventory/source-items", SendHelperREST.TypeREST.POST, productWarehouse);

        }
        /// <summary>
        /// Lists the shop's inventory sources and numbers them 1, 2, 3… in the order returned, so
        /// the third source gets Id 3; these positions, not shop ids, are what MagazynId is
        /// compared with. A null or empty reply gives an empty list.
        /// </summary>
        private List<Warehouse> GetWarehouse()
        {
            List<Warehouse> lWarehouse = new List<Warehouse>();
            Shops.Magento2 conn = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            var resp = conn.DoRequest<InventorySourceSearchResult>("inventory/sources", SendHelperREST.TypeREST.GET);
            var items = resp?.Items ?? new List<InventorySource>();
            if (resp != null && items.Count > 0)
            {
                int i = 1;
                foreach (var item in items)
                {
                    var warehouse = new Warehouse
                    {
                        Id = i++,
                        Name = item.Name,
                        Typ = 1,
                        SKU = item.SourceCode
                    };
                    lWarehouse.Add(warehouse);

                }
            }
            return lWarehouse;
        }

        // ------------------------------
        // Helper 1: obsługa custom_options produktu Magento 2
        // ------------------------------
        private void EnsureUomOptionOnProduct_CustomOptions(string sku, UomOptionDef def, Shops.Magento2 conn, bool removeNotInDef = false)
        {
            try
            {

                // The SKU is passed through ReplaceSlash only for the URL path; the request bodies
                // use the original SKU.
                string productSku = ixraLio.Eksport.Interface.Zamowienia.Magento2.ReplaceSlash(sku);

                // 1) Pobierz custom options produktu
                var opts = conn.DoRequest<List<CustomOptionDto>>(
                    "rest/all/V1/custom-options/" + productSku,
                    SendHelperREST.TypeREST.GET,
                    useCredentialsAtRequestUri: true
                );
                // A non-200 reply ends the method without a log entry and without changes.
                if (conn.LastStatusCode != 200)
                {
                    return;
                }

                // 2) Wyszukaj option o tytule "Forma"
                var existingForma = opts?.FirstOrDefault(o =>
                    string.Equals(o.Title, def.Title, StringComparison.OrdinalIgnoreCase));

                // Create branch: no option or value ids are set, so every value becomes a new row.
                if (existingForma == null)
                {
                    // --- przypadek: opcji "Forma" jeszcze nie ma → POST pełnej definicji

                    var upsert = new CustomOptionsUpsertRequest
                    {
                        Sku = sku,
                        Options = new List<CustomOptionUpsert>
                        {
                            new CustomOptionUpsert
                            {
                                // option_id NIE ustawiamy, więc to będzie CREATE
                                Title = def.Title,
                                Type = def.Type,
                                SortOrder = def.SortOrder,
                                IsRequire = def.IsRequire,
                                MaxCharacters = 0,
                                ImageSizeX = 0,
                                ImageSizeY = 0,

                                // Pełna lista variantów z Twojego "wzoru"
                                Values = def.Values
                                .Select(v => new CustomOptionValueUpsert
                                {
                                    // option_type_id NIE ustawiamy → Magento utworzy nowy wiersz
                                    Title = v.Title,
                                    Price = Math.Round(v.Price, 4),
                                    PriceType = v.PriceType,
                                    Sku = v.Sku,
                                    SortOrder = v.SortOrder,
                                    Weight = v.Weight,
                                    Checked = 0,
                                    IsVisible = 1,
                                    IsQtyDecimal = v.IsQtyDecimal,
                                    Volume = v.Volume,
                                    VolumeSku = v.VolumeSKU,

                                }).ToList()
                            }
                        }
                    };

                    conn.DoRequest<object>(
                        "rest/all/V1/custom-options",
                        SendHelperREST.TypeREST.POST,
                        upsert,
                        useCredentialsAtRequestUri: true
                    );

                    return;
                }

                // --- przypadek: opcja "Forma" ISTNIEJE → tryb upsert-missing lub sync

                // Słownik wartości z definicji, indeksowany po SKU (Twój wzór)
                var defBySku = def.Values
                    .Where(v => !string.IsNullOrWhiteSpace(v.Sku))
                    .GroupBy(v => v.Sku, StringComparer.OrdinalIgnoreCase)
                    .Select(g => g.First())
                    .ToDictionary(v => v.Sku, StringComparer.OrdinalIgnoreCase);

                // Tu będziemy zbierać update'owane oraz nowo dodawane wartości
                var upsertValues = new List<CustomOptionValueUpsert>();

                // 3.1) Najpierw zaktualizuj istniejące wartości (głównie cena)
                var existingSkuSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                if (existingForma.Values != null)
                {
                    foreach (var ev in existingForma.Values)
                    {
                        // Values without a SKU cannot match def, so they fall through to the
                        // branch that keeps them unchanged, even when removeNotInDef is set.
                        var evSku = ev.Sku ?? string.Empty;

                        if (!string.IsNullOrWhiteSpace(evSku))
                        {
                            existingSkuSet.Add(evSku);
                        }

                        // Jeżeli jest "sync_mode" (usuń braki) i ten SKU nie jest w definicji → pomijamy = usunięcie
                        if (removeNotInDef && !string.IsNullOrWhiteSpace(evSku) && !defBySku.ContainsKey(evSku))
                        {
                            continue;
                        }

                        // Jeżeli mamy wariant o tym SKU w definicji → używamy definicji (update ceny)
                        if (!string.IsNullOrWhiteSpace(evSku) && defBySku.TryGetValue(evSku, out var target))
                        {
                            // The existing OptionTypeId makes this an update of that row; Checked
                            // and IsVisible keep the shop's values, and everything else comes from
                            // def.
                            upsertValues.Add(new CustomOptionValueUpsert
                            {
                                OptionTypeId = ev.OptionTypeId,          // TO JEST KLUCZ → to UPDATE, nie POST
                                Title = target.Title,
                                Price = Math.Round(target.Price, 4),
                                PriceType = target.PriceType,
                                Sku = target.Sku,
                                SortOrder = target.SortOrder,
                                Weight = target.Weight,
                                Checked = ev.Checked,
                                IsVisible = ev.IsVisible,
                                IsQtyDecimal = target.IsQtyDecimal,      // target = Twój wzór
                                Volume = target.Volume,                  // target = Twój wzór
                                VolumeSku = target.VolumeSKU           // target = Twój wzór
                            });
                        }
                        else
                        {
                            // Wariant na produkcie, ale nie ma go w definicji (i nie używamy sync_remove) → zostaw go 1:1
                            upsertValues.Add(new CustomOptionValueUpsert
                            {
                                OptionTypeId = ev.OptionTypeId,
                                Title = ev.Title,
                                Price = Math.Round(ev.Price, 4),
                                PriceType = ev.PriceType,
                                Sku = ev.Sku,
                                SortOrder = ev.SortOrder,
                                Weight = ev.Weight,
                                Checked = ev.Checked,
                                IsVisible = ev.IsVisible,
                                IsQtyDecimal = ev.IsQtyDecimal,
                                Volume = ev.Volume,
                                VolumeSku = ev.VolumeSKU
                            });
                        }
                    }
                }

                // 3.2) Następnie wszystko, co jest w definicji, a jeszcze nie istnieje na produkcie → CREATE nowych wartości
                foreach (var v in def.Values)
                {
                    // Example: def has uom-szt and uom-kg, and the product has uom-szt and uom-op.
                    // Then uom-szt is updated, uom-op is kept (or dropped in sync mode) and uom-kg
                    // is created. Def values without a SKU are skipped here, unlike in the create
                    // branch.
                    if (string.IsNullOrWhiteSpace(v.Sku))
                    {
                        continue;
                    }

                    if (!existingSkuSet.Contains(v.Sku))
                    {
                        upsertValues.Add(new CustomOptionValueUpsert
                        {
                            // OptionTypeId ZOSTAWIAMY PUSTE → Magento utworzy NOWE option_type_id
                            Title = v.Title,
                            Price = Math.Round(v.Price, 4),
                            PriceType = v.PriceType,
                            Sku = v.Sku,
                            SortOrder = v.SortOrder,
                            Weight = v.Weight,
                            Checked = 0,
                            IsVisible = 1,
                            IsQtyDecimal = v.IsQtyDecimal,
                            Volume = v.Volume,
                            VolumeSku = v.VolumeSKU
                        });
                    }
                }

                // 4) Wyślij upsert całej opcji "Forma" (bez POST na pojedyncze wartości)
                var upsertRequest = new CustomOptionsUpsertRequest
                {
                    Sku = sku,
                    Options = new List<CustomOptionUpsert>
                    {
                        new CustomOptionUpsert
                        {
                            // The existing OptionId makes this an update of the option. Max
                            // characters and image sizes are kept from the shop, while the other
                            // option settings come from def.
                            OptionId = existingForma.OptionId,  // KLUCZ → to UPDATE opcji "Forma"
                            Title = def.Title,                  // "Forma" (bez sufiksu cen)
                            Type = def.Type,                    // "radio"
                            SortOrder = def.SortOrder,          // np. 0
                            IsRequire = def.IsRequire,
                            MaxCharacters = existingForma.MaxCharacters,
                            ImageSizeX = existingForma.ImageSizeX,
                            ImageSizeY = existingForma.ImageSizeY,

                            Values = upsertValues               // tylko te wiersze, które idą do Magento
                        }
                    }
                };

                conn.DoRequest<object>(
                    "rest/all/V1/custom-options",
                    SendHelperREST.TypeREST.POST,
                    upsertRequest,
                    useCredentialsAtRequestUri: true
                );
            }
            catch (Exception ex)
            {
                // The SKU is included in the logged message so the failing product can be
                // identified.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "UOM2Options/EnsureUomOptionOnProduct_CustomOptions(" + sku + ") -> " + ex.Message,
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }
        }


        #endregion
    }



}
