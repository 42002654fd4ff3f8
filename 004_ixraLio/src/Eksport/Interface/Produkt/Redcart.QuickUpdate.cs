/*
 * Pushes a quick update of prices, promotions, stock, visibility and delivery time for an ERP
 * product package to a RedCart shop through its API, then passes variant items to the attribute
 * routine. Szybka splits the items into base products and variants, both in chunks of 200. For
 * each base product it resolves the shop id, builds one field dictionary per shop product and
 * sends each chunk as one products/update request. Successful rows go into Wyjscie.Produkty and
 * failures go into evLog. SendQuery posts a raw form query; when the reply reports zero updates,
 * it removes the matching base rows from Wyjscie.Produkty, so it must run after those rows were
 * added. Flags in Wejscie.Opcje decide which fields are sent.
 */
using Defs = ixraLio.Eksport.Shops.Definitions.RedCart;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.objekty;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using ixraLio.ERP;
using System.Security.Cryptography;
using DocumentFormat.OpenXml.Presentation;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Redcart : IProdukt
    {
        /// <summary>
        /// Returns true when every step finished, or false when splitting the variants fails, an
        /// attribute chunk fails, or any exception is thrown. A failed products/update request only
        /// logs errors and does not change the result. Every item in xProdukt is expected to be an
        /// ERP.item, because the Cast would throw on anything else.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {

            // The API client is built from the shop connection string and settings id, and it has
            // to be authorised with Wejscie.Url before DoRequest is used further down.
            RedCart redApi = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redApi.SetAuthorizationParams(Wejscie.Url);

            // Base products, meaning items that are not attributes, are sent in chunks of 200 so
            // that one request never carries more than 200 records.
            var produkty = xProdukt.Produkty.Cast<ERP.item>().ToList().Where(pro => !pro.CzyJestAtrybut).Select(pro => pro).ToList().ChunkBy(200);
            // Variants are sorted by SymbolRodzica before chunking, so items that share a parent
            // sit next to each other and can only be split where two chunks meet.
            var atrybuty = xProdukt.Produkty.Cast<ERP.item>().ToList().Where(pro => pro.CzyJestAtrybut).Select(pro => pro).ToList().OrderBy(a => a.SymbolRodzica).ToList().ChunkBy(200);

            // The loop compares each chunk with the next one, so it stops one before the last.
            // Chunks added during the loop are not revisited, because the count is taken here,
            // before any are added.
            int itemCount = atrybuty.Count() - 1;

            try
            {
                // Rejoins a symbol group that chunking split in two. If chunk i ends and chunk i+1
                // starts with the same Symbol2, all items with that symbol are taken out of both
                // chunks and moved, as one group, to the end of the list.
                for (int i = 0; i < itemCount; i++)
                {
                    var lastSymbol = atrybuty[i].LastOrDefault().Symbol2;
                    var firstSymbol = atrybuty[i + 1].FirstOrDefault().Symbol2;
                    if (lastSymbol == firstSymbol)
                    {
                        var lista1 = atrybuty[i].Where(a => a.Symbol2 == lastSymbol).ToList();
                        var lista2 = atrybuty[i + 1].Where(a => a.Symbol2 == firstSymbol).ToList();
                        foreach (var item in lista1)
                        {
                            atrybuty[i].Remove(item);
                        }
                        foreach (var item in lista2)
                        {
                            atrybuty[i + 1].Remove(item);
                        }

                        // Example: with chunks of 200, 200 and 50, where chunk 0 ends with 3 items
                        // of one symbol and chunk 1 starts with 2 of it, 3 + 2 + 50 = 55 is at
                        // most 200, so the group joins the last chunk. If the sum were over 200,
                        // the group would get a new chunk of its own.
                        if ((lista1.Count + lista2.Count + atrybuty.LastOrDefault().Count) > 200)
                        {
                            var listF = new List<ERP.item>();
                            listF.AddRange(lista1);
                            listF.AddRange(lista2);
                            atrybuty.Add(listF);
                        }
                        else
                        {
                            atrybuty.LastOrDefault().AddRange(lista1);
                            atrybuty.LastOrDefault().AddRange(lista2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here stops the whole update before anything is sent to the shop.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd przy dzieleniu produktów/wariantów na paczki: {ex.Message}. Opis: {ex.StackTrace}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = EventType.Error
                });
                return false;
            }


            // Prices are formatted with "N" in en-US with 2 decimals and no grouping, so 1234.5
            // becomes "1234.50" with a dot separator, whatever the machine culture is.
            NumberFormatInfo priceFormat = new CultureInfo("en-US", false).NumberFormat;
            priceFormat.NumberDecimalDigits = 2;
            priceFormat.NumberGroupSeparator = "";
            // Quantities use the same culture with 0 decimals and no grouping, so a stock of 1500
            // is sent as "1500" and not as "1,500".
            NumberFormatInfo intFormat = new CultureInfo("en-US", false).NumberFormat;
            intFormat.NumberDecimalDigits = 0;
            intFormat.NumberGroupSeparator = "";


            string response = string.Empty;
            bool abc = true;
            try
            {
                // Collects every base item of every chunk, with its gross price, for the variant
                // step that runs after all chunks.
                List<ProductsToOptionsHelper> produktyDlaAtrybutow = new List<ProductsToOptionsHelper>();
                // obj and output are kept in step: each field dictionary added to obj has one
                // ProduktOutPut added to output. Both are emptied after each chunk's request.
                List<Dictionary<string, string>> obj = new List<Dictionary<string, string>>();
                objekty.webserwis web = new objekty.webserwis();
                List<ProduktOutPut> output = new List<ProduktOutPut>();
                foreach (var paczka in produkty)
                {
                    StringBuilder timeTypeData = new StringBuilder();
                    StringBuilder timeValueData = new StringBuilder();
                    int ilePaczka = 0;
                    int wlasciwyProdukt = 0;
                    foreach (var pro in paczka) //BIEGNIE PO JEDNEJ PACZCE
                    {
                        // Unless the option to search by EAN is set, the barcode is cleared here,
                        // so the lookup below gets an empty barcode and the item's value is lost
                        // for the rest of the run.
                        if (!Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                            pro.KodKreskowy = string.Empty;


                        // Only items whose two feature values are both blank are updated in this
                        // loop. All items still reach produktyDlaAtrybutow further down.
                        if (pro.CechaWartosc.Trim() == string.Empty && pro.CechaWartosc2.Trim() == string.Empty)
                        {
                            wlasciwyProdukt++;
                            // Filled only when several shop products share the SKU; a count above
                            // one below means each of them is updated.
                            List<int> redCartIds = new List<int>();
                            #region ID SKLEPU

                            // A shop id of "0" means the item is not yet linked to a shop product,
                            // so it is looked up by its symbol.
                            if (pro.SklepId == "0")
                            {

                                if (Wejscie.Opcje.updateSameSKUProducts)
                                {
                                    // With updateSameSKUProducts set, all shop products with this
                                    // symbol are fetched first. One match gives its id, no match
                                    // falls back to the lookup by symbol, supplier number and
                                    // barcode, and several matches are all kept.
                                    var getSameProducts = GetProdukt(pro.Symbol2, string.Empty);
                                    if(getSameProducts.Count() == 1)
                                    {
                                        pro.SklepId = getSameProducts.FirstOrDefault().products_id.ToString();
                                    }
                                    else if (getSameProducts.Count() == 0)
                                    {
                                        pro.SklepId = GetProdukt(pro.Symbol2, pro.NumerDostawcy, pro.KodKreskowy).ToString();
                                    }
                                    else
                                    {
                                        redCartIds.AddRange(getSameProducts.Select(x=>x.products_id));
                                        // The first match is also stored on the item, so the check
                                        // below treats the item as found.
                                        pro.SklepId = getSameProducts.FirstOrDefault().products_id.ToString();
                                    }
                                }
                                else
                                {
                                    pro.SklepId = GetProdukt(pro.Symbol2, pro.NumerDostawcy, pro.KodKreskowy).ToString();
                                }
                                #endregion
                            }
                            // If the lookup still returns "0", the product is logged as missing in
                            // the shop and nothing is sent for it.
                            if (pro.SklepId != "0")
                            {
                                // One dictionary per shop id, all with the same ERP values, so
                                // every shop product sharing the SKU gets the same update.
                                if (redCartIds.Count() > 1)
                                {
                                    foreach (var id in redCartIds)
                                    {
                                        var dane = new Dictionary<string, string>();
                                       
                                        dane.Add("products_id", id.ToString());
                                        if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.SRPSzybka)
                                        {
                                            // A suggested price is sent only when it is positive
                                            // and above the regular gross price. Otherwise an
                                            // empty value is sent in that field.
                                            if (pro.CenaSRPBrutto > 0 && pro.CenaSRPBrutto > pro.Brutto1)
                                                dane.Add("suggest_price", pro.CenaSRPBrutto.ToString("N", priceFormat));
                                            else
                                                dane.Add("suggest_price", "");
                                        }

                                        if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                        {
                                            // The VAT rate becomes a multiplier: "23" gives 23 /
                                            // 100 + 1 = 1.23, sent as "1.23".
                                            var taxKey = DecimalHelper.ParseString(pro.VAT) / 100 + 1;
                                            dane.Add("tax_value", taxKey.ToString("N", priceFormat)); //tutaj jest dodawanie podatku
                                            // The shop tax id is found by matching that multiplier
                                            // with the Name values in vatDict. When nothing
                                            // matches, tax_id is left out and only tax_value goes.
                                            var taxValue = Listy.vatDict.Where(a => a.Name == taxKey).FirstOrDefault();
                                            if (taxValue != null)
                                            {
                                                dane.Add("tax_id", taxValue.Id.ToString());
                                            }
                                            dane.Add("products_price_brutto", pro.Brutto1.ToString("N", priceFormat));
                                            dane.Add("products_price", pro.Netto1.ToString("N", priceFormat));
                                            if (!Wejscie.Opcje.bezPromocji)
                                            {

                                                // A promotion is sent only when its flag is "on" or
                                                // "tak" in any letter case and the promo net price
                                                // is positive and below the regular net price. In
                                                // every other case the four promotion fields are
                                                // sent as empty strings.
                                                if (pro.Promocja.ToLower() == "on" || pro.Promocja.ToLower() == "tak")
                                                {
                                                    if (pro.CenaPromo > 0 && pro.CenaPromo < pro.Netto1)
                                                    {
                                                        // DataPromocji must be exactly "yyyy-MM-dd HH:mm";
                                                        // any other text makes ParseExact throw, and the
                                                        // outer catch then ends the whole update with false.
                                                        // It is sent with seconds added, in "yyyy-MM-dd
                                                        // HH:mm:ss".
                                                        DateTime dt1 = DateTime.ParseExact(pro.DataPromocji, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                                                        string formattedDate = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                                        dane.Add("promotions_price_brutto", pro.CenaPromoB.ToString("N", priceFormat));
                                                        dane.Add("promotions_price", pro.CenaPromo.ToString("N", priceFormat));
                                                        // The start date uses a fixed date format, like the
                                                        // end date.
                                                        dane.Add("promotions_date_from", DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                                                        dane.Add("promotions_date_to", formattedDate);
                                                    }
                                                    else
                                                    {
                                                        dane.Add("promotions_price_brutto", "");
                                                        dane.Add("promotions_price", "");
                                                        dane.Add("promotions_date_from", "");
                                                        dane.Add("promotions_date_to", "");
                                                    }
                                                }
                                                else
                                                {
                                                    dane.Add("promotions_price_brutto", "");
                                                    dane.Add("promotions_price", "");
                                                    dane.Add("promotions_date_from", "");
                                                    dane.Add("promotions_date_to", "");
                                                }
                                            }
                                        }

                                        // Stock is left out when the item's stock goes to
                                        // warehouses. A product that has attributes is sent with
                                        // 0, and any other product with its parsed quantity and no
                                        // decimals.
                                        if (Wejscie.Opcje.CzyAktualizowac.StanSzybka && !pro.WysylajStanNaMagazyny)
                                        {
                                            if (pro.CzyProduktMaAtrybuty)
                                                dane.Add("quantity", "0");
                                            else
                                                dane.Add("quantity", (DecimalHelper.ParseString(pro.Ilosc)).ToString("N", intFormat));
                                        }

                                        if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                        {
                                            // Only the exact lowercase value "on" makes the
                                            // product visible; any other value, including "On",
                                            // sends "0".
                                            dane.Add("products_status", pro.Widok == "on" ? "1" : "0"); // jeśli widok to on to jest brany pod uwagę
                                        }
                                        if (Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                        {
                                            // A delivery time of "0" is sent as empty, while the
                                            // type field is passed on unchanged.
                                            dane.Add("products_time", pro.CzasDostepnosciWartosc == "0" ? string.Empty : pro.CzasDostepnosciWartosc);
                                            dane.Add("products_time_type", pro.CzasDostepnosciTyp); //pusty - natychmiast, 1 - w dniach, 2 - w miesiącach, 3 - w tygodniach                            
                                        }
                                        // The edit timestamp is taken separately for each
                                        // dictionary, in local time.
                                        dane.Add("date_edit", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                                        obj.Add(dane);
                                        // This row is the success record for the shop product. It
                                        // reaches Wyjscie.Produkty only if the chunk request
                                        // succeeds.
                                        ProduktOutPut po = new ProduktOutPut();
                                        po.Paczka = Wejscie.Opcje.PaczkaSK;
                                        po.Sklep = Wejscie.IdUstawienia;
                                        po.IdSklepu = (LongHelper.ParseString(id.ToString()));
                                        po.Symbol = pro.Symbol2;
                                        po.Dystrybutor = pro.Dystrybutor;
                                        po.DBName = Wejscie.DBName;
                                        po.Nazwa = pro.Nazwa;
                                        po.Data = DateTime.Now;
                                        po.Status = true;
                                        po.Cena = pro.Netto1;
                                        po.Wirtualny = pro.WirtualnyId;
                                        // IdAtrybutu 0 marks the row as a base product; SendQuery
                                        // relies on this to find rows to remove.
                                        po.IdAtrybutu = 0;
                                        // Parsed with the same DecimalHelper call used for
                                        // quantity.
                                        po.Ilosc = DecimalHelper.ParseString(pro.Ilosc);
                                        // KluczObcy must be an integer string; otherwise Convert
                                        // throws and the outer catch ends the update.
                                        po.Produkt = Convert.ToInt32(pro.KluczObcy);
                                        output.Add(po);
                                    }
                                }
                                    else
                                    {
                                    // Single shop product: the same fields as above, keyed by the
                                    // id stored on the item.
                                    var dane = new Dictionary<string, string>();
                                    dane.Add("products_id", pro.SklepId);
                                    if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.SRPSzybka)
                                    {
                                        if (pro.CenaSRPBrutto > 0 && pro.CenaSRPBrutto > pro.Brutto1)
                                            dane.Add("suggest_price", pro.CenaSRPBrutto.ToString("N", priceFormat));
                                        else
                                            dane.Add("suggest_price", "");
                                    }

                                    if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                    {
                                        var taxKey = DecimalHelper.ParseString(pro.VAT) / 100 + 1;
                                        dane.Add("tax_value", taxKey.ToString("N", priceFormat)); //tutaj jest dodawanie podatku
                                        var taxValue = Listy.vatDict.Where(a => a.Name == taxKey).FirstOrDefault();
                                        if (taxValue != null)
                                        {
                                            dane.Add("tax_id", taxValue.Id.ToString());
                                        }
                                        dane.Add("products_price_brutto", pro.Brutto1.ToString("N", priceFormat));
                                        dane.Add("products_price", pro.Netto1.ToString("N", priceFormat));
                                        if (!Wejscie.Opcje.bezPromocji)
                                        {

                                            if (pro.Promocja.ToLower() == "on" || pro.Promocja.ToLower() == "tak")
                                            {
                                                if (pro.CenaPromo > 0 && pro.CenaPromo < pro.Netto1)
                                                {
                                                    DateTime dt1 = DateTime.ParseExact(pro.DataPromocji, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                                                    string formattedDate = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                                    dane.Add("promotions_price_brutto", pro.CenaPromoB.ToString("N", priceFormat));
                                                    dane.Add("promotions_price", pro.CenaPromo.ToString("N", priceFormat));
                                                    dane.Add("promotions_date_from", DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                                                    dane.Add("promotions_date_to", formattedDate);
                                                }
                                                else
                                                {
                                                    dane.Add("promotions_price_brutto", "");
                                                    dane.Add("promotions_price", "");
                                                    dane.Add("promotions_date_from", "");
                                                    dane.Add("promotions_date_to", "");
                                                }
                                            }
                                            else
                                            {
                                                dane.Add("promotions_price_brutto", "");
                                                dane.Add("promotions_price", "");
                                                dane.Add("promotions_date_from", "");
                                                dane.Add("promotions_date_to", "");
                                            }
                                        }
                                    }

                                    if (Wejscie.Opcje.CzyAktualizowac.StanSzybka && !pro.WysylajStanNaMagazyny)
                                    {
                                        if (pro.CzyProduktMaAtrybuty)
                                            dane.Add("quantity", "0");
                                        else
                                            dane.Add("quantity", (DecimalHelper.ParseString(pro.Ilosc)).ToString("N", intFormat));
                                    }

                                    if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                    {
                                        dane.Add("products_status", pro.Widok == "on" ? "1" : "0"); // jeśli widok to on to jest brany pod uwagę
                                    }
                                    if (Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                    {
                                        dane.Add("products_time", pro.CzasDostepnosciWartosc == "0" ? string.Empty : pro.CzasDostepnosciWartosc);
                                        dane.Add("products_time_type", pro.CzasDostepnosciTyp); //pusty - natychmiast, 1 - w dniach, 2 - w miesiącach, 3 - w tygodniach                            
                                    }
                                    dane.Add("date_edit", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                                    obj.Add(dane);
                                    ProduktOutPut po = new ProduktOutPut();
                                    po.Paczka = Wejscie.Opcje.PaczkaSK;
                                    po.Sklep = Wejscie.IdUstawienia;
                                    // The stored shop id string is parsed into the long IdSklepu
                                    // used to match rows later.
                                    po.IdSklepu = (LongHelper.ParseString(pro.SklepId));
                                    po.Symbol = pro.Symbol2;
                                    po.Dystrybutor = pro.Dystrybutor;
                                    po.DBName = Wejscie.DBName;
                                    po.Nazwa = pro.Nazwa;
                                    po.Data = DateTime.Now;
                                    po.Status = true;
                                    po.Cena = pro.Netto1;
                                    po.Wirtualny = pro.WirtualnyId;
                                    po.IdAtrybutu = 0;
                                    po.Ilosc = DecimalHelper.ParseString(pro.Ilosc);
                                    po.Produkt = Convert.ToInt32(pro.KluczObcy);
                                    output.Add(po);
                                }
                            }
                            else
                            {
                                // ErpId is 0 when Symbol is not an integer, since the TryParse
                                // result is ignored.
                                Int32.TryParse(pro.Symbol, out int idProdERP);
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = $"Produkt o symbolu: *{pro.Symbol2}*. Nie istnieje w bazie sklepu",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = pro.Symbol2,
                                    Type = EventType.InvalidProduct,
                                    ErpId = idProdERP,
                                });
                            }
                        }

                        ilePaczka++;
                        // Added for every item in the chunk, even for variants and for products
                        // missing in the shop, always with its gross price and marked as default.
                        produktyDlaAtrybutow.Add(new ProductsToOptionsHelper() { Symbol2 = pro.Symbol2, Price = pro.Brutto1, Default = true });
                    }
                    // The whole chunk goes in one request. A reply with a positive count accepts
                    // every row of the chunk; a null reply or a zero count logs an error for each
                    // row instead.
                    if (obj.Count > 0)
                    {
                        var userProduct = redApi.DoRequest<Shops.Definitions.RedCart.Products.Response>("products", "update", null, obj);
                        if (userProduct != null && userProduct.count > 0)
                            Wyjscie.Produkty.AddRange(output);
                        else
                            foreach(var o in output)
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = $"Błąd przy aktualizacji szybkiej produktu: {o.Symbol}. Opis: {"Na chwilę obecną odpowiedź ze strony Redcard nie pozwala zidentyfikować błądu."}",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = o.Symbol,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                            }
                        // Both lists must be emptied here, or the next chunk would send and record
                        // these products again.
                        obj.Clear();
                        output.Clear();
                    }
                    if (timeValueData.Length > 0)
                    {
                        // The query is built by hand as a form string with the key, JSON view,
                        // module and method, and the collected field data is appended after it.
                        response = $"key={Wejscie.Url}&viewType=json&module=products&method=update{timeValueData.ToString()}";
                        SendQuery(web, response, xProdukt);
                    }
                    if (timeTypeData.Length > 0)
                    {
                        response = $"key={Wejscie.Url}&viewType=json&module=products&method=update{timeTypeData.ToString()}";
                        SendQuery(web, response, xProdukt);
                    }

                }

                // Variants are handled only after all base chunks, because they need the full
                // produktyDlaAtrybutow list. The attribute dictionary is filled first, once.
                if (atrybuty.Count > 0)
                {
                    WypelnijSlownikAtrybutow();

                    if (produktyDlaAtrybutow.Count > 0)
                    {
                        foreach (var atr in atrybuty)
                        {
                            // The first attribute chunk that fails stops the run and returns
                            // false; the remaining chunks are not sent.
                            if (!DodajAtrybutyNew(atr, produktyDlaAtrybutow))
                                return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception in the update loop, including parse errors from the data, is
                // logged as an Exception and turns the result into false.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Exception
                });
                abc = false;
            }
            return abc;
        }
        /// <summary>
        /// Sends one raw form query and reads the reply as loose JSON. It returns true only when
        /// the reply has a count above 0. A zero or unreadable count takes back the success rows of
        /// base products, while a reply without a count logs the API error or a generic one.
        /// </summary>
        private bool SendQuery(webserwis web, string query, ERP.paczka xProdukt)
        {
            bool result = false;
            // Each POST also increases the shared operation counter.
            string returnResponse = web.POST("https://api2.redcart.pl", query);
            ERP.web.licznikOperacji.Dodaj();
            var serializer = new JavaScriptSerializer();
            serializer.RegisterConverters(new[] { new DynamicJsonConverter() });
            // The reply may come back as a quoted JSON string with escaped quotes. Unescaping them
            // and trimming the outer quotes turns "{\"count\":3}" into {"count":3}. This step is
            // outside the try, so a reply that does not parse throws to the caller.
            var tempTest = serializer.Deserialize<Dictionary<string, object>>(returnResponse.Replace("\\\"", "\"").Trim('"')); //dynamiczne
            try
            {
                if (tempTest.ContainsKey("count"))
                {
                    int count = 0;
                    // A count that does not parse stays 0 and is treated like a reply that updated
                    // nothing.
                    int.TryParse(tempTest["count"].ToString(), out count);
                    if (count > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        // Goes over the whole package, not one chunk. For every base product with
                        // exactly one success row (same shop id, IdAtrybutu 0), that row is
                        // removed, so Wyjscie.Produkty no longer reports it as updated.
                        foreach (ERP.item item in xProdukt.Produkty)
                        {
                            long sklepId = LongHelper.ParseString(item.SklepId);
                            if (item.CechaWartosc.Trim() == string.Empty && item.CechaWartosc2.Trim() == string.Empty && Wyjscie.Produkty.Where(a => a.IdSklepu == sklepId && a.IdAtrybutu == 0).Count() == 1)
                                Wyjscie.Produkty.Remove(Wyjscie.Produkty.Where(a => a.IdSklepu == sklepId && a.IdAtrybutu == 0).Take(1).Single());
                        }

                        result = false;
                    }
                }
                else
                {
                    result = false;
                    if (tempTest.ContainsKey("error"))
                    {
                        var tempError = tempTest["error"] as Dictionary<string, object>;
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Błąd podczas masowej aktualizacji. {tempError["code"]}: {Regex.Unescape(tempError["message"] as string)}",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Nieokreślony błąd. Odpowiedź API RedCarta nie zawiera informacji o błędzie, ani o powodzeniu aktualizacji",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while reading the reply is logged, and the query counts as failed.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Exception
                });
                result = false;
            }
            return result;
        }
    }
}
