/*
 * Synchronises ERP products with a shop over its REST API in both directions: it writes products,
 * variants and promotions from this.Wejscie, and PobierzProdukty reads the shop catalogue back
 * into a DataSet. Dokladna sends one product in full, using WypelnijProduktWariant to build the
 * payloads and then updating or creating the product. Szybka applies a batch in three ordered
 * passes that share the same item list, and earlier passes write ids back into items for later
 * passes to read. Every write method adds a ProduktOutPut row to Wyjscie.Produkty for each success
 * and records each failure in evLog rather than throwing. Dokladna and Szybka first clear shop
 * promotions through UsunPromocje, which runs at most once per instance.
 */
using Chilkat;
using bralaVik;
using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Data.ELRALIN;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.ProKat;
using ixraLio.Eksport.Interface.Status;
using ixraLio.ExtensionMethods;
using ixraLio.objekty;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Product = ixraLio.objekty.ShopEngines.Shoplo.Responses.Product;
using Variant = ixraLio.objekty.ShopEngines.Shoplo.Sendables.Variant;

namespace ixraLio.Eksport.Interface.Produkt
{
    using Products = ixraLio.objekty.ShopEngines.Shoplo.Responses.Products;
    internal class Shoplo : ShoploConnectableWithInput, ixraLio.Eksport.Interface.Produkt.IProdukt
    {
        /// <summary>
        /// Backing list for evLog. The constructor creates it empty and nothing here clears it, so
        /// entries from successive calls on the same instance accumulate.
        /// </summary>
        System.Collections.Generic.List<EventLogHelper> _evLog;

        public List<EventLogHelper> evLog
        {
            get { return _evLog; }
            set { _evLog = value; }
        }

        private czegoSzukac szukajCo2;
        private string szukajNazwa2;

        /// <summary>
        /// Together with szukajNazwa, this narrows PobierzProdukty to a title search only when it
        /// equals czegoSzukac.Produktu and the name is not blank. Otherwise every product is
        /// listed.
        /// </summary>
        public czegoSzukac szukajCo
        {
            get { return szukajCo2; }
            set { szukajCo2 = value; }
        }

        public string szukajNazwa
        {
            get { return szukajNazwa2; }
            set { szukajNazwa2 = value; }
        }

        private output _output;

        /// <summary>
        /// Results of the write methods. Each successful product or variant adds one ProduktOutPut
        /// to Produkty, and failed items add nothing.
        /// </summary>
        public output Wyjscie
        {
            get { return _output; }
            set { _output = value; }
        }

        /// <summary>
        /// Set once UsunPromocje has fetched and deleted the shop's promotions, so that later
        /// Dokladna or Szybka calls on the same instance skip that round trip.
        /// </summary>
        private bool removePromotions;

        /// <summary>
        /// Sets up empty input, output and log objects so that the property chains used by every
        /// method are non-null before the caller fills Wejscie.
        /// </summary>
        public Shoplo() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper>();
        }

        /// <summary>
        /// No extra SKU status is produced for this shop; callers always get a new empty list.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        #region Produkt

        /// <summary>
        /// Sends one product from Wejscie.Produkt in full. It finds the shop product id by SKU,
        /// builds the payload, then updates the product if an id was found or creates it if not. On
        /// success it may recreate a promotion and then adds one output row; the return value is
        /// false if any of these steps fails.
        /// </summary>
        public bool Dokladna()
        {
            // Promotions are cleared for every application except VertriebAppSKU.T3cH, before any
            // product is written.
            if (this.Wejscie.Aplikacja != VertriebAppSKU.T3cH)
            {
                this.UsunPromocje();
            }
            bool blResult = true;
            // The stored shop id is only a starting value: the SKU lookups below replace it when
            // they find a product, and the branch without attributes resets it to 0 when the
            // lookup fails.
            int productId = this.Wejscie.Produkt.Wlasciwosci.SklepId;
            ixraLio.objekty.ShopEngines.Shoplo.Sendables.Product shoploProduct;
            Variant shoploVariant;
            Product productResponse = null;

            Product productResponse2;

            // For a product with attributes, the variant SKUs (p_PNcecha) are tried in order and
            // the first one the shop knows supplies the product id. If none match, productId keeps
            // the stored SklepId.
            if (this.Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
            {
                foreach (var atrybut in this.Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                {
                    productResponse = ShoploHelper.GetProductIdBySku(this.ShoploConnector, atrybut.Wlasciwosci.p_PNcecha);
                    if (productResponse != null)
                    {
                        productId = productResponse.id;
                        break;
                    }
                }
            }
            else
            {
                // Without attributes only the main SKU p_PN is looked up. A miss forces productId
                // to 0, which sends the product down the create path even if a SklepId was stored.
                productResponse = ShoploHelper.GetProductIdBySku(this.ShoploConnector, this.Wejscie.Produkt.Wlasciwosci.p_PN);
                if (productResponse != null)
                    productId = productResponse.id;
                else
                    productId = 0;
            }

            // The payloads are built with the resolved id, because productId > 0 decides which
            // fields are sent or left null.
            this.WypelnijProduktWariant(out shoploProduct, out shoploVariant, productId);

            if (productId > 0)
            {
                // On update, a product with attributes gets its product-level quantity zeroed and
                // no variants attached. Only a simple product sends its single variant with the
                // update.
                if (this.Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    shoploProduct.quantity = 0;
                }
                else
                {
                    shoploProduct.variants = new Variant[] { shoploVariant };
                }
                // blResult is decided only by the PUT result. productResponse2 is what the
                // promotion step below reads for the existing promotion id.
                if (this.DokladnaAktualizuj(productId, new UpdateProduct() { product = shoploProduct }, out productResponse2))
                {
                    blResult = true;
                }
                else
                {
                    blResult = false;
                }
            }
            else
            {
                // Creating a product with attributes sends one variant per related attribute
                // product in a single POST, and the new shop id is written back to SklepId.
                if (this.Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    System.Collections.Generic.List<Variant> variants = new System.Collections.Generic.List<Variant>();
                    AddProduct shopProductVariants = new AddProduct() { product = shoploProduct };
                    foreach (ProduktInput atrybut in this.Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                    {
                        Variant newVariant = new Variant();
                        decimal shopTax;
                        shopTax = 0;
                        // The VAT text is parsed as a decimal and truncated to an int for the
                        // variant, e.g. "23" gives 23. Text that does not parse leaves shopTax at
                        // 0.
                        decimal.TryParse(atrybut.Cena.p_VAT, out shopTax);

                        newVariant.sku = atrybut.Wlasciwosci.p_PNcecha;
                        newVariant.quantity = (int)atrybut.Stan.Ilosc;
                        newVariant.barcode = atrybut.Wlasciwosci.p_kodkreskowy;
                        // The weight is multiplied by 1000 and truncated, e.g. 0.2505 gives 250.
                        // PobierzProdukty divides by 1000 when reading it back.
                        newVariant.weight = (int)(atrybut.Wlasciwosci.p_Waga * 1000);
                        newVariant.availability = this.Wejscie.Produkt.Stan.p_Dostepny == true ? 1 : 0;
                        newVariant.buy_if_empty = 0;
                        newVariant.add_to_magazine = 1;
                        // Every variant gets the parent product's gross price in hundredths, not
                        // the attribute's own price: 49.99 becomes 4999, and any fraction below
                        // one hundredth is cut off.
                        newVariant.price = (int)(this.Wejscie.Produkt.Cena.Brutto.p_Cena * 100);
                        // The attribute values fill property_name_1/2 and the attribute names fill
                        // property_1/2; SetAtrybut and Szybka build variants with the same
                        // pairing.
                        newVariant.property_name_1 = atrybut.Atrybut.Wartosc;
                        newVariant.property_name_2 = atrybut.Atrybut.Wartosc2;
                        newVariant.property_1 = atrybut.Atrybut.Nazwa;
                        newVariant.property_2 = atrybut.Atrybut.Nazwa2;
                        newVariant.tax = (int)shopTax;

                        variants.Add(newVariant);
                    }
                    // The list is empty only when PowiazaneAtrybutyProduktowe has no entries. In
                    // that case nothing is posted and the failure is logged with the main SKU.
                    if (variants.Count() > 0)
                    {
                        if (this.DokladnaDodajWithVariant(shopProductVariants, variants, out productResponse2))
                        {
                            productId = productResponse2.id;
                            this.Wejscie.Produkt.Wlasciwosci.SklepId = productId;
                        }
                        else
                        {
                            blResult = false;
                        }
                    }
                    else
                    {
                        blResult = false;
                        productResponse2 = null;
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie udało się dodać produktu " + this.Wejscie.Produkt.Wlasciwosci.p_PN,
                            ShopId = productId,
                            SKU = this.Wejscie.Produkt.Wlasciwosci.p_PN,
                            StackTrace = string.Empty,
                            Type = EventType.ERP
                        });
                    }
                }
                else
                {
                    // A simple product is created with the single variant from
                    // WypelnijProduktWariant, and the id the shop assigns is stored back into
                    // SklepId.
                    AddProduct shopProduct = new AddProduct() { product = shoploProduct };
                    if (this.DokladnaDodaj(shopProduct, shoploVariant, out productResponse2))
                    {
                        productId = productResponse2.id;
                        this.Wejscie.Produkt.Wlasciwosci.SklepId = productId;
                    }
                    else
                    {
                        blResult = false;
                    }
                }
            }

            // A promotion is sent only when the product was saved, the promotion flag is on, and
            // the promotional gross price is positive and below the regular gross price.
            if (blResult && this.Wejscie.Produkt.AtrybutyProduktu.p_Promocja &&
                this.Wejscie.Produkt.Cena.Brutto.p_CenaPromo > 0 &&
                this.Wejscie.Produkt.Cena.Brutto.p_Cena > this.Wejscie.Produkt.Cena.Brutto.p_CenaPromo)
            {
                // The promotion value is the gross difference rounded to two places; for example,
                // 100.00 regular and 79.99 promotional give 20.01.
                decimal promotionValue = Math.Round(this.Wejscie.Produkt.Cena.Brutto.p_Cena - this.Wejscie.Produkt.Cena.Brutto.p_CenaPromo, 2);
                Promotion shoploPromotion = new Promotion()
                {
                    products = new List<int>() { productId },
                    promotion_type = 1,
                    promotion_on_type = 1,
                    finish_at = this.Wejscie.Produkt.Wlasciwosci.p_DataPromocji,
                    promotion_on_value = new List<int>() { productId },
                    promotion_value = promotionValue
                };
                // The start time is set two hours before the local clock and formatted with the
                // sortable "s" pattern, e.g. 2024-05-01T10:00:00 for a 12:00 run.
                shoploPromotion.start_at = DateTime.Now.AddHours(-2).ToString("s");
                shoploPromotion.title = this.Wejscie.Produkt.Wlasciwosci.p_PN;

                // productResponse2.promotion_id is passed so that DodajPromocje deletes the
                // promotion already attached to the product before posting the new one, and its
                // result becomes the method's result.
                blResult = this.DodajPromocje(shoploPromotion, productResponse2.promotion_id);
            }

            // The output row records the net price and the stock from the input; IdAtrybutu is 0
            // because this row stands for the product as a whole.
            if (blResult)
            {
                ixraLio.Eksport.Interface.Produkt.ProduktOutPut stuctOut = new ixraLio.Eksport.Interface.Produkt.ProduktOutPut();
                stuctOut.Paczka = this.Wejscie.Opcje.PaczkaSK;
                stuctOut.Sklep = this.Wejscie.IdUstawienia;
                stuctOut.IdSklepu = productId;
                stuctOut.Symbol = this.Wejscie.Produkt.Wlasciwosci.p_PN;
                stuctOut.Dystrybutor = this.Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                stuctOut.DBName = this.Wejscie.DBName;
                stuctOut.Nazwa = this.Wejscie.Produkt.Opis.p_Nazwa;
                stuctOut.Data = DateTime.Now;
                stuctOut.Status = true;
                stuctOut.Cena = this.Wejscie.Produkt.Cena.Netto.p_Cena;
                stuctOut.Wirtualny = this.Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                stuctOut.IdAtrybutu = 0;
                stuctOut.Ilosc = this.Wejscie.Produkt.Stan.Ilosc;
                stuctOut.Produkt = this.Wejscie.Produkt.Wlasciwosci.Produkt;
                this.Wyjscie.Produkty.Add(stuctOut);
            }

            return blResult;
        }

        /// <summary>
        /// Builds the product and main-variant payloads from Wejscie.Produkt. When productID &lt;=
        /// 0 every field is filled for a new product. For an existing product, each field is filled
        /// only when its CzyAktualizowac flag is set and is otherwise left null, so that only the
        /// selected fields change.
        /// </summary>
        private void WypelnijProduktWariant(out ixraLio.objekty.ShopEngines.Shoplo.Sendables.Product shoploProduct, out Variant shoploVariant, int productID)
        {
            decimal shopTaxOut = 0.23M;
            // p_VAT is parsed and truncated to an int percentage, e.g. "23" gives 23; the same
            // integer goes to the product and, below, the variant.
            decimal.TryParse(this.Wejscie.Produkt.Cena.p_VAT, out shopTaxOut);
            var productTax = (int)shopTaxOut;
            var productVisibility = this.Wejscie.Produkt.Stan.p_Widok == true ? 1 : 0; //w Shoplo vidible = visibility na poziomie produktu
            var productWeight = (int)(this.Wejscie.Produkt.Wlasciwosci.p_Waga * 1000);
            shoploProduct = new ixraLio.objekty.ShopEngines.Shoplo.Sendables.Product()
            {
                title = productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.Nazwa ? this.Wejscie.Produkt.Opis.p_Nazwa : null,
                description = productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.Opis ? this.Wejscie.Produkt.Opis.p_Opis : null,
                short_description = productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.KrotkiOpis ? this.Wejscie.Produkt.Opis.p_Skrot : null,
                require_shipping = 1,
                tax = productID > 0 && !this.Wejscie.Opcje.CzyAktualizowac.VAT ? null : (int?)productTax,
                vendor = productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.Producent ? this.Wejscie.Produkt.Opis.p_Producent : null,
                visibility = productID > 0 && !this.Wejscie.Opcje.CzyAktualizowac.Widocznosc ? null : (int?)productVisibility
            };

            // The chained assignments (sku, weight, availability, buy_if_empty, prices) write the
            // same value to the product and the variant, so the two payloads cannot disagree on
            // those fields.
            shoploVariant = new Variant()
            {
                add_to_magazine = 1,
                tax = shoploProduct.tax,
                availability_type = "positive",
                barcode = productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.EAN ? this.Wejscie.Produkt.Wlasciwosci.p_kodkreskowy : string.Empty,
                sku = shoploProduct.sku = this.Wejscie.Produkt.Wlasciwosci.p_PN,
                weight = shoploProduct.weight = productID > 0 && !this.Wejscie.Opcje.CzyAktualizowac.Wage ? null : (int?)productWeight,
                availability = shoploProduct.availability = productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.Dostepnosc ? (int?)(this.Wejscie.Produkt.Stan.p_Dostepny == true ? 1 : 0) : null,
                buy_if_empty = shoploProduct.buy_if_empty = 0,
                price_regular = shoploProduct.price_regular = productID > 0 && !this.Wejscie.Opcje.CzyAktualizowac.Cena ? null : (int?)(this.Wejscie.Produkt.Cena.Brutto.p_Cena * 100),
                price = shoploProduct.price = productID > 0 && !this.Wejscie.Opcje.CzyAktualizowac.Cena ? null : (int?)(this.Wejscie.Produkt.Cena.Brutto.p_Cena * 100)
            };

            // Stock is sent for new products or when the stock flag is set. A product with
            // attributes that are sent separately carries 0 stock at product and main-variant
            // level, because the stock lives on its variants.
            if (productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.Stan)
            {
                if (this.Wejscie.Opcje.SendAtrybuty && this.Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    shoploProduct.quantity = 0;
                    shoploVariant.quantity = (decimal)0;
                }
                else
                {
                    shoploProduct.quantity = (int)this.Wejscie.Produkt.Stan.Ilosc;
                    shoploVariant.quantity = this.Wejscie.Produkt.Stan.Ilosc;
                }
            }
            else
            {
                // When stock is not updated only the product quantity is nulled; the variant's
                // quantity is left at its default.
                shoploProduct.quantity = null;
            }

            // The category array is created only when there is at least one category. With none,
            // the loop does not run and category stays unset.
            if (productID <= 0 || this.Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                if (this.Wejscie.Produkt.ProduktyWKategorii.Count > 0)
                {
                    shoploProduct.category = new int[this.Wejscie.Produkt.ProduktyWKategorii.Count];
                }
                int idxCategory = 0;
                foreach (var kategoria in this.Wejscie.Produkt.ProduktyWKategorii)
                {
                    shoploProduct.category[idxCategory] = kategoria.Kategoria;
                    idxCategory++;
                }
            }
        }

        /// <summary>
        /// Updates an existing product with PUT products/{id}. It succeeds only when the response
        /// holds a product with a positive id, and that product is returned for later use, such as
        /// the promotion id.
        /// </summary>
        private bool DokladnaAktualizuj(long productId, UpdateProduct shoploProduct, out Product productResponse)
        {
            bool dokladnaOut = true;
            ProductSimple shoploResult = ShoploConnector.ShoploPutRequest<ProductSimple>("products/" + productId, shoploProduct);
            if (shoploResult != null && shoploResult.products != null && shoploResult.products.id > 0)
            {
                dokladnaOut = true;
                productResponse = shoploResult.products;
            }
            else
            {
                // A 404 in the connector's error text means the product no longer exists in the
                // shop. That case is logged as a skipped item, and any other failure is logged as
                // an ERP error with the connector message.
                if (ShoploConnector.ErrorMsg.ToLower().Contains("404 not found"))
                {
                    productResponse = null;
                    dokladnaOut = false;
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się zaktualizować produktu " + shoploProduct.product.sku + " - nie znaleziono produktu w sklepie",
                        ShopId = this.Wejscie.IdUstawienia,
                        SKU = shoploProduct.product.sku,
                        Type = EventType.ERPItemSkipped
                    });
                }
                else
                {
                    productResponse = null;
                    dokladnaOut = false;
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się zaktualizować produktu " + ShoploConnector.ErrorMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        SKU = shoploProduct.product.sku,
                        Type = EventType.ERP
                    });
                }
            }
            return dokladnaOut;
        }

        /// <summary>
        /// Updates the product's variant whose SKU matches sku, ignoring case, giving it the EAN,
        /// buy_if_empty 0 and add_to_magazine 1. It returns false, with a log entry, when no such
        /// variant exists or the final PUT returns null.
        /// </summary>
        private bool AktualizujWariantPodstawowy(Product productResponse, string sku, Variant shoploVariant, string ean)
        {
            bool blAtOut = true;
            ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant shopVariant = productResponse.variants.Where(x => x.sku.ToLower() == sku.ToLower()).FirstOrDefault();
            if (shopVariant != null)
            {
                // A variant that currently allows buying when empty first gets a separate PUT that
                // turns this off, with add_to_magazine 0 and the EAN. The result of that call is
                // not checked, and the full update follows regardless.
                if (shopVariant.buy_if_empty == 1)
                {
                    ShoploConnector.ShoploPutRequest<ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant>("products/" + productResponse.id + "/variants/" + shopVariant.id, new Variant()
                    {
                        barcode = ean,
                        buy_if_empty = 0,
                        add_to_magazine = 0
                    });
                }
                shoploVariant.barcode = ean;
                shoploVariant.buy_if_empty = 0;
                shoploVariant.add_to_magazine = 1;
                if (ShoploConnector.ShoploPutRequest<ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant>("products/" + productResponse.id + "/variants/" + shopVariant.id, shoploVariant) == null)
                {
                    blAtOut = false;
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się zaktualizować produktu " + ShoploConnector.ErrorMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.ERP
                    });
                }
            }
            else
            {
                blAtOut = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Nie udało się zaktualizować produktu",
                    ShopId = this.Wejscie.IdUstawienia,
                    SKU = sku,
                    Type = EventType.ERP
                });
            }
            return blAtOut;
        }

        /// <summary>
        /// Creates a product with exactly one variant by POST to products. Success means a response
        /// product with a non-zero id, which is returned.
        /// </summary>
        private bool DokladnaDodaj(AddProduct shoploProduct, Variant shoploVariant, out Product productResponse)
        {
            bool addDokladnaOut = true;
            shoploProduct.product.variants = new Variant[1];
            shoploProduct.product.variants[0] = shoploVariant;
            ProductSimple shoploResult = ShoploConnector.ShoploPostRequest<ProductSimple>("products", shoploProduct);
            if (shoploResult == null || shoploResult.products == null || shoploResult.products.id == 0)
            {
                productResponse = null;
                addDokladnaOut = false;
                // On failure the raw last response body is deserialized as ErrorInfo so that the
                // shop's own error code and message go into the log. If that yields null, the
                // connector's error text is used instead, and the SKU is stored in the StackTrace
                // field in both cases.
                var lastError = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorInfo>(SendHelperREST.LastResponseBody);
                if (lastError != null)
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Nie udało się dodać produktu {lastError.error} {lastError.error_msg}",
                        ShopId = this.Wejscie.IdUstawienia,
                        StackTrace = shoploProduct.product.sku,
                        Type = EventType.ERP
                    });
                }
                else
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się dodać produktu " + ShoploConnector.ErrorMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        StackTrace = shoploProduct.product.sku,
                        Type = EventType.ERP
                    });
                }
            }
            else
            {
                productResponse = shoploResult.products;
            }
            return addDokladnaOut;
        }

        /// <summary>
        /// Creates a product with all its variants in one POST. The call passes an extra true flag
        /// to the connector, and any non-null response counts as success without an id check.
        /// </summary>
        private bool DokladnaDodajWithVariant(AddProduct shoploProduct, List<Variant> shoploVariant, out Product productResponse)
        {
            bool addDokladnaOut = true;
            shoploProduct.product.variants = shoploVariant.ToArray();
            productResponse = ShoploConnector.ShoploPostRequest<Product>("products", shoploProduct, true);
            if (productResponse == null)
            {
                addDokladnaOut = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Nie udało się dodać produktu " + ShoploConnector.ErrorMsg,
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = shoploProduct.product.sku,
                    Type = EventType.ERP
                });
            }

            return addDokladnaOut;
        }

        /// <summary>
        /// Applies a batch of ERP items in three ordered passes over one shared list. Pass 1
        /// handles top-level items through bulk product and variant PUTs. Pass 2 creates or updates
        /// child variants that have no shop variant id. Pass 3 updates top-level items that map to
        /// a variant id. Pass 1 writes SklepId and AtrybutId back into items, and the later passes
        /// and the output matching depend on those values, so the passes must stay in this order.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            bool szybkaOut = true;
            System.Collections.Generic.List<item> listaProduktow = new System.Collections.Generic.List<item>();

            if (this.Wejscie.Aplikacja != VertriebAppSKU.T3cH)
            {
                this.UsunPromocje();
            }
            try
            {
                System.Collections.Generic.List<ProductFastUpdate> listaProduktowShopUpdate = new System.Collections.Generic.List<ProductFastUpdate>();
                System.Collections.Generic.List<VariantFast> listaAtrybutowShopUpdate = new System.Collections.Generic.List<VariantFast>();

                // Items are copied into a separate list that every pass filters and that all
                // output lookups search.
                foreach (ERP.item pos in xProdukt.Produkty)
                {
                    listaProduktow.Add(pos);
                }
                // Only top-level items (no SymbolRodzica) enter pass 1. ToList takes a snapshot
                // before items are changed inside the loop.
                foreach (var item in listaProduktow.Where(a => string.IsNullOrEmpty(a.SymbolRodzica)).ToList())
                {
                    int shopProductId = 0;
                    // A SklepId that is missing or not numeric gives 0, which triggers the SKU
                    // lookup below.
                    int.TryParse(item.SklepId, out shopProductId);
                    int shopAtrybutId = item.AtrybutId;

                    bool bFoundAttribute = false;

                    #region dodawania ID produktu/wariantu

                    if (shopProductId == 0) //jeżeli nie mamy id produktu sklepu, szukamy gdzie można je zdobyć
                    {
                        if (item.CzyProduktMaAtrybuty) //jeżeli mamy atrybuty wyszukujemy poprzez symbol po wariantach
                        {
                            // A product with attributes is found through its children: each
                            // child's Symbol3 is looked up until one resolves to a product.
                            var atrybuty = listaProduktow.Where(a => a.SymbolRodzica == item.Symbol2);
                            if (atrybuty != null && atrybuty.Count() > 0)
                            {
                                foreach (var atrybut in atrybuty)
                                {
                                    Product ProdID = ShoploHelper.GetProductIdBySku(ShoploConnector, atrybut.Symbol3);
                                    if (ProdID != null && ProdID.id > 0)
                                    {
                                        shopProductId = ProdID.id;
                                        // The id is written back as text because the output loop
                                        // after the bulk call matches result products to items by
                                        // SklepId.
                                        item.SklepId = ProdID.id.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                        else //jeżeli nie mamy atrybutów, szukamy tradycyjnie po symbolu produktu
                        {
                            Product ProdID = ShoploHelper.GetProductIdBySku(ShoploConnector, item.Symbol2);
                            if (ProdID != null && ProdID.id > 0)
                            {
                                shopProductId = ProdID.id;
                                item.SklepId = ProdID.id.ToString();
                                if (ProdID.variants != null && ProdID.variants.Count > 1) //jeżeli produkt istnieje i ma przynajmniej garravan warianty (zawsze jest wariant produktu głównego), to sprawdzamy który wariant z produktu jest naszym atrybutem
                                {
                                    foreach (var wariant in ProdID.variants)
                                    {
                                        if (wariant.sku == item.Symbol2)
                                        {
                                            // Matching the item's own SKU to a variant sets
                                            // AtrybutId and marks the item as found. It then
                                            // leaves the bulk update, and pass 3, whose filter is
                                            // AtrybutId > 0, updates that variant instead.
                                            item.AtrybutId = wariant.id.GetValueOrDefault();
                                            bFoundAttribute = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (shopProductId > 0 && item.AtrybutId > 0)
                    {
                        bFoundAttribute = true;
                    }
                    #endregion
                    // Items that still have no shop id are logged as skipped and produce no
                    // request or output.
                    if (shopProductId == 0)
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie udało się dostosować się do zmian w produkcie " + item.Symbol2 + ", produkt nie istnieje w sklepie",
                            ShopId = this.Wejscie.IdUstawienia,
                            SKU = item.Symbol2,
                            Type = EventType.ERPItemSkipped
                        });
                        continue;
                    }
                    else if (!bFoundAttribute)
                    {
                        // The promotion test compares the net promotional price with net Netto1,
                        // while the value sent is the gross difference Brutto1 - CenaPromoB
                        // rounded to two places, e.g. 120.00 - 99.99 = 20.01.
                        if (item.Promocja.ToLower() == "tak" && item.CenaPromo < item.Netto1 && item.CenaPromo > 0)
                        {
                            decimal promotionValue = Math.Round(item.Brutto1 - item.CenaPromoB, 2);
                            Promotion shoploPromotion = new Promotion()
                            {
                                title = item.Symbol2
                            };
                            DateTime parser = DateTime.Now;
                            parser = parser.AddHours(-2);
                            shoploPromotion.start_at = parser.ToString("s");
                            // DataPromocji is parsed with the current culture, and text it cannot
                            // read leaves the end date unset.
                            if (DateTime.TryParse(item.DataPromocji, out parser))
                                shoploPromotion.finish_at = parser.ToString("s");
                            shoploPromotion.promotion_value = promotionValue;
                            shoploPromotion.promotion_on_type = 1;
                            shoploPromotion.promotion_type = 1;
                            shoploPromotion.promotion_on_value = new List<int>() { shopProductId };
                            shoploPromotion.products = new List<int>() { shopProductId };

                            // No existing promotion id is passed here, so nothing is deleted
                            // first, and the result does not affect szybkaOut.
                            this.DodajPromocje(shoploPromotion);
                        }
                        ProductFastUpdate shoploUpdateProduct;

                        // The product-level price is sent only outside stock-only mode and only
                        // with CenaSzybka; it is in hundredths of the gross price. The one-element
                        // variant array starts empty, and only the branch for items without
                        // attributes below fills it.
                        if (this.Wejscie.Opcje.TylkoStan && this.Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                        {
                            shoploUpdateProduct = new ProductFastUpdate()
                            {
                                id = shopProductId,
                                visibility = null,
                                variant = new Variant[1]
                            };
                        }
                        else
                        {
                            if (this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                shoploUpdateProduct = new ProductFastUpdate()
                                {
                                    id = shopProductId,
                                    price = (int)(item.Brutto1 * 100),
                                    visibility = null,
                                    variant = new Variant[1]
                                };
                            }
                            else
                            {
                                shoploUpdateProduct = new ProductFastUpdate()
                                {
                                    id = shopProductId,
                                    visibility = null,
                                    variant = new Variant[1]
                                };
                            }
                        }

                        // Visibility stays null, and so unchanged, unless WidokSzybka is set; it
                        // is 1 only when Widok is exactly "tak".
                        if (this.Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                            shoploUpdateProduct.visibility = item.Widok.Equals("tak") == true ? 1 : 0;

                        int Price = 0;
                        decimal Quantity = 0M;

                        // jeżeli produkt ma atrybuty aktualizujemy: cenę i stan na atrybutach
                        if (item.CzyProduktMaAtrybuty)
                        {
                            // Only children that already have a shop variant id are queued here;
                            // children without one are left to pass 2.
                            var atrybuty = listaProduktow.Where(a => a.SymbolRodzica == item.Symbol2 && a.AtrybutId > 0).ToList();

                            foreach (var atr in atrybuty)
                            {
                                Price = (int)(atr.Brutto1 * 100);
                                decimal.TryParse(atr.Ilosc, out Quantity);
                                // In stock mode each child queues either its quantity or, when
                                // CenaSzybka is also set, only its price, never both. Outside
                                // stock mode only the price is queued.
                                if (this.Wejscie.Opcje.TylkoStan || this.Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                {
                                    if (!this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                        listaAtrybutowShopUpdate.Add(new VariantFast()
                                        {
                                            id = atr.AtrybutId,
                                            sku = atr.Symbol3,
                                            quantity = (int)Quantity,
                                        });
                                    else
                                        listaAtrybutowShopUpdate.Add(new VariantFast()
                                        {
                                            id = atr.AtrybutId,
                                            sku = atr.Symbol3,
                                            price = Price
                                        });
                                }
                                else
                                {
                                    listaAtrybutowShopUpdate.Add(new VariantFast()
                                    {
                                        id = atr.AtrybutId,
                                        sku = atr.Symbol3,
                                        price = Price
                                    });
                                }
                            }
                        }
                        else
                        {
                            // Price is the gross price in hundredths and Quantity is parsed from
                            // Ilosc, with text that does not parse giving 0; the flags below
                            // decide which of them are sent.
                            Price = (int)(item.Brutto1 * 100);
                            decimal.TryParse(item.Ilosc, out Quantity);
                            // Outside stock-only mode the same price and quantity choices go to
                            // the product's embedded variant and to a VariantFast queued by SKU.
                            // Either value stays null unless its Szybka flag is set.
                            if (!this.Wejscie.Opcje.TylkoStan)
                            {
                                shoploUpdateProduct.variant[0] = new Variant()
                                {
                                    sku = item.Symbol2,
                                    price = null,
                                    quantity = null,
                                };
                                if (this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                    shoploUpdateProduct.variant[0].price = Price;
                                if (this.Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                    shoploUpdateProduct.variant[0].quantity = (int)Quantity;
                                shoploUpdateProduct.variant[0].availability = null;
                                // The product-level availability is taken from the Widok text, the
                                // same source as visibility, when CzasSzybka is set.
                                if (this.Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                                    shoploUpdateProduct.availability = item.Widok.Equals("tak") == true ? 1 : 0;
                                // The queued entry has no id yet; after the bulk call the id the
                                // shop returns for the same SKU is copied into it.
                                VariantFast var = new VariantFast()
                                {
                                    sku = item.Symbol2,
                                    quantity = null,
                                    price = null
                                };
                                if (this.Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                {
                                    var.quantity = (int)Quantity;
                                }
                                if (this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                {
                                    var.price = Price;
                                }
                                listaAtrybutowShopUpdate.Add(var);
                            }
                            else
                            {
                                // In stock-only mode just the quantity is sent on the embedded
                                // variant and on the queued variant entry.
                                shoploUpdateProduct.variant[0] = new Variant()
                                {
                                    sku = item.Symbol2,
                                    quantity = (int)Quantity
                                };

                                var varFast = new VariantFast()
                                {
                                    sku = item.Symbol2,
                                    price = null,
                                    quantity = (int)Quantity
                                };

                                listaAtrybutowShopUpdate.Add(varFast);
                            }
                        }
                        if (item != null)
                            listaProduktowShopUpdate.Add(shoploUpdateProduct);
                    }
                }
                // All pass-1 products go to the shop in a single bulk PUT. The variant PUT and the
                // output rows follow only when it returns a result.
                if (listaProduktowShopUpdate.Count > 0)
                {
                    ProductBulkUpdate productBulk = new ProductBulkUpdate()
                    {
                        products = listaProduktowShopUpdate.ToArray(),
                    };

                    Products bulkResult = ShoploConnector.ShoploPutRequest<Products>("products/bulk/", productBulk);

                    if (bulkResult != null && productBulk.products != null && productBulk.products.Count() > 0)
                    {
                        // Variants returned by the bulk call that were not queued are added with
                        // zero quantity when stock is updated, and without a quantity otherwise.
                        // Queued ones that lack an id take the id the shop returned.
                        var atrybutyWShopie = bulkResult.products.SelectMany(a => a.variants).ToList();

                        if (atrybutyWShopie != null)
                        {
                            foreach (var atr2 in atrybutyWShopie)
                            {
                                var atrybut = listaAtrybutowShopUpdate.Where(a => a.sku == atr2.sku).FirstOrDefault();
                                if (atrybut == null)
                                {
                                    listaAtrybutowShopUpdate.Add(new VariantFast()
                                    {
                                        id = atr2.id.Value,
                                        sku = atr2.sku,
                                        quantity = (this.Wejscie.Opcje.TylkoStan || this.Wejscie.Opcje.CzyAktualizowac.StanSzybka) ? (decimal?)0 : null
                                    });
                                }
                                else if (atr2.id != null)
                                {
                                    if (atr2.id.Value > 0)
                                    {
                                        if (atrybut.id == 0)
                                        {
                                            atrybut.id = atr2.id.Value;
                                        }
                                    }
                                }
                            }
                        }
                        if (listaAtrybutowShopUpdate.Count > 0)
                        {
                            VariantFastUpdate aktualizacjaAtrybutow = new VariantFastUpdate();

                            aktualizacjaAtrybutow.variants = listaAtrybutowShopUpdate.ToArray();
                            // Every queued variant change is sent in one PUT to
                            // products/variants/. Success requires HTTP 200 and a parsed response.
                            Products test = ShoploConnector.ShoploPutRequest<Products>("products/variants/", aktualizacjaAtrybutow);

                            if (SendHelperREST.LastStatusCode == (int)System.Net.HttpStatusCode.OK && test != null)
                            {
                                foreach (var AtrOut in listaAtrybutowShopUpdate)
                                {
                                    // Output rows are produced only for queued variants whose SKU
                                    // equals some item's Symbol3, with the product id taken from
                                    // that item's SklepId.
                                    var prodData = listaProduktow.Where(a => a.Symbol3 == AtrOut.sku).FirstOrDefault();
                                    if (prodData != null)
                                    {
                                        int productId = 0;
                                        int.TryParse(prodData.SklepId, out productId);

                                        ixraLio.Eksport.Interface.Produkt.ProduktOutPut stuctOut = new ixraLio.Eksport.Interface.Produkt.ProduktOutPut();
                                        stuctOut.Paczka = this.Wejscie.Opcje.PaczkaSK;
                                        stuctOut.Sklep = this.Wejscie.IdUstawienia;
                                        stuctOut.IdSklepu = productId;
                                        stuctOut.Symbol = AtrOut.sku;
                                        stuctOut.Dystrybutor = prodData.Dystrybutor;
                                        stuctOut.DBName = this.Wejscie.DBName;
                                        stuctOut.Nazwa = prodData.Nazwa;
                                        stuctOut.Data = DateTime.Now;
                                        stuctOut.Status = true;
                                        stuctOut.Cena = prodData.Netto1;
                                        stuctOut.Wirtualny = prodData.WirtualnyId;
                                        stuctOut.IdAtrybutu = AtrOut.id.GetValueOrDefault();
                                        stuctOut.Ilosc = AtrOut.quantity;
                                        stuctOut.Produkt = System.Convert.ToInt32(prodData.KluczObcy);
                                        this.Wyjscie.Produkty.Add(stuctOut);
                                    }
                                }
                            }
                            else
                            {
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Nie udało się dostosować się do zmian w produkcie(ach) {1} - {0} {2}", SendHelperREST.LastStatusCode, string.Join(", ", listaAtrybutowShopUpdate.Select(x => x.sku)), ShoploConnector.ErrorMsg),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    StackTrace = "",
                                    Type = EventType.ERP
                                });
                                // A failed variant update returns false at once, so the
                                // per-product output rows below and passes 2 and 3 are not run.
                                return false;
                            }
                        }
                        foreach (Product pOut in bulkResult.products)
                        {
                            // Each returned product is matched to an item through the SklepId text
                            // written during the lookup, so a product without such an item gets no
                            // output row.
                            var prod = listaProduktow.Where(a => a.SklepId == pOut.id.ToString()).FirstOrDefault();
                            if (prod != null)
                            {
                                // A product with attributes gives a single row. Its symbol is
                                // SymbolRodzica for virtual items (WirtualnyId > 0), otherwise
                                // Symbol3 or Symbol2 if Symbol3 is blank, and its price is
                                // CenaPromo when Promocja is "tak", else Brutto1, rounded to two
                                // places.
                                if (prod.CzyProduktMaAtrybuty)
                                {
                                    this.Wyjscie.Produkty.Add(new ixraLio.Eksport.Interface.Produkt.ProduktOutPut()
                                    {
                                        Paczka = this.Wejscie.Opcje.PaczkaSK,
                                        Sklep = this.Wejscie.IdUstawienia,
                                        IdSklepu = pOut.id,
                                        Symbol = prod.WirtualnyId > 0 ? prod.SymbolRodzica : string.IsNullOrWhiteSpace(prod.Symbol3) ? prod.Symbol2 : prod.Symbol3,
                                        Dystrybutor = 0,
                                        DBName = this.Wejscie.DBName,
                                        Nazwa = prod.Nazwa,
                                        Data = DateTime.Now,
                                        Status = prod.Widok == "tak",
                                        Cena = Math.Round(prod.Promocja == "tak" ? prod.CenaPromo : prod.Brutto1, 2),
                                        Wirtualny = prod.WirtualnyId,
                                        IdAtrybutu = 0,
                                        Ilosc = Convert.ToDecimal(prod.Ilosc),
                                        Produkt = Convert.ToInt32(prod.KluczObcy),
                                    });
                                }
                                else
                                {
                                    // Otherwise one row is written per returned variant, taken
                                    // from the item whose Symbol2 equals the variant SKU, or from
                                    // the matched product's own item when no item matches.
                                    foreach (var atrOut in pOut.variants)
                                    {
                                        var atributeTable = listaProduktow.Where(a => a.Symbol2 == atrOut.sku).FirstOrDefault();
                                        var productData = listaProduktow.Where(a => a.Symbol2 == prod.Symbol2).FirstOrDefault();
                                        if (atributeTable != null)
                                        {
                                            this.Wyjscie.Produkty.Add(new ixraLio.Eksport.Interface.Produkt.ProduktOutPut()
                                            {
                                                Paczka = this.Wejscie.Opcje.PaczkaSK,
                                                Sklep = this.Wejscie.IdUstawienia,
                                                IdSklepu = pOut.id,
                                                Symbol = atributeTable.Symbol2,
                                                Dystrybutor = 0,
                                                DBName = this.Wejscie.DBName,
                                                Nazwa = atributeTable.Nazwa,
                                                Data = DateTime.Now,
                                                Status = prod.Widok == "tak",
                                                Cena = Math.Round(atributeTable.Promocja == "tak" ? atributeTable.CenaPromo : atributeTable.Brutto1, 2),
                                                Wirtualny = prod.WirtualnyId,
                                                IdAtrybutu = 0,
                                                Ilosc = Convert.ToDecimal(atributeTable.Ilosc),
                                                Produkt = Convert.ToInt32(atributeTable.KluczObcy),
                                            });
                                        }
                                        else
                                        {
                                            this.Wyjscie.Produkty.Add(new ixraLio.Eksport.Interface.Produkt.ProduktOutPut()
                                            {
                                                Paczka = this.Wejscie.Opcje.PaczkaSK,
                                                Sklep = this.Wejscie.IdUstawienia,
                                                IdSklepu = pOut.id,
                                                Symbol = productData.Symbol2,
                                                Dystrybutor = 0,
                                                DBName = this.Wejscie.DBName,
                                                Nazwa = productData.Nazwa,
                                                Data = DateTime.Now,
                                                Status = prod.Widok == "tak",
                                                Cena = Math.Round(productData.Promocja == "tak" ? productData.CenaPromo : productData.Brutto1, 2),
                                                Wirtualny = prod.WirtualnyId,
                                                IdAtrybutu = 0,
                                                Ilosc = Convert.ToDecimal(productData.Ilosc),
                                                Produkt = Convert.ToInt32(productData.KluczObcy),
                                            });
                                        }
                                    }
                                }
                            }
                        }
                        szybkaOut = true;
                    }
                    else
                    {
                        // A failed bulk PUT is logged once with the Symbol2 of every item in the
                        // batch, including items that were skipped or not queued.
                        szybkaOut = false;
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Nie udało się dostosować się do zmian w produktach {0} - {1}", string.Join(", ", listaProduktow.Select(x => x.Symbol2)), ShoploConnector.ErrorMsg),
                            ShopId = this.Wejscie.IdUstawienia,
                            StackTrace = "",
                            Type = EventType.ERP
                        });
                    }
                }
                // Pass 2 takes child variants that still have no shop variant id, after pass 1 had
                // its chance to set one, and updates or creates each one with its own request.
                foreach (var item in listaProduktow.Where(a => !string.IsNullOrEmpty(a.SymbolRodzica) && a.AtrybutId == 0).ToList())
                {
                    int shopProductId = 0;

                    int.TryParse(item.SklepId, out shopProductId);

                    int shopAtrybutId = item.AtrybutId;

                    #region dodawania ID produktu/wariantu

                    // When either id is missing, the child's Symbol3 is looked up; the product
                    // found replaces the parsed SklepId, and the last variant whose SKU equals
                    // Symbol3 supplies the variant id.
                    if (shopProductId == 0 || shopAtrybutId == 0) //jeżeli nie mamy id produktu sklepu lub wariantu, szukamy gdzie można je zdobyć
                    {
                        Product ProdID = ShoploHelper.GetProductIdBySku(ShoploConnector, item.Symbol3);
                        if (ProdID != null) //jeżeli produkt istnieje 
                        {
                            shopProductId = ProdID.id;
                            foreach (var wariant in ProdID.variants)
                            {
                                if (wariant.sku == item.Symbol3)
                                {
                                    shopAtrybutId = wariant.id.GetValueOrDefault();
                                }
                            }
                        }
                    }
                    #endregion

                    if (shopProductId > 0)
                    {
                        int atrPrice = (int)(item.Brutto1 * 100);
                        int atrVat = 0;
                        int atrIsSet = 1;
                        // VAT must be whole-number text such as "23"; anything int.TryParse
                        // rejects leaves atrVat at 0. The tax is sent only when VATSzybka is set.
                        int.TryParse(item.VAT, out atrVat);
                        decimal atrQuantity = 0;
                        decimal.TryParse(item.Ilosc, out atrQuantity);
                        Variant shopAtrybut = new Variant()
                        {
                            sku = item.Symbol3,
                            property_1 = string.IsNullOrWhiteSpace(item.CechaNazwa) ? null : item.CechaNazwa,
                            property_2 = string.IsNullOrWhiteSpace(item.CechaNazwa2) ? null : item.CechaNazwa2,
                            property_name_1 = string.IsNullOrWhiteSpace(item.CechaWartosc) ? null : item.CechaWartosc,
                            property_name_2 = string.IsNullOrWhiteSpace(item.CechaWartosc2) ? null : item.CechaWartosc2,
                            buy_if_empty = 0,
                            is_set = atrIsSet,
                            add_to_magazine = 1,
                            barcode = this.Wejscie.Opcje.CzyAktualizowac.EAN ? item.KodKreskowy : null,
                            quantity = null,
                            tax = null,
                            availability = null
                        };
                        if (this.Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                        {
                            shopAtrybut.quantity = atrQuantity;
                        }
                        if (this.Wejscie.Opcje.CzyAktualizowac.VATSzybka)
                        {
                            shopAtrybut.tax = atrVat;
                        }
                        if (this.Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                        {
                            shopAtrybut.availability = item.Widok.ToLower() == "tak" ? 1 : 0;
                        }
                        shopAtrybut.price = null;
                        shopAtrybut.price_regular = null;
                        // A variant about to be created always gets a price. An existing one gets
                        // a price only with CenaSzybka outside stock-only mode, so that a new
                        // variant never lacks a price.
                        if (shopAtrybutId == 0)
                        {
                            shopAtrybut.price = atrPrice;
                            shopAtrybut.price_regular = atrPrice;
                        }
                        else if (!this.Wejscie.Opcje.TylkoStan && this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                        {
                            shopAtrybut.price = atrPrice;
                            shopAtrybut.price_regular = atrPrice;
                        }
                        if (!string.IsNullOrEmpty(item.StatusDostepnosci))
                        {
                            shopAtrybut.availability_description = item.StatusDostepnosci;
                        }
                        bool blUpdFromZero = false;
                        SimpleVariant updResult = null;
                        // An existing variant is updated by PUT. A new one is created by POST only
                        // when the first attribute name and value are both non-blank; otherwise no
                        // request is made and the item is logged as having invalid data.
                        if (shopAtrybutId > 0)
                        {
                            updResult = ShoploConnector.ShoploPutRequest<SimpleVariant>(string.Format("products/{0}/variants/{1}", shopProductId, shopAtrybutId), new ge<Variant>(shopAtrybut));
                        }
                        else if (!string.IsNullOrWhiteSpace(item.CechaNazwa) && !string.IsNullOrWhiteSpace(item.CechaWartosc))
                        {
                            updResult = ShoploConnector.ShoploPostRequest<SimpleVariant>(string.Format("products/{0}/variants", shopProductId), new ge<Variant>(shopAtrybut));
                        }
                        else
                        {
                            blUpdFromZero = true;
                        }
                        if (updResult == null || updResult.variant == null || updResult.variant.id == 0)
                        {
                            szybkaOut = false;
                            if (blUpdFromZero)
                            {
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Nie udało się dostosować się do zmian w wariancie {0}, wariant zawiera niepoprawne dane", item.Symbol3),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    Type = EventType.ERP
                                });
                            }
                            else
                            {
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Nie udało się dostosować się do zmian w wariancie {0} - {1}", ShoploConnector.ErrorMsg, item.Symbol3),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    Type = EventType.ERP
                                });
                            }
                            continue;
                        }
                        else
                        {
                            // The output row takes the variant id from the shop's response, so a
                            // newly created variant's id is recorded here.
                            ixraLio.Eksport.Interface.Produkt.ProduktOutPut stuctOut = new ixraLio.Eksport.Interface.Produkt.ProduktOutPut();
                            stuctOut.Paczka = this.Wejscie.Opcje.PaczkaSK;
                            stuctOut.Sklep = this.Wejscie.IdUstawienia;
                            stuctOut.IdSklepu = shopProductId;
                            stuctOut.Symbol = item.Symbol3;
                            stuctOut.Dystrybutor = item.Dystrybutor;
                            stuctOut.DBName = this.Wejscie.DBName;
                            stuctOut.Nazwa = item.Nazwa;
                            stuctOut.Data = DateTime.Now;
                            stuctOut.Status = true;
                            stuctOut.Cena = item.Netto1;
                            stuctOut.Wirtualny = item.WirtualnyId;
                            stuctOut.IdAtrybutu = updResult.variant.id.GetValueOrDefault();
                            stuctOut.Ilosc = atrQuantity;
                            stuctOut.Produkt = Convert.ToInt32(item.KluczObcy);
                            this.Wyjscie.Produkty.Add(stuctOut);
                            szybkaOut = true;
                        }
                    }
                    else
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie udało się dostosować się do zmian w wariancie, produkt nie istnieje w sklepie " + item.Symbol2,
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.ERP
                        });
                        szybkaOut = false;
                    }
                }

                // Pass 3 covers top-level items that map directly to a shop variant, including the
                // ones pass 1 matched by SKU and marked, and sends a PUT to each variant.
                foreach (var item in listaProduktow.Where(a => string.IsNullOrEmpty(a.SymbolRodzica) && a.AtrybutId > 0).ToList())
                {
                    int shopProductId = 0;
                    int.TryParse(item.SklepId, out shopProductId);
                    int shopAtrybutId = item.AtrybutId;

                    SimpleVariant updResult = null;

                    int atrPrice = (int)(item.Brutto1 * 100);
                    decimal atrQuantity = 0;
                    decimal.TryParse(item.Ilosc, out atrQuantity);
                    Variant shopAtrybut = new Variant()
                    {
                        sku = item.Symbol2,
                    };

                    shopAtrybut.quantity = null;

                    if (this.Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                    {
                        shopAtrybut.quantity = atrQuantity;
                    }

                    if (this.Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                        shopAtrybut.availability = item.Widok.ToLower() == "tak" ? 1 : 0;

                    shopAtrybut.add_to_magazine = 1;
                    shopAtrybut.barcode = this.Wejscie.Opcje.CzyAktualizowac.EAN ? item.KodKreskowy : null;
                    shopAtrybut.price = null;
                    shopAtrybut.price_regular = null;
                    if (!this.Wejscie.Opcje.TylkoStan && this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                    {
                        shopAtrybut.price = atrPrice;
                        shopAtrybut.price_regular = atrPrice;
                    }
                    shopAtrybut.availability_description = null;
                    // The availability description is sent only with StatusSzybka; pass 2 sends it
                    // whenever it is non-empty.
                    if (!string.IsNullOrEmpty(item.StatusDostepnosci) && this.Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                    {
                        shopAtrybut.availability_description = item.StatusDostepnosci;
                    }

                    // The filter guarantees AtrybutId > 0, so every item here gets a PUT, and a
                    // null or id-less response logs a failure and skips its output row.
                    if (shopAtrybutId > 0)
                    {
                        updResult = ShoploConnector.ShoploPutRequest<SimpleVariant>(string.Format("products/{0}/variants/{1}", shopProductId, shopAtrybutId), new ge<Variant>(shopAtrybut));
                    }
                    if (updResult == null || updResult.variant == null || updResult.variant.id == 0)
                    {
                        szybkaOut = false;
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Nie udało się dostosować się do zmian wariancie {1} - {0}", ShoploConnector.ErrorMsg, item.Symbol2),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.ERP
                        });

                        continue;
                    }
                    else
                    {
                        ixraLio.Eksport.Interface.Produkt.ProduktOutPut stuctOut = new ixraLio.Eksport.Interface.Produkt.ProduktOutPut();
                        stuctOut.Paczka = this.Wejscie.Opcje.PaczkaSK;
                        stuctOut.Sklep = this.Wejscie.IdUstawienia;
                        stuctOut.IdSklepu = shopProductId;
                        stuctOut.Symbol = item.Symbol2;
                        stuctOut.Dystrybutor = item.Dystrybutor;
                        stuctOut.DBName = this.Wejscie.DBName;
                        stuctOut.Nazwa = item.Nazwa;
                        stuctOut.Data = DateTime.Now;
                        stuctOut.Status = true;
                        stuctOut.Cena = item.Netto1;
                        stuctOut.Wirtualny = item.WirtualnyId;
                        stuctOut.IdAtrybutu = updResult.variant.id.GetValueOrDefault();
                        stuctOut.Ilosc = atrQuantity;
                        stuctOut.Produkt = Convert.ToInt32(item.KluczObcy);
                        this.Wyjscie.Produkty.Add(stuctOut);
                        szybkaOut = true;
                    }
                }
            }
            catch (Exception ep)
            {
                // An exception anywhere in the three passes ends the whole batch: later items are
                // not processed and the exception message and stack trace are logged.
                szybkaOut = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Nie udało się dostosować się do zmian w produktach (szybka aktualizacja, błąd) {0}", ep.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ep.StackTrace,
                    Type = EventType.ERP
                });
            }
            return szybkaOut;
        }

        /// <summary>
        /// Sends one variant's stock and price from an ERP item by PUT. The main variant
        /// (czyWariantGlowny) always gets quantity 0, and a failure is reported through ReportError
        /// rather than evLog.
        /// </summary>
        private void AktualizacjaAtrybutuSzybka(long produktId, int wariantId, item atrybut, bool czyWariantGlowny)
        {
            decimal stanAtrybutu = 0;

            if (!czyWariantGlowny)
                decimal.TryParse(atrybut.Ilosc.Replace('.', ','), out stanAtrybutu);

            // The cast through int drops the fraction, so 3.7 is sent as 3.
            Variant shopAtrybut = new Variant()
            {
                quantity = (decimal)(int)stanAtrybutu,
            };
            // The price and price_regular are set to the gross price in hundredths unless the mode
            // is stock-only without CenaSzybka.
            if (!this.Wejscie.Opcje.TylkoStan || this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
            {
                shopAtrybut.price = shopAtrybut.price_regular = (int)(atrybut.Brutto1 * 100);
            }
            if (ShoploConnector.ShoploPutRequest<ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant>(string.Format("products/{0}/variants/{1}", produktId, wariantId), shopAtrybut) == null)
            {
                ShoploConnector.ReportError(ShoploConnector, "Nie udało się zaktualizować atrybutu" + atrybut.Symbol3, this.Wejscie.Conn);
            }
        }

        /// <summary>
        /// Sends a prepared variant by PUT, with the same body wrapping and error reporting as pass
        /// 2 of Szybka uses for its PUTs.
        /// </summary>
        private void AktualizacjaAtrybutuSzybka(long produktId, int wariantId, Variant variant)
        {
            if (ShoploConnector.ShoploPutRequest<SimpleVariant>(string.Format("products/{0}/variants/{1}", produktId, wariantId), new ge<Variant>(variant)) == null)
            {
                ShoploConnector.ReportError(ShoploConnector, "Nie udało się zaktualizować atrybutu" + variant.sku, this.Wejscie.Conn);
            }
        }

        /// <summary>
        /// Creates a variant from an ERP item by POST and returns the new variant id, or 0 when the
        /// request fails. The quantity is truncated to a whole number and the weight is multiplied
        /// by 1000.
        /// </summary>
        private int DodanieAtrybutuSzybka(long produktId, item atrybut)
        {
            int idOut = 0;

            Variant shopAtrybut = new Variant()
            {
                sku = atrybut.Symbol3,
                property_1 = string.IsNullOrWhiteSpace(atrybut.CechaNazwa) ? null : atrybut.CechaNazwa,
                property_2 = string.IsNullOrWhiteSpace(atrybut.CechaNazwa2) ? null : atrybut.CechaNazwa2,
                property_name_1 = string.IsNullOrWhiteSpace(atrybut.CechaWartosc) ? null : atrybut.CechaWartosc,
                property_name_2 = string.IsNullOrWhiteSpace(atrybut.CechaWartosc2) ? null : atrybut.CechaWartosc2,
                price = (int)(atrybut.Brutto1 * 100),
                price_regular = (int)(atrybut.Brutto1 * 100),
                quantity = (decimal)(int)(bralaVik.Helpers.DecimalHelper.ParseString(atrybut.Ilosc)),
                weight = (int)(bralaVik.Helpers.DecimalHelper.ParseString(atrybut.Waga) * 1000),
                magazine_group = 0,
                buy_if_empty = 0,
                is_set = 0,
                availability = atrybut.Widok == "tak" ? 1 : 0,
                add_to_magazine = 1,
                barcode = atrybut.KodKreskowy
            };

            ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant rspdata = ShoploConnector.ShoploPostRequest<ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant>(string.Format("products/{0}/variants", produktId), shopAtrybut);
            if (rspdata == null)
            {
                ShoploConnector.ReportError(ShoploConnector, "Nie udało się dodać produktu" + atrybut.Symbol3, this.Wejscie.Conn);
            }
            else
            {
                idOut = rspdata.id.GetValueOrDefault();
            }
            return idOut;
        }

        /// <summary>
        /// Posts an already built variant and returns its new id, or 0 after reporting the failure.
        /// </summary>
        private int DodanieAtrybutu(long produktId, Variant variant)
        {
            int idOut = 0;
            ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant rspdata = ShoploConnector.ShoploPostRequest<ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant>(string.Format("products/{0}/variants", produktId), variant);
            if (rspdata == null)
            {
                ShoploConnector.ReportError(ShoploConnector, "Nie udało się dodać produktu" + variant.sku, this.Wejscie.Conn);
            }
            else
            {
                idOut = rspdata.id.GetValueOrDefault();
            }
            return idOut;
        }

        /// <summary>
        /// Sets the product's visibility from Widok through ShoploHelper, then updates its matching
        /// main variant through AktualizujWariantPodstawowy. The variant is updated only when the
        /// visibility call returns the product, and that product is returned.
        /// </summary>
        private Product AktualizacjaProduktuSzybka(long produktId, item produkt)
        {
            Product productResponse = ShoploHelper.ChangeProductVisibility(this.ShoploConnector, (int)produktId, produkt.Widok.Equals("tak") == true ? 1 : 0);
            if (productResponse != null)
            {
                Variant shoploAtrybut = new Variant();

                // A product with attributes gets 0 stock on its main variant; otherwise Ilosc is
                // parsed and truncated to a whole number.
                shoploAtrybut.quantity = (decimal)(int)(produkt.CzyProduktMaAtrybuty ? 0 : bralaVik.Helpers.DecimalHelper.ParseString(produkt.Ilosc));

                if (!this.Wejscie.Opcje.TylkoStan || this.Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                {
                    shoploAtrybut.price = shoploAtrybut.price_regular = (int)(produkt.Brutto1 * 100);
                }
                this.AktualizujWariantPodstawowy(productResponse, produkt.Symbol2, shoploAtrybut, produkt.KodKreskowy);
            }
            return productResponse;
        }

        /// <summary>
        /// Uses the stored AtrybutId or, when it is 0, looks the variant up by Symbol3. It updates
        /// the variant when an id is found and otherwise creates it, returning whichever id
        /// results.
        /// </summary>
        private int AktualizacjaWariantuSzybka(long produktId, item atrybut)
        {
            int wariantId = atrybut.AtrybutId == 0 ? ShoploHelper.GetVariantIdBySku(ShoploConnector, (int)produktId, atrybut.Symbol3) : atrybut.AtrybutId;

            if (wariantId > 0)
            {
                this.AktualizacjaAtrybutuSzybka(produktId, wariantId, atrybut, false);
            }
            else
            {
                wariantId = this.DodanieAtrybutuSzybka(produktId, atrybut);
            }

            return wariantId;
        }

        #endregion Produkt

        #region Promocje

        /// <summary>
        /// Deletes every promotion in the shop, unless bezPromocji is set. All pages are collected
        /// first and then each promotion is deleted by id, and the result of each delete is not
        /// checked. Exceptions are logged and give false.
        /// </summary>
        private bool UsunPromocje()
        {
            bool blResult = true;
            try
            {
                if (!this.Wejscie.Opcje.bezPromocji)
                {
                    if (!removePromotions)
                    {
                        string promotionsPath = "promotions";
                        int page = 1;
                        List<Promotion2> listPromotions = new List<Promotion2>();
                        Promotions promotionsResponse;
                        do
                        {
                            // Pages are fetched 50 at a time, starting at page 1, and the loop
                            // keeps going while a page comes back full, so a total that is an
                            // exact multiple of 50 costs one extra, empty request.
                            string getPath = string.Format("{0}?limit={1}&page={2}", promotionsPath, 50, page);
                            promotionsResponse = ShoploConnector.ShoploGetRequest<Promotions>(getPath, false);

                            if (promotionsResponse == null)
                            {
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Nie udało się usunąć promocji {0}", ShoploConnector.ErrorMsg),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    Type = EventType.ERP
                                });
                            }
                            else
                            {
                                listPromotions.AddRange(promotionsResponse.promotions.ToList());
                                page++;
                            }
                        } while (promotionsResponse.promotions.Length == 50);
                        if (listPromotions.Count > 0)
                        {
                            foreach (Promotion2 promotion in listPromotions)
                            {
                                ShoploConnector.ShoploDeleteRequest(promotionsPath + "/" + promotion.id.ToString());
                            }
                        }
                        // The flag is set only after the deletes, so an exception during fetch or
                        // delete leaves it false and the next call tries again.
                        this.removePromotions = true;
                    }
                }
                else
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się usunąć promocji " + ShoploConnector.ErrorMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.ERP
                    });
                    blResult = true;
                }
            }
            catch (Exception ep)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Nie udało się usunąć promocji " + ep.Message,
                    ShopId = this.Wejscie.IdUstawienia,
                    Type = EventType.WSShop
                });
                blResult = false;
            }
            return blResult;
        }

        /// <summary>
        /// Posts a promotion, first deleting the promotion whose id is passed when that id is
        /// positive. Success requires a returned promotion with a positive id. When bezPromocji is
        /// set it sends nothing, logs a message and still returns true.
        /// </summary>
        private bool DodajPromocje(Promotion shoploPromotion, int? promotionId = null)
        {
            bool blResult = true;
            try
            {
                if (!this.Wejscie.Opcje.bezPromocji)
                {
                    // Deleting first keeps the product to one promotion at a time; Dokladna passes
                    // the id the shop reported for the product.
                    if (promotionId != null && promotionId.Value > 0)
                    {
                        ShoploConnector.ShoploDeleteRequest("promotions/" + promotionId.Value.ToString());
                    }
                    SinglePromotion shoplpPromotion = null;
                    shoplpPromotion = ShoploConnector.ShoploPostRequest<SinglePromotion>("promotions", new gf<Promotion>(shoploPromotion));
                    if (shoplpPromotion != null && shoplpPromotion.promotion != null && shoplpPromotion.promotion.id > 0)
                    {
                        blResult = true;
                    }
                    else
                    {
                        blResult = false;
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie udało się dodać promocji " + ShoploConnector.ErrorMsg,
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.ERP
                        });
                    }
                }
                else
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się dodać promocji " + ShoploConnector.ErrorMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.ERP
                    });
                    blResult = true;
                }
            }
            catch (Exception ep)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Nie udało się dodać promocji {0} - {1}", shoploPromotion.title, ep.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    Type = EventType.WSShop
                });
                blResult = false;
            }
            return blResult;
        }

        #endregion Promocje

        /// <summary>
        /// Reading attributes back is not done for this shop; the method always returns false and
        /// leaves the list untouched.
        /// </summary>
        public bool GetAtrybut(List<ProductAtrybutModelView> xAtrybuty)
        {
            return false;
        }

        #region Atrybut

        /// <summary>
        /// Creates or updates one variant described by Wejscie.Produkt. It finds the shop product
        /// id from SklepId or by the variant SKU, then sends PUT for a known variant id or POST for
        /// a new variant. It adds an output row carrying the variant id returned by the shop.
        /// </summary>
        public bool SetAtrybut()
        {
            bool setAtrOut = true;
            // A missing or non-positive SklepId becomes 0, which triggers the lookup by p_PNcecha.
            long shopProductId = this.Wejscie.Produkt.Wlasciwosci.SklepId > 0 ? this.Wejscie.Produkt.Wlasciwosci.SklepId : 0;
            if (shopProductId == 0)
            {
                Product productResponse = ShoploHelper.GetProductIdBySku(this.ShoploConnector, this.Wejscie.Produkt.Wlasciwosci.p_PNcecha);
                if (productResponse != null)
                    shopProductId = productResponse.id;
            }
            if (shopProductId > 0)
            {
                int productPrice = (int)(this.Wejscie.Produkt.Cena.Brutto.p_Cena * 100);

                decimal shopTaxOut = 0.23M;
                decimal.TryParse(this.Wejscie.Produkt.Cena.p_VAT, out shopTaxOut);
                var productTax = (int)shopTaxOut;

                // When the stored SklepId, as text, equals p_PN, the SKU drops p_PN and one
                // separator character from the front of p_PNcecha: p_PN "123" and p_PNcecha
                // "123-RED" give "RED". Otherwise the full p_PNcecha is sent.
                Variant shopAtrybut = new Variant()
                {
                    sku = this.Wejscie.Produkt.Wlasciwosci.SklepId.ToString() == this.Wejscie.Produkt.Wlasciwosci.p_PN ? this.Wejscie.Produkt.Wlasciwosci.p_PNcecha.Substring(this.Wejscie.Produkt.Wlasciwosci.p_PN.Length + 1) : this.Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                    property_1 = string.IsNullOrWhiteSpace(this.Wejscie.Produkt.Atrybut.Nazwa) ? null : this.Wejscie.Produkt.Atrybut.Nazwa,
                    property_2 = string.IsNullOrWhiteSpace(this.Wejscie.Produkt.Atrybut.Nazwa2) ? null : this.Wejscie.Produkt.Atrybut.Nazwa2,
                    property_name_1 = string.IsNullOrWhiteSpace(this.Wejscie.Produkt.Atrybut.Wartosc) ? null : this.Wejscie.Produkt.Atrybut.Wartosc,
                    property_name_2 = string.IsNullOrWhiteSpace(this.Wejscie.Produkt.Atrybut.Wartosc2) ? null : this.Wejscie.Produkt.Atrybut.Wartosc2,
                    price = productPrice,
                    price_regular = productPrice,
                    quantity = (decimal)(int)this.Wejscie.Produkt.Stan.Ilosc,
                    weight = (int)(this.Wejscie.Produkt.Wlasciwosci.p_Waga * 1000),
                    magazine_group = 0,
                    buy_if_empty = 0,
                    is_set = 1,
                    availability = this.Wejscie.Produkt.Stan.p_Widok == true ? 1 : 0,
                    tax = productTax,
                    add_to_magazine = 1,
                    barcode = this.Wejscie.Produkt.Wlasciwosci.p_kodkreskowy
                };
                if (!string.IsNullOrEmpty(this.Wejscie.Produkt.Stan.p_StatusDostepnosci))
                {
                    shopAtrybut.availability_description = this.Wejscie.Produkt.Stan.p_StatusDostepnosci;
                }
                // A positive p_AtrybutId is used directly; otherwise the variant id is found by
                // SKU, and a result of 0 or less leads to the POST below.
                int attributeId = this.Wejscie.Produkt.Wlasciwosci.p_AtrybutId > 0 ? (int)this.Wejscie.Produkt.Wlasciwosci.p_AtrybutId : ShoploHelper.GetVariantIdBySku(ShoploConnector, shopProductId, shopAtrybut.sku);

                SimpleVariant shoploAtrybutResponse = null;

                if (attributeId > 0)
                {
                    shoploAtrybutResponse = ShoploConnector.ShoploPutRequest<SimpleVariant>(string.Format("products/{0}/variants/{1}", shopProductId, attributeId), new ge<Variant>(shopAtrybut));
                }
                else
                {
                    shoploAtrybutResponse = ShoploConnector.ShoploPostRequest<SimpleVariant>(string.Format("products/{0}/variants", shopProductId), new ge<Variant>(shopAtrybut));
                }
                // Only a null response counts as failure here; on success the output row takes the
                // variant id from the response, with 0 if it has none.
                if (shoploAtrybutResponse == null)
                {
                    setAtrOut = false;
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Nie udało się utworzyć wariantu " + ShoploConnector.ErrorMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.ERP
                    });
                }
                else
                {
                    ixraLio.Eksport.Interface.Produkt.ProduktOutPut stuctOut = new ixraLio.Eksport.Interface.Produkt.ProduktOutPut();
                    stuctOut.Paczka = this.Wejscie.Opcje.PaczkaSK;
                    stuctOut.Sklep = this.Wejscie.IdUstawienia;
                    stuctOut.IdSklepu = shopProductId;
                    stuctOut.Symbol = this.Wejscie.Produkt.Wlasciwosci.p_PNcecha;
                    stuctOut.Dystrybutor = this.Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    stuctOut.DBName = this.Wejscie.DBName;
                    stuctOut.Nazwa = this.Wejscie.Produkt.Opis.p_Nazwa;
                    stuctOut.Data = DateTime.Now;
                    stuctOut.Status = true;
                    stuctOut.Cena = this.Wejscie.Produkt.Cena.Netto.p_Cena;
                    stuctOut.Wirtualny = 0;
                    stuctOut.IdAtrybutu = shoploAtrybutResponse.variant.id.GetValueOrDefault();
                    stuctOut.Ilosc = this.Wejscie.Produkt.Stan.Ilosc;
                    stuctOut.Produkt = this.Wejscie.Produkt.Wlasciwosci.Produkt;
                    this.Wyjscie.Produkty.Add(stuctOut);
                    setAtrOut = true;
                }
            }
            else
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Nie udało się utworzyć wariantu z powodu braku produktu: {0}", this.Wejscie.Produkt.Wlasciwosci.p_PNcecha),
                    ShopId = this.Wejscie.IdUstawienia,
                    Type = EventType.ERP
                });
                setAtrOut = false;
            }

            return setAtrOut;
        }

        #endregion Atrybut

        #region Ukryj

        /// <summary>
        /// Hides every product stored for this shop settings id and package, sending availability
        /// 0, quantity 0 and visibility 0 in bulk PUTs of up to 100 products each. The date
        /// parameter is not read.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool blResult = true;
            try
            {
                foreach (var calosc in DanezBazy.GetDane(this.Wejscie.IdUstawienia, this.Wejscie.Opcje.PaczkaSK).ChunkBy(100))
                {
                    System.Collections.Generic.List<ProductFastUpdate> listaProduktowShopUpdate = new System.Collections.Generic.List<ProductFastUpdate>();
                    foreach (var dbkod in calosc)
                    {
                        try
                        {
                            // psk_IdSklepu.Value throws when the stored id is null, and the inner
                            // catch logs that row by its code and carries on with the rest of the
                            // chunk.
                            ProductFastUpdate hidedata = new ProductFastUpdate()
                            {
                                availability = 0,
                                id = dbkod.psk_IdSklepu.Value,
                                quantity = (decimal)0,
                                variant = new Variant[1],
                                visibility = 0
                            };

                            listaProduktowShopUpdate.Add(hidedata);
                        }
                        catch (System.Exception ep)
                        {
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Nie udało się ukryć produktu {0} {1}", dbkod.psk_Kod, ep.Message),
                                ShopId = this.Wejscie.IdUstawienia,
                                StackTrace = ep.StackTrace,
                                Type = EventType.WSShop
                            });
                        }
                    }
                    if (listaProduktowShopUpdate.Count > 0)
                    {
                        ProductBulkUpdate productBulk = new ProductBulkUpdate()
                        {
                            products = listaProduktowShopUpdate.ToArray(),
                        };

                        Products bulkResult = ShoploConnector.ShoploPutRequest<Products>("products/bulk/", productBulk);

                        // Each chunk is sent separately, and each chunk that fails logs the
                        // connector's error message.
                        if (bulkResult != null && productBulk.products != null && productBulk.products.Count() > 0)
                        {
                            blResult = true;
                        }
                        else
                        {
                            blResult = false;
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Nie udało się ukryć produktów {0}", ShoploConnector.ErrorMsg),
                                ShopId = this.Wejscie.IdUstawienia,
                                StackTrace = "",
                                Type = EventType.ERP
                            });
                        }
                    }
                }
            }
            catch (Exception ep)
            {
                blResult = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Nie udało się ukryć produktów {0}", ep.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ep.StackTrace,
                    Type = EventType.WSShop
                });
            }
            return blResult;
        }

        #endregion Ukryj

        #region Dane

        /// <summary>
        /// Nothing is loaded for this shop; the method has no body.
        /// </summary>
        public void GetDane()
        {
        }

        #endregion Dane

        /// <summary>
        /// There is no cache to clear, so this always reports success.
        /// </summary>
        public bool CleanCache()
        {
            return true;
        }

        #region emoT3Connect

        /// <summary>
        /// Reads all shop products, or those matching the title search, into the DataSet from
        /// ProduktyPomoc.GetDS. Table 0 receives one row per product, table 1 one row per variant
        /// of products with variant properties, and table 5 one row per image. Errors for a single
        /// product are logged and that product is skipped, while a failure outside the loop ends
        /// the read; in both cases the partly filled DataSet is returned.
        /// </summary>
        public System.Data.DataSet PobierzProdukty()
        {
            System.Data.DataSet produktyDS = ixraLio.Eksport.Interface.Produkt.ProduktyPomoc.GetDS();
            try
            {
                var endpointPath = "products";
                // The title filter is appended as the first query parameter, so the paging loop
                // below must join its parameters with & instead of ?.
                if (this.szukajCo == czegoSzukac.Produktu && !string.IsNullOrWhiteSpace(this.szukajNazwa))
                    endpointPath = endpointPath + "?title=" + this.szukajNazwa;
                int page = 1;
                System.Collections.Generic.List<Product> products = new System.Collections.Generic.List<Product>();
                Products ShopResponse;
                // Pages of 200 are requested until a request fails or a page's length differs from
                // ShoploHelper.MaxOrders; a failed page is logged and ends paging with what was
                // collected.
                do
                {
                    var GetPath = string.Format("{0}?limit={1}&page={2}", endpointPath, 200, page);
                    if (endpointPath.Contains("?title") == true)
                    {
                        GetPath = string.Format("{0}&limit={1}&page={2}", endpointPath, 200, page);
                    }
                    ShopResponse = ShoploConnector.ShoploGetRequest<Products>(GetPath, false);

                    if (ShopResponse == null)
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Nie udało się pobrać produktów {0}", ShoploConnector.ErrorMsg),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.ERP
                        });
                    }
                    else
                    {
                        products.AddRange(ShopResponse.products.ToList());
                        page++;
                    }
                } while (ShopResponse != null && ShopResponse.products.Length == ShoploHelper.MaxOrders);

                if (products != null && products.Count > 0)
                {
                    foreach (Product ShopProduct in products)
                    {
                        try
                        {
                            DataRow prodrow = produktyDS.Tables[0].NewRow();

                            // The product is treated as having attributes when attribute export is
                            // enabled and the shop reports at least one variant property.
                            bool blAtrybutMoreThanOne = this.Wejscie.Opcje.SendAtrybuty && ShopProduct.variant_properties != null && ShopProduct.variant_properties.Count() > 0;

                            if (ShopProduct.variants != null)
                            {
                                var var = ShopProduct.variants.FirstOrDefault();
                                decimal productWithoutVat = 0;
                                // The first variant's price_regular, in hundredths, is the source
                                // price; a variant without that value throws and the product is
                                // logged by the catch below.
                                if (var != null)
                                    productWithoutVat = (decimal)var.price_regular.Value;

                                decimal productVat = 0;
                                bool bFoundAtrrVat = false;
                                // The tax comes from the first variant when any variant exists,
                                // and from the product only when the variant list is empty.
                                if (ShopProduct.variants != null && ShopProduct.variants.Count() > 0)
                                {
                                    productVat = ShopProduct.variants.FirstOrDefault().tax;
                                    bFoundAtrrVat = true;
                                }

                                decimal newtax = 0.23M;

                                if (bFoundAtrrVat)
                                    newtax = productVat;
                                else
                                    newtax = ShopProduct.tax;

                                prodrow[(int)ProductTableColumns.Aktywny] = true;
                                prodrow[(int)ProductTableColumns.TypTowaru] = SugestiaTypuProduktu.ProduktFizyczny.ToString();
                                prodrow[(int)ProductTableColumns.ProduktId] = ShopProduct.id;
                                prodrow[(int)ProductTableColumns.Symbol] = string.Empty;
                                prodrow[(int)ProductTableColumns.Nazwa] = ShopProduct.name;
                                prodrow[(int)ProductTableColumns.Producent] = ShopProduct.vendor;
                                prodrow[(int)ProductTableColumns.VAT] = bFoundAtrrVat ? productVat : ShopProduct.tax;
                                // The stored price is divided by 100 and then by 1 + tax/100: a
                                // price_regular of 12300 with tax 23 gives 123.00 / 1.23 = 100.00.
                                prodrow[(int)ProductTableColumns.CenaSieciowa1] = Math.Round(productWithoutVat / 100 / ((1) + (newtax / 100)), 2);
                                prodrow[(int)ProductTableColumns.Opis] = ShopProduct.description;
                                prodrow[(int)ProductTableColumns.Ilosc] = 0;
                                prodrow[(int)ProductTableColumns.OpiekaGwarancyjna] = 0;
                                prodrow[(int)ProductTableColumns.OsobaDo] = 0;
                                prodrow[(int)ProductTableColumns.EAN] = string.Empty;
                                if (ShopProduct.categories != null)
                                {
                                    // Up to five category ids are copied: the first goes into
                                    // Kategoria1, and the next ones into the columns named
                                    // Kategoria2 to Kategoria5, in the shop's order.
                                    int[] categories = ShopProduct.categories.Select(cat => cat.id).ToArray();
                                    prodrow[(int)ProductTableColumns.Kategoria1] = (categories.Length > 0 ? categories[0] : 0);
                                    for (int idxCategory = 1; idxCategory < categories.Length && idxCategory < 5; idxCategory++)
                                    {
                                        prodrow[$"Kategoria{idxCategory + 1}"] = categories[idxCategory];
                                    }
                                }
                                // A product without attributes takes its symbol, weight, stock and
                                // EAN from its first variant. The symbol becomes the shop id
                                // instead when SymbolToId is set, and the weight is divided by
                                // 1000.
                                if (!blAtrybutMoreThanOne)
                                {
                                    var variant = ShopProduct.variants.First();
                                    prodrow[(int)ProductTableColumns.Symbol] = this.Wejscie.Opcje.SymbolToId ? ShopProduct.id.ToString() : variant.sku;
                                    prodrow[(int)ProductTableColumns.Waga] = variant.weight.Value / 1000M;
                                    prodrow[(int)ProductTableColumns.Ilosc] = variant.quantity;
                                    prodrow[(int)ProductTableColumns.EAN] = variant.barcode;
                                }
                                else if (this.Wejscie.Opcje.SendAtrybuty)
                                {
                                    // For products with attributes, the symbol comes from the
                                    // first variant that has a property value: its SKU is split on
                                    // the first character of SeparatorAtrybutu and the first part
                                    // is kept, e.g. "SHIRT-RED-XL" with "-" gives "SHIRT". With no
                                    // such variant the shop id is used.
                                    string variantSymbol = ShopProduct.variants.Where(wariant => !string.IsNullOrWhiteSpace(wariant.property_name_1) || !string.IsNullOrWhiteSpace(wariant.property_name_2)).Select(wariant => wariant.sku).DefaultIfEmpty(null).FirstOrDefault();
                                    if (this.Wejscie.Opcje.SymbolToId)
                                    {
                                        prodrow[(int)ProductTableColumns.Symbol] = ShopProduct.id;
                                    }
                                    else if (string.IsNullOrWhiteSpace(variantSymbol))
                                    {
                                        prodrow[(int)ProductTableColumns.Symbol] = ShopProduct.id.ToString();
                                    }
                                    else
                                    {
                                        string[] tab = variantSymbol.Split(System.Linq.Enumerable.FirstOrDefault<char>(this.Wejscie.Opcje.SeparatorAtrybutu.ToCharArray()));
                                        prodrow[(int)ProductTableColumns.Symbol] = tab[0].Trim();
                                    }
                                }

                                // The product row is added before its variant and image rows,
                                // which copy values from it.
                                produktyDS.Tables[0].Rows.Add(prodrow);

                                if (blAtrybutMoreThanOne)
                                {
                                    // The first two variant property names become the attribute
                                    // names for every variant row; a second name exists only when
                                    // the shop reports more than one property.
                                    string firstAttribute = ShopProduct.variant_properties[0].name;
                                    string secondAttribute = null;
                                    if (ShopProduct.variant_properties.Count > 1)
                                    {
                                        secondAttribute = ShopProduct.variant_properties[1].name;
                                    }
                                    // Variant rows are written unless the first property name is
                                    // blank while the second one is set.
                                    if (!string.IsNullOrWhiteSpace(firstAttribute) || string.IsNullOrWhiteSpace(secondAttribute))
                                    {
                                        foreach (ixraLio.objekty.ShopEngines.Shoplo.Responses.Variant ShopVariant in ShopProduct.variants)
                                        {
                                            // The separators in the variant SKU are counted by
                                            // splitting on the first character of
                                            // SeparatorAtrybutu and subtracting one, e.g.
                                            // "SHIRT-RED-XL" gives 2. The count is compared with
                                            // the number of non-blank property names.
                                            int variantSegmentsNumber = ShopVariant.sku.Split(System.Linq.Enumerable.FirstOrDefault<char>(this.Wejscie.Opcje.SeparatorAtrybutu.ToCharArray())).Count() - 1;
                                            int properSegmentsNumber = 0;
                                            string verifier = string.Format("{0}{1}{2}", prodrow[0], Wejscie.Opcje.SeparatorAtrybutu, ShopVariant.property_name_1);
                                            if (!string.IsNullOrWhiteSpace(firstAttribute))
                                                properSegmentsNumber++;
                                            if (!string.IsNullOrWhiteSpace(secondAttribute))
                                            {
                                                properSegmentsNumber++;
                                                verifier += string.Format("{0}{1}", Wejscie.Opcje.SeparatorAtrybutu, ShopVariant.property_name_2);
                                            }

                                            // The verifier text is only used in the log message
                                            // written below when the segment counts differ.
                                            verifier = Magento2.UsunZnaki(verifier, true, true, false).ToUpper();

                                            DataRow AtrRow = produktyDS.Tables[1].NewRow();

                                            AtrRow[(int)VariantTableColumns.ProduktId] = ShopProduct.id;
                                            AtrRow[(int)VariantTableColumns.Atrybut1Nazwa] = firstAttribute;
                                            AtrRow[(int)VariantTableColumns.Atrybut2Nazwa] = secondAttribute;
                                            AtrRow[(int)VariantTableColumns.Atrybut1Wartosc] = ShopVariant.property_name_1;
                                            AtrRow[(int)VariantTableColumns.Atrybut2Wartosc] = ShopVariant.property_name_2;
                                            // The SKU is kept only when it has one segment per
                                            // property (two for "SHIRT-RED-XL" with two
                                            // properties); otherwise the symbol is left empty and
                                            // the mismatch is logged, but the row is still added.
                                            AtrRow[(int)VariantTableColumns.Symbol] = (variantSegmentsNumber == properSegmentsNumber) ? ShopVariant.sku : string.Empty;
                                            AtrRow[(int)VariantTableColumns.EAN] = string.IsNullOrWhiteSpace(ShopVariant.barcode) ? string.Empty : ShopVariant.barcode;
                                            AtrRow[(int)VariantTableColumns.Stan] = ShopVariant.quantity;
                                            AtrRow[(int)VariantTableColumns.WariantId] = ShopVariant.id;
                                            if (variantSegmentsNumber != properSegmentsNumber)
                                            {
                                                this.evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = string.Format("Nie udało się dodać {0} do {1} produktu {2}", ShopVariant.sku, verifier, ShopProduct.name),
                                                    ShopId = this.Wejscie.IdUstawienia,
                                                    StackTrace = string.Empty,
                                                    Type = EventType.WSShop
                                                });
                                            }

                                            produktyDS.Tables[1].Rows.Add(AtrRow);
                                        }
                                    }
                                }
                                if (ShopProduct.images != null)
                                {
                                    // The first image in the shop's order is marked as main with
                                    // "TAK" and every later one gets "NIE". All images get order
                                    // 0, and each image row reuses the product row's symbol for
                                    // both its symbol and name.
                                    bool blFirstImageFlag = true;
                                    foreach (var image in ShopProduct.images)
                                    {
                                        DataRow imagerow = produktyDS.Tables[5].NewRow();

                                        imagerow[(int)ProductImageTableColumns.Symbol] = prodrow[(int)ProductTableColumns.Symbol];
                                        imagerow[(int)ProductImageTableColumns.Nazwa] = prodrow["Symbol"]; //zawsze ma uzupełnione Symbol, ponieważ w Shoplo nie ma produktu bez ID
                                        imagerow[(int)ProductImageTableColumns.Url] = image.Value.src;
                                        imagerow[(int)ProductImageTableColumns.IsMainImage] = (blFirstImageFlag ? "TAK" : "NIE");
                                        imagerow[(int)ProductImageTableColumns.Kolejnosc] = 0;
                                        blFirstImageFlag = false;

                                        produktyDS.Tables[5].Rows.Add(imagerow);
                                    }
                                }
                            }
                            else
                            {
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Nie udało się załadować produktu {0}", ShopProduct.name),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.WSShop
                                });
                            }
                        }
                        catch (Exception ep)
                        {
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Nie udało się pobrać produktu {0} - {1}", ShopProduct.name, ep.Message),
                                ShopId = this.Wejscie.IdUstawienia,
                                StackTrace = ep.StackTrace,
                                Type = EventType.WSShop
                            });
                        }
                    }
                }
            }
            catch (Exception ep)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Nie udało się pobrać danych {0}", ep.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ep.StackTrace,
                    Type = EventType.WSShop
                });
            }
            return produktyDS;
        }

        /// <summary>
        /// Sending language versions is not supported for this shop: the call only logs a message
        /// and returns false.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport tłumaczeń, w tym wersje językowe nie jest obsługiwany w tej bramce",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.EMOTPacket
            });
            return false;
        }

        #endregion Kontrahent
    }
}
