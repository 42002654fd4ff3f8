/*
 * Exports a product's variants to the shop's web API and removes a product's gallery images.
 * DodajAtrybutyNew resolves each variant row's parent product, with GetMainProductId as the
 * fallback, and compares the row with the shop's current inventory options through MatchesOptions.
 * It then sends separate add and update batches and queues output records in Wyjscie.Produkty.
 * WypelnijSlownikAtrybutow fills the shared option and value lists in Listy only while they are
 * empty, and Listy.usunDict also carries parent ids across calls. Failures are written to evLog
 * instead of being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web.Script.Serialization;
using bralaVik.Helpers.New;
using lormeVan;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.RedCart.InventoryOptions;
using ixraLio.Eksport.Shops.Definitions.RedCart.Products;
using ixraLio.objekty;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Redcart : IProdukt
    {
        /// <summary>
        /// Removes the gallery images of one shop product in two API calls: a gallery select
        /// filtered by products_id, then a single gallery delete listing each returned image id.
        /// Any exception is logged with the current product's SKU and swallowed, so the caller gets
        /// no signal. That includes a failed request, a response that is not JSON, or a missing
        /// field.
        /// </summary>
        void UsunZdjecia(long idSklepu)
        {
            try
            {
                webserwis loader = new webserwis();
                Hashtable dictionary = new Hashtable();
                dictionary.Add("products_id", idSklepu);
                string parameters = string.Empty;
                // The table holds a single filter, so the loop yields one fragment; id 512 gives
                // "&parameters[0][products_id]=512".
                foreach (DictionaryEntry d in dictionary)
                {
                    parameters += string.Format("&parameters[0][{0}]={1}", d.Key, d.Value);
                }

                // Wejscie.Url is sent as the key form field, the same value SetAuthorizationParams
                // receives in the other methods.
                var data = string.Format("key={0}&viewType=json&module=gallery&method=select{1}", Wejscie.Url, parameters);
                var json = loader.POST("https://api2.redcart.pl", data);

                // The operation counter is bumped once per request sent, whatever the response
                // holds.
                ixraLio.ERP.web.licznikOperacji.Dodaj();

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                serializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                dynamic response = serializer.Deserialize(json, typeof(object));

                int ile = 0;
                // If count is not an integer, TryParse leaves ile at 0, so the loop adds nothing
                // and the delete request carries no ids.
                int.TryParse(response.count.ToString(), out ile);
                parameters = string.Empty;
                // Each image id is indexed by its position, e.g. count 2 with ids 7 and 9 gives
                // "&parameters[id][0]=7&parameters[id][1]=9". If gallery has fewer entries than
                // count, the indexer throws and the catch logs it.
                for (int i = 0; ile > i; i++)
                {
                    parameters += string.Format("&parameters[id][{0}]={1}", i, response.gallery[i]["id"].ToString());
                }

                data = string.Format("key={0}&viewType=json&module=gallery&method=delete{1}", Wejscie.Url, parameters);
                json = loader.POST("https://api2.redcart.pl", data);

                ixraLio.ERP.web.licznikOperacji.Dodaj();

                serializer = new JavaScriptSerializer();
                serializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                // JavaScriptSerializer throws on text that is not JSON, so an unparsable delete
                // response also ends in the log entry below.
                response = serializer.Deserialize(json, typeof(object));

            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy usuwaniu zdjęcia. Opis:" + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }
        }

        /// <summary>
        /// Loads the shop's option names and option values into Listy.atrybutyDict and
        /// Listy.atrybutyWartosciDict, each only when its list is empty, so later calls reuse the
        /// first successful fetch. The two loads sit in separate try blocks, so a failure on names
        /// still lets values load. A failed or empty fetch leaves its list empty, and the next call
        /// fetches again.
        /// </summary>
        public void WypelnijSlownikAtrybutow()
        {
            RedCart Redcart = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Redcart.SetAuthorizationParams(Wejscie.Url);
            try
            {
                if (Listy.atrybutyDict.Count == 0)
                {

                    var atrybuty = Redcart.DoSelectAllRequest<ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions.Rootobject, Products_Options>("productsOptions", "products_options");

                    if (atrybuty != null && atrybuty.Count > 0)
                    {
                        Listy.atrybutyDict.AddRange(atrybuty);
                    }

                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy opcjach w WypelnijSlownikAtrybutow. Opis: " + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }

            try
            {
                if (Listy.atrybutyWartosciDict.Count == 0)
                {
                    var atrybutyWartosci = Redcart.DoSelectAllRequest<ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues.Rootobject, Products_Options_Values>("productsOptionsValues", "products_options_values");

                    if (atrybutyWartosci != null && atrybutyWartosci.Count > 0)
                    {
                        Listy.atrybutyWartosciDict.AddRange(atrybutyWartosci);
                    }
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy wartości opcji w WypelnijSlownikAtrybutow. Opis: " + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }
        }

        /// <summary>
        /// Finds the parent product in the shop by its model and returns its products_id, or 0 when
        /// nothing matches. For AplikacjaID 4 the filter is products_model = NumerDostawcy together
        /// with deliverer_code = Symbol2; otherwise it is products_model = Symbol2 alone. When
        /// several products match, the first one returned wins.
        /// </summary>
        private int GetMainProductId(ixraLio.ERP.item _prod)
        {
            RedCart Redcart = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Redcart.SetAuthorizationParams(Wejscie.Url);

            int pid = 0;
            var model = "";

            if (Wejscie.AplikacjaID == 4)
            {
                model = string.Format("{0}_{1}", _prod.Symbol2, _prod.NumerDostawcy);
            }
            else
            {
                model = string.Format("{0}", _prod.Symbol2);
            }

            var parameters = new List<Dictionary<string, string>>();
            var parametersWhere = new Dictionary<string, string>();
            if (Wejscie.AplikacjaID == 4)
            {
                parametersWhere.Add("products_model", _prod.NumerDostawcy);
                parametersWhere.Add("deliverer_code", _prod.Symbol2);
            }
            else
            {
                parametersWhere.Add("products_model", _prod.Symbol2);
            }

            parameters.Add(parametersWhere);
            var productsFinded = Redcart.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.Products.Response, Product>("products", "products", null, parameters);

            if (productsFinded != null && productsFinded.Count > 0)
            {
                pid = productsFinded.FirstOrDefault().products_id;
            }

            // Side effect: an item still marked "0" gets the found id as SklepId, which
            // DodajAtrybutyNew later reads for IdSklepu.
            if (_prod.SklepId == "0" && pid > 0)
            {
                _prod.SklepId = pid.ToString();
            }

            return pid;
        }

        /// <summary>
        /// Builds one AttributeDefinition and one output record per variant row whose parent
        /// resolves, then sends the rows to the inventoryOptions and productsToOptions modules.
        /// Rows with neither CechaWartosc nor CechaWartosc2 are skipped. Returns false only when an
        /// exception escapes; then nothing is added to Wyjscie.Produkty, but batches sent before
        /// the failure stay applied.
        /// </summary>
        public bool DodajAtrybutyNew(List<ixraLio.ERP.item> _productsAttributes, List<ProductsToOptionsHelper> productsToOptionsHelper)
        {
            bool result = true;
            RedCart Redcart = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Redcart.SetAuthorizationParams(Wejscie.Url);

            try
            {
                List<AttributeDefinition> definitions = new List<AttributeDefinition>();
                List<ProduktOutPut> newProdukty = new List<ProduktOutPut>();
                List<Inventory_Options> optionsNaSklepie = new List<Inventory_Options>();
                // Shop-side parent ids whose inventory options are already in optionsNaSklepie.
                HashSet<long> pobraneOpcje = new HashSet<long>();
                // Przygotowanie atrybutów
                foreach (var _prod in _productsAttributes)
                {
                    // _prod.CechaWartosc - pierwszy wariant
                    // _prod.CechaWartosc2 - drugi wariant, może być nullem
                    if (!string.IsNullOrWhiteSpace(_prod.CechaWartosc) || !string.IsNullOrWhiteSpace(_prod.CechaWartosc2))
                    {
                        // idGlowny is the shop parent id taken from SklepId, and IdGlowny comes
                        // from AtrybutId; a value that does not parse leaves 0 and falls back to
                        // the shop lookup. Example: SklepId "0" and AtrybutId "0" take both ids
                        // from GetMainProductId, and the first call also rewrites SklepId.
                        long idGlowny = 0;
                        int IdGlowny ;
                        long.TryParse(_prod.SklepId.ToString(), out idGlowny);
                        int.TryParse(_prod.AtrybutId.ToString(), out IdGlowny);
                        int? idGlownyEmo = IdGlowny > 0 ? IdGlowny : GetMainProductId(_prod);

                        if (idGlowny == 0)
                        {
                            idGlowny = (long)GetMainProductId(_prod);
                        }

                        
                        // Rows whose idGlownyEmo stays 0 produce no definition and no output
                        // record.
                        if (idGlownyEmo > 0 && idGlownyEmo != null)
                        {
                            // Listy.usunDict keeps each parent id once across calls.
                            if (!Listy.usunDict.Contains((int)idGlownyEmo))
                            {
                                // Usuwanie atrybutów wszystkich przekazanych wariantów
                                Listy.usunDict.Add((int)idGlownyEmo);
                                // Ilosc is parsed with a dot or a comma as the decimal separator.
                                var atrybuty = _productsAttributes.Where(a => a.Symbol3 == _prod.Symbol3).Select(a => new CheckInventory() {EAN = a.KodKreskowy, Symbol = a.Symbol3, Qty =  bralaVik.Helpers.DecimalHelper.ParseString(a.Ilosc) }).ToList();
                            }

                            // The shop's inventory options are loaded once per parent within
                            // this call.
                            if (pobraneOpcje.Add(idGlowny))
                            {
                                // A null result adds nothing, and pobraneOpcje still blocks a
                                // second fetch for this parent.
                                var pobrane = PobierzAtrybuty(idGlowny, _prod.Symbol2);
                                if (pobrane != null)
                                {
                                    optionsNaSklepie.AddRange(pobrane);
                                }
                            }

                            
                            // A missing option name yields id 0 and skips its value lookup. That
                            // pair is then left out of options_array and ignored by
                            // MatchesOptions.
                            var nameId = !string.IsNullOrEmpty(_prod.CechaNazwa) ? GetAtybutId(_prod.CechaNazwa) : 0;
                            var name2Id = !string.IsNullOrEmpty(_prod.CechaNazwa2) ? GetAtybutId(_prod.CechaNazwa2) : 0;
                            var valueId = nameId > 0 ? GetWartoscId((int)nameId, _prod.CechaWartosc) : 0;
                            var value2Id = name2Id > 0 ? GetWartoscId((int)name2Id, _prod.CechaWartosc2) : 0;
                            // Convert.ToInt32 on non-numeric KluczObcy throws and fails the whole
                            // call. Quantity truncates toward zero, e.g. "2,7" becomes 2. Symbol2
                            // holds Symbol3 because it is the key for the price lookup below. EAN
                            // is sent only when forced EAN search is on.
                            var def = new AttributeDefinition()
                            {
                                NameId = (int)nameId,
                                Name2Id = (int) name2Id,
                                ValueId = (int) valueId,
                                Value2Id = (int)value2Id,
                                ProductId = (int)idGlowny,
                                AttributeId = Convert.ToInt32(_prod.KluczObcy),                                
                                Quantity = (int) bralaVik.Helpers.DecimalHelper.ParseString(_prod.Ilosc),
                                Price = _prod.Brutto1,
                                Symbol2 = _prod.Symbol3,
                                EAN = Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN ? _prod.KodKreskowy : ""
                            };

                            // A variant counts as existing when the shop already has an inventory
                            // entry for the same parent whose option map holds exactly the chosen
                            // name/value pairs; it then goes to "update" instead of "add". The
                            // shop's entries are fetched once per parent in each call.
                            def.Exists = optionsNaSklepie.Any(a => a.products_id == idGlowny && (MatchesOptions(a.options_array, (int)nameId, (int)valueId, (int)name2Id, (int)value2Id)));
                            definitions.Add(def);                           

                            // Dodanie wariantu jako nowego produktu dodatkowego

                            ProduktOutPut nowyProdukt = new ProduktOutPut()
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia, 
                                IdSklepu = Convert.ToInt64(_prod.SklepId), 
                                Symbol = _prod.WirtualnyId > 0 ? _prod.SymbolRodzica : _prod.Symbol3, 
                                Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor, 
                                DBName = Wejscie.DBName,
                                Nazwa = _prod.Nazwa,
                                Data = DateTime.Now, 
                                Status = true, 
                                Cena = _prod.Netto1,
                                Wirtualny = _prod.WirtualnyId, 
                                IdAtrybutu = def.AttributeId, 
                                Ilosc = bralaVik.Helpers.DecimalHelper.ParseString(_prod.Ilosc),
                                Produkt = Convert.ToInt32(_prod.KluczObcy)
                            };

                            // Symbol is the parent's symbol for virtual items (WirtualnyId > 0),
                            // else the variant's own. IdSklepu reflects any SklepId set by
                            // GetMainProductId above.
                            newProdukty.Add(nowyProdukt);
                        }
                    }
                    
                }

                // Przygotowanie danych do eksportu atrybutów
                var _inventories = new List<Dictionary<string, string>>();
                var _existsInventories = new List<Dictionary<string, string>>();
                var _productsToOptions = new List<Dictionary<string, string>>();
                var _existsProductsToOptions = new List<Dictionary<string, string>>();

                foreach (var def in definitions)
                {
                    // Every definition yields one inventory row; each option pair with both ids
                    // positive adds a key, e.g. NameId 3 and ValueId 15 add "options_array][3]" =
                    // "15".
                    Dictionary<string, string> inventory = new Dictionary<string, string>()
                    {
                        {"products_id", def.ProductId.ToString()},
                        {"quantity", def.Quantity.ToString()},
                        {"ean", def.EAN}
                    };

                    if (def.NameId > 0 && def.ValueId > 0)
                    {
                        inventory.Add("options_array][" + def.NameId + "]", def.ValueId.ToString());
                    }

                    if (def.Name2Id > 0 && def.Value2Id > 0)
                    {
                        inventory.Add("options_array][" + def.Name2Id + "]", def.Value2Id.ToString());
                    }
                    

                    // Exists sends both the inventory row and its productsToOptions row to update
                    // instead of add, so a variant never lands in both batches.
                    if (def.Exists)
                    {
                        _existsInventories.Add(inventory);
                    }
                    else
                    {
                        _inventories.Add(inventory);
                    }

                    // Only the first option pair gets a price link; the second pair appears only
                    // in the inventory row.
                    if (def.NameId > 0 && def.ValueId > 0)
                    {
                        // The surcharge is def.Price (Brutto1) minus the Price of the first helper
                        // with the same symbol. For example, 129.00 against 119.50 gives "+" and
                        // "9.50", while 110.00 against 119.50 gives "-" and "9.50". With no
                        // matching helper the difference is 0, giving "+" and "0.00".
                        // InvariantCulture keeps the dot separator.
                        var differenceDecimal = productsToOptionsHelper.Where(x => x.Symbol2 == def.Symbol2).Select(x => def.Price - x.Price).FirstOrDefault();

                        Dictionary<string, string> productsToOptions = new Dictionary<string, string>()
                        {
                            {"products_id", def.ProductId.ToString()},
                            {"poid", def.NameId.ToString()},
                            {"povid", def.ValueId.ToString()},
                            {"direct", differenceDecimal >= 0 ? "+" : "-" },
                            {"kind", "$" },
                            {"value", Math.Abs(differenceDecimal).ToString("0.00", CultureInfo.InvariantCulture)},
                            {"default_value", "0"}
                        };


                        if (def.Exists)
                        {
                            _existsProductsToOptions.Add(productsToOptions);
                        }
                        else
                        {
                            _productsToOptions.Add(productsToOptions);
                        }
                    }
                }

                

                // Eksport atrybutów
                if (_inventories.Any())
                {
                    Redcart.DoRequest<object>("inventoryOptions", "add", null, _inventories);
                }

                if (_existsInventories.Any())
                {
                    Redcart.DoRequest<object>("inventoryOptions", "update", null, _existsInventories);
                }

                if (_productsToOptions.Any())
                {
                    Redcart.DoRequest<object>("productsToOptions", "add", null, _productsToOptions);
                }

                if (_existsProductsToOptions.Any())
                {
                    Redcart.DoRequest<object>("productsToOptions", "update", null, _existsProductsToOptions);
                }

                // Output records are published only after every batch request returns without an
                // exception.
                Wyjscie.Produkty.AddRange(newProdukty);
            }
            catch (Exception ex)
            {
                // This entry carries neither SKU nor stack trace, so only the message identifies
                // the failure.
                if (evLog != null)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                    {
                        ErrMsg = string.Format("Błąd w metodzie DodajAtrybutyNew. Opis: {0}", ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error,
                    });
                }

                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns true when opt maps each positive name id, as a string key, to the given value id
        /// as a string. Name ids of 0 are not checked, and extra keys in opt are ignored. For
        /// example, {"3":"15","5":"22"} with name1 3, value1 15 and name2 0 gives true, while
        /// value1 16 gives false. With both name ids 0, any entry matches.
        /// </summary>
        private bool MatchesOptions(Dictionary<string, string> opt, int name1, int value1, int name2, int value2)
        {
            if (name1 > 0)
            {
                string value;
                if (!opt.TryGetValue(name1.ToString(), out value) || value != value1.ToString())
                    return false;
            }

            if (name2 > 0)
            {
                string value;
                if (!opt.TryGetValue(name2.ToString(), out value) || value != value2.ToString())
                    return false;
            }

            return true;
        }
    }
}
