/*
 * Pushes products from the ERP side into an online shop through the static Shops.ExtremeCommerce
 * REST client, and reads the shop's product list back into a DataSet. Each shop operation first
 * sets credentials and forces authorization against Wejscie.Url. It then sends requests and judges
 * each outcome by reading LastStatusCode right after the call. Dokladna creates or fully updates
 * one product from Wejscie.Produkt, Szybka sends partial updates for each non-attribute item in a
 * package, and PobierzProdukty lists all shop items as rows. Successful writes append
 * ProduktOutPut records to Wyjscie.Produkty and failures append entries to evLog, so the caller
 * reads both lists after each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using ixraLio.ExtensionMethods;
using ixraLio.Data.Processing;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Product.Request;

namespace ixraLio.Eksport.Interface.Produkt
{
    class extreme_commerce : IProdukt
    {
        #region Properties

        /// <summary>
        /// Shared by every instance: Dokladna fills it with one GET the first time it is empty and
        /// reuses it from then on, so categories added in the shop afterwards are not seen for the
        /// lifetime of the process.
        /// </summary>
        private static List<ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Category.Element> lCategories = new List<ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Category.Element>();
        /// <summary>
        /// Returned as-is by UpdateCache; nothing in this class adds to it, so it holds only what a
        /// caller puts there.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Collects one entry per failed product or caught exception; Szybka reports problems here
        /// rather than throwing, while Dokladna has no catch, so its exceptions reach the caller.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }


        #endregion

        #region Constructors

        /// <summary>
        /// Only allocates the input, output and log containers; Wejscie must be filled (login,
        /// password, URL, product, options) before any shop method runs, since they all read from
        /// it.
        /// </summary>
        public extreme_commerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>(); // event logs
            CacheObject = new List<DictionaryShop>(); // cache symbols and IDs for each product
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Nothing to report for this shop, so it returns a new empty list.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }


        /// <summary>
        /// Returns true when the shop answers 201 or 204. A product counts as existing when a GET
        /// by its p_PN returns a symbol that GetNumber maps to a positive number; existing products
        /// get a PUT to their symbol, all others a POST to the collection.
        /// </summary>
        public bool Dokladna()
        {
            Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

            var product = new Shops.Definitions.ExtremeCommerce.Product.Request.Product();

            // For this application value the promotion, featured, priority and additional-option
            // updates are switched off; the change is written into Wejscie.Opcje itself, so it
            // stays in effect for later calls using the same input.
            if (Wejscie.Aplikacja == "Action2osCommerce")
            {
                Wejscie.Opcje.bezPromocji = true;
                Wejscie.Opcje.CzyAktualizowac.Polecany = false;
                Wejscie.Opcje.CzyAktualizowac.Priorytet = false;
                Wejscie.Opcje.CzyAktualizowac.AdditionalOptions = false;
            }

            int ProductId = 0;
            var pr = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN);

            if (pr != null && !string.IsNullOrEmpty(pr.symbol))
                ProductId = Kategorie.extreme_commerce.GetNumber(pr.symbol);

            // Category and price are always sent for a new product, but for an existing one only
            // when the matching CzyAktualizowac flag is set; otherwise categorySymbol and the
            // price fields stay unset on the request.
            if (ProductId <= 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                if (lCategories.Count == 0)
                    lCategories = Shops.ExtremeCommerce.DoCollectionRequest<Shops.Definitions.ExtremeCommerce.Category.Categories, Shops.Definitions.ExtremeCommerce.Category.Element>("view/default/categories", SendHelperREST.TypeREST.GET, null);
                
                // Compares each category's number as text with KategoriaId, e.g. a category whose
                // symbol yields 15 matches KategoriaId "15"; with no match, categorySymbol stays
                // unset and the product is sent without a category.
                var category = lCategories.Where(a => Kategorie.extreme_commerce.GetNumber(a.symbol).ToString() == Wejscie.Produkt.Wlasciwosci.KategoriaId).FirstOrDefault();

                if (category != null)
                    product.categorySymbol = category.symbol;
            }

            product.symbol = Wejscie.Produkt.Wlasciwosci.p_PN; 
            product.price = new Shops.Definitions.ExtremeCommerce.Product.Request.Price();

            if (ProductId <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
            {
                // The int cast drops any fraction, so a VAT of 23 gives taxRate "23%" and 7.5
                // would be sent as "7%"; taxed is true because the amount is the gross price.
                int VAT = (int)Wejscie.Produkt.Cena.p_VAT.ToDecimal(",");

                product.price.amount = Wejscie.Produkt.Cena.Brutto.p_Cena;
                product.price.currency = Wejscie.Produkt.Cena.p_Waluta;
                product.price.taxed = true;
                product.price.taxRate = string.Format("{0}%", VAT);
            }

            // Name and description are always sent in Polish, on updates too, whatever the
            // CzyAktualizowac flags say.
            product.properties = new Property1[] {
                new Property1() { lang = "pl", symbol = "_name", value = Wejscie.Produkt.Opis.p_Nazwa },
                new Property1() { lang = "pl", symbol = "_description", value = Wejscie.Produkt.Opis.p_Opis }
            };

            if (ProductId > 0)
            {
                Shops.ExtremeCommerce.DoRequest<Shops.Definitions.ExtremeCommerce.Product.Response.Msg>("view/default/items/" + product.symbol, SendHelperREST.TypeREST.PUT, product);
            }
            else
            {
                Shops.ExtremeCommerce.DoRequest<Shops.Definitions.ExtremeCommerce.Product.Response.Msg>("view/default/items", SendHelperREST.TypeREST.POST, product);
            }

            // Status comes from the static client immediately after the request, so no other
            // request may run in between; 201 and 204 are the accepted answers, and any other
            // code, including 200, counts as failure.
            if (Shops.ExtremeCommerce.LastStatusCode == 204 || Shops.ExtremeCommerce.LastStatusCode == 201)
            {
                // For a new product the id is derived from the symbol just posted, since no
                // response body is read here.
                if (ProductId == 0)
                    ProductId = Kategorie.extreme_commerce.GetNumber(product.symbol);

                // The output record carries the net price, while the shop was sent the gross
                // price.
                Wyjscie.Produkty.Add(new ProduktOutPut
                {
                    Paczka = Wejscie.Opcje.PaczkaSK,
                    Sklep = Wejscie.IdUstawienia,
                    IdSklepu = ProductId,
                    Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                    DBName = Wejscie.DBName,
                    Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                    Data = DateTime.Now,
                    Status = true,
                    Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                    Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                    IdAtrybutu = 0,
                    Ilosc = Wejscie.Produkt.Stan.Ilosc,
                    Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
                });

                return true;
            }
            else
            {
                // The message embeds the raw body of the last REST response to carry the shop's
                // error text.
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy produkcie: {0} [{1}]. Opis błędu: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, SendHelperREST.LastResponseBody), ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Problem });

                return false;
            }
        }

        /// <summary>
        /// Has no data to offer for this shop and returns a new empty list.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Lists every shop item with one GET and maps each one onto a row of the first table from
        /// ProduktyPomoc.GetDS; columns the shop does not supply are filled with empty strings or
        /// zeros.
        /// </summary>
        DataSet IProdukt.PobierzProdukty()
        {
            DataSet ret = ProduktyPomoc.GetDS();

            Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<Shops.Definitions.ExtremeCommerce.Product.Response.Element> Products = Shops.ExtremeCommerce.DoCollectionRequest<Shops.Definitions.ExtremeCommerce.Product.Response.Products, Shops.Definitions.ExtremeCommerce.Product.Response.Element>("view/default/items", SendHelperREST.TypeREST.GET, null);

            foreach (var pr in Products)
            {
                try
                {
                    DataRow nrow = ret.Tables[0].NewRow();

                    nrow["Eksport"] = true;
                    nrow["JM"] = "szt.";
                    // Id is the number GetNumber derives from the shop symbol; with SymbolToId
                    // set, that number also replaces the symbol column.
                    nrow["Id"] = Kategorie.extreme_commerce.GetNumber(pr.symbol);
                    nrow["Symbol_dostawca"] = string.Empty;

                    if (Wejscie.Opcje.SymbolToId)
                        nrow["Symbol"] = nrow["Id"].ToString();
                    else
                        nrow["Symbol"] = pr.symbol;

                    string prName = "-";

                    // Prefers the Polish _name, falls back to _name in any language, and keeps "-"
                    // when there is none or properties is null.
                    if (pr.properties != null)
                    {
                        var lang = pr.properties.Where(a => a.symbol == "_name" && a.lang == "pl").FirstOrDefault(); // szukamy name w PL
                        if (lang == null)
                        {
                            lang = pr.properties.Where(a => a.symbol == "_name").FirstOrDefault(); // szukamy w innych językach
                        }
                        if (lang != null)
                            prName = lang.value;
                    }

                    nrow["Nazwa"] = prName;

                    string producent = string.Empty;

                    string taxt = "0";
                    var price = pr.price;
                    // With no price object the amount stays 0, so the net price is 0 whatever the
                    // rate; with a price but no taxRate text, taxt stays "0" and parses to 0, so
                    // net equals gross.
                    decimal taxRate = 23;
                    decimal netto = 0;
                    decimal amount = 0;

                    if (price != null)
                    {
                        if (!string.IsNullOrWhiteSpace(price.taxRate))
                            taxt = price.taxRate.Replace("%", string.Empty);

                        amount = price.amount;

                        // A rate of "23%" arrives here as "23"; decimal.TryParse sets taxRate to 0
                        // when the text does not parse.
                        decimal.TryParse(taxt, out taxRate);
                    }

                    nrow["Producent"] = producent;
                    // Net is gross divided by 1 + rate/100, rounded to two places: amount 123 with
                    // rate 23 gives 123 / 1.23 = 100.00.
                    nrow["Cena netto"] = Math.Round(amount / (decimal.One + (taxRate / 100)), 2);
                    nrow["Stawka VAT [%]"] = taxt;
                    nrow["Waga"] = 0;

                    string opis = string.Empty;
                    string lOpis = string.Empty;

                    nrow["Opis"] = opis;
                    nrow["Krótki opis"] = lOpis;
                    // Kategoria gets the number derived from the item's category symbol; the next
                    // line then sets Cena hurt to 0.
                    nrow["Cena hurt"] = nrow["Kategoria"] = Kategorie.extreme_commerce.GetNumber(pr.categorySymbol);
                    nrow["Cena hurt"] = 0;

                    nrow["Cena promo"] = 0;
                    nrow["Cena zakup"] = 0;
                    // netto is never reassigned in this loop, so Ilość is written as 0.
                    nrow["Ilość"] = netto;
                    nrow["EAN"] = string.Empty;
                    nrow["EditDate"] = DateTime.Now;

                    ret.Tables[0].Rows.Add(nrow);
                }
                catch
                {
                    // Any exception while building a row drops that item without logging and
                    // continues with the next one.
                    continue;
                }

            }

            return ret;
        }

        /// <summary>
        /// Reports success without contacting the shop.
        /// </summary>
        bool IProdukt.SetAtrybut()
        {
            return true;
        }

        /// <summary>
        /// Fetches one item by symbol; callers treat a null result or an empty symbol as not
        /// present in the shop.
        /// </summary>
        private Shops.Definitions.ExtremeCommerce.Product.Response.Element GetProduct(string symbol)
        {
            return Shops.ExtremeCommerce.DoRequest<Shops.Definitions.ExtremeCommerce.Product.Response.Element>("view/default/items/" + symbol, SendHelperREST.TypeREST.GET, null);
        }

        /// <summary>
        /// Sends a PUT per non-attribute item that carries only what the options allow: the gross
        /// price when TylkoStan is off and CenaSzybka is on, visibility when WidokSzybka is on.
        /// Per-item problems are logged and the loop continues; false is returned only when
        /// something outside the per-item try fails.
        /// </summary>
        bool IProdukt.Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

            try
            {
                foreach (item p in xProdukt.Produkty.Cast<item>().Where(a => !a.CzyJestAtrybut))
                {
                    try
                    {
                        var product = new Shops.Definitions.ExtremeCommerce.Product.Request.Product();
                        bool CzySprawdzic = false;
                        // Convert.ToInt32 throws on a non-numeric SklepId, which lands in the
                        // per-item catch and is logged as an exception for that item.
                        int ProductId = Convert.ToInt32(p.SklepId);

                        List<ProduktOutPut> produktOutPuts = new List<ProduktOutPut>();

                        // Same option override as in Dokladna, except that additional options are
                        // left as they are here.
                        if (Wejscie.Aplikacja == "Action2osCommerce")
                        {
                            Wejscie.Opcje.bezPromocji = true;
                            Wejscie.Opcje.CzyAktualizowac.Polecany = false;
                            Wejscie.Opcje.CzyAktualizowac.Priorytet = false;
                        }

                        if (ProductId == 0)
                        {

                            if (ProductId == 0)
                            {
                                var pr = GetProduct(p.Symbol2);

                                if (pr != null && !string.IsNullOrEmpty(pr.symbol))
                                    ProductId = Kategorie.extreme_commerce.GetNumber(pr.symbol);
                            }

                            // The found id, or 0, is written back into the package item, so the
                            // caller sees the shop id discovered here.
                            p.SklepId = ProductId.ToString();
                        }

                        if (ProductId > 0)
                        {
                            if (!Wejscie.Opcje.TylkoStan)
                            {
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                {
                                    product.price = new Shops.Definitions.ExtremeCommerce.Product.Request.Price();
                                    product.price.amount = p.Brutto1;
                                    product.price.currency = p.Waluta;
                                }
                            }

                            decimal stan = 0;
                            decimal weight = 0;

                            decimal.TryParse(p.Ilosc, out stan);
                            decimal.TryParse(p.Waga.ToString().Replace(".", ","), out weight);

                            if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                            {
                                // Widok must be exactly "on" to make the product visible; any
                                // other value hides it.
                                product.visible = p.Widok == "on" ? true : false;
                            }

                            // Addressed by Symbol2, the same key used for the lookup, not by the
                            // numeric id.
                            Shops.Definitions.ExtremeCommerce.Product.Response.Msg resPr = Shops.ExtremeCommerce.DoRequest<Shops.Definitions.ExtremeCommerce.Product.Response.Msg>($"view/default/items/{p.Symbol2}", SendHelperREST.TypeREST.PUT, product);

                            // Only 204 counts as success here, whereas Dokladna also accepts 201.
                            if (Shops.ExtremeCommerce.LastStatusCode == 204)
                            {
                                decimal ServicePrice = 0;
                                decimal.TryParse(p.Netto1.ToString(), out ServicePrice);

                                // CzySprawdzic stays false, so Cena is the Netto1 text parsed to
                                // decimal (0 if it does not parse); Ilosc is null unless
                                // StanSzybka is on.
                                Wyjscie.Produkty.Add(new ProduktOutPut
                                {
                                    Paczka = Wejscie.Opcje.PaczkaSK,
                                    Sklep = Wejscie.IdUstawienia,
                                    IdSklepu = ProductId,
                                    Symbol = p.Symbol2,
                                    Dystrybutor = p.Dystrybutor,
                                    DBName = Wejscie.DBName,
                                    Nazwa = p.Nazwa,
                                    Data = DateTime.Now,
                                    Status = true,
                                    Cena = CzySprawdzic ? p.CenaPromo : ServicePrice,
                                    Wirtualny = p.WirtualnyId,
                                    IdAtrybutu = 0,
                                    Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? (decimal?)Convert.ToDecimal(p.Ilosc) : null,
                                    Produkt = Convert.ToInt32(p.KluczObcy)
                                });

                                Wyjscie.Produkty.AddRange(produktOutPuts);
                            }
                            else
                            {
                                // When no Msg could be read from the response, the raw response
                                // text is logged in place of the code and message.
                                if (evLog != null)
                                {
                                    if (resPr == null)
                                        evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu: *" + p.Symbol2 + "*. Przy aktualizacji produktu. Opis : " + SendHelperREST.LastResponseBody, ShopId = Wejscie.IdUstawienia, SKU = p.Symbol2, Type = EventType.Problem });
                                    else
                                        evLog.Add(new EventLogHelper { ErrMsg = $"Produkt o symbolu: *{p.Symbol2}*. Przy aktualizacji produktu. Kod:{resPr.code.ToString()}, Opis : {resPr.message}", ShopId = Wejscie.IdUstawienia, SKU = p.Symbol2, Type = EventType.Problem });
                                }
                            }
                        }
                        else
                        {
                            int intErpId = 0;


                            // ErpId is taken from p.Symbol when it is an integer and stays 0
                            // otherwise.
                            int.TryParse(p.Symbol, out intErpId);

                            // Logged as WrongSKU rather than Problem, so the caller can tell
                            // products missing from the shop apart from failed updates.
                            evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu: *" + p.Symbol2 + "*. Nie istnieje w bazie sklepu", ShopId = Wejscie.IdUstawienia, SKU = p.Symbol2, Type = EventType.WrongSKU, ErpId = intErpId });
                        }
                    }
                    catch (Exception e)
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu:*" + p.Symbol2 + "* spowodował wyjątek. Opis: " + e.Message, ShopId = Wejscie.IdUstawienia, SKU = p.Symbol2, StackTrace = e.StackTrace, Type = EventType.Exception });
                    }
               }

                return true;
            }
            catch (Exception r)
            {
                // Reached only by failures outside the per-item handler, such as enumerating or
                // casting xProdukt.Produkty; output already added for earlier items stays in
                // Wyjscie.
                evLog.Add(new EventLogHelper { ErrMsg = r.Message, ShopId = Wejscie.IdUstawienia, StackTrace = r.StackTrace, Type = EventType.Exception });

                return false;
            }
        }

        /// <summary>
        /// Reports success without hiding anything in the shop.
        /// </summary>
        bool IProdukt.Ukryj(DateTime _data)
        {
            return true;
        }

        /// <summary>
        /// Reports success without sending any language version.
        /// </summary>
        bool IProdukt.WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }

        #endregion
    }
}
