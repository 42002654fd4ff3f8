/*
 * Finds warehouse products by SKU through BaseLinker inventory product-list requests and reports,
 * for each search item, the matched product id and name with a status. SearchProductsIdsBySymbol
 * does the work. For each item it filters by SKU and may fall back to SearchProductsIdsByEan when
 * the SKU lookup fails or finds nothing. It may also delete surplus duplicates, then classifies
 * how many products remain. SearchProductIdBySymbol wraps a single SKU/EAN pair in that loop.
 * Failed requests do not throw from here; they come back as SEARCH_ERROR entries carrying the
 * connector's ErrorMsg.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.ShopEngines.BaseLinker
{
    public static class BaseLinkerHelperWarehouse
    {
        /// <summary>
        /// Result of one lookup. Every property is set only by the constructor, and Id is 0 with an
        /// empty ProductName whenever no product was matched.
        /// </summary>
        public class ProductIdInfo
        {
            public int Id { get; private set; }

            public string ProductName { get; private set; }

            public SearchStatus Status { get; private set; }

            public string SKU { get; private set; }

            public string SearchErrorDetails { get; private set; }

            public ProductIdInfo(string sku, int productId, string productName, SearchStatus status, string searchErrorDetails)
            {
                SKU = sku;
                Id = productId;
                ProductName = productName;
                Status = status;
                SearchErrorDetails = searchErrorDetails;
            }

            /// <summary>
            /// Fixed set of four status instances that callers compare by reference; ToString
            /// yields the stored message, which is empty for OK.
            /// </summary>
            public sealed class SearchStatus
            {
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

                public override string ToString() => (message);
            }
        }

        /// <summary>
        /// The argument order differs from SearchProductsIdsBySymbol, which takes the connector
        /// after inventory_id. The loop adds exactly one entry per item, so for this single item
        /// FirstOrDefault always returns that entry.
        /// </summary>
        public static ProductIdInfo SearchProductIdBySymbol(BaseLinkerConnector baseLinkerConnector, int inventory_id, string sku, string EAN, bool findEAN, bool removeDuplicateProduct = false)
        {
            return SearchProductsIdsBySymbol(inventory_id, baseLinkerConnector, new searchProduct[] { new searchProduct() { SKU = sku, EAN = EAN } }, findEAN, removeDuplicateProduct).FirstOrDefault();
        }
        public class searchProduct
        {
            public string SKU { get; set; }
            public string EAN { get; set; }
        }
        /// <summary>
        /// Returns one entry per element left after Distinct, in that order, whatever the outcome
        /// of each lookup.
        /// </summary>
        public static List<ProductIdInfo> SearchProductsIdsBySymbol(int inventory_id, BaseLinkerConnector baseLinkerConnector, IEnumerable<searchProduct> symbolsToSearch, bool findEAN, bool removeDuplicateProduct)
        {
            // One request object is reused for every item. inventory_id and filter_sku are
            // overwritten on each pass, and filter_ean is never set on it.
            GetProductsListWarehouse request = new GetProductsListWarehouse();
            List<ProductIdInfo> productsIds = new List<ProductIdInfo>();

            // Distinct uses searchProduct's default reference equality, so two separate objects
            // with the same SKU are each searched.
            foreach (searchProduct symbol in symbolsToSearch.Distinct())
            {
                request.inventory_id = inventory_id;
                request.filter_sku = symbol.SKU;
                var response = baseLinkerConnector.SendRequest(request);

                // A null response means the request failed. With EAN fallback enabled and an EAN
                // present, the failure is not reported and the EAN lookup's result is used
                // instead.
                if (response == null)
                {
                    if (findEAN && (!string.IsNullOrEmpty(symbol.EAN)))
                    {
                        var searchEAN = SearchProductsIdsByEan(inventory_id, baseLinkerConnector, symbol.SKU, symbol.EAN);
                        productsIds.Add(searchEAN);
                    }
                    else
                    {
                        productsIds.Add(new ProductIdInfo(symbol.SKU, 0, string.Empty, ProductIdInfo.SearchStatus.SEARCH_ERROR, baseLinkerConnector.ErrorMsg));
                    }

                    continue;
                }

                // Zero SKU matches with a usable EAN goes to the EAN lookup, whose result keeps
                // this item's SKU.
                if (response.products.Count == 0 && findEAN && (!string.IsNullOrEmpty(symbol.EAN)))
                {
                    var searchEAN = SearchProductsIdsByEan(inventory_id, baseLinkerConnector, symbol.SKU, symbol.EAN);
                    productsIds.Add(searchEAN);
                    continue;
                }

                if (removeDuplicateProduct && response.products.Count > 1)
                {
                    // The first product in the dictionary's enumeration order is kept, and ToList
                    // copies the rest so the dictionary can be changed inside the loop. Only
                    // deletions that got a non-null reply are removed locally. For example, three
                    // matches with one failed delete leave a count of 2 and a SKU_DUPLICATION
                    // result.
                    foreach (var product in response.products.Skip(1).ToList())
                    {
                        var deleteProduct = new Requests.Delete.DeleteProduct();
                        deleteProduct.product_id = product.Key;

                        if (baseLinkerConnector.SendRequest(deleteProduct) != null)
                        {
                            response.products.Remove(product.Key);
                        }
                    }
                }

                switch (response.products.Count)
                {
                    case 0:
                        productsIds.Add(new ProductIdInfo(symbol.SKU, 0, string.Empty, ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS, string.Empty));
                        break;
                    case 1:
                        var singleProduct = response.products.FirstOrDefault();
                        productsIds.Add(new ProductIdInfo(symbol.SKU, singleProduct.Key, singleProduct.Value.name, ProductIdInfo.SearchStatus.OK, string.Empty));
                        break;
                    // Two or more matches still report the first product's id and name, flagged as
                    // a duplicate.
                    default:
                        var firstProduct = response.products.FirstOrDefault();
                        productsIds.Add(new ProductIdInfo(symbol.SKU, firstProduct.Key, firstProduct.Value.name, ProductIdInfo.SearchStatus.SKU_DUPLICATION, string.Empty));
                        break;
                }
            }

            return productsIds;
        }

        /// <summary>
        /// Applies the same count-based classification as the SKU path but filters by EAN. The
        /// returned entry carries the caller's sku, not the EAN.
        /// </summary>
        public static ProductIdInfo SearchProductsIdsByEan(int inventory_id, BaseLinkerConnector baseLinkerConnector, string sku, string ean)
        {
            GetProductsListWarehouse request = new GetProductsListWarehouse();
            request.inventory_id = inventory_id;
            request.filter_ean = ean;

            // Every path below replaces this initial value.
            var productId = new ProductIdInfo(sku, 0, string.Empty, ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS, string.Empty);
            var response = baseLinkerConnector.SendRequest(request);

            if (response == null)
            {
                productId = new ProductIdInfo(sku, 0, string.Empty, ProductIdInfo.SearchStatus.SEARCH_ERROR, baseLinkerConnector.ErrorMsg);
                return productId;
            }

            switch (response.products.Count)
            {
                case 0:
                    productId = new ProductIdInfo(sku, 0, string.Empty, ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS, string.Empty);
                    break;
                case 1:
                    var singleProduct = response.products.FirstOrDefault();
                    productId = new ProductIdInfo(sku, singleProduct.Key, singleProduct.Value.name, ProductIdInfo.SearchStatus.OK, string.Empty);
                    break;
                default:
                    var firstProduct = response.products.FirstOrDefault();
                    productId = new ProductIdInfo(sku, firstProduct.Key, firstProduct.Value.name, ProductIdInfo.SearchStatus.SKU_DUPLICATION, string.Empty);
                    break;
            }

            return productId;
        }
    }
}
