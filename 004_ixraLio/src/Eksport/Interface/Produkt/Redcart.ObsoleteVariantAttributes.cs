/*
 * Sends product variant attributes to a Redcart shop over its HTTP API, using the older flow of
 * this partial Redcart class. DodajAtrybuty first walks the attribute rows and resolves each row's
 * shop product id. It hands each product once to ZerujAtrybuty, keeping the options it returns,
 * and turns the row's one or two name/value pairs into numeric ids. Each resolved row yields an
 * AttributeDefinition, flagged as existing when a returned option set matches it, plus a
 * ProduktOutPut record. The definitions are then written, in ascending price order, into
 * form-encoded strings split between add and update calls of the productsToOptions and
 * inventoryOptions modules. The inventoryOptions reply decides whether the collected product
 * records reach the output and what the method returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Script.Serialization;
using ixraLio.Eksport.Interface;
using ixraLio.objekty;
using ixraLio.ERP;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.RedCart.InventoryOptions;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Eksport Produkt wysyłka do Redcarta
    /// </summary>
    internal partial class Redcart : IProdukt
    {
        /// <summary>
        /// Callers get a build warning pointing to DodajAtrybutyNew, but the method still runs in
        /// full. It returns true unless reading the final inventoryOptions reply throws.
        /// </summary>
        [Obsolete("Metoda przestarzała, użyj DodajAtrybutyNew")]
        public bool DodajAtrybuty(List<item> _productsAttributes, List<ProductsToOptionsHelper> productsToOptionsHelper)
        {
            // Only the catch around reading the reply sets this to false.
            bool status = true;
            webserwis ws = new webserwis();

            // Output gets one definition per row that resolved at least one value id. produkty
            // gets one record per row with a positive product id. inventoryOptions holds what
            // ZerujAtrybuty returned, which the Exists checks below search.
            List<AttributeDefinition> Output = new List<AttributeDefinition>();
            List<ProduktOutPut> produkty = new List<ProduktOutPut>();
            List<Inventory_Options> inventoryOptions = new List<Inventory_Options>();

            #region Iteracja cech

            foreach (item _prod in _productsAttributes)
            {
                // Rows whose two attribute values are both blank after trimming are skipped
                // entirely, producing neither a definition nor a product record.
                if (_prod.CechaWartosc.Trim() != string.Empty || _prod.CechaWartosc2.Trim() != string.Empty)
                {
                    #region Weryfikacja przypisania ID sklepu w cechach
                    // A positive SklepId on the row wins; zero, negative or unparsable text falls
                    // back to GetMainProductId, which may give null.
                    int idInCechy = 0;
                    int.TryParse(_prod.SklepId, out idInCechy);
                    int? idProductAtr = (idInCechy > 0) ? idInCechy : GetMainProductId(_prod);
                    #endregion

                    // Null or non-positive ids skip the row, which is why the later (int) and
                    // (long) casts of idProductAtr can assume a value.
                    if (idProductAtr != null && idProductAtr > 0)
                    {
                        #region Usuwanie statusu przypisania inventory options
                        // Listy.usunDict is not cleared in this method, so a product id reaches
                        // ZerujAtrybuty at most once while it stays recorded there, even when many
                        // rows share it.
                        if (Listy.usunDict.Where(a => a == idProductAtr).Count() == 0)
                        {
                            Listy.usunDict.Add((int)idProductAtr);
                            // The list covers every input row with the same Symbol2 as the current
                            // one, including rows not yet visited. Qty is parsed with float.Parse
                            // under the current culture and widened to decimal.
                            List<CheckInventory> Ean_Symbols = _productsAttributes.Where(a => a.Symbol2 == _prod.Symbol2).Select(a => new CheckInventory
                            {
                                EAN = a.KodKreskowy,
                                Symbol = a.Symbol2,
                                Qty = (decimal)float.Parse(a.Ilosc)

                            }).ToList();
                            // The options gathered here are what later rows of the same product
                            // are compared against. The first row of each product triggers this
                            // call before its own Exists check runs.
                            List<Inventory_Options> rem = ZerujAtrybuty((int)idProductAtr, Ean_Symbols);
                            if (rem != null && rem.Count > 0)
                            {
                                inventoryOptions.AddRange(rem);
                            }
                        }
                        #endregion

                        // Zero means unresolved. Value ids are only looked up once their attribute
                        // id is positive, so a name that resolves to nothing leaves its value at
                        // zero too.
                        int _idAtrybutu = 0;
                        int _idAtrybutu2 = 0;
                        int _idWartosc = 0;
                        int _idWartosc2 = 0;

                        if (!String.IsNullOrEmpty(_prod.CechaNazwa))
                        {
                            _idAtrybutu = GetAtybutId(_prod.CechaNazwa);
                        }

                        if (!String.IsNullOrEmpty(_prod.CechaNazwa2))
                        {
                            _idAtrybutu2 = GetAtybutId(_prod.CechaNazwa2);
                        }

                        if (!String.IsNullOrEmpty(_prod.CechaWartosc) && _idAtrybutu > 0)
                        {
                            _idWartosc = GetWartoscId(_idAtrybutu, _prod.CechaWartosc);
                        }

                        if (!String.IsNullOrEmpty(_prod.CechaWartosc2) && _idAtrybutu2 > 0)
                        {
                            _idWartosc2 = GetWartoscId(_idAtrybutu2, _prod.CechaWartosc2);
                        }

                        #region Logika atrybutów

                        Redcart.AttributeDefinition _a = null;
                        // Three cases: both values resolved, only the first, or only the second. A
                        // missing pair is stored as zeros, which the request loop reads as absent.
                        // With no resolved value, _a stays null and no definition is added, but
                        // the product record below is still created.
                        if (_idWartosc > 0 && _idWartosc2 > 0)
                        {
                            // A definition counts as existing when some returned option set for
                            // the same product holds each of its pairs exactly once, compared as
                            // strings, e.g. key "12" with value "340"; extra pairs in that set do
                            // not prevent a match.
                            Inventory_Options doIndex = (Inventory_Options)inventoryOptions.Where(a => a.products_id == idProductAtr
                                  && a.options_array.Where(b => b.Value == _idWartosc.ToString() && b.Key == _idAtrybutu.ToString()).Count() == 1
                                  && a.options_array.Where(b => b.Value == _idWartosc2.ToString() && b.Key == _idAtrybutu2.ToString()).Count() == 1)
                                  .FirstOrDefault();
                            // Quantity truncates the parsed amount toward zero, so 2.5 becomes 2
                            // here while ProduktOutPut.Ilosc below keeps 2.5; both parse with the
                            // current culture.
                            _a = new AttributeDefinition
                            {
                                InventoryId = null,
                                AttributeId = Convert.ToInt32(_prod.KluczObcy),
                                NameId = _idAtrybutu,
                                Name2Id = _idAtrybutu2,
                                ValueId = _idWartosc,
                                Value2Id = _idWartosc2,
                                ProductId = (int)idProductAtr,
                                Quantity = (int)float.Parse(_prod.Ilosc),
                                Price = _prod.Brutto1,
                                Symbol2 = _prod.Symbol2
                            };

                            // EAN is only filled when the shop is set to match products by EAN.
                            if (this.Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                            {
                                _a.EAN = _prod.KodKreskowy;
                            }

                            if (doIndex != null)
                            {
                                _a.Exists = true;
                            }

                        }
                        else if (_idWartosc > 0)
                        {
                            // Same search as above with only the first pair, so an option set
                            // holding this pair plus others for the product still marks the
                            // definition as existing.
                            Inventory_Options doIndex = (Inventory_Options)inventoryOptions.Where(a => a.products_id == idProductAtr && a.options_array.Where(b => b.Value == _idWartosc.ToString() && b.Key == _idAtrybutu.ToString()).Count() == 1).FirstOrDefault();
                            _a = new AttributeDefinition
                            {
                                InventoryId = null,
                                AttributeId = Convert.ToInt32(_prod.KluczObcy),
                                NameId = _idAtrybutu,
                                Name2Id = 0,
                                ValueId = _idWartosc,
                                Value2Id = 0,
                                ProductId = (int)idProductAtr,
                                Quantity = (int)float.Parse(_prod.Ilosc),
                                Price = _prod.Brutto1,
                                Symbol2 = _prod.Symbol2
                            };

                            if (this.Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                            {
                                _a.EAN = _prod.KodKreskowy;
                            }

                            if (doIndex != null)
                            {
                                _a.Exists = true;
                            }
                        }
                        else if (_idWartosc2 > 0)
                        {
                            // Mirror of the previous case for a row whose only resolved value is
                            // the second attribute; NameId and ValueId stay zero, so only the
                            // second pair is sent later.
                            Inventory_Options doIndex = (Inventory_Options)inventoryOptions.Where(a => a.products_id == idProductAtr && a.options_array.Where(b => b.Value == _idWartosc2.ToString() && b.Key == _idAtrybutu2.ToString()).Count() == 1).FirstOrDefault();
                            _a = new AttributeDefinition
                            {
                                InventoryId = null,
                                AttributeId = Convert.ToInt32(_prod.KluczObcy),
                                NameId = 0,
                                Name2Id = _idAtrybutu2,
                                ValueId = 0,
                                Value2Id = _idWartosc2,
                                ProductId = (int)idProductAtr,
                                Quantity = (int)float.Parse(_prod.Ilosc),
                                Price = _prod.Brutto1,
                                Symbol2 = _prod.Symbol2
                            };

                            if (this.Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                            {
                                _a.EAN = _prod.KodKreskowy;
                            }

                            if (doIndex != null)
                            {
                                _a.Exists = true;
                            }
                        }

                        if (_a != null)
                        {
                            Output.Add(_a);
                        }
                        #endregion

                        #region Kalkulacja wariantów

                        // Built for every row with a product id, whether or not a definition was
                        // produced. These records only reach Wyjscie.Produkty if the final reply
                        // can be read.
                        var prod = new ProduktOutPut();
                        prod.Paczka = Wejscie.Opcje.PaczkaSK;
                        prod.Sklep = Wejscie.IdUstawienia;
                        prod.IdSklepu = (long)idProductAtr;

                        // Rows with a positive WirtualnyId report the parent symbol, other rows
                        // Symbol3.
                        if (_prod.WirtualnyId > 0)
                        {
                            prod.Symbol = _prod.SymbolRodzica;
                        }
                        else
                        {
                            prod.Symbol = _prod.Symbol3;
                        }

                        prod.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                        prod.DBName = Wejscie.DBName;

                        prod.Nazwa = _prod.Nazwa;
                        prod.Data = DateTime.Now;
                        prod.Status = true;
                        // Cena takes the net price, while the definition's Price, used for
                        // ordering and price differences, takes the gross price.
                        prod.Cena = _prod.Netto1;

                        prod.Wirtualny = _prod.WirtualnyId;
                        // The attribute id is the row's foreign key, the same value the definition
                        // for this row carries when one was added.
                        prod.IdAtrybutu = Convert.ToInt32(_prod.KluczObcy);
                        // Unlike Quantity in the definition, Ilosc keeps the fractional part of
                        // the same text.
                        prod.Ilosc = Convert.ToDecimal(_prod.Ilosc);
                        prod.Produkt = Convert.ToInt32(_prod.KluczObcy);

                        produkty.Add(prod);

                        #endregion
                    }
                }
            }

            #endregion

            #region Zapisywanie do Inventory Options

            #region Generowanie kwerend

            // post and post2 gather the inventoryOptions add and update parameters. sParam and
            // uParam gather the productsToOptions add and update entries for the first attribute,
            // and pasParam and pasuParam those for the second. Exists decides which string of each
            // pair a definition goes to.
            string post = string.Empty;
            string post2 = string.Empty;
            string sParam = string.Empty;
            string uParam = string.Empty;
            string pasParam = string.Empty;
            string pasuParam = string.Empty;

            // j numbers definitions across all strings, so within one request the indexes can have
            // gaps. With three definitions where only the middle one exists, the add call gets
            // parameters[0] and [2] and the update call parameters[1].
            int j = 0;
            // Sorting by gross price ascending fixes which definition of a Symbol2 group sees the
            // helper's Default flag first.
            foreach (AttributeDefinition Atrybut in Output.OrderBy(x => x.Price))
            {

                #region Inventory options
                if (Atrybut.NameId > 0 && Atrybut.ValueId > 0)
                {
                    if (Atrybut.Exists)
                    {
                        // Each pair becomes parameters[j][options_array][attributeId]=valueId;
                        // e.g. NameId 12, ValueId 340 and j 0 give
                        // &parameters[0][options_array][12]=340.
                        post2 += string.Format("&parameters[{2}][options_array][{0}]={1}", Atrybut.NameId, Atrybut.ValueId, j);
                    }
                    else
                    {
                        post += string.Format("&parameters[{2}][options_array][{0}]={1}", Atrybut.NameId, Atrybut.ValueId, j);
                    }
                }
                if (Atrybut.Name2Id > 0 && Atrybut.Value2Id > 0)
                {
                    if (Atrybut.Exists)
                    {
                        post2 += string.Format("&parameters[{2}][options_array][{0}]={1}", Atrybut.Name2Id, Atrybut.Value2Id, j);
                    }
                    else
                    {
                        post += string.Format("&parameters[{2}][options_array][{0}]={1}", Atrybut.Name2Id, Atrybut.Value2Id, j);
                    }
                }

                // The remaining fields go through a Hashtable, whose enumeration order is not
                // defined, so the key order within the string can vary between runs.
                Hashtable iop = new Hashtable();
                iop.Add("products_id", Atrybut.ProductId);
                iop.Add("quantity", Atrybut.Quantity);
                iop.Add("ean", Atrybut.EAN);

                foreach (DictionaryEntry HT in iop)
                {
                    if (Atrybut.Exists)
                    {
                        post2 += string.Format("&parameters[{2}][{0}]={1}", HT.Key, HT.Value, j);
                    }
                    else
                    {
                        post += string.Format("&parameters[{2}][{0}]={1}", HT.Key, HT.Value, j);
                    }
                }
                #endregion

                #region Inventory to Options

                // With WyslijOpcjeDoProduktowRedcart on, the first attribute carries a price
                // difference and a default flag. Otherwise both attributes are sent as plain "+"
                // "$" entries with no value or default.
                if (Wejscie.Opcje.WyslijOpcjeDoProduktowRedcart)
                {
                    if (Atrybut.NameId > 0 && Atrybut.ValueId > 0)
                    {
                        // po is used directly below, so a helper must exist for every Symbol2 that
                        // reaches this branch; its Price is the base the variant's gross price is
                        // compared with.
                        ProductsToOptionsHelper po = productsToOptionsHelper.Where(x => x.Symbol2 == Atrybut.Symbol2).FirstOrDefault();
                        // Example: a variant at 120.50 against a base of 100.00 gives 20.50, sent
                        // as direct "+" and value "20.50". A cheaper or equal variant gets "-"
                        // with the absolute difference, so a zero difference goes out as "-" with
                        // 0.
                        decimal priceDifference = Atrybut.Price - po.Price;
                        Hashtable pasize = new Hashtable()
                         {
                             { "products_id",Atrybut.ProductId },
                             { "poid", Atrybut.NameId },
                             { "povid",Atrybut.ValueId }
                         };
                        pasize.Add("direct", priceDifference > 0 ? "+" : "-");
                        pasize.Add("kind", "$");
                        // Replacing the comma keeps the decimal separator a dot even when the
                        // current culture would write 20,50.
                        pasize.Add("value", Math.Abs(priceDifference).ToString().Replace(',', '.'));
                        // po.Default is cleared right after it is read, so only the first
                        // definition of each Symbol2 in price order can send default_value 1;
                        // later ones send 0. The change stays on the helper objects the caller
                        // passed in.
                        pasize.Add("default_value", po.Default ? "1" : "0");
                        po.Default = false;
                        foreach (DictionaryEntry HT in pasize)
                        {
                            if (Atrybut.Exists)
                            {
                                uParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                            else
                            {
                                sParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                        }
                    }

                    // The second attribute gets no price difference or default flag, only a "+"
                    // "$" entry, kept in its own strings and therefore sent in its own requests.
                    if (Atrybut.Name2Id > 0 && Atrybut.Value2Id > 0)
                    {
                        Hashtable pasize2 = new Hashtable();
                        pasize2.Add("products_id", Atrybut.ProductId);
                        pasize2.Add("poid", Atrybut.Name2Id);
                        pasize2.Add("povid", Atrybut.Value2Id);
                        pasize2.Add("direct", "+");
                        pasize2.Add("kind", "$");

                        foreach (DictionaryEntry HT in pasize2)
                        {
                            if (Atrybut.Exists)
                            {
                                pasuParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                            else
                            {
                                pasParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                        }
                    }
                }
                else
                {
                    // Same plain entries as the second-attribute block, built for the first
                    // attribute when options are not sent with price data.
                    if (Atrybut.NameId > 0 && Atrybut.ValueId > 0)
                    {
                        Hashtable pasize = new Hashtable();
                        pasize.Add("products_id", Atrybut.ProductId);
                        pasize.Add("poid", Atrybut.NameId);
                        pasize.Add("povid", Atrybut.ValueId);
                        pasize.Add("direct", "+");
                        pasize.Add("kind", "$");
                        foreach (DictionaryEntry HT in pasize)
                        {
                            if (Atrybut.Exists)
                            {
                                uParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                            else
                            {
                                sParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                        }
                    }

                    if (Atrybut.Name2Id > 0 && Atrybut.Value2Id > 0)
                    {
                        Hashtable pasize2 = new Hashtable();
                        pasize2.Add("products_id", Atrybut.ProductId);
                        pasize2.Add("poid", Atrybut.Name2Id);
                        pasize2.Add("povid", Atrybut.Value2Id);
                        pasize2.Add("direct", "+");
                        pasize2.Add("kind", "$");
                        foreach (DictionaryEntry HT in pasize2)
                        {
                            if (Atrybut.Exists)
                            {
                                pasuParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                            else
                            {
                                pasParam += string.Format("&parameters[{2}][{0}]={1}", HttpUtility.UrlEncode(HT.Key.ToString()), HttpUtility.UrlEncode(HT.Value.ToString()), j);
                            }
                        }
                    }

                }
                #endregion
                // Advanced once per definition regardless of which strings received its
                // parameters.
                j++;
            }

            #endregion


            // Wejscie.Url goes out as the key parameter. The four productsToOptions calls are sent
            // before the inventoryOptions ones and their replies are not read; each is made only
            // when its string is non-blank.
            if (!string.IsNullOrWhiteSpace(sParam))
            {
                string message = $"key={Wejscie.Url}&viewType=json&module=productsToOptions&method=add{sParam}";
                ws.POST("https://api2.redcart.pl", message);
            }

            if (!string.IsNullOrWhiteSpace(uParam))
            {
                string message = $"key={Wejscie.Url}&viewType=json&module=productsToOptions&method=update{uParam}";
                ws.POST("https://api2.redcart.pl", message);
            }

            if (!string.IsNullOrWhiteSpace(pasParam))
            {
                string message = $"key={Wejscie.Url}&viewType=json&module=productsToOptions&method=add{pasParam}";
                ws.POST("https://api2.redcart.pl", message);
            }

            if (!string.IsNullOrWhiteSpace(pasuParam))
            {
                string message = $"key={Wejscie.Url}&viewType=json&module=productsToOptions&method=update{pasuParam}";
                ws.POST("https://api2.redcart.pl", message);
            }

            #region Dodawanie

            // Only the inventoryOptions replies are kept and read back.
            string getPost = string.Empty;
            string getPostU = string.Empty;
            if (!string.IsNullOrWhiteSpace(post))
            {
                string message = $"key={Wejscie.Url}&viewType=json&module=inventoryOptions&method=add{post}";
                getPost = ws.POST("https://api2.redcart.pl", message);
            }

            if (!string.IsNullOrWhiteSpace(post2))
            {
                string message2 = $"key={Wejscie.Url}&viewType=json&module=inventoryOptions&method=update{post2}";
                getPostU = ws.POST("https://api2.redcart.pl", message2);
            }

            // The add reply decides the result; the update reply is used only when no add call was
            // made or the add call returned blank text.
            if (string.IsNullOrWhiteSpace(getPost))
            {
                getPost = getPostU;
            }

            #endregion

            #endregion



            // Counts the operation whether or not any request was sent.
            ERP.web.licznikOperacji.Dodaj();
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.RegisterConverters(new[] { new DynamicJsonConverter() });
            // DynamicJsonConverter lets the reply be read as a dynamic object. This call sits
            // outside the try, so only errors from reading count and appending products are caught
            // below.
            dynamic obj = js.Deserialize(getPost, typeof(object));

            try
            {
                int retCount = 0;
                // A reply whose count cannot be read throws here and skips the append below.
                int.TryParse(obj.count.ToString(), out retCount);

                // Reached only after count was read, so a failed reply leaves Wyjscie.Produkty
                // unchanged.
                this.Wyjscie.Produkty.AddRange(produkty);
            }
            catch (Exception ex)
            {
                // The error is logged to evLog with the shop settings id rather than rethrown.
                status = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }

            // Requests already sent are not undone when status is false.
            return status;
        }
    }
}
