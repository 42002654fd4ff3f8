/*
 * Sends fast stock and price updates for one shop through its REST service; every other product
 * operation is a stub. Szybka sets up authorization from the URL, login and password in Wejscie,
 * reads the shop's currency list, and builds one product entry per non-attribute item with one
 * price per currency. It posts all entries in a single products/update request. Matching output
 * records are built alongside, but they reach Wyjscie only when the response reports success. The
 * other operations log an informational "Not implemented" entry to evLog and return false or an
 * empty result.
 */
using CsvHelper;
using CsvHelper.Configuration;
using ixraLio.ERP;
using ixraLio.Eksport.Shops;
using calbetro.Connection;
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal class DALVOBEX : IProdukt
    {
        /// <summary>
        /// Starts empty from the constructor, and UpdateCache hands back this same list unchanged.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }

        public string szukajNazwa { get; set; }

        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// Creates every collection and the input/output holders, so methods can log and read
        /// settings without null checks. Callers must fill Wejscie before calling Szybka.
        /// </summary>
        public DALVOBEX()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        public List<ixraLio.Eksport.Interface.Status.ShopStatus> OtherSKU()
        {
            return new List<ixraLio.Eksport.Interface.Status.ShopStatus>();
        }

        /// <summary>
        /// Does no work: it records an informational entry and reports failure with false.
        /// </summary>
        public bool Dokladna()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO
            });
            return false;
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Returns whatever ProduktyPomoc.GetDS supplies, yet still logs the not-implemented entry.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet ds = ProduktyPomoc.GetDS();
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO
            });
            return ds;
        }

        public bool SetAtrybut()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO
            });
            return false;
        }

        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            bool result = true;
            try
            {
                // Both authorization calls must run before the first DoRequest, because every
                // request below depends on the connection state they set.
                ixraLio.Eksport.Shops.DALVOBEX.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                ixraLio.Eksport.Shops.DALVOBEX.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);


                // Fetched once per call; the number of currencies fixes the length of every
                // product's prices array.
                var currency = ixraLio.Eksport.Shops.DALVOBEX.DoRequest<ixraLio.Eksport.Interface.Produkt.DALVOBEXCurrency.Response>("currencies", SendHelperREST.TypeREST.GET, null);

                var products = new DALVOBEXFast.Request();
                // Attribute items are skipped. If Produkty holds an object that is not an item,
                // Cast throws, and the catch below turns the whole call into false.
                var forShop = xProdukt.Produkty.Cast<item>().Where(a => !a.CzyJestAtrybut).ToList();
                List<ProduktOutPut> produktyOut = new List<ProduktOutPut>();
                products.products = new DALVOBEXFast.Product[forShop.Count];


                int _i = 0;
                foreach (var item in forShop)
                {
                    DALVOBEXFast.Product product = new DALVOBEXFast.Product();
                    product.code = item.Symbol2;
                    Decimal _qty = 0;
                    // A failed parse leaves _qty at 0, so the shop receives 0. The int cast drops
                    // fractions: 12.7 is sent as availability 12, while the output record keeps
                    // 12.7.
                    Decimal.TryParse(item.Ilosc, out _qty);
                    product.availability = (int)_qty;

                    product.prices = new DALVOBEXFast.Price[currency.data.Count()];
                    int _j = 0;
                    foreach (var cur in currency.data)
                    {
                        DALVOBEXFast.Price p = new DALVOBEXFast.Price();
                        p.currency_id = cur.id;
                        // Currency ids 1 to 4 map to Netto1 to Netto4. Any other id still gets a
                        // price entry with its currency_id, but its price is left at the default.
                        switch (cur.id)
                        {
                            case 1:
                                p.price = item.Netto1;
                                break;
                            case 2:
                                p.price = item.Netto2;
                                break;
                            case 3:
                                p.price = item.Netto3;
                                break;
                            case 4:
                                p.price = item.Netto4;
                                break;
                            default:
                                break;
                        }
                        product.prices[_j] = p;
                        _j++;
                    }
                    products.products[_i] = product;
                    _i++;

                    // Cena is always Netto1, whatever currencies the shop has. Ilosc is filled
                    // only when the StanSzybka option is on. If KluczObcy is not numeric,
                    // Convert.ToInt32 throws and the whole batch fails.
                    ProduktOutPut po = new ProduktOutPut
                    {
                        Paczka = Wejscie.Opcje.PaczkaSK,
                        Sklep = Wejscie.IdUstawienia,
                        IdSklepu = item.ProgramId,
                        Symbol = item.Symbol2,
                        Dystrybutor = item.Dystrybutor,
                        DBName = Wejscie.DBName,
                        Nazwa = item.Nazwa,
                        Data = DateTime.Now,
                        Status = true,
                        Cena = item.Netto1,
                        Ilosc = (Wejscie.Opcje.CzyAktualizowac.StanSzybka ? new decimal?(_qty) : null),
                        Wirtualny = item.WirtualnyId,
                        Produkt = Convert.ToInt32(item.KluczObcy),
                        IdAtrybutu = 0,

                    };
                    produktyOut.Add(po);
                }

                // All products go out in one POST, so a single failed request affects the entire
                // batch.
                var response = ixraLio.Eksport.Shops.DALVOBEX.DoRequest<ixraLio.Eksport.Interface.Produkt.DALVOBEXFast.Response>("products/update", SendHelperREST.TypeREST.POST, products);

                // A null response, or a success value other than 1, leaves Wyjscie unchanged while
                // result stays true. Only exceptions make the method return false.
                if (response?.success == 1)
                {
                    Wyjscie.Produkty.AddRange(produktyOut);
                }


            }
            catch(Exception ex)
            {
                // Any exception, from authorization through the POST, ends here and is logged with
                // its message and stack trace.
                result = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy aktualizacji szybkiej produktów (webservice DALVOBEX). Opis : " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.ERROR
                });
            }
            return result;
        }

        /// <summary>
        /// Ignores _data; it only logs the not-implemented entry and returns false.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO
            });
            return false;
        }

        /// <summary>
        /// Ignores all three arguments and returns false after logging.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO
            });
            return false;
        }
    }
}
