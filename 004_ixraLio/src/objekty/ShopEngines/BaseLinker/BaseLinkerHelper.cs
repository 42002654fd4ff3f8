/*
 * Finds products in the BaseLinker storage by SKU, falling back to EAN, can delete duplicate SKUs,
 * and reports each lookup as a ProductIdInfo. It also resolves the id of the storage named
 * BaseLinkerStorageName and caches it per connector in a weak table, so the cache does not keep
 * connectors alive; the most recent id is also kept in a static field. Every call goes through
 * BaseLinkerConnector.SendRequest, so each lookup and delete is paced, and a null response is
 * treated as failure, with the connector's ErrorMsg copied into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Delete;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses;

namespace ixraLio.objekty.ShopEngines.BaseLinker
{
  public static class BaseLinkerHelper
  {
    public const string BaseLinkerStorageName = "Magazyn BaseLinker";
    /// <summary>
    /// Cached per connector; this field keeps the id last loaded, "-1" until the first lookup succeeds.
    /// </summary>
    private static string baseLinkerStorageId = "-1";
    private static readonly ConditionalWeakTable<BaseLinkerConnector, string> connectorStorageIds = new ConditionalWeakTable<BaseLinkerConnector, string>();

    private static string GetStorageIdFor(BaseLinkerConnector baseLinkerConnector)
    {
      string storageId;
      // Falls back to the static id, which may belong to another connector or still be "-1" if no
      // connector has loaded one yet.
      return connectorStorageIds.TryGetValue(baseLinkerConnector, out storageId) ? storageId : baseLinkerStorageId;
    }

    public static string BaseLinkerStorageId
    {
      get { return BaseLinkerHelper.baseLinkerStorageId; }
    }

    /// <summary>
    /// Does nothing when this connector already has an id. Otherwise it takes the first storage
    /// whose name matches BaseLinkerStorageName exactly, case included.
    /// </summary>
    public static void LoadBaseLinkerStorageId(BaseLinkerConnector baseLinkerConnector)
    {
      string loadedStorageId;
      if (!connectorStorageIds.TryGetValue(baseLinkerConnector, out loadedStorageId))
      {
        // Any failure leaves nothing cached for this connector, so the next call tries the lookup again.
        var storages = baseLinkerConnector.SendRequest(new GetStoragesList());
        if (storages == null)
        {
          throw new Exception("Błąd podczas wczytywania identyfikatora głównego magazynu BaseLinkera. " + baseLinkerConnector.ErrorMsg);
        }

        var baseLinkerStorage = storages.storages
          .Where(a => a.name == BaseLinkerHelper.BaseLinkerStorageName).FirstOrDefault();

        if (baseLinkerStorage == null)
        {
          throw new Exception("Nie odnaleziono podstawowego magazynu BaseLinkera.");
        }

        // The static field is set after the table, so it always holds the last successful load
        // across all connectors.
        connectorStorageIds.Add(baseLinkerConnector, baseLinkerStorage.storage_id);
        baseLinkerStorageId = baseLinkerStorage.storage_id;
      }
    }

    public class searchProduct
    {
      public string SKU { get; set; }
      public string EAN { get; set; }
    }

    /// <summary>
    /// Wraps the batch search; one input gives exactly one result, because every distinct symbol
    /// adds one entry.
    /// </summary>
    public static ProductIdInfo SearchProductIdBySymbol(BaseLinkerConnector baseLinkerConnector, string sku, string EAN, bool findEAN, bool removeDuplicateProduct = false)
    {
      return SearchProductsIdsBySymbol(baseLinkerConnector, new searchProduct[] { new searchProduct() { SKU = sku, EAN = EAN } }, findEAN, removeDuplicateProduct).FirstOrDefault();
    }

    /// <summary>
    /// Odnajduje produkty w magazynie BaseLinker'a przypisane do podanych symboli produktów (SKU). Wyszukiwanie prowadzone jest po kolei dla każdego symbolu w oparciu o filtr zawierający SKU.
    /// Metoda "SendRequest" klasy BaseLinkerConnector, służąca do wykorzystywania BaseLinker API, odczekuje między kolejnymi zapytaniami.
    /// </summary>
    /// <param name="baseLinkerConnector">Obiekt komunikujący z API BaseLinkera</param>
    /// <param name="symbolsToSearch">Symbole, dla których kolejno zostanie prowadzona procedura wyszukiwania identyfikatora produktu w magazynie BaseLinker'a</param>
    /// <returns></returns>
    public static List<ProductIdInfo> SearchProductsIdsBySymbol(BaseLinkerConnector baseLinkerConnector, IEnumerable<searchProduct> symbolsToSearch, bool findEAN, bool removeDuplicateProduct)
    {
      GetProductsList request = new GetProductsList();
      var resultList = new List<ProductIdInfo>();

      // searchProduct does not override equality, so Distinct removes only repeated references,
      // and two objects with the same SKU are searched twice.
      foreach (var symbol in symbolsToSearch.Distinct())
      {
        // One request object is reused, and only its SKU filter changes for each symbol.
        request.filter_sku = symbol.SKU;

        var responseBase = baseLinkerConnector.SendRequest(request);

        if (responseBase == null)
        {
          resultList.Add(new ProductIdInfo(symbol.SKU, 0, string.Empty, ProductIdInfo.SearchStatus.SEARCH_ERROR, baseLinkerConnector.ErrorMsg));
        }
        else if (responseBase.products.Count == 0 & findEAN && !string.IsNullOrEmpty(symbol.EAN))
        {
          var product = SearchProductsIdsByEan(baseLinkerConnector, symbol.SKU, symbol.EAN);
          resultList.Add(product);
        }
        else
        {
          // Keeps the first product and deletes the rest one by one. A product leaves the list
          // only when its delete returns a response, so 3 matches with one failed delete leave 2,
          // reported as SKU_DUPLICATION.
          if (removeDuplicateProduct && responseBase.products.Count > 1)
          {
            foreach (var item in responseBase.products.Skip(1).ToList())
            {
              DeleteProduct deleteProduct = new DeleteProduct();
              deleteProduct.product_id = item.product_id;
              // The storage id comes from the per-connector cache filled when the connector was
              // constructed.
              deleteProduct.storage_id = GetStorageIdFor(baseLinkerConnector);
              var resultFromBaseLinker = baseLinkerConnector.SendRequest(deleteProduct);
              if (resultFromBaseLinker != null)
              {
                responseBase.products.Remove(item);
              }
            }
          }

          switch (responseBase.products.Count)
          {
            case 0:
              resultList.Add(new ProductIdInfo(symbol.SKU, 0, string.Empty, ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS, string.Empty));
              break;
            case 1:
              resultList.Add(new ProductIdInfo(symbol.SKU,
                responseBase.products[0].product_id, responseBase.products[0].name, ProductIdInfo.SearchStatus.OK, string.Empty));
              break;
            // With duplicates, the first product's id and name are still returned, whereas the EAN
            // search returns id 0.
            default:
              resultList.Add(new ProductIdInfo(symbol.SKU,
                responseBase.products[0].product_id, responseBase.products[0].name, ProductIdInfo.SearchStatus.SKU_DUPLICATION, string.Empty));
              break;
          }
        }
      }

      return resultList;
    }

    /// <summary>
    /// Unlike the SKU search, several EAN matches give id 0 with an empty name, so no product is
    /// picked. It also waits another 601 ms after the call, on top of the connector's own pacing.
    /// </summary>
    public static ProductIdInfo SearchProductsIdsByEan(BaseLinkerConnector baseLinkerConnector, string sku, string ean)
    {
      GetProductsList request = new GetProductsList();
      request.filter_ean = ean;
      var result = new ProductIdInfo(sku, 0, string.Empty, ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS, string.Empty);
      var responseBase = baseLinkerConnector.SendRequest(request);

      if (responseBase == null)
      {
        result = new ProductIdInfo(sku, 0, string.Empty, ProductIdInfo.SearchStatus.SEARCH_ERROR, baseLinkerConnector.ErrorMsg);
      }
      else
      {
        switch (responseBase.products.Count)
        {
          case 0:
            result = new ProductIdInfo(sku, 0, string.Empty, ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS, string.Empty);
            break;
          case 1:
            result = new ProductIdInfo(sku,
              responseBase.products[0].product_id, responseBase.products[0].name, ProductIdInfo.SearchStatus.OK, string.Empty);
            break;
          default:
            result = new ProductIdInfo(sku,
              0, string.Empty, ProductIdInfo.SearchStatus.SKU_DUPLICATION, string.Empty);
            break;
        }
      }
      System.Threading.Thread.Sleep(601);
      return result;
    }

    public class ProductIdInfo
    {
      public int Id { get; private set; }
      public string ProductName { get; private set; }
      public SearchStatus Status { get; private set; }
      public string SKU { get; private set; }
      public string SearchErrorDetails { get; private set; }

      /// <summary>
      /// Acts as a closed set of values: only the four static instances exist, so statuses are
      /// compared by reference. ToString gives the message, which is empty for OK.
      /// </summary>
      public sealed class SearchStatus
      {
        //ustalanie enum
        public static readonly SearchStatus OK = new SearchStatus(1, string.Empty);
        public static readonly SearchStatus SKU_DUPLICATION = new SearchStatus(2, "W magazynie BaseLinkera istnieje więcej niż jeden produkt o tym samym symbolu");
        public static readonly SearchStatus SKU_DOES_NOT_EXISTS = new SearchStatus(3, "Produkt nie istnieje w bazie sklepu");
        public static readonly SearchStatus SEARCH_ERROR = new SearchStatus(4, "Błąd podczas wyszukiwania produktu");

        private readonly string message;
        private readonly int value;

        private SearchStatus(int value, string message)
        {
          this.message = message;
          this.value = value;
        }
        public override string ToString()
        {
          return message;
        }
      }

      /// <summary>
      /// SKU is stored even on failure, so callers can match each result back to its input.
      /// </summary>
      public ProductIdInfo(string sku, int productId, string productName, ProductIdInfo.SearchStatus status,
        string searchErrorDetails)
      {
        this.SKU = sku;
        this.Id = productId;
        this.ProductName = productName;
        this.Status = status;
        this.SearchErrorDetails = searchErrorDetails;
      }
    }
  }
}
