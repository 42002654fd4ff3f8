/*
 * Sends products from the ERP side to a Sote shop through its SOAP services, and reads the shop's
 * products, producers and tax rates back. Each public operation follows the same order: register
 * credentials, get a session token, open a product, producer or webapi client, point it at the
 * shop URL, then send requests that carry the token and the pl_PL culture. Lists are read in
 * pages, either up to a count the shop reports or until a page comes back short. Results go to
 * Wyjscie.Produkty, and errors go to evLog instead of being thrown.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.objekty;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Migrations;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using calbetro.WSDL.SoteAPI;
using calbetro.WSDL.SoteProduct;
using calbetro.WSDL.SoteProducer;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for one shop configuration, identified by Wejscie.IdUstawienia. The
    /// instance keeps lookup lists between calls, so producers and tax rates loaded once are reused
    /// by later products handled through the same object.
    /// </summary>
    internal class Sote : IProdukt
    {
        /// <summary>
        /// Creates the input, output, event log and cache list. xTaxes, xProducers, xProducts and
        /// xPhotos stay null until GetDane or GetProdukty creates them, so the list loaders and
        /// PobierzProdukty need GetDane to have run first.
        /// </summary>
        public Sote ()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }
        /// <summary>
        /// Dictionary entries for the shop's tax rates, producers and products, tagged by Typ.
        /// GetDane fills it on the first run and on later runs only adds or changes entries, so the
        /// caller can keep the same list and pass it back in.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Dziennik zdarzeń
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// pojedynczy produkt na wejściu
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// pojedynczy produkt na wyjściu
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Returns an empty list, so no extra SKU statuses are reported for this shop.
        /// </summary>
        public List<ShopStatus> OtherSKU () => new List<ShopStatus>();

        /// <summary>
        /// Targets of GetTaxesLists and GetProducerLists. GetDane creates them empty and, when
        /// loading succeeds, the same list objects become lTax and lProducer.
        /// </summary>
        public List<ShopTax> xTaxes { get; set; }
        public List<ShopProducer> xProducers { get; set; }
        /// <summary>
        /// Products read by GetProdukty for PobierzProdukty; GetProdukty replaces this list on
        /// every call.
        /// </summary>
        private List<GetProductListResponse> xProducts { get; set; }
        /// <summary>
        /// Image buffer for one product at a time. GetProductImageList appends to it, and
        /// PobierzProdukty clears it after copying each product's images.
        /// </summary>
        private List<GetProductImageListResponse> xPhotos { get; set; }


        /// <summary>
        /// Tax rates known to the shop, matched by exact VAT value. GetTax fills and extends it,
        /// and GetDane replaces it with the freshly loaded list.
        /// </summary>
        List<ShopTax> lTax = new List<ShopTax>();
        /// <summary>
        /// Producers known to the shop. GetProducer fills it when it is first needed, and both
        /// GetProducer and AddProducerToProduct append every producer they create, so later
        /// products reuse the new id without another call.
        /// </summary>
        List<ShopProducer> lProducer = new List<ShopProducer>();
        /// <summary>
        /// Sends clearCache to the shop's webapi endpoint and returns CacheObject unchanged. A
        /// failure is logged with a CleanCache prefix, and the list is still returned.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            try
            {
                // Credentials are registered before the token is requested; every public entry
                // point in this class repeats this pair before it opens a client.
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "webapi");
                using (var service = new calbetro.WSDL.SoteAPI.stWebApiBackendPortTypeClient(endPoint))
                {
                    // The client is built from the configured endpoint name, then its address is
                    // replaced with the shop URL from GetUrl. The same two-step setup comes before
                    // every service call in this class.
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "webapi")));
                    var clearCache = new clearCache();
                    clearCache._session_hash = token;
                    clearCache._culture = "pl_PL";
                    service.clearCache(clearCache);
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "CleanCache: " + e.Message,
                    StackTrace = e.StackTrace,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error
                });
            }

            return CacheObject;
        }
        /// <summary>
        /// Returns the shop's tax id for a VAT percentage, or an empty string when it cannot. With
        /// an empty lTax it loads all rates page by page and searches them. With a filled lTax it
        /// searches and, when the rate is missing, creates it in the shop and caches it. The
        /// caller's open product client and token are reused, so no new session starts here.
        /// </summary>
        private string GetTax(double vat, calbetro.WSDL.SoteProduct.stProductPortTypeClient service, string token)
        {
            var Wynik = string.Empty;
            try
            {
                // On this first-load branch the loaded list is only searched, so a rate the shop
                // lacks yields an empty id instead of being added.
                if (lTax.Count == 0)
                {
                    var cTax = new CountTax();
                    cTax._session_hash = token;
                    cTax._culture = "pl_PL";
                    var rTax = service.CountTax(cTax);
                    int offset = 0;
                    int lTax1 = 0;
                    int limit = 50;
                    // The reported count drives paging in steps of 50: a count of 120 gives
                    // offsets 0, 50 and 100, which means three GetTaxList calls. A count that does
                    // not parse leaves lTax1 at 0, and nothing is read.
                    int.TryParse(rTax._count, out lTax1);
                    while (offset < lTax1)
                    {
                        GetTaxList getTaxList = new GetTaxList();
                        getTaxList._limit = limit.ToString();
                        getTaxList._offset = offset.ToString();
                        getTaxList._session_hash = token;
                        getTaxList._culture = "pl_PL";
                        var xxTax = service.GetTaxList(getTaxList);
                        lTax.AddRange(xxTax.ToList().Select(a => new ShopTax { Id = a.id, Vat = a.vat, IdUstawienia = Wejscie.IdUstawienia }));
                        offset = offset + limit;
                    }
                    if (lTax != null && lTax.Count() > 0)
                    {
                        // The comparison is exact on double, so 23 matches a rate stored as 23 but
                        // not one stored as 23.0001.
                        var finzT = lTax.Where(a => a.Vat == vat).FirstOrDefault();
                        if (finzT != null)
                        {
                            Wynik = finzT.Id;
                        }
                    }
                }
                else
                {

                    var finzT = lTax.Where(a => a.Vat == vat).FirstOrDefault();
                    if (finzT != null)
                    {
                        Wynik = finzT.Id;
                    }
                    else
                    {
                        // The new rate is named from its value, so 8 becomes "8%". It is made the
                        // shop default only when the value equals 23.
                        var xxTax = service.AddTax(new AddTax()
                        {
                            _session_hash = token,
                            vat = vat,
                            vat_name = string.Format("{0}%", vat),
                            is_default = vat == 23 ? "1" : "0",
                            _culture = "pl_PL",
                        });
                        lTax.Add(new ShopTax { Id = xxTax.id, IdUstawienia = Wejscie.IdUstawienia, Vat = vat });
                        Wynik = xxTax.id;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one inside the page loop, yields an empty id. Rates
                // already appended to lTax before the failure stay in the list.
                Wynik = string.Empty;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas pobierania stawki VAT dla produktu *{0}* Opis: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Wynik;
        }
        /// <summary>
        /// Finds a producer id by name, ignoring case and surrounding spaces. It loads the full
        /// producer list the first time it is used, and adds the producer to the shop when no entry
        /// matches. Returns an empty string on any failure. Unlike GetTax, it opens its own
        /// producer client and session.
        /// </summary>
        private string GetProducer(string producer)
        {
            var Wynik = string.Empty;
            try
            {
                if (lProducer.Count == 0)
                {
                    Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                    var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                    var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "producer");
                    using (var service = new calbetro.WSDL.SoteProducer.stProducerPortTypeClient(endPoint))
                    {
                        service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "producer")));
                        var xCountProducer = service.CountProducer(new CountProducer()
                        {
                            _session_hash = token,
                            _culture = "pl_PL"
                        });
                        int offset = 0;
                        // This local count hides the lProducer field, which is why the loop
                        // appends to this.lProducer.
                        int lProducer = 0;
                        int limit = 50;
                        int.TryParse(xCountProducer._count, out lProducer);
                        while (offset < lProducer)
                        {
                            GetProducerList getProducerList = new GetProducerList();
                            getProducerList._limit = limit.ToString();
                            getProducerList._offset = offset.ToString();
                            getProducerList._session_hash = token;
                            getProducerList._culture = "pl_PL";
                            var xxProducer = service.GetProducerList(getProducerList);
                            this.lProducer.AddRange(xxProducer.ToList().Select(a => new ShopProducer() { Id = a.id, Name = a.name, IdUstawienia = Wejscie.IdUstawienia }));
                            offset = offset + limit;
                        }
                    }
                }
                // Both sides are trimmed and lower-cased, so " Abc " matches a stored "abc". A
                // null producer argument, or a cached entry with a null Name, throws here and
                // sends control to the catch.
                var xfinz = lProducer.Where(a => a.Name.ToLower().Trim() == producer.Trim().ToLower()).FirstOrDefault();
                if (xfinz != null)
                {
                    Wynik = xfinz.Id;
                }
                else
                {
                    // No match: the producer is created in the shop, cached under the name as
                    // given, and its new id is returned.
                    Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                    var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                    var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "producer");
                    using (var service = new calbetro.WSDL.SoteProducer.stProducerPortTypeClient(endPoint))
                    {
                        service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "producer")));
                        var xAddProducer = service.AddProducer(new AddProducer()
                        {
                            _session_hash = token,
                            name = producer,
                            _culture = "pl_PL"
                        });
                        lProducer.Add(new ShopProducer { Id = xAddProducer.id, IdUstawienia = Wejscie.IdUstawienia, Name = producer });
                        Wynik = xAddProducer.id;
                    }
                }
            }
            catch (Exception e)
            {
                Wynik = string.Empty;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Wynik;
        }
        /// <summary>
        /// Creates a producer with the given name, caches it, and returns the new id, or an empty
        /// string on failure. It requests a token without calling SetAuthorizationParams, so it
        /// relies on credentials already registered, such as by the start of Dokladna. Errors are
        /// swallowed without a log entry.
        /// </summary>
        private string AddProducerToProduct(string producer)
        {
            var Wynik = string.Empty;
            try
            {
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "producer");
                using (var service = new calbetro.WSDL.SoteProducer.stProducerPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "producer")));
                    var xAddProducer = service.AddProducer(new AddProducer()
                    {
                        _session_hash = token,
                        name = producer,
                        _culture = "pl_PL"
                    });
                    lProducer.Add(new ShopProducer { Id = xAddProducer.id, IdUstawienia = Wejscie.IdUstawienia, Name = producer });
                    Wynik = xAddProducer.id;
                }
            }
            catch
            {
                Wynik = string.Empty;
            }
            return Wynik;
        }
        /// <summary>
        /// Looks a product up by code and returns the shop's record, or null when the call throws.
        /// </summary>
        private GetProductByCodeResponse GetProduct(string code, calbetro.WSDL.SoteProduct.stProductPortTypeClient service, string token)
        {
            GetProductByCodeResponse Result = null;
            try
            {
                Result = service.GetProductByCode(new GetProductByCode()
                {
                    code = code,
                    _session_hash = token,
                    _culture = "pl_PL",
                });
            }
            catch (Exception e)
            {
                // A failure with exactly this message is kept out of the log. Any failure still
                // returns null, which Dokladna treats as a product to add and Szybka as one to
                // look up no further.
                if (e.Message != "Błędny numer ID.")
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd podczas wyszukiwania produktu po symbolu. Symbol produktu to: *{0}* Opis: {1}", code, e.Message),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = e.StackTrace,
                        Type = EventType.Error,
                    });
                }
            }
            return Result;
        }
        /// <summary>
        /// Adds or updates the single product in Wejscie.Produkt and returns true when the shop
        /// confirms it. It resolves the producer and tax ids first, then looks the product up by
        /// p_PN. A new product gets a full AddProduct built from the input. An existing one has the
        /// shop's current record copied into UpdateProduct, and only the fields whose
        /// CzyAktualizowac flags are set are overwritten. On success the shop id goes to Wyjscie
        /// through AddProduktOutPut, and images may be removed afterwards.
        /// </summary>
        public bool Dokladna()
        {
            bool Wynik = false;
            // Authorization runs outside the try, so a failure here reaches the caller instead of
            // being logged.
            Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            try
            {
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    int rStatus = 0;
                    // producer starts as "0", and the update path leaves the shop's producer
                    // unchanged while it is still "0".
                    string producer = "0";
                    string tax = "";
                    double jakaStawka = 0;
                    var xfinz = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, service, token);
                    // An empty list goes through GetProducer, which loads all producers and
                    // matches without regard to case. A filled list is matched by exact name, and
                    // a miss creates the producer through AddProducerToProduct.
                    if (lProducer == null || lProducer.Count() == 0)
                    {
                        producer = GetProducer(Wejscie.Produkt.Opis.p_Producent);
                    }
                    else
                    {
                        producer = (from a in lProducer
                                    where a.Name == Wejscie.Produkt.Opis.p_Producent
                                    select a.Id).Count() == 0 ? string.Empty : (from a in lProducer
                                                                                where a.Name == Wejscie.Produkt.Opis.p_Producent
                                                                                select a.Id).FirstOrDefault().ToString();
                        if (producer == "0" || string.IsNullOrWhiteSpace(producer))
                        {
                            producer = AddProducerToProduct(Wejscie.Produkt.Opis.p_Producent);
                        }
                    }
                    // VAT text that does not parse leaves jakaStawka at 0, which is then looked up
                    // as a 0% rate.
                    double.TryParse(Wejscie.Produkt.Cena.p_VAT, out jakaStawka);
                    // With rates already cached, a VAT value missing from the list leaves tax
                    // empty; only an empty cache goes through GetTax.
                    if (lTax != null && lTax.Count() > 0)
                    {
                        var x = (lTax.Where(a => a.Vat == jakaStawka)).FirstOrDefault();
                        if (x != null)
                        {
                            tax = x.Id.ToString();
                        }
                    }
                    else
                    {
                        tax = GetTax(jakaStawka, service, token);
                    }
                    // The shop has no record for this code, so the product is created.
                    if (xfinz == null)
                    {
                        int intRet = 0;
                        // A KategoriaId that does not parse sends category "0".
                        int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out intRet);
                        var push = new calbetro.WSDL.SoteProduct.AddProduct();
                        push.active = Wejscie.Produkt.Stan.p_Widok ? "1" : "0";
                        push.availability_id = Wejscie.Produkt.Stan.p_CzasDostepnosci;
                        push.category_id = intRet.ToString();
                        push.code = Wejscie.Produkt.Wlasciwosci.p_PN;
                        push.description = Wejscie.Produkt.Opis.p_Opis;
                        push.name = Wejscie.Produkt.Opis.p_Nazwa;
                        // The SRP is sent as the old gross price only when it is higher than the
                        // gross price. For example, SRP 120 against price 99 sends 120; otherwise
                        // the Specified flag keeps it out of the request.
                        push.old_price_brutto = (double)Wejscie.Produkt.Cena.Brutto.p_SRP;
                        push.old_price_bruttoSpecified = Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena ? true : false;

                        // Prices are sent net: price_bruttoSpecified is false, so price_brutto is
                        // left out of the request.
                        push.price = (double)Wejscie.Produkt.Cena.Netto.p_Cena;
                        push.price_brutto = (double)Wejscie.Produkt.Cena.Brutto.p_Cena;
                        push.price_bruttoSpecified = false;
                        push.producer_id = producer.ToString();
                        push.short_description = Wejscie.Produkt.Opis.p_Skrot;
                        push.stock = (double)Wejscie.Produkt.Stan.Ilosc;
                        push.stockSpecified = true;
                        push.tax_id = tax;
                        push.uom = Wejscie.Produkt.Opis.p_JM;
                        push._culture = "pl_PL";
                        push._session_hash = token;
                        // With visibility updates turned off, new products are always created
                        // inactive, whatever p_Widok says.
                        if (!Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                        {
                            push.active = "0";
                        }
                        if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                        {
                            push.man_code = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                        }
                        // The URL slug comes from the product name through Magento2.UsunZnaki,
                        // then trimmed.
                        push.url = Magento2.UsunZnaki(Wejscie.Produkt.Opis.p_Nazwa, true, true, true).Trim();
                        push.weight = (double)Wejscie.Produkt.Wlasciwosci.p_Waga;
                        push.weightSpecified = true;


                        push.price = (double)Wejscie.Produkt.Cena.Netto.p_Cena;
                        push.price_bruttoSpecified = false;
                        // Wholesale levels a, b and c take the net p_Hurt, Poziom3 and Poziom4
                        // prices, each only when it is above zero. Their gross counterparts are
                        // marked unspecified.
                        if (Wejscie.Produkt.Cena.Netto.p_Hurt > 0)
                        {
                            push.wholesale_a_netto = (double)Wejscie.Produkt.Cena.Netto.p_Hurt;
                            push.wholesale_a_nettoSpecified = true;
                            push.wholesale_a_bruttoSpecified = false;
                        }
                        if (Wejscie.Produkt.Cena.Netto.Poziom3 > 0)
                        {
                            push.wholesale_b_netto = (double)Wejscie.Produkt.Cena.Netto.Poziom3;
                            push.wholesale_b_bruttoSpecified = false;
                            push.wholesale_b_nettoSpecified = true;
                        }
                        if (Wejscie.Produkt.Cena.Netto.Poziom4 > 0)
                        {
                            push.wholesale_c_netto = (double)Wejscie.Produkt.Cena.Netto.Poziom4;
                            push.wholesale_c_bruttoSpecified = false;
                            push.wholesale_c_nettoSpecified = true;
                        }
                        // Variants of a new product go into product_options as one text line per
                        // variant, carrying the net price and the stock.
                        if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
                        {
                            string xOptions = string.Empty;
                            foreach (var item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                            {
                                if (!string.IsNullOrEmpty(item.Atrybut.Nazwa) && !string.IsNullOrEmpty(item.Atrybut.Nazwa2))
                                {
                                    // Two attributes join names and values with dashes. Names
                                    // Kolor and Rozmiar, values Czerwony and M, price 20 and stock
                                    // 3 give "Kolor-Rozmiar|Czerwony-M:20,netto,,3,0" followed by
                                    // Environment.NewLine. Numbers are formatted with the current
                                    // culture.
                                    xOptions += string.Format("{0}-{5}|{1}-{6}:{2},netto,,{3},0{4}", item.Atrybut.Nazwa, item.Atrybut.Wartosc, item.Cena.Netto.p_Cena, item.Stan.Ilosc, Environment.NewLine, item.Atrybut.Nazwa2, item.Atrybut.Wartosc2);
                                }
                                else if (!string.IsNullOrEmpty(item.Atrybut.Nazwa2))
                                {
                                    // When only the second attribute has a name, the line uses
                                    // Nazwa2 and Wartosc2 alone, for example
                                    // "Rozmiar|M:20,netto,,3,0".
                                    xOptions += string.Format("{0}|{1}:{2},netto,,{3},0{4}", item.Atrybut.Nazwa2, item.Atrybut.Wartosc2, item.Cena.Netto.p_Cena, item.Stan.Ilosc, Environment.NewLine);
                                }
                                else
                                {
                                    // Otherwise the first attribute is used, even when its name is
                                    // empty.
                                    xOptions += string.Format("{0}|{1}:{2},netto,,{3},0{4}", item.Atrybut.Nazwa, item.Atrybut.Wartosc, item.Cena.Netto.p_Cena, item.Stan.Ilosc, Environment.NewLine);
                                }

                            }
                            if (!string.IsNullOrEmpty(xOptions))
                            {
                                push.product_options = xOptions;
                            }
                        }
                        // Success means the response has an id. A missing id leaves Wynik false
                        // and rStatus 0, with no log entry.
                        var xsProduct = service.AddProduct(push);
                        if (!string.IsNullOrEmpty(xsProduct.id))
                        {
                            int.TryParse(xsProduct.id, out rStatus);
                            AddProduktOutPut(rStatus, 0, Wejscie);
                            Wynik = true;
                        }
                    }
                    else
                    {
                        // Existing product: every field below is copied from the shop record, so
                        // fields whose flags are off are sent with the shop's current values.
                        var up = new calbetro.WSDL.SoteProduct.UpdateProduct();
                        up.active = xfinz.active;
                        up.availability_id = xfinz.availability_id;
                        up.code = xfinz.code;
                        up.description = xfinz.description;
                        up.id = xfinz.id;
                        up.is_stock_validated = xfinz.is_stock_validated;
                        up.man_code = xfinz.man_code;
                        up.name = xfinz.name;

                        up.old_price = xfinz.old_price;
                        up.old_priceSpecified = xfinz.old_priceSpecified;
                        up.old_price_brutto = xfinz.old_price_brutto;
                        up.old_price_bruttoSpecified = xfinz.old_price_bruttoSpecified;
                        up.points_earn = xfinz.points_earn;
                        up.points_only = xfinz.points_only;
                        up.points_value = xfinz.points_value;
                        up.producer_id = xfinz.producer_id;
                        up.product_options = xfinz.product_options;
                        up.short_description = xfinz.short_description;
                        up.stock = xfinz.stock;
                        up.stockSpecified = xfinz.stockSpecified;
                        up.tax_id = xfinz.tax_id;
                        up.uom = xfinz.uom;
                        up.url = xfinz.url;
                        up.weight = xfinz.weight;
                        up.weightSpecified = xfinz.weightSpecified;
                        up._culture = "pl_PL";
                        up._session_hash = token;
                        // The producer is overwritten only when its flag is on and a producer id
                        // other than "0" was resolved.
                        if (Wejscie.Opcje.CzyAktualizowac.Producent)
                        {
                            if (producer != "0")
                            {
                                up.producer_id = producer.ToString();
                            }
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.VAT)
                        {
                            up.tax_id = tax;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Stan)
                        {
                            up.stock = (double)Wejscie.Produkt.Stan.Ilosc;
                            up.stockSpecified = true;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.JM)
                        {
                            up.uom = Wejscie.Produkt.Opis.p_JM;
                        }
                        // category_id is not among the copied fields. It is set only here, and
                        // only when KategoriaId parses as an integer.
                        if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
                        {
                            int intRet = 0;
                            if (int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out intRet))
                            {
                                up.category_id = intRet.ToString();
                            }
                        }
                        // The SRP test compares gross values but sends the net SRP as old_price:
                        // gross SRP 123 against gross price 100 sends the net SRP, and otherwise
                        // old_price 0 is sent. With the flag off, both old-price flags are
                        // unspecified, so the copied old prices are left out of the request.
                        if (Wejscie.Opcje.CzyAktualizowac.CenaSRP)
                        {
                            if (Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                            {
                                up.old_price = (double)Wejscie.Produkt.Cena.Netto.p_SRP;
                                up.old_priceSpecified = true;
                                up.old_price_bruttoSpecified = false;
                            }
                            else
                            {
                                up.old_price = 0;
                                up.old_priceSpecified = true;
                                up.old_price_bruttoSpecified = false;
                            }

                        }
                        else
                        {
                            up.old_price_bruttoSpecified = false;
                            up.old_priceSpecified = false;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
                        {
                            up.name = Wejscie.Produkt.Opis.p_Nazwa;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
                        {
                            up.short_description = Wejscie.Produkt.Opis.p_Skrot;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Opis)
                        {
                            up.description = Wejscie.Produkt.Opis.p_Opis;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                        {
                            up.active = Wejscie.Produkt.Stan.p_Widok ? "1" : "0";
                        }
                        // Net retail and wholesale prices follow the same rules as on add. The
                        // retail price itself is not copied from the shop, so without this flag no
                        // retail price is sent. With the flag off, the shop's six wholesale values
                        // and their flags are copied back.
                        if (Wejscie.Opcje.CzyAktualizowac.Cena)
                        {
                            up.price = (double)Wejscie.Produkt.Cena.Netto.p_Cena;
                            up.priceSpecified = true;
                            up.price_bruttoSpecified = false;
                            if (Wejscie.Produkt.Cena.Netto.p_Hurt > 0)
                            {
                                up.wholesale_a_netto = (double)Wejscie.Produkt.Cena.Netto.p_Hurt;
                                up.wholesale_a_nettoSpecified = true;
                                up.wholesale_a_bruttoSpecified = false;
                            }
                            if (Wejscie.Produkt.Cena.Netto.Poziom3 > 0)
                            {
                                up.wholesale_b_netto = (double)Wejscie.Produkt.Cena.Netto.Poziom3;
                                up.wholesale_b_nettoSpecified = true;
                                up.wholesale_b_bruttoSpecified = false;
                            }
                            if (Wejscie.Produkt.Cena.Netto.Poziom4 > 0)
                            {
                                up.wholesale_c_netto = (double)Wejscie.Produkt.Cena.Netto.Poziom4;
                                up.wholesale_c_nettoSpecified = true;
                                up.wholesale_c_bruttoSpecified = false;
                            }
                        }
                        else
                        {
                            up.wholesale_a_brutto = xfinz.wholesale_a_brutto;
                            up.wholesale_a_bruttoSpecified = xfinz.wholesale_a_bruttoSpecified;
                            up.wholesale_a_netto = xfinz.wholesale_a_netto;
                            up.wholesale_a_nettoSpecified = xfinz.wholesale_a_nettoSpecified;
                            up.wholesale_b_brutto = xfinz.wholesale_b_brutto;
                            up.wholesale_b_bruttoSpecified = xfinz.wholesale_b_bruttoSpecified;
                            up.wholesale_b_netto = xfinz.wholesale_b_netto;
                            up.wholesale_b_nettoSpecified = xfinz.wholesale_b_nettoSpecified;
                            up.wholesale_c_brutto = xfinz.wholesale_c_brutto;
                            up.wholesale_c_bruttoSpecified = xfinz.wholesale_c_bruttoSpecified;
                            up.wholesale_c_netto = xfinz.wholesale_c_netto;
                            up.wholesale_c_nettoSpecified = xfinz.wholesale_c_nettoSpecified;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Wage)
                        {
                            up.weight = (double)Wejscie.Produkt.Wlasciwosci.p_Waga;
                            up.weightSpecified = true;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.EAN)
                        {
                            if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                            {
                                up.man_code = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                            }
                        }
                        // Availability changes only for a non-blank value other than "0", so "0"
                        // keeps the shop's current availability.
                        if (Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
                        {
                            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Stan.p_CzasDostepnosci))
                            {
                                if (Wejscie.Produkt.Stan.p_CzasDostepnosci != "0")
                                {
                                    up.availability_id = Wejscie.Produkt.Stan.p_CzasDostepnosci;
                                }
                            }
                        }


                        // When the input has variants, product_options is rebuilt with one line
                        // per variant: the attribute names and values, then a JSON object of gross
                        // price, stock and variant code. Without variants, the copied options are
                        // sent unchanged.
                        if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
                        {
                            string xOptions = string.Empty;

                            foreach (var item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                            {

                                var Opwanie = new OpcjaWariantu()
                                {
                                    cena = item.Cena.Brutto.p_Cena,
                                    kod = item.Wlasciwosci.p_PNcecha,
                                    magazyn = item.Stan.Ilosc,
                                };
                                if (!string.IsNullOrEmpty(item.Atrybut.Nazwa) && !string.IsNullOrEmpty(item.Atrybut.Nazwa2))
                                {
                                    // Kolor/Czerwony and Rozmiar/M give
                                    // "Kolor-Rozmiar|Czerwony-M", a space, then the JSON. These
                                    // lines end in a bare newline character, not
                                    // Environment.NewLine as on add.
                                    xOptions += string.Format("{0}-{2}|{1}-{3} {4}\n", item.Atrybut.Nazwa, item.Atrybut.Wartosc, item.Atrybut.Nazwa2, item.Atrybut.Wartosc2, JsonConvert.SerializeObject(Opwanie));
                                }
                                else if (!string.IsNullOrEmpty(item.Atrybut.Nazwa2))
                                {
                                    xOptions += string.Format("{0}|{1} {2}\n", item.Atrybut.Nazwa2, item.Atrybut.Wartosc2, JsonConvert.SerializeObject(Opwanie));
                                }
                                else
                                {
                                    xOptions += string.Format("{0}|{1} {2}\n", item.Atrybut.Nazwa, item.Atrybut.Wartosc, JsonConvert.SerializeObject(Opwanie));
                                }
                            }
                            if (!string.IsNullOrEmpty(xOptions))
                            {
                                up.product_options = xOptions;
                            }
                        }

                        // Success means an _update value of "1", and then the existing shop id is
                        // reported.
                        var sx = service.UpdateProduct(up);
                        if (sx._update == "1")
                        {
                            int.TryParse(xfinz.id, out rStatus);
                            AddProduktOutPut(rStatus, 0, Wejscie);
                            Wynik = true;
                        }
                    }
                    // Image removal runs after the add or update. rStatus holds the shop id on
                    // success and 0 otherwise.
                    if (Wejscie.Opcje.imgUsun)
                    {
                        RemoveImage(rStatus.ToString(), service, token);
                    }
                }
            }
            catch (Exception e)
            {
                Wynik = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas aktualizacji produktu met. dokładną dla symbolu *{0}* Opis: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Wynik;
        }
        /// <summary>
        /// Deletes every image the shop lists for a product id, one call per image, using the
        /// caller's open client and token. A failure stops the remaining deletions and is logged.
        /// </summary>
        private void RemoveImage(string id, calbetro.WSDL.SoteProduct.stProductPortTypeClient service, string token)
        {
            try
            {
                var xMain = service.GetProductImageList(new calbetro.WSDL.SoteProduct.GetProductImageList()
                {
                    product_id = id,
                    _culture = "pl_PL",
                    _session_hash = token
                });
                foreach (GetProductImageListResponse item in xMain)
                {
                    service.DeleteProductImage(new DeleteProductImage()
                    {
                        id = item.id,
                        _culture = "pl_PL",
                        _session_hash = token
                    });
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd poczas usuwania zdjęcia do produktu o symbolu *{0}* Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
        }
        /// <summary>
        /// Records a successful export as a ProduktOutPut in Wyjscie.Produkty, with the shop id,
        /// variant id, current time and input values. Dystrybutor is read from the Wejscie property
        /// instead of the parameter; each call in this class passes Wejscie, so both are the same.
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, input wejscie)
        {
            var PO = new ProduktOutPut();
            PO.Paczka = wejscie.Opcje.PaczkaSK;
            PO.Sklep = wejscie.IdUstawienia;
            PO.IdSklepu = productId;
            PO.Symbol = wejscie.Produkt.Wlasciwosci.p_PN;
            PO.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            PO.DBName = wejscie.DBName;
            PO.Nazwa = wejscie.Produkt.Opis.p_Nazwa;
            PO.Data = DateTime.Now;
            PO.Status = true;
            PO.Cena = wejscie.Produkt.Cena.Netto.p_Cena;
            PO.Wirtualny = wejscie.Produkt.Wlasciwosci.p_Wirtualny;
            PO.IdAtrybutu = variantId;
            PO.Ilosc = wejscie.Produkt.Stan.Ilosc;
            PO.Produkt = wejscie.Produkt.Wlasciwosci.Produkt;
            Wyjscie.Produkty.Add(PO);
        }
        /// <summary>
        /// Appends every shop producer to xProducers in pages of 50 and returns true once all pages
        /// are read. xProducers must already exist; GetDane creates it just before calling.
        /// </summary>
        public bool GetProducerLists()
        {
            var Result = false;
            try
            {
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "producer");
                using (var service = new calbetro.WSDL.SoteProducer.stProducerPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "producer")));
                    var xCountProducer = service.CountProducer(new CountProducer()
                    {
                        _session_hash = token,
                        _culture = "pl_PL"
                    });
                    int offset = 0;
                    int lProducer = 0;
                    int limit = 50;
                    int.TryParse(xCountProducer._count, out lProducer);
                    while (offset < lProducer)
                    {
                        var xxProducer = service.GetProducerList(new GetProducerList()
                        {
                            _limit = limit.ToString(),
                            _offset = offset.ToString(),
                            _session_hash = token,
                            _culture = "pl_PL"
                        });
                        // Entries are appended without clearing, so GetDane creates a fresh list
                        // before each call to keep entries from repeating.
                        xProducers.AddRange(xxProducer.ToList().Select(a => new ShopProducer() { Id = a.id, Name = a.name, IdUstawienia = Wejscie.IdUstawienia }));
                        offset = offset + limit;
                    }
                    Result = true;
                }
            }
            catch (Exception e)
            {
                Result = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd poczas pobierania producentów. Opis błędu: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Result;
        }
        /// <summary>
        /// Appends all images of one product to xPhotos in pages of 50 and returns true on success;
        /// the caller clears xPhotos afterwards. The count request carries no culture, while the
        /// list requests do.
        /// </summary>
        public bool GetProductImageList(string prod_id)
        {
            var Result = false;
            try
            {
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    var countProductImage = service.CountProductImage(new CountProductImage()
                    {
                        _session_hash = token,
                        product_id = prod_id
                    });
                    int offset = 0;
                    int lPhotos = 0;
                    int limit = 50;
                    int.TryParse(countProductImage._count, out lPhotos);
                    while (offset < lPhotos)
                    {
                        var xxPhotos = service.GetProductImageList(new GetProductImageList()
                        {
                            product_id = prod_id,
                            _limit = limit.ToString(),
                            _offset = offset.ToString(),
                            _session_hash = token,
                            _culture = "pl_PL"
                        });
                        xPhotos.AddRange(xxPhotos.ToList());
                        offset = offset + limit;
                    }
                    Result = true;
                }
            }
            catch (Exception e)
            {
                Result = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd poczas pobierania zdjęć do produktu *{0}*ze sklepu internetowego . Opis błędu: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Result;
        }
        /// <summary>
        /// Reads every tax rate into xTaxes in pages of 50, in the same way as GetProducerLists,
        /// and returns true when done.
        /// </summary>
        public bool GetTaxesLists()
        {
            var Result = false;
            try
            {
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    var cTax = new CountTax();
                    cTax._session_hash = token;
                    cTax._culture = "pl_PL";
                    var rTax = service.CountTax(cTax);
                    int offset = 0;
                    int lTax = 0;
                    int limit = 50;
                    int.TryParse(rTax._count, out lTax);
                    while (offset < lTax)
                    {
                        var xxTax = service.GetTaxList(new GetTaxList()
                        {
                            _limit = limit.ToString(),
                            _offset = offset.ToString(),
                            _session_hash = token,
                            _culture = "pl_PL"
                        });
                        xTaxes.AddRange(xxTax.ToList().Select(a => new ixraLio.Eksport.Interface.Produkt.Sote.ShopTax { Id = a.id, Vat = a.vat, IdUstawienia = Wejscie.IdUstawienia }));
                        offset = offset + limit;
                    }
                    Result = true;
                }
            }
            catch (Exception e)
            {
                Result = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd poczas pobierania stawek VAT produktowych. Opis błędu: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Result;
        }
        /// <summary>
        /// Builds or refreshes CacheObject with the shop's tax rates, producers and products, and
        /// reloads lProducer and lTax for later Dokladna calls. Taxes are read only when the cache
        /// holds none. Producers and products are read in full on the first run, and afterwards
        /// only from the newest Updated date found in the cache.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // All working lists are replaced, so the Count checks below always pass and producers
            // and tax rates are reloaded on every call. If a load fails, the lookup list stays
            // empty, and Dokladna later loads it on demand.
            xProducers = new List<ShopProducer>();
            xProducts = new List<GetProductListResponse>();
            xPhotos = new List<GetProductImageListResponse>();
            lProducer = new List<ShopProducer>();
            lTax = new List<ShopTax>();
            xTaxes = new List<ShopTax>();
            if (lProducer.Count() == 0)
            {
                if (GetProducerLists())
                {
                    lProducer = xProducers;
                }
            }
            if (lTax.Count() == 0)
            {
                if (GetTaxesLists())
                {
                    lTax = xTaxes;
                }
            }
            try
            {
                if (CacheObject == null)
                {
                    CacheObject = new List<DictionaryShop>();
                }
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    var cTax = new CountTax();
                    cTax._session_hash = token;
                    cTax._culture = "pl_PL";
                    var rTax = service.CountTax(cTax);
                    // Tax rates are added to the cache only once; later calls keep the cached
                    // entries as they are.
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Taxes).Count() == 0)
                    {
                        int offset = 0;
                        int lTax = 0;
                        // Dictionary loads use pages of 500, so a count of 1200 gives offsets 0,
                        // 500 and 1000. long.Parse on an id that is not numeric throws and ends
                        // the whole refresh in the catch.
                        int limit = 500;
                        int.TryParse(rTax._count, out lTax);
                        while (offset < lTax)
                        {
                            var xxTax = service.GetTaxList(new GetTaxList()
                            {
                                _limit = limit.ToString(),
                                _offset = offset.ToString(),
                                _session_hash = token,
                                _culture = "pl_PL"
                            });
                            CacheObject.AddRange(xxTax.ToList().Select(a => new DictionaryShop
                            {
                                Id = long.Parse(a.id),
                                Name = a.vat_name,
                                AdditionalInformation = a.vat.ToString(),
                                Typ = TypDictionary.Taxes,
                                Updated = DateTime.Now
                            }));
                            offset = offset + limit;
                        }
                    }
                }
                using (var service = new calbetro.WSDL.SoteProducer.stProducerPortTypeClient(Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "producer")))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "producer")));
                    var xCountProducer = service.CountProducer(new CountProducer()
                    {
                        _session_hash = token,
                        _culture = "pl_PL"
                    });
                    // First run: all producers are added with the shop's updated_at time.
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() == 0)
                    {
                        int offset = 0;
                        int lProducer = 0;
                        int limit = 500;
                        int.TryParse(xCountProducer._count, out lProducer);
                        while (offset < lProducer)
                        {
                            var xxProducer = service.GetProducerList(new GetProducerList()
                            {
                                _limit = limit.ToString(),
                                _offset = offset.ToString(),
                                _session_hash = token,
                                _culture = "pl_PL"
                            });
                            CacheObject.AddRange(xxProducer.ToList().Select(a => new DictionaryShop
                            {
                                Id = long.Parse(a.id),
                                Name = a.name,
                                Typ = TypDictionary.Producer,
                                Updated = a.updated_at
                            }));
                            offset = offset + limit;
                        }
                    }
                    else if (CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() > 0)
                    {
                        // Later runs ask only for producers modified since the newest cached
                        // Updated. Paging still uses the total producer count, in steps of 200, so
                        // 450 producers mean three requests even when few have changed.
                        var data = CacheObject.Where(a => a.Typ == TypDictionary.Producer).Max(a => a.Updated);
                        if (data != null)
                        {
                            int offset = 0;
                            int lProducer = 0;
                            int limit = 200;
                            int.TryParse(xCountProducer._count, out lProducer);
                            while (offset < lProducer)
                            {
                                var xxProducer = service.GetProducerList(new GetProducerList()
                                {
                                    _limit = limit.ToString(),
                                    _offset = offset.ToString(),
                                    _session_hash = token,
                                    _culture = "pl_PL",
                                    _modified_from = data.Value
                                });
                                foreach (var item in xxProducer.ToList())
                                {
                                    // A known producer gets the new name, IsUpdated set and
                                    // Updated set to the local time instead of the shop's time. An
                                    // unknown one is added with the shop's updated_at and
                                    // IsUpdated set.
                                    var xf = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Id == long.Parse(item.id)).FirstOrDefault();
                                    if (xf != null)
                                    {
                                        xf.IsUpdated = true;
                                        xf.Updated = DateTime.Now;
                                        xf.Name = item.name;
                                    }
                                    else
                                    {
                                        CacheObject.Add(new DictionaryShop
                                        {
                                            Id = long.Parse(item.id),
                                            Name = item.name,
                                            Typ = TypDictionary.Producer,
                                            Updated = item.updated_at,
                                            IsUpdated = true
                                        });
                                    }
                                }
                                offset = offset + limit;
                            }
                        }
                    }
                }
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    int offset = 0;
                    int limit = 100;
                    // Products are read until a page returns fewer than 100. limit takes the page
                    // size, offset grows by 100, and the loop goes on only after a full page. 250
                    // products give pages of 100, 100 and 50; exactly 200 need a third call that
                    // returns none.
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() == 0)
                    {
                        do
                        {
                            var xProducts = service.GetProductList(new GetProductList()
                            {
                                _modified_to = DateTime.Now,
                                _modified_toSpecified = true,
                                _limit = limit.ToString(),
                                _offset = offset.ToString(),
                                _session_hash = token,
                                _culture = "pl_PL"
                            });

                            limit = xProducts.Count();
                            offset = offset + 100;
                            CacheObject.AddRange(xProducts.ToList().Select(a => new DictionaryShop
                            {
                                Id = long.Parse(a.id),
                                Name = a.name,
                                SKU = a.code,
                                Typ = TypDictionary.Product,
                                AdditionalInformation = a.man_code,
                                Updated = a.updated_at
                            }));
                        } while (limit == 100);
                    }
                    else if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() > 0)
                    {
                        // Later runs ask for products modified since the newest cached Updated and
                        // append them without matching existing ids, so a changed product is added
                        // as another entry.
                        var data = CacheObject.Where(a => a.Typ == TypDictionary.Product).Max(a => a.Updated);
                        if (data != null)
                        {
                            offset = 0;
                            limit = 100;
                            do
                            {
                                var xProducts = service.GetProductList(new GetProductList()
                                {
                                    _modified_from = data.Value,
                                    _modified_fromSpecified = true,
                                    _limit = limit.ToString(),
                                    _offset = offset.ToString(),
                                    _session_hash = token,
                                    _culture = "pl_PL"
                                });

                                limit = xProducts.Count();
                                offset = offset + 100;
                                CacheObject.AddRange(xProducts.ToList().Select(a => new DictionaryShop
                                {
                                    Id = long.Parse(a.id),
                                    Name = a.name,
                                    SKU = a.code,
                                    Typ = TypDictionary.Product,
                                    AdditionalInformation = a.man_code,
                                    Updated = a.updated_at
                                }));
                            } while (limit == 100);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors here are logged as Info with no stack trace, and whatever CacheObject
                // gathered before the failure is still returned.
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd w metodzie GetDane. Opis: {0}", e.Message),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = EventType.Info,
                    });
                }
            }
            return CacheObject;
        }
        /// <summary>
        /// Reads every shop product modified up to now into xProducts, stopping at the first short
        /// page as GetDane does. Errors are logged as Info and leave the products read so far.
        /// </summary>
        public void GetProdukty()
        {
            xProducts = new List<GetProductListResponse>();
            try
            {
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    int offset = 0;
                    int limit = 100;
                    do
                    {
                        var xProducts = service.GetProductList(new calbetro.WSDL.SoteProduct.GetProductList()
                        {
                            _modified_to = DateTime.Now,
                            _modified_toSpecified = true,
                            _limit = limit.ToString(),
                            _offset = offset.ToString(),
                            _session_hash = token,
                            _culture = "pl_PL"
                        });
                        limit = xProducts.Count();
                        offset = offset + 100;
                        this.xProducts.AddRange(xProducts.ToList());

                    } while (limit == 100);
                }
            }
            catch (Exception e)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd w metodzie GetProdukty. Opis: {0}", e.Message),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = EventType.Info,
                    });
                }
            }
        }
        /// <summary>
        /// Converts the shop's products into the DataSet from ProduktyPomoc.GetDS. Each product
        /// gets a row in table 0, and unless BezEksportuZdjec is set, each image gets a row in
        /// table 5. Producer names come from xProducers, so GetDane should have run first. Any
        /// exception returns null instead of a partial DataSet.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            GetProdukty();
            var otp = ProduktyPomoc.GetDS();
            try
            {

                foreach (var xProduct in xProducts)
                {
                    DataRow dr = otp.Tables[0].NewRow();
                    dr["Eksport"] = true;
                    if (!string.IsNullOrWhiteSpace(xProduct.uom))
                    {
                        // A blank unit defaults to "szt.".
                        dr["JM"] = xProduct.uom;
                    }
                    else
                    {
                        dr["JM"] = "szt.";
                    }
                    dr["Id"] = xProduct.id;
                    dr["Symbol_dostawca"] = string.Empty;
                    // SymbolToId puts the shop id into Symbol instead of the product code.
                    if (Wejscie.Opcje.SymbolToId)
                    {
                        dr["Symbol"] = xProduct.id;
                    }
                    else
                    {
                        dr["Symbol"] = xProduct.code;
                    }
                    var Nazwa = string.Empty;
                    if (!string.IsNullOrWhiteSpace(xProduct.name))
                    {
                        Nazwa = xProduct.name;
                    }
                    else
                    {
                        Nazwa = "-";
                    }
                    dr["Nazwa"] = Nazwa;

                    var roducent = string.Empty;
                    // Producer ids are matched as strings against xProducers, and an unknown id
                    // leaves the producer blank.
                    if (xProduct.producer_id != null)
                    {
                        var xproducer = xProducers.Where(a => a.Id == xProduct.producer_id).FirstOrDefault();
                        if (xproducer != null)
                        {
                            roducent = xproducer.Name;
                        }
                    }
                    decimal netto, ilosc, vat;

                    netto = (decimal)xProduct.price;
                    ilosc = (decimal)xProduct.stock;
                    // Casting double to decimal throws OverflowException for NaN or values outside
                    // the decimal range, and the catch then discards the whole export.
                    vat = (decimal)xProduct.vat;
                    dr["Producent"] = roducent;
                    dr["Cena netto"] = netto;
                    dr["Stawka VAT [%]"] = vat;
                    dr["Waga"] = xProduct.weight;
                    var Dlugi = string.Empty;
                    var Krotki = string.Empty;

                    // The long description is stored as it is, HTML included; only the short one
                    // is stripped below.
                    Dlugi = xProduct.description;
                    Krotki = xProduct.short_description;
                    // Strips HTML tags with a non-greedy match, so "<b>Nowy</b> model" becomes
                    // "Nowy model". A null short description gives an empty string.
                    Krotki = Regex.Replace(Krotki ?? string.Empty, "<.*?>", string.Empty);
                    dr["Opis"] = Dlugi;
                    dr["Krótki opis"] = Krotki;
                    dr["Kategoria"] = xProduct.category_id;
                    dr["ProductUrl"] = xProduct.url;
                    // Wholesale prices are filled only when both the gross and net level-a prices
                    // are specified. The round trip through ToString and TryParse uses the current
                    // culture both ways.
                    if (xProduct.wholesale_a_bruttoSpecified && xProduct.wholesale_a_nettoSpecified)
                    {
                        var PriceHurt = 0m;
                        var PriceHurtBrutto = 0m;
                        decimal.TryParse(xProduct.wholesale_a_brutto.ToString(), out PriceHurtBrutto);
                        decimal.TryParse(xProduct.wholesale_a_netto.ToString(), out PriceHurt);
                        dr["Cena hurt"] = PriceHurt;
                        dr["Cena hurt brutto"] = PriceHurtBrutto;
                    }

                    dr["Cena promo"] = 0;
                    dr["Cena zakup"] = 0;
                    dr["Ilość"] = ilosc;
                    // man_code goes into EAN only when ean.IsValidEan accepts it; otherwise the
                    // column is empty.
                    if (!string.IsNullOrWhiteSpace(xProduct.man_code) && ean.IsValidEan(xProduct.man_code))
                    {
                        dr["EAN"] = xProduct.man_code;
                    }
                    else
                    {
                        dr["EAN"] = string.Empty;
                    }
                    // Dimensions are written only when the shop marks them as specified; otherwise
                    // the columns keep their defaults.
                    if (xProduct.heightSpecified)
                    {
                        dr["Wysokosc"] = xProduct.height;
                    }
                    if (xProduct.depthSpecified)
                    {
                        dr["Dlugosc"] = xProduct.depth;
                    }
                    if (xProduct.widthSpecified)
                    {
                        dr["Szerokosc"] = xProduct.width;
                    }
                    otp.Tables[0].Rows.Add(dr);
                    if (!Wejscie.Opcje.BezEksportuZdjec)
                    {
                        // Images are fetched per product, and the first one returned is marked as
                        // the default image.
                        if (GetProductImageList(xProduct.id))
                        {
                            var xxFirst = true;
                            if (xPhotos != null && xPhotos.Count > 0)
                            {
                                foreach (var item in xPhotos)
                                {
                                    // Invalid base64 throws, and through the outer catch the whole
                                    // DataSet is discarded.
                                    var binary = Convert.FromBase64String(item.image);
                                    DataRow dp = otp.Tables[5].NewRow();
                                    dp["Sciezka"] = "base64";
                                    dp["produkt"] = xProduct.id;
                                    dp["symbol"] = xProduct.code;
                                    dp["Base64"] = binary;
                                    dp["Domyslne"] = xxFirst ? "1" : "0";
                                    xxFirst = false;
                                    otp.Tables[5].Rows.Add(dp);
                                }
                            }
                            // Clearing here keeps this product's images out of the next product's
                            // rows. After a failed fetch the list is not cleared.
                            xPhotos.Clear();
                        }

                    }
                }
            }
            catch (Exception e)
            {
                otp = null;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return otp;
        }

        /// <summary>
        /// Always returns true with no separate attribute step; variants are sent in
        /// product_options.
        /// </summary>
        public bool SetAtrybut() => true;

        /// <summary>
        /// Quick update for a package. For each main item it finds the shop id, then sends only
        /// stock, gross prices, old price, visibility, availability and variant options, as the
        /// flags allow. Variant items, those with CzyJestAtrybut true, are matched to their main
        /// item by Symbol2. Each item has its own try, so one failure is logged and the rest go on.
        /// The method returns false only when session or client setup fails.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            bool Wynik = false;
            try
            {
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    long rStatus = 0;
                    foreach (item _prod in xProdukt.Produkty.Cast<item>().Where(a => a.CzyJestAtrybut == false).ToList())
                    {
                        try
                        {
                            // TryParse sets rStatus to 0 when SklepId is not a number, so no id
                            // carries over from the previous item. A 0 triggers a lookup by
                            // Symbol2, and a found id is written back to the item.
                            long.TryParse(_prod.SklepId, out rStatus);
                            if (rStatus == 0)
                            {
                                var xfinz = GetProduct(_prod.Symbol2, service, token);
                                if (xfinz != null)
                                {
                                    long.TryParse(xfinz.id, out rStatus);
                                    _prod.SklepId = rStatus.ToString();
                                }
                            }
                            if (rStatus > 0)
                            {
                                double xStock = 0;
                                double.TryParse(_prod.Ilosc, out xStock);

                                var sx = new UpdateProduct();
                                sx._session_hash = token;
                                sx._culture = "pl_PL";
                                sx.id = _prod.SklepId;
                                sx.stock = xStock;
                                // Stock and gross price are always filled in, but they go into the
                                // request only when their flags are on. The net price is marked
                                // unspecified.
                                sx.stockSpecified = Wejscie.Opcje.CzyAktualizowac.StanSzybka;
                                sx.priceSpecified = false;
                                sx.price_brutto = (double)_prod.Brutto1;
                                sx.price_bruttoSpecified = Wejscie.Opcje.CzyAktualizowac.CenaSzybka;

                                // With SRPSzybka on, a gross SRP higher than Brutto1 becomes the
                                // old price, and otherwise 0 is sent. For example, SRP 150 against
                                // price 129 sends 150.
                                if (Wejscie.Opcje.CzyAktualizowac.SRPSzybka)
                                {
                                    if (_prod.CenaSRPBrutto > _prod.Brutto1)
                                    {
                                        sx.old_price_bruttoSpecified = true;
                                        sx.old_price_brutto = (double)_prod.CenaSRPBrutto;

                                    }
                                    else
                                    {
                                        sx.old_price_bruttoSpecified = true;
                                        sx.old_price_brutto = 0;
                                    }
                                }
                                else
                                {
                                    sx.old_price_bruttoSpecified = false;
                                    sx.old_priceSpecified = false;
                                }
                                // Brutto2, Brutto3 and Brutto4 fill wholesale levels a, b and c
                                // when they are positive.
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                {
                                    if (_prod.Brutto2 > 0)
                                    {
                                        sx.wholesale_a_brutto = (double)_prod.Brutto2;
                                        sx.wholesale_a_bruttoSpecified = true;
                                        sx.wholesale_c_nettoSpecified = false;
                                    }
                                    if (_prod.Brutto3 > 0)
                                    {
                                        sx.wholesale_b_brutto = (double)_prod.Brutto3;
                                        sx.wholesale_b_bruttoSpecified = true;
                                        sx.wholesale_b_nettoSpecified = false;
                                    }
                                    if (_prod.Brutto4 > 0)
                                    {
                                        sx.wholesale_c_brutto = (double)_prod.Brutto4;
                                        sx.wholesale_c_bruttoSpecified = true;
                                        sx.wholesale_c_nettoSpecified = false;
                                    }
                                }
                                if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                {
                                    // Visibility is on only when the lower-cased value is "on", so
                                    // "On" counts and "1" does not.
                                    sx.active = _prod.Widok.ToLower() == "on" ? "1" : "0";
                                }
                                if (Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                                {
                                    if (!string.IsNullOrWhiteSpace(_prod.CzasDostepnosci))
                                    {
                                        if (_prod.CzasDostepnosci != "0")
                                        {
                                            sx.availability_id = _prod.CzasDostepnosci;
                                        }
                                    }
                                }

                                // Variant lines use the gross Brutto1, Symbol3 and the parsed
                                // stock, in the same text format as the update path of Dokladna.
                                var xOpWar1 = xProdukt.Produkty.Cast<item>().Where(a => a.Symbol2 == _prod.Symbol2 && a.CzyJestAtrybut == true).ToList();
                                if (xOpWar1.Count > 0)
                                {
                                    var xOptions = string.Empty;
                                    foreach (var item in xOpWar1)
                                    {
                                        var xsStock = 0m;
                                        decimal.TryParse(item.Ilosc, out xsStock);
                                        OpcjaWariantu Opwanie = null;
                                        Opwanie = new OpcjaWariantu()
                                        {
                                            cena = item.Brutto1,
                                            kod = item.Symbol3,
                                            magazyn = xsStock,
                                        };
                                        if (!string.IsNullOrEmpty(item.CechaNazwa) && !string.IsNullOrEmpty(item.CechaNazwa2))
                                        {
                                            xOptions += string.Format("{0}-{2}|{1}-{3} {4}\n", item.CechaNazwa, item.CechaWartosc, item.CechaNazwa2, item.CechaWartosc2, JsonConvert.SerializeObject(Opwanie));
                                        }
                                        else if (!string.IsNullOrEmpty(item.CechaNazwa2))
                                        {
                                            xOptions += string.Format("{0}|{1} {2}\n", item.CechaNazwa2, item.CechaWartosc2, JsonConvert.SerializeObject(Opwanie));
                                        }
                                        else
                                        {
                                            xOptions += string.Format("{0}|{1} {2}\n", item.CechaNazwa, item.CechaWartosc, JsonConvert.SerializeObject(Opwanie));
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(xOptions))
                                    {
                                        sx.product_options = xOptions;
                                    }
                                }
                                var xsProduct = service.UpdateProduct(sx);
                                // On success a ProduktOutPut is built here from the package item.
                                // Ilosc is null when stock was not updated. Convert.ToDecimal and
                                // Convert.ToInt32 throw on text that is not numeric, and that is
                                // caught for this item only.
                                if (xsProduct._update == "1")
                                {
                                    ProduktOutPut PO = new ProduktOutPut();
                                    PO.Paczka = Wejscie.Opcje.PaczkaSK;
                                    PO.Sklep = Wejscie.IdUstawienia;
                                    PO.IdSklepu = rStatus;
                                    PO.Symbol = _prod.Symbol2;
                                    PO.Dystrybutor = _prod.Dystrybutor;
                                    PO.DBName = Wejscie.DBName;
                                    PO.Nazwa = _prod.Nazwa;
                                    PO.Data = DateTime.Now;
                                    PO.Status = true;
                                    PO.Cena = _prod.Netto1;
                                    PO.Wirtualny = _prod.WirtualnyId;
                                    PO.IdAtrybutu = 0;
                                    PO.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Convert.ToDecimal(_prod.Ilosc) : (decimal?)null;
                                    PO.Produkt = Convert.ToInt32(_prod.KluczObcy);
                                    Wyjscie.Produkty.Add(PO);
                                }
                                else
                                {
                                    // Any other _update value is logged as Info, with that value
                                    // as the message.
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Opis: " + xsProduct._update,
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = _prod.Symbol2,
                                        Type = EventType.Info,
                                    });
                                }
                            }
                            else
                            {
                                // The product has no shop id and none was found by Symbol2. A
                                // numeric Symbol is carried as ErpId in the warning.
                                var xErpid = 0;
                                int.TryParse(_prod.Symbol, out xErpid);
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = _prod.Symbol2,
                                    Type = EventType.Warning,
                                    ErpId = xErpid
                                });
                            }
                        }
                        catch (Exception e)
                        {
                            var evType = EventType.Error;
                            // That exact message is logged as a warning; every other failure is
                            // logged as an error.
                            if (e.Message == "Błędny numer ID.")
                            {
                                evType = EventType.Warning;
                            }
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd poczas aktualizacji produktu met. szybką o symbolu *{0}* . Opis błędu: {1}", _prod.Symbol2, e.Message),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = e.StackTrace,
                                Type = evType,
                                SKU = _prod.Symbol2
                            });
                        }
                    }
                }
                Wynik = true;
            }
            catch (Exception e)
            {
                Wynik = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas aktualizacji paczki produktów met. szybką. Opis: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Wynik;
        }


        /// <summary>
        /// Returns all shop products modified up to _data, stopping at the first short page. Unlike
        /// the other readers it has no try, so exceptions reach the caller.
        /// </summary>
        private List<GetProductListResponse> GetProducts(DateTime _data)
        {
            Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
            List<GetProductListResponse> MyResult = new List<GetProductListResponse>();
            using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
            {
                service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                int offset = 0;
                int limit = 100;
                do
                {
                    var xProducts = service.GetProductList(new calbetro.WSDL.SoteProduct.GetProductList()
                    {
                        _modified_to = _data,
                        _modified_toSpecified = true,
                        _limit = limit.ToString(),
                        _offset = offset.ToString(),
                        _session_hash = token,
                        _culture = "pl_PL"
                    });
                    limit = xProducts.Count();
                    offset = offset + 100;
                    MyResult.AddRange(xProducts.ToList());
                } while (limit == 100);
            }
            return MyResult;
        }

        /// <summary>
        /// For each product that DanezBazy.GetDane returns for this shop and package, sets the
        /// product inactive and its stock to zero, item by item. Returns true once the loop
        /// finishes, even when single items failed; only setup failures return false.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool Wynik = false;
            try
            {
                Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                var token = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                var endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
                var xxProducts = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog);
                using (var service = new calbetro.WSDL.SoteProduct.stProductPortTypeClient(endPoint))
                {
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                    foreach (var prod in xxProducts)
                    {
                        try
                        {
                            // psk_IdSklepu is read inside the per-item try. An item without a value
                            // is logged and the loop moves on.
                            var Id = prod.psk_IdSklepu.Value.ToString();
                            // The response is not checked, so only an exception marks an item as
                            // failed.
                            var sx = service.UpdateProduct(new UpdateProduct()
                            {
                                _session_hash = token,
                                _culture = "pl_PL",
                                active = "0",
                                stock = 0,
                                stockSpecified = true,
                                id = Id
                            });
                        }
                        catch (Exception e)
                        {
                            var evType = EventType.Error;
                            if (e.Message == "Błędny numer ID.")
                            {
                                evType = EventType.Warning;
                            }
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd podczas ukrywania produktów. Błąd przy symbolu *{0}* . Opis: {1} ", prod.psk_Kod, e.Message),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = e.StackTrace,
                                Type = evType,
                                SKU = prod.psk_Kod
                            });
                        }
                    }
                }
                Wynik = true;
            }
            catch (Exception e)
            {
                Wynik = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error,
                });
            }
            return Wynik;
        }

        /// <summary>
        /// Always returns false; nothing is sent for language versions.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name) => false;

        /// <summary>
        /// Producer id and name as read from the shop, tagged with the shop configuration id.
        /// </summary>
        public class ShopProducer
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public int IdUstawienia { get; set; }
        }
        /// <summary>
        /// Shop tax id with its VAT percentage; GetTax and Dokladna match on the exact Vat value.
        /// </summary>
        public class ShopTax
        {
            public string Id { get; set; }
            public double Vat { get; set; }
            public int IdUstawienia { get; set; }
        }
        /// <summary>
        /// JSON object added to each variant line in product_options. Null properties are left out
        /// except kod, which is written even when null; this class only sets cena, magazyn and kod.
        /// </summary>
        public class OpcjaWariantu
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? cena { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? stara_cena { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? magazyn { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? waga { get; set; }
            public string kod { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string ijm { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string zdjecie { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? id { get; set; }
        }
    }
}
