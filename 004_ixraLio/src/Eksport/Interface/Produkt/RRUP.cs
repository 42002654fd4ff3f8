/*
 * Exports ERP products to a BaseLinker inventory through its API and reads inventory products back
 * into a DataSet. The full export (Dokladna) finds an existing product by EAN or SKU, resolves the
 * price-level groups, default warehouse and manufacturer, and sends one addInventoryProduct
 * payload. The quick path (Szybka) links a batch of items to shop ids, creates missing variants,
 * sends one stock request and one price request for the batch, then maps returned warnings back
 * onto items before recording outputs or log entries. Static lists and fields cache manufacturers,
 * price groups, the default warehouse and price group, and the price-level ids per shop id, so
 * they are shared by every instance. SetStock fills that default-setting cache, so it runs before
 * code that reads lSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ixraLio.ERP;
using bralaVik.Helpers;
using Newtonsoft.Json.Linq;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.ExtensionMethods;
using BaselinkerInput = ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using BaselinkerOutput = ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ProductListRow = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow;
using static ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData;

namespace ixraLio.Eksport.Interface.Produkt
{
   /// <summary>
   /// Each instance works for the one shop configuration held in Wejscie. Every API call builds a
   /// fresh sender input from Wejscie's settings id, login as the API key, url, connection string
   /// and timeout. Successful exports are appended to Wyjscie.Produkty, and failures are mostly
   /// reported through a false result plus entries in evLog rather than by exceptions.
   /// </summary>
   internal class RRUP : IProdukt
   {
      /// <summary>
      /// Manufacturer cache tagged with the shop id. Loading it assigns a new list holding only the
      /// current shop's manufacturers, so entries for other shops are dropped, and a later call for
      /// another shop finds no entries and downloads again.
      /// </summary>
      public static List<Producer> lProducer = new List<Producer>();
      /// <summary>
      /// Price-group cache filled by SetPrice. Like lProducer, loading replaces the whole list with
      /// the current shop's groups, so switching shop ids causes a new download.
      /// </summary>
      public static List<PriceGroup> lPrieces = new List<PriceGroup>();
      /// <summary>
      /// One entry per shop id, appended by SetStock, holding the warehouse key and the default
      /// price group id. Readers take the first entry matching the shop id, so the first stored
      /// values for a shop stay in use for the life of the process.
      /// </summary>
      public static List<DefaultSettings> lSettings = new List<DefaultSettings>();

      /// <summary>
      /// The price group ids for the wholesale level and levels 3–9 are static. They are resolved
      /// once and reused until a different shop id uses them, which clears them; 0 means not
      /// resolved yet.
      /// </summary>
      public static int HurtPoziom = 0;

      public static int Poziom3 = 0;

      public static int Poziom4 = 0;

      public static int Poziom5 = 0;

      public static int Poziom6 = 0;

      public static int Poziom7 = 0;

      public static int Poziom8 = 0;

      public static int Poziom9 = 0;

      /// <summary>
      /// Shop id the cached price-level ids belong to. It starts at 0, so the first reset for any
      /// non-zero shop id only records that id, because the level fields are already 0.
      /// </summary>
      private static int PoziomSklepId = 0;

      /// <summary>
      /// This clears the cached price-level ids when they were resolved for another shop id.
      /// </summary>
      private void ResetPoziomyDlaSklepu()
      {
         // Example: levels resolved for shop 5 and then a call for shop 7 clears them all and
         // stores 7. A later call for shop 5 clears them again and every level is looked up anew.
         if (PoziomSklepId != this.Wejscie.IdUstawienia)
         {
            HurtPoziom = 0;
            Poziom3 = 0;
            Poziom4 = 0;
            Poziom5 = 0;
            Poziom6 = 0;
            Poziom7 = 0;
            Poziom8 = 0;
            Poziom9 = 0;
            PoziomSklepId = this.Wejscie.IdUstawienia;
         }
      }

      /// <summary>
      /// Returned unchanged by UpdateCache. The constructor starts it empty.
      /// </summary>
      public List<DictionaryShop> CacheObject { get; set; }

      /// <summary>
      /// Collects error, warning and info entries. Public methods report failure through a false
      /// result together with entries added here.
      /// </summary>
      public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

      /// <summary>
      /// Result codes set by SearchProduct and turned into messages by GetSearchError.
      /// </summary>
      [Obfuscation(Exclude = true, ApplyToMembers = false)]
      public enum SearchStatus { OK = 1, SKU_DUPLICATION = 2, SKU_DOES_NOT_EXISTS = 3, SEARCH_ERROR = 4 }
      /// <summary>
      /// Returns the id of the price group for one price level, creating the group when no group
      /// with that name exists. It returns 0 when the group list is missing, when creation gives no
      /// positive id, or when an existing group has another currency. Callers store the result in a
      /// static field, so a 0 makes the next product ask again.
      /// </summary>
      private int GetPoziom(string waluta, string poziom)
      {
         // An empty currency falls back to PLN. The same value is the currency of a new group and
         // the value an existing group's currency is compared with.
         if (string.IsNullOrEmpty(waluta)) waluta = "PLN";
         //get data


         int result = 0;
         // Two requests can be made: the list of groups, then at most one group creation.
         var shops = new Eksport.Shops.RRUP();
         var priceGroupsResponse = shops.Send<BaselinkerOutput.GetInventoryPriceGroups>(new Eksport.Shops.RRUP.Input()
         {
            Ustawienia = Wejscie.IdUstawienia,
            ApiKey = Wejscie.Login,
            Url = Wejscie.Url,
            ConnStr = Wejscie.ConnStrEmo,
            TimeOut = Wejscie.CzasPostoju
         }, "getInventoryPriceGroups", null);

         if (priceGroupsResponse.price_groups != null)
         {
            // Groups are matched by exact name, the same name getNamePrice gives to groups it
            // creates, so a group made on an earlier run is found here rather than made again.
            var price = priceGroupsResponse.price_groups.Where(a => a.name == getNamePrice(poziom)).FirstOrDefault();
            if (price == null)
            {
               // The new group gets the level name as both its name and its description, in the
               // fallback or given currency.
               BaselinkerInput.AddInventoryPriceGroup addPriceGroup = new BaselinkerInput.AddInventoryPriceGroup();
               addPriceGroup.currency = waluta;
               addPriceGroup.description = getNamePrice(poziom);
               addPriceGroup.name = getNamePrice(poziom);
               var resAddPrice = shops.Send<BaselinkerOutput.AddInventoryPriceGroup>(new Eksport.Shops.RRUP.Input()
               {
                  Ustawienia = Wejscie.IdUstawienia,
                  ApiKey = Wejscie.Login,
                  Url = Wejscie.Url,
                  ConnStr = Wejscie.ConnStrEmo,
                  TimeOut = Wejscie.CzasPostoju
               }, "addInventoryPriceGroup", addPriceGroup);

               // Only a positive id counts as created. Any other response leaves the result 0.
               if (resAddPrice.price_group_id > 0)
               {
                  result = resAddPrice.price_group_id;
               }
            }
            else if (price.currency.ToLower() == waluta.ToLower())
            {
               // The currency check ignores case, so "pln" matches "PLN". A group with the right
               // name but another currency yields 0, and that level's price is left out of the
               // payloads.
               result = price.price_group_id;
            }
         }


         // 0 means the level could not be resolved.
         return result;
      }

      public czegoSzukac szukajCo { get; set; }
      public string szukajNazwa { get; set; }
      public input Wejscie { get; set; }
      public output Wyjscie { get; set; }
      /// <summary>
      /// Per-instance cache of product data fetched by AddVariant. Entries are found again by
      /// product_id, so several variants of one parent need only one getInventoryProductsData
      /// request.
      /// </summary>
      List<BaselinkerOutput.GetProductsDataWarehouse.Product> productsData = new List<BaselinkerOutput.GetProductsDataWarehouse.Product>();
      /// <summary>
      /// Starts every container empty, so callers can fill Wejscie and read Wyjscie and evLog
      /// without null checks.
      /// </summary>
      public RRUP()
      {
         Wejscie = new input();
         Wyjscie = new output();
         evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
         CacheObject = new List<DictionaryShop>();
      }
      /// <summary>
      /// Always returns a new empty list.
      /// </summary>
      public List<Status.ShopStatus> OtherSKU()
      {
         return new List<Status.ShopStatus>();
      }

      /// <summary>
      /// The group name is a fixed prefix followed by the level name, for example the prefix
      /// followed by "-Poziom-3". GetPoziom uses it both as the lookup key and as the name of a
      /// created group.
      /// </summary>
      private string getNamePrice(string priceGroup)
      {
         return $"e-mo.pl-{priceGroup}";
      }

      /// <summary>
      /// Maps a search status to a Polish message. Values outside the four named cases get the
      /// default text.
      /// </summary>
      [Obfuscation(Exclude = true, ApplyToMembers = false)]
      public static string GetSearchError(SearchStatus status)
      {
         switch (status)
         {
            case SearchStatus.OK:
               return "OK.";

            case SearchStatus.SKU_DUPLICATION:
               return "W magazynie BaseLinkera istnieje więcej niż jeden produkt o tym samym symbolu.";

            case SearchStatus.SEARCH_ERROR:
               return "Błąd podczas wyszukiwania produktu.";

            case SearchStatus.SKU_DOES_NOT_EXISTS:
               return "Produkt nie istnieje w bazie sklepu.";

            default:
               return "Nie znaleziono błędu.";
         }
      }

      /// <summary>
      /// Result of SearchProduct. Id 0 means no product was matched. The callers in this class test
      /// Id to know whether a product was found.
      /// </summary>
      [Obfuscation(Exclude = true, ApplyToMembers = false)]
      public class ProductIdInfo
      {
         public int Id { get; set; }
         public string ProductName { get; set; }
         public SearchStatus Status { get; set; }
         public string SKU { get; set; }
         public string SearchErrorDetails { get; set; }
      }

      /// <summary>
      /// Pairs the SKU and EAN that GetUnlinkedProductsIds passes to SearchProduct.
      /// </summary>
      public class searchProduct
      {
         public string SKU { get; set; }
         public string EAN { get; set; }
      }

      /// <summary>
      /// Finds a product in inventory Magazyn. When EAN search is enabled and the EAN is not blank,
      /// the first EAN match is returned at once. Otherwise a SKU search follows: it yields OK for
      /// one hit, SKU_DUPLICATION for several (the first is still returned), SKU_DOES_NOT_EXISTS
      /// for none and SEARCH_ERROR for a failed call. With removeDuplicate, every hit after the
      /// first is deleted from the inventory.
      /// </summary>
      public static ProductIdInfo SearchProduct(Eksport.Shops.RRUP.Input input, int Magazyn,string SKU, string EAN, bool serachByEAN, bool removeDuplicate)
      {
         // The defaults describe "not found", so any path that returns without filling fields
         // yields Id 0 and the searched SKU.
         ProductIdInfo ret = new ProductIdInfo()
         {
            Id = 0,
            ProductName = string.Empty,
            SearchErrorDetails = string.Empty,
            SKU = SKU,
            Status = SearchStatus.SKU_DOES_NOT_EXISTS
         };
         var shops = new Eksport.Shops.RRUP();
         // When this search fails, gives no success status or finds nothing, control falls through
         // to the SKU search.
         if (serachByEAN && !string.IsNullOrWhiteSpace(EAN))
         {
            BaselinkerInput.GetProductsListWarehouse fillProduct = new BaselinkerInput.GetProductsListWarehouse();
            fillProduct.filter_ean = EAN;
            fillProduct.inventory_id = Magazyn;
            fillProduct.page = 0;
            var productResult = shops.Send<BaselinkerOutput.GetProductsListWarehouse>(input,
                                                                        "getInventoryProductsList",
                                                                        fillProduct
                                                                        );
            // The status text is compared ignoring case.
            if (productResult != null && productResult.status.ToLower() == "success")
            {
               if (productResult.products.Count > 0)
               {

                  // The loop returns on its first pass, so only the first EAN hit in response
                  // order is used, with no duplicate check. The SKU taken from the shop product
                  // can differ from the SKU that was searched.
                  foreach (var product in productResult.products)
                  {
                     ret.Id = product.Key;
                     ret.ProductName = product.Value.name;
                     ret.SKU = product.Value.sku;
                     return ret;
                  }
               }
            }
         }
         // The SKU search asks only for page 0, so it sees only the entries of that first page.
         var fillProduct2 = new BaselinkerInput.GetProductsListWarehouse();
         fillProduct2.filter_sku = SKU;
         fillProduct2.inventory_id = Magazyn;
         fillProduct2.page = 0;
         var productResult2 = shops.Send<BaselinkerOutput.GetProductsListWarehouse>(input,
                                                                    "getInventoryProductsList",
                                                                    fillProduct2
                                                                    );

         if (productResult2 != null && productResult2.status.ToLower() == "success")
         {
            if (productResult2.products.Count > 0)
            {
               // A duplicate is still resolved to the first product, so a caller that uses Id goes
               // on with it.
               if (productResult2.products.Count > 1)
               {
                  ret.Status = SearchStatus.SKU_DUPLICATION;
               }
               else
               {
                  ret.Status = SearchStatus.OK;
               }

               // "First" means first in the order in which the response's product dictionary is
               // enumerated.
               bool first = true;
               foreach (var product in productResult2.products)
               {
                  if (first)
                  {
                     ret.Id = product.Key;
                     ret.ProductName = product.Value.name;
                     ret.SKU = product.Value.sku;
                     first = false;
                  }
                  else if (first == false && removeDuplicate == true)
                  {
                     // Each extra hit is deleted with its own request. The response is not checked
                     // and the deleted product is not reported.
                     var deleteProduct = new DeleteInventoryProduct() { product_id = product.Key };
                     shops.Send<BaselinkerOutput.Status>(input, "deleteInventoryProduct", deleteProduct);
                  }
               }

            }
            else
            {
               // A successful search with no products.
               ret.Status = SearchStatus.SKU_DOES_NOT_EXISTS;
            }
         }
         else
         {
            // A null response or a non-success status. The details come from the response's error
            // message, or stay null when there is no response.
            ret.Status = SearchStatus.SEARCH_ERROR;
            ret.SearchErrorDetails = productResult2?.error_message;
         }

         return ret;
      }
      /// <summary>
      /// Full export of the product in Wejscie. It searches for an existing product, resolves the
      /// price-level ids, checks bundle components, then builds and sends an addInventoryProduct
      /// payload. The payload carries product_id when a product was found, or none when the product
      /// does not exist. It returns false after a search error or duplicate, a bundle component
      /// missing in the shop, or a failed send. On success it records the output through
      /// AddProduktOutPut.
      /// </summary>
      public bool Dokladna()
      {

         var ret = true;
         int productId = 0;
         // The search uses the main SKU and barcode. The EAN-first option comes from the settings,
         // and duplicates are never deleted here.
         var productResult = SearchProduct(new Eksport.Shops.RRUP.Input()
         {
            Ustawienia = Wejscie.IdUstawienia,
            ApiKey = Wejscie.Login,
            Url = Wejscie.Url,
            ConnStr = Wejscie.ConnStrEmo,
            TimeOut = Wejscie.CzasPostoju
         }, (int)Wejscie.MagazynId, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, false);
         // A product that does not exist is not an error: productId stays 0 and a new product is
         // created. Search errors and duplicates stop the send, but the price-level and bundle
         // steps below still run.
         if (productResult.Status == SearchStatus.SEARCH_ERROR || productResult.Status == SearchStatus.SKU_DUPLICATION)
         {
            ret = false;
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
               ErrMsg = GetSearchError(productResult.Status),
               SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
               ShopId = Wejscie.IdUstawienia,
               Type = bralaVik.Helpers.New.EventType.Error
            });
         }
         else
         {
            // Id is 0 for SKU_DOES_NOT_EXISTS, so nothing is sent as product_id in that case.
            productId = productResult.Id;
         }


         // The levels must be resolved before DokladnaFillProduct, because SetPrice reads these
         // static fields. A request is made only for a level with a positive price whose id is
         // still 0.
         ResetPoziomyDlaSklepu();
         if (HurtPoziom == 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
         {
            HurtPoziom = GetPoziom(Wejscie.Produkt.Cena.p_Waluta2, "Hurt");
         }

         if (Poziom3 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
         {
            Poziom3 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta3, "Poziom-3");
         }

         if (Poziom4 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > 0)
         {
            Poziom4 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta4, "Poziom-4");
         }

         if (Poziom5 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > 0)
         {
            Poziom5 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta5, "Poziom-5");
         }

         if (Poziom6 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > 0)
         {
            Poziom6 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta6, "Poziom-6");
         }

         if (Poziom7 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > 0)
         {
            Poziom7 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta7, "Poziom-7");
         }

         if (Poziom8 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > 0)
         {
            Poziom8 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta8, "Poziom-8");
         }

         if (Poziom9 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > 0)
         {
            Poziom9 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta9, "Poziom-9");
         }



         // Maps each component's shop product id to its quantity. Dictionary.Add throws
         // ArgumentException when two components share a ShopId.
         Dictionary<long, int> Bundle = new Dictionary<long, int>();
         if (Wejscie.Produkt.Stan.NowyZestaw.Count > 0)
         {
            foreach (var item in Wejscie.Produkt.Stan.NowyZestaw)
            {
               // Any component not yet linked to the shop aborts the whole export before anything
               // is sent.
               if (item.ShopId == 0)
               {
                   evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                   {
                      ErrMsg = $"Nie można wyeksportować zestawu *{Wejscie.Produkt.Wlasciwosci.p_PN}* jeżeli składnik *{item.SKU}* nie istnieje w sklepie",
                      SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                      ShopId = Wejscie.IdUstawienia,
                      Type = bralaVik.Helpers.New.EventType.Error
                   });
                  return false;
               }
               else
               {
                  Bundle.Add(item.ShopId, item.Qty);
               }
            }
         }
         



         // ret is already false after a search error or duplicate, so nothing is sent in those
         // cases.
         if (ret)
         {
            string Warehouse = string.Empty;
            // SetStock also fills the lSettings entry that SetPrice needs inside
            // DokladnaFillProduct, so this call must stay before it.
            var stock = SetStock(out Warehouse);
            // A bundle is sent without stock.
            if (Bundle.Count > 0)
               stock = null;
            var FillProduct = DokladnaFillProduct(Bundle, stock);
            // Sending an existing id makes addInventoryProduct update that product instead of
            // creating a new one.
            if (productId > 0)
            {
               FillProduct.product_id = productId;
            }
            // The location uses the same warehouse key as the stock entry, and is sent only when
            // both the location and the warehouse are known.
            if (!string.IsNullOrEmpty(Wejscie.Produkt.AtrybutyProduktu.Lokalizacja) && !string.IsNullOrEmpty(Warehouse))
            {
               var locations = new Dictionary<string, string>();
               locations.Add(Warehouse, Wejscie.Produkt.AtrybutyProduktu.Lokalizacja);
               FillProduct.locations = locations;
            }

            var shops = new Eksport.Shops.RRUP();
            var addProduct = shops.Send<BaselinkerOutput.AddProductWarehouse>( new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            },
                                                                 "addInventoryProduct",
                                                                 FillProduct
                                                                 );
               // The returned id is recorded as the shop id of the product, with variant 0.
               if (addProduct != null && addProduct.status.ToLower() == "success")
               {
                  // A success response is expected to carry product_id, because .Value is read
                  // without a check.
                  AddProduktOutPut(addProduct.product_id.Value, 0, Wejscie);
                  ret = true;
               }
               else
               {
                  // When addProduct is null, SetError logs the failure recorded by Send.
                  evLog.Add(shops.SetError(addProduct?.error_code, addProduct?.error_message, FillProduct.sku));
                  ret = false;
               }
            shops = null;

         }
         return ret;
      }
      /// <summary>
      /// Returns the name for a manufacturer id, loading the shop's manufacturer list first when
      /// the cache holds none for this shop. It returns an empty string when the id is unknown or
      /// loading failed.
      /// </summary>
      private string GetManufacturerName(int Id)
      {
         string _name = string.Empty;

         // Loading happens only when the cache has no entry for the current shop, so a
         // manufacturer added in the shop after loading stays unknown until the list is reloaded
         // for this shop.
         if (lProducer.Where(a => a.SklepId == Wejscie.IdUstawienia).Count() == 0)
         {
            var shops = new Eksport.Shops.RRUP();
            var producerList = shops.Send<BaselinkerOutput.GetInventoryManufacturers>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "getInventoryManufacturers", null);

            if (producerList != null && producerList.manufacturers != null)
            {
               lProducer = producerList.manufacturers.Select(a => new Producer()
               {
                  SklepId = Wejscie.IdUstawienia,
                  Man = a
               }).ToList();
            }
         }

         // The first match on shop id and manufacturer id wins.
         var man = lProducer.Where(a => a.SklepId == Wejscie.IdUstawienia && a.Man.manufacturer_id == Id).FirstOrDefault();
         if (man != null)
            _name = man.Man.name;
         return _name;
      }
      /// <summary>
      /// Returns the manufacturer id for a name, creating the manufacturer when it is missing.
      /// Names are matched after trimming and lowercasing, so " ABC " matches "abc". A created
      /// manufacturer is added to the cache, so later products with the same name reuse it without
      /// another request. It returns 0 when the creation response is null.
      /// </summary>
      private int GetManufacturer(string name)
      {
         var _Id = 0;

         // Same cache loading as in GetManufacturerName. Both methods replace lProducer when they
         // load.
         if (lProducer.Where(a => a.SklepId == Wejscie.IdUstawienia).Count() == 0)
         {
            var shops = new Eksport.Shops.RRUP();
            var producerList = shops.Send<BaselinkerOutput.GetInventoryManufacturers>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "getInventoryManufacturers", null);

            if (producerList != null && producerList.manufacturers != null)
            {
               lProducer = producerList.manufacturers.Select(a => new Producer()
               {
                  SklepId = Wejscie.IdUstawienia,
                  Man = a
               }).ToList();
            }
         }

          // Trim and ToLower are called on the given name, so the name is expected to be non-null.
          var man = lProducer.Where(a => a.SklepId == Wejscie.IdUstawienia && a.Man.name.Trim().ToLower() == name.Trim().ToLower()).FirstOrDefault();
          if (man == null)
          {
             // Only a null response is treated as failure. Any other response's manufacturer_id is
             // cached and returned as it is.
             Eksport.Shops.RRUP shops = new Eksport.Shops.RRUP();
             var newMan = shops.Send<BaselinkerOutput.AddInventoryManufacturer>(new Eksport.Shops.RRUP.Input()
             {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
             }, "addInventoryManufacturer",
                                                                     new BaselinkerInput.AddInventoryManufacturer
                                                                     {
                                                                        name = name
                                                                     }
                                                                     );

             if (newMan != null)
             {
                _Id = newMan.manufacturer_id;
                lProducer.Add(new Producer()
                {
                   Man = new BaselinkerOutput.GetInventoryManufacturers.Manufacturer
                   {
                      manufacturer_id = newMan.manufacturer_id,
                      name = name

                   },
                   SklepId = Wejscie.IdUstawienia,
                });
             }
          }
          else
          {
             _Id = man.Man.manufacturer_id;
          }

         return _Id;
      }

      /// <summary>
      /// Builds the price map for the full export, keyed by price group id as text. The shop's
      /// default group gets p_Cena. Each resolved level with a positive gross price adds its own
      /// entry. Example: default group "101", HurtPoziom 205 and p_Hurt 80 give {"101": p_Cena,
      /// "205": 80}. Without a default-setting entry the base price is left out.
      /// </summary>
      private Dictionary<string, decimal> SetPrice()
      {
         var prices = new Dictionary<string, decimal>();
         // The price groups are downloaded once per shop. The cached list is not read again in
         // this method.
         if (lPrieces.Where(a => a.SklepId == Wejscie.IdUstawienia).Count() == 0)
         {
            var shops = new Eksport.Shops.RRUP();
            var priceList = shops.Send<BaselinkerOutput.GetInventoryPriceGroups>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            },
                                                               "getInventoryPriceGroups",
                                                               null);

            lPrieces = priceList.price_groups.Select(a => new PriceGroup()
                                                                  {
                                                                     SklepId = Wejscie.IdUstawienia,
                                                                     Group = a
                                                                  }).ToList();
         }
         // This entry exists only after SetStock has cached it for the shop.
         var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
         if (defaultSetting != null)
            prices.Add(defaultSetting.PriceGroup, Wejscie.Produkt.Cena.Brutto.p_Cena);


         // A level whose id is still 0 is skipped even when it has a price, as is a level with a
         // zero price.
         if (HurtPoziom > 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
            prices.Add(HurtPoziom.ToString(), Wejscie.Produkt.Cena.Brutto.p_Hurt);

         if (Poziom3 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
            prices.Add(Poziom3.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom3);

         if (Poziom4 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > 0)
            prices.Add(Poziom4.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom4);

         if (Poziom5 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > 0)
            prices.Add(Poziom5.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom5);

         if (Poziom6 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > 0)
            prices.Add(Poziom6.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom6);

         if (Poziom7 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > 0)
            prices.Add(Poziom7.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom7);

         if (Poziom8 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > 0)
            prices.Add(Poziom8.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom8);

         if (Poziom9 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > 0)
            prices.Add(Poziom9.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom9);

         return prices;
      }

      /// <summary>
      /// Returns a one-entry stock map from the warehouse key to the product quantity and outputs
      /// that key. The key is built as "{warehouse_type}_{warehouse_id}", for example "bl_12". It
      /// comes from the cache, or from Magazyn2 when that is positive, or else from the inventory's
      /// default warehouse. The quantity is truncated by decimal.ToInt32, so 12.7 becomes 12, and
      /// it throws OverflowException outside the int range.
      /// </summary>
      private Dictionary<string, int> SetStock(out string Warehouse)
      {
         var stock = new Dictionary<string, int>();

         // With a cached entry no request is made, and the cached warehouse is used even if
         // Magazyn2 has changed since.
         var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
         Warehouse = string.Empty;
         if (defaultSetting == null)
         {
            Eksport.Shops.RRUP shops = new Eksport.Shops.RRUP();
            var warehouses = shops.Send<BaselinkerOutput.GetInventoryWarehouses>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "getInventoryWarehouses", null
            );

            // The inventory whose id matches MagazynId supplies the default warehouse and the
            // default price group.
            var warehouse = shops.Send<BaselinkerOutput.GetStoragesList>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "getInventories", null);
            if (warehouse != null)
            {
               var xSetting = warehouse.inventories.Where(a => a.inventory_id == Wejscie.MagazynId).FirstOrDefault();

               // A positive Magazyn2 takes priority over the inventory's default warehouse.
               if (Wejscie.Magazyn2 > 0)
               {
                  var wh = warehouses.warehouses.Where(a => a.warehouse_id == Wejscie.Magazyn2).FirstOrDefault();
                  Warehouse = $"{wh.warehouse_type}_{wh.warehouse_id}";
               }
               else
               {
                  // The default warehouse is compared as text with each warehouse id.
                  var wh = warehouses.warehouses.Where(a => a.warehouse_id.ToString() == xSetting.default_warehouse).FirstOrDefault();
                  Warehouse = $"{wh.warehouse_type}_{wh.warehouse_id}";
               }

               stock.Add(Warehouse, decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc));
               // The entry is cached only when the inventory was found, so without it the next
               // call downloads again.
               if (xSetting != null)
                  lSettings.Add(new DefaultSettings
                  {
                     PriceGroup = xSetting.default_price_group.ToString(),
                     SklepId = Wejscie.IdUstawienia,
                     Warehouse = Warehouse,
                  });
            }
         }
         else
         {
            // Cached path: no requests are made.
            Warehouse = defaultSetting.Warehouse;
            stock.Add(defaultSetting.Warehouse, decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc));
         }


         return stock;
      }

      /// <summary>
      /// Builds the addInventoryProduct payload for the full export. text_fields gets the name, the
      /// description and every extra field; Dictionary.Add throws if an extra field repeats a key
      /// such as "name". Building it makes a manufacturer request through GetManufacturer and may
      /// make a price-group request through SetPrice. Stock is left out for products with
      /// attributes, whose stock is sent per variant. tax_rate is the parsed VAT truncated to an
      /// int.
      /// </summary>
      private BaselinkerInput.AddProductWarehouse DokladnaFillProduct(Dictionary<long, int> bundle, Dictionary<string, int> stocks)
      {

         var text_fields = new Dictionary<string, string>();
         text_fields.Add("name", Wejscie.Produkt.Opis.p_Nazwa);
         text_fields.Add("description", Wejscie.Produkt.Opis.p_Opis);

         if (Wejscie.Produkt.Opis.Fields.Count > 0)
         {
            foreach (var field in Wejscie.Produkt.Opis.Fields)
            {
               text_fields.Add(field.Name, field.Value);
            }
         }

         // is_bundle and bundle_products follow the bundle map: a non-empty map sets the flag and
         // sends the components, while an empty one sends false and null.
         return new BaselinkerInput.AddProductWarehouse
         {
            inventory_id = Wejscie.MagazynId.ToString(),
            is_bundle = bundle.Count > 0,
            bundle_products = bundle.Count > 0 ? bundle : null,
            category_id = IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId),
            text_fields = text_fields,
            ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
            manufacturer_id = GetManufacturer(Wejscie.Produkt.Opis.p_Producent),
            prices = SetPrice(),
            stock = Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty ? null : stocks,
            sku = Wejscie.Produkt.Wlasciwosci.p_PN,
            tax_rate = decimal.ToInt32(DecimalHelper.ParseString(Wejscie.Produkt.Cena.p_VAT)),
            weight = Wejscie.Produkt.Wlasciwosci.p_Waga,
            height = Wejscie.Produkt.Wlasciwosci.p_Wysokosc,
            width = Wejscie.Produkt.Wlasciwosci.p_Szerokosc,
            length = Wejscie.Produkt.Wlasciwosci.p_Glebokosc
         };

      }
      /// <summary>
      /// Records a product exported from Wejscie. When sku is given, as SetAtrybut does with the
      /// variant symbol, it becomes the Symbol; otherwise p_PN is used. Status is always true, the
      /// price is the net price, and the entry is always added without checking for duplicates.
      /// </summary>
      private void AddProduktOutPut(int productId, int variantId, input wejscie, object sku = null)
      {
         ProduktOutPut produktOutPut = new ProduktOutPut();
         produktOutPut.Paczka = wejscie.Opcje.PaczkaSK;
         produktOutPut.Sklep = wejscie.IdUstawienia;
         produktOutPut.IdSklepu = productId;
         produktOutPut.Symbol = sku != null ? sku.ToString() : wejscie.Produkt.Wlasciwosci.p_PN;
         // Dystrybutor is read from the instance's Wejscie, not from the wejscie parameter. All
         // callers here pass Wejscie, so the two are the same object.
         produktOutPut.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;

         produktOutPut.DBName = wejscie.DBName;
         produktOutPut.Nazwa = wejscie.Produkt.Opis.p_Nazwa;
         produktOutPut.Data = DateTime.Now;
         produktOutPut.Status = true;
         produktOutPut.Cena = wejscie.Produkt.Cena.Netto.p_Cena;
         produktOutPut.Wirtualny = wejscie.Produkt.Wlasciwosci.p_Wirtualny;
         produktOutPut.IdAtrybutu = variantId;
         produktOutPut.Ilosc = wejscie.Produkt.Stan.Ilosc;
         produktOutPut.Produkt = wejscie.Produkt.Wlasciwosci.Produkt;

         Wyjscie.Produkty.Add(produktOutPut);
      }

      /// <summary>
      /// Records a product from the quick update. It adds nothing when an output with the same
      /// product and variant id already exists, so calling it after both the stock and the price
      /// step leaves one entry.
      /// </summary>
      private void AddProduktOutPut(int productId, int variantId, ixraLio.ERP.item product, bool remove = false)
      {
         if (Wyjscie.Produkty.Where(a => a.IdSklepu == productId && a.IdAtrybutu == variantId).Count() == 0)
         {
            ProduktOutPut produktOutPut = new ProduktOutPut();

            produktOutPut.Paczka = Wejscie.Opcje.PaczkaSK;
            produktOutPut.Sklep = Wejscie.IdUstawienia;
            produktOutPut.IdSklepu = productId;
            produktOutPut.CzyUsunac = remove;
            // Variants are recorded under Symbol3 and plain products under Symbol2.
            produktOutPut.Symbol = product.CzyJestAtrybut ? product.Symbol3 : product.Symbol2;
            // The distributor from Wejscie wins when it is positive. Otherwise the item's own is
            // used when positive, or 0.
            produktOutPut.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor > 0 ? Wejscie.Produkt.Wlasciwosci.Dystrybutor :  product.Dystrybutor > 0? product.Dystrybutor: 0;
            produktOutPut.DBName = Wejscie.DBName;
            produktOutPut.Nazwa = product.Nazwa;
            produktOutPut.Data = DateTime.Now;
            // Status is true only for the exact text "on".
            produktOutPut.Status = product.Widok == "on";
            produktOutPut.Cena = DecimalHelper.ParseString(product.Cena);
            produktOutPut.Wirtualny = product.WirtualnyId;
            produktOutPut.IdAtrybutu = variantId;
            produktOutPut.Ilosc = DecimalHelper.ParseString(product.Ilosc);
            produktOutPut.Produkt = IntHelper.ParseString(product.KluczObcy);

            Wyjscie.Produkty.Add(produktOutPut);
         }
      }

      /// <summary>
      /// Quick update of stock and prices for the items in a package. It first links every item to
      /// shop product and variant ids, then sends one stock request and one price request for all
      /// items without a Message. Warnings are joined back to items after each request. It returns
      /// false when a request gives a null response, or when any exception is thrown, which is
      /// logged with its stack trace.
      /// </summary>
      public Boolean Szybka(paczka xProdukt, List<GroupPrice> prices)
      {

         var ret = true;
         try
         {
            var shops = new Eksport.Shops.RRUP();
            // This step can search the shop, delete duplicate products and create variants before
            // any update is sent.
            var allProductsInfo = GatherAllProductInfo(xProdukt.Produkty.Cast<item>());

            string warehouse = string.Empty;
            // SetStock is called only so that the shop's default warehouse and price group are
            // cached. Its map is not used.
            SetStock(out warehouse);

            // Both update steps read this entry without a null check, so they depend on SetStock
            // having cached it.
            var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
            {
               var products = new UpdateProductsQuantityWarehouse();
               products.inventory_id = (int)Wejscie.MagazynId;
               products.products = new Dictionary<int, Dictionary<string, int>>();
               var toUpdate = false;
               // Items with a Message were not linked or were refused earlier, and are left out.
               foreach (SzybkaProductInfo p in allProductsInfo.Where(a => string.IsNullOrWhiteSpace(a.Message)))
               {
                  // Quantity is null for items that must not get stock: type 4 items without the
                  // force option, and products with attributes. If no item has a quantity, no
                  // request is sent.
                  if (p.Quantity.HasValue)
                  {
                     toUpdate = true;
                     Dictionary<string, int> stock = new Dictionary<string, int>();
                     stock.Add(defaultSetting.Warehouse, p.Quantity.GetValueOrDefault());
                     // A variant is keyed by its own id, a plain product by its product id. The
                     // first item for a key wins, so later items with the same id are ignored.
                     if (p.BaseLinkerVariantId > 0)
                     {
                        if (!products.products.ContainsKey(p.BaseLinkerVariantId))
                        {
                           products.products.Add(p.BaseLinkerVariantId, stock);
                        }
                     }
                     else if (!products.products.ContainsKey(p.BaseLinkerProductId))
                     {
                        products.products.Add(p.BaseLinkerProductId, stock);
                     }
                  }
               }

               if (toUpdate)
               {
                  var resposeStatus = shops.Send<MassUpdateResponse>(new Eksport.Shops.RRUP.Input()
                  {
                     Ustawienia = Wejscie.IdUstawienia,
                     ApiKey = Wejscie.Login,
                     Url = Wejscie.Url,
                     ConnStr = Wejscie.ConnStrEmo,
                     TimeOut = Wejscie.CzasPostoju
                  }, "updateInventoryProductsStock", products);
                  // Only a null response counts as failure. A response with warnings is handled
                  // per item below.
                  if (resposeStatus == null)
                  {
                     ret = false;
                     evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                     {
                        ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + resposeStatus?.error_message,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.Error
                     });
                  }
                  else
                  {
                     // Items that receive a stock warning now have a Message, so the price step
                     // skips them too.
                     var massUpdateResultList = new List<MassUpdateResponse>() { resposeStatus };
                     JoinWarningsToProducts(allProductsInfo, massUpdateResultList);
                     // Called after both steps. Outputs are not duplicated, but a log entry is
                     // written again for every item with a Message.
                     AddOutPutsAndWriteErrors(allProductsInfo);
                  }
               }
            }
            // The price step is skipped entirely when only stock is to be updated.
            if (Wejscie.Opcje.TylkoStan == false)
               if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
               {
                  // The reset must come before the level lookups below, so that ids cached for
                  // another shop are not sent.
                  ResetPoziomyDlaSklepu();
                  var productsPrice = new UpdateInventoryProductsPrices();
                  productsPrice.inventory_id = (int)Wejscie.MagazynId;
                  productsPrice.products = new Dictionary<int, Dictionary<string, decimal>>();
                  var toUpdate = false;
                  foreach (SzybkaProductInfo p in allProductsInfo.Where(a => string.IsNullOrWhiteSpace(a.Message)))
                  {
                     // Unlike the stock step, every remaining item is sent, so any item without a
                     // Message triggers the request.
                     toUpdate = true;
                     Dictionary<string, decimal> price = new Dictionary<string, decimal>();
                     // Each item's price map starts with the base gross price under the default
                     // price group.
                     price.Add(defaultSetting.PriceGroup, p.GrossPrice);

                     // Price group ids are resolved lazily, on the first product that has a price
                     // at that level. They are stored in the static fields and reused for every
                     // later product and call for the same shop id.
                     if (HurtPoziom == 0 && p.GrossPriceWholesale > 0)
                     {
                        HurtPoziom = GetPoziom(p.Currency2, "Hurt");
                     }

                     if (Poziom3 == 0 && p.GrossPriceWholesale3 > 0)
                     {
                        Poziom3 = GetPoziom(p.Currency3, "Poziom-3");
                     }

                     if (Poziom4 == 0 && p.GrossPriceWholesale4 > 0)
                     {
                        Poziom4 = GetPoziom(p.Currency4, "Poziom-4");
                     }

                     if (Poziom5 == 0 && p.GrossPriceWholesale5 > 0)
                     {
                        Poziom5 = GetPoziom(p.Currency5, "Poziom-5");
                     }

                     if (Poziom6 == 0 && p.GrossPriceWholesale6 > 0)
                     {
                        Poziom6 = GetPoziom(p.Currency6, "Poziom-6");
                     }

                     if (Poziom7 == 0 && p.GrossPriceWholesale7 > 0)
                     {
                        Poziom7 = GetPoziom(p.Currency7, "Poziom-7");
                     }

                     if (Poziom8 == 0 && p.GrossPriceWholesale8 > 0)
                     {
                        Poziom8 = GetPoziom(p.Currency8, "Poziom-8");
                     }

                     if (Poziom9 == 0 && p.GrossPriceWholesale9 > 0)
                     {
                        Poziom9 = GetPoziom(p.Currency9, "Poziom-9");
                     }

                     // A level is sent only when its id is resolved and the item's price for it is
                     // positive.
                     if (HurtPoziom > 0 && p.GrossPriceWholesale > 0)
                     {
                        price.Add(HurtPoziom.ToString(), p.GrossPriceWholesale);
                     }

                     if (Poziom3 > 0 && p.GrossPriceWholesale3 > 0)
                     {
                        price.Add(Poziom3.ToString(), p.GrossPriceWholesale3);
                     }

                     if (Poziom4 > 0 && p.GrossPriceWholesale4 > 0)
                     {
                        price.Add(Poziom4.ToString(), p.GrossPriceWholesale4);
                     }

                     if (Poziom5 > 0 && p.GrossPriceWholesale5 > 0)
                     {
                        price.Add(Poziom5.ToString(), p.GrossPriceWholesale5);
                     }

                     if (Poziom6 > 0 && p.GrossPriceWholesale6 > 0)
                     {
                        price.Add(Poziom6.ToString(), p.GrossPriceWholesale6);
                     }

                     if (Poziom7 > 0 && p.GrossPriceWholesale7 > 0)
                     {
                        price.Add(Poziom7.ToString(), p.GrossPriceWholesale7);
                     }

                     if (Poziom8 > 0 && p.GrossPriceWholesale8 > 0)
                     {
                        price.Add(Poziom8.ToString(), p.GrossPriceWholesale8);
                     }

                     if (Poziom9 > 0 && p.GrossPriceWholesale9 > 0)
                     {
                        price.Add(Poziom9.ToString(), p.GrossPriceWholesale9);
                     }


                     // Same keying and first-item-wins rule as in the stock step.
                     if (p.BaseLinkerVariantId > 0)
                     {
                        if (!productsPrice.products.ContainsKey(p.BaseLinkerVariantId))
                        {
                           productsPrice.products.Add(p.BaseLinkerVariantId, price);
                        }
                     }
                     else if (!productsPrice.products.ContainsKey(p.BaseLinkerProductId))
                     {
                        productsPrice.products.Add(p.BaseLinkerProductId, price);
                     }
                  }

                  if (toUpdate)
                  {
                     var resposeStatus = shops.Send<MassUpdateResponse>(new Eksport.Shops.RRUP.Input()
                     {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                     }, "updateInventoryProductsPrices", productsPrice);
                     // Only a null response counts as failure. The log text is the same as in the
                     // stock step.
                     if (resposeStatus == null)
                     {
                        ret = false;
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                           ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + resposeStatus?.error_message,
                           ShopId = Wejscie.IdUstawienia,
                           Type = bralaVik.Helpers.New.EventType.Error
                        });
                     }
                     else
                     {
                        var massUpdateResultList = new List<MassUpdateResponse>() { resposeStatus };
                        JoinWarningsToProducts(allProductsInfo, massUpdateResultList);
                        AddOutPutsAndWriteErrors(allProductsInfo);
                     }
                  }
               }
         }
         catch (Exception ex)
         {
            // Any exception ends the whole quick update, including any step not yet reached.
            ret = false;
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
               ErrMsg = " Błąd ww metodzie szybkiej. Opis: " + ex.Message,
               ShopId = Wejscie.IdUstawienia,
               SKU = string.Empty,
               StackTrace = ex.StackTrace,
               Type = bralaVik.Helpers.New.EventType.ExceptionError
            });
         }
         return ret;
      }


      /// <summary>
      /// Copies warnings from mass-update responses onto the items. All warnings of all responses
      /// are grouped by their key, with duplicate texts removed. Items already holding a Message
      /// are skipped. For a variant item, a warning whose text contains the variant id is kept. For
      /// a plain product, a warning whose text does not contain "wariant" is kept. The kept texts
      /// become the item's Message, one per line.
      /// </summary>
      private void JoinWarningsToProducts(List<SzybkaProductInfo> allProductsInfo, IEnumerable<MassUpdateResponse> responses)
      {
         var productsWarnings = responses.SelectMany(response => response.warnings, (response, warning) => new { response, warning })
                                         .GroupBy(a => a.warning.Key, a => a.warning)
                                         .Select(productWarnings => new
                                         {
                                            productWarnings.Key,
                                            Warnings = productWarnings.Select(w => w.Value).Distinct()
                                         })
                                         .ToDictionary(v => v.Key, v => v.Warnings);

         foreach (var product in allProductsInfo.Where(prod => string.IsNullOrWhiteSpace(prod.Message)))
         {
            // Warnings are looked up by the product id even for variant items. The variant is then
            // picked out by the id appearing in the text.
            if (productsWarnings.TryGetValue(product.BaseLinkerProductId, out var warnings))
            {
               var productWarningsQuery = product.EmoProductData.CzyJestAtrybut ? warnings.Where(war => war.Contains(product.BaseLinkerVariantId.ToString()))
                                                                                : warnings.Where(war => !war.Contains("wariant"));
               // Items with no kept warning keep an empty Message and count as updated.
               if (productWarningsQuery.Count() > 0)
               {
                  product.Message = string.Join(Environment.NewLine, productWarningsQuery);
               }
            }
         }
      }

      /// <summary>
      /// Sorts every item of the batch into one outcome. Items without a Message become outputs.
      /// Items whose Message contains the not-found-by-ID text are logged as warnings. All others
      /// are logged as errors under Symbol2.
      /// </summary>
      private void AddOutPutsAndWriteErrors(List<SzybkaProductInfo> allProductsInfo)
      {
         foreach (var productInfo in allProductsInfo)
         {
            if (string.IsNullOrWhiteSpace(productInfo.Message))
            {
               AddProduktOutPut(productInfo.BaseLinkerProductId, productInfo.BaseLinkerVariantId, productInfo.EmoProductData, false);
            }
            else if (productInfo.Message.Contains("We wskazanym katalogu nie znaleziono produktu o ID"))
            {
               evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
               {
                  ErrMsg = "Błąd podczas aktualizacji szybkiej produktu o symbolu " + productInfo.EmoProductData.Symbol2 + Environment.NewLine + productInfo.Message,
                  SKU = productInfo.EmoProductData.Symbol2,
                  ShopId = Wejscie.IdUstawienia,
                  Type = bralaVik.Helpers.New.EventType.Warning
               });
            }
            else
            {
               evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
               {
                  ErrMsg = "Błąd podczas aktualizacji szybkiej produktu o symbolu " + productInfo.EmoProductData.Symbol2 + Environment.NewLine + productInfo.Message,
                  SKU = productInfo.EmoProductData.Symbol2,
                  ShopId = Wejscie.IdUstawienia,
                  Type = bralaVik.Helpers.New.EventType.Error
               });
            }
         }
      }

      /// <summary>
      /// Searches the shop for the items that are not yet linked, then builds the per-item info
      /// from those results and the force-quantity option.
      /// </summary>
      private List<SzybkaProductInfo> GatherAllProductInfo(IEnumerable<item> products)
      {
         // One SearchProduct call per entry, which may delete duplicates when
         // RemoveDuplicteProduct is set.
         var unlinkedProductsIds = GetUnlinkedProductsIds(products, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, Wejscie.Opcje.RemoveDuplicteProduct);
         return PrepareAllProductsInfo(products, unlinkedProductsIds, Wejscie.Opcje.BaselinkerForceQty);
      }

      /// <summary>
      /// Builds one info object per item, in item order. It takes the ids from the item, fills a
      /// missing product id from the search results, creates or finds a variant id for linked
      /// variants that lack one, and copies quantity, the nine gross prices, VAT and currencies.
      /// </summary>
      private List<SzybkaProductInfo> PrepareAllProductsInfo(IEnumerable<item> products, List<ProductIdInfo> unlinkedProductsIds, bool forceQty)
      {
         var allProductsInfo = new List<SzybkaProductInfo>(products.Count());
         foreach (var product in products)
         {
            var productInfo = new SzybkaProductInfo();
            productInfo.BaseLinkerProductId = IntHelper.ParseString(product.SklepId);
            productInfo.BaseLinkerVariantId = (int)product.AtrybutId;
            productInfo.EmoProductData = product;
            productInfo.Message = string.Empty;

            // decimal.TryParse assigns 0 when the text does not parse, so the 23 set here is
            // overwritten. For example, an unparseable VAT text ends as 0 rather than 23. Parsing
            // follows the current culture.
            decimal quantity = 0;
            decimal vat = 23;
            decimal.TryParse(product.Ilosc, out quantity);
            decimal.TryParse(product.VAT, out vat);

            // A variant is searched under its parent's symbol, because the variant itself belongs
            // to the parent product. An item that is not found gets a Message and is skipped
            // later.
            if (productInfo.BaseLinkerProductId == 0)
            {
               FindProductIdBySymbol(product.CzyJestAtrybut ? product.SymbolRodzica : product.Symbol2, unlinkedProductsIds, productInfo);
            }

            // Only variants that are linked to a parent but have no variant id reach AddVariant,
            // which makes requests and may create the variant.
            if (product.CzyJestAtrybut && productInfo.BaseLinkerProductId != 0 && productInfo.BaseLinkerVariantId == 0)
            {
               // Example: "Kolor" "czerwony" plus "Rozmiar" "M" gives "Kolor czerwony, Rozmiar M".
               // The second pair is added only when both of its parts are non-empty.
               string variantName = $"{product.CechaNazwa} {product.CechaWartosc}";
               if (!string.IsNullOrEmpty(product.CechaNazwa2) && !string.IsNullOrEmpty(product.CechaWartosc2))
               {
                  variantName += $", {product.CechaNazwa2} {product.CechaWartosc2}";
               }
               productInfo.BaseLinkerVariantId = AddVariant(productInfo.BaseLinkerProductId, productInfo.EmoProductData.Symbol3, productInfo.EmoProductData.KodKreskowy, variantName, DecimalHelper.ParseString(product.Cena), IntHelper.ParseString(product.Ilosc));
            }

            // The cast truncates, so a quantity of 3.9 is sent as 3.
            if (product.Typ == 4 && !forceQty)
            {
               productInfo.Quantity = null;
            }
            else if (product.CzyProduktMaAtrybuty)
            {
               productInfo.Quantity = null;
            }
            else
            {
               productInfo.Quantity = (int)quantity;
            }

            // The first gross price goes to the default group. Prices 2 to 9 go to the wholesale
            // level and levels 3 to 9, with the matching currencies.
            productInfo.GrossPrice = product.Brutto1;
            productInfo.GrossPriceWholesale = product.Brutto2;
            productInfo.GrossPriceWholesale3 = product.Brutto3;
            productInfo.GrossPriceWholesale4 = product.Brutto4;
            productInfo.GrossPriceWholesale5 = product.Brutto5;
            productInfo.GrossPriceWholesale6 = product.Brutto6;
            productInfo.GrossPriceWholesale7 = product.Brutto7;
            productInfo.GrossPriceWholesale8 = product.Brutto8;
            productInfo.GrossPriceWholesale9 = product.Brutto9;
            productInfo.Vat = (int)vat;
            productInfo.Currency = product.Waluta;
            productInfo.Currency2 = product.Waluta2;
            productInfo.Currency3 = product.Waluta3;
            productInfo.Currency4 = product.Waluta4;
            productInfo.Currency5 = product.Waluta5;
            productInfo.Currency6 = product.Waluta6;
            productInfo.Currency7 = product.Waluta7;
            productInfo.Currency8 = product.Waluta8;
            productInfo.Currency9 = product.Waluta9;

            allProductsInfo.Add(productInfo);
         }
         return allProductsInfo;
      }

      /// <summary>
      /// Returns the id of a parent's variant that matches the SKU, or that matches the EAN when
      /// both EANs are non-empty. The parent's data comes from the instance cache or from one
      /// getInventoryProductsData request. When nothing matches, the variant is created with the
      /// given name, the price under the default group and the quantity in the default warehouse.
      /// It returns 0 when creation fails, and the error is logged. A variant that is found is not
      /// updated.
      /// </summary>
      private int AddVariant(int productId, string variantSku, string variantEan, string name, decimal price, int quantity)
      {
         int variantId = 0;
         string Warehouse = string.Empty;
         // Called so the default warehouse and price group below are cached for this shop.
         SetStock(out Warehouse);
         var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

         var _text_fields = new Dictionary<string, string>();
         _text_fields.Add("name", name);

         // The payload is built in advance but sent only when no existing variant matches.
         BaselinkerInput.AddProductWarehouse FillProduct = new BaselinkerInput.AddProductWarehouse();
         FillProduct.parent_id = productId;
         FillProduct.text_fields = _text_fields;
         FillProduct.inventory_id = Wejscie.MagazynId.ToString();
         FillProduct.prices = new Dictionary<string, decimal>();
         FillProduct.prices.Add(defaultSetting.PriceGroup, price);
         FillProduct.stock = new Dictionary<string, int>();
         FillProduct.stock.Add(defaultSetting.Warehouse, quantity);
         FillProduct.sku = variantSku;
         if (!string.IsNullOrWhiteSpace(variantEan))
            FillProduct.ean = variantEan;

         var shops = new Eksport.Shops.RRUP();
         var cachedProduct = productsData.Where(a => a.product_id == productId).FirstOrDefault();
         if (cachedProduct == null)
         {
            var productsResponse = shops.Send<BaselinkerOutput.GetProductsDataWarehouse>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "getInventoryProductsData", new BaselinkerInput.GetProductsDataWarehouse()
            {
               products = new int[] { productId },
               inventory_id = (int)Wejscie.MagazynId
            });

            if (productsResponse != null && productsResponse.products != null && productsResponse.products.Count > 0)
            {
               foreach (var productEntry in productsResponse.products)
               {
                  // The response keys entries by id text, so product_id is set from the requested
                  // id to let the cache lookup above find them.
                  productEntry.Value.product_id = productId;
                  productsData.Add(productEntry.Value);
                  if (productEntry.Key == productId.ToString() && productEntry.Value.variants != null && productEntry.Value.variants.Count > 0)
                  {
                     foreach (var variant in productEntry.Value.variants)
                     {
                        // && binds tighter than ||, so this is a SKU match, or both EANs non-empty
                        // and equal. The first match in the enumeration order wins.
                        if (variant.Value.sku == variantSku || !string.IsNullOrEmpty(variant.Value.ean) && !string.IsNullOrEmpty(variantEan) && variant.Value.ean == variantEan)
                        {
                           variantId = variant.Key;
                           break;
                        }
                     }
                  }
               }
            }
         }
         else if (cachedProduct.variants != null && cachedProduct.variants.Count > 0)
         {
            foreach (var variant in cachedProduct.variants)
            {
               if (variant.Value.sku == variantSku || !string.IsNullOrEmpty(variant.Value.ean) && !string.IsNullOrEmpty(variantEan) && variant.Value.ean == variantEan)
               {
                  variantId = variant.Key;
                  break;
               }
            }
         }

         // Nothing matched in the cache or the fresh data, so the variant is created.
         if (variantId == 0)
         {
            var addProduct = shops.Send<BaselinkerOutput.AddProductWarehouse>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "addInventoryProduct", FillProduct);
            if (addProduct != null && addProduct.status.ToLower() == "success")
            {
               variantId = addProduct.product_id.Value;
            }
            else
            {
               evLog.Add(shops.SetError(addProduct?.error_code, addProduct?.error_message, FillProduct.sku));
            }
         }

         return variantId;
      }

      /// <summary>
      /// Fetches product data for the given ids and keys it by SKU. Dictionary.Add throws when two
      /// returned products share a SKU. The result is empty, with an error logged, when the
      /// response is null.
      /// </summary>
      private Dictionary<string, BaselinkerOutput.GetProductsDataWarehouse.Product> GetProductsData(IEnumerable<int> idsCollection)
      {
         var result = new Dictionary<string, BaselinkerOutput.GetProductsDataWarehouse.Product>();
         var shops = new Eksport.Shops.RRUP();
         var productsResponse = shops.Send<BaselinkerOutput.GetProductsDataWarehouse>(new Eksport.Shops.RRUP.Input()
         {
            Ustawienia = Wejscie.IdUstawienia,
            ApiKey = Wejscie.Login,
            Url = Wejscie.Url,
            ConnStr = Wejscie.ConnStrEmo,
            TimeOut = Wejscie.CzasPostoju
         }, "getInventoryProductsData", new BaselinkerInput.GetProductsDataWarehouse()
         {
            products = idsCollection,
            inventory_id = (int)Wejscie.MagazynId
         });

         // This method logs a failure but returns an empty map, so the caller decides what a
         // missing product means.
         if (productsResponse == null)
         {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
               ErrMsg = "Błąd podczas wyszukiwania produktów. " + productsResponse?.error_message,
               ShopId = Wejscie.IdUstawienia,
               Type = bralaVik.Helpers.New.EventType.Error
            });
         }
         else
         {
            foreach (var productEntry in productsResponse.products)
            {
               result.Add(productEntry.Value.sku, productEntry.Value);
            }
         }
         return result;
      }

      /// <summary>
      /// Searches the shop for items that lack a product id, or that are variants without a variant
      /// id. Variants are searched under their parent's symbol. The EAN search and duplicate
      /// deletion follow the given flags. It makes one SearchProduct call for each entry that
      /// reaches the loop.
      /// </summary>
      private List<ProductIdInfo> GetUnlinkedProductsIds(IEnumerable<item> products, bool findEAN, bool removeDuplicateProduct = false)
      {
         var productsToFind = products.Where(prod => IntHelper.ParseString(prod.SklepId) == 0 || prod.CzyJestAtrybut && prod.AtrybutId == 0)
                                      .Select(prod => new searchProduct()
                                      {
                                         SKU = prod.CzyJestAtrybut ? prod.SymbolRodzica : prod.Symbol2,
                                         EAN = prod.KodKreskowy
                                      })
                                      .Distinct();

         var result = new List<ProductIdInfo>();
         foreach (var productToFind in productsToFind)
         {
            result.Add(SearchProduct(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, (int)Wejscie.MagazynId, productToFind.SKU, productToFind.EAN, findEAN, removeDuplicateProduct));
         }
         return result;
      }

      /// <summary>
      /// Sets the product id from the first search result whose SKU equals the symbol. A result
      /// with Id 0 turns its status into the item's Message. When no result has that SKU the
      /// Message is "Brak obsługi komunikatu". An EAN hit carries the shop's SKU, so a shop SKU
      /// that differs from the symbol ends in that last case.
      /// </summary>
      private void FindProductIdBySymbol(string symbol, List<ProductIdInfo> unlinkedProductsIds, SzybkaProductInfo szybkaProductInfo)
      {
         var productIdInfo = unlinkedProductsIds.Where(a => a.SKU == symbol).FirstOrDefault();
         if (productIdInfo != null && productIdInfo.Id > 0)
         {
            szybkaProductInfo.BaseLinkerProductId = productIdInfo.Id;
            return;
         }
         // The result exists but no product was matched, for example SKU_DOES_NOT_EXISTS or
         // SEARCH_ERROR.
         if (productIdInfo != null)
         {
            szybkaProductInfo.Message = GetSearchError(productIdInfo.Status);
            return;
         }
         szybkaProductInfo.Message = "Brak obsługi komunikatu";
      }

      /// <summary>
      /// Working state of one item during the quick update. A non-empty Message keeps the item out
      /// of later requests and sends it to the log instead of the outputs.
      /// </summary>
      private class SzybkaProductInfo : IMassQuantityProductInfo, IMassPriceProductInfo
      {
         public int BaseLinkerProductId { get; set; }
         public int BaseLinkerVariantId { get; set; }
         public string Message { get; set; }
         public int? Quantity { get; set; }
         public decimal GrossPrice { get; set; }
         public decimal GrossPriceWholesale { get; set; }
         public decimal GrossPriceWholesale3 { get; set; }
         public decimal GrossPriceWholesale4 { get; set; }
         public decimal GrossPriceWholesale5 { get; set; }
         public decimal GrossPriceWholesale6 { get; set; }
         public decimal GrossPriceWholesale7 { get; set; }
         public decimal GrossPriceWholesale8 { get; set; }
         public decimal GrossPriceWholesale9 { get; set; }
         public int Vat { get; set; }
         public string Currency { get; set; }
         public string Currency2 { get; set; }
         public string Currency3 { get; set; }
         public string Currency4 { get; set; }
         public string Currency5 { get; set; }
         public string Currency6 { get; set; }
         public string Currency7 { get; set; }
         public string Currency8 { get; set; }
         public string Currency9 { get; set; }
         public item EmoProductData { get; set; }
      }

      private class MassQuantityProductInfo : IMassQuantityProductInfo
      {
         public int BaseLinkerProductId { get; set; }
         public int BaseLinkerVariantId { get; set; }
         public string Message { get; set; }
         public int? Quantity { get; set; }
      }
      /// <summary>
      /// Warehouse is the stock key in the "{type}_{id}" form, and PriceGroup is the default group
      /// id as text. Both are used as dictionary keys in the API payloads.
      /// </summary>
      public class DefaultSettings
      {
         public int SklepId { get; set; }
         public string Warehouse { get; set; }
         public string PriceGroup { get; set; }
      }
      /// <summary>
      /// A cached manufacturer tagged with the shop id it was loaded for.
      /// </summary>
      public class Producer
      {
         public int SklepId { get; set; }
         public BaselinkerOutput.GetInventoryManufacturers.Manufacturer Man { get; set; }
      }

      /// <summary>
      /// A cached price group tagged with its shop id.
      /// </summary>
      public class PriceGroup
      {
         public int SklepId { get; set; }
         public BaselinkerOutput.GetInventoryPriceGroups.Price_Groups Group { get; set; }
      }

      /// <summary>
      /// Exports one variant of a parent product. A parent missing in Wejscie is searched by
      /// symbolRodzica SKU only, without EAN and without deleting duplicates. A missing variant id
      /// is looked up on the parent by SKU, then by feature name. It then sends addInventoryProduct
      /// with the parent id, the default warehouse stock and the default group price. It returns
      /// false when the parent is not found or the send fails.
      /// </summary>
      public bool SetAtrybut()
      {
         var ret = true;
         var ProductId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
         var atributId = (int)Wejscie.Produkt.Wlasciwosci.p_AtrybutId;
         if (ProductId == 0)
         {
            var productResult = SearchProduct(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, (int)Wejscie.MagazynId, Wejscie.Produkt.Wlasciwosci.symbolRodzica, string.Empty, false, false);

            // The log text is the status name, such as SKU_DOES_NOT_EXISTS. ProductId stays 0, so
            // nothing further is done.
            if (productResult.Id == 0)
            {
               evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
               {
                  ErrMsg = productResult.Status.ToString(),
                  ShopId = Wejscie.IdUstawienia,
                  SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                  Type = bralaVik.Helpers.New.EventType.Error
               });
               ret = false;
            }
            else
            {
               ProductId = productResult.Id;
            }
         }

         if (ProductId != 0)
         {
            // The variant name is the non-blank feature values joined by spaces, for example
            // "czerwony XL".
            var features = GatherFeatureValues(Wejscie.Produkt.Atrybut);
            string featureValues = string.Join(" ", features);
            if (atributId == 0)
            {
               var products = GetProductsData(new[] { ProductId });
               // GetProductsData keys its result by SKU. The parent is looked up by this
               // product's p_PN; when that key is missing, the single product returned for
               // ProductId is used, and with none the variant is not sent.
               BaselinkerOutput.GetProductsDataWarehouse.Product parentProduct;
               if (!products.TryGetValue(Wejscie.Produkt.Wlasciwosci.p_PN, out parentProduct))
               {
                  parentProduct = products.Count == 1 ? products.Values.First() : null;
               }
               if (parentProduct == null)
               {
                  evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                  {
                     ErrMsg = GetSearchError(SearchStatus.SEARCH_ERROR),
                     ShopId = Wejscie.IdUstawienia,
                     SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                     Type = bralaVik.Helpers.New.EventType.Error
                  });
                  return false;
               }
               // FindVariant returns -1 when a match is ambiguous. That value is not positive, so
               // no product_id is set below and a new variant is sent.
               atributId = FindVariant(parentProduct, Wejscie.Produkt.Wlasciwosci.p_PNcecha, featureValues);
            }
            var _text_fields = new Dictionary<string, string>();
            _text_fields.Add("name", featureValues);

            string Warehouse = string.Empty;
            // Called so the shop's default warehouse and price group are cached for the stock and
            // price entries below.
            SetStock(out Warehouse);
            var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

            BaselinkerInput.AddProductWarehouse FillProduct = new BaselinkerInput.AddProductWarehouse();
            // An existing variant id makes the request update that variant.
            if (atributId > 0)
            {
               FillProduct.product_id = atributId;
            }
            FillProduct.inventory_id = Wejscie.MagazynId.ToString();
            FillProduct.parent_id = ProductId;
            FillProduct.text_fields = _text_fields;
            FillProduct.category_id = IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId);
            FillProduct.stock = new Dictionary<string, int>();
            // The quantity is truncated to int, and only the default price group gets a price.
            FillProduct.stock.Add(defaultSetting.Warehouse, decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc));
            FillProduct.prices = new Dictionary<string, decimal>();
            FillProduct.prices.Add(defaultSetting.PriceGroup, Wejscie.Produkt.Cena.Brutto.p_Cena);
            FillProduct.sku = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
               FillProduct.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;

            var shops = new Eksport.Shops.RRUP();
            var addProduct = shops.Send<BaselinkerOutput.AddProductWarehouse>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "addInventoryProduct",
                                                                  FillProduct
                                                                  );
            if (addProduct != null && addProduct.status.ToLower() == "success")
            {
               // The output records the parent id as the shop id and the returned id as the
               // variant, under the variant symbol p_PNcecha.
               AddProduktOutPut(ProductId, addProduct.product_id.Value, Wejscie, Wejscie.Produkt.Wlasciwosci.p_PNcecha);
               ret = true;
            }
            else
            {
               evLog.Add(shops.SetError(addProduct?.error_code, addProduct?.error_message, FillProduct.sku));
               ret = false;
            }


         }

         return ret;
      }
      /// <summary>
      /// Looks for a variant by SKU first and then by a name equal to the joined feature values.
      /// SingleOrDefault over DefaultIfEmpty(0) gives 0 when nothing matches and throws
      /// InvalidOperationException for several matches. That exception is logged and turns into -1.
      /// A -1 from the SKU step skips the name step, because that step runs only when the id is 0.
      /// Null variants give 0.
      /// </summary>
      private int FindVariant(BaselinkerOutput.GetProductsDataWarehouse.Product product, string variantSku, string features)
      {
         int variantId = 0;
         try
         {
            variantId = product.variants?.Where(x => x.Value.sku == variantSku)?.Select(x => x.Key)?.DefaultIfEmpty(0)?.SingleOrDefault() ?? 0;
         }
         catch (InvalidOperationException ex)
         {
            variantId = -1;
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
               ErrMsg = $"Produkt o id {product.product_id} posiada więcej niż jeden wariant o symbolu {variantSku}",
               ShopId = Wejscie.IdUstawienia,
               StackTrace = ex.StackTrace,
               SKU = variantSku,
               Type = bralaVik.Helpers.New.EventType.ExceptionError
            });
         }
         try
         {

            variantId = variantId == 0 ? product.variants?.Where(x => x.Value.name == features)?.Select(x => x.Key)?.DefaultIfEmpty(0)?.SingleOrDefault() ?? 0 : variantId;
         }
         catch (InvalidOperationException ex)
         {
            variantId = -1;
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
               ErrMsg = $"Produkt o id {product.product_id} posiada więcej niż jeden wariant o cechach {features}",
               ShopId = Wejscie.IdUstawienia,
               StackTrace = ex.StackTrace,
               SKU = variantSku,
               Type = bralaVik.Helpers.New.EventType.ExceptionError
            });
         }
         return variantId;
      }

      /// <summary>
      /// Keeps the non-blank values of the five attribute slots in slot order.
      /// </summary>
      private List<string> GatherFeatureValues(Atrybut attributeData)
      {
         List<string> features = new List<string>();
         AddFeatureValue(attributeData.Wartosc, features);
         AddFeatureValue(attributeData.Wartosc2, features);
         AddFeatureValue(attributeData.Wartosc3, features);
         AddFeatureValue(attributeData.Wartosc4, features);
         AddFeatureValue(attributeData.Wartosc5, features);
         return features;
      }

      private void AddFeatureValue(string featureValue, List<string> featureValueCollection)
      {
         if (!string.IsNullOrWhiteSpace(featureValue))
         {
            featureValueCollection.Add(featureValue);
         }
      }

      /// <summary>
      /// Sets the stock of every product linked in the package to 0 in the default warehouse. The
      /// linked products come from the database through DanezBazy. The ids are sent in chunks of up
      /// to 200 per request. It returns false if any chunk's response is null, and the remaining
      /// chunks are still sent.
      /// </summary>
      public bool Ukryj(DateTime _data)
      {
         var shops = new Eksport.Shops.RRUP();
         string Warehouse = string.Empty;
         // Called so the default warehouse is cached for this shop.
         SetStock(out Warehouse);
         var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

         bool ret = true;

         UpdateProductsQuantityWarehouse products = new UpdateProductsQuantityWarehouse();
         products.inventory_id = (int)Wejscie.MagazynId;
         products.products = new Dictionary<int, Dictionary<string, int>>();
         UpdateProductsQuantityWarehouse products2 = new UpdateProductsQuantityWarehouse();
         products2.inventory_id = (int)Wejscie.MagazynId;
         products2.products = new Dictionary<int, Dictionary<string, int>>();
         var data = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, this.evLog);

         // One stock map holding 0 is shared by every product entry. It is never changed after
         // this line.
         Dictionary<string, int> stock = new Dictionary<string, int>();
         stock.Add(defaultSetting.Warehouse, 0);

         // Rows without a positive shop id are skipped, and each id is taken once.
         foreach (var product in data.Where(a => a.psk_IdSklepu.HasValue && a.psk_IdSklepu.Value > 0))
         {
            if (!products.products.ContainsKey((int)product.psk_IdSklepu.Value))
            {
               products.products.Add((int)product.psk_IdSklepu.Value, stock);
            }
         }

         foreach (var prod_id_col in products.products.Select(x => x.Key).Distinct().ToList().ChunkBy(200))
         {
            // Each chunk gets a fresh payload map, so a request carries only that chunk's ids.
            products2.products = new Dictionary<int, Dictionary<string, int>>();
            foreach (var prod_id in prod_id_col)
            {
               products2.products.Add(prod_id, stock);
            }

            var resposeStatus = shops.Send<MassUpdateResponse>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "updateInventoryProductsStock", products2);
            if (resposeStatus == null)
            {
               ret = false;
               evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
               {
                  ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + resposeStatus?.error_message,
                  ShopId = Wejscie.IdUstawienia,
                  Type = bralaVik.Helpers.New.EventType.Error
               });
            }
         }

         return ret;
      }

      /// <summary>
      ///   Pobiera dane produktów do obiektu.
      /// </summary>
      /// <param name="withOutProducts">Flaga określająca czy w obiecie obsługiwane będą produkty.</param>
      public List<DictionaryShop> GetDane(bool withOutProducts)
      {
         // Always returns a new empty list, whatever the flag.
         return new List<DictionaryShop>();
      }

      /// <summary>
      /// Imports the inventory into the ERP's DataSet layout. Table 0 receives one row per product,
      /// table 1 one row per variant and table 5 one row per image. The first image of each product
      /// is marked as default. Stock and price come from the default warehouse and price group, as
      /// set in DownloadBaseLinkerProducts.
      /// </summary>
      public DataSet PobierzProdukty()
      {
         DataSet ds = ProduktyPomoc.GetDS();
         var products = DownloadBaseLinkerProducts();
         foreach (var p in products)
         {


            System.Data.DataRow row = ds.Tables[0].NewRow();
            row["Eksport"] = true;
            row["JM"] = "szt.";
            row["Id"] = p.product_id;
            row["Symbol_dostawca"] = string.Empty;
            // With SymbolToId the product id is the symbol. Otherwise the EAN is used when the SKU
            // is empty and the EAN is not, or else the SKU. Example: SKU "" and EAN "123" give
            // "123".
            row["Symbol"] = (Wejscie.Opcje.SymbolToId) ? $"{p.product_id}" : (!string.IsNullOrEmpty(p.ean) && string.IsNullOrEmpty(p.sku)) ? p.ean : p.sku;

            // The three description parts are joined with "<br />" breaks. A null part is
            // concatenated as an empty string.
            var opis = p.description + "<br />" + p.description_extra1 + "<br />" + p.description_extra2;
            row["EAN"] = p.ean;
            row["Nazwa"] = p.name;
            row["Producent"] = p.man_name;
            row["Stawka VAT [%]"] = p.tax_rate;
            row["Cena netto"] = p.price_netto;
            if (p.features != null)
            {
               if (p.features.Length > 0)
               {
                  foreach (var feat in p.features)
                  {
                     // Each feature pair replaces the placeholder "[o_param|name]" in the
                     // description with its value, using the first element as the name and the
                     // second as the value.
                     opis = opis.Replace($"[o_param|{feat[0]}]", feat[1]);
                  }
               }
            }
            row["Opis"] = opis;
            row["Cena hurt"] = p.price_wholesale_netto;
            row["Cena promo"] = 0;
            row["Cena zakup"] = 0;
            row["Ilość"] = p.quantity;
            row["Waga"] = p.weight;
            row["Kategoria"] = p.category_id;


            ds.Tables[0].Rows.Add(row);

            // Each variant row points at its parent through the product id, with the fixed feature
            // name "Wariant" and the variant name as its value.
            if (p.variants != null)
            {
               foreach (var v in p.variants)
               {
                  System.Data.DataRow varrow = ds.Tables[1].NewRow();
                  varrow["Produkt"] = p.product_id;
                  varrow["Cecha"] = "Wariant";
                  varrow["Wartosc"] = v.name;
                  varrow["Symbol"] = v.sku;
                  varrow["EAN"] = v.ean;
                  varrow["Ilość"] = v.quantity;
                  varrow["Cena"] = v.price;
                  varrow["Id"] = v.variant_id;

                  ds.Tables[1].Rows.Add(varrow);
               }

            }
            var domyslne = true;
            if (p.images != null)
            {
               foreach (var img_url in p.images)
               {
                  System.Data.DataRow zdjecia = ds.Tables[5].NewRow();

                  zdjecia["symbol"] = p.sku;
                  zdjecia["Sciezka"] = img_url;
                  // The flag is "1" only for the first image and "0" for the rest. Image rows use
                  // the product's SKU as their symbol.
                  zdjecia["Domyslne"] = (domyslne) ? "1" : "0";
                  zdjecia["IsAttribute"] = 0;
                  domyslne = false;
                  ds.Tables[5].Rows.Add(zdjecia);
               }
            }


         }
         return ds;
      }
      /// <summary>
      /// Lists every product id page by page, then fetches details in chunks of 50 ids per request.
      /// Each product takes its stock in the default warehouse and its price in the default price
      /// group, with 0 for a missing key. The net price is the gross price divided by one plus
      /// tax_rate / 100, rounded to two places. The wholesale price is always 0, and a chunk whose
      /// response is null is logged and skipped.
      /// </summary>
      private IEnumerable<Product> DownloadBaseLinkerProducts()
      {
         var ret = new List<Product>();
         var productList = GetProductsList();
         string warehouse = string.Empty;
         // Called so the default warehouse and price group are cached for this shop.
         SetStock(out warehouse);

         var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

         if (productList.Count() > 0)
         {

            var productsListParts = productList.Select(x => x.product_id).Distinct().ToList().ChunkBy(50);
            var shops = new Eksport.Shops.RRUP();
            foreach (var part in productsListParts)
            {
               var input = new BaselinkerInput.GetProductsDataWarehouse();
               input.inventory_id = (int)Wejscie.MagazynId;
               input.products = part;
               var produkty = shops.Send<BaselinkerOutput.GetProductsDataWarehouse>(new Eksport.Shops.RRUP.Input()
               {
                  Ustawienia = Wejscie.IdUstawienia,
                  ApiKey = Wejscie.Login,
                  Url = Wejscie.Url,
                  ConnStr = Wejscie.ConnStrEmo,
                  TimeOut = Wejscie.CzasPostoju
               },
                                                                     "getInventoryProductsData",
                                                                     input
                                                                     );

               if (produkty == null)
               {
                  evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                  {
                     ErrMsg = "Błąd podczas pobierania szczegółów produktów. " + produkty?.error_message,
                     ShopId = Wejscie.IdUstawienia,
                     SKU = string.Empty,
                     Type = bralaVik.Helpers.New.EventType.Error
                  });
               }
               else
               {
                  foreach (var produktItem in produkty.products)
                  {
                     // price2 receives the stock quantity and price1 the gross price of the
                     // default group. Both stay 0 when no value is found.
                     int price2 = 0;
                     decimal price1 = 0;
                     if (produktItem.Value.stock != null)
                     {
                        // TryGetValue sets the value to 0 when the warehouse key is missing.
                        produktItem.Value.stock.TryGetValue(defaultSetting.Warehouse, out price2);
                     }
                     if (produktItem.Value.prices != null)
                     {
                        produktItem.Value.prices.TryGetValue(defaultSetting.PriceGroup, out price1);
                     }
                     int int_id = 0;
                     int int_cat = 0;
                     // A key or category that is not numeric becomes 0.
                     int.TryParse(produktItem.Key, out int_id);
                     int.TryParse(produktItem.Value.category_id, out int_cat);
                     var product = new Product()
                     {
                        product_id = int_id,
                        category_id = int_cat,
                     };

                     // Only the "name" and "description" text fields are read. Other fields are
                     // ignored.
                     string tname = string.Empty;
                     string description = string.Empty;
                     if (produktItem.Value.text_fields != null)
                     {
                        foreach (var text_field in produktItem.Value.text_fields)
                        {
                           switch (text_field.Key)
                           {
                              case "name":
                                 tname = text_field.Value.ToString();
                                 break;
                              case "description":
                                 description = text_field.Value.ToString();
                                 break;
                           }
                        }
                     }
                     product.description = description;
                     product.name = tname;

                     product.quantity = price2;
                     product.sku = produktItem.Value.sku;
                     product.ean = produktItem.Value.ean;
                     product.images = produktItem.Value.images;
                     product.tax_rate = produktItem.Value.tax_rate;
                     // Each call can download the manufacturer list when the cache holds none for
                     // this shop.
                     product.man_name = GetManufacturerName(produktItem.Value.manufacturer_id);
                     product.price_netto = Math.Round(price1 / (1 + (produktItem.Value.tax_rate / 100)), 2);
                     product.price_wholesale_netto = new decimal(0);
                     // Like the product, a variant gets the stock and price of the default
                     // warehouse and price group, or 0.
                     product.variants = produktItem.Value.variants?.Select(variant => new Product.Variant
                     {
                        variant_id = variant.Key,
                        name = variant.Value.name,
                        sku = variant.Value.sku,
                        ean = variant.Value.ean,
                        quantity = variant.Value.stock != null && variant.Value.stock.TryGetValue(defaultSetting.Warehouse, out var variantQuantity) ? variantQuantity : 0,
                        price = variant.Value.prices != null && variant.Value.prices.TryGetValue(defaultSetting.PriceGroup, out var variantPrice) ? variantPrice : 0,
                     }).ToList();
                     ret.Add(product);
                  }
               }
            }
            return ret;


         }


         // Reached only when the listing returned no products.
         return new List<Product>();
      }
      /// <summary>
      /// Collects the inventory's product list from page 1 onward. The loop continues while a page
      /// returns exactly 1000 entries, so 2300 products take pages 1 and 2 of 1000 and page 3 of
      /// 300. Exactly 2000 products cost one more request that returns none. A null response logs
      /// an error and stops the loop, keeping the pages already read.
      /// </summary>
      private List<ProductListRow> GetProductsList()
      {
         List<ProductListRow> Products;

         var page = 1;
         var finish = 0;

         Products = new List<ProductListRow>();
         do
         {
            finish = 0;
            var shops = new Eksport.Shops.RRUP();
            var input = new BaselinkerInput.GetProductsListWarehouse();
            input.inventory_id = (int)Wejscie.MagazynId;
            // Each request is built with a new sender and payload, and only the page number
            // changes from one request to the next.
            input.page = page;
            var products = shops.Send<BaselinkerOutput.GetProductsListWarehouse>(new Eksport.Shops.RRUP.Input()
            {
               Ustawienia = Wejscie.IdUstawienia,
               ApiKey = Wejscie.Login,
               Url = Wejscie.Url,
               ConnStr = Wejscie.ConnStrEmo,
               TimeOut = Wejscie.CzasPostoju
            }, "getInventoryProductsList",
                                                               input
                                                               );

            if (products == null)
            {
               evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
               {
                  ErrMsg = "Błąd podczas pobierania listy produktów. " + products?.error_message,
                  ShopId = Wejscie.IdUstawienia,
                  Type = bralaVik.Helpers.New.EventType.Error
               });
            }
            else
            {
               // The page size decides whether another page is requested.
               finish = products.products.Count;
               // w tym miejscu dodamy pobrane dane do obiektu listy

               Products.AddRange(products.products.Select(a => new ProductListRow()
               {
                  product_id = a.Key,
                  ean = a.Value.ean,
                  name = a.Value.name,
                  price_brutto = 0,
                  quantity =0,
                  sku = a.Value.sku
               }));

            }
            // The page number rises even after a failed request, but the loop then ends because
            // finish is 0.
            page++;


         } while (finish == 1000);
         return Products;

      }

      /// <summary>
      ///   Aktualizaja cache
      /// </summary>
      /// <returns>Wartość określająca czy proces zakończył się sukcesem.</returns>
      public List<DictionaryShop> UpdateCache()
      {
         // Returns the current list as it is, without any request.
         return this.CacheObject;
      }

      /// <summary>
      ///   Wysyła cechę do sklepu.
      /// </summary>
      /// <param name="_lang">Kod języka cechy.</param>
      /// <param name="_symbol">Symbol cechy.</param>
      /// <param name="_name">Nazwa cechy.</param>
      /// <returns></returns>
      public bool WyslijWersje(string _lang, string _symbol, string _name)
      {
                  // Adds an info entry and always returns false.
                  evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                  {
                     ErrMsg = $"Not implemented",
                     ShopId = Wejscie.IdUstawienia,
                     Type = bralaVik.Helpers.New.EventType.Info
                  });
          return false;
      }

      /// <summary>
      /// Fields a quick-update item provides for the stock request: the ids that choose the payload
      /// key, the Message that excludes the item, and the quantity, where null means not sent.
      /// </summary>
      private interface IMassQuantityProductInfo
      {
         int BaseLinkerProductId { get; }
         int BaseLinkerVariantId { get; }
         string Message { get; }
         int? Quantity { get; }
      }

      /// <summary>
      /// Fields a quick-update item provides for the price request: the ids, the Message, the base
      /// gross price, the wholesale price and the VAT rate.
      /// </summary>
      private interface IMassPriceProductInfo
      {
         int BaseLinkerProductId { get; }
         int BaseLinkerVariantId { get; }
         string Message { get; }
         decimal GrossPrice { get; }
         decimal GrossPriceWholesale{ get; }
         int Vat { get; }
      }
   }
}
