/*
 * Builds and refreshes CacheObject, an in-memory list of DictionaryShop entries that mirrors data
 * read from a Shoper REST shop: special offers, units, producers, gauges, taxes, option groups,
 * options, option values, products and product stocks. When no entry of a type is cached yet, the
 * method loads that type's full list. On later calls it either re-reads the full list and flags
 * vanished entries with Remove, or requests only records whose updated_at is later than the newest
 * cached Updated value. Along the way it deletes unused option values, expired promotions and
 * duplicate producers and groups, and can hide stale products with batched bulk PUTs.
 */
using Newtonsoft.Json;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Options;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Producers;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Units;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ixraLio.Eksport.Interface.Produkt
{
	internal partial class ShoperREST : IProdukt
	{
		/// <summary>
		/// withOutProducts set to true skips only the promotion, product and product-stock
		/// sections. Units, producers, gauges, taxes, option groups, options and option values are
		/// always loaded or refreshed, and the product hiding step is gated by its own options.
		/// Returns the CacheObject list itself, not a copy.
		/// </summary>
		public List<DictionaryShop> GetDane(bool withOutProducts)
		{
			// The list is created only when missing, so entries from earlier calls are kept and
			// every "no entry of this type yet" check below falls through to the refresh branch on
			// later calls.
			if (CacheObject == null)
			{
				CacheObject = new List<DictionaryShop>();
			}
			// One client serves every request in the method. Credentials must be set before
			// authorization is requested for the shop URL, because each DoRequest and
			// DoListRequest below relies on that session.
			ixraLio.Eksport.Shops.ShoperREST shoperREST = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
			shoperREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
			shoperREST.ForceAuthorizationIfNecessary(Wejscie.Url);
			// Shared between the cleanup loop and the VariantValue section near the end; the
			// cleanup sets it back to null after running, so the later section fetches the list
			// again.
			List<OptionValue> rawOptionVaulues = null;
			bool ok = true;
			// Cleanup of variant values: every value with no products is deleted in the shop. The
			// loop repeats until a pass ends with ok still true, and each pass starts with ok set
			// to true.
			if (Wejscie.Opcje.RemoveDuplicteVariantValue)
			{
				// A pass can end early on a 504 response. The loop then runs again from the
				// pending list saved in the file, so values already handled are not processed a
				// second time.
				do
				{
					ok = true;
					string optionfile = "";
					// The pending list is stored per settings id. Its content survives an
					// interrupted run, so the next run resumes from the values left in this file
					// instead of fetching the full list.
					string warnfile = $@"C:\Users\Public\Documents\options-{Wejscie.IdUstawienia}.json";
					if (File.Exists(warnfile))
					{
						try
						{
							// If reading or parsing throws, the exception is ignored and the
							// variable keeps its previous value, which is null on the first pass
							// and leads to a fresh fetch below. An empty list is also turned into
							// null for the same reason.
							rawOptionVaulues = Newtonsoft.Json.JsonConvert.DeserializeObject<List<OptionValue>>(File.ReadAllText(warnfile));
							if (rawOptionVaulues.Count == 0)
							{
								rawOptionVaulues = null;
							}
						}
						catch (Exception)
						{
						}
					}
					// The full option-value list is fetched only when no usable file content was
					// found. It is written to the file at once, before any deletion, so the
					// pending state exists even if the pass stops early.
					if (rawOptionVaulues == null)
					{
						rawOptionVaulues = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues.List, OptionValue>("option-values", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
						optionfile = JsonConvert.SerializeObject(rawOptionVaulues);
						File.WriteAllText(warnfile, optionfile);
					}
					// The loop walks this snapshot because items are removed from rawOptionVaulues
					// inside it, and changing a List while a foreach enumerates that same list
					// throws InvalidOperationException.
					OptionValue[] rawOptionVauluesClone = rawOptionVaulues.ToArray();
					// A single report file shared by all settings ids. Each line is appended, so
					// results from every pass and every run accumulate in it.
					string reportlog = @"C:\Users\Public\Documents\options-raport.txt";
					OptionValue[] array = rawOptionVauluesClone;
					foreach (OptionValue check in array)
					{
						// Only values used by no product are deleted. Values that still have
						// products take the else branch, are logged with their count and dropped
						// from the pending list.
						if (check.total_products == 0)
						{
							// On a successful DELETE the value is logged as OK and taken out of
							// the pending list, so it is not retried.
							if (shoperREST.DoRequest<bool>($"option-values/{check.ovalue_id}", SendHelperREST.TypeREST.DELETE))
							{
								File.AppendAllText(reportlog, $"opcja: {check.ovalue_id} - OK {Environment.NewLine}");
								rawOptionVaulues.Remove(check);
								continue;
							}
							// Any failed DELETE is logged with the status code the client reports.
							// Codes other than 404 and 504 leave the value in the pending list
							// while the pass continues, and ok stays true. Such values are
							// therefore kept only in the saved file for the next run.
							File.AppendAllText(reportlog, $"opcja: {check.ovalue_id} - Kod: {shoperREST.LastStatusCode} {Environment.NewLine}");
							// A 404 means the value no longer exists in the shop, so it is treated
							// like a successful delete and removed from the pending list.
							if (shoperREST.LastStatusCode == 404)
							{
								rawOptionVaulues.Remove(check);
								continue;
							}
							// On a 504 the pass waits 5000 ms and stops at once, leaving this
							// value and all later ones pending. Setting ok to false makes the do
							// loop start another pass.
							if (shoperREST.LastStatusCode == 504)
							{
								Thread.Sleep(5000);
								ok = false;
								break;
							}
						}
						else
						{
							// Values with products are never deleted; removing them here keeps
							// them out of the saved pending list.
							File.AppendAllText(reportlog, $"opcja: {check.ovalue_id} - Ilość produktów: {check.total_products} {Environment.NewLine}");
							rawOptionVaulues.Remove(check);
						}
					}
					// An empty pending list ends the do loop, and the empty file makes the next
					// run fetch the full list again.
					if (rawOptionVaulues.Count == 0)
					{
						ok = true;
					}
					// Saves whatever is still pending. After a 504 that is the current value plus
					// every value the pass had not reached, and the next pass reads this file.
					optionfile = JsonConvert.SerializeObject(rawOptionVaulues);
					File.WriteAllText(warnfile, optionfile);
				}
				while (!ok);
				// Cleared after the cleanup so the VariantValue section below does not build cache
				// entries from the reduced pending list.
				rawOptionVaulues = null;
			}
			// Promotions are handled only when products are requested.
			if (!withOutProducts)
			{
				// The full promotion load is chosen by the absence of cached Categories entries,
				// not Promo entries. The refresh branch below runs only when Product entries are
				// cached, so with categories present and no products neither promotion path runs.
				if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Categories).Count() == 0)
				{
					// The promotion list is fetched with no filter, and nothing below runs when
					// the request returns null or an empty list.
					List<SpecialOffer> promos = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo.SpecialOffers, SpecialOffer>("specialoffers", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
					if (promos != null && promos.Count > 0)
					{
						// The cutoff lies 30 days before now; only promotions that ended before it
						// are deleted.
						DateTime dateTime = DateTime.Now.AddDays(-30.0);
						List<SpecialOffer> cachedPromo = new List<SpecialOffer>();
						// Nullable DateTime.ToString() gives an empty string when there is no
						// value, so the second test drops promotions without date_to. The combined
						// filter therefore keeps only those with date_to earlier than the cutoff.
						// For example, date_to 40 days ago is selected and date_to 10 days ago is
						// not.
						foreach (SpecialOffer item in promos.Where((SpecialOffer o) => (!o.date_to.HasValue || o.date_to.Value.CompareTo(dateTime) == -1) && !string.IsNullOrEmpty(o.date_to.ToString())))
						{
							// When the DELETE fails, the promotion is cached with Remove set. It
							// also stays in promos, so the loop further down adds a second,
							// ordinary entry for it with its Json.
							if (!shoperREST.DoRequest<bool>($"specialoffers/{item.promo_id}", SendHelperREST.TypeREST.DELETE))
							{
								CacheObject.Add(new DictionaryShop
								{
									AdditionalInformation = item.product_id.ToString(),
									Id = item.promo_id,
									Name = item.date_to.ToString(),
									Typ = TypDictionary.Promo,
									Updated = (item.updated_at ?? DateTime.Now),
									Remove = true
								});
							}
							else
							{
								// Deleted promotions are collected here and taken out of promos
								// only after this loop, because promos is being enumerated through
								// the Where filter and cannot be changed inside it.
								cachedPromo.Add(item);
							}
						}
						foreach (SpecialOffer item2 in cachedPromo)
						{
							promos.Remove(item2);
						}
						// Every promotion still in the list is cached with its full JSON, whether
						// it is current or an expired one whose delete failed.
						foreach (SpecialOffer item3 in promos)
						{
							CacheObject.Add(new DictionaryShop
							{
								AdditionalInformation = item3.product_id.ToString(),
								Id = item3.promo_id,
								Name = item3.date_to.ToString(),
								Typ = TypDictionary.Promo,
								Updated = (item3.updated_at ?? DateTime.Now),
								Json = JsonConvert.SerializeObject(item3)
							});
						}
					}
				}
				else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Product).Count() > 0)
				{
					// The promotion refresh uses the newest Updated value among Product entries as
					// its cutoff. Max over the nullable Updated ignores nulls and is null only
					// when every value is null, and in that case no request is made.
					DateTime? maxDate = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Product).Max((DictionaryShop o) => o.Updated);
					if (maxDate.HasValue)
					{
						Dictionary<string, string> filters = new Dictionary<string, string>();
						// The braces in the format string are not format specifiers, so .NET
						// copies them into the output and the timestamp is sent wrapped in braces.
						// The same format is used by each incremental filter below.
						filters.Add(">", maxDate.Value.ToString("{yyyy-MM-dd HH:mm:ss}"));
						Filters filtersObj = new Filters
						{
							updated_at = filters
						};
						// Requests only promotions whose updated_at is greater than the cutoff.
						List<SpecialOffer> promos2 = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo.SpecialOffers, SpecialOffer>("specialoffers", SendHelperREST.TypeREST.GET, filtersObj, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
						if (promos2 != null && promos2.Count > 0)
						{
							foreach (SpecialOffer item4 in promos2)
							{
								// A match needs both the Promo type and the same promo_id, since
								// ids of different types share the Id field.
								DictionaryShop exist = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Promo && o.Id == item4.promo_id).FirstOrDefault();
								if (exist != null)
								{
									// For a promotion already cached, the entry is flagged as
									// updated and its Name (the end date) and Json are replaced,
									// while AdditionalInformation keeps the earlier product id.
									exist.IsUpdated = true;
									exist.Updated = DateTime.Now;
									exist.Name = item4.date_to.ToString();
									exist.Json = JsonConvert.SerializeObject(item4);
								}
								else
								{
									CacheObject.Add(new DictionaryShop
									{
										AdditionalInformation = item4.product_id.ToString(),
										Id = item4.promo_id,
										Name = item4.date_to.ToString(),
										Typ = TypDictionary.Promo,
										Updated = (item4.updated_at ?? DateTime.Now),
										Json = JsonConvert.SerializeObject(item4)
									});
								}
							}
						}
					}
				}
			}
			// Hiding runs only for this application name with ShoperHide enabled, and it does not
			// depend on withOutProducts.
			if (Wejscie.Aplikacja == "Action2osCommerce" && Wejscie.Opcje.ShoperHide)
			{
				// The cutoff is ShoperHideDays days before now; for example, 14 gives now minus 14
				// days. GetProducts receives it together with checkStock set to true.
				List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product> productsToHide = GetProducts(shoperREST, DateTime.Now.AddDays(Wejscie.Opcje.ShoperHideDays * -1), checkStock: true);
				List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk.Product> productsToChange = new List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk.Product>();
				foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product item5 in productsToHide)
				{
					try
					{
						// The update body switches the Polish translation to inactive and carries
						// an empty stock object that is filled in next.
						ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product product = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product
						{
							stock = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Stock(),
							translations = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Translations
							{
								pl_PL = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL
								{
									active = false
								}
							}
						};
						// The product's own stock is set to zero, so a hidden product also shows
						// no stock.
						product.stock.stock = 0m;
						if (Wejscie.Opcje.SendAtrybuty)
						{
							// With SendAtrybuty set, the product's variant stocks are fetched and
							// those with active null or nonzero are kept. Each kept variant gets
							// stock zero and is sent as options in the same PUT.
							List<ProductStock> variants = GetStocks(shoperREST, item5.product_id, Wejscie.Opcje.EnableUrlEncode, null).Where((ProductStock o) => !o.active.HasValue || o.active.Value != 0).ToList();
							if (variants.Count > 0)
							{
								variants.ForEach(delegate (ProductStock o)
								{
									o.stock = 0m;
								});
								product.options = variants.ToList();
							}
						}
						// Each bulk item is a PUT to the product's REST path. Its id is the
						// product code and is not the product_id used in the path.
						productsToChange.Add(new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk.Product
						{
							body = product,
							id = item5.code,
							method = "PUT",
							path = $"/webapi/rest/products/{item5.product_id}"
						});
						// The batch is sent and cleared whenever it reaches a multiple of 25.
						// Because it is cleared each time, for example 60 products go out as 25,
						// 25, and then 10 after the loop.
						if (productsToChange.Count() % 25 == 0)
						{
							RetriveProducts(productsToChange, shoperREST);
							productsToChange.Clear();
						}
					}
					catch (Exception ex2)
					{
						// A failure for one product is logged with its message and stack trace,
						// and the loop goes on with the next product.
						evLog.Add(new EventLogHelper
						{
							ErrMsg = $"Błąd podczas ukrywania produktu {item5}. Opis: {ex2.Message}",
							ShopId = Wejscie.IdUstawienia,
							StackTrace = ex2.StackTrace,
							Type = EventType.RestApiResult
						});
					}
				}
				// Sends the last partial batch, which is smaller than 25.
				if (productsToChange.Count > 0)
				{
					RetriveProducts(productsToChange, shoperREST);
					productsToChange.Clear();
				}
			}
			// First load of units: every unit from the shop is cached, with the Polish name or an
			// empty string and the shop's updated_at or now.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Unit).Count() == 0)
			{
				foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.Unit x in shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.Unit>("units", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode))
				{
					string name2 = string.Empty;
					// Null-conditional access lets units without translations, or without a Polish
					// translation, get an empty name instead of throwing.
					if (!string.IsNullOrEmpty(x.translations?.pl_PL?.name))
					{
						name2 = x.translations?.pl_PL?.name;
					}
					CacheObject.Add(new DictionaryShop
					{
						Id = x.unit_id,
						Name = name2,
						Typ = TypDictionary.Unit,
						Updated = (x.updated_at ?? DateTime.Now)
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Unit).Count() > 0)
			{
				// Units are refreshed from the full list and not with a date filter. A null
				// response skips the refresh and leaves the cache unchanged.
				List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.Unit> units = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.Unit>("units", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				if (units != null)
				{
					// Cached units missing from the shop response are flagged with Remove but stay
					// in the list. ToList takes a snapshot before the loop changes any entry.
					foreach (DictionaryShop item6 in CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Unit && !units.Any((ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.Unit x) => x.unit_id == o.Id)).ToList())
					{
						item6.Remove = true;
					}
					foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Units.Unit u in units)
					{
						string name3 = string.Empty;
						if (!string.IsNullOrEmpty(u.translations?.pl_PL?.name))
						{
							name3 = u.translations?.pl_PL?.name;
						}
						// Existing units get the current name, the time of this refresh and
						// IsUpdated. New units are added with IsUpdated set as well.
						DictionaryShop cache = CacheObject.Where((DictionaryShop o) => o.Id == u.unit_id && o.Typ == TypDictionary.Unit).FirstOrDefault();
						if (cache != null)
						{
							cache.Name = name3;
							cache.Updated = DateTime.Now;
							cache.IsUpdated = true;
						}
						else
						{
							CacheObject.Add(new DictionaryShop
							{
								Id = u.unit_id,
								Name = name3,
								Typ = TypDictionary.Unit,
								Updated = DateTime.Now,
								IsUpdated = true
							});
						}
					}
				}
			}
			// First load of producers, after removing duplicates that share the same code.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Producer).Count() == 0)
			{
				List<Producer> producers = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Producers.List, Producer>("producers", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				// Producers are grouped by code, and only groups with more than one member are
				// kept. A null code forms its own group like any other key.
				List<IGrouping<string, Producer>> dups = (from o in producers
					group o by o.code into g
					where g.Count() > 1
					select g).ToList();
				if (dups.Count() > 0)
				{
					foreach (IGrouping<string, Producer> item7 in dups)
					{
						// Sorting by producer_id ascending makes the lowest id the one kept. For
						// example, code A with ids 5, 9 and 12 keeps 5 and tries to delete 9 and
						// 12.
						List<Producer> otherDups = producers.Where((Producer o) => o.code == item7.Key).OrderBy((Producer o) => o.producer_id).ToList();
						if (otherDups.Count() > 0)
						{
							Producer first = otherDups.FirstOrDefault();
							foreach (Producer item8 in otherDups.Where((Producer o) => o.producer_id != first.producer_id).ToList())
							{
								// Only producers deleted successfully leave the list. A failed
								// delete keeps the duplicate, which is then cached like the
								// others.
								if (shoperREST.DoRequest<bool>($"producers/{item8.producer_id}", SendHelperREST.TypeREST.DELETE))
								{
									producers.Remove(item8);
								}
							}
						}
					}
				}
				// Every producer still in the list is cached with its name and updated_at, or now
				// when updated_at is missing.
				foreach (Producer item9 in producers)
				{
					CacheObject.Add(new DictionaryShop
					{
						Id = item9.producer_id,
						Name = item9.name,
						Typ = TypDictionary.Producer,
						Updated = (item9.updated_at ?? DateTime.Now)
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Producer).Count() > 0)
			{
				// Later calls re-read all producers and reconcile the cache without removing
				// duplicates.
				List<Producer> producers2 = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Producers.List, Producer>("producers", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				if (producers2 != null)
				{
					// Cached producers no longer returned by the shop are flagged with Remove and
					// left in the list.
					foreach (DictionaryShop item10 in CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Producer && !producers2.Any((Producer x) => x.producer_id == o.Id)).ToList())
					{
						item10.Remove = true;
					}
					foreach (Producer producer in producers2)
					{
						// A match needs both the Producer type and the same id. Existing entries
						// take the current name, and new ones are added with IsUpdated.
						DictionaryShop cache2 = CacheObject.Where((DictionaryShop o) => o.Id == producer.producer_id && o.Typ == TypDictionary.Producer).FirstOrDefault();
						if (cache2 != null)
						{
							cache2.Name = producer.name;
							cache2.Updated = DateTime.Now;
							cache2.IsUpdated = true;
						}
						else
						{
							CacheObject.Add(new DictionaryShop
							{
								Id = producer.producer_id,
								Name = producer.name,
								Typ = TypDictionary.Producer,
								Updated = DateTime.Now,
								IsUpdated = true
							});
						}
					}
				}
			}
			// First load of gauges, naming each by its Polish translation or leaving the name
			// empty.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Gauges).Count() == 0)
			{
				foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.Gauge gauge in shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.Gauge>("gauges", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode))
				{
					string gaugeName = string.Empty;
					if (!string.IsNullOrEmpty(gauge.translations?.pl_PL?.name))
					{
						gaugeName = gauge.translations?.pl_PL?.name;
					}
					CacheObject.Add(new DictionaryShop
					{
						Id = gauge.gauge_id,
						Name = gaugeName,
						Typ = TypDictionary.Gauges,
						Updated = (gauge.updated_at ?? DateTime.Now)
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Gauges).Count() > 0)
			{
				// Gauges are refreshed from the full list the same way as units and producers, and
				// a null response leaves the cache unchanged.
				List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.Gauge> gauges = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.Gauge>("gauges", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				if (gauges != null)
				{
					// Gauges missing from the response are flagged with Remove.
					foreach (DictionaryShop item11 in CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Gauges && !gauges.Any((ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.Gauge x) => x.gauge_id == o.Id)).ToList())
					{
						item11.Remove = true;
					}
					foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges.Gauge g2 in gauges)
					{
						string gaugeName2 = string.Empty;
						if (!string.IsNullOrEmpty(g2.translations?.pl_PL?.name))
						{
							gaugeName2 = g2.translations?.pl_PL?.name;
						}
						// The lookup matches both id and type, then updates the entry or adds a
						// new one with IsUpdated.
						DictionaryShop cache3 = CacheObject.Where((DictionaryShop o) => o.Id == g2.gauge_id && o.Typ == TypDictionary.Gauges).FirstOrDefault();
						if (cache3 != null)
						{
							cache3.Name = gaugeName2;
							cache3.Updated = DateTime.Now;
							cache3.IsUpdated = true;
						}
						else
						{
							CacheObject.Add(new DictionaryShop
							{
								Id = g2.gauge_id,
								Name = gaugeName2,
								Typ = TypDictionary.Gauges,
								Updated = DateTime.Now,
								IsUpdated = true
							});
						}
					}
				}
			}
			// First load of taxes. The tax rate is stored as text in AdditionalInformation, next
			// to the name.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Taxes).Count() == 0)
			{
				foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes.Tax x2 in shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes.Tax>("taxes", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode))
				{
					CacheObject.Add(new DictionaryShop
					{
						Id = x2.tax_id,
						Name = x2.name,
						AdditionalInformation = x2.value.ToString(),
						Typ = TypDictionary.Taxes,
						Updated = (x2.updated_at ?? DateTime.Now)
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Taxes).Count() > 0)
			{
				// Taxes are refreshed from the full list. Rates are rewritten on existing entries
				// too, so a changed rate reaches the cache.
				List<Tax> taxes = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes.List, Tax>("taxes", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				if (taxes != null)
				{
					// Taxes no longer in the shop are flagged with Remove.
					foreach (DictionaryShop item12 in CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Taxes && !taxes.Any((Tax x) => x.tax_id == o.Id)).ToList())
					{
						item12.Remove = true;
					}
					foreach (Tax t in taxes)
					{
						// Existing taxes get the current name, rate and refresh time, and new ones
						// are added with IsUpdated.
						DictionaryShop cache4 = CacheObject.Where((DictionaryShop o) => o.Id == t.tax_id && o.Typ == TypDictionary.Taxes).FirstOrDefault();
						if (cache4 != null)
						{
							cache4.Name = t.name;
							cache4.AdditionalInformation = t.value.ToString();
							cache4.Updated = DateTime.Now;
							cache4.IsUpdated = true;
						}
						else
						{
							CacheObject.Add(new DictionaryShop
							{
								Id = t.tax_id,
								Name = t.name,
								AdditionalInformation = t.value.ToString(),
								Typ = TypDictionary.Taxes,
								Updated = DateTime.Now,
								IsUpdated = true
							});
						}
					}
				}
			}
			// First load of option groups, after removing duplicate groups that share a Polish
			// name.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.VariantGroup).Count() == 0)
			{
				// All option groups are fetched here; the try below covers the duplicate check and
				// the caching.
				List<OptionGroup> optionGroups = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups.List, OptionGroup>("option-groups", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				try
				{
					// The pl_PL name is read without null-conditional access. A group with no
					// translations throws, the exception is logged by the catch below, and no
					// VariantGroup entries are cached in this call.
					List<IGrouping<string, OptionGroup>> list = (from o in optionGroups
						where !string.IsNullOrEmpty(o.translations.pl_PL.name)
						group o by o.translations.pl_PL.name into g
						where g.Count() > 1
						select g).ToList();
					if (list.Count() > 0)
					{
						foreach (IGrouping<string, OptionGroup> item13 in list)
						{
							// Sorted by total_products so the kept (first) group is the one with
							// the most products. Of the rest, only groups with zero products are
							// deleted, and the others are logged for manual unlinking.
							List<OptionGroup> otherDups2 = optionGroups.Where((OptionGroup o) => o.translations.pl_PL.name == item13.Key).OrderByDescending((OptionGroup o) => o.total_products).ToList();
							if (otherDups2.Count() <= 0)
							{
								continue;
							}
							// The group with the highest total_products in each duplicate set is
							// kept.
							OptionGroup first2 = otherDups2.FirstOrDefault();
							foreach (OptionGroup item14 in otherDups2.Where((OptionGroup o) => o.group_id != first2.group_id).ToList())
							{
								if (item14.total_products == 0)
								{
									// Only a successful delete removes the group from the list
									// that gets cached.
									if (shoperREST.DoRequest<bool>($"option-groups/{item14.group_id}", SendHelperREST.TypeREST.DELETE))
									{
										optionGroups.Remove(item14);
									}
									else
									{
										// A failed delete is logged with the group name, or its id
										// when the name is empty.
										evLog.Add(new EventLogHelper
										{
											ErrMsg = $"Brak możliwości skasowania grupy wariantów  *{((!string.IsNullOrEmpty(item14.translations.pl_PL.name)) ? item14.translations.pl_PL.name : item14.group_id.ToString())}*",
											ShopId = Wejscie.IdUstawienia,
											StackTrace = string.Empty,
											Type = EventType.RestApiResult
										});
									}
								}
								else
								{
									// Duplicates that still have products are not deleted. The log
									// asks for the products to be unlinked first and includes the
									// group id.
									evLog.Add(new EventLogHelper
									{
										ErrMsg = $"Brak możliwości skasowania grupy wariantów  *{((!string.IsNullOrEmpty(item14.translations.pl_PL.name)) ? item14.translations.pl_PL.name : item14.group_id.ToString())}* id: {item14.group_id}. Prosimy przed skasowaniem odłączyć produkty z tej grupy wariantów.",
										ShopId = Wejscie.IdUstawienia,
										StackTrace = string.Empty,
										Type = EventType.RestApiResult
									});
								}
							}
						}
					}
					// Groups left after deduplication are cached, including duplicates that could
					// not be deleted.
					foreach (OptionGroup item15 in optionGroups)
					{
						string name4 = string.Empty;
						if (!string.IsNullOrEmpty(item15.translations?.pl_PL?.name))
						{
							name4 = item15.translations?.pl_PL?.name;
						}
						CacheObject.Add(new DictionaryShop
						{
							Id = item15.group_id,
							Name = name4,
							Typ = TypDictionary.VariantGroup,
							Updated = (item15.updated_at ?? DateTime.Now)
						});
					}
				}
				catch (Exception ex5)
				{
					// Any exception in the deduplication or caching is logged. Groups cached
					// before the exception stay in the list.
					evLog.Add(new EventLogHelper
					{
						ErrMsg = "Błąd przy metodzie kasowanie grup wariantów. Opis:" + ex5.Message,
						ShopId = Wejscie.IdUstawienia,
						StackTrace = ex5.StackTrace,
						Type = EventType.RestApiResult
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.VariantGroup).Count() > 0)
			{
				// Later calls ask only for groups updated after the newest cached VariantGroup
				// time.
				DateTime? maxGroupDate = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.VariantGroup).Max((DictionaryShop o) => o.Updated);
				if (maxGroupDate.HasValue)
				{
					Dictionary<string, string> groupFilters = new Dictionary<string, string>();
					groupFilters.Add(">", maxGroupDate.Value.ToString("{yyyy-MM-dd HH:mm:ss}"));
					Filters filtersObj2 = new Filters
					{
						updated_at = groupFilters
					};
					// Requests option groups whose updated_at is greater than the newest cached
					// VariantGroup time.
					List<OptionGroup> opts = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups.List, OptionGroup>("option-groups", SendHelperREST.TypeREST.GET, filtersObj2, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
					if (opts != null && opts.Count > 0)
					{
						foreach (OptionGroup g3 in opts)
						{
							string optionName = string.Empty;
							if (!string.IsNullOrEmpty(g3.translations?.pl_PL?.name))
							{
								optionName = g3.translations?.pl_PL?.name;
							}
							// Existing groups get the time of this refresh as Updated, which moves
							// the next call's cutoff forward. New groups keep the shop's
							// updated_at and do not get IsUpdated.
							DictionaryShop cache5 = CacheObject.Where((DictionaryShop o) => o.Id == g3.group_id && o.Typ == TypDictionary.VariantGroup).FirstOrDefault();
							if (cache5 != null)
							{
								cache5.IsUpdated = true;
								cache5.Updated = DateTime.Now;
								cache5.Name = optionName;
							}
							else
							{
								CacheObject.Add(new DictionaryShop
								{
									Id = g3.group_id,
									Name = optionName,
									Typ = TypDictionary.VariantGroup,
									Updated = (g3.updated_at ?? DateTime.Now)
								});
							}
						}
					}
				}
			}
			// Products are cached only when they are requested and CacheProduct is enabled.
			if (!withOutProducts && Wejscie.Opcje.CacheProduct)
			{
				// The first load caches every product with ParentId 0, its code as SKU and its EAN
				// in AdditionalInformation.
				if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Product).Count() == 0)
				{
					foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product x3 in shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode))
					{
						string productName = string.Empty;
						if (!string.IsNullOrEmpty(x3.translations?.pl_PL?.name))
						{
							productName = x3.translations?.pl_PL?.name;
						}
						// Now is used only as the initial value; the TryParse on the next line
						// always overwrites it.
						DateTime editDate = DateTime.Now;
						// When edit_date cannot be parsed, TryParse sets editDate to
						// DateTime.MinValue, not the Now set before it.
						DateTime.TryParse(x3.edit_date, out editDate);
						CacheObject.Add(new DictionaryShop
						{
							Id = x3.product_id,
							Name = productName,
							ParentId = 0L,
							SKU = x3.code,
							AdditionalInformation = x3.ean,
							Typ = TypDictionary.Product,
							Updated = editDate
						});
					}
				}
				else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Product).Count() > 0)
				{
					// The product refresh uses the newest cached product edit time as its cutoff.
					// An entry whose edit date could not be parsed holds DateTime.MinValue, which
					// never raises the maximum.
					DateTime? maxDate2 = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Product).Max((DictionaryShop o) => o.Updated);
					if (maxDate2.HasValue)
					{
						Dictionary<string, string> filters2 = new Dictionary<string, string>();
						filters2.Add(">", maxDate2.Value.ToString("{yyyy-MM-dd HH:mm:ss}"));
						Filters filtersObj3 = new Filters
						{
							updated_at = filters2
						};
						List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product> products = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filtersObj3, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
						if (products != null && products.Count > 0)
						{
							foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product p in products)
							{
								string productName2 = string.Empty;
								if (!string.IsNullOrEmpty(p.translations?.pl_PL?.name))
								{
									productName2 = p.translations?.pl_PL?.name;
								}
								// Unlike most refreshes here, Updated is set from the shop's
								// edit_date and not from now, so the cutoff follows the shop's
								// clock.
								DateTime editDate = DateTime.Now;
								DateTime.TryParse(p.edit_date, out editDate);
								// Existing products have their name, EAN, code and time replaced
								// and are flagged IsUpdated. New products are added without that
								// flag.
								DictionaryShop cache6 = CacheObject.Where((DictionaryShop o) => o.Id == p.product_id && o.Typ == TypDictionary.Product).FirstOrDefault();
								if (cache6 != null)
								{
									cache6.IsUpdated = true;
									cache6.Updated = editDate;
									cache6.Name = productName2;
									cache6.AdditionalInformation = p.ean;
									cache6.SKU = p.code;
								}
								else
								{
									CacheObject.Add(new DictionaryShop
									{
										Id = p.product_id,
										Name = productName2,
										ParentId = 0L,
										AdditionalInformation = p.ean,
										Typ = TypDictionary.Product,
										Updated = editDate,
										SKU = p.code
									});
								}
							}
						}
					}
				}
			}
			// Variant stocks are cached only when products are requested and CacheVariantProduct
			// is enabled.
			if (!withOutProducts && Wejscie.Opcje.CacheVariantProduct)
			{
				if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Stock).Count() == 0)
				{
					// Each stock is cached under its stock_id, with the product id as ParentId and
					// the full record as Json. The name is always empty.
					foreach (ProductStock x4 in shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.List, ProductStock>("product-stocks", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode))
					{
						string productName3 = string.Empty;
						// Stocks get the local load time as Updated rather than a time from the
						// shop.
						DateTime loadTime = DateTime.Now;
						CacheObject.Add(new DictionaryShop
						{
							Id = x4.stock_id,
							Name = productName3,
							ParentId = x4.product_id,
							SKU = x4.code,
							AdditionalInformation = x4.ean,
							Typ = TypDictionary.Stock,
							Updated = loadTime,
							Json = JsonConvert.SerializeObject(x4)
						});
					}
				}
				else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Stock).Count() > 0)
				{
					// The stock refresh cutoff is the newest local load time, compared against the
					// shop's updated_at.
					DateTime? maxDate3 = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Stock).Max((DictionaryShop o) => o.Updated);
					if (maxDate3.HasValue)
					{
						Dictionary<string, string> filters3 = new Dictionary<string, string>();
						filters3.Add(">", maxDate3.Value.ToString("{yyyy-MM-dd HH:mm:ss}"));
						Filters filtersObj4 = new Filters
						{
							updated_at = filters3
						};
						// Requests product stocks whose updated_at is greater than that cutoff.
						List<ProductStock> products2 = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.List, ProductStock>("product-stocks", SendHelperREST.TypeREST.GET, filtersObj4, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
						if (products2 != null && products2.Count > 0)
						{
							foreach (ProductStock p2 in products2)
							{
								string productName4 = string.Empty;
								DateTime loadTime = DateTime.Now;
								// A match is an entry of type Stock with the same stock_id.
								// Existing entries have their code, EAN and Json replaced and are
								// flagged IsUpdated; new ones are added without the flag.
								DictionaryShop cache7 = CacheObject.Where((DictionaryShop o) => o.Id == p2.stock_id && o.Typ == TypDictionary.Stock).FirstOrDefault();
								if (cache7 != null)
								{
									cache7.IsUpdated = true;
									cache7.Updated = loadTime;
									cache7.Name = productName4;
									cache7.AdditionalInformation = p2.ean;
									cache7.SKU = p2.code;
									cache7.Json = JsonConvert.SerializeObject(p2);
								}
								else
								{
									CacheObject.Add(new DictionaryShop
									{
										Id = p2.stock_id,
										Name = productName4,
										ParentId = p2.product_id,
										SKU = p2.code,
										AdditionalInformation = p2.ean,
										Typ = TypDictionary.Stock,
										Updated = loadTime,
										Json = JsonConvert.SerializeObject(p2)
									});
								}
							}
						}
					}
				}
			}
			// First load of options (variants). Each option is cached with its group id as
			// ParentId.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Variant).Count() == 0)
			{
				List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option> opts2 = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option>("options", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				// Options are grouped by non-empty Polish name to find names used more than once.
				// Here they are only described in text, and none are deleted.
				List<IGrouping<string, ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option>> duplicateGroups = (from o in opts2
					where !string.IsNullOrEmpty(o.translations?.pl_PL?.name)
					group o by o.translations.pl_PL.name into g
					where g.Count() > 1
					select g).ToList();
				if (duplicateGroups.Count() > 0)
				{
					string duplicatesText = string.Empty;
					foreach (IGrouping<string, ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option> duplicateGroup in duplicateGroups)
					{
						// Each option with the duplicated name is listed in option_id order.
						List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option> otherDups3 = opts2.Where((ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option o) => o.translations?.pl_PL?.name == duplicateGroup.Key).OrderBy((ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option o) => o.option_id).ToList();
						foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option duplicate in otherDups3)
						{
							// The group name comes from the first cached entry with an Id equal to
							// the option's group_id, matched on id only. If none is found, the
							// numeric group id is used.
							DictionaryShop grupa = CacheObject.Where((DictionaryShop o) => o.Id == duplicate.group_id).FirstOrDefault();
							string groupName = duplicate.group_id.ToString();
							if (grupa != null)
							{
								groupName = grupa.Name;
							}
							duplicatesText += $"Grupa: {groupName} Wariant: {duplicate.translations.pl_PL.name}{Environment.NewLine}";
						}
					}
				}
				foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option x5 in opts2)
				{
					string od = string.Empty;
					if (!string.IsNullOrEmpty(x5.translations?.pl_PL?.name))
					{
						od = x5.translations?.pl_PL?.name;
					}
					// The option's stock is stored as text in AdditionalInformation, and a missing
					// stock becomes "0".
					CacheObject.Add(new DictionaryShop
					{
						Id = x5.option_id,
						Name = od,
						ParentId = x5.group_id,
						AdditionalInformation = ((!x5.stock.HasValue) ? "0" : x5.stock.ToString()),
						Typ = TypDictionary.Variant,
						Updated = (x5.updated_at ?? DateTime.Now)
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Variant).Count() > 0)
			{
				// Later calls ask only for options updated after the newest cached Variant time.
				DateTime? maxDate4 = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.Variant).Max((DictionaryShop o) => o.Updated);
				if (maxDate4.HasValue)
				{
					Dictionary<string, string> filters4 = new Dictionary<string, string>();
					filters4.Add(">", maxDate4.Value.ToString("{yyyy-MM-dd HH:mm:ss}"));
					Filters filtersObj5 = new Filters
					{
						updated_at = filters4
					};
					List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option> variants2 = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option>("options", SendHelperREST.TypeREST.GET, filtersObj5, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
					if (variants2 != null && variants2.Count > 0)
					{
						foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Options.Option o2 in variants2)
						{
							string productName6 = string.Empty;
							if (!string.IsNullOrEmpty(o2.translations?.pl_PL?.name))
							{
								productName6 = o2.translations?.pl_PL?.name;
							}
							// A match is an entry of type Variant with the same option_id.
							// Existing entries update name and group and get the time of this
							// refresh. AdditionalInformation is set only on new entries.
							DictionaryShop cache8 = CacheObject.Where((DictionaryShop o) => o.Id == o2.option_id && o.Typ == TypDictionary.Variant).FirstOrDefault();
							if (cache8 != null)
							{
								cache8.IsUpdated = true;
								cache8.Updated = DateTime.Now;
								cache8.Name = productName6;
								cache8.ParentId = o2.group_id;
							}
							else
							{
								CacheObject.Add(new DictionaryShop
								{
									Id = o2.option_id,
									Name = productName6,
									ParentId = o2.group_id,
									AdditionalInformation = ((!o2.stock.HasValue) ? "0" : o2.stock.ToString()),
									Typ = TypDictionary.Variant,
									Updated = (o2.updated_at ?? DateTime.Now)
								});
							}
						}
					}
				}
			}
			// First load of option values. Each is cached under ovalue_id with option_id as
			// ParentId and its Polish value as the name.
			if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.VariantValue).Count() == 0)
			{
				// The cleanup above clears its list after running, so the full list of values is
				// fetched here.
				if (rawOptionVaulues == null)
				{
					rawOptionVaulues = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues.List, OptionValue>("option-values", SendHelperREST.TypeREST.GET, null, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
				}
				// Every value returned is cached, including values with no products that the
				// cleanup did not delete.
				foreach (OptionValue item18 in rawOptionVaulues)
				{
					string productName7 = string.Empty;
					if (!string.IsNullOrEmpty(item18.translations?.pl_PL?.value))
					{
						productName7 = item18.translations?.pl_PL?.value;
					}
					CacheObject.Add(new DictionaryShop
					{
						Id = item18.ovalue_id,
						ParentId = item18.option_id,
						Name = productName7,
						Typ = TypDictionary.VariantValue,
						Updated = item18.updated_at
					});
				}
			}
			else if (CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.VariantValue).Count() > 0)
			{
				// Later calls ask only for values updated after the newest cached VariantValue
				// time.
				DateTime? maxDate5 = CacheObject.Where((DictionaryShop o) => o.Typ == TypDictionary.VariantValue).Max((DictionaryShop o) => o.Updated);
				if (maxDate5.HasValue)
				{
					Dictionary<string, string> filters5 = new Dictionary<string, string>();
					filters5.Add(">", maxDate5.Value.ToString("{yyyy-MM-dd HH:mm:ss}"));
					Filters filtersObj6 = new Filters
					{
						updated_at = filters5
					};
					List<OptionValue> variantValues4 = shoperREST.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues.List, OptionValue>("option-values", SendHelperREST.TypeREST.GET, filtersObj6, urlEncoding: Wejscie.Opcje.EnableUrlEncode);
					if (variantValues4 != null && variantValues4.Count > 0)
					{
						foreach (OptionValue item19 in variantValues4)
						{
							string productName8 = string.Empty;
							if (!string.IsNullOrEmpty(item19.translations?.pl_PL?.value))
							{
								productName8 = item19.translations?.pl_PL?.value;
							}
							// A match is an entry of type VariantValue with the same ovalue_id.
							// Existing entries get name, parent option and refresh time; new ones
							// keep the shop's updated_at.
							DictionaryShop cache9 = CacheObject.Where((DictionaryShop o) => o.Id == item19.ovalue_id && o.Typ == TypDictionary.VariantValue).FirstOrDefault();
							if (cache9 != null)
							{
								cache9.IsUpdated = true;
								cache9.Updated = DateTime.Now;
								cache9.Name = productName8;
								cache9.ParentId = item19.option_id;
							}
							else
							{
								CacheObject.Add(new DictionaryShop
								{
									Id = item19.ovalue_id,
									ParentId = item19.option_id,
									Name = productName8,
									Typ = TypDictionary.VariantValue,
									Updated = item19.updated_at
								});
							}
						}
					}
				}
			}
			// CheckProduct runs only when GroupCheck is set, after all dictionaries have been
			// loaded.
			if (!string.IsNullOrEmpty(Wejscie.Opcje.GroupCheck))
			{
				// The split keeps every piece as written, so spaces after commas stay in the group
				// names passed on.
				string[] groups = Wejscie.Opcje.GroupCheck.Split(',');
				CheckProduct(shoperREST, Wejscie.ConnStrEmo, groups);
			}
			// The returned reference is the cached field, so changes made by a caller remain in
			// the cache for the next call.
			return CacheObject;
		}
	}
}
