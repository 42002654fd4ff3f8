/*
 * Sends quick price, stock, visibility and promotion updates for a batch of ERP items to a Magento
 * 2 store over its REST API, and adds helpers that build configurable products and attributes.
 * Szybka sends group tier prices first. It then resolves each item's store product id and stock
 * item id, from CacheObject or from a product lookup, and builds a product update. Each item is
 * then recorded for bulk handling, sent as a stock-only PUT, or sent as a full product PUT.
 * Warehouse (MSI) source items gathered along the way are POSTed in batches of 200 at the end.
 * Successes go to Wyjscie.Produkty and problems to evLog; the remaining methods each wrap one
 * endpoint or clean a string for use as an attribute code.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Login;
using ixraLio.Eksport.Interface.Produkt.TierPrices;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ixraLio.ERP;

#nullable disable
namespace ixraLio.Eksport.Interface.Produkt;

internal partial class Magento2 : IProdukt
{
  /// <summary>
  /// Returns false when an item's request fails or an exception escapes, but a later successful
  /// item sets result back to true, so the value reflects the most recent item whose request
  /// finished. MSI batch failures are logged only and do not change it.
  /// </summary>
  public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
  {
    bool result = true;
    try
    {
      // A fresh connection is made per call and authorized before any request; the website id
      // found here is later put into stock updates sent without a warehouse.
      Shops.Magento2 conn = new Shops.Magento2(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
      conn.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
      conn.ForceAuthorizationIfNecessary(this.Wejscie.Url);
      int webSiteId = Magento2.GetWebSiteId(this.Wejscie.Url, conn);
      List<int> webStoreId = Magento2.GetWebStoreId(this.Wejscie.Url, conn);
      // Each chunk becomes one PUT to products/tier-prices. The array is sized to the chunk, so
      // index fills every slot exactly once.
      foreach (List<GroupPrice> chunk in prices.ChunkBy<GroupPrice>(200))
      {
        TierPrices.Prices tierPrices = new TierPrices.Prices();
        tierPrices.prices = new TierPrices.Price[chunk.Count];
        int index = 0;
        foreach (GroupPrice groupPrice in chunk)
        {
          // A non-zero Discount is sent as a "discount" entry with its sign flipped, e.g. Discount
          // -15 gives price 15. A zero Discount sends Net as a "fixed" price. Qty is truncated by
          // the int cast, so 2.7 becomes 2, and every entry uses website_id 0.
          if (groupPrice.Discount != 0M)
          {
            decimal discount = groupPrice.Discount * -1M;
            tierPrices.prices[index] = new TierPrices.Price()
            {
              customer_group = groupPrice.Name,
              price_type = "discount",
              quantity = (int) groupPrice.Qty,
              sku = groupPrice.SKU,
              price = discount,
              website_id = 0
            };
          }
          else
          {
            tierPrices.prices[index] = new TierPrices.Price()
            {
              customer_group = groupPrice.Name,
              price_type = "fixed",
              quantity = (int) groupPrice.Qty,
              sku = groupPrice.SKU,
              price = groupPrice.Net,
              website_id = 0
            };
          }
          ++index;
        }
        conn.DoRequest<string>("products/tier-prices", SendHelperREST.TypeREST.PUT, tierPrices, false);
      }
      // lWarehouses is static and shared by all instances, so GetWarehouse runs only while the
      // list is empty. If no warehouse matches MagazynId, sourceCode stays empty.
      if (Magento2.lWarehouses.Count == 0)
        Magento2.lWarehouses = this.GetWarehouse();
      string sourceCode = string.Empty;
      Warehouse warehouse = Magento2.lWarehouses.Where<Warehouse>((System.Func<Warehouse, bool>) (a => a.Id == this.Wejscie.MagazynId)).FirstOrDefault<Warehouse>();
      if (warehouse != null)
        sourceCode = warehouse.SKU;
      List<Magento2.MsiSourceItem> msiSourceItemList = new List<Magento2.MsiSourceItem>();
      List<ProduktOutPut> target = new List<ProduktOutPut>();
      // Each item resolves its ids and builds its own update. Only the stock-only and full product
      // paths send a request per item.
      foreach (ixraLio.ERP.item produkt in xProdukt.Produkty)
      {
        int shopId = 0;
        long? stockItemId = new long?(0L);
        decimal stockQuantity;
        // A variant (Symbol3 set) takes its store id from AtrybutId. Otherwise SklepId is parsed,
        // and text that does not parse leaves shopId 0, which forces the lookup below.
        if (!string.IsNullOrEmpty(produkt.Symbol3))
          shopId = (int) produkt.AtrybutId;
        else
          int.TryParse(produkt.SklepId, out shopId);
        // Ilosc that does not parse leaves stockQuantity at 0, which is then sent as the quantity.
        decimal.TryParse(produkt.Ilosc, out stockQuantity);
        Zamowienia.Serialize.Magento.JSON.Products.Product shopProduct = null;
        decimal netPrice = produkt.Netto1;
        string shopSku = produkt.Symbol2;
        // The cache key uses Symbol3 as given, while the store lookup and URLs use
        // Symbol3.ReplaceSKU(), so both forms must stay consistent for cache hits.
        if (!string.IsNullOrEmpty(produkt.Symbol3))
          shopSku = produkt.Symbol3;
        // Only Stock entries are matched, and the first entry with this SKU wins.
        DictionaryShop dictionaryShop = this.CacheObject.Where<DictionaryShop>((System.Func<DictionaryShop, bool>) (a => a.Typ == TypDictionary.Stock && a.SKU == shopSku)).FirstOrDefault<DictionaryShop>();
        if (dictionaryShop != null)
        {
          long? id = dictionaryShop.Id;
          stockItemId = id;
          // A cache hit replaces the shop id with the one stored in AdditionalInformation; if that
          // does not parse, shopId becomes 0 and the REST lookup below runs.
          int.TryParse(dictionaryShop.AdditionalInformation, out shopId);
        }
        ProduktOutPut produktOutPut;
        // The lookup runs when no store id is known, or in stock-only mode when the stock item id
        // is 0. A null id from the cache does not trigger it, because a null compared with 0 is
        // false.
        if (shopId == 0 || (stockItemId == 0L && this.Wejscie.Opcje.TylkoStan))
        {
          if (!string.IsNullOrEmpty(produkt.Symbol3))
            shopProduct = Zamowienia.Magento2.GetProdukt(conn, produkt.Symbol3.ReplaceSKU());
          else
            shopProduct = Zamowienia.Magento2.GetProdukt(conn, produkt.Symbol2);
          int? shopStockItemId;
          if (shopProduct != null)
          {
            // A product without extension_attributes or stock_item yields 0 through the
            // null-conditional chain, and then no cache entry is added.
            shopStockItemId = shopProduct.extension_attributes?.stock_item?.item_id;
            stockItemId = new long?((long) shopStockItemId.GetValueOrDefault());
            if (stockItemId > 0L)
            {
              // The store product id goes into AdditionalInformation, so the next run for this SKU
              // reads it back into shopId. shopId itself is not set from shopProduct.id here, so
              // the update body can carry id 0 while the SKU in the URL still names the product.
              DictionaryShop dictionaryShop1 = new DictionaryShop()
              {
                AdditionalInformation = shopProduct.id.ToString(),
                Id = stockItemId,
                Name = produkt.Nazwa,
                SKU = shopSku,
                Typ = TypDictionary.Stock,
                ParentSKU = string.Empty
              };
              this.CacheObject.Add(dictionaryShop1);
            }
          }
        }
        // && binds tighter than ||, so this passes when the lookup found a product with a positive
        // id, or when shopId is already positive. Otherwise the warning at the end of the loop is
        // logged.
        if (shopProduct != null && shopProduct.id > 0 || shopId > 0)
        {
          // The SKU is rebuilt because the cache key above may hold Symbol3 without ReplaceSKU,
          // and requests need the replaced form.
          shopSku = produkt.Symbol2;
          if (!string.IsNullOrEmpty(produkt.Symbol3))
            shopSku = produkt.Symbol3.ReplaceSKU();
          // Visibility and status start as null and are filled only when WidokSzybka is set.
          Magento2.UdpateProduct updateProduct = new Magento2.UdpateProduct()
          {
            saveOptions = true,
            product = new Magento2.ProductUpdate()
            {
              id = shopId,
              price = new decimal?(netPrice),
              sku = shopSku,
              visibility = new int?(),
              status = new int?()
            }
          };
          if (this.Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
          {
            // Items without SymbolRodzica get visibility 4 and items with one get 1. Widok equal
            // to "on", in any case, gives status 1, and anything else gives 2.
            updateProduct.product.visibility = new int?(string.IsNullOrEmpty(produkt.SymbolRodzica) ? 4 : 1);
            updateProduct.product.status = !(produkt.Widok.ToLower() == "on") ? new int?(2) : new int?(1);
          }
          if (this.Wejscie.Opcje.CzyAktualizowac.StanSzybka || this.Wejscie.Opcje.TylkoStan)
          {
            // In stock-only mode the price is cleared so that the update carries stock only.
            if (this.Wejscie.Opcje.TylkoStan)
              updateProduct.product.price = new decimal?();
            // Without a warehouse, stock travels inside the product update as stock_item plus the
            // website id. With a warehouse, a source item is queued instead for the batched POST
            // after the loop.
            if (this.Wejscie.MagazynId == 0L)
            {
              Magento2.ProductUpdate product2 = updateProduct.product;
              Magento2.Extension_AttributesUpdate attributesUpdate = new Magento2.Extension_AttributesUpdate();
              Magento2.Stock_ItemUpdate2 stockItemUpdate2 = new Magento2.Stock_ItemUpdate2()
              {
                qty = new decimal?(stockQuantity),
                is_in_stock = new bool?(produkt.Dostepny.ToLower() == "on"),
                use_config_notify_stock_qty = produkt.UseDefaultNotifyQty
              };
              attributesUpdate.stock_item = stockItemUpdate2;
              attributesUpdate.website_ids = new int[1]{ webSiteId };
              product2.extension_attributes = attributesUpdate;
            }
            else
            {
              // The status starts from Dostepny, but UseDefaultNotifyQty wins when it has a value.
              // For example, Dostepny "on" with UseDefaultNotifyQty false gives status 0.
              int sourceItemStatus = produkt.Dostepny.ToLower() == "on" ? 1 : 0;
              if (produkt.UseDefaultNotifyQty.HasValue)
                sourceItemStatus = produkt.UseDefaultNotifyQty.Value ? 1 : 0;
              msiSourceItemList.Add(new Magento2.MsiSourceItem()
              {
                Quantity = stockQuantity,
                SourceCode = sourceCode,
                Sku = shopSku,
                Status = sourceItemStatus
              });
            }
          }
          // Promotion attributes are sent only when neither bezPromocji nor TylkoStan is set.
          if (!this.Wejscie.Opcje.bezPromocji && !this.Wejscie.Opcje.TylkoStan)
          {
            List<Magento2.Custom_attributesCode> specialPriceAttributes = new List<Magento2.Custom_attributesCode>();
            // Promocja must be "on" or "tak" in any case, and CenaPromo must be above 0 and below
            // Netto1. For example, Netto1 100 with CenaPromo 80 sends special_price 80 from today
            // until DataPromocji, while CenaPromo 100 goes to the else branch.
            if ((produkt.Promocja.ToLower() == "on" || produkt.Promocja.ToLower() == "tak") && produkt.CenaPromo > 0.0M && produkt.CenaPromo < produkt.Netto1)
            {
              specialPriceAttributes.Add(new Magento2.Custom_attributesCode()
              {
                attribute_code = "special_price",
                value = produkt.CenaPromo
              });
              specialPriceAttributes.Add(new Magento2.Custom_attributesCode()
              {
                attribute_code = "special_from_date",
                value = DateTime.Now.ToString("yyyy-MM-dd 00:00:01")
              });
              specialPriceAttributes.Add(new Magento2.Custom_attributesCode()
              {
                attribute_code = "special_to_date",
                value = produkt.DataPromocji
              });
            }
            else
            {
              // The three codes are sent with null values rather than left out, so the update
              // always carries the special price fields.
              specialPriceAttributes.Add(new Magento2.Custom_attributesCode()
              {
                attribute_code = "special_price",
                value = null
              });
              specialPriceAttributes.Add(new Magento2.Custom_attributesCode()
              {
                attribute_code = "special_to_date",
                value = null
              });
              specialPriceAttributes.Add(new Magento2.Custom_attributesCode()
              {
                attribute_code = "special_from_date",
                value = null
              });
            }
            updateProduct.product.custom_attributes = specialPriceAttributes.ToArray();
          }
          // Netto1 is written again after the promotion block, and stock-only mode keeps the price
          // null that was set earlier.
          if (!this.Wejscie.Opcje.TylkoStan)
            updateProduct.product.price = new decimal?(produkt.Netto1);
          // In bulk mode no request is sent for this item; an output record with the price and
          // quantity is built and added to the local target list instead.
          if (this.Wejscie.Opcje.BulkOperation)
          {
            produktOutPut = new ProduktOutPut();
            produktOutPut.Paczka = this.Wejscie.Opcje.PaczkaSK;
            produktOutPut.Sklep = this.Wejscie.IdUstawienia;
            produktOutPut.IdSklepu = (long) shopId;
            produktOutPut.Symbol = !string.IsNullOrWhiteSpace(produkt.Symbol3) ? produkt.Symbol3 : produkt.Symbol2;
            produktOutPut.Dystrybutor = produkt.Dystrybutor;
            produktOutPut.DBName = this.Wejscie.DBName;
            produktOutPut.Nazwa = produkt.Nazwa;
            produktOutPut.Data = DateTime.Now;
            produktOutPut.Status = new bool?(true);
            produktOutPut.Cena = new decimal?(produkt.Netto1);
            produktOutPut.Wirtualny = produkt.WirtualnyId;
            produktOutPut.IdAtrybutu = produkt.AtrybutId;
            produktOutPut.Ilosc = new decimal?(stockQuantity);
            produktOutPut.Produkt = Convert.ToInt32(produkt.KluczObcy);
            target.Add(produktOutPut);
          }
          else
          {
            // Stock-only updates without a warehouse use the smaller stockItems endpoint, but only
            // when a stock item id is known. With id 0 the code falls through to the full product
            // PUT, which carries a null price.
            if (this.Wejscie.MagazynId == 0L && this.Wejscie.Opcje.TylkoStan)
            {
              if (stockItemId > 0L)
              {
                Magento2.UpdateStock updateStock = new Magento2.UpdateStock()
                {
                  stockItem = new Magento2.UpdateStock.StockItem()
                  {
                    is_in_stock = new bool?(produkt.Dostepny.ToLower() == "on"),
                    qty = new decimal?(stockQuantity)
                  }
                };
                // ReplaceSlash is applied to the SKU so that it can sit in the URL path.
                conn.DoRequest<string>($"products/{Zamowienia.Magento2.ReplaceSlash(shopSku)}/stockItems/{stockItemId}", SendHelperREST.TypeREST.PUT, updateStock, false);
                // On success the record is added with a null Cena, since no price was sent, and
                // continue skips the full product PUT.
                if (conn.LastStatusCode == 200 /*0xC8*/)
                {
                  result = true;
                  produktOutPut = new ProduktOutPut();
                  produktOutPut.Paczka = this.Wejscie.Opcje.PaczkaSK;
                  produktOutPut.Sklep = this.Wejscie.IdUstawienia;
                  produktOutPut.IdSklepu = (long) shopId;
                  produktOutPut.Symbol = !string.IsNullOrWhiteSpace(produkt.Symbol3) ? produkt.Symbol3 : produkt.Symbol2;
                  produktOutPut.Dystrybutor = produkt.Dystrybutor;
                  produktOutPut.DBName = this.Wejscie.DBName;
                  produktOutPut.Nazwa = produkt.Nazwa;
                  produktOutPut.Data = DateTime.Now;
                  produktOutPut.Status = new bool?(true);
                  produktOutPut.Cena = new decimal?();
                  produktOutPut.Wirtualny = produkt.WirtualnyId;
                  produktOutPut.IdAtrybutu = produkt.AtrybutId;
                  produktOutPut.Ilosc = new decimal?(stockQuantity);
                  produktOutPut.Produkt = Convert.ToInt32(produkt.KluczObcy);
                  this.Wyjscie.Produkty.Add(produktOutPut);
                  continue;
                }
                // The parsed error message is logged when the connection has one; otherwise the
                // raw body is logged with the symbol.
                if (conn.LastErrorOccurred != null)
                  this.evLog.Add(new EventLogHelper()
                  {
                    ErrMsg = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastErrorOccurred.message} , Raw:{conn.LastResponseBody}",
                    ShopId = this.Wejscie.IdUstawienia,
                    SKU = produkt.Symbol2,
                    Type = EventType.Err
                  });
                else
                {
                  string symbol = !string.IsNullOrWhiteSpace(produkt.Symbol3) ? produkt.Symbol3 : produkt.Symbol2;
                  this.evLog.Add(new EventLogHelper()
                  {
                    ErrMsg = $"Produkt o symbolu:*{symbol}*.Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}",
                    ShopId = this.Wejscie.IdUstawienia,
                    SKU = symbol,
                    Type = EventType.Err
                  });
                }
                result = false;
                // After a failed stock-only PUT the full product PUT is skipped as well.
                continue;
              }
            }
            // The full update is sent by SKU, so it goes through even when shopId in the body is
            // 0.
            Magento2.ResponseProduct responseProduct1 = conn.DoRequest<Magento2.ResponseProduct>($"products/{Zamowienia.Magento2.ReplaceSlash(shopSku)}", SendHelperREST.TypeREST.PUT, updateProduct, false);
            // Success needs both status 200 and a body that deserializes, so a 200 with an empty
            // body is logged as an error.
            if (conn.LastStatusCode == 200 && responseProduct1 != null)
            {
              result = true;
              produktOutPut = new ProduktOutPut();
              produktOutPut.Paczka = this.Wejscie.Opcje.PaczkaSK;
              produktOutPut.Sklep = this.Wejscie.IdUstawienia;
              // The id returned by the store is recorded instead of shopId, which may have been 0 or
              // taken from the cache.
              produktOutPut.IdSklepu = (long) responseProduct1.id;
              produktOutPut.Symbol = !string.IsNullOrWhiteSpace(produkt.Symbol3) ? produkt.Symbol3 : produkt.Symbol2;
              produktOutPut.Dystrybutor = produkt.Dystrybutor;
              produktOutPut.DBName = this.Wejscie.DBName;
              produktOutPut.Nazwa = produkt.Nazwa;
              produktOutPut.Data = DateTime.Now;
              produktOutPut.Status = new bool?(true);
              produktOutPut.Cena = new decimal?(produkt.Netto1);
              produktOutPut.Wirtualny = produkt.WirtualnyId;
              produktOutPut.IdAtrybutu = produkt.AtrybutId;
              produktOutPut.Ilosc = new decimal?(stockQuantity);
              produktOutPut.Produkt = Convert.ToInt32(produkt.KluczObcy);
              this.Wyjscie.Produkty.Add(produktOutPut);
            }
            else
            {
              if (conn.LastErrorOccurred != null)
                this.evLog.Add(new EventLogHelper()
                {
                  ErrMsg = $"Błąd:{conn.LastStatusCode}, Opis:{conn.LastErrorOccurred.message} , Raw:{conn.LastResponseBody}",
                  ShopId = this.Wejscie.IdUstawienia,
                  SKU = produkt.Symbol2,
                  Type = EventType.Err
                });
              else
              {
                string symbol = !string.IsNullOrWhiteSpace(produkt.Symbol3) ? produkt.Symbol3 : produkt.Symbol2;
                this.evLog.Add(new EventLogHelper()
                {
                  ErrMsg = $"Produkt o symbolu:*{symbol}*.Błąd:{conn.LastStatusCode}, Opis:{conn.LastResponseBody}",
                  ShopId = this.Wejscie.IdUstawienia,
                  SKU = symbol,
                  Type = EventType.Err
                });
              }
              result = false;
            }
          }
        }
        else
        {
          // Reached when neither the cache, nor the parsed ids, nor the lookup gave a positive
          // store id, so nothing is sent for this item.
          string symbol = !string.IsNullOrWhiteSpace(produkt.Symbol3) ? produkt.Symbol3 : produkt.Symbol2;
          this.evLog.Add(new EventLogHelper()
          {
            ErrMsg = $"Produkt o symbolu:*{symbol}*" + " nie istnieje w bazie sklepu.",
            ShopId = this.Wejscie.IdUstawienia,
            SKU = symbol,
            Type = EventType.Warning
          });
        }
      }
      if (msiSourceItemList.Count > 0)
      {
        int batchSize = 200;
        // Skip and Take cut the list into batches of 200. For example, 450 items give starting
        // indexes 0, 200 and 400, and batches of 200, 200 and 50.
        for (int index = 0; index < msiSourceItemList.Count; index += batchSize)
        {
          List<Magento2.MsiSourceItem> batch = msiSourceItemList.Skip<Magento2.MsiSourceItem>(index).Take<Magento2.MsiSourceItem>(batchSize).ToList<Magento2.MsiSourceItem>();
          Magento2.SourceItemsRequest sourceItemsRequest = new Magento2.SourceItemsRequest()
          {
            SourceItems = batch
          };
          conn.DoRequest<string>("inventory/source-items", SendHelperREST.TypeREST.POST, sourceItemsRequest, false);
          // A failed batch is logged at Debug level with no SKU, and the next batch is still sent.
          if (conn.LastStatusCode != 200)
            this.evLog.Add(new EventLogHelper()
            {
              ErrMsg = "Błąd w metodzie szybkiej wysyłajacej (inventory/source-items). Opis:" + conn.LastResponseBody,
              ShopId = this.Wejscie.IdUstawienia,
              Type = EventType.Debug
            });
        }
      }
    }
    catch (Exception ex)
    {
      // An exception stops all remaining items and batches, but requests already sent stay applied
      // in the store.
      result = false;
      this.evLog.Add(new EventLogHelper()
      {
        ErrMsg = "Błąd w metodzie szybkiej. Opis: " + ex.Message,
        ShopId = this.Wejscie.IdUstawienia,
        StackTrace = ex.StackTrace,
        Type = EventType.Debug
      });
    }
    return result;
  }

  /// <summary>
  /// Overwrites the product under SKU, copying type, attribute set, visibility, status and weight
  /// from p and replacing its custom attributes. A null price becomes 0, and true is returned
  /// whatever the response.
  /// </summary>
  public static bool SetSimpleVariant(
    Shops.Magento2 conn,
    Zamowienia.Serialize.Magento.JSON.Products.Product p,
    string SKU,
    List<Magento2.Custom_attributesCode> custom)
  {
    bool simpleVariant = true;
    Magento2.AddProduct addProduct = new Magento2.AddProduct()
    {
      saveOptions = true,
      product = new Magento2.Product2()
      {
        id = p.id,
        type_id = p.type_id,
        attribute_set_id = new int?(p.attribute_set_id),
        price = p.price.GetValueOrDefault(),
        sku = SKU,
        custom_attributes = custom.ToArray(),
        visibility = new int?(p.visibility),
        status = new int?(p.status),
        weight = p.weight
      }
    };
    conn.DoRequest<Magento2.ResponseProduct>($"products/{Zamowienia.Magento2.ReplaceSlash(SKU)}", SendHelperREST.TypeREST.PUT, addProduct, false);
    return simpleVariant;
  }

  /// <summary>
  /// Builds a configurable option with one value index. isActive chooses a PUT to the existing
  /// option path ending in attribute_id, and otherwise a POST that creates the option. Unlike the
  /// product endpoints, the SKU is not passed through ReplaceSlash here. Success needs status 200
  /// and a non-blank body; an exception returns false with no log entry.
  /// </summary>
  private bool SetOptions(
    Shops.Magento2 conn,
    int product_id,
    string SKU,
    string name,
    int value,
    string attribute_id,
    bool isActive = false)
  {
    bool options = false;
    try
    {
      Magento2.AddOptions addOptions = new Magento2.AddOptions()
      {
        option = new Magento2.ConfigurableOption()
        {
          product_id = product_id,
          is_use_default = true,
          attribute_id = attribute_id,
          label = name,
          position = 0,
          values = new Magento2.Value[1]
          {
            new Magento2.Value()
            {
              value_index = value
            }
          }
        }
      };
      if (isActive)
      {
        string response = conn.DoRequest<string>($"configurable-products/{SKU}/options/{attribute_id}", SendHelperREST.TypeREST.PUT, addOptions, false);
        if (conn.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
        {
          options = true;
        }
        else
        {
          this.evLog.Add(new EventLogHelper()
          {
            ErrMsg = "Błąd:" + conn.LastStatusCode.ToString() + ", Opis:" + conn.LastResponseBody,
            ShopId = this.Wejscie.IdUstawienia,
            SKU = SKU,
            Type = EventType.Err
          });
          options = false;
        }
      }
      else
      {
        string response = conn.DoRequest<string>($"configurable-products/{SKU}/options", SendHelperREST.TypeREST.POST, addOptions, false);
        if (conn.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
        {
          options = true;
        }
        else
        {
          this.evLog.Add(new EventLogHelper()
          {
            ErrMsg = "Błąd:" + conn.LastStatusCode.ToString() + ", Opis:" + conn.LastResponseBody,
            ShopId = this.Wejscie.IdUstawienia,
            SKU = SKU,
            Type = EventType.Err
          });
          options = false;
        }
      }
    }
    catch (Exception)
    {
    }
    return options;
  }

  /// <summary>
  /// Links the product to one website. Success needs status 200 and a non-blank body, and an
  /// exception returns false without logging.
  /// </summary>
  private bool SetWebsite(Shops.Magento2 conn, string SKU, int website_id)
  {
    bool linked = false;
    try
    {
      Magento2.Website websiteLink = new Magento2.Website()
      {
        productWebsiteLink = new Magento2.Productwebsitelink()
        {
          sku = SKU,
          website_id = website_id
        }
      };
      string response = conn.DoRequest<string>($"products/{Zamowienia.Magento2.ReplaceSlash(SKU)}/websites", SendHelperREST.TypeREST.POST, websiteLink, false);
      if (conn.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
      {
        linked = true;
      }
      else
      {
        this.evLog.Add(new EventLogHelper()
        {
          ErrMsg = "Błąd:" + conn.LastStatusCode.ToString() + ", Opis:" + conn.LastResponseBody,
          ShopId = this.Wejscie.IdUstawienia,
          SKU = SKU,
          Type = EventType.Err
        });
        linked = false;
      }
    }
    catch (Exception)
    {
    }
    return linked;
  }

  /// <summary>
  /// Attaches a child SKU to a configurable parent. A failed response is parsed as an error object,
  /// and one specific error message, compared case-insensitively, is treated as success.
  /// </summary>
  private bool SetSimple(Shops.Magento2 conn, string SKU, string SKU_Wariant)
  {
    bool simple = false;
    try
    {
      Magento2.Simple child = new Magento2.Simple()
      {
        childSku = SKU_Wariant
      };
      string response = conn.DoRequest<string>($"configurable-products/{SKU}/child", SendHelperREST.TypeREST.POST, child, false);
      if (conn.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
      {
        simple = true;
      }
      else
      {
        // A body that is not JSON makes this throw, which the outer catch logs at Debug level,
        // returning false.
        Magento2.ErrorObject errorObject = JsonConvert.DeserializeObject<Magento2.ErrorObject>(conn.LastResponseBody);
        string errorText = $"Endpoint configurable-products/{SKU}/child : Błąd: {conn.LastStatusCode}, Opis: {errorObject?.message} ";
        if (errorObject != null)
        {
          if (errorObject.message.ToLower() == "Produkty zostały już dołączone".ToLower())
          {
            simple = true;
          }
          else
          {
            simple = false;
            // Both branches log the same Err entry; the only difference is that any parameters are
            // appended to the text first.
            if (errorObject.parameters != null && ((IEnumerable<string>) errorObject.parameters).Count<string>() > 0)
            {
              foreach (string parameter in errorObject.parameters)
                errorText += $", Parametr:{parameter}{Environment.NewLine} ";
              this.evLog.Add(new EventLogHelper()
              {
                ErrMsg = errorText,
                ShopId = this.Wejscie.IdUstawienia,
                SKU = SKU,
                Type = EventType.Err
              });
            }
            else
              this.evLog.Add(new EventLogHelper()
              {
                ErrMsg = errorText,
                ShopId = this.Wejscie.IdUstawienia,
                SKU = SKU,
                Type = EventType.Err
              });
          }
        }
        else
        {
          this.evLog.Add(new EventLogHelper()
          {
            ErrMsg = errorText,
            ShopId = this.Wejscie.IdUstawienia,
            SKU = SKU,
            Type = EventType.Err
          });
          simple = false;
        }
      }
    }
    catch (Exception ex)
    {
      this.evLog.Add(new EventLogHelper()
      {
        ErrMsg = ex.Message,
        ShopId = this.Wejscie.IdUstawienia,
        StackTrace = ex.StackTrace,
        Type = EventType.Debug
      });
    }
    return simple;
  }

  /// <summary>
  /// Creates a global, user-defined product attribute and returns the store's reply, or null when
  /// the request fails or throws. "select" inputs are filterable, searchable and comparable, use an
  /// int backend, and get one option labelled value. Other inputs use a text backend and have no
  /// options.
  /// </summary>
  public static Magento2.AttrItem SetAttributes(
    Shops.Magento2 conn,
    string name,
    string value,
    bool VisibleonCatalogPages = false,
    string frontend_input = "select")
  {
    Magento2.AttrItem attributes = null;
    string errorText = string.Empty;
    try
    {
      Magento2.AddAttribute addAttribute = new Magento2.AddAttribute();
      Magento2.Attribute attribute = new Magento2.Attribute();
      attribute.is_wysiwyg_enabled = false;
      attribute.is_html_allowed_on_front = false;
      attribute.used_for_sort_by = false;
      attribute.is_filterable = frontend_input == "select";
      attribute.is_filterable_in_search = false;
      attribute.is_visible_in_grid = false;
      attribute.position = 0;
      attribute.apply_to = new string[3]
      {
        "simple",
        "virtual",
        "configurable"
      };
      attribute.is_searchable = frontend_input == "select" ? "1" : "0";
      attribute.is_visible_in_advanced_search = "1";
      attribute.is_comparable = frontend_input == "select" ? "1" : "0";
      attribute.is_used_for_promo_rules = "0";
      attribute.is_visible_on_front = VisibleonCatalogPages ? "1" : "0";
      attribute.used_in_product_listing = "0";
      attribute.is_visible = true;
      attribute.scope = "global";
      // Example: "Kolor (Główny)" is lowercased, has its brackets removed and its space turned to
      // "_", and becomes "kolor_glowny" after the Polish letters are mapped.
      attribute.attribute_code = Magento2.UsunZnaki(name.ToLower(), true);
      attribute.frontend_input = frontend_input;
      attribute.entity_type_id = "4";
      attribute.is_required = false;
      Magento2.AttrOption[] attrOptionArray;
      if (!(frontend_input == "select"))
        attrOptionArray = null;
      else
        attrOptionArray = new Magento2.AttrOption[1]
        {
          new Magento2.AttrOption()
          {
            is_default = false,
            label = value,
            sort_order = 0,
            store_labels = new Magento2.Store_Labels[1]
            {
              new Magento2.Store_Labels()
              {
                label = value,
                store_id = 0
              }
            }
          }
        };
      attribute.options = attrOptionArray;
      attribute.is_user_defined = true;
      attribute.default_frontend_label = name;
      attribute.backend_type = frontend_input == "select" ? "int" : "text";
      attribute.default_value = string.Empty;
      attribute.is_unique = "0";
      addAttribute.attribute = attribute;
      attributes = conn.DoRequest<Magento2.AttrItem>("products/attributes", SendHelperREST.TypeREST.POST, addAttribute, false);
      if (conn.LastStatusCode == 200 && attributes != null)
        Magento2.AttributeSets(conn, attributes.attribute_code, frontend_input == "select" ? (VisibleonCatalogPages ? "Parametry" : "Warianty") : "EMO");
      else
        errorText = "Błąd:" + conn.LastStatusCode.ToString() + ", Opis:" + conn.LastResponseBody;
    }
    catch (Exception)
    {
    }
    return attributes;
  }

  /// <summary>
  /// Finds the named group, creates it when the lookup gives nothing, and then assigns the
  /// attribute to attribute set 4 with sort order 100. Returns false when the assign request does
  /// not give 200 with a non-blank body.
  /// </summary>
  public static bool AttributeSets(Shops.Magento2 conn, string attibute_code, string group)
  {
    bool assigned = true;
    string id = Magento2.GetGroupId(conn, group);
    if (string.IsNullOrEmpty(id))
      id = Magento2.SetGroupId(conn, group);
    try
    {
      Magento2.AssignAttribute assignAttribute = new Magento2.AssignAttribute()
      {
        attributeCode = attibute_code,
        attributeGroupId = int.Parse(id),
        attributeSetId = 4,
        sortOrder = 100
      };
      string response = conn.DoRequest<string>("products/attribute-sets/attributes", SendHelperREST.TypeREST.POST, assignAttribute, false);
      if (conn.LastStatusCode == 200 && !string.IsNullOrWhiteSpace(response))
        assigned = true;
      else
        assigned = false;
    }
    catch (Exception)
    {
    }
    return assigned;
  }

  /// <summary>
  /// Creates an attribute group in set 4, with the lowercased name as its code. Returns the new
  /// group's id, or null on a failed request or an exception.
  /// </summary>
  public static string SetGroupId(Shops.Magento2 conn, string name)
  {
    string groupId = null;
    string errorText = string.Empty;
    try
    {
      Magento2.AddGroup addGroup = new Magento2.AddGroup()
      {
        group = new Magento2.Group()
        {
          attribute_group_name = name,
          attribute_set_id = 4,
          extension_attributes = new Magento2.Extension_AttributesGroup()
          {
            attribute_group_code = name.ToLower(),
            sort_order = "100"
          }
        }
      };
      Magento2.Group group = conn.DoRequest<Magento2.Group>("products/attribute-sets/groups", SendHelperREST.TypeREST.POST, addGroup, false);
      if (conn.LastStatusCode == 200 && group != null)
        groupId = group.attribute_group_id;
      else
        errorText = "Błąd:" + conn.LastStatusCode.ToString() + ", Opis:" + conn.LastResponseBody;
    }
    catch (Exception)
    {
    }
    return groupId;
  }

  /// <summary>
  /// The lazy pattern removes each tag separately, so "&lt;b&gt;A&lt;/b&gt; x " gives "A x". Since
  /// . does not match newlines, a tag split across lines is left in place.
  /// </summary>
  public static string StripHTML(string input) => Regex.Replace(input, "<.*?>", string.Empty).Trim();

  /// <summary>
  /// Brackets and the listed punctuation and symbols are removed first, and then slashes become
  /// underscores. For example, "Rozmiar: 10-12 cm" loses the colon, its dash and spaces become "_",
  /// and it ends as "Rozmiar_10_12_cm".
  /// </summary>
  public static string UsunZnaki(
    string wejscie,
    bool polishChar = true,
    bool space = true,
    bool dash = true)
  {
    string wynik = wejscie.Replace("(", string.Empty).Replace(")", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty).Replace(".", string.Empty).Replace(";", string.Empty).Replace(":", string.Empty).Replace("+", string.Empty).Replace("%", string.Empty).Replace(",", string.Empty).Replace("&", string.Empty).Replace("™", string.Empty).Replace("®", string.Empty).Replace("©", string.Empty).Replace("/", "_").Replace("\\", "_");
    if (dash)
      wynik = wynik.Replace("-", "_");
    if (space)
      wynik = wynik.Replace(" ", "_");
    // Only the listed lower and upper case letters are mapped; any other accented letter passes
    // through unchanged.
    if (polishChar)
      wynik = wynik.Replace("ę", "e").Replace("Ę", "E").Replace("ó", "o").Replace("Ó", "O").Replace("ą", "a").Replace("Ą", "A").Replace("ś", "s").Replace("Ś", "S").Replace("ł", "l").Replace("Ł", "L").Replace("ż", "z").Replace("Ż", "Z").Replace("ź", "z").Replace("Ź", "Z").Replace("ń", "n").Replace("Ń", "N").Replace("ć", "c").Replace("Ć", "C");
    return wynik;
  }
}
