/*
 * Synchronizes products between the ERP side and a Linnworks inventory over its REST API, through
 * the static Shops.Linnworks helper. Dokladna sends the single product held in Wejscie, adding or
 * updating it and then writing its extended properties and stock level. Szybka pushes bulk stock
 * levels and unit costs for a package of products that already exist in Linnworks, and Ukryj sets
 * stock to zero for the shop's stored products. PobierzProdukty reads the inventory and its images
 * back into a DataSet. Each operation that calls the API first calls ForceAuthorizationIfNecessary
 * and shares the static category and location lists, which are loaded on first use; Dokladna and
 * Szybka record their failures in evLog and append successfully sent products to Wyjscie.Produkty.
 */
#nullable disable
namespace ixraLio.Eksport.Interface.Produkt;

using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.Eksport.Shops.Definitions.Linnworks;
using ixraLio.Eksport.Shops.Definitions.Linnworks.GetItem;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.ItemsImages;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Result;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;

/// <summary>
/// Linnworks implementation of IProdukt; callers fill Wejscie before calling an operation and read
/// Wyjscie and evLog afterwards.
/// </summary>
internal class Linnworks : IProdukt
{
	/// <summary>
	/// Creates empty input, output, event log and cache, so the lists can be appended to without
	/// null checks.
	/// </summary>
	public Linnworks()
	{
		Wejscie = new input();
		Wyjscie = new output();
		evLog = new System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper>();
		CacheObject = new List<DictionaryShop>();
	}

	/// <summary>
	/// Returned unchanged by UpdateCache; nothing in this class fills it.
	/// </summary>
	public List<DictionaryShop> CacheObject { get; set; }

	/// <summary>
	/// Collects warnings and errors from every operation, tagged with Wejscie.IdUstawienia as
	/// ShopId.
	/// </summary>
	public System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

	public czegoSzukac szukajCo { get; set; }

	public string szukajNazwa { get; set; }

	public input Wejscie { get; set; }

	public output Wyjscie { get; set; }

	/// <summary>
	/// Static, so one category list is shared by all instances; it is loaded once when null and
	/// never reloaded here.
	/// </summary>
	private static List<Shops.Definitions.Linnworks.Inventory.Category> lCategories { get; set; }

	/// <summary>
	/// Static list of stock locations, loaded once on first use; used to turn Wejscie.MagazynId
	/// into a location GUID.
	/// </summary>
	private static List<Shops.Definitions.Linnworks.Inventory.Location> lLocations { get; set; }

	/// <summary>
	/// Returns an empty list, so no extra SKUs are reported for this shop.
	/// </summary>
	public List<Interface.Status.ShopStatus> OtherSKU()
	{
		return new List<Interface.Status.ShopStatus>();
	}

	public List<DictionaryShop> UpdateCache()
	{
		return CacheObject;
	}

	/// <summary>
	/// Fetches all categories from Inventory/GetCategories and turns a null response into an empty
	/// list, so callers can run LINQ on it.
	/// </summary>
	private List<Shops.Definitions.Linnworks.Inventory.Category> PobierzKategorie()
	{
		Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

		List<Shops.Definitions.Linnworks.Inventory.Category> kategorie = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Inventory.Category>>("Inventory/GetCategories", SendHelperREST.TypeREST.GET);

		if (kategorie == null)
		{
			kategorie = new List<Shops.Definitions.Linnworks.Inventory.Category>();
		}

		return kategorie;
	}

	/// <summary>
	/// Looks up one SKU and returns the StockItemId of the first match, or null when the response
	/// or its item list is empty; Dokladna reads null as "product is new".
	/// </summary>
	private Guid? GetSKU(string SKU)
	{
		GetItem getItemSKU = new GetItem
		{
			SKUS = new List<string> { SKU }
		};

		GetItemRequest getItemRequestSKU = new GetItemRequest
		{
			request = JsonConvert.SerializeObject(getItemSKU)
		};

		var searchSKU = Shops.Linnworks.DoRequest<GetItemResponse>("Inventory/GetStockItemIdsBySKU", SendHelperREST.TypeREST.POST, false, getItemRequestSKU);

		if (searchSKU != null && searchSKU.Items != null && searchSKU.Items.Count() > 0)
		{
			return searchSKU.Items.FirstOrDefault().StockItemId;
		}

		return null;
	}

	/// <summary>
	/// Batch form of the lookup: sends all SKUs in one request and returns the matched items, or an
	/// empty list, so callers test membership by comparing SKU.
	/// </summary>
	private List<ItemSKU> GetSKU(List<string> SKUs)
	{
		GetItem getItemSKU = new GetItem
		{
			SKUS = SKUs
		};

		GetItemRequest getItemRequestSKU = new GetItemRequest
		{
			request = JsonConvert.SerializeObject(getItemSKU)
		};

		var searchSKU = Shops.Linnworks.DoRequest<GetItemResponse>("Inventory/GetStockItemIdsBySKU", SendHelperREST.TypeREST.POST, false, getItemRequestSKU);

		if (searchSKU != null && searchSKU.Items != null && searchSKU.Items.Count() > 0)
		{
			return searchSKU.Items.ToList();
		}

		return new List<ItemSKU>();
	}

	/// <summary>
	/// Reads the extended properties of one stock item; a null or empty response gives an empty
	/// list, so Dokladna then creates all of its properties.
	/// </summary>
	private List<Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty> GetExtended(Guid sku)
	{
		Shops.Definitions.Linnworks.Inventory.GetInventoryItemExtendedProperties getItemSKU = new Shops.Definitions.Linnworks.Inventory.GetInventoryItemExtendedProperties
		{
			inventoryItemId = sku
		};

		var search = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty>>("Inventory/GetInventoryItemExtendedProperties", SendHelperREST.TypeREST.POST, false, getItemSKU);

		if (search != null && search.Count() > 0)
		{
			return search.ToList();
		}

		return new List<Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty>();
	}

	public bool Dokladna()
	{
		// Sent as TaxRate whenever VAT is to be written.
		int tax = -1;
		bool ret = true;

		#region Przygotowania do wysylki produktu przez API
		try
		{
			Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

			int categoryId = 0;
			int productCategory;

			int.TryParse(Wejscie.Produkt.Cena.p_VAT, out productCategory);

			int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out categoryId);

			// A null result means the SKU is not in Linnworks; every "|| !sku.HasValue" below then
			// forces that field to be written for a new item.
			Guid? sku = GetSKU(Wejscie.Produkt.Wlasciwosci.p_PN);
			
			// Loaded lazily into the static field, so later calls reuse the first result.
			if (lCategories == null)
			{
				lCategories = PobierzKategorie();
			}

			if (lLocations == null)
			{
				lLocations = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Inventory.Location>>("Inventory/GetStockLocations", SendHelperREST.TypeREST.GET);
			}

			// The first category is the fallback; it is replaced only if one has a
			// ProductCategoryId equal to the numeric KategoriaId, e.g. "12" matches a category
			// with ProductCategoryId 12.
			var category = lCategories.FirstOrDefault();

			Guid? categoryIdGuid = null;

			if (category != null)
			{
				categoryIdGuid = category.CategoryId;
			}

			if (int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out var _category_id))
			{
				var matchedCategory = lCategories.Where(a => a.ProductCategoryId == _category_id).FirstOrDefault();

				if (matchedCategory != null)
				{
					category = matchedCategory;
					categoryIdGuid = category.CategoryId;
				}
			}

			#endregion
			#region Dodanie produktu

			string deafultStock = string.Empty;

			// Finds the location whose integer id equals MagazynId; with no match deafultStock
			// stays empty and new Guid on it throws later.
			foreach (Shops.Definitions.Linnworks.Inventory.Location loc in lLocations)
			{
				if (loc.StockLocationIntId == Wejscie.MagazynId)
				{
					deafultStock = loc.StockLocationId;
					break;
				}
			}

			// StockItemId reuses the existing GUID so the update targets the same item, or a fresh
			// GUID for a new one; StockItemIntId is sent only when SklepId is positive.
			Shops.Definitions.Linnworks.Inventory.StockItem chItem = new Shops.Definitions.Linnworks.Inventory.StockItem
			{
				Available  = 1,
				BatchNumberScanRequired  = false,
				CreationDate  = DateTime.Now,
				Due  = 0,
				InOrder  = 0,
				isBatchedStockType  = false,
				InventoryTrackingType  = 0,
				IsCompositeParent  = false,
				ItemNumber  = Wejscie.Produkt.Wlasciwosci.p_PN,
				PostalServiceId  = null,
				PackageGroupName  = string.Empty,
				MinimumLevel  = 0,
				PackageGroupId = null,
				SerialNumberScanRequired = false,
				StockItemId = sku.HasValue == true ? sku : Guid.NewGuid(),
				StockItemIntId  = Wejscie.Produkt.Wlasciwosci.SklepId <= 0 ? null : (int?)Wejscie.Produkt.Wlasciwosci.SklepId,
				PostalServiceName = null,
			};

			// Each block below writes a field group only when its update flag is set or the
			// product is new.
			if (Wejscie.Opcje.CzyAktualizowac.JM || !sku.HasValue)
			{
				chItem.Depth = Wejscie.Produkt.Wlasciwosci.p_Glebokosc;
				chItem.Height = Wejscie.Produkt.Wlasciwosci.p_Wysokosc;
				chItem.Width = Wejscie.Produkt.Wlasciwosci.p_Szerokosc;
			}

			if (Wejscie.Opcje.CzyAktualizowac.EAN || !sku.HasValue)
			{
				chItem.BarcodeNumber = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
			}

			if (Wejscie.Opcje.CzyAktualizowac.Nazwa || !sku.HasValue)
			{
				chItem.ItemTitle = Wejscie.Produkt.Opis.p_Nazwa;
			}

			// Quantity is nulled explicitly when stock is not to be updated.
			if (Wejscie.Opcje.CzyAktualizowac.Stan || !sku.HasValue)
			{
				chItem.Quantity = Decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc);
			}
			else
			{
				chItem.Quantity = null;
			}

			if (Wejscie.Opcje.CzyAktualizowac.Wage || !sku.HasValue)
			{
				// Weight is multiplied by 1000, e.g. p_Waga 1.5 is sent as 1500.
				chItem.Weight = Wejscie.Produkt.Wlasciwosci.p_Waga * 1000;
			}

			if (Wejscie.Opcje.CzyAktualizowac.VAT || !sku.HasValue)
			{
				chItem.TaxRate = tax;
			}

			if (Wejscie.Opcje.CzyAktualizowac.CenaSRP || !sku.HasValue)
			{
				chItem.RetailPrice = Wejscie.Produkt.Cena.Brutto.p_Cena;
			}

			if (Wejscie.Opcje.CzyAktualizowac.Cena || !sku.HasValue)
			{
				// A purchase price of zero or less is sent as null.
				chItem.PurchasePrice = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu > 0 ? Wejscie.Produkt.Cena.Brutto.p_CenaZakupu : null;
			}

			if (Wejscie.Opcje.CzyAktualizowac.Kategoria || !sku.HasValue)
			{
				// Category is set only for a non-empty GUID, which happens when the category list
				// was empty.
				if (categoryIdGuid != null && categoryIdGuid != new Guid("00000000-0000-0000-0000-000000000000"))
				{
					chItem.CategoryId = categoryIdGuid ?? null;
					chItem.CategoryName = categoryIdGuid != null ? category.CategoryName : string.Empty;
				}
			}

			if (Wejscie.Opcje.CzyAktualizowac.Opis || !sku.HasValue)
			{
				chItem.MetaData = Wejscie.Produkt.Opis.p_Opis;
				chItem.ItemDescription = Wejscie.Produkt.Opis.p_Opis;
			}

			// MetaData gets the same description text as in the Opis block.
			if (Wejscie.Opcje.CzyAktualizowac.SEO || !sku.HasValue)
			{
				chItem.MetaData = Wejscie.Produkt.Opis.p_Opis;
			}

			// Runs after the price blocks above, so with ReplacePurchasePrice the net price
			// overrides PurchasePrice and RetailPrice is forced to 0.
			if (Wejscie.Opcje.CzyAktualizowac.Cena || !sku.HasValue)
			{
				if (Wejscie.Opcje.ReplacePurchasePrice)
				{
					chItem.PurchasePrice = Wejscie.Produkt.Cena.Netto.p_Cena;
					chItem.RetailPrice = 0;
				}
			}

			#region Paczka wlasciwosci rozszerzonych
			// Extended properties are keyed by ProperyName; CN code and country of origin are
			// added whenever present, the brand only when Producent updates are enabled.
			List<Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty> lexProp = new List<Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty>();

			if (!String.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.CodeCN))
			{
				// fkStockItemId uses chItem.StockItemId, which is always set above, so .Value does
				// not throw.
				lexProp.Add(new Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty
				{
					fkStockItemId = chItem.StockItemId.Value,
					pkRowId = null,
					PropertyType = "string",
					PropertyValue = Wejscie.Produkt.Wlasciwosci.CodeCN,
					ProperyName = "Kod CN"
				});
			}

			if (!String.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.CountryOfOrigin))
			{
				lexProp.Add(new Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty
				{
					fkStockItemId = chItem.StockItemId.Value,
					pkRowId = null,
					PropertyType = "string",
					PropertyValue = Wejscie.Produkt.Wlasciwosci.CountryOfOrigin,
					ProperyName = "country_origin_code"
				});
			}

			if (Wejscie.Opcje.CzyAktualizowac.Producent && !String.IsNullOrEmpty(Wejscie.Produkt.Opis.p_Producent))
			{
				lexProp.Add(new Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty
				{
					fkStockItemId = chItem.StockItemId.Value,
					pkRowId = null,
					PropertyType = "string",
					PropertyValue = Wejscie.Produkt.Opis.p_Producent,
					ProperyName = "brand"
				});
			}
			#endregion

			// The stock item travels as a JSON string inside the request object.
			AddItem addItem = new AddItem()
			{
				inventoryItem = JsonConvert.SerializeObject(chItem)
			};

			ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.Item item = new Item
			{
				Code = string.Empty,
				Message = string.Empty
			};

			// Add for a new SKU, update for one found by GetSKU; both use the same payload.
			if (!sku.HasValue)
			{
				item = Shops.Linnworks.DoRequest<Item>("Inventory/AddInventoryItem", SendHelperREST.TypeREST.POST, false, addItem);
			}
			else
			{
				item = Shops.Linnworks.DoRequest<Item>("Inventory/UpdateInventoryItem", SendHelperREST.TypeREST.POST, false, addItem);
			}

			
			// A non-null body is treated as an error report unless its Code equals the SKU; a null
			// body with status 200 or 204 counts as success.
			if (item != null)
			{
				if (item.Code != Wejscie.Produkt.Wlasciwosci.p_PN)
				{
					ret = false;
					evLog.Add(new bralaVik.Helpers.New.EventLogHelper
					{
						ErrMsg = $"Błąd przy dodawaniu produktu *{Wejscie.Produkt.Wlasciwosci.p_PN}. Opis: {item.Message} ",
						ShopId = Wejscie.IdUstawienia,
						StackTrace = string.Empty,
						Type = bralaVik.Helpers.New.EventType.warning
					});
				}
			}
			else
			{
				if (Shops.Linnworks.LastStatusCode == 200 || Shops.Linnworks.LastStatusCode == 204)
				{
					#region Extended
					// Existing properties with a matching name get the new value and go to the
					// update call, and are removed from lexProp; what is left is created, e.g.
					// existing "brand" only means "Kod CN" and "country_origin_code" are created.
					if (lexProp.Count > 0)
					{
						List<Shops.Definitions.Linnworks.Inventory.StockItemExtendedProperty> newExtend = new List<StockItemExtendedProperty>();

						foreach (var chExtende in GetExtended(chItem.StockItemId.Value))
						{
							var searchProp = lexProp.Where(a => a.ProperyName == chExtende.ProperyName).FirstOrDefault();

							if (searchProp != null)
							{
								chExtende.PropertyValue = searchProp.PropertyValue;
								chExtende.ProperyName = searchProp.ProperyName;

								newExtend.Add(chExtende);

								lexProp.Remove(searchProp);
							}
						}

						if (newExtend.Count > 0)
						{
							Shops.Definitions.Linnworks.Inventory.UpdateInventoryItemExtendedProperties updatePropItemRequest = new Shops.Definitions.Linnworks.Inventory.UpdateInventoryItemExtendedProperties
							{
								inventoryItemExtendedProperties = JsonConvert.SerializeObject(newExtend)
							};

							var updatePropItemResult = Shops.Linnworks.DoRequest<Item>("Inventory/UpdateInventoryItemExtendedProperties", SendHelperREST.TypeREST.POST, false, updatePropItemRequest);
						}

						if (lexProp.Count > 0)
						{
							Shops.Definitions.Linnworks.Inventory.UpdateInventoryItemExtendedProperties updatePropItemRequest = new Shops.Definitions.Linnworks.Inventory.UpdateInventoryItemExtendedProperties
							{
								inventoryItemExtendedProperties = JsonConvert.SerializeObject(lexProp)
							};

							var updatePropItemResult = Shops.Linnworks.DoRequest<Item>("Inventory/CreateInventoryItemExtendedProperties", SendHelperREST.TypeREST.POST, false, updatePropItemRequest);
						}
					}
					#endregion

					#region Warehouse

					// Stock is set through Stock/SetStockLevel for the chosen location;
					// Decimal.ToInt32 truncates, so a quantity of 7.9 becomes 7.
					Shops.Definitions.Linnworks.Inventory.StockItemLevel levelItem = new StockItemLevel
					{
						SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
						Level = Decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc),
						LocationId = new Guid(deafultStock)
					};

					List<StockItemLevel> listOfLevels = new List<StockItemLevel>();
					listOfLevels.Add(levelItem);

					UpdateStockLevelsBySKUs stockRequest = new UpdateStockLevelsBySKUs
					{
						stockLevels = JsonConvert.SerializeObject(listOfLevels),
						changeSource = "stocksync.example"
					};

					var stockResult = Shops.Linnworks.DoRequest<Item>("Stock/SetStockLevel", SendHelperREST.TypeREST.POST, false, stockRequest);

					#region Wyslanie do tabeli wyslanych

					// Recorded as sent only on this success path, with the net price and full
					// quantity.
					ProduktOutPut temp = new ProduktOutPut();
					temp.Paczka = Wejscie.Opcje.PaczkaSK;
					temp.Sklep = Wejscie.IdUstawienia;
					temp.IdSklepu = Wejscie.Produkt.Wlasciwosci.Produkt;
					temp.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
					temp.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
					temp.DBName = Wejscie.DBName;
					temp.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
					temp.Data = DateTime.Now;
					temp.Status = true;
					temp.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
					temp.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
					temp.IdAtrybutu = 0;
					temp.Ilosc = Wejscie.Produkt.Stan.Ilosc;
					temp.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

					Wyjscie.Produkty.Add(temp);

					#endregion
				}
				else
				{
					ret = false;
					evLog.Add(new bralaVik.Helpers.New.EventLogHelper
					{
						ErrMsg = $"Błąd przy dodawaniu produktu *{Wejscie.Produkt.Wlasciwosci.p_PN}. Opis: {Shops.Linnworks.ErrMsg} ",
						ShopId = Wejscie.IdUstawienia,
						StackTrace = string.Empty,
						Type = bralaVik.Helpers.New.EventType.warning
					});
				}

				#endregion
			}
		}
		#endregion
		catch (Exception ch)
		{
			#region Obsługa błędów
			// Any exception, including a bad location GUID, is logged as an error and the method
			// returns false instead of throwing.
			evLog.Add(new bralaVik.Helpers.New.EventLogHelper
			{
				ErrMsg = " Błąd przy dodawaniu produktu *" + Wejscie.Produkt.Wlasciwosci.p_PN + "*. Opis : " + ch.Message,
				ShopId = Wejscie.IdUstawienia,
				StackTrace = ch.StackTrace,
				Type = bralaVik.Helpers.New.EventType.error
			});
			ret = false;
			#endregion
		}

		return ret;
	}

	public List<DictionaryShop> GetDane(bool withOutProducts)
	{
		return new List<DictionaryShop>();
	}

	/// <summary>
	/// Builds a DataSet from the Linnworks stock for the configured location: one row per item in
	/// table 0 and one row per image in table 5.
	/// </summary>
	public DataSet PobierzProdukty()
	{
		DataSet ret = ProduktyPomoc.GetDS();

		Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

		string deafultStock = string.Empty;

		if (lCategories == null)
		{
			lCategories = PobierzKategorie();
		}

		if (lLocations == null)
		{
			lLocations = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Inventory.Location>>("Inventory/GetStockLocations", SendHelperREST.TypeREST.GET);
		}
		foreach (Shops.Definitions.Linnworks.Inventory.Location loc in lLocations)
		{
			if (loc.StockLocationIntId == Wejscie.MagazynId)
			{
				deafultStock = loc.StockLocationId;
				break;
			}
		}

		// The listing is filtered to the location matched from MagazynId, 100 entries per page
		// starting at page 1; batches are excluded, composites and variations kept.
		Shops.Definitions.Linnworks.Filtering.Products.Filters xFilters = new Shops.Definitions.Linnworks.Filtering.Products.Filters
		{
			entriesPerPage = 100,
			excludeBatches = true,
			excludeComposites = false,
			excludeVariations = false,
			keyWord = string.Empty,
			locationId = new Guid(deafultStock),
			pageNumber = 1
		};

		// DoListRequest is given "pageNumber" as the paging field and returns the collected items.
		List<Datum> lDatum = Shops.Linnworks.DoListRequest<Shops.Definitions.Linnworks.GetItem.Items, Datum>("Stock/GetStockItems", xFilters, "pageNumber");

		foreach (var product in lDatum)
		{
			System.Data.DataRow rowProd = ret.Tables[0].NewRow();
			rowProd["Eksport"] = true;
			rowProd["JM"] = "szt.";
			rowProd["Id"] = product.StockItemIntId;
			rowProd["Symbol_dostawca"] = string.Empty;

			// With SymbolToId the Linnworks integer id is used as the symbol instead of the item
			// number.
			if (Wejscie.Opcje.SymbolToId)
			{
				rowProd["Symbol"] = product.StockItemIntId.ToString();
			}
			else
			{
				rowProd["Symbol"] = product.ItemNumber;
			}

			string description = product.ItemDescription;

			rowProd["EAN"] = product.BarcodeNumber;
			rowProd["Nazwa"] = product.ItemTitle;
			// Producent is filled from PackageGroupName.
			rowProd["Producent"] = product.PackageGroupName;
			rowProd["Stawka VAT [%]"] = product.TaxRate;
			rowProd["Cena netto"] = product.RetailPrice;
			rowProd["Opis"] = description;
			rowProd["Cena hurt"] = 0;
			rowProd["Cena promo"] = 0;
			rowProd["Cena zakup"] = product.PurchasePrice;
			rowProd["Ilość"] = product.Quantity;
			rowProd["Waga"] = product.Weight;
			int categoryId = 0;
			// Maps the Linnworks category GUID back to ProductCategoryId, giving 0 when no
			// category matches or the id is null.
			var linnCat = lCategories.Where(a => a.CategoryId == product.CategoryId).FirstOrDefault();

			if (linnCat != null)
			{
				categoryId = linnCat.ProductCategoryId.GetValueOrDefault();
			}

			rowProd["Kategoria"] = categoryId;

			ret.Tables[0].Rows.Add(rowProd);
		}

		// Distinct item ids are requested in chunks of 50, e.g. 120 items give three image
		// requests of 50, 50 and 20.
		var AllImages = lDatum.Select(x => x.StockItemId).Distinct().ToList().ChunkBy(50);

		foreach (var images in AllImages)
		{
			GetStockItemsFullByIdsRequest getStockItemsFullByIdsRequest = new()
			{
				StockItemIds = images.Where(a => a != null).Select(a => a.Value).ToList(),
				DataRequirements = new() { "Images" }
			};

			GetItemImagesRequest getStockItemsFullByIds = new()
			{
				request = JsonConvert.SerializeObject(getStockItemsFullByIdsRequest)
			};

			var searchImages = Shops.Linnworks.DoRequest<Shops.Definitions.Linnworks.Inventory.ItemsImages.Items>("Stock/GetStockItemsFullByIds", SendHelperREST.TypeREST.POST, false, getStockItemsFullByIds);

			if (searchImages != null && searchImages.StockItemsFullExtended != null && searchImages.StockItemsFullExtended.Count() > 0)
			{
				foreach (var image in searchImages.StockItemsFullExtended)
				{
					// Reset for each item, so only the first image of each item gets Domyslne "1".
					bool def = true;

					if (image.Images != null && image.Images.Length > 0)
					{
						foreach (ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.ItemsImages.Image im in image.Images)
						{
							DataRow dr = ret.Tables[5].NewRow();

							dr["symbol"] = image.ItemNumber;
							dr["Sciezka"] = im.FullSource;
							dr["Domyslne"] = def == true ? "1" : "0";
							dr["IsAttribute"] = 0;

							def = false;

							ret.Tables[5].Rows.Add(dr);
						}
					}
				}
			}
		}

		return ret;
	}

	public bool SetAtrybut()
	{
		return true;
	}

	/// <summary>
	/// Bulk update of stock level and unit cost for the non-attribute products in xProdukt that
	/// already exist in Linnworks, sent in one UpdateStockLevelsBulk call.
	/// </summary>
	public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
	{
		bool ret = false;
		
		try
		{
			Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

			if (lLocations == null)
			{
				lLocations = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Inventory.Location>>("Inventory/GetStockLocations", SendHelperREST.TypeREST.GET);
			}

			string deafultStock = string.Empty;

			foreach (Shops.Definitions.Linnworks.Inventory.Location loc in lLocations)
			{
				if (loc.StockLocationIntId == Wejscie.MagazynId)
				{
					deafultStock = loc.StockLocationId;
					break;
				}
			}

			List<Shops.Definitions.Linnworks.Inventory.BulkStockItemLevel> bulkItem = new List<Shops.Definitions.Linnworks.Inventory.BulkStockItemLevel>();

			List<ProduktOutPut> ostatnie = new List<ProduktOutPut>();

			// One lookup for all Symbol2 values, attribute rows included, instead of one request
			// per product.
			var isExistProd = GetSKU(xProdukt.Produkty.Cast<item>().Select(a => a.Symbol2).ToList());

			foreach (ixraLio.ERP.item _prod in xProdukt.Produkty.Cast<item>().Where(a => a.CzyJestAtrybut == false))
			{
				// Products missing in Linnworks are not sent; they are logged as wrongSKU.
				if (isExistProd.FirstOrDefault(a => a.SKU == _prod.Symbol2) != null)
				{
					decimal ilosc = 0;

					Decimal.TryParse(_prod.Ilosc, out ilosc);

					#region Lista produktów
					Shops.Definitions.Linnworks.Inventory.BulkStockItemLevel tempBulk = new Shops.Definitions.Linnworks.Inventory.BulkStockItemLevel
					{
						SKU = _prod.Symbol2,
						StockLocationId = new Guid(deafultStock),
						StockLevel = null,
						UnitCost = null
					};

					// StockLevel stays null unless quick stock updates or stock-only mode are
					// enabled.
					if (Wejscie.Opcje.CzyAktualizowac.StanSzybka || Wejscie.Opcje.TylkoStan)
					{
						tempBulk.StockLevel = Decimal.ToInt32(ilosc);
					}

					// Unit cost is set only when quick price updates are on and stock-only mode is
					// off; ReplacePurchasePrice picks the net price over the purchase price.
					if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka && !Wejscie.Opcje.TylkoStan)
					{
						if (Wejscie.Opcje.ReplacePurchasePrice)
						{
							tempBulk.UnitCost = _prod.Netto1;
						}
						else
						{
							tempBulk.UnitCost = _prod.CenaZakupu;
						}
					}

					bulkItem.Add(tempBulk);
					#endregion

					#region Lista wyslanych
					decimal iloscInp = _prod.CenaZakupu;

					// tempBulk is the same object already added to bulkItem, so this assignment
					// changes the UnitCost that is sent.
					if (Wejscie.Opcje.ReplacePurchasePrice)
					{
						tempBulk.UnitCost = _prod.Netto1;
					}
					#endregion
					#region Lista wyslanych
					
					// Ilosc is null when quick stock updates are off; Cena is the purchase price.
					ProduktOutPut rodedProd = new ProduktOutPut()
					{
						Paczka = Wejscie.Opcje.PaczkaSK,
						Sklep = Wejscie.IdUstawienia,
						IdSklepu = _prod.ProgramId,
						Symbol = _prod.Symbol2,
						Dystrybutor = _prod.Dystrybutor,
						DBName = Wejscie.DBName,
						Nazwa = _prod.Nazwa,
						Data = DateTime.Now,
						Status = true,
						Cena = iloscInp,
						Wirtualny = _prod.WirtualnyId,
						IdAtrybutu = 0,
						Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka == false ? null : Convert.ToDecimal(_prod.Ilosc),
						Produkt = Convert.ToInt32(_prod.KluczObcy)
					};
					ostatnie.Add(rodedProd);

					#endregion
				}
				else
				{
					int symComp = 0;

					// ErpId is the numeric Symbol, or 0 when it does not parse.
					int.TryParse(_prod.Symbol, out symComp);

					evLog.Add(new bralaVik.Helpers.New.EventLogHelper
					{
						ErrMsg = $"Produkt o symbolu: *{_prod.Symbol2}*. Nie istnieje w bazie sklepu",
						ShopId = Wejscie.IdUstawienia,
						SKU = _prod.Symbol2,
						Type = bralaVik.Helpers.New.EventType.wrongSKU,
						ErpId = symComp
					});
				}
			}

			// Nothing is sent when no product exists in Linnworks.
			if (bulkItem.Count > 0)
			{
				ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.UpdateStockLevelsBulk updateStockLevelsBulk = new ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.UpdateStockLevelsBulk
				{
					Items = bulkItem.ToArray()
				};

				var updateStockLevelsBulkResult = Shops.Linnworks.DoRequestNew<List<Shops.Definitions.Linnworks.Result.StockItem>>("Stock/UpdateStockLevelsBulk", SendHelperREST.TypeREST.POST, updateStockLevelsBulk);

				// Output records are added only on status 200; on any other status none of the
				// package is recorded as sent.
				if (Shops.Linnworks.LastStatusCode == 200)
				{
					Wyjscie.Produkty.AddRange(ostatnie);
				}
				else
				{
					evLog.Add(new bralaVik.Helpers.New.EventLogHelper
					{
						ErrMsg = "Błąd przy aktualizacji szybkiej ilości. Opis : " + Shops.Linnworks.LastRequestResponse,
						ShopId = Wejscie.IdUstawienia,
						StackTrace = string.Empty,
						Type = bralaVik.Helpers.New.EventType.error
					});
					ret = false;
				}
			}
		}
		catch (Exception ch)
		{
			ret = false;
			#region Obsługa błędów
			evLog.Add(new bralaVik.Helpers.New.EventLogHelper
			{
				ErrMsg = "Błąd przy aktualziacji szybkiej. Opis : " + ch.Message,
				ShopId = Wejscie.IdUstawienia,
				StackTrace = ch.StackTrace,
				Type = bralaVik.Helpers.New.EventType.error
			});
			#endregion
		}

		return ret;
	}

	/// <summary>
	/// Sets stock to zero at the configured location for every product stored for this shop and
	/// package that exists in Linnworks.
	/// </summary>
	public bool Ukryj(DateTime _data)
	{
		Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

		if (lLocations == null)
		{
			lLocations = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Inventory.Location>>("Inventory/GetStockLocations", SendHelperREST.TypeREST.GET);
		}

		string deafultStock = string.Empty;

		foreach (Shops.Definitions.Linnworks.Inventory.Location loc in lLocations)
		{
			if (loc.StockLocationIntId == Wejscie.MagazynId)
			{
				deafultStock = loc.StockLocationId;
				break;
			}
		}

		// Reads the shop's stored products from the database; evLog is passed so read errors land
		// in the same log.
		List<ixraLio.DataNew.produkty_sklep> lDane = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog);

		// One SKU lookup for all stored codes; codes not found are skipped silently.
		var isExistProd = GetSKU(lDane.Select(a => a.psk_Kod).ToList());

		List<Shops.Definitions.Linnworks.Inventory.StockItemLevel> listOfItems = new List<Shops.Definitions.Linnworks.Inventory.StockItemLevel>();

		foreach (ixraLio.DataNew.produkty_sklep psk in lDane)
		{
			if (isExistProd.FirstOrDefault(a => a.SKU == psk.psk_Kod) != null)
			{
				// Fixed at zero, so each level sent is 0.
				decimal iloscV = 0;

				Shops.Definitions.Linnworks.Inventory.StockItemLevel levelItem = new Shops.Definitions.Linnworks.Inventory.StockItemLevel
				{
					SKU = psk.psk_Kod,
					Level = Decimal.ToInt32(iloscV),
					LocationId = new Guid(deafultStock)
				};

				listOfItems.Add(levelItem);
			}

			// Sends a batch whenever the list reaches a multiple of 200, e.g. 450 existing
			// products go out as 200, 200 and a final 50 after the loop.
			if (listOfItems.Count > 0 && listOfItems.Count % 200 == 0)
			{
				Shops.Definitions.Linnworks.Inventory.UpdateStockLevelsBySKUs stockRequest = new Shops.Definitions.Linnworks.Inventory.UpdateStockLevelsBySKUs
				{
					stockLevels = JsonConvert.SerializeObject(listOfItems),
					changeSource = "stocksync.example"
				};

				var stockResult = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Result.StockItem>>("Stock/SetStockLevel", SendHelperREST.TypeREST.POST, false, stockRequest);

				if (stockResult == null)
				{
					evLog.Add(new bralaVik.Helpers.New.EventLogHelper
					{
						ErrMsg = "Błąd przy aktualizacji szybkiej. Opis : " + Shops.Linnworks.LastRequestResponse,
						ShopId = Wejscie.IdUstawienia,
						StackTrace = string.Empty,
						Type = bralaVik.Helpers.New.EventType.error
					});
				}

				// A new list is started after each sent batch, so the count check restarts from
				// zero.
				listOfItems = new List<Shops.Definitions.Linnworks.Inventory.StockItemLevel>();
			}
		}

		// Sends the remainder that did not fill a batch of 200.
		if (listOfItems.Count > 0)
		{
			Shops.Definitions.Linnworks.Inventory.UpdateStockLevelsBySKUs stockRequest = new Shops.Definitions.Linnworks.Inventory.UpdateStockLevelsBySKUs
			{
				stockLevels = JsonConvert.SerializeObject(listOfItems),
				changeSource = "stocksync.example"
			};

			var stockResult = Shops.Linnworks.DoRequest<List<Shops.Definitions.Linnworks.Result.StockItem>>("Stock/SetStockLevel", SendHelperREST.TypeREST.POST, false, stockRequest);

			if (stockResult == null)
			{
				evLog.Add(new bralaVik.Helpers.New.EventLogHelper
				{
					ErrMsg = "Błąd przy aktualizacji szybkiej. Opis : " + Shops.Linnworks.LastRequestResponse,
					ShopId = Wejscie.IdUstawienia,
					StackTrace = string.Empty,
					Type = bralaVik.Helpers.New.EventType.error
				});
			}
		}

		// Returns true in every case; failed batches appear only in evLog.
		return true;
	}

	public bool WyslijWersje(string _lang, string _symbol, string _name)
	{
		// Returns true without sending anything for the given language version.
		return true;
	}
}
