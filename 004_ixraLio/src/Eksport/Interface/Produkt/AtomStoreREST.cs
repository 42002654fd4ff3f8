/*
 * Pushes products to an AtomStore shop over its REST API and reads them back, as an IProdukt
 * implementation driven by the Wejscie settings. Dokladna sends one full product with its linked
 * variants. Szybka sends only prices, stock and availability for a whole paczka in two bulk PUT
 * calls. PobierzProdukty copies the shop's products into a DataSet. CacheObject is the shared
 * state: GetDane fills it with producers and products, Dokladna and Szybka read it to turn SKUs or
 * EANs into shop ids, and Dokladna appends the producers and variants it creates. Dokladna,
 * Szybka, GetDane, PobierzProdukty and UsunZdjecia each open their own connection, record results
 * in Wyjscie.Produkty and failures in evLog, and catch exceptions rather than throw them.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Keeps its state in public properties: Wejscie must be filled in by the caller before any
    /// shop method runs, and the cache, log and output lists build up over successive calls on the
    /// same instance.
    /// </summary>
    internal class AtomStoreREST : IProdukt
    {
        /// <summary>
        /// Holds entries of three kinds: TypDictionary.Producer (matched by Name), Product (matched
        /// by SKU or by EAN in AdditionalInformation) and Stock for variants (matched by SKU).
        /// GetDane, Dokladna and the caller's own code add entries, and nothing in this class
        /// removes any, so the list grows for the life of the object. GetDane returns this same
        /// list instance, not a copy.
        /// </summary>
        public List<DictionaryShop>? CacheObject { get; set; }
        /// <summary>
        /// Every failure path in the class adds an EventLogHelper here, with the shop id from
        /// Wejscie.IdUstawienia and, where known, the SKU. The methods return only bool, DataSet or
        /// the cache, so this list is the only place where the reason for a failure can be found.
        /// </summary>
        public List<EventLogHelper>? evLog { get; set; }
        /// <summary>
        /// Read only by PobierzProdukty: czegoSzukac.updatedDays switches it to a download filtered
        /// by date, and any other value downloads the whole product list.
        /// </summary>
        public czegoSzukac szukajCo { get; set; }
        public string? szukajNazwa { get; set; }
        /// <summary>
        /// Supplies the connection settings (ConnStrEmo, CzasPostoju, Url, IdUstawienia, Login,
        /// Pwd), the options in Opcje and, for Dokladna, the single Produkt being exported. Every
        /// shop method reads it.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Dokladna and Szybka append one ProduktOutPut to Wyjscie.Produkty for each product or
        /// variant the shop accepted. Nothing here clears the list between calls.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Creates an empty input, output, log and cache, so these members are non-null right after
        /// construction. Wejscie's content still has to be set by the caller.
        /// </summary>
        public AtomStoreREST()
        {
            #region Wejscie
            Wejscie = new input();
            #endregion
            #region Wyjscie
            Wyjscie = new output();
            #endregion
            #region evLog
            evLog = new List<EventLogHelper>();
            #endregion
            #region CacheObject
            CacheObject = new List<DictionaryShop>();
            #endregion
        }
        #region Metoda Dokladna
        /// <summary>
        /// Exports the single product in Wejscie.Produkt. It first resolves the shop id. It then
        /// builds one products/bulk item in which each field group is filled when the product has
        /// no shop id, or, for a known product, only when the matching Opcje.CzyAktualizowac flag
        /// is set. After the bulk call succeeds, it records an output, may delete the product's
        /// images, and updates or creates each linked variant. It returns true once the bulk call
        /// succeeded, even if some variants failed, and false on a failed bulk call or any
        /// exception.
        /// </summary>
        public bool Dokladna()
        {
            bool _wynik = false;
            // This one connection serves every request of the export, including the GetProduct
            // fallback and the variant calls. The authorization params must be set before the
            // first request.
            ixraLio.Eksport.Shops.AtomStoreREST? conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

            try
            {
                // The bulk endpoint takes a list, but this method always sends a list holding
                // exactly this one _product.
                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Class1>? xProducts = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Class1>();
                ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Class1? _product = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Class1();
                // _id stays 0 until some source gives the shop id. A value of 0 or below later
                // makes every field group go into the payload, while a positive id limits it to
                // the flagged groups.
                int _id = 0;
                // With caching on, the id comes only from CacheObject and Wlasciwosci.SklepId is
                // ignored. With caching off, a positive SklepId is taken as it is.
                if(Wejscie.Opcje.CacheProduct)
                {
                    // Exact, case-sensitive match of the cached SKU against p_PN among Product
                    // entries. If the cache holds duplicates, the first one wins.
                    DictionaryShop? xProduct = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();
                    // The EAN fallback runs only when the SKU lookup missed, the barcode is not
                    // blank, and CzyWymusicSzukanieProduktowPoEAN is on. It compares the barcode
                    // with AdditionalInformation.
                    if (xProduct == null && !string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                    {
                        xProduct = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == Wejscie.Produkt.Wlasciwosci.p_kodkreskowy).FirstOrDefault();
                    }
                    if (xProduct != null)
                    {
                        // The cached Id is narrowed to int, so the rest of the method works with
                        // int shop ids.
                        _id = (int)xProduct.Id;
                    }
                }
                else if (Wejscie.Produkt.Wlasciwosci.SklepId > 0)
                {
                    _id = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
                }
                // Whichever source was tried, an id that is still 0 triggers a live lookup by
                // exact code. A product not found, or a failed lookup, leaves 0, so the payload
                // below goes out without an id and with every field group.
                if (_id == 0)
                {
                    ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Product? getProduct = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, conn);
                    if (getProduct != null && getProduct.id > 0)
                    {
                        _id = getProduct.id;
                    }
                    else
                    {
                        _id = 0;
                    }
                   
                }
                // id goes into the payload only for a known product. Otherwise the item carries
                // only its code to identify it.
                if (_id > 0)
                {
                    _product.id = _id;
                }
                // code is set on every path, so p_PN reaches the shop as the product code for both
                // new and known products.
                _product.code = Wejscie.Produkt.Wlasciwosci.p_PN;
                // This is the pattern for every group below: _id <= 0 fills the group, and a known
                // product gets it only when its CzyAktualizowac flag is on. Example: a known id 15
                // with only Nazwa and Cena enabled fills name and the regular price, while
                // description, seo, producer and categories stay null on _product.
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
                {
                    _product.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Name();
                    _product.name.pol = Wejscie.Produkt.Opis.p_Nazwa;
                }
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
                {
                    _product.description = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Description();
                    _product.description.pol = Wejscie.Produkt.Opis.p_Opis;
                }
                // The seo object is created first and set back to null when none of MetaTitle,
                // MetaKeywords and MetaDescription has text, so no empty seo block is assigned. If
                // only MetaTitle is filled, seo carries just title.
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.SEO) {
                    bool _any = false;
                    _product.seo = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Seo();
                    if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.MetaTitle))
                    {
                        _product.seo.title = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Title();
                        _product.seo.title.pol = Wejscie.Produkt.Opis.MetaTitle;
                        _any = true;
                    }
                    if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.MetaKeywords))
                    {
                        _product.seo.keywords = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Keywords();
                        _product.seo.keywords.pol = Wejscie.Produkt.Opis.MetaKeywords;
                        _any = true;
                    }
                    if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.MetaDescription))
                    {
                        _product.seo.description = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Description1();
                        _product.seo.description.pol = Wejscie.Produkt.Opis.MetaDescription;
                        _any = true;
                    }
                    if(!_any)
                    {
                        _product.seo = null;
                    }
                }
                
                // Producer names are compared case-insensitively, with ToLower on both sides. A
                // cache hit reuses the stored id. A miss, including a cache with no producer
                // entries at all, goes on to producers/create.
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
                {
                    bool _isNew = true;
                    _product.producer = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Producer();
                    if (CacheObject != null)
                    {
                        // When no producer is cached, this Count check skips the name search and
                        // leaves _isNew true, so the producer is created through the API.
                        if (CacheObject.Where(x => x.Typ == TypDictionary.Producer).Count() > 0)
                        {
                            var xProducer = CacheObject.Where(x => x.Typ == TypDictionary.Producer && x.Name.ToLower() == Wejscie.Produkt.Opis.p_Producent.ToLower()).FirstOrDefault();
                            if (xProducer != null)
                            {
                                _product.producer.name = Wejscie.Produkt.Opis.p_Producent;
                                _product.producer.id = (int)xProducer.Id.Value;
                                _isNew = false;
                            }
                        }
                    }
                    // The create response fills both the payload and the cache only when it is
                    // non-null, holds a producer, and came with status 200.
                    if (_isNew)
                    {
                        ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddProducer.AddProducer? addProducer = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddProducer.AddProducer();
                        addProducer.name = Wejscie.Produkt.Opis.p_Producent;

                        ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.AddProducer.AddProducer? xResponseAddProducer = conn.DoRequest<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.AddProducer.AddProducer>("producers/create", SendHelperREST.TypeREST.POST, addProducer);
                        if (xResponseAddProducer != null && xResponseAddProducer.producer != null && conn.LastStatusCode == 200)
                        {
                            // Caching the new producer lets a later product with the same name, in
                            // any letter case, reuse its id instead of creating it again. If the
                            // create call fails, _product.producer stays an empty Producer object
                            // without a name or id.
                            CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.Producer,
                                Id = xResponseAddProducer.producer.id,
                                Name = Wejscie.Produkt.Opis.p_Producent,
                                IsUpdated = true,
                                Updated = DateTime.Now
                            });
                            _product.producer.name = Wejscie.Produkt.Opis.p_Producent;
                            _product.producer.id = xResponseAddProducer.producer.id;
                        }
                    }
                }
                // KategoriaId arrives as text. TryParse leaves 0 for empty or non-numeric input,
                // and a 0 is skipped below. Example: "12" with extra categories 12 and 30 produces
                // ids [12, 12, 30], because duplicates are not removed.
                int idKategori = 0;
                int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out idKategori);
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Category> category = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Category>();
                    if (idKategori > 0)
                    {
                        category.Add(new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Category()
                        {
                            id = idKategori
                        });
                    }
                    if (Wejscie.Produkt.ProduktyWKategorii.Count > 0)
                    {
                        foreach (ixraLio.Eksport.Interface.ProKat.ProKat? xKategoria in Wejscie.Produkt.ProduktyWKategorii)
                        {
                            // Extra categories whose id is 0 or negative are skipped. The
                            // remaining ids are narrowed to int.
                            if (xKategoria.Kategoria > 0)
                            {
                                category.Add(new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Category()
                                {
                                    id = (int)xKategoria.Kategoria
                                });
                            }
                        }
                    }
                    // categories is assigned only when at least one id survived, so a product with
                    // no valid category gets no categories entry instead of an empty array.
                    if (category.Count > 0)
                    {
                        _product.categories = category.ToArray();
                    }
                }
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.JM)
                {
                    // The same p_JM value goes into both item_unit and unit.
                    _product.item_unit = Wejscie.Produkt.Opis.p_JM;
                    _product.unit = Wejscie.Produkt.Opis.p_JM;
                }
                decimal valueVAT = 0;
                // p_VAT is text parsed with the current culture, and a failed parse keeps 0. The
                // rate is truncated to int when sent, so 23 stays 23 and 8.5 would become 8.
                // valueVAT is also reused for the tax of the variants later in this method.
                decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out valueVAT);
                bool _actionPrice = false;
                bool _isPrice = false;
                // price starts as an empty object. Each of tax, regular price and SRP sets
                // _isPrice when it adds something, and without any of them the whole price block
                // is set back to null.
                _product.price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Price();
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
                {
                    _product.price.tax = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Tax();
                    _product.price.tax.rate = (int)valueVAT;
                    _isPrice = true;
                }

                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
                {
                    _product.price.price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Price1();
                    _product.price.price.brutto = Wejscie.Produkt.Cena.Brutto.p_Cena;
                    // When prices are sent there are three cases: promotions allowed and the
                    // product promoted, promotions allowed but the product not promoted, and
                    // bezPromocji. Example: p_Cena 100, p_CenaPromo 80 and a non-empty
                    // p_DataPromocji give special 80. A promo price of 120, or an empty date,
                    // gives special 0.
                    if (!Wejscie.Opcje.bezPromocji && Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
                    {
                        if (Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena && !string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_DataPromocji))
                        {
                            _product.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Special();
                            _product.price.special.brutto = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                            // _actionPrice makes the output record store the netto promo price
                            // instead of the regular netto price.
                            _actionPrice = true;
                        }
                        else
                        {
                            _product.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Special();
                            _product.price.special.brutto = decimal.Zero;
                        }
                    }
                    else if (!Wejscie.Opcje.bezPromocji)
                    {
                        // A product that is not promoted while promotions are allowed gets special
                        // 0. Under bezPromocji the special block is left out of the payload
                        // altogether.
                        _product.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Special();
                        _product.price.special.brutto = decimal.Zero;
                    }
                    _isPrice = true;
                }

                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.CenaSRP)
                {
                    // SRP is sent only when it is above zero, so a zero SRP leaves the suggested
                    // field unset instead of writing 0.
                    if(Wejscie.Produkt.Cena.Brutto.p_SRP > decimal.Zero)
                    {
                        _product.price.suggested = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Suggested();
                        _product.price.suggested.brutto = Wejscie.Produkt.Cena.Brutto.p_SRP;
                        _isPrice = true;
                    }
                }
                if (!_isPrice)
                {
                    _product.price = null;
                }
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
                {
                    // Weight goes out as p_Waga with no conversion.
                    _product.weight = Wejscie.Produkt.Wlasciwosci.p_Waga;
                }
                // Collects the EAN and dimension entries. Each entry is an Attribute with a name,
                // type "1" and a one-element values array whose value sits in its pol field.
                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute>? attributes = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute>();
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
                {
                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute _attribute = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute();
                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value _value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value();
                    List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value> values = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value>();
                    _value.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value1() 
                    {
                        pol = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy
                    };
                    _attribute.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Name1()
                    {
                        pol = "EAN"
                    };
                    _attribute.type = "1";
                    values.Add(_value);
                    _attribute.values = values.ToArray();
                    attributes.Add(_attribute);
                }
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Wymiary)
                {
                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute _attribute = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute();
                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value _value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value();
                    List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value> values = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value>();
                    _value.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value1() 
                    {
                        pol = Wejscie.Produkt.Wlasciwosci.p_Wysokosc.ToString()
                    };
                    _attribute.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Name1()
                    {
                        pol = "Wysokość"
                    };
                    _attribute.type = "1";
                    values.Add(_value);
                    _attribute.values = values.ToArray();
                    attributes.Add(_attribute);

                    _attribute = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute();
                    _value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value();
                    // values is cleared and reused for the next attribute. The previous attribute
                    // keeps its data because ToArray already copied the list into that attribute's
                    // own array.
                    values.Clear();
                    _value.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value1() {
                        pol = Wejscie.Produkt.Wlasciwosci.p_Szerokosc.ToString()
                    };
                    _attribute.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Name1()
                    {
                        pol = "Szerokość"
                    };
                    _attribute.type = "1";
                    values.Add(_value);
                    _attribute.values = values.ToArray();
                    attributes.Add(_attribute);

                    _attribute = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Attribute();
                    _value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value();
                    values.Clear();
                    _value.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Value1() { 
                        pol = Wejscie.Produkt.Wlasciwosci.p_Glebokosc.ToString()
                    };
                    _attribute.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Name1()
                    {
                        pol = "Głębokość"
                    };
                    _attribute.type = "1";
                    values.Add(_value);
                    _attribute.values = values.ToArray();
                    attributes.Add(_attribute);
                }
                // attributes is never null here. It is assigned to the payload only when the EAN
                // or dimension branch added entries.
                if (attributes != null && attributes.Count > 0)
                {
                    _product.attributes = attributes.ToArray();
                }
                if (_id <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                {
                    // active mirrors p_Widok. It is sent for new products, and for known ones only
                    // with the Widocznosc flag.
                    _product.active = Wejscie.Produkt.Stan.p_Widok != false ? true : false;
                }

                xProducts.Add(_product);
                // The one-element list is POSTed and a list of results is expected back. Success
                // needs both a non-null response and status 200. Anything else goes to the else
                // branch further down.
                List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulk.Class1>? xResponse = conn.DoRequest<List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulk.Class1>>("products/bulk", SendHelperREST.TypeREST.POST, xProducts);
                if (xResponse != null && conn.LastStatusCode == 200)
                {
                    int idProdukt = 0;
                    // A known product keeps its own id. For a new one, the id is read from the
                    // product of the first element in the response.
                    idProdukt = (_id > 0) ? _id : xResponse.FirstOrDefault().product.id;
                    ProduktOutPut produkt = new ProduktOutPut();
                    produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                    produkt.Sklep = Wejscie.IdUstawienia;
                    produkt.IdSklepu = idProdukt;
                    produkt.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    produkt.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    produkt.DBName = Wejscie.DBName;
                    produkt.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    produkt.Data = DateTime.Now;
                    produkt.Status = true;
                    // The output record stores the netto promo price only when the promo price was
                    // actually sent above. Otherwise it stores the regular netto price.
                    produkt.Cena = (_actionPrice) ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                    produkt.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    produkt.IdAtrybutu = 0;
                    produkt.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    produkt.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                    Wyjscie.Produkty.Add(produkt);
                    // UsunZdjecia runs after the product update, opens its own connection, and
                    // deletes every image the shop lists for this product id.
                    if (Wejscie.Opcje.imgUsun)
                    {
                        UsunZdjecia(produkt.IdSklepu);
                    }

                    // Variants are processed only once the parent has a positive shop id and the
                    // input lists at least one linked variant.
                    if (idProdukt > 0 && Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count() > 0)
                    {
                        foreach (ProduktInput xAtr in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                        {
                            ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.AddVariant _variant = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.AddVariant();
                            int _id_attribute = 0;
                            // p_AtrybutId holds the shop's combination id when the input already
                            // knows it. A value of 0 sends the lookup to the cache.
                            _id_attribute = (int)xAtr.Wlasciwosci.p_AtrybutId;
                            if (_id_attribute == 0)
                            {
                                // Variants are cached as TypDictionary.Stock entries keyed by
                                // p_PNcecha. Dokladna adds such an entry itself after creating a
                                // variant, so a later run finds the variant there.
                                if (CacheObject.Where(a => a.Typ == TypDictionary.Stock).Count() > 0)
                                {
                                    DictionaryShop? xK = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == xAtr.Wlasciwosci.p_PNcecha).FirstOrDefault();
                                    if (xK != null)
                                    {
                                        _id_attribute = (int)xK.Id.Value;
                                    }
                                }
                            }
                            Atrybut atr = new Atrybut();
                            // Builds name/value pairs by reflection. Every property of Atrybut
                            // whose name contains "Nazwa" is read from xAtr.Atrybut, and its value
                            // comes from the property with the same name but "Nazwa" replaced by
                            // "Wartosc". Pairs where either side is null or empty are dropped. A
                            // property missing on xAtr.Atrybut makes GetProperty return null and
                            // the chained GetValue throw, which ends the whole method in its
                            // catch.
                            var xNames = atr.GetType().GetProperties().Where(a => a.Name.Contains("Nazwa")).ToList();
                            List<Wariant> wariants = new List<Wariant>();
                            foreach (PropertyInfo el in xNames)
                            {
                                var nazwa_atrybutu = xAtr.Atrybut.GetType().GetProperty(el.Name).GetValue(xAtr.Atrybut, null) as string;
                                var CechaNazwaWartosc = el.Name.Replace("Nazwa", "Wartosc");
                                var wartosc_atrybutu = xAtr.Atrybut.GetType().GetProperty(CechaNazwaWartosc).GetValue(xAtr.Atrybut, null) as string;
                                if (!string.IsNullOrEmpty(nazwa_atrybutu) && !string.IsNullOrEmpty(wartosc_atrybutu))
                                {
                                    wariants.Add(new Wariant()
                                    {
                                        Name = nazwa_atrybutu,
                                        Value = wartosc_atrybutu
                                    });
                                }
                            }
                            // A known combination id means an update through PUT
                            // combinations/update/{id}. Only the blocks whose flags are set are
                            // filled, mostly from the variant's own data in xAtr.
                            if (_id_attribute > 0)
                            {
                                ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.UpdateVariant? _updateVariant = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.UpdateVariant();
                                if(Wejscie.Opcje.CzyAktualizowac.Opis)
                                {
                                    _updateVariant.description = xAtr.Opis.p_Opis;
                                }
                                // Stock is the variant's Ilosc truncated to int, so 4.7 is sent as
                                // 4.
                                if (Wejscie.Opcje.CzyAktualizowac.Stan)
                                {
                                    if (_updateVariant.availability == null)
                                    {
                                        _updateVariant.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Availability();
                                    }
                                    _updateVariant.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Availability()
                                    {
                                        stock = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Stock()
                                        {
                                            quantity = (int)xAtr.Stan.Ilosc
                                        }
                                    };
                                }
                                // Visibility sets both an availability status, chosen by p_Widok
                                // between the two status names below, and active as 1 or 0.
                                // Because of the null checks, the status is added to an
                                // availability block that the Stan branch may already have
                                // created, and the stock figure survives.
                                if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                                {
                                    if (xAtr.Stan.p_Widok)
                                    {
                                        if (_updateVariant.availability == null)
                                        {
                                            _updateVariant.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Availability();
                                        }
                                        _updateVariant.availability.status = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Status()
                                        {
                                            name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                            {
                                                pol = "Dostępny"
                                            }
                                        };
                                    }
                                    else
                                    {
                                        if (_updateVariant.availability == null)
                                        {
                                            _updateVariant.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Availability();
                                        }
                                        _updateVariant.availability.status = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Status()
                                        {
                                            name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                            {
                                                pol = "Niedostępny"
                                            }
                                        };
                                    }
                                    _updateVariant.active = (xAtr.Stan.p_Widok != false) ? 1 : 0;
                                }
                                // The price block is created when any of the SRP, price or VAT
                                // flags is on. Each sub-part is then filled only under its own
                                // flag.
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSRP || Wejscie.Opcje.CzyAktualizowac.Cena || Wejscie.Opcje.CzyAktualizowac.VAT)
                                {
                                    _updateVariant.price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Price();
                                    if (Wejscie.Opcje.CzyAktualizowac.VAT)
                                    {
                                        _updateVariant.price.tax = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Tax()
                                        {
                                            rate = (int)valueVAT
                                        };
                                    }
                                    if(Wejscie.Opcje.CzyAktualizowac.CenaSRP && xAtr.Cena.Brutto.p_SRP > decimal.Zero)
                                    {
                                        _updateVariant.price.suggested = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Suggested()
                                        {
                                            brutto = xAtr.Cena.Brutto.p_SRP
                                        };
                                    }
                                    if (Wejscie.Opcje.CzyAktualizowac.Cena)
                                    {
                                        if(xAtr.Cena.Brutto.p_CenaZakupu > decimal.Zero)
                                        {
                                            _updateVariant.price.purchase = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Purchase()
                                            {
                                                brutto = xAtr.Cena.Brutto.p_CenaZakupu
                                            };
                                        }
                                        // The price is sent as a modifier with "=" and the
                                        // variant's netto price. Purchase price is added only when
                                        // it is above zero.
                                        _updateVariant.price.modifier = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Modifier()
                                        {
                                            modifier = "=",
                                            value = xAtr.Cena.Netto.p_Cena
                                        };
                                        // For a promoted variant, special is set only when the
                                        // promo brutto is below the regular brutto and a promotion
                                        // date is present. A promoted variant that fails this test
                                        // gets no special block. A variant that is not promoted,
                                        // with promotions allowed, gets special 0.
                                        if (!Wejscie.Opcje.bezPromocji && xAtr.AtrybutyProduktu.p_Promocja)
                                        {
                                            if (xAtr.Cena.Brutto.p_CenaPromo < xAtr.Cena.Brutto.p_Cena && !string.IsNullOrEmpty(xAtr.Wlasciwosci.p_DataPromocji))
                                            {
                                                _updateVariant.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Special();
                                                _updateVariant.price.special.brutto = xAtr.Cena.Brutto.p_CenaPromo;
                                            }
                                        }
                                        else if (!Wejscie.Opcje.bezPromocji)
                                        {
                                            _updateVariant.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Special();
                                            _updateVariant.price.special.brutto = decimal.Zero;
                                        }
                                    }
                                }
                                // Each name/value pair found by reflection becomes one attribute
                                // of the update. attributes is assigned only when at least one
                                // pair exists.
                                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Attribute>? _attributes = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Attribute>();
                                if (wariants.Count > 0)
                                {
                                    foreach (Wariant? item in wariants)
                                    {
                                        ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Attribute _att = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Attribute() { 
                                            name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name() { 
                                                pol = item.Name
                                            },
                                            value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Value()
                                            {
                                                value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                                {
                                                    pol = item.Value
                                                }
                                            }
                                        };
                                        _attributes.Add(_att);
                                    }
                                }
                                if(_attributes != null && _attributes.Count > 0)
                                {
                                    _updateVariant.attributes = _attributes.ToArray();
                                }
                                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param>? xParams = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param>();
                                // EAN and the three dimensions are sent as params whose values
                                // come from Wejscie.Produkt, each group only when its
                                // CzyAktualizowac flag is on.
                                if (Wejscie.Opcje.CzyAktualizowac.EAN)
                                {
                                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param? xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                    {
                                        pol = "EAN"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy
                                        }
                                    };
                                    xParams.Add(xParam);
                                }
                                if (Wejscie.Opcje.CzyAktualizowac.Wymiary)
                                {
                                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param? xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                    {
                                        pol = "Wysokość"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_Wysokosc.ToString()
                                        }
                                    };
                                    xParams.Add(xParam);

                                    xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                    {
                                        pol = "Szerokość"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_Szerokosc.ToString()
                                        }
                                    };
                                    xParams.Add(xParam);

                                    xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                    {
                                        pol = "Głębokość"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_Glebokosc.ToString()
                                        }
                                    };
                                    xParams.Add(xParam);
                                }
                                if(xParams != null && xParams.Count > 0)
                                {
                                    _updateVariant._params = xParams.ToArray();
                                }
                                ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateVariant.UpdateVariant? xResponseUpdate = conn.DoRequest<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateVariant.UpdateVariant>($"combinations/update/{_id_attribute}", SendHelperREST.TypeREST.PUT, _updateVariant);
                                // Success requires a blank ErrMsg and status 200 or 204. The
                                // variant then gets its own output record, with IdAtrybutu set to
                                // the combination id, and continue moves to the next variant,
                                // skipping the logging below.
                                if (string.IsNullOrWhiteSpace(conn.ErrMsg))
                                {  
                                    if (conn.LastStatusCode == 204 || conn.LastStatusCode == 200)
                                    {
                                        produkt = new ProduktOutPut();
                                        produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                                        produkt.Sklep = Wejscie.IdUstawienia;
                                        produkt.IdSklepu = idProdukt;
                                        produkt.Symbol = xAtr.Wlasciwosci.p_PNcecha;
                                        produkt.Dystrybutor = xAtr.Wlasciwosci.Dystrybutor;
                                        produkt.DBName = Wejscie.DBName;
                                        produkt.Nazwa = xAtr.Opis.p_Nazwa;
                                        produkt.Data = DateTime.Now;
                                        produkt.Status = true;
                                        produkt.Cena = xAtr.Cena.Netto.p_Cena;
                                        produkt.Wirtualny = xAtr.Wlasciwosci.p_Wirtualny;
                                        produkt.IdAtrybutu = _id_attribute;
                                        produkt.Ilosc = xAtr.Stan.Ilosc;
                                        produkt.Produkt = xAtr.Wlasciwosci.Produkt;
                                        Wyjscie.Produkty.Add(produkt);
                                        continue;
                                    }
                                }
                                // A failed update is logged only when the connection has an error
                                // message or the response carries warnings, and ErrMsg takes
                                // priority as the text. A non-success status with neither of these
                                // is not logged.
                                if (!string.IsNullOrWhiteSpace(conn.ErrMsg) || xResponseUpdate != null && xResponseUpdate.warnings != null)
                                {
                                    string? _msg = !string.IsNullOrWhiteSpace(conn.ErrMsg) ? conn.ErrMsg : xResponseUpdate.warnings.ToString();
                                    if(evLog != null)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $"Błąd podczas aktualizacji wariantu: *{xAtr.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {_msg}",
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = xAtr.Wlasciwosci.p_PNcecha,
                                            StackTrace = string.Empty,
                                            Type = EventType.ProductAdd
                                        });
                                    }
                                    
                                }                             
                            }
                            else if (_id_attribute == 0)
                            {
                                // Unknown combination: a new variant is built for POST
                                // combinations/create/{parent id}. Everything after the code and
                                // description sits inside wariants.Count > 0, so a variant without
                                // any name/value pair is neither created nor logged.
                                _variant.code = xAtr.Wlasciwosci.p_PNcecha;
                                _variant.description = xAtr.Opis.p_Opis;
                                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Attribute> attributList = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Attribute>();
                                if (wariants.Count > 0)
                                {
                                    foreach (Wariant? item in wariants)
                                    {
                                        ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Attribute xAttribute = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Attribute()
                                        {
                                            name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                            {
                                                pol = item.Name
                                            },
                                            value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Value()
                                            {
                                                value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                                {
                                                    pol = item.Value
                                                }
                                            }
                                        };
                                        attributList.Add(xAttribute);
                                    }
                                   
                                    // Create payloads always carry EAN and all three dimension
                                    // params, taken from Wejscie.Produkt, with no CzyAktualizowac
                                    // checks.
                                    List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param>? xParams = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param>();
                                    ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param? xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                    {
                                        pol = "EAN"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy
                                        }
                                    };
                                    xParams.Add(xParam);
                                    xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                    {
                                        pol = "Wysokość"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_Wysokosc.ToString()
                                        }
                                    };
                                    xParams.Add(xParam);
                                    xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                    {
                                        pol = "Szerokość"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_Szerokosc.ToString()
                                        }
                                    };
                                    xParams.Add(xParam);
                                    xParam = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Param();
                                    xParam.name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                    {
                                        pol = "Głębokość"
                                    };
                                    xParam.value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Value()
                                    {
                                        value = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Name()
                                        {
                                            pol = Wejscie.Produkt.Wlasciwosci.p_Glebokosc.ToString()
                                        }
                                    };
                                    xParams.Add(xParam);
                                    if(xParams != null && xParams.Count > 0)
                                    {
                                        _variant._params = xParams.ToArray();
                                    }
                                    

                                    // attributList has one entry per pair, so this test has the
                                    // same outcome as wariants.Count > 0 above.
                                    if (attributList.Count > 0)
                                    {
                                        _variant.attributes = attributList.ToArray();

                                        _variant.price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Price();
                                        // The price for a new variant is a "=" modifier with its
                                        // netto price. Purchase price and SRP are added only when
                                        // above zero. Special is added when the promo brutto is
                                        // above zero and below the regular brutto, with no
                                        // p_Promocja or bezPromocji check. Example: price 50 and
                                        // promo 40 give special 40, while promo 0 or 55 gives
                                        // none.
                                        _variant.price.modifier = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Modifier()
                                        {
                                            modifier = "=",
                                            value = xAtr.Cena.Netto.p_Cena
                                        };
                                        if (xAtr.Cena.Brutto.p_CenaZakupu > decimal.Zero)
                                        {
                                            _variant.price.purchase = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Purchase()
                                            {
                                                brutto = xAtr.Cena.Brutto.p_CenaZakupu
                                            };
                                        }
                                        if (xAtr.Cena.Brutto.p_CenaPromo > decimal.Zero && xAtr.Cena.Brutto.p_CenaPromo < xAtr.Cena.Brutto.p_Cena)
                                        {
                                            _variant.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Special()
                                            {
                                                brutto = xAtr.Cena.Brutto.p_CenaPromo
                                            };
                                        }
                                        if(xAtr.Cena.Brutto.p_SRP > decimal.Zero)
                                        {
                                            _variant.price.suggested = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Suggested()
                                            {
                                                brutto = xAtr.Cena.Brutto.p_SRP
                                            };
                                        }
                                        // The tax rate is the parent's valueVAT, already truncated
                                        // to int, not a rate of the variant's own.
                                        _variant.price.tax = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Tax()
                                        {
                                            rate = (int)valueVAT
                                        };
                                        _variant.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Availability()
                                        {
                                            stock = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Stock()
                                            {
                                                quantity = (int)xAtr.Stan.Ilosc
                                            }
                                        };
                                        // active here follows the parent's p_Widok, while stock
                                        // above comes from the variant's own Ilosc.
                                        _variant.active = (Wejscie.Produkt.Stan.p_Widok != false) ? 1 : 0;
                                        if(xAtr.ProduktyZdjecia.Count > 0)
                                        {
                                            // Of the photos flagged glowne, the first one with
                                            // non-blank base64 content becomes the variant image,
                                            // with po_Opis as its filename. The break stops after
                                            // that one.
                                            foreach (ixraLio.Eksport.Interface.Obrazki.HTTP.zdjecie? zdjecie in xAtr.ProduktyZdjecia.Where(x => x.glowne))
                                            {
                                                if (!string.IsNullOrWhiteSpace(zdjecie.base64))
                                                {
                                                    _variant.image = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant.Image() { 
                                                        filename = zdjecie.po_Opis,
                                                        content = zdjecie.base64
                                                    };
                                                    break;
                                                }
                                            }
                                        }
                                        // produkt.IdSklepu equals idProdukt here, whether produkt
                                        // still holds the parent's record or one built for an
                                        // earlier variant, since every record in this method sets
                                        // IdSklepu from idProdukt.
                                        ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.AddVariant.AddVariant? xResponseAddVariant = conn.DoRequest<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.AddVariant.AddVariant>($"combinations/create/{produkt.IdSklepu.ToString()}", SendHelperREST.TypeREST.POST, _variant);
                                        if (xResponseAddVariant != null && conn.LastStatusCode == 200)
                                        {
                                            // The new combination id is taken from the last
                                            // combination in the returned product. Caching it as a
                                            // Stock entry under p_PNcecha, with the barcode and
                                            // parent SKU, lets a later call find this variant
                                            // instead of creating it again.
                                            CacheObject.Add(new DictionaryShop()
                                            {
                                                Id = xResponseAddVariant.product.combinations.LastOrDefault()?.id,
                                                Name = xAtr.Wlasciwosci.p_PNcecha,
                                                Typ = TypDictionary.Stock,
                                                SKU = xAtr.Wlasciwosci.p_PNcecha,
                                                AdditionalInformation = xAtr.Wlasciwosci.p_kodkreskowy,
                                                ParentId = idProdukt,
                                                ParentSKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                                IsUpdated = true,
                                                Updated = DateTime.Now
                                            });
                                            produkt = new ProduktOutPut();
                                            produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                                            produkt.Sklep = Wejscie.IdUstawienia;
                                            produkt.IdSklepu = idProdukt;
                                            produkt.Symbol = xAtr.Wlasciwosci.p_PNcecha;
                                            produkt.Dystrybutor = xAtr.Wlasciwosci.Dystrybutor;
                                            produkt.DBName = Wejscie.DBName;
                                            produkt.Nazwa = xAtr.Opis.p_Nazwa;
                                            produkt.Data = DateTime.Now;
                                            produkt.Status = true;
                                            produkt.Cena = xAtr.Cena.Netto.p_Cena;
                                            produkt.Wirtualny = xAtr.Wlasciwosci.p_Wirtualny;
                                            produkt.IdAtrybutu = (long)xResponseAddVariant.product.combinations.LastOrDefault()?.id;
                                            produkt.Ilosc = xAtr.Stan.Ilosc;
                                            produkt.Produkt = xAtr.Wlasciwosci.Produkt;
                                            Wyjscie.Produkty.Add(produkt);
                                        }
                                        else if (xResponseAddVariant != null && xResponseAddVariant.warnings != null || !string.IsNullOrWhiteSpace(conn.ErrMsg))
                                        {
                                            // Warnings in the response take priority over the
                                            // connection's ErrMsg as the log text. A failure that
                                            // has neither is not logged.
                                            string? _msg = xResponseAddVariant?.warnings != null ? xResponseAddVariant.warnings.ToString() : conn.ErrMsg;
                                            if(evLog != null)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Błąd podczas dodawania wariantu: *{xAtr.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {_msg}",
                                                    ShopId = Wejscie.IdUstawienia,
                                                    SKU = xAtr.Wlasciwosci.p_PNcecha,
                                                    StackTrace = string.Empty,
                                                    Type = EventType.ProductAdd
                                                });
                                            }
                                        }
                                    }
                                }


                            }

                        }
                    }
                    // _wynik becomes true once the parent bulk call succeeded, however the variant
                    // calls turned out. Variant problems appear only in evLog.
                    _wynik = true;
                }
                else
                {
                    // A failed bulk call is logged only when the connection reports an error
                    // message. A null response or a non-200 status without ErrMsg returns false
                    // with no log entry.
                    if (evLog != null && !string.IsNullOrWhiteSpace(conn.ErrMsg))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd przy produkcie: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Opis błędu: {conn.ErrMsg}.",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Error
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while handling a variant, stops the rest of
                // the export and returns false. Output records already added stay in
                // Wyjscie.Produkty, and cache entries already added stay in CacheObject.
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd w met. dokładnej dla produktu o symbolu *{Wejscie.Produkt.Wlasciwosci.p_PN}*. Opis: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = EventType.Exception
                    });
                }
                _wynik = false;
            }
            return _wynik;
        }
        #endregion
        #region Metoda GetProduct
        /// <summary>
        /// Looks up a product by exact code through products/index?code= and returns the first
        /// listed match, or null. A null response or a non-200 status is logged with the raw
        /// response body. A successful empty result returns null without a log. An exception is
        /// logged too and also gives null, so callers treat every failure as not found.
        /// </summary>
        private Response.AtomStoreREST.GetProducts.Product? GetProduct(string sku, ixraLio.Eksport.Shops.AtomStoreREST conn)
        {
            Response.AtomStoreREST.GetProducts.Product? result = null;
            try
            {
                Response.AtomStoreREST.GetProducts.GetProducts? xResponse = conn.DoRequest<Response.AtomStoreREST.GetProducts.GetProducts>("products/index?code=" + sku, SendHelperREST.TypeREST.GET, null);
                if (xResponse != null && xResponse.list != null && xResponse.list.Count() > 0)
                {
                    result = xResponse.list.FirstOrDefault();
                }
                else if (xResponse == null || conn.LastStatusCode != 200)
                {
                    if (evLog != null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd w GetProduct dla produktu o symbolu *{sku}*. Opis: {conn.LastResponseBody}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = sku,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd w GetProduct dla produktu o symbolu *{sku}*. Opis: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = sku,
                        StackTrace = string.Empty,
                        Type = EventType.Error
                    });
                }
            }
            return result;
        }
        #endregion
        #region Metoda UsunZdjecia
        /// <summary>
        /// Deletes every image the shop lists for productID. It reads the product through
        /// products/get/{id}, then sends DELETE product_media/delete/{imageId} for each image. A
        /// failed deletion is logged and the loop goes on with the next image. It opens its own
        /// connection, but its log texts always name Wejscie.Produkt's p_PN, whichever productID
        /// was passed.
        /// </summary>
        public void UsunZdjecia(long productID)
        {
            ixraLio.Eksport.Shops.AtomStoreREST? conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            try
            {
                Response.AtomStoreREST.GetProductById.GetProductById? xProduct = conn.DoRequest<Response.AtomStoreREST.GetProductById.GetProductById>($"products/get/" + productID, SendHelperREST.TypeREST.GET, null);
                if (xProduct != null && xProduct.product != null)
                {
                    if(xProduct.product.images != null && xProduct.product.images.Count() > 0)
                    {
                        foreach (Response.AtomStoreREST.GetProductById.Image? item in xProduct.product.images)
                        {
                            // Images with id 0 or below are skipped. The URL is built for every
                            // image but used only after this check.
                            string? url = $"product_media/delete/{item.id.ToString()}";
                            if (item.id > 0)
                            {
                                Response.AtomStoreREST.DeleteProductImages.DeleteProductImages? xResponse = conn.DoRequest<Response.AtomStoreREST.DeleteProductImages.DeleteProductImages>(url, SendHelperREST.TypeREST.DELETE, null);
                                // A deletion counts as failed when the response is null or the
                                // status is not 200. Each failure is logged with the image id, and
                                // the loop goes on.
                                if (xResponse == null || conn.LastStatusCode != 200)
                                {
                                    if (xResponse == null || conn.LastStatusCode != 200)
                                    {
                                        if (evLog != null)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Błąd w UsunZdjecia dla produktu o symbolu *{Wejscie.Produkt.Wlasciwosci.p_PN}* dla ID zdjęcia: {item.id}. Opis: {conn.LastResponseBody}",
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                                StackTrace = string.Empty,
                                                Type = EventType.Error
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                   
                }
                else if(xProduct == null || conn.LastStatusCode != 200)
                {
                    // Reached when the product or its data is missing. It is logged only for a
                    // null response or a non-200 status, so a product with no images ends quietly.
                    if (evLog != null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd w UsunZdjecia dla produktu o symbolu *{Wejscie.Produkt.Wlasciwosci.p_PN}*. Opis: {conn.LastResponseBody}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                    }
                }
            }
            catch (Exception)
            {
                // The catch logs conn.LastResponseBody, not the exception text, so the entry shows
                // the last HTTP body seen before the exception.
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd w UsunZdjecia dla produktu o symbolu *{Wejscie.Produkt.Wlasciwosci.p_PN}*. Opis: {conn.LastResponseBody}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = EventType.Error
                    });
                }
            }
        }
        #endregion
        #region Metoda GetDane
        /// <summary>
        /// Fills CacheObject from the shop and returns it. Producers are downloaded only when no
        /// producer entry is cached yet, so they load once per cache. Products are downloaded only
        /// when Opcje.CacheProduct is on and withOutProducts is false. An empty product cache
        /// triggers a full download. Otherwise only a download with a modification date is made,
        /// from the newest Updated stamp. Errors are logged and the cache is returned with whatever
        /// was added before the failure.
        /// </summary>
        public List<DictionaryShop>? GetDane(bool withOutProducts)
        {
            ixraLio.Eksport.Shops.AtomStoreREST? conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            try
            {
                if(CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() == 0)
                {
                    // Uses the same DoListRequest argument pattern as DownloadProducts in its full
                    // mode, with isModified false and no date.
                    List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducers.Producer>? xProducers = conn.DoListRequest<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducers.GetProducers, ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducers.Producer>("producers/index", SendHelperREST.TypeREST.GET, 100, 1, false, null);
                    if(xProducers != null && xProducers.Count > 0)
                    {
                        foreach (ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducers.Producer? xProducer in xProducers)
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.Producer,
                                Id = xProducer.id,
                                Name = xProducer.name,
                                IsUpdated = true,
                                Updated = DateTime.Now
                            });
                        }
                    }
                    else if(!string.IsNullOrWhiteSpace(conn.ErrMsg))
                    {
                        // An empty producer list with no error message is not logged. When the
                        // connection has an error message, it is recorded as an Information event.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas pobierania listy producentów. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Information
                        });
                    }
                }
                if (Wejscie.Opcje.CacheProduct && !withOutProducts)
                {
                    List<Response.AtomStoreREST.GetProducts.Product>? xProdukty = new List<Response.AtomStoreREST.GetProducts.Product>();
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() == 0)
                    {
                        xProdukty = DownloadProducts(conn, false);
                    }
                    else if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() > 0)
                    {
                        // Updated is stamped with DateTime.Now when an entry is added, so the
                        // maximum is the local time of the latest cache fill. Example: products
                        // cached at 10:00 and 10:05 make this call pass 10:05 as the date to
                        // DownloadProducts.
                        DateTime? dtModified = CacheObject.Where(a => a.Typ == TypDictionary.Product).Max(a => a.Updated);
                        if(dtModified.HasValue)
                        {
                            xProdukty = DownloadProducts(conn, true, dtModified);
                        }
                    }
                    if (xProdukty != null && xProdukty.Count > 0)
                    {
                        foreach (var produkt in xProdukty)
                        {
                            // A product without a usable Polish name gets the fixed placeholder
                            // text, so the cache never holds an empty Name for it.
                            string _name = "Brak nazwy";
                            if(produkt.name != null && !string.IsNullOrWhiteSpace(produkt.name.pol))
                            {
                                _name = produkt.name.pol;
                            }
                            // Products are appended without checking for an existing entry with
                            // the same Id or SKU. A product downloaded again gets a second entry,
                            // and the FirstOrDefault lookups keep returning the earlier one.
                            // AdditionalInformation is empty, so these entries never match the EAN
                            // lookups in Dokladna and Szybka.
                            CacheObject.Add(
                                new DictionaryShop()
                                {
                                    Id = produkt.id,
                                    Name = _name,
                                    Typ = TypDictionary.Product,
                                    SKU = produkt.code,
                                    AdditionalInformation = string.Empty,
                                    IsUpdated = true,
                                    Updated = DateTime.Now
                                });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd w metodzie GetDane. Opis: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = EventType.Error
                    });
                }
            }

            return CacheObject;
        }
        #endregion
        #region Metoda DownloadProducts
        /// <summary>
        /// Wraps DoListRequest on products/index, passing isModified and dateTime straight through.
        /// It never returns null. A null or empty result gives an empty list, and an exception is
        /// logged as Exception and also gives an empty list. Callers can tell a failure from an
        /// empty shop only through evLog.
        /// </summary>
        public List<Response.AtomStoreREST.GetProducts.Product>? DownloadProducts(ixraLio.Eksport.Shops.AtomStoreREST conn, bool isModified, DateTime? dateTime = null)
        {
            List<Response.AtomStoreREST.GetProducts.Product>? xProducts = new List<Response.AtomStoreREST.GetProducts.Product>();
            try
            {
                List<Response.AtomStoreREST.GetProducts.Product>? xProduktyAtomStore = conn.DoListRequest<Response.AtomStoreREST.GetProducts.GetProducts, Response.AtomStoreREST.GetProducts.Product>("products/index", SendHelperREST.TypeREST.GET, 100, 1, isModified, dateTime);
                if (xProduktyAtomStore != null && xProduktyAtomStore.Count() > 0)
                {
                    xProducts.AddRange(xProduktyAtomStore);
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd w DownloadProducts. Opis: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = EventType.Exception
                    });
                }
                return new List<Response.AtomStoreREST.GetProducts.Product>() { };
            }
            return xProducts;
        }
        #endregion
        #region Metoda OtherSKU
        /// <summary>
        /// Always returns a new empty list and makes no shop call.
        /// </summary>
        public List<ShopStatus>? OtherSKU()
        {
            return new List<ShopStatus>();
        }
        #endregion
        #region Metoda PobierzProdukty
        /// <summary>
        /// Copies shop products into the DataSet from ProduktyPomoc.GetDS. Each product gets one
        /// row in table 0, each combination a row in table 1, and each image a row in table 5.
        /// Missing fields fall back to zero or empty text, so a product with sparse data still
        /// yields a row. An exception is logged, and the DataSet is returned with the rows written
        /// before it.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            ixraLio.Eksport.Shops.AtomStoreREST? conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url,Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            DataSet dataSet = ProduktyPomoc.GetDS();
            try
            {
                List<Response.AtomStoreREST.GetProducts.Product> produkty = new List<Response.AtomStoreREST.GetProducts.Product>();
                if (szukajCo == czegoSzukac.updatedDays)
                {
                    // The day count is negated and added to now. Example: a setting of 7 gives the
                    // moment seven days ago, which is passed to DownloadProducts with isModified
                    // true.
                    var _ileDni = Wejscie.Opcje.PobierzProduktyNieaktualizowaneSprzedDni;
                    _ileDni = (-1) * _ileDni;
                    DateTime date = DateTime.Now.AddDays(_ileDni);
                    produkty = DownloadProducts(conn, true, date);
                }
                else
                {
                    produkty = DownloadProducts(conn, false);
                }
                if (produkty != null && produkty.Count > 0)
                {
                    foreach (ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Product? produkt in produkty)
                    {
                        decimal _CenaBrutto = default, _Stan = default, _CenaPromocyjna = default, _cenaZakupu = default, _StawkaVAT = default;
                        decimal _Waga = default;
                        string _Producent = string.Empty, _Name = string.Empty, _Description = string.Empty, _StanDostepnosci = string.Empty, _ProduktUrl = string.Empty, _IdKategorii = string.Empty, _Symbol = string.Empty, _JM = string.Empty;
                        // SymbolToId makes the shop id, as text, the row's Symbol instead of the
                        // product code. The image rows copy whichever value was chosen.
                        if (Wejscie.Opcje.SymbolToId)
                        {
                            _Symbol = produkt.id.ToString();
                        }
                        else
                        {
                            _Symbol = produkt.code;
                        }
                        if(produkt.name != null && !string.IsNullOrWhiteSpace(produkt.name.pol))
                        {
                            _Name = produkt.name.pol.Trim();
                        }
                        if (produkt.description != null && !string.IsNullOrWhiteSpace(produkt.description.pol))
                        {
                            _Description = produkt.description.pol.Trim();
                        }
                        if(produkt.url != null)
                        {
                            // url is untyped. Only a JSON object is read, and its "pol" entry
                            // becomes ProductUrl. Any other shape, such as a plain string, leaves
                            // ProductUrl empty.
                            if (produkt.url is Newtonsoft.Json.Linq.JObject jObject)
                            {
                                string? url = ((dynamic)jObject)["pol"]?.ToString();
                                if (!string.IsNullOrWhiteSpace(url))
                                {
                                    _ProduktUrl = url.ToString();
                                }
                            }
                            
                        }
                        if(produkt.availability != null)
                        {
                            if(produkt.availability.stock != null)
                            {
                                if(produkt.availability.stock.quantity != null)
                                {
                                    // Stock goes through ToString and then decimal.Parse in the
                                    // current culture.
                                    _Stan = decimal.Parse(produkt.availability.stock.quantity.ToString());
                                }
                            }
                            if(produkt.availability.status != null)
                            {
                                if (produkt.availability.status.name != null && !string.IsNullOrWhiteSpace(produkt.availability.status.name.pol))
                                {
                                    _StanDostepnosci = produkt.availability.status.name.pol.Trim();
                                }
                            }
                        }
                        if(!string.IsNullOrWhiteSpace(produkt.weight))
                        {
                            // Commas are changed to dots before parsing, so a value like "1,5"
                            // reads as 1.5 under the invariant culture.
                            decimal.TryParse(produkt.weight.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _Waga);
                        }
                        if (!string.IsNullOrWhiteSpace(produkt.item_unit))
                        {
                            _JM = produkt.item_unit.Trim();
                        }
                        if (produkt.price != null)
                        {
                            if (produkt.price.tax != null && produkt.price.tax.rate.HasValue)
                            {
                                _StawkaVAT = produkt.price.tax.rate.Value;
                            }
                            // The regular brutto price counts only when it is above zero.
                            // Otherwise Cena brutto stays 0.
                            if (produkt.price._default != null && produkt.price._default.brutto.GetValueOrDefault() > decimal.Zero)
                            {
                                _CenaBrutto = produkt.price._default.brutto.Value;
                            }
                            if (produkt.price.special != null && produkt.price.special.brutto.GetValueOrDefault() > decimal.Zero)
                            {
                                // Without date_to, the timestamp is taken as now, and a fresh
                                // DateTime.Now read in the comparison below is not earlier than
                                // it. In practice only a special price with an end date still in
                                // the future is copied, and others leave Cena promo at 0.
                                DateTime _dtDatePromo = DateTime.Now;
                                if(!string.IsNullOrWhiteSpace(produkt.price.special.date_to))
                                {
                                    _dtDatePromo = DateTime.Parse(produkt.price.special.date_to);
                                }
                                if(_dtDatePromo > DateTime.Now)
                                {
                                    _CenaPromocyjna = produkt.price.special.brutto.Value;
                                }
                            }
                            // Purchase price is read as netto, while the regular and promo prices
                            // above are brutto.
                            if (produkt.price.purchase != null && produkt.price.purchase.netto.GetValueOrDefault() > decimal.Zero)
                            {
                                _cenaZakupu = produkt.price.purchase.netto.Value;
                            }
                        }
                        if(produkt.producer != null && !string.IsNullOrWhiteSpace(produkt.producer.name))
                        {
                            _Producent = produkt.producer.name.Trim();
                        }
                        if(produkt.categories != null && produkt.categories.Count() > 0)
                        {
                            // Kategoria gets the first category id. The loop below writes the same
                            // value to that column again and fills the following ones.
                            _IdKategorii = produkt.categories.FirstOrDefault().id.ToString();
                        }
                        DataRow addRow = dataSet.Tables[0].NewRow();
                        // Cena hurt, Symbol_dostawca, Krótki opis and EAN are always written as
                        // fixed zero or empty values here, and Eksport is always true.
                        addRow["Eksport"] = true;
                        addRow["Id"] = produkt.id;
                        addRow["JM"] = _JM;
                        addRow["Symbol_dostawca"] = string.Empty;
                        addRow["Symbol"] = _Symbol;
                        addRow["Nazwa"] = _Name;
                        addRow["Opis"] = _Description;
                        addRow["Krótki opis"] = string.Empty;
                        addRow["Producent"] = _Producent;
                        addRow["Cena brutto"] = _CenaBrutto;
                        addRow["Cena hurt"] = 0;
                        addRow["Cena promo"] = _CenaPromocyjna;
                        addRow["Cena zakup"] = _cenaZakupu;
                        addRow["Stawka VAT [%]"] = _StawkaVAT;
                        addRow["Waga"] = _Waga;
                        addRow["Ilość"] = _Stan;
                        addRow["EAN"] = string.Empty;
                        addRow["Aktywny"] = (produkt.active != false) ? 1 : 0;
                        addRow["StanDostepnosci"] = _StanDostepnosci;
                        addRow["ProductUrl"] = _ProduktUrl;
                        addRow["Kategoria"] = _IdKategorii;

                        // Category ids fill Kategoria, then Kategoria2 up to Kategoria5. Example:
                        // seven categories fill five columns and drop the last two, while one
                        // category fills only Kategoria.
                        int i = 1;
                        if (produkt.categories != null && produkt.categories.Count() > 0)
                        {
                            foreach (ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Categories? cat in produkt.categories)
                            {
                                if (i > 5)
                                {
                                    break;
                                }
                                string _Kolumna = "Kategoria";
                                if (i > 1)
                                {
                                    _Kolumna += i.ToString();
                                }
                                addRow[_Kolumna] = cat.id;
                                ++i;
                            }
                        }
                        dataSet.Tables[0].Rows.Add(addRow);

                        if (produkt.images != null && produkt.images.Count() > 0)
                        {
                            // The first image with a non-blank URL is marked Domyslne and every
                            // later one is not. Example: URLs "", "a", "b" give "a" true and "b"
                            // false.
                            bool itIsNew = true;
                            foreach (ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Image result in produkt.images)
                            {

                                if (!string.IsNullOrWhiteSpace(result.url))
                                {
                                    DataRow addRowImages = dataSet.Tables[5].NewRow();
                                    addRowImages["produkt"] = produkt.id;
                                    addRowImages["symbol"] = addRow["Symbol"];
                                    addRowImages["Sciezka"] = result.url.Trim();
                                    addRowImages["Domyslne"] = itIsNew;
                                    itIsNew = false;
                                    dataSet.Tables[5].Rows.Add(addRowImages);
                                }
                            }
                        }
                        if(produkt.combinations != null && produkt.combinations.Count() > 0)
                        {
                            foreach (ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Combination? attribut in produkt.combinations)
                            {
                                // These locals are declared inside the loop, so each combination
                                // starts from zero and empty text and never inherits another
                                // variant's values.
                                decimal _cNetto = default, _cenaZakupuVaraint = default, _cStan = default;
                                decimal _wariantSzer = default, _wariantWys = default, _wariantGleb = default;
                                string _aNazwa = string.Empty, _aWartosc = string.Empty, _aNazwa2 = string.Empty, _aWartosc2 = string.Empty, _aEAN = string.Empty;
                                if (attribut.price != null)
                                {
                                    if (attribut.price.price != null && attribut.price.price.netto.HasValue)
                                    {
                                        _cNetto = attribut.price.price.netto.GetValueOrDefault();
                                    }
                                    if (attribut.price.purchase != null && attribut.price.purchase.netto.HasValue)
                                    {
                                        _cenaZakupuVaraint = attribut.price.purchase.netto.GetValueOrDefault();
                                    }
                                }
                                if(attribut.availability != null && attribut.availability.stock != null) 
                                {
                                    if(attribut.availability.stock.quantity != null)
                                    {
                                        _cStan = attribut.availability.stock.quantity.GetValueOrDefault();
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(attribut.weight))
                                {
                                    decimal.TryParse(attribut.weight.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _Waga);
                                }

                                // Params are found by their lowercased name, and the first match
                                // is used. EAN is trimmed. The dimensions are parsed with the
                                // current culture, and a failed parse leaves 0.
                                if (attribut.parametry != null && attribut.parametry.Count() > 0)
                                {
                                    if (attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "ean").Count() > 0)
                                    {
                                        Response.AtomStoreREST.GetProducts.Param? xParam = attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "ean").FirstOrDefault();
                                        if (xParam != null && xParam.value != null && xParam.value.value != null && !string.IsNullOrWhiteSpace(xParam.value.value.pol))
                                        {
                                            _aEAN = xParam.value.value.pol.Trim();
                                        }
                                    }
                                    if (attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "wysokość").Count() > 0)
                                    {
                                        Response.AtomStoreREST.GetProducts.Param? xParam = attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "wysokość").FirstOrDefault();
                                        if (xParam != null && xParam.value != null && xParam.value.value != null && !string.IsNullOrWhiteSpace(xParam.value.value.pol))
                                        {
                                            decimal.TryParse(xParam.value.value.pol, out _wariantWys);
                                        }
                                    }
                                    if (attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "szerokość").Count() > 0)
                                    {
                                        Response.AtomStoreREST.GetProducts.Param? xParam = attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "szerokość").FirstOrDefault();
                                        if (xParam != null && xParam.value != null && xParam.value.value != null && !string.IsNullOrWhiteSpace(xParam.value.value.pol))
                                        {
                                            decimal.TryParse(xParam.value.value.pol, out _wariantSzer);
                                        }
                                    }
                                    if (attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "głębokość").Count() > 0)
                                    {
                                        Response.AtomStoreREST.GetProducts.Param? xParam = attribut.parametry.Where(a => a.name != null && a.name.pol.ToLower() == "głębokość").FirstOrDefault();
                                        if (xParam != null && xParam.value != null && xParam.value.value != null && !string.IsNullOrWhiteSpace(xParam.value.value.pol))
                                        {
                                            decimal.TryParse(xParam.value.value.pol, out _wariantGleb);
                                        }
                                    }
                                }
                                if(attribut.attributes != null && attribut.attributes.Count() > 0)
                                {
                                    // With two or more attributes, only the first two go to
                                    // Cecha/Wartosc and Cecha2/Wartosc2. A pair is copied only
                                    // when both its name and value text are non-blank.
                                    if(attribut.attributes.Count() > 1)
                                    {
                                        List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.AttributeVariants>? xAttributesVariant = attribut.attributes.ToList();
                                        if(xAttributesVariant != null && xAttributesVariant.Count() > 0)
                                        {
                                            if(xAttributesVariant[0].name != null && !string.IsNullOrWhiteSpace(xAttributesVariant[0].name.pol) && !string.IsNullOrWhiteSpace(xAttributesVariant[0].value.value.pol))
                                            {
                                                _aNazwa = xAttributesVariant[0].name.pol;
                                                _aWartosc = xAttributesVariant[0].value.value.pol;
                                            }
                                            if(xAttributesVariant.Count() > 1 && !string.IsNullOrWhiteSpace(xAttributesVariant[1].name.pol) && !string.IsNullOrWhiteSpace(xAttributesVariant[1].value.value.pol))
                                            {
                                                _aNazwa2 = xAttributesVariant[1].name.pol;
                                                _aWartosc2 = xAttributesVariant[1].value.value.pol;
                                            }
                                        }
                                    }
                                    else if(attribut.attributes.Count() == 1)
                                    {
                                        // A single attribute fills only Cecha and Wartosc, and the
                                        // second pair stays empty.
                                        Response.AtomStoreREST.GetProducts.AttributeVariants? xAttribute = attribut.attributes.FirstOrDefault();
                                        if(xAttribute != null && !string.IsNullOrWhiteSpace(xAttribute.name.pol) && !string.IsNullOrWhiteSpace(xAttribute.value.value.pol))
                                        {
                                            _aNazwa = xAttribute.name.pol;
                                            _aWartosc = xAttribute.value.value.pol;
                                        }
                                    }
                                }

                                // The variant row is linked to its product through Produkt =
                                // produkt.id. The głębokość param is stored in the Dlugosc column.
                                DataRow addRowWariant = dataSet.Tables[1].NewRow();
                                addRowWariant["Produkt"] = produkt.id;
                                addRowWariant["Cena"] = _cNetto;
                                addRowWariant["Zakup"] = _cenaZakupuVaraint;
                                addRowWariant["Symbol"] = attribut.code;
                                addRowWariant["EAN"] = _aEAN;
                                addRowWariant["Ilość"] = _cStan;
                                addRowWariant["Id"] = attribut.id;
                                addRowWariant["Cecha"] = _aNazwa;
                                addRowWariant["Wartosc"] = _aWartosc;
                                addRowWariant["Cecha2"] = _aNazwa2;
                                addRowWariant["Wartosc2"] = _aWartosc2;
                                addRowWariant["Waga"] = _Waga;
                                addRowWariant["Szerokosc"] = _wariantSzer;
                                addRowWariant["Wysokosc"] = _wariantWys;
                                addRowWariant["Dlugosc"] = _wariantGleb;
                                dataSet.Tables[1].Rows.Add(addRowWariant);

                                // A variant image is always marked Domyslne "1" and flagged
                                // IsAttribute, with the variant code as its symbol.
                                if (attribut.image != null && !string.IsNullOrWhiteSpace(attribut.image.url))
                                {
                                    DataRow addRowImages = dataSet.Tables[5].NewRow();
                                    addRowImages["produkt"] = produkt.id;
                                    addRowImages["symbol"] = attribut.code;
                                    addRowImages["Sciezka"] = attribut.image.url;
                                    addRowImages["Domyslne"] = "1";
                                    addRowImages["IsAttribute"] = 1;
                                    dataSet.Tables[5].Rows.Add(addRowImages);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd w metodzie PobierzProdukty. Opis: " + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Exception
                    });
                }
            }
            return dataSet;
        }
        #endregion
        #region Metoda SetAtrybut
        /// <summary>
        /// Does nothing and always returns true.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }
        #endregion
        #region Metoda Szybka
        /// <summary>
        /// Sends stock, availability and prices for every base item in the paczka and its variants,
        /// in two bulk PUT calls made after the loop. Each item resolves its shop id, queues a
        /// price entry and a quantity entry as the options allow, and adds an OutputList record. An
        /// exception inside one item is logged and the loop moves on. Output records are built from
        /// the price response or, failing that, the quantities response. The result is false only
        /// when an exception escapes the outer try.
        /// </summary>
        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            bool _wynik = true;
            ixraLio.Eksport.Shops.AtomStoreREST? conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            try
            {
                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices>? priceList = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices>();
                List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities>? quantitiesList = new List<ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities>();
                List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList.OutputProductList>? OutputList = new List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList.OutputProductList>();

                // Only base items, with CzyJestAtrybut false, drive the loop. Variants are reached
                // through their parent's Symbol2 further down.
                foreach (var product in xProdukt.Produkty.Cast<ixraLio.ERP.item>().Where(a => a.CzyJestAtrybut == false))
                {
                    try
                    {
                        int _idProduct = Convert.ToInt32(product.SklepId);
                        if (_idProduct == 0)
                        {
                            if (Wejscie.Opcje.CacheProduct)
                            {
                                // With caching on, the cache is searched first by Symbol2 and
                                // then, if forced and a barcode is present, by EAN. Otherwise the
                                // code goes straight to the live lookup.
                                var xProduct = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == product.Symbol2).FirstOrDefault();
                                if (xProduct != null)
                                {
                                    _idProduct = (int)xProduct.Id;
                                }
                                if (_idProduct == 0 && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrWhiteSpace(product.KodKreskowy))
                                {
                                    DictionaryShop xProductByEAN = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == product.KodKreskowy).FirstOrDefault();
                                    if (xProductByEAN != null)
                                    {
                                        _idProduct = (int)xProductByEAN.Id;
                                    }
                                }
                            }
                            if (_idProduct == 0)
                            {
                                // The live lookup writes the found id back into product.SklepId,
                                // so the caller's paczka item carries the shop id after this call.
                                Response.AtomStoreREST.GetProducts.Product? getProduct = GetProduct(product.Symbol2, conn);
                                if (getProduct != null && getProduct.id > 0)
                                {
                                    _idProduct = getProduct.id;
                                    product.SklepId = getProduct.id.ToString();
                                }
                            }
                        }
                        if (_idProduct == 0)
                        {
                            int _intSymbol = 0;
                            // ErpId in the log comes from product.Symbol, and it stays 0 when
                            // Symbol is not numeric.
                            int.TryParse(product.Symbol, out _intSymbol);
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Produkt o symbolu: *" + product.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                ShopId = Wejscie.IdUstawienia,
                                SKU = product.Symbol2,
                                Type = EventType.ProductNotExistWithSymbol,
                                ErpId = _intSymbol
                            });
                        }
                        if (_idProduct > 0)
                        {
                            ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices? ceny = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices();
                            ceny.id = _idProduct;
                            ceny.code = product.Symbol2;
                            ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities? quantities = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities();
                            quantities.id = _idProduct;
                            quantities.code = product.Symbol2;
                            ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList.OutputProductList? outputList = new ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList.OutputProductList();
                            outputList.Id = _idProduct;
                            outputList.Symbol = product.Symbol2;
                            outputList.Nazwa = product.Nazwa;
                            outputList.Dystrybutor = product.Dystrybutor;
                            // KluczObcy is parsed with int.Parse, so a non-numeric value throws
                            // and sends this one item into the per-item catch.
                            outputList.KluczObcy = int.Parse(product.KluczObcy);
                            bool _quantities = false;
                            bool _addPrice = false;
                            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                if (quantities.availability == null)
                                {
                                    quantities.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Availability();
                                }
                                decimal _ilosc = default;
                                // Dots are turned into commas before a parse in the current
                                // culture, so "3.5" reaches TryParse as "3,5". A failed parse
                                // leaves 0, which is sent as stock 0. The shop gets the value
                                // truncated to int, while outputList.Ilosc keeps the decimal.
                                decimal.TryParse(product.Ilosc.Replace(".",","), out _ilosc);
                                quantities.availability.stock = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Stock()
                                {
                                    quantity = (int)_ilosc
                                };
                                _quantities = true;
                                outputList.Ilosc = _ilosc;
                            }
                            if (Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                            {
                                if (quantities.availability == null)
                                {
                                    quantities.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Availability();
                                }
                                // Availability status text is the product's CzasDostepnosci as it
                                // is. The variant branch trims it and turns a blank value into an
                                // empty string.
                                quantities.availability.status = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Status()
                                {
                                    name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Name()
                                    {
                                        pol = product.CzasDostepnosci
                                    }
                                };
                                _quantities = true;
                            }

                            // TylkoStan skips the whole price part, so only quantity and
                            // availability entries can be queued.
                            if (!Wejscie.Opcje.TylkoStan)
                            {
                                if (ceny.price == null)
                                {
                                    ceny.price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Price();
                                }
                                // The default price and the purchase price are set together, and
                                // only when the brutto price is above zero. outputList keeps the
                                // netto price for the output record.
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka && product.Brutto1 > decimal.Zero)
                                {
                                    ceny.price._default = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Default()
                                    {
                                        brutto = product.Brutto1
                                    };
                                    ceny.price.purchase = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Purchase()
                                    {
                                        brutto = product.CenaZakupuBrutto
                                    };
                                    _addPrice = true;
                                    outputList.CenaNetto = product.Netto1;
                                }
                                if(Wejscie.Opcje.CzyAktualizowac.SRPSzybka && product.CenaSRPBrutto > decimal.Zero)
                                {
                                    ceny.price.suggested = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Suggested() 
                                    {
                                        brutto = product.CenaSRPBrutto
                                    };
                                    _addPrice = true;
                                }
                                if (!Wejscie.Opcje.bezPromocji)
                                {
                                    // Promotion requires a positive promo price below the netto
                                    // price and Promocja equal to "on" or "tak" in any letter
                                    // case. Example: Netto1 100, CenaPromo 80 and "TAK" send the
                                    // brutto promo price. Any other case sends special with delete
                                    // true. So, with promotions allowed, a price entry is always
                                    // queued even when no other price flag is on.
                                    if (product.CenaPromo > decimal.Zero && product.CenaPromo < product.Netto1 && (product.Promocja.ToLower() == "on" || product.Promocja.ToLower() == "tak"))
                                    {
                                        ceny.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Special()
                                        {
                                            brutto = product.CenaPromoB
                                        };
                                        _addPrice = true;
                                        outputList.CzyPromocja = true;
                                        outputList.CenaPromoNetto = product.CenaPromo;
                                    }
                                    else
                                    {
                                        ceny.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Special()
                                        {
                                            delete = true
                                        };
                                        _addPrice = true;
                                    }
                                }
                                if (Wejscie.Opcje.CzyAktualizowac.VATSzybka)
                                {
                                    decimal valueVAT = 0;
                                    // VAT text gets the same dot-to-comma change and
                                    // current-culture parse as the stock. The rate is truncated to
                                    // int, and 0 is sent when parsing fails.
                                    decimal.TryParse(product.VAT.Replace(".", ","), out valueVAT);
                                    ceny.price.tax = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Tax()
                                    {
                                        rate = (int)valueVAT
                                    };
                                    _addPrice = true;
                                }
                            }
                            if (_addPrice)
                            {
                                priceList.Add(ceny);
                            }
                            if (_quantities)
                            {
                                quantitiesList.Add(quantities);
                            }

                            // Every resolved product gets an OutputList record, even if neither
                            // list received an entry. Only records whose code comes back in a
                            // response become output.
                            OutputList.Add(outputList);

                            if (product.CzyProduktMaAtrybuty)
                            {
                                List<item> _variants = new List<item>();
                                // Variants are the paczka items with the same Symbol2 as this
                                // product, CzyJestAtrybut set and a non-blank Symbol3.
                                _variants = xProdukt.Produkty.Cast<item>()
                                    .ToList()
                                    .Where(atrybut => !string.IsNullOrWhiteSpace(atrybut.Symbol3) && atrybut.Symbol2 == product.Symbol2 && atrybut.CzyJestAtrybut).ToList();
                                if (_variants != null && _variants.Count > 0)
                                {
                                    foreach (var xVariant in _variants)
                                    {
                                        if(xVariant.AtrybutId == 0)
                                        {
                                            // An unknown variant id is searched among the
                                            // combinations of the product that GetProduct returns
                                            // for the variant's Symbol3. A match by exact code is
                                            // written back into xVariant.AtrybutId.
                                            var xProduct = GetProduct(xVariant.Symbol3, conn);
                                            if (xProduct != null && xProduct.combinations != null && xProduct.combinations.Count() > 0)
                                            {
                                                var variant = xProduct.combinations.Where(dc => dc.code == xVariant.Symbol3).FirstOrDefault();
                                                if (variant != null)
                                                {
                                                    xVariant.AtrybutId = variant.id.Value;
                                                }
                                            }
                                            if (xVariant.AtrybutId == 0)
                                            {
                                                int _intSymbol = 0;
                                                int.TryParse(xVariant.KluczObcy, out _intSymbol);
                                                evLog?.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = "Produkt o symbolu: *" + xVariant.Symbol3 + "*. Nie istnieje w bazie sklepu",
                                                    ShopId = Wejscie.IdUstawienia,
                                                    SKU = product.Symbol3,
                                                    Type = EventType.ProductNotExistWithSymbol,
                                                    ErpId = _intSymbol
                                                });
                                                // A variant that stays unresolved is logged and
                                                // skipped, and the remaining variants still run.
                                                continue;
                                            }
                                        }
                                        
                                        ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices? ceny_attr = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices();
                                        // Variant entries are identified by combination_id and the
                                        // variant code, while their OutputList record keeps the
                                        // parent's id in Id and the variant id in IdWariant.
                                        ceny_attr.combination_id = (int)xVariant.AtrybutId;
                                        ceny_attr.code = xVariant.Symbol3;
                                        ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities? quantities_attr = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities();
                                        quantities_attr.combination_id = (int)xVariant.AtrybutId;
                                        quantities_attr.code = xVariant.Symbol3;
                                        ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList.OutputProductList? outputList_attr = new ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList.OutputProductList();
                                        outputList_attr.Id = _idProduct;
                                        outputList_attr.SymbolWariant = xVariant.Symbol3;
                                        outputList_attr.IdWariant = (int)xVariant.AtrybutId;
                                        outputList_attr.Nazwa = product.Nazwa;
                                        outputList_attr.Dystrybutor = product.Dystrybutor;
                                        outputList_attr.KluczObcy = int.Parse(product.KluczObcy);
                                        bool _quantities_attr = false;
                                        bool _addPrice_attr = false;
                                        if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                        {
                                            if (quantities_attr.availability == null)
                                            {
                                                quantities_attr.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Availability();
                                            }
                                            decimal _ilosc_attr = default;
                                            decimal.TryParse(xVariant.Ilosc.Replace(".", ","), out _ilosc_attr);
                                            quantities_attr.availability.stock = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Stock()
                                            {
                                                quantity = (int)_ilosc_attr
                                            };
                                            _quantities_attr = true;
                                            outputList_attr.Ilosc = _ilosc_attr;
                                        }
                                        if (Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                        {
                                            if (quantities_attr.availability == null)
                                            {
                                                quantities_attr.availability = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Availability();
                                            }
                                            quantities_attr.availability.status = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Status()
                                            {
                                                name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities.Name()
                                                {
                                                    pol = !string.IsNullOrWhiteSpace(xVariant.CzasDostepnosci) ? xVariant.CzasDostepnosci.Trim() : string.Empty
                                                }
                                            };
                                            _quantities_attr = true;
                                        }

                                        if (!Wejscie.Opcje.TylkoStan)
                                        {
                                            if (ceny_attr.price == null)
                                            {
                                                ceny_attr.price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Price();
                                            }
                                            if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                            {
                                                // For variants, the default price is set only when
                                                // above zero, but the purchase price is sent
                                                // whenever CenaSzybka is on, and the netto price is
                                                // recorded for the output in either case.
                                                if (xVariant.Brutto1 > decimal.Zero)
                                                {
                                                    ceny_attr.price._default = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Default()
                                                    {
                                                        brutto = xVariant.Brutto1
                                                    };
                                                }
                                                ceny_attr.price.purchase = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Purchase()
                                                {
                                                    brutto = xVariant.CenaZakupuBrutto
                                                };
                                                _addPrice_attr = true;
                                                outputList_attr.CenaNetto = xVariant.Netto1;
                                            }
                                            if (Wejscie.Opcje.CzyAktualizowac.SRPSzybka && xVariant.CenaSRPBrutto > decimal.Zero)
                                            {
                                                ceny_attr.price.suggested = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Suggested()
                                                {
                                                    brutto = xVariant.CenaSRPBrutto
                                                };
                                                _addPrice_attr = true;
                                            }
                                            if (!Wejscie.Opcje.bezPromocji)
                                            {
                                                // Variant promotion adds one condition to the
                                                // product's test: DataPromocji must not be empty.
                                                // Any failed condition sends special with delete
                                                // true.
                                                if (xVariant.CenaPromo > decimal.Zero &&
                                                    xVariant.CenaPromo < xVariant.Netto1 &&
                                                    !string.IsNullOrEmpty(xVariant.DataPromocji) &&
                                                    (xVariant.Promocja.ToLower() == "on" || xVariant.Promocja.ToLower() == "tak"))
                                                {
                                                    ceny_attr.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Special()
                                                    {
                                                        brutto = xVariant.CenaPromoB
                                                    };
                                                    _addPrice_attr = true;
                                                    outputList_attr.CzyPromocja = true;
                                                    outputList_attr.CenaPromoNetto = xVariant.CenaPromo;
                                                }
                                                else
                                                {
                                                    ceny_attr.price.special = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Special()
                                                    {
                                                        delete = true
                                                    };
                                                    _addPrice_attr = true;
                                                }
                                            }
                                            if (Wejscie.Opcje.CzyAktualizowac.VATSzybka)
                                            {
                                                decimal valueVAT = 0;
                                                decimal.TryParse(xVariant.VAT.Replace(".", ","), out valueVAT);
                                                ceny_attr.price.tax = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices.Tax()
                                                {
                                                    rate = (int)valueVAT
                                                };
                                                _addPrice_attr = true;
                                            }
                                        }
                                        if (_addPrice_attr)
                                        {
                                            priceList.Add(ceny_attr);
                                        }
                                        if (_quantities_attr)
                                        {
                                            quantitiesList.Add(quantities_attr);
                                        }
                                        OutputList.Add(outputList_attr);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Produkt o symbolu:*" + product.Symbol2 + "* spowodował wyjątek. Opis: " + ex.Message,
                                ShopId = Wejscie.IdUstawienia,
                                SKU = product.Symbol2,
                                StackTrace = ex.StackTrace,
                                Type = EventType.Exception
                            });
                        }
                    }
                }

                // _result records whether the price response produced output, so the quantities
                // response adds records only when it did not, and no item is reported twice. It
                // does not affect the returned value.
                bool _result = false;
                if (priceList != null && priceList.Count > 0)
                {
                    // All queued price entries go out in one PUT to product_prices/update, and a
                    // non-empty response list counts as success.
                    List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices>? xResponsePrices = conn.DoRequest<List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulkPrices.UpdateBulkPrices>>($"product_prices/update", SendHelperREST.TypeREST.PUT, priceList);
                    if (xResponsePrices != null && xResponsePrices.Count() > 0)
                    {
                        // An OutputList record becomes output when any price response's product
                        // code equals its Symbol or its SymbolWariant. Base records carry only
                        // Symbol and variant records carry only SymbolWariant, so each matches
                        // through its own code.
                        foreach (Response.AtomStoreREST.OutputProductList.OutputProductList? item in OutputList.Where(x => xResponsePrices.Any(b => b.product.code == x.Symbol || b.product.code == x.SymbolWariant)))
                        {
                            ProduktOutPut produkt = new ProduktOutPut();
                            produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                            produkt.Sklep = Wejscie.IdUstawienia;
                            produkt.IdSklepu = item.Id.Value;
                            // CzyUsunac is set when the record has no positive shop id.
                            produkt.CzyUsunac = !(item.Id.GetValueOrDefault() > 0);
                            // Variant records report the variant code and IdAtrybutu, while
                            // IdSklepu stays the parent's id.
                            produkt.Symbol = (item.IdWariant != null && item.IdWariant.GetValueOrDefault() > 0) ? item.SymbolWariant : item.Symbol;
                            produkt.Dystrybutor = item.Dystrybutor.GetValueOrDefault();
                            produkt.DBName = Wejscie.DBName;
                            produkt.Nazwa = item.Nazwa;
                            produkt.Data = DateTime.Now;
                            produkt.Status = true;
                            produkt.Cena = (item.CzyPromocja.GetValueOrDefault()) ? item.CenaPromoNetto : item.CenaNetto;
                            produkt.Wirtualny = item.Wirtualny.GetValueOrDefault();
                            produkt.IdAtrybutu = (item.IdWariant.HasValue ? item.IdWariant.GetValueOrDefault() : 0);
                            // Quantity is reported only when StanSzybka was on, which is the only
                            // case where outputList.Ilosc was filled.
                            produkt.Ilosc = (Wejscie.Opcje.CzyAktualizowac.StanSzybka) ? Convert.ToDecimal(item.Ilosc) : (decimal?)null;
                            produkt.Produkt = Convert.ToInt32(item.KluczObcy);
                            Wyjscie.Produkty.Add(produkt);
                            _result = true;
                        }
                    }
                    else if (xResponsePrices == null || conn.LastStatusCode != 200)
                    {
                        // An empty response with status 200 is not logged. A null response or any
                        // other status logs the raw response body.
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Błąd w metodzie Szybkiej przy xResponsePrices. Opis: " + conn.LastResponseBody,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }
                if (quantitiesList != null && quantitiesList.Count > 0)
                {
                    // Quantity and availability entries go in a second PUT to
                    // product_quantities/update, after the price call.
                    List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities>? xResponseQuantities = conn.DoRequest<List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulkQuantities.UpdateBulkQuantities>>($"product_quantities/update", SendHelperREST.TypeREST.PUT, quantitiesList);
                    if (xResponseQuantities != null && xResponseQuantities.Count() > 0)
                    {
                        if (!_result)
                        {
                            foreach (Response.AtomStoreREST.OutputProductList.OutputProductList? item in OutputList.Where(x => xResponseQuantities.Any(b => b.product.code == x.Symbol || b.product.code == x.SymbolWariant)))
                            {
                                ProduktOutPut produkt = new ProduktOutPut();
                                produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                                produkt.Sklep = Wejscie.IdUstawienia;
                                // In this branch, IdSklepu holds the variant's id when one is set,
                                // and falls back to the product id otherwise.
                                produkt.IdSklepu = (item.IdWariant != null && item.IdWariant.GetValueOrDefault() > 0) ? item.IdWariant.Value : item.Id.Value;
                                produkt.CzyUsunac = !(item.Id.GetValueOrDefault() > 0);
                                produkt.Symbol = (item.IdWariant != null && item.IdWariant.GetValueOrDefault() > 0) ? item.SymbolWariant : item.Symbol;
                                produkt.Dystrybutor = item.Dystrybutor.GetValueOrDefault();
                                produkt.DBName = Wejscie.DBName;
                                produkt.Nazwa = item.Nazwa;
                                produkt.Data = DateTime.Now;
                                produkt.Status = true;
                                produkt.Cena = (item.CzyPromocja.GetValueOrDefault()) ? item.CenaPromoNetto : item.CenaNetto;
                                produkt.Wirtualny = item.Wirtualny.GetValueOrDefault();
                                produkt.IdAtrybutu = (item.IdWariant.HasValue ? item.IdWariant.GetValueOrDefault() : 0);
                                produkt.Ilosc = (Wejscie.Opcje.CzyAktualizowac.StanSzybka) ? Convert.ToDecimal(item.Ilosc) : (decimal?)null;
                                produkt.Produkt = Convert.ToInt32(item.KluczObcy);
                                Wyjscie.Produkty.Add(produkt);
                                _result = true;
                            }
                        }
                    }
                    else if (xResponseQuantities == null || conn.LastStatusCode != 200)
                    {
                        // Same failure rule as for prices: a null response or a non-200 status is
                        // logged with the response body.
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Błąd w metodzie Szybkiej przy xResponseQuantities. Opis: " + conn.LastResponseBody,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd w metodzie Szybkiej. Opis: " + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Exception
                    });
                }
                // Only an exception outside the per-item handling, such as one from the two bulk
                // calls, makes the method return false.
                _wynik = false;
            }
            return _wynik;
        }
        #endregion
        #region Metoda Ukryj
        /// <summary>
        /// Not implemented: it only logs an Error event and returns false. The date argument is not
        /// used.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = $"Metoda ukryj nie jest zaimplementowana",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Error
            });
            return false;
        }
        #endregion
        #region Metoda UpdateCache
        /// <summary>
        /// Returns a new empty list and leaves CacheObject untouched.
        /// </summary>
        public List<DictionaryShop>? UpdateCache()
        {
            return new List<DictionaryShop>() { };
        }
        #endregion
        #region Metoda WyslijWersje
        /// <summary>
        /// Does nothing with its arguments and always returns true.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }
        #endregion
    }
}
