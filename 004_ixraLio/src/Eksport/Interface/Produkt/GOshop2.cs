/*
 * Synchronises ERP products with a GOshop store over its SOAP API, implementing IProdukt. Each
 * operation that contacts the store builds its own GOshopAPISoapClient, points it at the address
 * derived from Wejscie.Url and opens it. Inside an OperationContextScope it attaches Wejscie.Login
 * as the X-GOSHOP-API-TOKEN header, so every call made in that scope carries the token. Dokladna
 * pushes one product and its variants from Wejscie.Produkt, Szybka sends batched visibility, price
 * and stock changes, PobierzProdukty reads the catalog into a DataSet, and Ukryj deactivates
 * products listed in the database. Results go to Wyjscie.Produkty and errors to evLog, so Wejscie
 * must be filled in before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text.RegularExpressions;

using bralaVik.Helpers.New;


using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Status;
using ixraLio.ERP;
using ixraLio.ExtensionMethods;

using Newtonsoft.Json;
using calbetro.WSDL.GOshopAPI;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Holds no connection between calls: every store operation opens a new client, and the only
    /// state kept across calls is what is accumulated in Wyjscie.Produkty, evLog and CacheObject.
    /// </summary>
    class GOshop2 : IProdukt
    {
        /// <summary>
        /// Starts as an empty list; UpdateCache hands back this same list reference.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Error and warning entries from every operation are appended here and never cleared.
        /// Szybka and Ukryj add to it without a null check, so it must stay non-null when they run.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Supplies the store URL, API token (Login), shop id (IdUstawienia), DBName, options and,
        /// for Dokladna, the product to send; nothing here is read until an operation runs.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Wyjscie.Produkty collects one ProduktOutPut per product or variant that an operation
        /// reports as handled, for the caller to store afterwards.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Creates only empty holders; the caller still has to set Wejscie's URL, Login and options
        /// before any store call.
        /// </summary>
        public GOshop2()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Returns the CacheObject reference itself without contacting the store.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Looks up the store's product id for an ERP item and returns 0 when nothing matches. A
        /// failed call is logged and the exception is passed on to the caller.
        /// </summary>
        private int GetProducts(string sku, string ean, GOshopAPISoapClient client, bool isMain = false)
        {
            // Stays 0 when no search matches, which callers read as "product not in the store".
            int ProductId = 0;
            try
            {
                // isMain searches whole products by BaseSKU; otherwise the search runs on options
                // (variants or basic options) by their SKU, and the result is the owning ProductId
                // either way.
                if (isMain)
                {
                    // Only the first item of the first page of up to 10 is used, so duplicate
                    // BaseSKU values resolve to whichever product the API lists first.
                    Product[] produkty = client.ProductsList(new ProductQuery() { BaseSKU = sku, PageSize = 10, Page = 1 });
                    // The null and count check keeps FirstOrDefault from returning null on an
                    // empty result, which would fail at .ProductId.
                    if (produkty != null && produkty.Count() > 0)
                        ProductId = produkty.FirstOrDefault().ProductId;
                }
                else
                {
                    // Asks for up to 50 options on page 1 and keeps only the first; dictionaries
                    // are requested with them.
                    OptionQuery query = new OptionQuery { SKU = sku, IncludeOptionDictionaries = true, PageSize = 50, Page = 1 };
                    ProductOption[] produkty = client.OptionsList(query);
                    // An SKU search that returns options wins; the EAN search below is tried only
                    // when it returned nothing.
                    if (produkty != null && produkty.Count() > 0)
                    {
                        ProductOption prd = produkty.FirstOrDefault();
                        if (prd != null)
                            ProductId = prd.ProductId;
                    }
                    else if (!string.IsNullOrWhiteSpace(ean) && this.Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN == true)
                    {
                        // EAN fallback runs only when an EAN is given and the
                        // CzyWymusicSzukanieProduktowPoEAN option is on; with the option off an
                        // unknown SKU yields 0.
                        query = new OptionQuery { EAN = ean, IncludeOptionDictionaries = true, PageSize = 50, Page = 1 };
                        ProductOption prd = client.OptionsList(query).FirstOrDefault();
                        if (prd != null)
                            ProductId = prd.ProductId;
                    }
                }
            }
            catch (Exception e)
            {
                // The logged SKU always comes from Wejscie.Produkt.Wlasciwosci.p_PN, not from the
                // sku argument being searched.
                if (evLog != null)
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd przy wyzukiwaniu produktu (webservice GOShop2). Opis : {e.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = e.StackTrace,
                        Type = EventType._Error
                    });
                // Rethrowing lets each caller choose the outcome: Dokladna's outer catch ends the
                // whole product, its variant loop logs and moves to the next variant, and Szybka
                // skips only that item.
                throw;
            }
            // The product id found, or 0; never negative from this method's own code.
            return ProductId;
        }

        /// <summary>
        /// Sends Wejscie.Produkt to the store: an existing product (found by BaseSKU) is updated, a
        /// missing one is created with its basic option or variants. Returns true when the sequence
        /// finishes without an uncaught exception, false otherwise.
        /// </summary>
        public bool Dokladna()
        {
            // Set true only at the end of the scope, so any exception thrown before that leaves it
            // false.
            bool StatusOperacji = false;
            try
            {
                GOshopAPISoapClient goshopApi = new GOshopAPISoapClient();
                // The endpoint address is replaced before Open so the client talks to the store
                // configured in Wejscie.Url.
                goshopApi.Endpoint.Address = new EndpointAddress(Shops.GoShop2.GetUrl(Wejscie.Url));
                goshopApi.Open();
                // The scope makes the header set below apply to every call on this channel until
                // it is disposed; calls made outside the using block would go without the token.
                using (new OperationContextScope(goshopApi.InnerChannel))
                {
                    // The token travels as an HTTP header property of each outgoing message rather
                    // than as a SOAP parameter.
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty()
                    {
                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };

                    // p_VAT is parsed with the current culture; an unparseable or empty value
                    // leaves 0, and the later (int) casts truncate, so 23.9 would be sent as 23.
                    decimal vat = default(decimal);
                    decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out vat);
                    // A lookup failure throws here and ends the export of this product.
                    int Id = GetProducts(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, goshopApi, true);
                    // Records the store id on the input product only when one was found; the
                    // create path below does not write the new id back here.
                    if (Id > 0)
                        Wejscie.Produkt.Wlasciwosci.SklepId = Id;
                    // An unparseable KategoriaId becomes 0, so cats always holds exactly one
                    // entry, possibly 0.
                    int categoryId = 0;
                    int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out categoryId);
                    List<int> cats = new List<int>();
                    cats.Add(categoryId);
                    ProduktOutPut Out;
                    // Found products are updated field by field; a 0 id sends the product down the
                    // create branch.
                    if (Id > 0)
                    {
                        // Only ProductId is set up front; each other field is filled only when its
                        // CzyAktualizowac flag is on.
                        ProductUpdateStruct productUpdate = new ProductUpdateStruct() { ProductId = Id };
                        if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
                        {
                            // A zero category id is filtered out, so with KategoriaId "0" or
                            // unparseable no category is sent on update.
                            if (cats.Where(a => a > 0).Count() > 0)
                                productUpdate.CategoryId = cats.Where(a => a > 0).ToArray();
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
                        {
                            // Texts are sent only when non-blank, so an empty ERP short
                            // description is not sent even with the flag on; the same holds for
                            // the description, producer and name below.
                            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis?.p_Skrot))
                                productUpdate.ShortDescription = Wejscie.Produkt.Opis.p_Skrot;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Opis)
                        {
                            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis?.p_Opis))
                                productUpdate.FullHtmlDescription = Wejscie.Produkt.Opis.p_Opis;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Producent)
                        {
                            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis?.p_Producent))
                                productUpdate.ProducerName = Wejscie.Produkt.Opis.p_Producent;
                        }
                        if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
                        {
                            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis?.p_Nazwa))
                                productUpdate.Name = Wejscie.Produkt.Opis.p_Nazwa;
                        }
                        // Visibility and weight are sent as-is whenever their flags are on, with
                        // no emptiness check.
                        if (Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                            productUpdate.Active = Wejscie.Produkt.Stan.p_Widok;
                        if (Wejscie.Opcje.CzyAktualizowac.Wage)
                            productUpdate.Weight = Wejscie.Produkt.Wlasciwosci.p_Waga;
                        // Uses the truncated integer of the parsed VAT, 0 when parsing failed.
                        if (Wejscie.Opcje.CzyAktualizowac.VAT)
                            productUpdate.TaxRate = (int)vat;

                        // Sent as a one-element batch; the returned array is only checked for
                        // null.
                        var tmpUpdate = goshopApi.ProductUpdate(new ProductUpdateStruct[] { productUpdate });
                        // A null response skips all option work and output rows, yet
                        // StatusOperacji still becomes true at the end of the scope.
                        if (tmpUpdate != null)
                        {
                            // Without variants the product's single option is updated by stock and
                            // price; with variants each variant is looked up and either created or
                            // updated.
                            if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count() == 0)
                            {
                                OptionUpdateRequest update = new OptionUpdateRequest();
                                // Stock is truncated to an int, e.g. 7.9 becomes 7.
                                if (Wejscie.Opcje.CzyAktualizowac.Stan)
                                    update.Stock = (int)Wejscie.Produkt.Stan.Ilosc;
                                if (Wejscie.Opcje.CzyAktualizowac.Cena)
                                    update.PriceGross = Wejscie.Produkt.Cena.Brutto.p_Cena;
                                // The catalog (SRP) price is sent only when positive and above the
                                // gross price: p_Cena 100 with p_SRP 120 sends 120, while p_SRP 90
                                // sends null.
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSRP && Wejscie.Produkt.Cena.Brutto.p_SRP > 0 && Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                                    update.CatalogPriceGross = Wejscie.Produkt.Cena.Brutto.p_SRP;
                                else
                                    update.CatalogPriceGross = null;

                                // The option is identified either by EAN or by SKU, never both,
                                // following the same option that controls the EAN lookup.
                                if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                                    update.UpdateByEAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                                else
                                    update.UpdateBySKU = Wejscie.Produkt.Wlasciwosci.p_PN;

                                // The stock/price call is made only when at least one of the three
                                // flags is on; otherwise the request built above is dropped.
                                if (Wejscie.Opcje.CzyAktualizowac.Stan || Wejscie.Opcje.CzyAktualizowac.Cena || Wejscie.Opcje.CzyAktualizowac.CenaSRP)
                                    goshopApi.OptionsStockAndPriceUpdate(new OptionUpdateRequest[] { update });

                                // The output row is added whether or not the stock/price call ran;
                                // Cena is the net price although the gross price was sent.
                                Out = new ProduktOutPut();
                                Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                Out.Sklep = Wejscie.IdUstawienia;
                                Out.IdSklepu = Id;
                                Out.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                                Out.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                Out.DBName = Wejscie.DBName;
                                Out.Nazwa = Wejscie.Produkt.Opis?.p_Nazwa;
                                Out.Data = DateTime.Now;
                                Out.Status = true;
                                Out.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                                Out.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                                // IdAtrybutu 0 marks the row as the base product rather than a
                                // variant.
                                Out.IdAtrybutu = 0;
                                Out.Ilosc = Wejscie.Produkt.Stan.Ilosc;

                                Out.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                                Wyjscie.Produkty.Add(Out);
                            }
                            else
                            {
                                // Existing variants are collected here and sent in one batch after
                                // the loop, while new variants are created one call at a time
                                // inside it.
                                List<OptionUpdateRequest> doAktualizacji = new List<OptionUpdateRequest>();
                                foreach (ProduktInput item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                                {
                                    // Stays null unless SRP updating is on and the variant's SRP
                                    // is positive and above its gross price.
                                    decimal? CenaSRP = new decimal?();
                                    if (Wejscie.Opcje.CzyAktualizowac.CenaSRP && item.Cena.Brutto.p_SRP > 0 && item.Cena.Brutto.p_SRP > item.Cena.Brutto.p_Cena)
                                        CenaSRP = item.Cena.Brutto.p_SRP;
                                    try
                                    {
                                        // Variants are looked up by p_PNcecha in the option
                                        // search; a lookup exception is caught below, so one
                                        // failing variant does not stop the others.
                                        int IdATtrybutu = GetProducts(item.Wlasciwosci.p_PNcecha, item.Wlasciwosci.p_kodkreskowy, goshopApi);
                                        // 0 means no option with this SKU (or EAN, if that
                                        // fallback ran) exists yet, so the variant is created
                                        // under product Id.
                                        if (IdATtrybutu == 0)
                                        {
                                            // Every new variant gets the first feature/value pair;
                                            // the second pair is added only when both Nazwa2 and
                                            // Wartosc2 are non-empty.
                                            List<OptionDictionaryDefinition> dict = new List<OptionDictionaryDefinition>();
                                            dict.Add(new OptionDictionaryDefinition
                                            {
                                                DictionaryName = item.Atrybut.Wartosc,
                                                FeatureName = item.Atrybut.Nazwa
                                            });
                                            if (!string.IsNullOrEmpty(item.Atrybut.Nazwa2) && !string.IsNullOrEmpty(item.Atrybut.Wartosc2))
                                                dict.Add(new OptionDictionaryDefinition
                                                {
                                                    DictionaryName = item.Atrybut.Wartosc2,
                                                    FeatureName = item.Atrybut.Nazwa2
                                                });
                                            // ProductId links the new option to the parent found
                                            // above; stock is truncated to an int.
                                            ProductOption result = goshopApi.AddVariantOption(new OptionAddRequest
                                            {
                                                Dictionaries = dict.ToArray(),
                                                EAN = item.Wlasciwosci.p_kodkreskowy,
                                                SKU = item.Wlasciwosci.p_PNcecha,
                                                PriceGross = item.Cena.Brutto.p_Cena,

                                                ProductId = Id,
                                                Stock = (int)item.Stan.Ilosc,
                                                CatalogPriceGross = CenaSRP
                                            });
                                            // A row is reported only when the store returned a
                                            // positive option id, which is stored as IdAtrybutu.
                                            if (result.OptionId > 0)
                                            {
                                                Out = new ProduktOutPut();
                                                Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                                Out.Sklep = Wejscie.IdUstawienia;
                                                Out.IdSklepu = Id;
                                                Out.Symbol = item.Wlasciwosci.p_PNcecha;
                                                Out.Dystrybutor = item.Wlasciwosci.Dystrybutor;
                                                Out.DBName = Wejscie.DBName;
                                                Out.Nazwa = item.Opis.p_Nazwa;
                                                Out.Data = DateTime.Now;
                                                Out.Status = true;
                                                Out.Cena = item.Cena.Netto.p_Cena;
                                                Out.Wirtualny = item.Wlasciwosci.p_Wirtualny;
                                                Out.IdAtrybutu = result.OptionId;
                                                Out.Ilosc = item.Stan.Ilosc;

                                                Out.Produkt = item.Wlasciwosci.Produkt;
                                                Wyjscie.Produkty.Add(Out);
                                            }
                                        }
                                        else
                                        {
                                            // Existing variants always get stock, gross price and
                                            // the SRP computed above; the CzyAktualizowac stock
                                            // and price flags are not consulted here.
                                            OptionUpdateRequest update = new OptionUpdateRequest();
                                            update.Stock = (int)item.Stan.Ilosc;
                                            update.PriceGross = item.Cena.Brutto.p_Cena;
                                            update.CatalogPriceGross = CenaSRP;

                                            // Same SKU-or-EAN choice as for a product without
                                            // variants, using the variant's own codes.
                                            if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                                                update.UpdateByEAN = item.Wlasciwosci.p_kodkreskowy;
                                            else
                                                update.UpdateBySKU = item.Wlasciwosci.p_PNcecha;

                                            doAktualizacji.Add(update);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // The entry names the variant's SKU so it can be told
                                        // apart from product-level errors.
                                        if (evLog != null)
                                            evLog.Add(new EventLogHelper
                                            {
                                                ErrMsg = $"Błąd przy aktualizacji/dodawaniu wariantu produktu (webservice GOShop2). Opis : {e.Message}",
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = item.Wlasciwosci.p_PNcecha,
                                                StackTrace = e.StackTrace,
                                                Type = EventType._Error
                                            });
                                    }
                                }

                                // Sent once for all collected variants, including when the list is
                                // empty because every variant was new or failed.
                                var odpowiedzi = goshopApi.OptionsStockAndPriceUpdate(doAktualizacji.ToArray());
                                if (odpowiedzi.Count() > 0)
                                {
                                    foreach (OptionUpdateResponse resAtr in odpowiedzi)
                                    {
                                        // Responses are matched back to input variants by exact,
                                        // case-sensitive SKU, then by EAN. A response matching no
                                        // variant is skipped.
                                        ProduktInput _tmpAtr = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Where(a => a.Wlasciwosci.p_PNcecha == resAtr.SKU).FirstOrDefault();
                                        if (_tmpAtr == null && !string.IsNullOrEmpty(resAtr.EAN))
                                            _tmpAtr = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Where(a => a.Wlasciwosci.p_kodkreskowy == resAtr.EAN).FirstOrDefault();
                                        if (_tmpAtr == null)
                                            continue;

                                        // One row per response matched to an input variant, in
                                        // response order.
                                        Out = new ProduktOutPut();
                                        Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                        Out.Sklep = Wejscie.IdUstawienia;
                                        Out.IdSklepu = Id;
                                        Out.Symbol = _tmpAtr.Wlasciwosci.p_PNcecha;
                                        Out.Dystrybutor = _tmpAtr.Wlasciwosci.Dystrybutor;
                                        Out.DBName = Wejscie.DBName;
                                        Out.Nazwa = _tmpAtr.Opis.p_Nazwa;
                                        Out.Data = DateTime.Now;
                                        Out.Status = true;
                                        Out.Cena = _tmpAtr.Cena.Netto.p_Cena;
                                        Out.Wirtualny = _tmpAtr.Wlasciwosci.p_Wirtualny;
                                        // A response without an OptionId gives IdAtrybutu 0.
                                        Out.IdAtrybutu = resAtr.OptionId ?? 0;
                                        Out.Ilosc = _tmpAtr.Stan.Ilosc;

                                        Out.Produkt = _tmpAtr.Wlasciwosci.Produkt;
                                        Wyjscie.Produkty.Add(Out);
                                    }
                                }

                                // After the variant rows, the parent product always gets its own
                                // row with IdAtrybutu 0, even if every variant failed.
                                Out = new ProduktOutPut();
                                Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                Out.Sklep = Wejscie.IdUstawienia;
                                Out.IdSklepu = Id;
                                Out.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                                Out.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                Out.DBName = Wejscie.DBName;
                                Out.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                                Out.Data = DateTime.Now;
                                Out.Status = true;
                                Out.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                                Out.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                                Out.IdAtrybutu = 0;
                                Out.Ilosc = Wejscie.Produkt.Stan.Ilosc;

                                Out.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                                Wyjscie.Produkty.Add(Out);
                            }


                        }
                    }
                    else
                    {
                        // The create path sends every field unconditionally, ignoring the
                        // CzyAktualizowac flags; cats may contain 0 here since no filter is
                        // applied. The returned id becomes the parent for the options added next.
                        Id = goshopApi.ProductAdd(new ProductAddStruct
                        {
                            CategoryId = cats.ToArray(),
                            FullHtmlDescription = Wejscie.Produkt.Opis.p_Opis,
                            ShortDescription = Wejscie.Produkt.Opis.p_Skrot,
                            Name = Wejscie.Produkt.Opis.p_Nazwa,
                            Active = Wejscie.Produkt.Stan.p_Widok,
                            ProducerName = Wejscie.Produkt.Opis.p_Producent,
                            TaxRate = (int)vat,
                            Weight = Wejscie.Produkt.Wlasciwosci.p_Waga,
                            BaseEAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
                            BaseSKU = Wejscie.Produkt.Wlasciwosci.p_PN
                        });
                        // A product without variants gets a single basic option carrying its SKU,
                        // EAN, price and stock.
                        if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count() == 0)
                        {
                            // Same SRP rule as elsewhere: positive and above the gross price,
                            // otherwise null.
                            decimal? CenaSRP = new decimal?();
                            if (Wejscie.Opcje.CzyAktualizowac.CenaSRP && Wejscie.Produkt.Cena.Brutto.p_SRP > 0 && Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                                CenaSRP = Wejscie.Produkt.Cena.Brutto.p_SRP;
                            ProductOption result = goshopApi.AddBasicOption(new OptionAddRequest
                            {
                                EAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
                                SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                PriceGross = Wejscie.Produkt.Cena.Brutto.p_Cena,

                                ProductId = Id,
                                Stock = (int)Wejscie.Produkt.Stan.Ilosc,
                                CatalogPriceGross = CenaSRP
                            });
                            // The output row is added only when the store returned a positive
                            // option id.
                            if (result.OptionId > 0)
                            {
                                Out = new ProduktOutPut();
                                Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                Out.Sklep = Wejscie.IdUstawienia;
                                Out.IdSklepu = Id;
                                Out.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                                Out.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                Out.DBName = Wejscie.DBName;
                                Out.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                                Out.Data = DateTime.Now;
                                Out.Status = true;
                                Out.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                                Out.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                                // The base product row carries IdAtrybutu 0.
                                Out.IdAtrybutu = 0;
                                Out.Ilosc = Wejscie.Produkt.Stan.Ilosc;

                                Out.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                                Wyjscie.Produkty.Add(Out);
                                StatusOperacji = true;
                            }
                        }
                        else
                        {
                            // Status is raised before the loop, so a product whose variants all
                            // fail still counts as exported; the failures are only logged.
                            StatusOperacji = true;
                            foreach (ProduktInput item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                            {
                                decimal? CenaSRP = new decimal?();
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSRP && item.Cena.Brutto.p_SRP > 0 && item.Cena.Brutto.p_SRP > item.Cena.Brutto.p_Cena)
                                    CenaSRP = item.Cena.Brutto.p_SRP;
                                try
                                {

                                    // Feature pairs are built as in the update path: the first
                                    // always, the second only when both its name and value are
                                    // non-empty.
                                    List<OptionDictionaryDefinition> dict = new List<OptionDictionaryDefinition>();
                                    dict.Add(new OptionDictionaryDefinition
                                    {
                                        DictionaryName = item.Atrybut.Wartosc,
                                        FeatureName = item.Atrybut.Nazwa
                                    });
                                    if (!string.IsNullOrEmpty(item.Atrybut.Nazwa2) && !string.IsNullOrEmpty(item.Atrybut.Wartosc2))
                                        dict.Add(new OptionDictionaryDefinition
                                        {
                                            DictionaryName = item.Atrybut.Wartosc2,
                                            FeatureName = item.Atrybut.Nazwa2
                                        });
                                    // Each variant is created directly; unlike the update path
                                    // there is no lookup first, so an existing SKU goes to the
                                    // store as a new option.
                                    ProductOption result = goshopApi.AddVariantOption(new OptionAddRequest
                                    {
                                        Dictionaries = dict.ToArray(),
                                        EAN = item.Wlasciwosci.p_kodkreskowy,
                                        SKU = item.Wlasciwosci.p_PNcecha,
                                        PriceGross = item.Cena.Brutto.p_Cena,

                                        ProductId = Id,
                                        Stock = (int)item.Stan.Ilosc,
                                        CatalogPriceGross = CenaSRP
                                    });
                                    // Rows are reported only for variants that received a positive
                                    // option id.
                                    if (result.OptionId > 0)
                                    {
                                        Out = new ProduktOutPut();
                                        Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                        Out.Sklep = Wejscie.IdUstawienia;
                                        Out.IdSklepu = Id;
                                        Out.Symbol = item.Wlasciwosci.p_PNcecha;
                                        Out.Dystrybutor = item.Wlasciwosci.Dystrybutor;
                                        Out.DBName = Wejscie.DBName;
                                        Out.Nazwa = item.Opis.p_Nazwa;
                                        Out.Data = DateTime.Now;
                                        Out.Status = true;
                                        Out.Cena = item.Cena.Netto.p_Cena;
                                        Out.Wirtualny = item.Wlasciwosci.p_Wirtualny;
                                        // Rows from this path carry IdAtrybutu 0, whereas the
                                        // update path stores the new option id.
                                        Out.IdAtrybutu = 0;
                                        Out.Ilosc = item.Stan.Ilosc;

                                        Out.Produkt = item.Wlasciwosci.Produkt;
                                        Wyjscie.Produkty.Add(Out);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Unlike the update path, the message text also embeds the
                                    // variant SKU between asterisks.
                                    if (evLog != null)
                                        evLog.Add(new EventLogHelper
                                        {
                                            ErrMsg = $"Błąd przy aktualizacji/dodawaniu wariantu produktu (webservice GOShop2). SKU *{item.Wlasciwosci.p_PNcecha}*Opis : {e.Message}",
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = item.Wlasciwosci.p_PNcecha,
                                            StackTrace = e.StackTrace,
                                            Type = EventType._Error
                                        });
                                }
                            }
                        }
                    }

                    // Reaching the end of the scope counts as success, even when individual
                    // variants failed or no output row was produced.
                    StatusOperacji = true;
                }

            }
            catch (Exception e)
            {
                // Any exception not caught per variant lands here, including a failed main product
                // lookup; rows already added to Wyjscie.Produkty stay there.
                if (evLog != null)
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd przy aktualizacji produktu (webservice GOShop2). Opis : {e.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = e.StackTrace,
                        Type = EventType._Error
                    });
                StatusOperacji = false;
            }

            return StatusOperacji;
        }

        /// <summary>
        /// Returns a new empty list and ignores withOutProducts.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Reads the store catalog into the DataSet layout from ProduktyPomoc.GetDS: products into
        /// table 0, variants into table 1 and images into table 5. Descriptions and category links
        /// are fetched in full first, then joined in memory to each product page.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            // Created before the try, so even a failed read returns this DataSet with whatever
            // rows were added.
            DataSet _tmp = ProduktyPomoc.GetDS();
            try
            {
                GOshopAPISoapClient goshopApi = new GOshopAPISoapClient();
                goshopApi.Endpoint.Address = new EndpointAddress(Shops.GoShop2.GetUrl(Wejscie.Url));
                goshopApi.Open();
                using (new OperationContextScope(goshopApi.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty()
                    {
                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };

                    // The three loops below share one paging rule: keep asking while a page comes
                    // back full. With 250 records and pageSize 100, pages of 100, 100 and 50 are
                    // read and the loop stops after the third; with exactly 200, a fourth request
                    // returns 0 and ends it.
                    int pageSize = 100;
                    int page = 1;
                    int count = 0;

                    // Held entirely in memory so each product can find its description and
                    // category without a further call.
                    List<ProductDescription> descriptions = new List<ProductDescription>();
                    List<ProductToCategory> categories = new List<ProductToCategory>();

                    do
                    {
                        var descrQuery = new DescriptionQuery
                        {
                            Page = page,
                            PageSize = pageSize
                        };
                        var description = goshopApi.DescriptionsList(descrQuery);
                        count = description.Length;
                        descriptions.AddRange(description.ToList());
                        page++;
                    } while (count >= pageSize);

                    // page and count are reset because the category loop reuses them.
                    page = 1;
                    count = 0;

                    do
                    {
                        var categoryQuery = new CategoryToProductQuery
                        {
                            Page = page,
                            PageSize = pageSize
                        };

                        var category = goshopApi.ProductToCategoryList(categoryQuery);
                        count = category.Length;
                        categories.AddRange(category.ToList());
                        page++;
                    } while (count >= pageSize);

                    // Reset again for the product loop.
                    page = 1;
                    count = 0;

                    do
                    {
                        // Only active products are read, with their images and options included in
                        // the same response.
                        var query = new ProductQuery
                        {
                            Active = true,
                            IncludeProductImages = true,
                            IncludeProductOptions = true,
                            Page = page,
                            PageSize = pageSize,
                        };
                        var produkty = goshopApi.ProductsList(query);
                        // count is taken before the rows are built so the paging condition below
                        // uses this page's size.
                        count = produkty.Count();

                        foreach (var _produkt in produkty)
                        {
                            // Price columns of this row are filled from the options loop below;
                            // hurt, promo and zakup prices are always 0.
                            DataRow produkt = _tmp.Tables[0].NewRow();
                            produkt["Eksport"] = true;
                            // Id always holds the store ProductId, whatever SymbolToId says about
                            // Symbol.
                            produkt["Id"] = _produkt.ProductId.ToString();
                            produkt["Symbol_dostawca"] = string.Empty;
                            // SymbolToId makes Symbol the store ProductId instead of the BaseSKU.
                            if (Wejscie.Opcje.SymbolToId)
                                produkt["Symbol"] = _produkt.ProductId.ToString();
                            else
                                produkt["Symbol"] = _produkt.BaseSKU;

                            produkt["Nazwa"] = _produkt.Name;
                            // The null-conditional leaves Producent null for a product without a
                            // producer.
                            produkt["Producent"] = _produkt.Producer?.ProducerName;
                            produkt["Stawka VAT [%]"] = _produkt.TaxRate;
                            produkt["Cena hurt"] = 0;
                            produkt["Cena promo"] = 0;
                            produkt["Cena zakup"] = 0;
                            produkt["EAN"] = _produkt.BaseEAN;
                            produkt["Waga"] = _produkt.Weight;
                            // The first category link found for the product is used and any others
                            // are ignored; a product without a link gets category 0.
                            int CatID = 0;
                            var catTmp = categories.Where(a => a.ProductId == _produkt.ProductId).FirstOrDefault();
                            if (catTmp != null)
                                CatID = catTmp.CategoryId;
                            produkt["Kategoria"] = CatID;
                            // Description left unset when none was returned for the product.
                            var opis = descriptions.Where(a => a.ProductId == _produkt.ProductId).FirstOrDefault();
                            if (opis != null)
                                produkt["Opis"] = opis.FullHtmlDescription;
                            if (_produkt.OptionsList != null && _produkt.OptionsList.Length > 0)
                            {
                                foreach (ProductOption _opt in _produkt.OptionsList)
                                {
                                    // Net price is gross / (1 + TaxRate/100) rounded to 2 places:
                                    // 123.00 at 23% gives 100.00, 19.99 at 23% gives 16.25. Each
                                    // option overwrites these columns, so a product with several
                                    // options ends with the last option's prices.
                                    produkt["Cena netto"] = Math.Round((_opt.PriceGross / (decimal.One + _produkt.TaxRate / 100m)), 2);
                                    produkt["Cena brutto"] = _opt.PriceGross;
                                    // An option without dictionaries is the basic option, whose
                                    // stock goes on the product row; an option with dictionaries
                                    // becomes a variant row in table 1.
                                    if (_opt.Dictionaries == null || _opt.Dictionaries.Length == 0)
                                    {
                                        produkt["Ilość"] = _opt.Stock;
                                    }
                                    else
                                    {
                                        // Variant rows link to the parent through the store
                                        // ProductId and keep the option's own SKU, EAN, stock, net
                                        // price and option id.
                                        DataRow atrybut = _tmp.Tables[1].NewRow();
                                        atrybut["Produkt"] = _produkt.ProductId;
                                        atrybut["Symbol"] = _opt.SKU;
                                        atrybut["EAN"] = _opt.EAN;
                                        atrybut["Ilość"] = _opt.Stock;
                                        // Same net-price formula as for the product row.
                                        atrybut["Cena"] = Math.Round((_opt.PriceGross / (decimal.One + _produkt.TaxRate / 100m)), 2);
                                        atrybut["Id"] = _opt.OptionId;
                                        // The first dictionary fills Cecha/Wartosc and clears the
                                        // second pair; each later dictionary overwrites
                                        // Cecha2/Wartosc2, so with three or more only the last one
                                        // survives there.
                                        bool first = true;
                                        foreach (var dict in _opt.Dictionaries)
                                        {
                                            if (first)
                                            {
                                                atrybut["Cecha"] = dict.FeatureName;
                                                atrybut["Wartosc"] = dict.DictionaryValue;
                                                atrybut["Cecha2"] = string.Empty;
                                                atrybut["Wartosc2"] = string.Empty;
                                                first = false;
                                            }
                                            else
                                            {
                                                atrybut["Cecha2"] = dict.FeatureName;
                                                atrybut["Wartosc2"] = dict.DictionaryValue;
                                            }
                                        }
                                        // Added once per variant option, after all its
                                        // dictionaries are read.
                                        _tmp.Tables[1].Rows.Add(atrybut);
                                    }
                                }
                            }
                            // The product row is added only after all its options are processed,
                            // so it holds the last option's prices.
                            _tmp.Tables[0].Rows.Add(produkt);
                            // zdjęcia
                            if (_produkt.ImagesList.Length > 0)
                            {
                                // The first listed image is marked as default with "1", every
                                // later one with "0".
                                bool domyslne = true;
                                foreach (var zdjecie in _produkt.ImagesList)
                                {
                                    DataRow row = _tmp.Tables[5].NewRow();

                                    // Image rows are keyed by store ProductId and carry the
                                    // BaseSKU regardless of SymbolToId.
                                    row["produkt"] = _produkt.ProductId;
                                    row["symbol"] = _produkt.BaseSKU;
                                    row["Sciezka"] = zdjecie.ImageUrl;
                                    row["Domyslne"] = domyslne ? "1" : "0";
                                    domyslne = false;

                                    _tmp.Tables[5].Rows.Add(row);
                                }
                            }

                        }
                        // Next page; the loop ends once a page comes back with fewer than pageSize
                        // products.
                        page++;
                    } while (count >= pageSize);
                }
            }
            catch
            {
            }
            // Any exception in the block is caught without logging, so a connection or parsing
            // failure shows up only as missing rows.
            return _tmp;
        }

        /// <summary>
        /// Returns true without contacting the store.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }

        /// <summary>
        /// Sends a package of ERP items to the store in batches. Items with a store id get
        /// visibility updates and stock/price updates; items with SklepId "0" are first looked up
        /// by SKU and then updated. Every item's SklepId must be a numeric string or "0", since
        /// int.Parse is used on the known ones.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            // Items already linked to the store (SklepId other than "0") grouped with ChunkBy(100)
            // for product-level updates; Cast<item> requires every element of Produkty to be an
            // item.
            var Paczki = xProdukt.Produkty
                .Cast<item>()
                .ToList()
                .Where(a => a.SklepId != "0")
                .Select(pro => pro)
                .ToList()
                .ChunkBy(100);

            // The same linked items grouped with ChunkBy(500) for option stock/price updates.
            var PaczkiOptions = xProdukt.Produkty
                .Cast<item>()
                .ToList()
                .Where(a => a.SklepId != "0")
                .Select(pro => pro)
                .ToList()
                .ChunkBy(500);

            // Items with SklepId "0", i.e. not yet linked to the store, grouped with ChunkBy(100);
            // they are looked up one by one below.
            var PaczkiNewProducts = xProdukt.Produkty
                .Cast<item>()
                .ToList()
                .Where(a => a.SklepId == "0")
                .ToList()
                .ChunkBy(100);

            // Becomes true only if all three batch phases finish without an uncaught exception.
            bool StatusOperacji = false;
            try
            {
                GOshopAPISoapClient goshopApi = new GOshopAPISoapClient();
                goshopApi.Endpoint.Address = new EndpointAddress(Shops.GoShop2.GetUrl(Wejscie.Url));
                goshopApi.Open();
                // One scope covers all three phases, so every batch call carries the token header.
                using (new OperationContextScope(goshopApi.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty()
                    {
                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };

                    foreach (List<item> items in Paczki)
                    {
                        List<ProductUpdateStruct> productUpdate = new List<ProductUpdateStruct>();
                        foreach (item produkt in items)
                        {
                            // A non-numeric SklepId throws here and ends the whole Szybka call
                            // through the outer catch.
                            int Id = int.Parse(produkt.SklepId);
                            // Visibility is sent only when WidokSzybka is on and only for rows
                            // with an empty Symbol3; rows with a Symbol3 get no product-level
                            // update here. Active is true only for the exact string "on".
                            if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka && string.IsNullOrEmpty(produkt.Symbol3))
                                productUpdate.Add(new ProductUpdateStruct
                                {
                                    ProductId = Id,
                                    Active = produkt.Widok == "on" ? true : false
                                });
                        }

                        // No call is made for a chunk that produced no updates.
                        if (productUpdate.Count > 0)
                        {
                            var tmpUpdate = goshopApi.ProductUpdate(productUpdate.ToArray());
                            if (tmpUpdate != null && tmpUpdate.Count() > 0)
                            {
                                foreach (var resProdukt in tmpUpdate)
                                {
                                    // A non-empty Message marks a failed entry; the first run of
                                    // digits in it is taken as the store id, so a message whose
                                    // first digits are 1234 gives "1234". With no digits the id is
                                    // empty and only an item with an empty SklepId could match.
                                    if (!string.IsNullOrWhiteSpace(resProdukt.Message))
                                    {
                                        Match m = Regex.Match(resProdukt.Message, @"\d+");
                                        string parsedShopId = m.Success
                                                                ? m.Value
                                                                : string.Empty;
                                        // Only non-variant items whose Symbol3 is exactly empty
                                        // are matched; a null Symbol3 does not match.
                                        item _tmp = items.Where(a => !a.CzyJestAtrybut && a.SklepId == parsedShopId && a.Symbol3 == string.Empty).FirstOrDefault();

                                        if (_tmp != null)
                                        {
                                            int Id = 0;
                                            // ErpId comes from the item's Symbol; a non-numeric
                                            // Symbol logs ErpId 0.
                                            int.TryParse(_tmp.Symbol, out Id);
                                            evLog.Add(new EventLogHelper
                                            {
                                                ErrMsg = $"Produkt o ID {parsedShopId} o symbolu {_tmp.Symbol2} nie istnieje w bazie sklepu.",
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = _tmp.Symbol2,
                                                Type = EventType._ErrorPrices,
                                                ErpId = Id
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Successful entries are matched case-insensitively on
                                        // Symbol2 versus BaseSKU, or exactly on SklepId versus
                                        // ProductId, again only among non-variant items with an
                                        // empty Symbol3.
                                        item _tmp = items.Where(a =>
                                        (!a.CzyJestAtrybut && (a.Symbol2.ToLower() == resProdukt.BaseSKU.ToLower() || a.SklepId == resProdukt.ProductId.ToString()) && a.Symbol3 == string.Empty)).FirstOrDefault();
                                        if (_tmp != null)
                                        {
                                            var Out = new ProduktOutPut();
                                            Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                            Out.Sklep = Wejscie.IdUstawienia;
                                            // An entry the store did not find gets IdSklepu 0 and
                                            // CzyUsunac true.
                                            Out.IdSklepu = resProdukt.ItemWasFound ? resProdukt.ProductId.Value : 0;
                                            Out.CzyUsunac = !resProdukt.ItemWasFound;
                                            Out.Symbol = resProdukt.BaseSKU;
                                            Out.Dystrybutor = _tmp.Dystrybutor;
                                            Out.DBName = Wejscie.DBName;
                                            Out.Nazwa = _tmp.Nazwa;
                                            Out.Data = DateTime.Now;
                                            Out.Status = true;
                                            Out.Cena = Convert.ToDecimal(_tmp.Netto1);
                                            Out.Wirtualny = _tmp.WirtualnyId;
                                            Out.IdAtrybutu = 0;
                                            // Quantity is reported only when StanSzybka is on;
                                            // otherwise it stays null.
                                            Out.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka == false ? new decimal?()
                                                : Convert.ToDecimal(_tmp.Ilosc);
                                            Out.Produkt = Convert.ToInt32(_tmp.KluczObcy);
                                            Wyjscie.Produkty.Add(Out);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Second phase: every linked item, base or variant, becomes one option
                    // stock/price request, 500 per call.
                    foreach (List<item> items in PaczkiOptions)
                    {
                        List<OptionUpdateRequest> optionUpdate = new List<OptionUpdateRequest>();
                        foreach (item produkt in items)
                        {
                            // Variants are identified by Symbol3 and base products by Symbol2.
                            OptionUpdateRequest Out = new OptionUpdateRequest
                            {
                                UpdateBySKU = produkt.Symbol3 != string.Empty ? produkt.Symbol3 : produkt.Symbol2
                            };

                            // With EAN mode on and a barcode present, the request is rebuilt to
                            // identify the option by EAN only, dropping the SKU.
                            if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(produkt.KodKreskowy))
                            {
                                Out = new OptionUpdateRequest
                                {
                                    UpdateByEAN = produkt.KodKreskowy
                                };
                            }

                            // Tracks whether any field was set, so requests that would change
                            // nothing are not sent.
                            bool aktualizacja = false;

                            // SRP is sent only outside stock-only mode, with SRPSzybka on and the
                            // SRP positive and above Brutto1; e.g. Brutto1 50 with SRP 60 sends
                            // 60, SRP 40 sends null.
                            if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.SRPSzybka && produkt.CenaSRPBrutto > 0 && produkt.CenaSRPBrutto > produkt.Brutto1)
                            {
                                Out.CatalogPriceGross = produkt.CenaSRPBrutto;
                                aktualizacja = true;
                            }
                            else
                                Out.CatalogPriceGross = null;


                            // TylkoStan suppresses both price fields even when CenaSzybka is on.
                            if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                Out.PriceGross = produkt.Brutto1;
                                aktualizacja = true;
                            }

                            // TylkoStan forces a stock update even with StanSzybka off. Ilosc is
                            // parsed with the current culture, an unparseable value gives 0, and
                            // the result is truncated, so 12.7 becomes 12.
                            if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                decimal ilosci = default(decimal);
                                decimal.TryParse(produkt.Ilosc, out ilosci);
                                Out.Stock = (int)ilosci;
                                aktualizacja = true;
                            }

                            // Items flagged CzyProduktMaAtrybuty get no option request, so their
                            // stock and price are set through their variants' rows.
                            if (aktualizacja && !produkt.CzyProduktMaAtrybuty)
                            {
                                optionUpdate.Add(Out);
                            }
                        }

                        if (optionUpdate.Count > 0)
                        {
                            // One call per chunk of up to 500 option requests.
                            var tmpUpdate = goshopApi.OptionsStockAndPriceUpdate(optionUpdate.ToArray());
                            if (tmpUpdate != null && tmpUpdate.Count() > 0)
                            {
                                foreach (var resProdukt in tmpUpdate)
                                {
                                    // Responses are matched case-insensitively after trimming:
                                    // variant items on Symbol3, base items on Symbol2. A response
                                    // without an SKU is not matched by SKU.
                                    item _tmp = resProdukt.SKU == null ? null : items.Where(a => (a.CzyJestAtrybut && a.Symbol3.ToLower().Trim() == resProdukt.SKU.ToLower().Trim()) || (!a.CzyJestAtrybut && a.Symbol2.ToLower().Trim() == resProdukt.SKU.ToLower().Trim())).FirstOrDefault();
                                    // The EAN fallback is used only in EAN mode and compares
                                    // barcodes exactly.
                                    if (_tmp == null && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                                        _tmp = items.Where(a => a.KodKreskowy == resProdukt.EAN).FirstOrDefault();
                                    if (_tmp == null)
                                        continue;
                                    var Out = new ProduktOutPut();
                                    Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                    Out.Sklep = Wejscie.IdUstawienia;
                                    // A response the store did not find keeps the item's own
                                    // SklepId and is flagged CzyUsunac.
                                    Out.IdSklepu = resProdukt.ItemWasFound ? resProdukt.ProductId.Value : int.Parse(_tmp.SklepId);
                                    Out.CzyUsunac = !resProdukt.ItemWasFound;
                                    Out.Symbol = resProdukt.SKU;
                                    Out.Dystrybutor = _tmp.Dystrybutor;
                                    Out.DBName = Wejscie.DBName;
                                    Out.Nazwa = _tmp.Nazwa;
                                    Out.Data = DateTime.Now;
                                    Out.Status = true;
                                    Out.Cena = Convert.ToDecimal(_tmp.Netto1);
                                    Out.Wirtualny = _tmp.WirtualnyId;
                                    // Only variant items take the option id from the response;
                                    // base items report 0.
                                    Out.IdAtrybutu = _tmp.CzyJestAtrybut ? resProdukt.OptionId.Value : 0;
                                    // Quantity is reported only when StanSzybka is on, as in the
                                    // first phase.
                                    Out.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka == false ? new decimal?()
                                        : Convert.ToDecimal(_tmp.Ilosc);
                                    Out.Produkt = Convert.ToInt32(_tmp.KluczObcy);
                                    Wyjscie.Produkty.Add(Out);
                                    // Unfound options are both reported with CzyUsunac and logged
                                    // as price errors.
                                    if (!resProdukt.ItemWasFound)
                                    {
                                        int Id = 0;
                                        int.TryParse(_tmp.Symbol, out Id);
                                        //nie znalazło produktu
                                        evLog.Add(new EventLogHelper
                                        {
                                            ErrMsg = $"Produkt o symbolu: *{_tmp.Symbol2}*. Nie istnieje w bazie sklepu.",
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = _tmp.Symbol2,
                                            Type = EventType._ErrorPrices,
                                            ErpId = Id
                                        });
                                    }
                                }
                            }
                        }
                    }

                    // Third phase: unlinked items are searched one at a time, then the found ones
                    // are sent as a batch per chunk.
                    foreach (List<item> items in PaczkiNewProducts)
                    {
                        List<ProductUpdateStruct> productUpdate = new List<ProductUpdateStruct>();
                        List<OptionUpdateRequest> optionUpdate = new List<OptionUpdateRequest>();
                        foreach (item produkt in items)
                        {
                            // This is an option-level search even for base products, so a base
                            // product is found through its option SKU. A failed lookup is logged
                            // there and only this item is skipped.
                            int Id = 0;
                            try
                            {
                                Id = GetProducts(produkt.Symbol3 != string.Empty ? produkt.Symbol3 : produkt.Symbol2, produkt.KodKreskowy, goshopApi);
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            // Parsed as in the option phase: unparseable gives 0, truncated when
                            // sent.
                            decimal ilosci = default(decimal);
                            decimal.TryParse(produkt.Ilosc, out ilosci);
                            // Same SRP condition as in the option phase.
                            bool CzySrpAktualizacja = false;
                            if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.SRPSzybka && produkt.CenaSRPBrutto > 0 && produkt.CenaSRPBrutto > produkt.Brutto1)
                            {
                                CzySrpAktualizacja = true;
                            }
                            // A found item is queued for both visibility and stock/price, with
                            // stock and gross price sent regardless of the CenaSzybka and
                            // StanSzybka flags.
                            if (Id > 0)
                            {
                                productUpdate.Add(new ProductUpdateStruct
                                {
                                    Active = produkt.Widok == "on" ? true : false,

                                    ProductId = Id


                                });
                                // The option is identified by SKU here, Symbol3 for variants and
                                // Symbol2 otherwise.
                                optionUpdate.Add(new OptionUpdateRequest
                                {
                                    UpdateBySKU = produkt.Symbol3 != string.Empty ? produkt.Symbol3 : produkt.Symbol2,
                                    Stock = (int)ilosci,
                                    PriceGross = produkt.Brutto1,
                                    CatalogPriceGross = CzySrpAktualizacja ? produkt.CenaSRPBrutto : new decimal?()
                                });
                                // The row carries the store id just found, so the caller can link
                                // the item to the store product.
                                var Out = new ProduktOutPut();
                                Out.Paczka = Wejscie.Opcje.PaczkaSK;
                                Out.Sklep = Wejscie.IdUstawienia;
                                Out.IdSklepu = Id;
                                Out.Symbol = produkt.Symbol3 != string.Empty ? produkt.Symbol3 : produkt.Symbol2;
                                Out.Dystrybutor = produkt.Dystrybutor;
                                Out.DBName = Wejscie.DBName;
                                Out.Nazwa = produkt.Nazwa;
                                Out.Data = DateTime.Now;
                                Out.Status = true;
                                Out.Cena = Convert.ToDecimal(produkt.Netto1);
                                Out.Wirtualny = produkt.WirtualnyId;
                                Out.IdAtrybutu = 0;
                                // As elsewhere, quantity is reported only when StanSzybka is on.
                                Out.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka == false ? new decimal?()
                                    : Convert.ToDecimal(produkt.Ilosc);
                                Out.Produkt = Convert.ToInt32(produkt.KluczObcy);
                                Wyjscie.Produkty.Add(Out);
                            }
                            else
                            {
                                // ErpId comes from Symbol, 0 when it is not numeric.
                                int Id2 = 0;
                                int.TryParse(produkt.Symbol, out Id2);
                                //nie znalazło produktu
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = $"Produkt o symbolu: *{produkt.Symbol2}*. Nie istnieje w bazie sklepu",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = produkt.Symbol2,
                                    Type = EventType._ErrorPrices,
                                    ErpId = Id2
                                });
                            }


                        }
                        // Both calls run for every chunk, even when the lists are empty; options
                        // go first, then products, and neither response is inspected.
                        goshopApi.OptionsStockAndPriceUpdate(optionUpdate.ToArray());
                        goshopApi.ProductUpdate(productUpdate.ToArray());
                    }
                }
                // Reached only after all three phases; per-item problems were logged and do not
                // change the result.
                StatusOperacji = true;

            }
            catch (Exception e)
            {
                // Any uncaught exception stops the remaining chunks; rows already added to
                // Wyjscie.Produkty are kept.
                StatusOperacji = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType._Error
                });
            }

            return StatusOperacji;
        }

        /// <summary>
        /// Deactivates in the store the base products that DanezBazy.GetDane returns for this shop
        /// and package. Returns false when any call throws.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool StatusOperacji = true;
            try
            {
                GOshopAPISoapClient goshopApi = new GOshopAPISoapClient();
                goshopApi.Endpoint.Address = new EndpointAddress(Shops.GoShop2.GetUrl(Wejscie.Url));
                goshopApi.Open();
                using (new OperationContextScope(goshopApi.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty()
                    {
                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };
                    // Rows are read for the current shop and PaczkaSK through the ConnStrCalbetro
                    // connection, with evLog passed in for that call's own entries.
                    var dane = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrCalbetro, evLog);

                    // Only rows with psk_Atrybut 0 are used, so variant rows are never sent; the
                    // rest are grouped with ChunkBy(100).
                    var Paczki = dane
                        .Where(pro => pro.psk_Atrybut == 0)
                        .Select(pro => pro)
                        .ToList()
                        .ChunkBy(100);

                    foreach (var paczka in Paczki)
                    {
                        // Each product is sent with only its id and Active false; psk_IdSklepu
                        // must have a value, or .Value throws and ends the whole call.
                        var listaProduktow = paczka.Select(a => new ProductUpdateStruct
                        {
                            ProductId = (int)a.psk_IdSklepu.Value,
                            Active = false
                        }).ToList();
                        // The response is not inspected, so products the store does not know are
                        // not reported.
                        goshopApi.ProductUpdate(listaProduktow.ToArray());
                    }

                }
                // Reached only when every chunk was sent without an exception.
                StatusOperacji = true;

            }
            catch (Exception e)
            {
                // Appended without a null check, so evLog must be non-null here.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType._Error
                });
                // Any exception ends the remaining chunks; chunks already sent stay deactivated.
                StatusOperacji = false;
            }

            return StatusOperacji;
        }

        /// <summary>
        /// Returns true without contacting the store and ignores all three arguments.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }
    }
}
