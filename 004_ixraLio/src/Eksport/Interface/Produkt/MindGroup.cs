/*
 * Connects the product export interface to a shop reached through the shared MindGroupREST helper.
 * GetDane loads the shop's sets into xSets. Dokladna then searches xSets by name to map the
 * product's producer to a set id, so GetDane must run first for a producer to be sent. Dokladna
 * looks the product up by code, then POSTs a new item or PATCHes the existing one; for an existing
 * item it sends only the fields whose CzyAktualizowac flag is set. Szybka pushes quantity and net
 * price for a whole batch in one PATCH, and PobierzProdukty copies all shop products into rows of
 * a DataSet.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;

namespace ixraLio.Eksport.Interface.Produkt
{
    class MindGroup : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }

        public string szukajNazwa { get; set; }

        public input Wejscie
        {
            get;
            set;
        }

        public output Wyjscie
        {
            get;
            set;
        }

        /// <summary>
        /// Sets fetched by GetDane. Until GetDane runs this list is empty, so Dokladna finds no
        /// producer match and leaves set__id unset.
        /// </summary>
        private List<Shops.Definitions.MindGroupREST.Set.Item> xSets = new List<Shops.Definitions.MindGroupREST.Set.Item>();

        public MindGroup()
        {
            Wejscie = new input();
            Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }
        /// <summary>
        /// Returns true and appends a ProduktOutPut to Wyjscie.Produkty when the shop replies with
        /// a positive id. Otherwise it logs the product name, the code and MindGroupREST.ErrMsg to
        /// evLog and returns false.
        /// </summary>
        public bool Dokladna()
        {
            // Credentials are set and authorization is forced on the shared helper before any
            // request; GetDane, PobierzProdukty and Szybka repeat the same two calls.
            MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            Shops.Definitions.MindGroupREST.Products.Item itemToSend = new Shops.Definitions.MindGroupREST.Products.Item();

            int prodMId, prodId;
            // A producer of "0" or an empty producer means none. A name with no matching set also
            // gives 0, and 0 leaves set__id out of the item.
            if (Wejscie.Produkt.Opis.p_Producent == "0" || Wejscie.Produkt.Opis.p_Producent == String.Empty)
            {
                prodMId = 0;
            }
            else
            {
                var prodM = xSets.Where(a => a.name == Wejscie.Produkt.Opis.p_Producent).FirstOrDefault();
                if (prodM != null)
                {
                    prodMId = prodM.id;
                }
                else
                {
                    prodMId = 0;
                }
            }
            // 0 means no shop product has this code. From here on, prodId <= 0 selects creation,
            // where every field is filled whatever the update flags say.
            prodId = GetProduct(this.Wejscie.Produkt.Wlasciwosci.p_PN);

            if (prodMId > 0)
            {
                if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
                {
                    itemToSend.set__id = prodMId;
                }
            }
            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                int xCategoryId = 0;
                // An id that fails to parse, such as an empty string, is sent as an explicit null
                // rather than left unset.
                if (int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out xCategoryId))
                {
                    itemToSend.product_category_id = xCategoryId;
                }
                else
                {
                    itemToSend.product_category_id = null;
                }
            }
            // The code is sent on both create and update; GetProduct finds products by this same
            // value.
            itemToSend.code = this.Wejscie.Produkt.Wlasciwosci.p_PN;
            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
            {
                itemToSend.gross_price = Wejscie.Produkt.Cena.Brutto.p_Cena;
                itemToSend.net_price = Wejscie.Produkt.Cena.Netto.p_Cena;
            }
            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Stan)
            {
                // The cast drops any fraction, so a quantity of 4.6 is sent as 4.
                itemToSend.amount = (int)Wejscie.Produkt.Stan.Ilosc;
            }
            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
            {
                // An empty barcode is left out, so an update never overwrites a stored EAN with an
                // empty one.
                if (!String.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    itemToSend.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                }
            }
            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
            {
                itemToSend.name = this.Wejscie.Produkt.Opis.p_Nazwa;
            }
            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
            {
                itemToSend.description = this.Wejscie.Produkt.Opis.p_Opis;
            }

            if (prodId <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
            {
                itemToSend.active = (Wejscie.Produkt.Stan.p_Widok ? 1 : 0);
            }
            Shops.Definitions.MindGroupREST.Products.Response xResponse;
            bool xStatus = false;
            xResponse = null;

            // Existing products are patched at product/{id}; new ones are posted to product.
            if (prodId > 0)
            {
                xResponse = MindGroupREST.DoRequest<Shops.Definitions.MindGroupREST.Products.Response>($"product/{prodId}", SendHelperREST.TypeREST.PATCH, itemToSend);
            }
            else
            {
                xResponse = MindGroupREST.DoRequest<Shops.Definitions.MindGroupREST.Products.Response>("product", SendHelperREST.TypeREST.POST, itemToSend);
            }

            if (xResponse != null && xResponse.id > 0)
            {
                // The id from the reply replaces prodId, so the output record carries the id the
                // shop assigned, including for a product just created.
                prodId = xResponse.id;
                ProduktOutPut produkt = new ProduktOutPut();
                produkt.Paczka = this.Wejscie.Opcje.PaczkaSK;
                produkt.Sklep = this.Wejscie.IdUstawienia;
                produkt.IdSklepu = prodId;
                produkt.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                produkt.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                produkt.DBName = Wejscie.DBName;
                produkt.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                produkt.Data = DateTime.Now;
                produkt.Status = true;
                produkt.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                produkt.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                produkt.IdAtrybutu = 0;
                produkt.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                produkt.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                this.Wyjscie.Produkty.Add(produkt);
                xStatus = true;
            }
            else
            {
                evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy produkcie: {this.Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Opis błędu: {MindGroupREST.ErrMsg}.", ShopId = this.Wejscie.IdUstawienia, SKU = this.Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Produkt });
                xStatus = false;
            }

            return xStatus;
        }
        /// <summary>
        /// The returned list is always empty. The result that matters is xSets, which Dokladna
        /// reads later.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            var res = MindGroupREST.DoCollectionRequest<Shops.Definitions.MindGroupREST.Set.Collection, Shops.Definitions.MindGroupREST.Set.Item>("set/", SendHelperREST.TypeREST.GET, null);
            this.xSets = res;

            return new List<DictionaryShop>();
        }

        public System.Data.DataSet PobierzProdukty()
        {
            MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            // Rows go into the first table of the DataSet from ProduktyPomoc.GetDS, so that table
            // needs the column names written below.
            DataSet xData = ProduktyPomoc.GetDS();
            var xProducts = MindGroupREST.DoCollectionRequest<Shops.Definitions.MindGroupREST.Products.Collection, Shops.Definitions.MindGroupREST.Products.Item>("product/", SendHelperREST.TypeREST.GET, null);
            foreach (var item in xProducts)
            {
                DataRow itemRow = xData.Tables[0].NewRow();
                itemRow["Eksport"] = true;
                itemRow["JM"] = "szt.";
                itemRow["Id"] = item.id;
                itemRow["Symbol_dostawca"] = String.Empty;

                // With SymbolToId the shop id also fills Symbol, so Symbol and Id hold the same
                // value.
                if (this.Wejscie.Opcje.SymbolToId)
                {
                    itemRow["Symbol"] = item.id;
                }
                else
                {
                    itemRow["Symbol"] = item.code;
                }

                itemRow["Nazwa"] = item.name;
                string xProducer = String.Empty;
                // Producent is always written as an empty string.
                itemRow["Producent"] = xProducer;
                itemRow["Cena netto"] = item.net_price;
                // Unit, weight and the wholesale, promo and purchase prices are fixed values, not
                // read from the shop item.
                itemRow["Stawka VAT [%]"] = item.tax_rate;
                itemRow["Waga"] = 0;
                itemRow["Opis"] = item.description;
                itemRow["Cena hurt"] = 0;
                itemRow["Cena promo"] = 0;
                itemRow["Cena zakup"] = 0;
                itemRow["Ilość"] = item.amount.Value;
                itemRow["EAN"] = (item.ean != null ? item.ean : String.Empty);
                xData.Tables[0].Rows.Add(itemRow);
            }

            return xData;
        }

        public bool SetAtrybut()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }

        /// <summary>
        /// Builds one item per batch entry, taking code from Symbol2, amount from Ilosc and
        /// net_price from Netto1. It then sends all the items in a single PATCH to product/0.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            List<Shops.Definitions.MindGroupREST.Products.Item> items = new List<Shops.Definitions.MindGroupREST.Products.Item>();

            foreach (item itemCurent in xProdukt.Produkty)
            {
                decimal cena = 0;
                // Dots become commas before parsing, so "12.5" reads as 12.5 where the current
                // culture uses a comma separator, and the int cast then gives 12. If parsing
                // fails, cena stays 0 and the amount sent is 0.
                decimal.TryParse(itemCurent.Ilosc.Replace(".", ","), out cena);
                var cena2 = itemCurent.Netto1;
                items.Add(new Shops.Definitions.MindGroupREST.Products.Item() { code = itemCurent.Symbol2, amount = (int)cena, net_price = cena2 });
            }
            MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            // The reply body is not used; success is judged from LastStatusCode just below.
            MindGroupREST.DoRequest<string>($"product/0", SendHelperREST.TypeREST.PATCH, items);
            // A reply outside 2xx, or none at all, is logged and gives false.
            if (MindGroupREST.LastStatusCode < 200 || MindGroupREST.LastStatusCode > 299)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy aktualizacji cen i stanów. Kod: {MindGroupREST.LastStatusCode}. Opis błędu: {SendHelperREST.LastResponseBody}.", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Produkt });
                return false;
            }
            return true;
        }



        public bool Ukryj(DateTime _data)
        {

            return true;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Not implemented", ShopId = this.Wejscie.IdUstawienia, Type = EventType.Inne });
            return false;
        }

        /// <summary>
        /// Queries product with a code filter and returns the id of the first match, or 0 when the
        /// collection is empty. If several products share a code, only the first id is used.
        /// </summary>
        private int GetProduct(string _code)
        {
            Dictionary<string, string> xParams = new Dictionary<string, string>();
            xParams.Add("code", _code);

            var product = MindGroupREST.DoCollectionRequest<Shops.Definitions.MindGroupREST.Products.Collection, Shops.Definitions.MindGroupREST.Products.Item>("product", SendHelperREST.TypeREST.GET, xParams);
            if (product.Count > 0)
            {
                return product.First().id.Value;
            }
            else
            {
                return 0;
            }
        }
    }
}
