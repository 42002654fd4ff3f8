/*
 * Pushes product data to an online shop through a Connector web-service client, and reads the
 * shop's catalogue back into a DataSet. Dokladna, Szybka, SetAtrybut and Ukryj first call
 * CheckConnection, which reuses a static authenticated Connector while the shop Url stays the
 * same; Szybka and SetAtrybut dispose it afterwards, while Dokladna and Ukryj leave it stored.
 * Input comes from Wejscie, each processed product or variant is appended to Wyjscie.Produkty, and
 * failures become EventLogHelper entries in evLog rather than exceptions. For variants, feature
 * names and values are resolved through static caches and created on the shop when absent, before
 * an option is matched or added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bralaVik.Helpers.New;
using bralaVik.Helpers;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using ixraLio.pl.goshop.emo.www;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt. The connector and all caches are static, so every instance shares them.
    /// An instance pointed at a different Url replaces the connector another instance was using,
    /// the next time it calls CheckConnection.
    /// </summary>
    internal class GOShop : IProdukt
    {
        //Connector
        static Connector connector = null;

        //API Cache
        private static List<producentSklep> apiProducenci;
        /// <summary>
        /// Feature and feature-value caches are static and are loaded again whenever the shop Url
        /// differs from the one they were loaded for.
        /// </summary>
        private static List<atrybuty> apiAtrybuty;
        /// <summary>
        /// Feature-value cache. Each entry keeps its owning feature id in atrybut, so the same
        /// value text under two different features stays as two separate entries. DodajWartoscCechy
        /// appends every value it creates.
        /// </summary>
        private static List<atrybuty_wartosci> apiWartosc;
        /// <summary>
        /// Url that both feature caches currently belong to.
        /// </summary>
        private static string apiCechyUrl;

        #region Objects

        /// <summary>
        /// Starts as an empty list from the constructor; UpdateCache hands back this same instance.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Receives every error and notice. The methods catch exceptions and report through this
        /// list plus their bool result instead of rethrowing. The constructor creates it empty.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }

        public string szukajNazwa { get; set; }

        /// <summary>
        /// Carries the Url, Login, Pwd, IdUstawienia, options and the single product that Dokladna
        /// and SetAtrybut work on. Szybka takes its items from its paczka argument but still reads
        /// the Url and options here.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Every successfully processed product or variant ends up in Wyjscie.Produkty as one
        /// ProduktOutPut row.
        /// </summary>
        public output Wyjscie { get; set; }

        #endregion

        /// <summary>
        /// Returns the stored connector when its Url equals Wejscie.Url, without logging in again.
        /// Otherwise it builds a new Connector, authenticates it with Login and Pwd, and stores it
        /// only when doAuth succeeds; a failed doAuth returns null. Example: two calls with the
        /// same Url share one Connector, while a call with another Url authenticates anew and
        /// replaces the stored one. Callers log the bad-login message themselves when they get
        /// null.
        /// </summary>
        private Connector CheckConnection()
        {
            Connector Con = null;
            try
            {
                if (connector != null && connector.Url == this.Wejscie.Url)
                {
                    Con = connector;
                }
                else
                {
                    Con = new Connector();
                    Con.Url = this.Wejscie.Url;
                    if (Con.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                    {
                        connector = Con;
                    }
                    else
                    {
                        Con = null;
                        connector = null;

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged and clears the stored connector, so the next call
                // builds a new one.
                evLog.Add(new EventLogHelper { ErrMsg = ex.Message, StackTrace = ex.StackTrace, ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                connector = null;
            }

            return Con;
        }
        /// <summary>
        /// Because the static connector is reset here, every new instance authenticates again on
        /// its first call, even when the Url is unchanged.
        /// </summary>
        public GOShop()
        {
            this.Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
            connector = null;
        }

        /// <summary>
        /// Callers get a new empty list rather than null, so they can iterate the result without a
        /// check.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            // nie mamy pola drugi symbol - pustak zwracamy
            return new List<ShopStatus>();
        }



  

        /// <summary>
        /// dokuje dane o produkcie  http://www.goshop.pl/documentation/soap.api.v1.php#modif-product-descriptions-en
        /// </summary>
        /// <returns>czy aktualizacja produktu się powiodła</returns>
        public bool Dokladna()
        {
            // Creates or updates one product from Wejscie.Produkt, matched by the catalog number
            // p_PN. The steps run in order: producer and category; update or add; stop if there is
            // no id; EAN; option stock reset; descriptions; product stock; output row. It returns
            // false for a bad login, a product id below 1, failed descriptions or an exception. A
            // failed standard update also gives false, but the later steps still run. The
            // connector stays stored afterwards.
            bool _result = true;
            Connector Con = this.CheckConnection();
            try
            {
                
                if (Con != null)
                {
                    // An id above 0 selects the update path below; any other value leads to
                    // addProductWithOuterID.
                    int _productId = Con.getProductIDOnCatalogNumer(Wejscie.Produkt.Wlasciwosci.p_PN);
                    // The TryParse of p_VAT below replaces this starting value, giving 0 when the
                    // text does not parse. The rate is later truncated by the (int) casts, so 8.5
                    // is sent as 8.
                    decimal _taxRate = 23;
                    decimal _netPrice = Wejscie.Produkt.Cena.Netto.p_Cena;
                    decimal _weight = Wejscie.Produkt.Wlasciwosci.p_Waga;
                    decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out _taxRate);
                    bool _isEnadled = Wejscie.Produkt.Stan.p_Widok ? true : false;

                    #region Cache tabel API

                    //API Producenci cache
                    if (apiProducenci == null || !apiProducenci.Any(goShopProd => goShopProd.IdUstawienia == Wejscie.IdUstawienia))
                    {
                        // Producers are loaded for the current IdUstawienia and tagged with
                        // it. The lookup below filters by that tag, so another shop's
                        // entries are never matched.
                        apiProducenci = Con.getProducers()
                        .Select(a => new producentSklep()
                        {
                            id = a.producerID,
                            nazwa = a.producerName,
                            IdUstawienia = Wejscie.IdUstawienia
                        }).ToList();
                    }
                    #endregion

                    // Uses an exact, case-sensitive name match within the current IdUstawienia,
                    // and DefaultIfEmpty(0) turns no match into 0. Example: if the cache holds
                    // ("Alfa", 7) for settings 3, a product whose producer is "alfa" gets 0, so a
                    // new producer is created below.
                    int _producerId = apiProducenci.Where(goShopProd => goShopProd.nazwa == Wejscie.Produkt.Opis.p_Producent && goShopProd.IdUstawienia == Wejscie.IdUstawienia).Select(goShopProd => goShopProd.id).DefaultIfEmpty(0).FirstOrDefault();

                    if (_producerId == 0)
                    {
                        // The new producer is appended to the cache, so later products with the
                        // same producer in this run reuse its id instead of creating it again.
                        _producerId = Con.addProducer(Wejscie.Produkt.Opis.p_Producent);
                        apiProducenci.Add(new producentSklep { id = _producerId, nazwa = Wejscie.Produkt.Opis.p_Producent, IdUstawienia = Wejscie.IdUstawienia });
                    }

                    int _categoryID = 0;
                    Int32.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out _categoryID);
                    // A KategoriaId that is missing, non-numeric or 0 is sent as -1; any other
                    // parsed value is passed to the API unchanged.
                    if (_categoryID == 0)
                    {
                        _categoryID = -1;
                    }

                    
                    if (_productId > 0)
                    {

                        // On the update path, an EAN is pushed before the update only for the
                        // hosts tested in this chain, and only when p_kodkreskowy is not blank.
                        // The branches are chained with else, so at most one call is made.
                        if (Wejscie.Url.Contains("www.shop-one.example") && !String.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                        {
                            Con.setEan(_productId, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                        }
                        else if (Wejscie.Url.Contains("www.shop-two.example") && !String.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                        {
                            Con.setEan(_productId, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                        }
                        else if (Wejscie.Url.Contains("www.shop-three.example") && !String.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                        {
                            Con.setEan(_productId, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                        }
                        else if (Wejscie.Url.Contains("www.shop-four.example") && !String.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                        {
                            Con.setEan(_productId, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                        }

                        // The old-price update is part of each condition, so when it returns false
                        // control falls to the next branch and finally to the plain updateProduct.
                        // For this host it needs an active promotion with 0 < promo gross < gross.
                        // Example: gross 100 and promo gross 80 send the net promo price as the
                        // price and 100 as the old price.
                        if (Wejscie.Url.Contains("www.shop-five.example") && this.Wejscie.Produkt.AtrybutyProduktu.p_Promocja && this.Wejscie.Produkt.Cena.Brutto.p_CenaPromo > decimal.Zero && this.Wejscie.Produkt.Cena.Brutto.p_CenaPromo < this.Wejscie.Produkt.Cena.Brutto.p_Cena
                            && Con.updateProductWithOldPrice(_productId, Wejscie.Produkt.Opis.p_Nazwa, this.Wejscie.Produkt.Cena.Netto.p_CenaPromo, this.Wejscie.Produkt.Cena.Brutto.p_Cena, (int)_taxRate, _categoryID, _producerId, Wejscie.Produkt.Wlasciwosci.p_PN, _isEnadled, Wejscie.Produkt.Wlasciwosci.p_PN, _weight))
                        {
                            _result = true;
                            // Images are removed only after an update succeeded and only when
                            // imgUsun is set; the add path never removes images.
                            if (this.Wejscie.Opcje.imgUsun)
                            {
                                Con.removeProductImages(_productId);
                            }
                        }
                        else if ((Wejscie.Url.Contains("www.shop-three.example") || Wejscie.Url.Contains("www.shop-two.example"))
                            && Con.updateProductWithOldPrice(_productId, Wejscie.Produkt.Opis.p_Nazwa, _netPrice, Wejscie.Produkt.Cena.Brutto.p_SRP, (int)_taxRate, _categoryID, _producerId, Wejscie.Produkt.Wlasciwosci.p_PN, _isEnadled, Wejscie.Produkt.Wlasciwosci.p_PN, _weight))
                        {
                            _result = true;
                            if (this.Wejscie.Opcje.imgUsun)
                            {
                                Con.removeProductImages(_productId);
                            }
                        }
                        else
                        {
                            //dla produktu aktualizacja nie poszla probujemy std 
                            if (Con.updateProduct(_productId, Wejscie.Produkt.Opis.p_Nazwa, _netPrice, (int)_taxRate, _categoryID, _producerId, Wejscie.Produkt.Wlasciwosci.p_PN, _isEnadled, Wejscie.Produkt.Wlasciwosci.p_PN, _weight))
                            {
                                _result = true;
                                if (this.Wejscie.Opcje.imgUsun)
                                {
                                    Con.removeProductImages(_productId);
                                }
                            }
                            else
                            {
                                // A failed standard update marks the result false. Execution still
                                // continues with EAN, descriptions, stock and the output row,
                                // because _productId is still positive.
                                _result = false;
                                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji produktu w webservice GOShop.", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                            }
                        }
                    }
                    else
                    {
                        // p_PN is passed in two argument positions, as in the update calls. A
                        // returned id of 0 or less is handled by the check below.
                        _productId = Con.addProductWithOuterID(Wejscie.Produkt.Opis.p_Nazwa, _netPrice, (int)_taxRate, _categoryID, _producerId, Wejscie.Produkt.Wlasciwosci.p_PN, _isEnadled, Wejscie.Produkt.Wlasciwosci.p_PN, _weight);
                        if (_productId > 0)
                        {
                            _result = true;
                        }
                    }

                    // This stops the method before descriptions, stock or output whenever no
                    // usable id exists, so such a product never gets a ProduktOutPut row.
                    if (_productId < 1)
                    {
                        _result = false;
                        evLog.Add(new EventLogHelper { ErrMsg = string.Format("Webservice GOShop, produkt o symbolu *{0}* ma identyfikator mniejszy niż 1. Z jakiś względów sklep nie chce go założyć. Proponuje się zmienić symbol.", Wejscie.Produkt.Wlasciwosci.p_PN), ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                        return _result;
                    }

                    // This runs after both the add and the update path, so on this host a newly
                    // added product also gets its EAN. An updated product on this host receives
                    // the same setEan call a second time.
                    if ((Wejscie.Url.Contains("www.shop-one.example")) && (!String.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy)))
                    {
                        Con.setEan(_productId, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                    }

                    if (Wejscie.Opcje.SendAtrybuty)
                    {
                        // When attribute sending is on, option stock is zeroed before descriptions
                        // and the product-level stock are written.
                        Con.setOptionStockToZero(_productId);
                    }
                    // A failed description update ends the method with false before any stock is
                    // sent and before the output row is added.
                    if (!Con.setProductDescriptions(_productId, Wejscie.Produkt.Opis.p_Skrot, Wejscie.Produkt.Opis.p_Opis))
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = string.Format("Produkt *{0}*. Błąd przy aktualizacji opisów dla produktów.", Wejscie.Produkt.Wlasciwosci.p_PN), ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                        _result = false;
                        return _result;
                    }

                    // Ilosc
                    Con.setStockValue(_productId, -1, (int)Wejscie.Produkt.Stan.Ilosc);

                    // The stock just sent was truncated by the (int) cast, for example 4.6 became
                    // 4, while this row keeps the decimal Ilosc. IdAtrybutu stays 0 on
                    // product-level rows, Status is set to true, and Cena is the regular net price
                    // even when a promo price was sent.
                    ProduktOutPut _pout = new ProduktOutPut();

                    _pout.Paczka = Wejscie.Opcje.PaczkaSK;
                    _pout.Sklep = this.Wejscie.IdUstawienia;
                    _pout.IdSklepu = _productId;
                    _pout.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    _pout.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    _pout.DBName = Wejscie.DBName;
                    _pout.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    _pout.Data = DateTime.Now;
                    _pout.Status = true;
                    _pout.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                    _pout.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    _pout.IdAtrybutu = 0;
                    _pout.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    _pout.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                    // Dodajemy wynik produktu do wyjscia
                    Wyjscie.Produkty.Add(_pout);

                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                    _result = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception from the API calls or from reading Wejscie ends the run with false
                // and is logged with p_PN as SKU. Steps already sent to the shop stay applied.
                _result = false;
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji produktu (webservice GOShop). Opis : " + ex.Message, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = ex.StackTrace, Type = EventType.Error });
                }
            }
            finally
            {
                // This only clears the local variable; the static connector keeps its login for
                // the next call.
                Con = null;
            }

            return _result;
        }





        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            // Quick bulk update of the items in xProdukt. Each item has its own try block, so one
            // failing item is logged and the loop continues with the rest. Names, categories and
            // descriptions are not sent. It writes price (unless TylkoStan is set), stock and
            // visibility, or a variant's price and stock. Only a bad login or an exception outside
            // the loop returns false; per-item failures appear only in evLog.
            bool _result = true;
            Connector Con = this.CheckConnection();
            try
            {
                if (Con != null)
                {
                    string Url = this.Wejscie.Url;
                    foreach (item _produkt in xProdukt.Produkty)
                    {
                        try
                        {
                            // When SklepId yields 0, the product is looked up by Symbol2, and the
                            // found id is written back into the item so the caller's paczka
                            // carries it afterwards.
                            int _productId = IntHelper.ParseString(_produkt.SklepId);
                            if (_productId == 0)
                            {
                                _productId = Con.getProductIDOnCatalogNumer(_produkt.Symbol2);
                                _produkt.SklepId = _productId.ToString();
                            }
                            decimal _net = _produkt.Netto1;
                            // The quantity is parsed as decimal and truncated when sent: 3.7
                            // becomes 3 on the shop, while the output row keeps 3.7.
                            decimal _qty = DecimalHelper.ParseString(_produkt.Ilosc);

                            if (_productId > 0)
                            {
                                // For this host a non-blank KodKreskowy is sent as EAN before any
                                // other update, on every path.
                                if (Wejscie.Url.Contains("www.shop-four.example") && !String.IsNullOrWhiteSpace(_produkt.KodKreskowy))
                                {
                                    Con.setEan(_productId, _produkt.KodKreskowy);
                                }
                                // Produkt wszystkie dane bez atrubytow 

                                if (!Wejscie.Opcje.SendAtrybuty)
                                {
                                    // TylkoStan restricts the update to stock and visibility, so
                                    // the price on the shop is left as it is.
                                    if (!this.Wejscie.Opcje.TylkoStan)
                                    {
                                        Con.setProductPrice(_productId, _net);
                                    }
                                    Con.setStockValue(_productId, -1, (int)_qty);
                                    // The product is enabled only when Widok is exactly "on"; any
                                    // other text, including null, disables it.
                                    Con.setProductEnabled(_produkt.Widok == "on", _productId);
                                    // wynik
                                    ProduktOutPut _pout = new ProduktOutPut();
                                    _pout.IdAtrybutu = 0;
                                    _pout.IdSklepu = _productId;
                                    _pout.Sklep = this.Wejscie.IdUstawienia;
                                    _pout.Symbol = _produkt.Symbol2;
                                    _pout.Ilosc = _qty;
                                    _pout.Data = DateTime.Now;
                                    _pout.Cena = _produkt.Netto1;
                                    _pout.Dystrybutor = _produkt.Dystrybutor;
                                    _pout.Nazwa = _produkt.Nazwa;
                                    _pout.Status = _produkt.Widok == "0" ? true : false;
                                    _pout.Paczka = Wejscie.Opcje.PaczkaSK;
                                    _pout.DBName = Wejscie.DBName;
                                    _pout.Wirtualny = _produkt.WirtualnyId;
                                    // If this conversion throws, the shop updates for this item
                                    // have already been sent but no output row is added. The
                                    // per-item catch logs it with Symbol2.
                                    _pout.Produkt = Convert.ToInt32(_produkt.KluczObcy);
                                    Wyjscie.Produkty.Add(_pout);
                                }
                                else
                                {
                                    // produkt z atrybutami
                                    if (String.IsNullOrWhiteSpace(_produkt.CechaWartosc) && String.IsNullOrWhiteSpace(_produkt.CechaWartosc2))
                                    {
                                            // wysyla dane na opcje produkty bez cech zeruje ilosci jesli zawsze chcemy wysyłać to najpierw wyzeruj czy dodac opcje
                                            if (Wejscie.Opcje.SendAtrybuty)
                                            {
                                                // Items with both feature values blank take the
                                                // product-level path even when attributes are sent.
                                                // Option stock is zeroed first, then price, stock
                                                // and visibility are written as in the branch above.
                                                Con.setOptionStockToZero(_productId);
                                            }
                                            if (!Wejscie.Opcje.TylkoStan)
                                            {
                                                Con.setProductPrice(_productId, _net);
                                            }
                                            Con.setStockValue(_productId, -1, (int)_qty);
                                            Con.setProductEnabled(_produkt.Widok == "on", _productId);
                                            // wynik
                                            ProduktOutPut _pout = new ProduktOutPut();
                                            _pout.IdAtrybutu = 0;
                                            _pout.IdSklepu = _productId;
                                            _pout.Sklep = this.Wejscie.IdUstawienia;
                                            _pout.Symbol = _produkt.Symbol2;
                                            _pout.Ilosc = _qty;
                                            _pout.Data = DateTime.Now;
                                            _pout.Cena = _produkt.Netto1;
                                            _pout.Dystrybutor = _produkt.Dystrybutor;
                                            _pout.Nazwa = _produkt.Nazwa;
                                            _pout.Status = _produkt.Widok == "0" ? true : false;
                                            _pout.Paczka = Wejscie.Opcje.PaczkaSK;
                                            _pout.DBName = Wejscie.DBName;
                                            _pout.Wirtualny = _produkt.WirtualnyId;
                                            _pout.Produkt = Convert.ToInt32(_produkt.KluczObcy);
                                            Wyjscie.Produkty.Add(_pout);
                                    } else
                                    {
                                        // produkt z ATRYBUTAMI


                                        int _attributId = (int)_produkt.AtrybutId;
                                        // A known AtrybutId updates that option directly by id,
                                        // without comparing feature values. Stock goes to the
                                        // option, using its id in the argument where product-level
                                        // calls pass -1.
                                        if (_attributId > 0)
                                        {
                                            Con.updateProductOption(_attributId, _net);
                                            Con.setStockValue(_productId, _attributId, (int)_qty);
                                        }

                                        else
                                        {
                                            // Without an option id, the product's current options
                                            // are fetched. DodajAktualizujWariantProduktu then
                                            // matches the item's two feature pairs against them,
                                            // updating the match or adding a new option.
                                            ApiProductOptionStruct[] warianty = Con.getProductOptions(_productId);
                                            WariantAdapterStructure wariant = new WariantAdapterStructure()
                                            {
                                                IdProduktu = _productId,
                                                Cena = _net,
                                                Ilosc = (int)_qty,
                                                Cechy = new CechyAdapterStructure(_produkt.CechaNazwa, _produkt.CechaWartosc, _produkt.CechaNazwa2, _produkt.CechaWartosc2)
                                            };
                                            _attributId = DodajAktualizujWariantProduktu(Con, warianty, wariant);
                                        }
                                        // Both paths meet here. An id of 0 or less, for example -1
                                        // when the feature caches could not be loaded, means no
                                        // option was assigned, and only a log entry is written.
                                        if (_attributId > 0)
                                        {
                                            ProduktOutPut _pout = new ProduktOutPut();
                                            _pout.IdAtrybutu = _attributId;
                                            _pout.IdSklepu = _productId;
                                            _pout.Sklep = this.Wejscie.IdUstawienia;
                                            // Variant rows carry Symbol3 and the net price that
                                            // was sent to the option.
                                            _pout.Symbol = _produkt.Symbol3;
                                            _pout.Ilosc = _qty;
                                            _pout.Data = DateTime.Now;
                                            _pout.Cena = _net;
                                            _pout.Dystrybutor = _produkt.Dystrybutor;
                                            _pout.Nazwa = _produkt.Nazwa;
                                            _pout.Status = _produkt.Widok == "0" ? true : false;
                                            _pout.Paczka = Wejscie.Opcje.PaczkaSK;
                                            _pout.DBName = Wejscie.DBName;
                                            _pout.Wirtualny = _produkt.WirtualnyId;
                                            _pout.Produkt = Convert.ToInt32(_produkt.KluczObcy);
                                            Wyjscie.Produkty.Add(_pout);
                                        }
                                        else
                                        {
                                            if (evLog != null)
                                            {
                                                evLog.Add(new EventLogHelper { SKU = _produkt.Symbol3, ErrMsg = "Przy produkcie: *" + _produkt.Symbol3 + "* wystąpił błąd z przypisaniem atrybutu. (webservice GOShop).", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (evLog != null)
                                {
                                    // Logged as NotFoundProduct when neither SklepId nor the
                                    // Symbol2 lookup gave a positive id.
                                    evLog.Add(new EventLogHelper { SKU = _produkt.Symbol2, ErrMsg = "Produkt *" + _produkt.Symbol2 + "* nie istnieje w bazie danych sklepu (webservice GOShop).", ShopId = Wejscie.IdUstawienia, Type = EventType.NotFoundProduct });
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper { SKU = _produkt.Symbol2, ErrMsg = "Podczas aktualizacji produktu *" + _produkt.Symbol2 + "* wystąpił błąd. Opis:" + ex.Message, Type = EventType.Error, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace });
                            }
                        }
                    }
                    // Returning here means the bad-login entry below is written only when
                    // CheckConnection returned null.
                    return _result;
                }
                evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                _result = false;
            }
            catch (Exception ex)
            {
                _result = false;
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji produktów (webservice GOShop). Opis : " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                }
            }
            finally
            {
                // Con is the stored connector itself whenever it was reused. It is disposed and
                // the static field cleared, so the next call of any method authenticates again.
                if (Con != null)
                {
                    Con.Dispose();
                    connector = null;
                }
            }
            return _result;
        }
    
        public bool SetAtrybut()
        {
            // Adds or updates one variant of the product whose symbol is p_PN, using the two
            // feature pairs in Wejscie.Produkt.Atrybut with the product's net price and quantity.
            // The parent is found with getProductID, not the catalog-number lookup used by
            // Dokladna and Szybka. A missing parent, a bad login or an exception return false. A
            // failed variant assignment is only logged and still returns true.
            bool _result = true;
            Connector Con = this.CheckConnection();
            string Url = this.Wejscie.Url;
            try
            {
                if (Con != null)
                {
                    // 2 Pobierz idProduktu na podstawie symbol produku
                    int _productId = Con.getProductID(Wejscie.Produkt.Wlasciwosci.p_PN);
                    if (_productId < 1)
                    {
                        _result = false;
                        evLog.Add(new EventLogHelper { ErrMsg = "Brak produktu głównego. Symbol: " + Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                    }
                    else
                    {
                        // 3 Pobierz informacje o dostepnych wariantach produktu
                        ApiProductOptionStruct[] warianty = Con.getProductOptions(_productId);
                        // 4 dopasuj wariant do produktu

                        WariantAdapterStructure wariant = new WariantAdapterStructure()
                        {
                            IdProduktu = _productId,
                            Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                            Ilosc = (int)Wejscie.Produkt.Stan.Ilosc,
                            Cechy = new CechyAdapterStructure(Wejscie.Produkt.Atrybut.Nazwa, Wejscie.Produkt.Atrybut.Wartosc, Wejscie.Produkt.Atrybut.Nazwa2, Wejscie.Produkt.Atrybut.Wartosc2)
                        };
                        int _atrybutId = DodajAktualizujWariantProduktu(Con, warianty, wariant);


                        if (_atrybutId > 0)
                        {
                            // Dodajemy 
                            ProduktOutPut _pout = new ProduktOutPut();

                            _pout.Paczka = Wejscie.Opcje.PaczkaSK;
                            _pout.Sklep = this.Wejscie.IdUstawienia;
                            _pout.IdSklepu = _productId;
                            // The row carries the variant symbol p_PNcecha and the option id,
                            // while IdSklepu holds the parent product's id.
                            _pout.Symbol = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
                            _pout.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                            _pout.DBName = Wejscie.DBName;
                            _pout.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                            _pout.Data = DateTime.Now;
                            _pout.Status = true;
                            _pout.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                            _pout.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                            _pout.IdAtrybutu = _atrybutId;
                            _pout.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                            _pout.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                            // Dodajemy wynik produktu do wyjscia
                            Wyjscie.Produkty.Add(_pout);
                        }
                        else
                        {
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper { SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha, ErrMsg = "Przy produkcie: *" + Wejscie.Produkt.Wlasciwosci.p_PNcecha + "* wystąpił błąd z przypisaniem atrybutu. (webservice GOShop).", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
                            }
                        }
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper { SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha, ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                    _result = false;
                }
            }
            catch (Exception ex)
            {
                _result = false;
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji produktu (webservice GOShop). Opis : " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
            }
            finally
            {
                // As in Szybka, the shared connector is disposed and cleared, so the next call
                // logs in again.
                if (Con != null)
                {
                    Con.Dispose();
                    connector = null;
                }
            }
            return _result;
        }

        #region Warianty

        /// <summary>
        /// Klasa przechowująca informacje o parze produkt wariant danymi które należy wysłac na API
        /// </summary>
        private class WariantAdapterStructure
        {
            public int IdProduktu { get; set; }
            public decimal Cena { get; set; }
            /// <summary>
            /// Callers fill this with an (int) cast of a decimal quantity, so fractions are already
            /// dropped: 2.9 arrives as 2.
            /// </summary>
            public int Ilosc { get; set; }
            /// <summary>
            /// Holds two name/value slots; DodajZnajdzCechyIWartosci always turns them into exactly
            /// two pairs.
            /// </summary>
            public CechyAdapterStructure Cechy { get; set; }

        }

        /// <summary>
        /// Klasa przechowująca informacje oucechach wariantu
        /// </summary>
        private class CechyAdapterStructure
        {
            public string Nazwa1 { get; private set; }
            public string Wartosc1 { get; private set; }
            public string Nazwa2 { get; private set; }
            public string Wartosc2 { get; private set; }
            /// <summary>
            /// Null becomes an empty string and all four values are trimmed. The later Trim and
            /// ToLower comparisons therefore never get null, and blank slots resolve to id 0 and
            /// are removed later.
            /// </summary>
            public CechyAdapterStructure(string nazwa1, string wartosc1, string nazwa2, string wartosc2)
            {
                this.Nazwa1 = (nazwa1 ?? "").Trim();
                this.Wartosc1 = (wartosc1 ?? "").Trim();
                this.Nazwa2 = (nazwa2 ?? "").Trim();
                this.Wartosc2 = (wartosc2 ?? "").Trim();
            }
        }

        /// <summary>
        /// Dodaje lub aktualizuje wariant do produktu.
        /// Zwraca ID Wariantu, lub -1 w przypadku niepowodzenia.
        /// </summary>
        /// <param name="connector">Połączenie z GOshopem.</param>
        /// <param name="wariantyProduktu">Warianty do wyszukania w DB.</param>
        /// <param name="wariant">Informacje o wariancie.</param>
        /// <returns></returns>
        private int DodajAktualizujWariantProduktu(Connector connector, ApiProductOptionStruct[] wariantyProduktu, WariantAdapterStructure wariant)
        {
            //pula cech z DB
            var Feature = wariantyProduktu.Where(wariantProduktu => wariantProduktu.featuresToOption != null).SelectMany(wariantProduktu => wariantProduktu.featuresToOption, (wariantProduktu, cechyProduktu) => cechyProduktu.featureID);
            // Resolves the item's feature names and values to shop ids, creating any that do not
            // exist, then looks for an option with the same values. A match gets its price and
            // stock updated; otherwise a new option is added with both. It returns that option id,
            // or -1 when PrzygotujCechy gives null because a cache could not be loaded.
            OptionFeatureList[] _cechywariantu = PrzygotujCechy(connector, Feature, wariant.Cechy);

            if (_cechywariantu != null)
            {
                // ZnajdzWariant gives 0 when no option name matches, which sends control to
                // addProductOption.
                int idWariantu = ZnajdzWariant(wariantyProduktu, _cechywariantu);
                //jeżeli warian z cechami nie istnieje w GOShop, to dodajemy.
                if (idWariantu > 0)
                {
                    connector.updateProductOption(idWariantu, wariant.Cena);
                    connector.setStockValue(wariant.IdProduktu, idWariantu, wariant.Ilosc);
                }
                else
                {
                    idWariantu = connector.addProductOption(wariant.IdProduktu, _cechywariantu, wariant.Ilosc, wariant.Cena);
                }
                return idWariantu;
            }
            return -1;
        }

        /// <summary>
        /// Zwraca ID wariantu, pod warunkiem że dokładnie ma te cechy w tym samym położeniu, lub 0
        /// </summary>
        /// <param name="wariantyProduktu">Warianty produktu.</param>
        /// <param name="cechy">Cechy do odnalezienia.</param>
        /// <returns></returns>
        private int ZnajdzWariant(ApiProductOptionStruct[] wariantyProduktu, OptionFeatureList[] cechy)
        {
            // Only values are compared, not feature names. They are joined with a trailing "|" in
            // ascending and in descending order, which covers either order of at most two values.
            // Example: "Red" and "XL" give "Red|XL|" and "XL|Red|"; "Red" alone gives "Red|" both
            // ways. The first matching optionID is returned, or 0.
            String nazwaWariantu = String.Concat(cechy.OrderBy(a => a.dictionaryValue).Select(x => x.dictionaryValue + "|"));
            String nazwaWariantuReverse = String.Concat(cechy.OrderByDescending(a => a.dictionaryValue).Select(x => x.dictionaryValue + "|"));
            return wariantyProduktu.Where(x => x.optionName == nazwaWariantu ||
                                          x.optionName == nazwaWariantuReverse).
                        Select(x => x.optionID).DefaultIfEmpty(0).FirstOrDefault();
        }

        /// <summary>
        /// Przygotowuje informacje o cechach na podstawie nazwy, wartości cechy i cech istniejących.
        /// </summary>
        /// <param name="connector">Połączenie z GOshopem.</param>
        /// <param name="idCechProduktu">Identyfikatory aktualnie posiadanymi cech produktu</param>
        /// <param name="cechyWariantu">Nazwa Wartość cechy.</param>
        /// <returns></returns>
        private OptionFeatureList[] PrzygotujCechy(Connector connector, IEnumerable<int> idCechProduktu, CechyAdapterStructure cechyWariantu)
        {
            OptionFeatureList[] _cechy = DodajZnajdzCechyIWartosci(connector, idCechProduktu, cechyWariantu);
            // Pairs whose value id is 0 or less are dropped: blank names or values, and creations
            // that returned no id. A one-feature variant therefore yields a one-element array. The
            // result is null only when DodajZnajdzCechyIWartosci returned null.
            if (_cechy != null)
            {
                //usuwamy puste cechy, tzn. te ktore nie zostały znalezione, i dodane nowe
                return _cechy.Where(x => x.dictionaryID > 0).ToArray();
            }
            return null;
        }

        #region Usuwanie elementow produktów

        /// <summary>
        /// Usunięcie wszystkich opcji z atrubyt z produktów
        /// </summary>
        private void ProceduraUsuwaniaOpcjiProduktow()
        {
            try
            {

                // Deletes every option of every product, then every feature value and every
                // feature on the shop, all through the static connector. Options go first because
                // they refer to feature values, and values are removed before the features they
                // were created under.
                int startjob = connector.getProductsListCount(-1, -1, new DateTime(1900, 1, 1), DateTime.Now);
                // Integer division happens before Ceiling. For example, 450 products give 450/200
                // = 2, then 2 + 1 = 3, and the loop reads pages 0 to 3 at 200 per page.
                startjob = (int)Math.Ceiling((decimal)(startjob / 200)) + 1;

                for (int i = 0; i <= startjob; i++)
                {
                    ApiProductStruct[] produkty = connector.getProductsList(-1, -1, new DateTime(1900, 1, 1), DateTime.Now, i, 200);

                    foreach (ApiProductStruct produkt in produkty)
                    {
                        ApiProductOptionStruct[] opcje = connector.getProductOptions(produkt.productID);
                        foreach (ApiProductOptionStruct opcja in opcje)
                        {
                            connector.deleteProductOption(produkt.productID, opcja.optionID);
                        }
                    }
                }

                ApiFeatureDictionaryStruct[] słowniki = connector.getDictionaries();
                foreach (ApiFeatureDictionaryStruct słownik in słowniki)
                {
                    connector.removeDictionary(słownik.dictionaryID);
                }

                ApiFeatureStruct[] cechy = connector.getFeatures();
                foreach (ApiFeatureStruct cecha in cechy)
                {
                    connector.removeFeature(cecha.featureID);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the whole procedure at that point; anything deleted before it
                // stays deleted.
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd w metodzie  ProceduraUsuwaniaOpcjiProduktow: " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
            }
        }
        #endregion

        #region Metoda getFeatures i getDictionaries (cechy i wartosci cech do cache)

        private List<atrybuty> getFeatures()
        {
            // Loads features once per shop Url. A null response or an exception leaves the cache
            // null, so the next call tries again.
            if (apiCechyUrl != Wejscie.Url)
            {
                // A different Url clears both caches here. getDictionaries has no Url check of its
                // own, so it relies on this reset having run first.
                apiAtrybuty = null;
                apiWartosc = null;
                apiCechyUrl = Wejscie.Url;
            }
            if (apiAtrybuty == null)
            {
                try
                {
                    bool _result = false;
                    List<atrybuty> _doDuzuwania = new List<atrybuty>();
                    ApiFeatureStruct[] _atrybutyApi = connector.getFeatures();
                    if (_atrybutyApi != null)
                    {
                        if (_atrybutyApi.Count() > 0)
                        {
                            foreach (ApiFeatureStruct atr in _atrybutyApi)
                            {
                                if (apiAtrybuty == null)
                                {
                                    apiAtrybuty = new List<atrybuty>();
                                }

                                // Names are compared trimmed and lower-cased. The first feature
                                // with a name is cached, and later features with the same name go
                                // to _doDuzuwania. Example: features (5, "Color") and (9, "color
                                // ") leave only id 5 in the cache.
                                if (apiAtrybuty != null && apiAtrybuty.Where(a => a.nazwa.Trim().ToLower() == atr.featureName.Trim().ToLower()).Count() == 0)
                                {
                                    apiAtrybuty.Add(new atrybuty { id = atr.featureID, nazwa = atr.featureName.Trim() });
                                }
                                else if (apiAtrybuty != null && apiAtrybuty.Where(a => a.nazwa.Trim().ToLower() == atr.featureName.Trim().ToLower()).Count() == 1)
                                {
                                    _doDuzuwania.Add(new atrybuty { id = atr.featureID, nazwa = atr.featureName.Trim() });
                                }
                            }

                            if (_result && _doDuzuwania.Count > 0)
                            {
                                apiAtrybuty = null;
                                _doDuzuwania = null;
                                ProceduraUsuwaniaOpcjiProduktow();
                            }

                        }
                        else
                        {
                            // An empty feature list still gives a non-null empty cache, so
                            // variants go on to create their features. A null response leaves the
                            // cache null, and DodajZnajdzCechyIWartosci then returns null.
                            apiAtrybuty = new List<atrybuty>();
                        }
                    }
                    else
                    {
                        apiAtrybuty = null;
                    }
                }
                catch (Exception ex)
                {
                    apiAtrybuty = null;
                    evLog.Add(new EventLogHelper { ErrMsg = "Błąd w metodzie getFeatures(). Opis: " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                }
            }

            return apiAtrybuty;

        }

        private List<atrybuty_wartosci> getDictionaries()
        {
            // Loads feature values once per shop Url under the same null-means-retry rule as
            // getFeatures.
            if (apiWartosc == null)
            {
                try
                {
                    // Values are de-duplicated per feature id on trimmed, lower-cased text, and
                    // the first dictionaryID seen wins. An empty response yields an empty,
                    // non-null cache, as in getFeatures.
                    ApiFeatureDictionaryStruct[] warto = connector.getDictionaries();
                    if (warto != null)
                    {
                        if (warto.Count() > 0)
                        {
                            foreach (ApiFeatureDictionaryStruct dict in warto)
                            {
                                if (apiWartosc == null)
                                {
                                    apiWartosc = new List<atrybuty_wartosci>();
                                }

                                if (apiWartosc != null && apiWartosc.Where(a => a.atrybut == dict.featureID && a.nazwa.Trim().ToLower() == dict.dictionaryValue.Trim().ToLower()).Count() == 0)
                                {
                                    apiWartosc.Add(new atrybuty_wartosci { id = dict.dictionaryID, nazwa = dict.dictionaryValue.Trim(), atrybut = dict.featureID });
                                }
                            }
                        }
                        else
                        {
                            apiWartosc = new List<atrybuty_wartosci>();
                        }
                    }
                    else
                    {
                        apiWartosc = null;
                    }
                }
                catch (Exception ex)
                {
                    apiWartosc = null;
                    evLog.Add(new EventLogHelper { ErrMsg = "Błąd w metodzie getDictionaries(). Opis: " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                }
            }

            return apiWartosc;

        }
        #endregion

        /// <summary>
        /// Dodaje cechy wariantu tworząc je i odnajdując ich identyfikatory.
        /// </summary>
        /// <param name="connector">Połączenie z GOshopem.</param>
        /// <param name="idCechProduktu">Lista identyfikatorów cech przypisanych do produktu</param>
        /// <param name="cechyWariantu">Informacje o cechach</param>
        /// <returns></returns>
        private OptionFeatureList[] DodajZnajdzCechyIWartosci(Connector connector, IEnumerable<int> idCechProduktu, CechyAdapterStructure cechyWariantu)
        {
            //cache pobieramy raz
            List<atrybuty> cechy = getFeatures();

            //dodajemy pierwszą cechę
            if (cechy != null)
            {
                // Both name slots are resolved even when the second is blank; a blank name yields
                // 0 from DodajCeche without any API call.
                int id_cechy = ZnajdzLubDodajCeche(connector, cechy, idCechProduktu, cechyWariantu.Nazwa1);
                int id_cechy2 = ZnajdzLubDodajCeche(connector, cechy, idCechProduktu, cechyWariantu.Nazwa2);

                //cache pobieramy raz
                List<atrybuty_wartosci> wartosci = getDictionaries();

                // getFeatures has already run above, so after a Url change the value cache was
                // cleared before this load.
                if (wartosci != null)
                {
                    // Each value lookup is scoped to the feature id resolved above, so "32" under
                    // two different features resolves to two different value ids.
                    int id_słownika = ZnajdzLubDodajWartoscCechy(connector, wartosci, id_cechy, cechyWariantu.Wartosc1);
                    int id_słownika2 = ZnajdzLubDodajWartoscCechy(connector, wartosci, id_cechy2, cechyWariantu.Wartosc2);
                    // dictionaryValue holds the trimmed input text, not the cached spelling.
                    // ZnajdzWariant builds option names from it, so "red" versus a stored "Red"
                    // changes the name it looks for.
                    var opt1 = new OptionFeatureList { featureID = id_cechy, dictionaryID = id_słownika, dictionaryValue = cechyWariantu.Wartosc1 };
                    var opt2 = new OptionFeatureList { featureID = id_cechy2, dictionaryID = id_słownika2, dictionaryValue = cechyWariantu.Wartosc2 };
                    return new OptionFeatureList[] { opt1, opt2 };
                }


                return null;
            }

            return null;
        }

        private int ZnajdzLubDodajCeche(Connector connector, List<atrybuty> cechy, IEnumerable<int> idCechProduktu, string nazwaCechy)
        {
            // Uses a trimmed, case-insensitive name match against the cache. When nothing matches,
            // DodajCeche creates the feature, and for a blank name it returns 0.
            atrybuty atrybut = cechy.Where(a =>
                                             a.nazwa.Trim().ToLower() ==
                                             nazwaCechy.Trim().ToLower()).FirstOrDefault();
            int id_cechy = 0;
            if (atrybut == null)
            {
                id_cechy = DodajCeche(connector, nazwaCechy);
            }
            else
            {
                id_cechy = atrybut.id;
            }

            return id_cechy;
        }
        /// <summary>
        /// Dodaje cechę
        /// </summary>
        /// <param name="connector">Polączenie z GOShopem</param>
        /// <param name="nazwaCechy">Nazwa nowo tworzonej cechy</param>
        /// <returns></returns>
        private int DodajCeche(Connector connector, string nazwaCechy)
        {
            int id_cechy = 0;
            if (!String.IsNullOrWhiteSpace(nazwaCechy))
            {
                id_cechy = connector.addFeature(nazwaCechy.Trim());
                // The cechy list seen by ZnajdzLubDodajCeche is this same apiAtrybuty instance.
                // Appending here lets the second slot, or a later variant in the run, find the
                // feature instead of creating a duplicate.
                apiAtrybuty.Add(new atrybuty { id = id_cechy, nazwa = nazwaCechy.Trim() });
            }
            return id_cechy;
        }

        private int ZnajdzLubDodajWartoscCechy(Connector connector, List<atrybuty_wartosci> wartosciCech, int idCechy, string wartosc)
        {
            // Matches only values stored under idCechy. When none matches, DodajWartoscCechy is
            // asked to create one; it creates nothing and returns 0 if idCechy is 0 or the value
            // is blank.
            atrybuty_wartosci dictionaryFeature = wartosciCech.Where(a =>
                                                           a.atrybut == idCechy &&
                                                           a.nazwa.Trim().ToLower() ==
                                                           wartosc.Trim().ToLower()).FirstOrDefault();

            int id_slownika = 0;
            if (dictionaryFeature == null)
            {
                id_slownika = DodajWartoscCechy(connector, idCechy, wartosc);
            }
            else
            {
                id_slownika = dictionaryFeature.id;
            }

            return id_slownika;
        }

        /// <summary>
        /// Dodaje wartość cechy
        /// </summary>
        /// <param name="connector">Połączenie z GOshopem</param>
        /// <param name="idCechy">Identyfikator cechy do której ma być przypisana dana wartosc.</param>
        /// <param name="wartosc">Wartość cechy (np czarny lub 32 cm).</param>
        /// <returns></returns>
        private int DodajWartoscCechy(Connector connector, int idCechy, string wartosc)
        {
            int id_słownika = 0;
            if (idCechy > 0 && !String.IsNullOrWhiteSpace(wartosc))
            {
                // The new value is created under feature idCechy, then appended to the same cache
                // list the caller searches, so repeats in this run reuse its id.
                id_słownika = connector.addDictionary(wartosc.Trim(), idCechy);
                // Dodajemy wpis do tabeli z cache
                apiWartosc.Add(new atrybuty_wartosci { atrybut = idCechy, nazwa = wartosc.Trim(), id = id_słownika });
            }
            return id_słownika;
        }

        #endregion
        #region Metoda Ukryj
        /// <summary>
        /// Ukrywa produkty starsze niż podana dataZmiany
        /// </summary>
        /// <param name="_data"></param>
        /// <returns></returns>
        public bool Ukryj(DateTime _data)
        {
            // Passes the date to setDisabledProducts in one API call. Unlike Szybka, the stored
            // connector is neither disposed nor cleared afterwards.
            bool _result = true;
            Connector Con = this.CheckConnection();
            try
            {
                if (Con != null)
                {
                    Con.setDisabledProducts(_data);
                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                    _result = false;
                }
                // A failed login is logged and returns false, as does an exception.
            }
            catch (Exception ex)
            {
                _result = false;
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji produktu (webservice GOShop). Opis : " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
            }
            finally
            {
                Con = null;
            }
            return (_result);

        }
        #endregion
        /// <summary>
        /// Uaktualnia informacje o kategoriach, producentach, cechach w bazie
        /// </summary>
        /// <returns></returns>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            //Nie uaktualniamy Listy Producentów i Kategorii - metoda GetDane nie jest używana w GOSHOP
            return new List<DictionaryShop>();
        }





        #region Pobieranie
        /// <summary>
        /// pobierz produkty z goshop xProdukt 
        /// </summary>
        /// <returns></returns>
        public DataSet PobierzProdukty()
        {
            // Reads the shop's whole catalogue into the DataSet from ProduktyPomoc.GetDS().
            // Tables[0] gets one row per product, and Tables[1] gets one row per option, linked by
            // the product id in the Produkt column. It opens its own Connector and leaves the
            // static connector and caches untouched. A bad login or an exception is logged, and
            // the rows added so far are returned.
            DataSet _result = ProduktyPomoc.GetDS();
            Connector Con = null;
            ApiProducerStruct[] _producersArray = null;
            try
            {
                Con = new Connector();
                Con.Url = this.Wejscie.Url;          
                if (Con.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                {
                    // The count and every page request use the same range, from this fixed start
                    // date to now.
                    DateTime _dateFrom = DateTime.Parse("2000-01-01");
                    ApiFeatureStruct[] _featuresArray;
                    Decimal _licznik = (Decimal)Con.getProductsListCount(-1, -1, _dateFrom, DateTime.Now) / (Decimal)100;

                    // Pages of 100 are read starting at page 1. A count of 250 gives 2.5, cast to
                    // 2, so pages 1 to 3 are read; exactly 200 also reads three pages.
                    for (int i = 1; i <= (Int32)_licznik + 1; i++)
                    {
                        ApiProductStruct[] _productsArray = Con.getProductsList(-1, -1, _dateFrom, DateTime.Now, i, 100);
                        // Producers, features and value lists are fetched again for every page, so
                        // each page sees the current shop state.
                        _producersArray = Con.getProducers();
                        _featuresArray = Con.getFeatures();
                        ApiFeatureDictionaryStruct[] _dictionariesArray = Con.getDictionaries();
                        foreach (ApiProductStruct _product in _productsArray)
                        {
                            try
                            {
                                DataRow _newProduct = _result.Tables[0].NewRow();
                                _newProduct["Eksport"] = true;
                                _newProduct["Id"] = _product.productID.ToString();
                                _newProduct["Symbol_dostawca"] = String.Empty;
                                // SymbolToId makes the Symbol column carry the shop's product id
                                // instead of its catalog number.
                                if (Wejscie.Opcje.SymbolToId) _newProduct["Symbol"] = _product.productID.ToString();
                                else _newProduct["Symbol"] = _product.catalogNumber;



                                _newProduct["Nazwa"] = _product.productName; ;


                                String _producer = String.Empty;
                                // A linear scan over all producers; an unknown producerID leaves
                                // the name empty, and if several share the id the last name wins.
                                foreach (ApiProducerStruct _prod in _producersArray)
                                    if (_prod.producerID == _product.producerID)
                                        _producer = _prod.producerName;

                                decimal _vat = default(decimal);
                                Decimal.TryParse(_product.taxRate.ToString(), out _vat);

                                _newProduct["Producent"] = _producer;
                                _newProduct["Cena netto"] = _product.price;
                                _newProduct["Stawka VAT [%]"] = _product.taxRate.ToString();
                                // Prices other than net, and the quantity, are written as 0; stock
                                // is not read from the shop here.
                                _newProduct["Cena hurt"] = 0;
                                _newProduct["Cena promo"] = 0;
                                _newProduct["Cena zakup"] = 0;
                                _newProduct["Ilość"] = 0;
                                decimal _weight = 1;
                                decimal.TryParse(_product.weight.ToString(), out _weight);
                                _newProduct["Waga"] = _weight;
                                _newProduct["EAN"] = _product.eanCode.ToString();
                                // Each product costs one extra API call for its full description,
                                // plus one more for its options below.
                                _newProduct["Opis"] = Con.getProductFullDescription(_product.productID);
                                _newProduct["Kategoria"] = _product.categoryID;
                                Int32 _test = 0;
                                _newProduct["Kategoria2"] = _test;
                                _newProduct["Kategoria3"] = _test;
                                _newProduct["Kategoria4"] = _test;
                                _newProduct["Kategoria5"] = _test;

                                // The product row is added before its options are read. If reading
                                // the options throws, the product row stays, and only the options
                                // are lost and logged.
                                _result.Tables[0].Rows.Add(_newProduct);
                                // Pobranie atrybutow i ich wartosci
                                foreach (ApiProductOptionStruct _attribute in Con.getProductOptions(_product.productID))
                                {
                                    // Options without featuresToOption produce no row in
                                    // Tables[1].
                                    if (_attribute.featuresToOption != null)
                                    {
                                        DataRow _newProduct2 = _result.Tables[1].NewRow();
                                        _newProduct2["Produkt"] = _product.productID;

                                        // Only the first two feature pairs of an option are kept,
                                        // matching the two-slot model used when sending; further
                                        // pairs are counted but ignored. Names are found by
                                        // featureID in the features list and stay empty when
                                        // absent.
                                        int _cnt = 0;
                                        String _nazwa = string.Empty;
                                        String _wartosc = string.Empty;
                                        String _nazwa2 = string.Empty;
                                        String _wartosc2 = string.Empty;

                                        foreach (OptionFeatureList _dictValue in _attribute.featuresToOption)
                                        {
                                            if (_cnt == 0)
                                            {
                                                _nazwa = string.Empty;
                                                _wartosc = _dictValue.dictionaryValue;
                                                // szukam nazwy dla tej wartosci
                                                foreach (ApiFeatureStruct _feature in _featuresArray)
                                                {
                                                    if (_dictValue.featureID == _feature.featureID)
                                                    {
                                                        _nazwa = _feature.featureName;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (_cnt == 1)
                                            {
                                                _nazwa2 = string.Empty;
                                                _wartosc2 = _dictValue.dictionaryValue;
                                                // szukam nazwy dla tej wartosci
                                                foreach (ApiFeatureStruct _feature in _featuresArray)
                                                {
                                                    if (_dictValue.featureID == _feature.featureID)
                                                    {
                                                        _nazwa2 = _feature.featureName;
                                                        break;
                                                    }
                                                }
                                            }
                                            _cnt++;
                                        }
                                        _newProduct2["Cecha"] = _nazwa;
                                        _newProduct2["Cecha2"] = _nazwa2;
                                        _newProduct2["Wartosc"] = _wartosc;
                                        _newProduct2["Wartosc2"] = _wartosc2;
                                        _newProduct2["Symbol"] = String.Empty;
                                        _newProduct2["EAN"] = String.Empty;
                                        _result.Tables[1].Rows.Add(_newProduct2);
                                    } // if (_attribute.featuresToOption != null)
                                }// foreach (ApiProductOptionStruct _attribute in Con.getProductOptions(_product.productID))
                            }
                            catch (Exception ex)
                            {
                                // The failure is logged with the product's catalogNumber, and the
                                // loop moves on to the next product.
                                evLog.Add(new EventLogHelper { ErrMsg = ex.Message, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, SKU = _product.catalogNumber, StackTrace = ex.StackTrace });
                            }
                        } //foreach (ApiProductStruct _product in _productsArray)
                    } //for (int i = 1; i <= (Int32)_licznik + 1; i++)
                } // if (Con.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy pobieraniu produktów (webservice GOShop). Opis : " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
            }
            finally
            {
                // Only the local reference is dropped; this Connector is neither disposed nor
                // stored in the static field.
                Con = null;
                _producersArray = null;
            }


            return _result;
        }
        #endregion
        #region Cache

        //Pomocnicza metoda do uaktualniania klas w Wejściu
        public List<DictionaryShop> UpdateCache()
        {
            // Returns the same list instance as CacheObject, so changes made by the caller show up
            // in the property.
            return this.CacheObject;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            // Makes no API call: it always logs a NotImplementedMethod entry and returns false.
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.NotImplementedMethod });
            return false;
        }
        #endregion

    }
}
