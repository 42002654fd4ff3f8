/*
 * Exchanges product data between the local ERP model and a remote shop through the AtomApiService
 * SOAP client. Request XML is built by string concatenation and replies are read with LINQ to XML.
 * Dokladna pushes one full product from Wejscie.Produkt: product XML, then stock XML, then a
 * code-to-id lookup and an optional local image cleanup. Szybka pushes stock, price and variant
 * XML for a whole batch, steered by the flags in Wejscie.Opcje, while the PobierzProdukty
 * overloads and PobierzProdukt read products back, paging through the shop's id range in windows
 * of 200. Every operation opens its own client pointed at Wejscie.Url with Wejscie.Login and
 * Wejscie.Pwd, so Wejscie must be filled before any call, and failures land in evLog or ErrMsg
 * instead of being thrown.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.ExtensionMethods;
using ixraLio.Data.Processing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.XPath;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for this shop; several interface members answer with empty lists or with
    /// a NieDostepne log entry and false, so callers see them as unavailable rather than failing.
    /// </summary>
    internal class AtomStore : IProdukt
    {
        /// <summary>
        /// UpdateCache returns this list unchanged; the constructor starts it empty.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Error sink for the instance methods: each failure appends an entry with the shop setting
        /// id and an EventType (BladApi for a reply other than "ok", BladPogramu for an exception,
        /// NieDostepne for unsupported operations), while the method itself returns false or
        /// partial data.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }

        public string szukajNazwa { get; set; }

        /// <summary>
        /// Input context read by the instance methods: endpoint URL, credentials, the single
        /// product for Dokladna, the option flags, the shop setting id, the database name and the
        /// ERP connection string.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Receives one ProduktOutPut per product the shop accepted; Dokladna and Szybka append to
        /// it only after a successful reply.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Static, so the value is shared by all instances; constructing any AtomStore sets it back
        /// to null for every other instance too.
        /// </summary>
        public static List<zBazy> obecne { get; set; }

        /// <summary>
        /// Gives every container property a fresh empty instance; the caller still has to fill
        /// Wejscie before using any method that talks to the shop.
        /// </summary>
        public AtomStore()
        {
            AtomStore.obecne = null;
            Wejscie = new input();
            Wyjscie = new output();
            CacheObject = new List<DictionaryShop>();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Always returns an empty list; no shop-side SKUs are reported.
        /// </summary>
        public List<Eksport.Interface.Status.ShopStatus> OtherSKU()
        {
            return new List<Eksport.Interface.Status.ShopStatus>();
        }

        /// <summary>
        /// Full update of Wejscie.Produkt. Returns true once SetProducts answers "ok", even if the
        /// later stock update fails, and false after an API rejection or any exception.
        /// </summary>
        public bool Dokladna()
        {
            var result = false;
            try
            {
                using (AtomApiServicePortTypeClient cli = new AtomApiServicePortTypeClient())
                {
                    // The configured endpoint is replaced by Wejscie.Url; a malformed URL throws
                    // here and is logged in the catch as BladPogramu.
                    cli.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    // Both XML payloads are built before any call, so an error while reading the
                    // product data happens before anything reaches the shop.
                    var xml = SetProduct();
                    // Product data goes first, and the stock payload is only sent after this reply
                    // is "ok". The reply is lower-cased before comparing, so "OK" also counts.
                    var response = cli.SetProducts(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, new message() { xml = xml.Products });
                    if (response.ToLower() == "ok")
                    {
                        // Looks up the shop's numeric id for the code just sent. It is 0 when the
                        // lookup fails or the reply is not an integer, and that 0 is then stored
                        // in the output row and used for the image cleanup.
                        var IdProduktu = GetSKU(Wejscie.Produkt.Wlasciwosci.p_PN);
                        result = true;
                        Wyjscie.Produkty.Add(new ProduktOutPut
                        {
                            Paczka = Wejscie.Opcje.PaczkaSK,
                            Sklep = Wejscie.IdUstawienia,
                            IdSklepu = IdProduktu,
                            Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                            Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                            DBName = Wejscie.DBName,
                            Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                            Data = DateTime.Now,
                            Status = true,
                            Cena = Wejscie.Produkt.Cena.Brutto.p_Cena,
                            Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                            IdAtrybutu = 0,
                            Ilosc = Wejscie.Produkt.Stan.Ilosc,
                            Produkt = Wejscie.Produkt.Wlasciwosci.Produkt,
                        });
                        //update quantity
                        if (!string.IsNullOrEmpty(xml.Quantities))
                        {
                            // A rejected stock update is only logged and leaves result true,
                            // because the product itself has already been accepted.
                            response = cli.SetProductQuantities(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, new message() { xml = xml.Quantities });
                            if (response.ToLower() != "ok")
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = response,
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.BladApi
                                });
                            }
                        }
                        // With imgUsun set, the ERP rows in zdjecia_w_sklepie for this shop
                        // setting and the looked-up id are deleted.
                        if (Wejscie.Opcje.imgUsun)
                        {
                            UsunObrazki(IdProduktu);
                        }
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = response,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.BladApi
                        });
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors, including those from the database cleanup, are logged with
                // the product code and stack trace instead of being rethrown.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    StackTrace = ex.StackTrace,
                    Type = EventType.BladPogramu
                });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds the two payloads for Dokladna. Products holds one product with its combinations,
        /// and Quantities holds stock and purchase price for the product and for each variant.
        /// Values are spliced into the markup as text, with codes, names and descriptions inside
        /// CDATA sections.
        /// </summary>
        private xmlProducts SetProduct()
        {
            var result = new xmlProducts()
            {
                Quantities = string.Empty,
                Products = string.Empty
            };
            var combinations = string.Empty;
            // Two separate en-US NumberFormatInfo objects from non-read-only CultureInfo
            // instances, so each can be edited without touching the other. With format "N" and no
            // group separator, cultureEN writes 1234.5 as "1234.50" and cultureENprice, with 4
            // decimals, as "1234.5000"; the dot decimal separator holds whatever the thread
            // culture is.
            var cultureEN = new CultureInfo("en-US", false).NumberFormat;
            var cultureENprice = new CultureInfo("en-US", false).NumberFormat;
            cultureENprice.NumberDecimalDigits = 4;
            cultureEN.NumberGroupSeparator = "";
            cultureENprice.NumberGroupSeparator = "";
            // The stock document is opened here and closed after the variant loop; the main
            // product's entry always comes first.
            var quantity = "<products>";


            // A zero distributor id omits inventory_supplier from the main product's stock entry;
            // otherwise the distributor name p_Dystrybutor is sent.
            if (Wejscie.Produkt.Wlasciwosci.Dystrybutor == 0)
            {
                quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity><purchase_price>{2}</purchase_price></product>", Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Stan.Ilosc.ToString("N", cultureEN), Wejscie.Produkt.Cena.Netto.p_CenaZakupu.ToString("N", cultureEN));
            }
            else
            {
                quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity><inventory_supplier>{2}</inventory_supplier><purchase_price>{3}</purchase_price></product>", Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Stan.Ilosc.ToString("N", cultureEN), Wejscie.Produkt.Opis.p_Dystrybutor, Wejscie.Produkt.Cena.Netto.p_CenaZakupu.ToString("N", cultureEN));
            }

            // Without related attribute products, combinations stays empty and the product XML
            // carries no combinations element.
            if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
            {
                combinations = "<combinations>";
                foreach (var item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                {
                    // Variants use a different test than the main product: the supplier name is
                    // sent unless it is empty or equals "brak" ignoring case.
                    if (!string.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Dystrybutor) && Wejscie.Produkt.Opis.p_Dystrybutor.ToLower() != "brak")
                    {
                        // Each variant's stock is keyed by its own code p_PNcecha but carries the
                        // parent's purchase price.
                        quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity> <inventory_supplier>{2}</inventory_supplier><purchase_price>{3}</purchase_price></product>", item.Wlasciwosci.p_PNcecha, item.Stan.Ilosc.ToString("N", cultureEN), Wejscie.Produkt.Opis.p_Dystrybutor, Wejscie.Produkt.Cena.Netto.p_CenaZakupu.ToString("N", cultureEN));
                    }
                    else
                    {
                        quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity> <purchase_price>{2}</purchase_price></product>", item.Wlasciwosci.p_PNcecha, item.Stan.Ilosc.ToString("N", cultureEN), Wejscie.Produkt.Cena.Netto.p_CenaZakupu.ToString("N", cultureEN));
                    }
                    // Each combination uses price modifier "=" with the variant's net purchase
                    // price as the value, is sent active and unverified, and lists the first
                    // attribute name and value.
                    combinations += "<combination><code><![CDATA[" + item.Wlasciwosci.p_PNcecha + "]]></code><price_modifier>=</price_modifier><price_value>" + item.Cena.Netto.p_CenaZakupu.ToString("N", cultureEN) + "</price_value><active>1</active> <verified >0</verified><attributes><attribute><name><![CDATA[" + item.Atrybut.Nazwa + "]]></name><value><![CDATA[" + item.Atrybut.Wartosc + "]]></value></attribute>";
                    // A second attribute is written only when both its name and its value are
                    // non-empty.
                    if (!string.IsNullOrEmpty(item.Atrybut.Nazwa2) && !string.IsNullOrEmpty(item.Atrybut.Wartosc2))
                    {
                        combinations += "<attribute><name><![CDATA[" + item.Atrybut.Nazwa2 + "]]></name><value><![CDATA[" + item.Atrybut.Wartosc2 + "]]></value></attribute>";
                    }
                    combinations += "</attributes>";
                    // EAN is sent as a param of the combination only when the variant has a
                    // barcode.
                    if (!string.IsNullOrEmpty(item.Wlasciwosci.p_kodkreskowy))
                    {
                        combinations += "<params><param><name><![CDATA[EAN]]></name><value><![CDATA[" + item.Wlasciwosci.p_kodkreskowy + "]]></value></param></params>";
                    }
                    combinations += "</combination>";
                }
                combinations += "</combinations>";
            }
            quantity += "</products>";
            // Quantities always holds at least the main product's entry at this point, so it is
            // never empty when SetProduct returns.
            result.Quantities = quantity;

            // Net price and weight use 4 decimals and the suggested retail price uses 2. Active
            // follows p_Widok, items per package and minimum order are fixed at 1, and the
            // external id pairs the distributor name as module key with the local product id. VAT
            // rate, unit and supplier are inserted without CDATA.
            result.Products = "<products><product><code><![CDATA[" + Wejscie.Produkt.Wlasciwosci.p_PN + "]]></code> <product_name><![CDATA[" + Wejscie.Produkt.Opis.p_Nazwa + "]]></product_name><product_description><![CDATA[" + Wejscie.Produkt.Opis.p_Opis + "]]></product_description><producer_name><![CDATA[" + Wejscie.Produkt.Opis.p_Producent + "]]></producer_name> <allow_multicategories>1</allow_multicategories>" + combinations + "<price_netto>" + Wejscie.Produkt.Cena.Netto.p_Cena.ToString("N", cultureENprice) + "</price_netto><vat_rate>" + Wejscie.Produkt.Cena.p_VAT + "</vat_rate><inventory_supplier>" + Wejscie.Produkt.Opis.p_Dystrybutor + "</inventory_supplier><weight>" + Wejscie.Produkt.Wlasciwosci.p_Waga.ToString("N", cultureENprice) + "</weight> <active>" + (Wejscie.Produkt.Stan.p_Widok ? "1" : "0") + "</active> <suggested_price>" + Wejscie.Produkt.Cena.Netto.p_SRP.ToString("N", cultureEN) + "</suggested_price><unit>" + Wejscie.Produkt.Opis.p_JM + "</unit> <items_per_package>1</items_per_package> <min_order>1.0000</min_order> <external_ids><external_id><module_key>" + Wejscie.Produkt.Opis.p_Dystrybutor + "</module_key> <id>" + Wejscie.Produkt.Wlasciwosci.p_Id.ToString() + "</id></external_id></external_ids></product></products>";

            return result;
        }

        /// <summary>
        /// Deletes the ERP rows in zdjecia_w_sklepie for the current shop setting and the given
        /// shop product id, then saves. It has no error handling of its own, so exceptions reach
        /// the caller's catch.
        /// </summary>
        private void UsunObrazki(int _product_id)
        {
            using (ModelERP xPar = new ModelERP(Wejscie.ConnStrEmo))
            {
                xPar.zdjecia_w_sklepie.RemoveRange(xPar.zdjecia_w_sklepie.Where(p => p.zws_IdUstawienia == Wejscie.IdUstawienia && p.zws_IdProduktu == _product_id));
                xPar.SaveChanges();
            }
        }

        /// <summary>
        /// Resolves a product code to the shop's numeric id through GetProductByCode. Any exception
        /// or non-integer reply gives 0, and Szybka skips items whose id stays 0.
        /// </summary>
        private int GetSKU(string SKU)
        {
            var result = 0;
            try
            {
                using (AtomApiServicePortTypeClient cli = new AtomApiServicePortTypeClient())
                {
                    cli.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    int.TryParse(cli.GetProductByCode(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, SKU, 1, 0), out result);
                }
            }
            catch (Exception)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Batch update for the items of xProdukt. Builds three payloads (stock, prices, and parent
        /// products with their combinations) and sends the subset chosen by Wejscie.Opcje. Returns
        /// true only when a price update was accepted; errors are logged to evLog and give false.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            var result = false;
            // Each payload starts as an open products element. Combinations is closed after the
            // grouping loop, and stock and prices after the item loop, so all three are
            // well-formed even when no item qualifies.
            var quantity = "<products>";
            var price = "<products>";
            var combinations = "<products>";
            try
            {
                var cultureEN = new CultureInfo("en-US", false).NumberFormat;
                var cultureENprice = new CultureInfo("en-US", false).NumberFormat;
                cultureEN.NumberGroupSeparator = "";
                cultureENprice.NumberDecimalDigits = 4;
                cultureENprice.NumberGroupSeparator = "";
                // The cast throws if Produkty holds anything other than ERP.item, and the outer
                // catch logs it.
                var items = xProdukt.Produkty.Cast<ERP.item>().ToList();
                //wyciagnieci wszyscy produkty
                bool atrybuty = false;
                // grupujemy produkty główne, do nich dodamy warianty
                foreach (var product in items.Where(a => a.CzyJestAtrybut == false).ToList())
                {
                    // wyciągniemy tylko jeżeli są warianty
                    var variants = items.Where(a => a.SymbolRodzica == product.Symbol2 && a.CzyJestAtrybut == true).ToList();
                    // Only parents with at least one variant whose SymbolRodzica matches their
                    // Symbol2 get a combinations entry. Variants whose parent is not in the batch
                    // still get stock and price entries below, but no combination.
                    if (variants.Count > 0)
                    {
                        var hasAdd = false;
                        //tworzę produkt zbiorczy z wariantami
                        var edProduct = "<product><code><![CDATA[" + product.Symbol2 + "]]></code><combinations>";
                        foreach (var item in variants)
                        {
                            hasAdd = true;
                            // atrybuty tells the sending step that the combinations payload has
                            // content worth sending.
                            atrybuty = true;
                            // The variant price is the net price Netto1 with 2 decimals and
                            // modifier "=", unlike the 4-decimal net prices in the price payload.
                            edProduct += "<combination><code><![CDATA[" + item.Symbol3 + "]]></code><price_modifier>=</price_modifier><price_value>" + item.Netto1.ToString("N", cultureEN) + "</price_value><active>1</active> <verified >0</verified><attributes><attribute><name><![CDATA[" + item.CechaNazwa + "]]></name><value><![CDATA[" + item.CechaWartosc + "]]></value></attribute>";
                            // As in SetProduct, a second attribute needs both a name and a value,
                            // and EAN is added only when a barcode exists.
                            if (!string.IsNullOrEmpty(item.CechaNazwa2) && !string.IsNullOrEmpty(item.CechaWartosc2))
                            {
                                edProduct += "<attribute><name><![CDATA[" + item.CechaNazwa2 + "]]></name><value><![CDATA[" + item.CechaWartosc2 + "]]></value></attribute>";
                            }
                            edProduct += "</attributes>";
                            if (!string.IsNullOrEmpty(item.KodKreskowy))
                            {
                                edProduct += "<params><param><name><![CDATA[EAN]]></name><value><![CDATA[" + item.KodKreskowy + "]]></value></param></params>";
                            }
                            edProduct += "</combination>";
                        }
                        edProduct += "</combinations></product>";

                        if (hasAdd)
                        {
                            combinations += edProduct;
                        }
                    }
                }
                // With no grouped variants this stays an empty products element, but it is then
                // not sent at all because atrybuty stays false.
                combinations += "</products>";

                // Second pass over all items, parents and variants alike, building stock and price
                // entries.
                foreach (var item in items)
                {
                    //sklepId dla produktu
                    if (item.SklepId == "0")
                    {
                        // A missing shop id is looked up by Symbol2 and written back into the
                        // item, so the output loops after sending see the resolved id. Variants
                        // are also looked up by Symbol2; a failed lookup leaves "0".
                        item.SklepId = GetSKU(item.Symbol2).ToString();
                    }

                    var sklepId = 0;
                    // Items whose shop id is 0 or not an integer are left out of both the stock
                    // and the price payload.
                    int.TryParse(item.SklepId, out sklepId);
                    decimal ilosc;
                    // Ilosc is parsed with the thread culture; an unparsable value becomes 0 and
                    // is sent as stock 0.00.
                    decimal.TryParse(item.Ilosc, out ilosc);
                    if (sklepId > 0)
                    {
                        if (item.Dystrybutor > 0)
                        {
                            // Variants are addressed by Symbol3 and parents by Symbol2; a positive
                            // distributor id adds DystrybutorName as inventory_supplier.
                            if (item.CzyJestAtrybut)
                            {
                                quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity><inventory_supplier>{2}</inventory_supplier><purchase_price>{3}</purchase_price></product>", item.Symbol3, ilosc.ToString("N", cultureEN), item.DystrybutorName, item.CenaZakupu.ToString("N", cultureEN));
                            }
                            else
                            {
                                quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity><inventory_supplier>{2}</inventory_supplier><purchase_price>{3}</purchase_price></product>", item.Symbol2, ilosc.ToString("N", cultureEN), item.DystrybutorName, item.CenaZakupu.ToString("N", cultureEN));
                            }
                        }
                        else
                        {
                            if (item.CzyJestAtrybut)
                            {
                                quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity><purchase_price>{2}</purchase_price></product>", item.Symbol3, ilosc.ToString("N", cultureEN), item.CenaZakupu.ToString("N", cultureEN));
                            }
                            else
                            {
                                quantity += string.Format("<product><code><![CDATA[{0}]]></code><quantity>{1}</quantity><purchase_price>{2}</purchase_price></product>", item.Symbol2, ilosc.ToString("N", cultureEN), item.CenaZakupu.ToString("N", cultureEN));
                            }
                        }

                        if (item.CzyJestAtrybut)
                        {
                            // A promotion applies only when promotions are not disabled, Promocja
                            // equals "on" ignoring case, and CenaPromo lies strictly between 0 and
                            // Netto1. With Netto1 100, a CenaPromo of 80 is sent as a promo, while
                            // 0 or 120 fall back to the regular price. The test uses net values
                            // even when gross prices are sent.
                            if (Wejscie.Opcje.bezPromocji == false && item.Promocja.ToLower() == "on" && item.CenaPromo < item.Netto1 && item.CenaPromo > 0M)
                            {
                                // Gross mode sends gross prices at 2 decimals together with the
                                // VAT rate. Net mode sends net prices at 4 decimals and no VAT
                                // rate. Purchase price uses 2 decimals in both.
                                if (Wejscie.Opcje.CzyCenaBrutto)
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_promo_brutto>{1}</price_promo_brutto><price_brutto>{4}</price_brutto><vat_rate>{2}</vat_rate><purchase_price>{3}</purchase_price></price>", item.Symbol3, item.CenaPromoB.ToString("N", cultureEN), item.VAT, item.CenaZakupu.ToString("N", cultureEN), item.Brutto1.ToString("N", cultureEN));
                                }
                                else
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_promo>{1}</price_promo><price_netto>{3}</price_netto><purchase_price>{2}</purchase_price></price>", item.Symbol3, item.CenaPromo.ToString("N", cultureENprice), item.CenaZakupu.ToString("N", cultureEN), item.Netto1.ToString("N", cultureENprice));
                                }
                            }
                            else
                            {
                                if (Wejscie.Opcje.CzyCenaBrutto)
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_brutto>{1}</price_brutto><vat_rate>{2}</vat_rate><purchase_price>{3}</purchase_price></price>", item.Symbol3, item.Brutto1.ToString("N", cultureEN), item.VAT, item.CenaZakupu.ToString("N", cultureEN));
                                }
                                else
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_netto>{1}</price_netto><purchase_price>{2}</purchase_price></price>", item.Symbol3, item.Netto1.ToString("N", cultureENprice), item.CenaZakupu.ToString("N", cultureEN));
                                }
                            }
                        }
                        else
                        {
                            // Same price rules as for variants, keyed by Symbol2.
                            if (Wejscie.Opcje.bezPromocji == false && item.Promocja.ToLower() == "on" && item.CenaPromo < item.Netto1 && item.CenaPromo > 0M)
                            {
                                if (Wejscie.Opcje.CzyCenaBrutto)
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_promo_brutto>{1}</price_promo_brutto><price_brutto>{4}</price_brutto><vat_rate>{2}</vat_rate><purchase_price>{3}</purchase_price></price>", item.Symbol2, item.CenaPromoB.ToString("N", cultureEN), item.VAT, item.CenaZakupu.ToString("N", cultureEN), item.Brutto1.ToString("N", cultureEN));
                                }
                                else
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_promo>{1}</price_promo><price_netto>{3}</price_netto><purchase_price>{2}</purchase_price></price>", item.Symbol2, item.CenaPromo.ToString("N", cultureENprice), item.CenaZakupu.ToString("N", cultureEN), item.Netto1.ToString("N", cultureENprice));
                                }
                            }
                            else
                            {
                                if (Wejscie.Opcje.CzyCenaBrutto)
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_brutto>{1}</price_brutto><vat_rate>{2}</vat_rate><purchase_price>{3}</purchase_price></price>", item.Symbol2, item.Brutto1.ToString("N", cultureEN), item.VAT, item.CenaZakupu.ToString("N", cultureEN));
                                }
                                else
                                {
                                    price += string.Format("<price><code><![CDATA[{0}]]></code><price_netto>{1}</price_netto><purchase_price>{2}</purchase_price></price>", item.Symbol2, item.Netto1.ToString("N", cultureENprice), item.CenaZakupu.ToString("N", cultureEN));
                                }
                            }
                        }
                    }
                }
                quantity += "</products>";
                price += "</products>";

                // Sending order: prices alone when only the price flag is set, then combinations,
                // then stock, with prices following stock when both flags are set.
                using (AtomApiServicePortTypeClient cli = new AtomApiServicePortTypeClient())
                {
                    cli.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    string response = string.Empty;
                    var cardSet = false;
                    // Price-only run, taken when prices are to be updated, stock is not, and
                    // TylkoStan is off. cardSet records that prices have already been sent.
                    if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka == true && Wejscie.Opcje.TylkoStan == false && Wejscie.Opcje.CzyAktualizowac.StanSzybka == false)
                    {
                        cardSet = true;
                        response = cli.SetPrices(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, new message() { xml = price });
                        if (response.ToLower() == "ok")
                        {
                            result = true;
                            // On acceptance every item with a known shop id gets an output row.
                            // Symbol is SymbolRodzica for items with a WirtualnyId, else Symbol3
                            // for items with an AtrybutId, else Symbol2. A non-numeric SklepId
                            // yields IdSklepu 0, and a non-numeric Ilosc, which the stock loop
                            // turned into 0, makes Convert.ToDecimal throw here and ends the
                            // method in the catch.
                            foreach (ERP.item pro in xProdukt.Produkty)
                            {
                                if (pro.SklepId != "0")
                                {
                                    long idprod = 0;
                                    long.TryParse(pro.SklepId, out idprod);
                                    //update stan produkty
                                    Wyjscie.Produkty.Add(new ProduktOutPut
                                    {
                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                        Sklep = Wejscie.IdUstawienia,
                                        IdSklepu = idprod,
                                        Symbol = pro.WirtualnyId > 0 ? pro.SymbolRodzica : pro.AtrybutId > 0 ? pro.Symbol3 : pro.Symbol2,
                                        Dystrybutor = pro.Dystrybutor,
                                        DBName = Wejscie.DBName,
                                        Nazwa = string.Empty,
                                        Data = DateTime.Now,
                                        Status = true,
                                        Cena = Convert.ToDecimal(pro.Cena),
                                        Wirtualny = pro.WirtualnyId,
                                        IdAtrybutu = pro.AtrybutId,
                                        Ilosc = Convert.ToDecimal(pro.Ilosc),
                                        Produkt = pro.ProgramId
                                    });
                                }
                            }
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = response,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.BladApi
                            });
                            result = false;
                        }
                    }
                    // Parent products with their combinations are sent whenever variants were
                    // grouped and TylkoStan is off, regardless of the price and stock flags. A
                    // rejection is logged with a fixed prefix and does not change result.
                    if (Wejscie.Opcje.TylkoStan == false && atrybuty)
                    {
                        response = cli.SetProducts(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, new message() { xml = combinations });
                        if (response.ToLower() != "ok")
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Błąd w metodzie szybkiej przy wysyłaniu nowych wariantów. Opis: " + response,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.BladApi
                            });
                        }
                    }
                    // Stock path, taken for TylkoStan or StanSzybka; on acceptance, output rows
                    // are added exactly as after a price-only run.
                    if (Wejscie.Opcje.TylkoStan == true || Wejscie.Opcje.CzyAktualizowac.StanSzybka == true)
                    {
                        response = cli.SetProductQuantities(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, new message() { xml = quantity });
                        if (response.ToLower() == "ok")
                        {
                            foreach (ERP.item pro in xProdukt.Produkty)
                            {
                                if (pro.SklepId != "0")
                                {
                                    long idprod = 0;
                                    long.TryParse(pro.SklepId, out idprod);
                                    //update stan produkty
                                    Wyjscie.Produkty.Add(new ProduktOutPut
                                    {
                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                        Sklep = Wejscie.IdUstawienia,
                                        IdSklepu = idprod,
                                        Symbol = pro.WirtualnyId > 0 ? pro.SymbolRodzica : pro.AtrybutId > 0 ? pro.Symbol3 : pro.Symbol2,
                                        Dystrybutor = pro.Dystrybutor,
                                        DBName = Wejscie.DBName,
                                        Nazwa = string.Empty,
                                        Data = DateTime.Now,
                                        Status = true,
                                        Cena = Convert.ToDecimal(pro.Cena),
                                        Wirtualny = pro.WirtualnyId,
                                        IdAtrybutu = pro.AtrybutId,
                                        Ilosc = Convert.ToDecimal(pro.Ilosc),
                                        Produkt = pro.ProgramId
                                    });
                                }
                            }
                            // Prices follow the stock update when they are also requested; a
                            // rejected stock update skips them.
                            if (Wejscie.Opcje.TylkoStan == false && Wejscie.Opcje.CzyAktualizowac.CenaSzybka == true && cardSet == false)
                            {
                                //update cen produktów
                                response = cli.SetPrices(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, new message() { xml = price });
                                if (response.ToLower() == "ok")
                                {
                                    result = true;
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = response,
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = EventType.BladApi
                                    });
                                    result = false;
                                }
                            }
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = response,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.BladApi
                            });
                            result = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad URL or a malformed reply, is logged with a fixed
                // prefix and the stack trace. Output rows added before the exception stay in
                // Wyjscie.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Wyjątek podczas aktualizacji szybkiej. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.BladPogramu,
                    StackTrace = ex.StackTrace
                });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Not supported for this shop: logs NieDostepne and returns false.
        /// </summary>
        public bool SetAtrybut()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.NieDostepne
            });
            return false;
        }

        /// <summary>
        /// Not supported for this shop: logs NieDostepne and returns false without using the date.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.NieDostepne
            });
            return false;
        }

        /// <summary>
        /// Returns an empty list regardless of withOutProducts.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Lists the id and code of every shop product, for callers without an instance. The reply
        /// of GetProductsIdsRange is read as "start-end": parts that are not integers become 0, and
        /// a reply without a dash throws, ending up in ErrMsg with an empty result.
        /// </summary>
        public static List<zBazy> PobierzProdukty(input Wejscie, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            var result = new List<zBazy>();
            try
            {
                using (AtomApiServicePortTypeClient cli = new AtomApiServicePortTypeClient())
                {
                    cli.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    var idranges = cli.GetProductsIdsRange(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }).Split('-');
                    var start = 0;
                    var end = 0;
                    var prodId = 0;
                    int.TryParse(idranges[0], out start);
                    int.TryParse(idranges[1], out end);
                    // Window size, passed both in the range text and as the limit argument.
                    var limit = 200;
                    var endbased = 0;
                    // Trace for start 1 and end 450: the loop requests 1-201, 201-401, 401-601,
                    // then 450-650, after which prodId becomes 451 and the loop stops. Adjacent
                    // windows share their boundary id, and the result is not deduplicated. If
                    // start exceeds end, nothing is requested.
                    for (prodId = start; prodId <= end;)
                    {
                        endbased = prodId + limit;
                        var response = string.Format("{0}-{1}", prodId, endbased);
                        // Each product element contributes its id and code; a missing id or code
                        // element throws and stops the paging.
                        foreach (var prod in XDocument.Parse(cli.GetProducts(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, response, 0, null, 0, "0", string.Empty, 0, limit, 0, string.Empty, string.Empty, string.Empty)).Root.XPathSelectElements("/products/product"))
                        {
                            result.Add(new zBazy()
                            {
                                Id = prod.Element("id").Value.ToString(),
                                Symbol = prod.Element("code").Value.ToString()
                            });
                        }
                        // The order of the branches matters: testing prodId == end first makes the
                        // window that starts at end the last one, and clamping to end makes sure
                        // that id is requested even when a full step would overshoot it.
                        if (prodId == end)
                        {
                            prodId += 1;
                        }
                        else if (endbased > end)
                        {
                            prodId = end;
                        }
                        else
                        {
                            prodId = endbased;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ErrMsg carries the exception message, while the products read before the failure
                // are still returned.
                ErrMsg = ex.Message;
            }
            return result;
        }


        /// <summary>
        /// Fetches one product by code with a limit of 1. Returns null when the shop returns no
        /// product or the call fails, and in the failure case ErrMsg holds the message. If several
        /// product elements come back, the last one wins.
        /// </summary>
        public static zBazy PobierzProdukt(input Wejscie, string symbol, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            zBazy result = null;
            try
            {
                using (AtomApiServicePortTypeClient cli = new AtomApiServicePortTypeClient())
                {
                    cli.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    foreach (var prod in XDocument.Parse(cli.GetProducts(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, null, 0, null, 0, "0", string.Empty, 0, 1, 0, string.Empty, symbol, string.Empty)).Root.XPathSelectElements("/products/product"))
                    {
                        result = new zBazy()
                        {
                            Id = prod.Element("id").Value.ToString(),
                            Symbol = prod.Element("code").Value.ToString()
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Reads all shop products into the DataSet from ProduktyPomoc.GetDS: table 0 takes
        /// products, table 1 variants and table 5 images. Paging uses the same 200-id windows as
        /// the static overload, but GetProducts gets different flag arguments. An exception is
        /// logged to evLog and the rows added so far are returned.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            var result = ProduktyPomoc.GetDS();
            try
            {
                using (AtomApiServicePortTypeClient cli = new AtomApiServicePortTypeClient())
                {
                    cli.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    var idranges = cli.GetProductsIdsRange(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }).Split('-');
                    var start = 0;
                    var end = 0;
                    var prodId = 0;
                    int.TryParse(idranges[0], out start);
                    int.TryParse(idranges[1], out end);
                    var limit = 200;
                    var endbased = 0;
                    for (prodId = start; prodId <= end;)
                    {
                        endbased = prodId + limit;
                        var response = string.Format("{0}-{1}", prodId, endbased);
                        foreach (var prod in XDocument.Parse(cli.GetProducts(new auth() { login = Wejscie.Login, password = Wejscie.Pwd }, response, 1, null, 1, "1", string.Empty, 0, limit, 0, string.Empty, string.Empty, string.Empty)).Root.XPathSelectElements("/products/product"))
                        {
                            #region Produkt

                            // The row is created from table 0 and added only after all product
                            // columns are set; Eksport is always true for imported rows.
                            var rowProdukt = result.Tables[0].NewRow();
                            rowProdukt["Eksport"] = true;
                            rowProdukt["Id"] = prod.Element("id").Value.ToString();
                            rowProdukt["Symbol_dostawca"] = string.Empty;
                            // With SymbolToId the shop id fills Symbol as well as Id; otherwise
                            // the product code is used.
                            if (Wejscie.Opcje.SymbolToId)
                            {
                                rowProdukt["Symbol"] = prod.Element("id").Value.ToString();
                            }
                            else
                            {
                                rowProdukt["Symbol"] = prod.Element("code").Value.ToString();
                            }

                            rowProdukt["Nazwa"] = prod.Element("product_name").Value.ToString();
                            var vat = 0M;
                            var cenaNetto = 0M;
                            var cenaZakupu = 0M;
                            var cenaPromo = 0M;
                            var waga = 0M;
                            var ilosc = 0M;
                            // Numbers are parsed by swapping the dot for a comma and using the
                            // thread culture, so "12.50" reads as 12.5 only when that culture uses
                            // a comma decimal separator; a failed parse leaves 0. The vat_rate,
                            // price_netto, weight and quantity elements must exist, since Value on
                            // a missing element throws and stops the whole import.
                            decimal.TryParse(prod.Element("vat_rate").Value.ToString().Replace(".", ","), out vat);
                            decimal.TryParse(prod.Element("price_netto").Value.ToString().Replace(".", ","), out cenaNetto);
                            // purchase_price and price_promo are optional and default to 0.
                            if (prod.Element("purchase_price") != null)
                            {
                                decimal.TryParse(prod.Element("purchase_price").Value.ToString().Replace(".", ","), out cenaZakupu);
                            }
                            if (prod.Element("price_promo") != null)
                            {
                                decimal.TryParse(prod.Element("price_promo").Value.ToString().Replace(".", ","), out cenaPromo);
                            }
                            decimal.TryParse(prod.Element("weight").Value.ToString().Replace(".", ","), out waga);
                            decimal.TryParse(prod.Element("quantity").Value.ToString().Replace(".", ","), out ilosc);
                            rowProdukt["Ilość"] = ilosc;
                            rowProdukt["Producent"] = prod.Element("producer_name").Value.ToString();
                            rowProdukt["Cena netto"] = cenaNetto;
                            rowProdukt["Stawka VAT [%]"] = vat.ToString();
                            // The wholesale price and all five category columns start at 0; the
                            // category loop below overwrites the latter.
                            rowProdukt["Cena hurt"] = 0;
                            rowProdukt["Cena promo"] = cenaPromo;
                            rowProdukt["Cena zakup"] = cenaZakupu;
                            rowProdukt["Waga"] = waga;
                            rowProdukt["Opis"] = prod.Element("product_description").Value.ToString();
                            rowProdukt["JM"] = prod.Element("unit").Value.ToString();
                            rowProdukt["Kategoria"] = 0;
                            rowProdukt["Kategoria2"] = 0;
                            rowProdukt["Kategoria3"] = 0;
                            rowProdukt["Kategoria4"] = 0;
                            rowProdukt["Kategoria5"] = 0;
                            var i = 1;
                            if (prod.Elements("category") != null)
                            {
                                // Each category element holds a path split on '/', and the values
                                // Kategorie.Pomoc.GetIdFromName returns for its segments are added
                                // together, so segments yielding 3 and 7 store 10. The first
                                // category fills Kategoria, the next four fill Kategoria2 to
                                // Kategoria5, and any further ones are ignored.
                                foreach (var cat in prod.Elements("category"))
                                {
                                    var catPath = cat.Value.ToString();
                                    var sub = 0;
                                    foreach (var catName in catPath.Split('/'))
                                    {
                                        sub += Kategorie.Pomoc.GetIdFromName(catName);
                                    }
                                    if (i == 1)
                                    {
                                        rowProdukt["Kategoria"] = sub;
                                    }
                                    else
                                        if (i < 6)
                                    {
                                        rowProdukt["Kategoria" + i.ToString()] = sub;
                                    }
                                    i += 1;
                                }
                            }

                            // The EAN column is filled from an attribute named exactly "EAN",
                            // compared case-sensitively; with several matches the last one wins.
                            if (prod.Element("attributes")?.Elements("attribute") != null && prod.Element("attributes").Elements("attribute").Count() > 0)
                            {
                                foreach (var feature in prod.Element("attributes").Elements("attribute"))
                                {
                                    if (feature.Element("name").Value.ToString() == "EAN")
                                    {
                                        rowProdukt["EAN"] = feature.Element("value").Value.ToString();
                                    }
                                }
                            }

                            // The product row is added before its variants and images, which
                            // reference its Id.
                            result.Tables[0].Rows.Add(rowProdukt);

                            #endregion Produkt

                            #region Warianty

                            // Each combination becomes a row in table 1, linked to the product by
                            // the product's shop id.
                            if (prod.Element("combinations")?.Elements("combination") != null && prod.Element("combinations").Elements("combination").Count() > 0)
                            {
                                var attr2 = new CechaProduktuPomoc();
                                foreach (var variant in prod.Element("combinations").Elements("combination"))
                                {
                                    var add = true;
                                    var wariant = 0;
                                    var quantity2 = variant.Element("quantity")?.Value?.ToString();
                                    #region wariant

                                    var rowVariant = result.Tables[1].NewRow();
                                    rowVariant["Produkt"] = prod.Element("id").Value.ToString();
                                    rowVariant["Symbol"] = variant.Element("code").Value.ToString();
                                    rowVariant["EAN"] = string.Empty;
                                    rowVariant["Ilość"] = quantity2.ToDecimal(".");
                                    rowVariant["Id"] = variant.Element("id").Value.ToString();
                                    var modVal = 0M;
                                    // The price value uses the same dot-to-comma parse as the
                                    // product prices and stays 0 when unparsable.
                                    decimal.TryParse(variant.Element("price_value").Value.ToString().Replace(".", ","), out modVal);
                                    var modMod = variant.Element("price_modifier").Value.ToString();
                                    // The variant price is derived from the product net price.
                                    // With a net price of 100 and a value of 10, "+" gives 110 and
                                    // "-" gives 90. "%" computes 100 + 100 × value, so a value of
                                    // 0.1 gives 110. Any other modifier, including "=", stores the
                                    // product net price unchanged.
                                    switch (modMod)
                                    {
                                        case "+":
                                            rowVariant["Cena"] = cenaNetto + modVal;
                                            break;

                                        case "-":
                                            rowVariant["Cena"] = cenaNetto - modVal;
                                            break;

                                        case "%":
                                            rowVariant["Cena"] = cenaNetto + (cenaNetto * modVal);
                                            break;

                                        default:
                                            rowVariant["Cena"] = cenaNetto;
                                            break;
                                    }
                                    // The variant EAN comes from params and, unlike the product
                                    // EAN, the name is compared ignoring case.
                                    if (variant.Element("params")?.Elements("param") != null && variant.Element("params").Elements("param").Count() > 0)
                                    {
                                        foreach (var feature in variant.Element("params").Elements("param"))
                                        {
                                            if (feature.Element("name").Value?.ToString().ToLower() == "ean")
                                            {
                                                rowVariant["EAN"] = feature.Element("value").Value.ToString();
                                            }
                                        }
                                    }
                                    // The first attribute fills Cecha and Wartosc, the second
                                    // fills Cecha2 and Wartosc2, and a variant with a third
                                    // attribute is not added at all.
                                    if (variant.Element("attributes")?.Elements("attribute") != null)
                                    {
                                        foreach (var feature in variant.Element("attributes").Elements("attribute"))
                                        {
                                            if (wariant == 0)
                                            {
                                                rowVariant["Cecha"] = feature.Element("name").Value.ToString();
                                                rowVariant["Wartosc"] = feature.Element("value").Value.ToString();
                                            }
                                            else
                                            {
                                                if (wariant == 1)
                                                {
                                                    rowVariant["Cecha2"] = feature.Element("name").Value.ToString();
                                                    rowVariant["Wartosc2"] = feature.Element("value").Value.ToString();
                                                }
                                                else
                                                {
                                                    add = false;
                                                }
                                            }
                                            wariant += 1;
                                        }
                                    }
                                    if (add)
                                    {
                                        result.Tables[1].Rows.Add(rowVariant);
                                    }

                                    #endregion wariant
                                }
                            }

                            #endregion Warianty

                            #region Grafiki

                            if (prod.Element("images")?.Elements("image") != null && prod.Element("images").Elements("image").Count() > 0)
                            {
                                // The first image of each product is marked as default ("1") and
                                // the rest "0". Image rows copy the product row's Id and Symbol,
                                // so they follow the SymbolToId choice.
                                var defIst = true;
                                foreach (var photo in prod.Element("images").Elements("image"))
                                {
                                    var rowPhoto = result.Tables[5].NewRow();
                                    rowPhoto["produkt"] = rowProdukt["Id"];
                                    rowPhoto["symbol"] = rowProdukt["Symbol"];
                                    rowPhoto["Sciezka"] = photo.Element("url").Value.ToString();
                                    rowPhoto["Domyslne"] = defIst == true ? "1" : "0";
                                    defIst = false;
                                    result.Tables[5].Rows.Add(rowPhoto);
                                }
                            }

                            #endregion Grafiki
                        }
                        // Same window advance as in the static overload.
                        if (prodId == end)
                        {
                            prodId += 1;
                        }
                        else if (endbased > end)
                        {
                            prodId = end;
                        }
                        else
                        {
                            prodId = endbased;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the static overloads there is no ErrMsg out parameter; the message and
                // stack trace go to evLog.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    StackTrace = ex.StackTrace,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.BladPogramu
                });
            }
            return result;
        }

        /// <summary>
        /// Returns CacheObject as it is; nothing is fetched from the shop.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Not supported for this shop: logs NieDostepne and returns false.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.NieDostepne
            });
            return false;
        }

        #region pozostale klasy

        /// <summary>
        /// Carries the two XML strings from SetProduct: Products for SetProducts and Quantities for
        /// SetProductQuantities.
        /// </summary>
        public class xmlProducts
        {
            public string Products { get; set; }

            public string Quantities { get; set; }
        }

        /// <summary>
        /// Pair of shop id and product code, as read from the id and code elements of the shop's
        /// product list.
        /// </summary>
        public class zBazy
        {
            public string Id { get; set; }

            public string Symbol { get; set; }
        }

        #endregion pozostale klasy
    }
}
