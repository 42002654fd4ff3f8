/*
 * Exports products and their variants to a Shopware shop over its REST API and reads the shop's
 * catalogue back into a DataSet. Every public entry point first sets the REST credentials from
 * Wejscie and then calls the shared ShopWareApi helper. Dokladna fully creates or updates a parent
 * or plain article and resets the static configurator set. SetAtrybut, called per variant after
 * that, adds its options to the set and PUTs the accumulated groups to the parent. Szybka sends a
 * batched quick update of stock and prices, and PobierzProdukty pulls every article plus its
 * variant rows.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ShopWareApi = ixraLio.Eksport.Shops.ShopWareREST;
using ManageArticles = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles;
using ArticlesFull = ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull;
using Articles = ixraLio.Eksport.Shops.Definitions.ShopWareREST.Articles;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for the Shopware REST shop. Results go to Wyjscie.Produkty and problems
    /// go to evLog, so callers inspect both after each call.
    /// </summary>
    class ShopWareREST : IProdukt
	{
		#region IProdukt implementation
		/// <summary>
		/// Only handed back by UpdateCache; no method here adds entries to it.
		/// </summary>
		public List<DictionaryShop> CacheObject { get; set; }

		/// <summary>
		/// Receives Error, Fatal and Fixing events instead of exceptions for most per-product
		/// failures.
		/// </summary>
		public List<EventLogHelper> evLog { get; set; }
		public czegoSzukac szukajCo { get; set; }
		public string szukajNazwa
		{
			get;
			set;
		}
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
		/// Creates the input, output, log and cache objects so their properties are non-null before
		/// the first call.
		/// </summary>
		public ShopWareREST()
		{
			Wejscie = new input();
			Wyjscie = new output();
			evLog = new List<EventLogHelper>();
			CacheObject = new List<DictionaryShop>();
		}

		/// <summary>
		/// Returns a new empty list on every call; no extra shop SKUs are collected for this shop
		/// type.
		/// </summary>
		public List<ShopStatus> OtherSKU()
		{
			return new List<ShopStatus>();
		}
		/// <summary>
		/// Returns CacheObject as it stands, without any request to the shop.
		/// </summary>
		public List<DictionaryShop> UpdateCache()
		{
			return CacheObject;
		}

		/// <summary>
		/// Creates or updates one article from Wejscie.Produkt and returns true only when the shop
		/// reports success. On a new article (wProduct &lt;= 0) every field is sent. On an existing
		/// one, each field group is sent only when its CzyAktualizowac flag is set.
		/// </summary>
		public bool Dokladna()
		{
			var rtn = false;
			try
			{
				//Ustawienie autoryzacji dla wywołań REST
				ShopWareApi.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
				ShopWareApi.ForceAuthorizationIfNecessary(Wejscie.Url);
				// Starts a fresh shared configurator set, so later SetAtrybut calls for this
				// product's variants build their groups from empty.
				productConfigurationSet = new ManageArticles.Configuratorset();

				var productdetail = new ManageArticles.Article();

				// A producer of "0" or empty counts as none, and no supplier is sent then.
				string n_producent = string.Empty;
				if ((Wejscie.Produkt.Opis.p_Producent == "0") || (Wejscie.Produkt.Opis.p_Producent == string.Empty))
				{
					n_producent = string.Empty;
				}
				else
				{
					n_producent = Wejscie.Produkt.Opis.p_Producent;
				}

				int wProduct = 0;
				string symbolTo = string.Empty;
				// For products with variants, the article is looked up by variant codes rather
				// than by the parent PN.
				if (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
				{
					// Variant codes are tried in sorted order with '#' turned into '-'. The first
					// code that resolves to a shop id wins and becomes the main detail number.
					foreach (ProduktInput item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe.OrderBy(a => a.Wlasciwosci.p_PNcecha))
					{
						wProduct = GetProduct(item.Wlasciwosci.p_PNcecha.Replace("#", "-"), Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty);
						if (wProduct > 0)
						{
							symbolTo = item.Wlasciwosci.p_PNcecha.Replace("#", "-");
							break;
						}
					}
					// If no variant exists in the shop yet, the first variant code in sorted order
					// is used as the main detail number.
					if (string.IsNullOrWhiteSpace(symbolTo))
						symbolTo = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.OrderBy(a => a.Wlasciwosci.p_PNcecha).FirstOrDefault()?.Wlasciwosci?.p_PNcecha.Replace("#", "-");
					// The PN to main-variant mapping is recorded only once per PN in the static
					// list that SetAtrybut reads later.
					if (xProductToVariantLocal.Where(a => a.PN == Wejscie.Produkt.Wlasciwosci.p_PN).Count() == 0)
						xProductToVariantLocal.Add(new ProductToVariantLocal() { PN = Wejscie.Produkt.Wlasciwosci.p_PN, PN_Cecha = symbolTo });
				}
				else
				{
					// A plain product is looked up by its own PN, without the ".1" suffix that
					// GetProduct adds for attribute lookups.
					wProduct = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty);
					symbolTo = Wejscie.Produkt.Wlasciwosci.p_PN;
				}

				if (!string.IsNullOrWhiteSpace(n_producent))
				{
					if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
					{
						productdetail.supplier = n_producent;
					}
				}
				// The VAT text is parsed as decimal and truncated to int. Text that does not parse
				// throws, and the catch below logs it as Fatal.
				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
				{
					productdetail.tax = (int)decimal.Parse(Wejscie.Produkt.Cena.p_VAT);
				}

				// The main detail number is always sent, so the shop can match or create the main
				// detail even when no field flag is set.
				productdetail.mainDetail = new ManageArticles.Maindetail();
				productdetail.mainDetail.number = symbolTo;

				// The gross price goes to customer group "EK". The purchase, average purchase and
				// SRP values travel with it in the detail attribute.
				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
				{
					productdetail.mainDetail.prices = new List<ManageArticles.Price>();
					productdetail.mainDetail.prices.Add(new ManageArticles.Price()
					{
						customerGroupKey = "EK",
						price = Wejscie.Produkt.Cena.Brutto.p_Cena
					});
					productdetail.mainDetail.attribute = productdetail.mainDetail.attribute ?? new ManageArticles.Attribute();
					productdetail.mainDetail.attribute.acquisitionPrice = Wejscie.Produkt.Cena.Netto.p_CenaZakupu;
					productdetail.mainDetail.attribute.averageAcquisitionPrice = Wejscie.Produkt.Cena.Netto.p_UsrednionaCenaZakupu;
					productdetail.mainDetail.attribute.detailPrice = Wejscie.Produkt.Cena.Brutto.p_SRP;
				}
				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Stan)
				{
					// Stock is written on the main detail only for plain products; variant stock
					// is sent per variant through PrepareOption.
					if (!Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
					{
						productdetail.mainDetail.inStock = (int)Wejscie.Produkt.Stan.Ilosc;
						productdetail.mainDetail.attribute = productdetail.mainDetail.attribute ?? new ManageArticles.Attribute();
						productdetail.mainDetail.attribute.totalSales = (int)Wejscie.Produkt.Stan.Sprzedano;
					}
				}

				// Weight is skipped when its text form is "0,00", so a zero weight never
				// overwrites the shop value.
				if (Wejscie.Produkt.Wlasciwosci.p_Waga.ToString() != "0,00")
				{
					if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
					{
						productdetail.mainDetail.weight = Wejscie.Produkt.Wlasciwosci.p_Waga;
					}
				}

				// An empty barcode is never sent, so it cannot clear an existing EAN.
				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
				{
					if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
					{
						productdetail.mainDetail.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
					}
				}

				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
				{
					productdetail.name = Wejscie.Produkt.Opis.p_Nazwa;
					productdetail.mainDetail.attribute = productdetail.mainDetail.attribute ?? new ManageArticles.Attribute();
					productdetail.mainDetail.attribute.originalProductName = Wejscie.Produkt.Opis.p_Nazwa;
				}

				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
				{
					productdetail.description = Wejscie.Produkt.Opis.p_Skrot;
				}

				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
				{
					productdetail.descriptionLong = Wejscie.Produkt.Opis.p_Opis;
				}

				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
				{
					productdetail.active = Wejscie.Produkt.Stan.p_Widok;
				}

				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.SEO)
				{
					productdetail.metaTitle = Wejscie.Produkt.Opis.MetaTitle;
					productdetail.keywords = Wejscie.Produkt.Opis.MetaKeywords;
				}

				var attrNew = new Shops.Definitions.ShopWareREST.Response();
				// A known id means a PUT to articles/{id}; otherwise the article is created with a
				// POST.
				if (wProduct > 0)
				{
					attrNew = ShopWareApi.DoRequest<Shops.Definitions.ShopWareREST.Response>(String.Format("articles/{0}", wProduct), SendHelperREST.TypeREST.PUT, productdetail);
					if (attrNew != null)
						rtn = attrNew.success;
				}
				else
				{
					attrNew = ShopWareApi.DoRequest<Shops.Definitions.ShopWareREST.Response>("articles", SendHelperREST.TypeREST.POST, productdetail);
					// After a POST, success also needs a returned id above zero, because that id
					// goes into the output record.
					if ((attrNew != null) && (attrNew.data != null))
						wProduct = attrNew.data.id;
					if (wProduct > 0)
						rtn = attrNew.success;
				}

				// A success adds one output record with the shop id and IdAtrybutu 0, marking it
				// as the parent or plain product.
				if (rtn)
				{
					ProduktOutPut tPoz = new ProduktOutPut();
					tPoz.Paczka = Wejscie.Opcje.PaczkaSK;
					tPoz.Sklep = Wejscie.IdUstawienia;
					tPoz.IdSklepu = wProduct;
					tPoz.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
					tPoz.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
					tPoz.DBName = Wejscie.DBName;
					tPoz.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
					tPoz.Data = DateTime.Now;
					tPoz.Status = true;
					tPoz.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
					tPoz.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
					tPoz.IdAtrybutu = 0;
					tPoz.Ilosc = Wejscie.Produkt.Stan.Ilosc;

					tPoz.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
					Wyjscie.Produkty.Add(tPoz);
				}
				else
				{
					// The shop's message is appended when present; an empty string is used when
					// there was no response.
					evLog.Add(new EventLogHelper()
					{
						ErrMsg = string.Format("Błąd przy produkcie: {0} [{1}]. Opis błędu: {2}.",
							Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, attrNew?.message ?? string.Empty),
						ShopId = Wejscie.IdUstawienia,
						SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
						Type = EventType.Error
					});
					rtn = false;
				}
			}
			catch (Exception ex)
			{
				// Any exception, including parse errors and missing nested input objects, is
				// logged as Fatal and turns the result into false.
				evLog.Add(new EventLogHelper()
				{
					ErrMsg = string.Format("Błąd przy produkcie: {0} [{1}]. Opis błędu: {2}.",
						Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
					ShopId = Wejscie.IdUstawienia,
					SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
					Type = EventType.Fatal
				});
				rtn = false;
			}
			return rtn;
		}
		/// <summary>
		/// Returns a new empty list whatever withOutProducts is.
		/// </summary>
		public List<DictionaryShop> GetDane(bool withOutProducts)
		{
			var rtn = new List<DictionaryShop>();

			return rtn;
		}

		/// <summary>
		/// Builds the ProduktyPomoc DataSet from the shop. Table 0 gets one row per article and
		/// table 1 one row per variant that has at least one named attribute.
		/// </summary>
		public DataSet PobierzProdukty()
		{
			//Ustawienie autoryzacji dla wywołań REST
			ShopWareApi.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
			ShopWareApi.ForceAuthorizationIfNecessary(Wejscie.Url);

			var rtn = ProduktyPomoc.GetDS();

			// The collection request yields short article records, so each one is fetched again
			// below for prices, categories and variants.
			var articles = ShopWareApi.DoCollectionRequest<Articles.Collection, Articles.Datum>(String.Format("articles"), SendHelperREST.TypeREST.GET);           //All Articles

			var xProducts = new BlockingCollection<ArticlesFull.Data>();

			// The detail requests run in parallel and collect into a BlockingCollection. Articles
			// whose request returns no data are dropped.
			Parallel.ForEach(articles, xProductMin =>
			{
				ArticlesFull.Data dd = ShopWareApi.DoRequest<ArticlesFull.Response>(String.Format("articles/{0}", xProductMin.id), SendHelperREST.TypeREST.GET)?.data;

				if (dd != null)
					xProducts.Add(dd);
			});

			// Sorting by id gives a stable row order, despite the parallel fetch.
			foreach (var xProduct in xProducts.OrderBy(a => a.id))
			{
				DataRow wPoz = rtn.Tables[0].NewRow();

				wPoz["Eksport"] = true;
				wPoz["JM"] = "szt.";
				wPoz["Id"] = xProduct.id;
				wPoz["Symbol_dostawca"] = string.Empty;

				// With SymbolToId set, the Symbol column holds the shop id instead of the main
				// detail number.
				if (Wejscie.Opcje.SymbolToId)
				{
					wPoz["Symbol"] = xProduct.id;
				}
				else
				{
					wPoz["Symbol"] = xProduct.mainDetail.number;
				}

				string defName = "-";
				defName = xProduct.name;
				wPoz["Nazwa"] = defName;

				var wProducent = string.Empty;

				// A missing price or tax becomes 0, so the net price below falls back to 0.
				var wCenaNetto = xProduct?.mainDetail?.prices?.FirstOrDefault()?.price ?? 0;
				var wVat = xProduct?.tax?.tax ?? 0;

				wPoz["Producent"] = wProducent;
				// The first listed price is treated as gross and divided by 1 + VAT/100 to fill
				// the net column.
				wPoz["Cena netto"] = wCenaNetto / (1 + wVat / 100);
				wPoz["Stawka VAT [%]"] = wVat;
				wPoz["Waga"] = xProduct.mainDetail.weight ?? 0;

				//Opis
				string opisN = string.Empty;
				opisN = xProduct.descriptionLong;

				wPoz["Opis"] = opisN;

				// At most five categories are kept, in columns Kategoria, Kategoria2, up to
				// Kategoria5; further categories are ignored.
				int i = 1;
				foreach (ArticlesFull.Category category in xProduct.categories)
				{
					if (i > 5)
						break;
					string poz = "Kategoria";

					if (i > 1)
						poz += i.ToString();

					wPoz[poz] = category.id;
					i++;
				}

				wPoz["Cena hurt"] = 0;
				wPoz["Cena promo"] = 0;
				wPoz["Cena zakup"] = xProduct.mainDetail.purchasePrice;
				wPoz["Ilość"] = xProduct.mainDetail.inStock;
				wPoz["EAN"] = xProduct.mainDetail.ean ?? string.Empty;

				// Rows are added under a lock on the DataSet.
				lock (rtn)
					rtn.Tables[0].Rows.Add(wPoz);

				// Maps configurator group ids to their names, so variant options can be labelled.
				// Null when the article has no configurator set.
				var attrsGroup = xProduct.configuratorSet?.groups?.Select(a => new Tuple<int, string>(a.id, a.name));

				if ((attrsGroup != null) && xProduct.details != null)
				{
					foreach (var item in xProduct.details)
					{
						var cecha1 = string.Empty;
						var cecha2 = string.Empty;
						var cechaw2 = string.Empty;
						var cechaw1 = string.Empty;
						i = 1;
						// Only the first two configurator options of a variant are read; any
						// others are counted but not stored.
						foreach (var attrInfo in item.configuratorOptions)
						{
							if (i == 1)
							{
								cecha1 = attrsGroup.Where(a => a.Item1 == attrInfo.groupId).Select(a => a.Item2).FirstOrDefault();
								cechaw1 = attrInfo.name;
							}
							else if (i == 2)
							{
								cecha2 = attrsGroup.Where(a => a.Item1 == attrInfo.groupId).Select(a => a.Item2).FirstOrDefault();
								cechaw2 = attrInfo.name;
							}

							i++;
						}

						// A variant row is written only when its first option has both a group
						// name and a value.
						if (!string.IsNullOrWhiteSpace(cecha1) && !string.IsNullOrWhiteSpace(cechaw1))
						{
							DataRow wPozCecha = rtn.Tables[1].NewRow();
							wPozCecha["Produkt"] = xProduct.id;
							wPozCecha["Cecha"] = cecha1;
							wPozCecha["Wartosc"] = cechaw1;
							wPozCecha["Cecha2"] = cecha2;
							wPozCecha["Wartosc2"] = cechaw2;
							wPozCecha["Symbol"] = item.number;
							wPozCecha["EAN"] = item.ean ?? string.Empty;
							wPozCecha["Ilość"] = item.inStock;
							wPozCecha["Id"] = item.id;
							// The variant price column is filled only when the first price is
							// above zero; otherwise it stays at its table default.
							if ((item?.prices?.FirstOrDefault()?.price ?? 0) > 0)
								wPozCecha["Cena"] = item?.prices?.FirstOrDefault().price;

							lock (rtn)
								rtn.Tables[1].Rows.Add(wPozCecha);
						}
					}
				}
			}

			return rtn;
		}
		#endregion

		/// <summary>
		/// Static, so it outlives a single instance. It carries the configurator groups from
		/// Dokladna through each following SetAtrybut call for the same parent.
		/// </summary>
		private static ManageArticles.Configuratorset productConfigurationSet { get; set; }

		/// <summary>
		/// Appends one variant built from ProduktWejscie to xProduct and merges its attribute pairs
		/// into xProduct's configurator groups. Repeated calls on the same article build up the
		/// full option matrix.
		/// </summary>
		public void PrepareOption(ShoperREST.UnifiedAttribute ProduktWejscie, ref ManageArticles.Article xProduct, int qty60days, bool send = true)
		{
			xProduct.configuratorSet = xProduct.configuratorSet ?? new ManageArticles.Configuratorset();
			xProduct.configuratorSet.groups = xProduct.configuratorSet.groups ?? new List<ManageArticles.Group>();
			List<ManageArticles.Configuratoroption> czeskiWektor = new List<ManageArticles.Configuratoroption>();

			// Reads up to five name/value pairs. Slot 1 uses the bare property names and slots 2
			// to 5 add the digit, e.g. AtrybutNazwa3 and AtrybutWartosc3.
			for (int i = 1; i <= 5; i++)
			{
				string poz = "AtrybutNazwa";
				string poz2 = "AtrybutWartosc";

				if (i > 1)
				{
					poz += i.ToString();
					poz2 += i.ToString();
				}

				// The values are read through reflection, so UnifiedAttribute must keep these
				// property names and string types, or GetProperty returns null and the call
				// throws.
				string wartoscNazwy = (string)ProduktWejscie.GetType().GetProperty(poz).GetValue(ProduktWejscie, null);
				string wartoscCechy = (string)ProduktWejscie.GetType().GetProperty(poz2).GetValue(ProduktWejscie, null);

				// A pair is used only when both name and value are non-blank. For example,
				// Kolor/Red plus an empty second slot gives one option.
				if (!string.IsNullOrWhiteSpace(wartoscNazwy) && !string.IsNullOrWhiteSpace(wartoscCechy))
				{
					czeskiWektor.Add(new ManageArticles.Configuratoroption { group = wartoscNazwy, option = wartoscCechy });

					// Groups are matched by name and options by value. A second variant with
					// Kolor/Blue adds Blue to the existing Kolor group instead of creating a new
					// group.
					var xSprawdzanieIstnieniaAtrybuTunow = xProduct.configuratorSet.groups.Where(a => a.name == wartoscNazwy).FirstOrDefault();
					if (xSprawdzanieIstnieniaAtrybuTunow != null)
					{
						xSprawdzanieIstnieniaAtrybuTunow.options = xSprawdzanieIstnieniaAtrybuTunow.options ?? new List<ManageArticles.Option>();

						if (!xSprawdzanieIstnieniaAtrybuTunow.options.Select(a => a.name).Contains(wartoscCechy))
						{
							xSprawdzanieIstnieniaAtrybuTunow.options.Add(new ManageArticles.Option { name = wartoscCechy });
						}
					}
					else
					{
						xProduct.configuratorSet.groups.Add(new ManageArticles.Group
						{
							name = wartoscNazwy,
							options = new List<ManageArticles.Option>() { new ManageArticles.Option { name = wartoscCechy } }
						});
					}
				}
			}

			xProduct.variants = xProduct.variants ?? new List<ManageArticles.Variant>();
			// Stock is sent only with StanSzybka and visibility only with WidokSzybka (as true).
			// Otherwise both stay null, so the shop keeps its values; a blank EAN is sent as null
			// too.
			var content = new ManageArticles.Variant
			{
				number = ProduktWejscie.PNCecha,
				configuratorOptions = czeskiWektor,
				inStock = (Wejscie.Opcje.CzyAktualizowac.StanSzybka) ? (int?)ProduktWejscie.Ilosc : null,
				active = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? true : (bool?)null,
				ean = !string.IsNullOrWhiteSpace(ProduktWejscie.EAN) ? ProduktWejscie.EAN : null,
			};


			ManageArticles.Variant xVariant = content;

			// Prices and sales attributes are attached only when CenaSzybka is set and TylkoStan
			// is not.
			if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
			{
				xVariant.prices = new List<ManageArticles.Price>() { new ManageArticles.Price() { customerGroupKey = "EK", price = ProduktWejscie.CenaBrutto } };
				xVariant.attribute = new ManageArticles.Attribute()
				{
					acquisitionPrice = ProduktWejscie.CenaZakupuBrutto,
					totalSales = (int)ProduktWejscie.Sprzedano,
					averageAcquisitionPrice = ProduktWejscie.UsrednionaCenaZakupu,
					detailPrice = ProduktWejscie.CenaSRPBrutto,
					salesSixtyDays = (int)qty60days
				};
			}

			xProduct.variants.Add(xVariant);
		}
		/// <summary>
		/// Sends one variant of an existing parent article. The variant's options are merged into
		/// the shared configurator set, and the whole set plus this variant is PUT to the parent.
		/// </summary>
		public bool SetAtrybut()
		{
			//Ustawienie autoryzacji dla wywołań REST
			ShopWareApi.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
			ShopWareApi.ForceAuthorizationIfNecessary(Wejscie.Url);

			var _prod = new ShoperREST.UnifiedAttribute();
			_prod.AtrybutId = Wejscie.Produkt.Wlasciwosci.p_AtrybutId;
			_prod.AtrybutNazwa = Wejscie.Produkt.Atrybut.Nazwa;
			_prod.AtrybutNazwa2 = Wejscie.Produkt.Atrybut.Nazwa2;
			_prod.AtrybutNazwa3 = Wejscie.Produkt.Atrybut.Nazwa3;
			_prod.AtrybutNazwa4 = Wejscie.Produkt.Atrybut.Nazwa4;
			_prod.AtrybutNazwa5 = Wejscie.Produkt.Atrybut.Nazwa5;
			_prod.AtrybutWartosc = Wejscie.Produkt.Atrybut.Wartosc;
			_prod.AtrybutWartosc2 = Wejscie.Produkt.Atrybut.Wartosc2;
			_prod.AtrybutWartosc3 = Wejscie.Produkt.Atrybut.Wartosc3;
			_prod.AtrybutWartosc4 = Wejscie.Produkt.Atrybut.Wartosc4;
			_prod.AtrybutWartosc5 = Wejscie.Produkt.Atrybut.Wartosc5;
			_prod.CenaBrutto = Wejscie.Produkt.Cena.Brutto.p_Cena;
			_prod.CenaNetto = Wejscie.Produkt.Cena.Netto.p_Cena;
			_prod.Cena2Brutto = Wejscie.Produkt.Cena.Brutto.p_Hurt;
			_prod.Cena2Netto = Wejscie.Produkt.Cena.Netto.p_Hurt;
			_prod.Cena3Brutto = Wejscie.Produkt.Cena.Brutto.Poziom3;
			_prod.Cena3Netto = Wejscie.Produkt.Cena.Netto.Poziom3;
			_prod.CenaPromoBrutto = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
			_prod.CenaZakupuNetto = Wejscie.Produkt.Cena.Netto.p_CenaZakupu;
			_prod.CenaZakupuBrutto = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
			_prod.UsrednionaCenaZakupu = Wejscie.Produkt.Cena.Netto.p_UsrednionaCenaZakupu;
			_prod.UsrednionaCenaZakupuBrutto = Wejscie.Produkt.Cena.Brutto.p_UsrednionaCenaZakupu;
			_prod.CzasDostepnosci = Wejscie.Produkt.Stan.p_CzasDostepnosci;
			_prod.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
			_prod.EAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
			_prod.Ilosc = Wejscie.Produkt.Stan.Ilosc;
			_prod.KluczObcy = Wejscie.Produkt.Wlasciwosci.Produkt;
			_prod.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
			_prod.PN = Wejscie.Produkt.Wlasciwosci.p_PN;
			_prod.PNCecha = Wejscie.Produkt.Wlasciwosci.p_PNcecha.Replace("#", "-");
			_prod.Producent = Wejscie.Produkt.Opis.p_Producent;
			_prod.Promocja = Wejscie.Produkt.AtrybutyProduktu.p_Promocja;
			_prod.SklepId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
			_prod.StatusDostepnosci = Wejscie.Produkt.Stan.p_StatusDostepnosci;
			_prod.Waga = Wejscie.Produkt.Wlasciwosci.p_Waga;
			_prod.Widok = Wejscie.Produkt.Stan.p_Widok;
			_prod.Sprzedano = Wejscie.Produkt.Stan.Sprzedano;
			_prod.CenaSRPNetto = Wejscie.Produkt.Cena.Netto.p_SRP;
			_prod.CenaSRPBrutto = Wejscie.Produkt.Cena.Brutto.p_SRP;

			// The article reuses the static configurator set, so groups gathered from earlier
			// variants of this parent are sent again with the new one.
			ManageArticles.Article xProduct = new ManageArticles.Article();
			xProduct.configuratorSet = productConfigurationSet;
			bool oldProduct = false;

			// Known shop ids come from the input; a zero means the id has to be looked up by
			// symbol below.
			int wProduct = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
			long wAtrybut = (int)Wejscie.Produkt.Wlasciwosci.p_AtrybutId;

			// A mapping exists when Dokladna or an earlier SetAtrybut has already seen this PN.
			var prodLocal = xProductToVariantLocal.Where(a => a.PN == Wejscie.Produkt.Wlasciwosci.p_PN).FirstOrDefault();

			// The parent is looked up by its parent symbol with the ".1" detail suffix rule in
			// GetProduct.
			if (wProduct == 0)
				wProduct = GetProduct(Wejscie.Produkt.Wlasciwosci.symbolRodzica, true);

			if (wAtrybut == 0)
				wAtrybut = GetProduct(_prod.PNCecha, true);

			// For a known PN whose parent still wasn't found, the variant code itself is tried,
			// since it can resolve to the same article.
			if (prodLocal != null)
			{
				if (wProduct == 0)
					wProduct = GetProduct(_prod.PNCecha, true);
			}
			else
			{
				try
				{
					// An unknown PN with an empty or null shared set is recorded in the mapping. A
					// null set makes this check throw, and the empty catch ignores that.
					if ((productConfigurationSet.groups == null) || (productConfigurationSet.groups.Count <= 0))
					{
						oldProduct = true;
						xProductToVariantLocal.Add(new ProductToVariantLocal() { PN = Wejscie.Produkt.Wlasciwosci.p_PN, PN_Cecha = Wejscie.Produkt.Wlasciwosci.p_PNcecha.Replace("#", "-") });

					}
				}
				catch
				{
				}
			}

			// SalesSixtyDays must have a value here, because .Value is read outside any try block.
			PrepareOption(_prod, ref xProduct, (int)Wejscie.Produkt.Stan.SalesSixtyDays.Value);
			// Writes the merged groups back, so the next variant of this parent sends them all.
			productConfigurationSet = xProduct.configuratorSet;

			string n_producent = string.Empty;
			if ((Wejscie.Produkt.Opis.p_Producent == "0") || (Wejscie.Produkt.Opis.p_Producent == string.Empty))
			{
				n_producent = string.Empty;
			}
			else
			{
				n_producent = Wejscie.Produkt.Opis.p_Producent;
			}

			// As in Dokladna, a producer of "0" or empty is never sent.
			if (!string.IsNullOrWhiteSpace(n_producent))
			{
				if (wProduct <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
				{
					xProduct.supplier = n_producent;
				}
			}

			#region Przypisanie wlasciwosci atrybutu produktu

			//Nadawanie wartości rodzicowi
			if (wProduct > 0)
			{
				// The variant is sent by updating the parent article; no separate variant endpoint
				// is used.
				var attrNew = ShopWareApi.DoRequest<Shops.Definitions.ShopWareREST.Response>("articles/" + wProduct.ToString(), SendHelperREST.TypeREST.PUT, xProduct);

				if (attrNew != null && attrNew.success)
				{
					// The output record uses the variant code as symbol and the resolved variant
					// id as IdAtrybutu, with the parent's shop id.
					ProduktOutPut tPoz = new ProduktOutPut();
					tPoz.Paczka = Wejscie.Opcje.PaczkaSK;
					tPoz.Sklep = Wejscie.IdUstawienia;
					tPoz.IdSklepu = wProduct;
					tPoz.Symbol = Wejscie.Produkt.Wlasciwosci.p_PNcecha;
					tPoz.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
					tPoz.DBName = Wejscie.DBName;
					tPoz.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
					tPoz.Data = DateTime.Now;
					tPoz.Status = true;
					tPoz.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
					tPoz.Wirtualny = 0;
					tPoz.IdAtrybutu = wAtrybut;
					tPoz.Ilosc = Wejscie.Produkt.Stan.Ilosc;
					tPoz.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
					Wyjscie.Produkty.Add(tPoz);

					return true;
				}
				else
				{
					// The shop's message is preferred; a generic text naming the variant code is
					// used when there is none.
					evLog.Add(new EventLogHelper()
					{
						ErrMsg = attrNew?.message ?? string.Format("Błąd podczas wysyłania atrybutu dla produktu `{0}`", Wejscie.Produkt.Wlasciwosci.p_PNcecha),
						ShopId = Wejscie.IdUstawienia,
						SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
						Type = EventType.Error
					});
					return false;
				}
			}
			else
			{
				// Without a parent id nothing is sent and the variant is logged as an error.
				evLog.Add(new EventLogHelper()
				{
					ErrMsg = String.Format("Błąd podczas wysyłania atrybutów do produktu `{0}`, brak produktu głównego", Wejscie.Produkt.Wlasciwosci.p_PNcecha),
					ShopId = Wejscie.IdUstawienia,
					SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
					Type = EventType.Error
				});
				return false;
			}
			#endregion
		}
		/// <summary>
		/// Sends a quick stock and price update for a whole ERP batch in one PUT. Each parent or
		/// plain product becomes one article, with its variants nested as configurator variants.
		/// Returns true when the batch is empty or the shop answers with data, even if single items
		/// failed.
		/// </summary>
		public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
		{
			//Ustawienie autoryzacji dla wywołań REST
			ShopWareApi.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
			ShopWareApi.ForceAuthorizationIfNecessary(Wejscie.Url);

			try
			{
				List<ManageArticles.Article> xOsobneProdukty = new List<ManageArticles.Article>();
				List<ProduktOutPut> _piwo = new List<ProduktOutPut>();

				// Only non-variant items drive the loop; variants are pulled in through their
				// parent's Symbol2.
				foreach (var _prod in xProdukt.Produkty.Cast<ERP.item>().Where(a => !a.CzyJestAtrybut).ToList())
				{
					var wProduct = 0L;
					if (!_prod.CzyJestAtrybut)
					{
						List<ERP.item> smakowitePiwo = new List<ERP.item>();
						if (_prod.CzyProduktMaAtrybuty)
						{
							// A parent's variants share its Symbol2 and have a non-blank Symbol3.
							// They are sorted by Symbol3, so the first one becomes the main
							// variant.
							smakowitePiwo = xProdukt.Produkty.Cast<ERP.item>().ToList().Where(a => (a.Symbol2 == _prod.Symbol2) && (!string.IsNullOrWhiteSpace(a.Symbol3))).OrderBy(a => a.Symbol3).ToList();
						}

						ManageArticles.Article xProduct = new ManageArticles.Article();
						xProduct.mainDetail = new ManageArticles.Maindetail();

						if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
						{
							// The quantity text is parsed as decimal and truncated to int.
							xProduct.mainDetail.inStock = (int)decimal.Parse(_prod.Ilosc);
						}
						else
						{
							xProduct.mainDetail.inStock = null;
						}

						if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
						{
							xProduct.mainDetail.prices = new List<ManageArticles.Price>() { new ManageArticles.Price() { customerGroupKey = "EK", price = _prod.Brutto1 } };
						}

						// A plain product needs a shop id from SklepId or a lookup; otherwise it
						// is logged as Fixing and skipped.
						if (smakowitePiwo.Count == 0)
						{
							wProduct = System.Convert.ToInt32(_prod.SklepId);
							if (wProduct == 0)
							{
								wProduct = GetProduct(_prod.Symbol2, _prod.CzyProduktMaAtrybuty);
								if (wProduct == 0)
								{
                                    // The ERP id comes from Symbol when it is numeric; otherwise
                                    // it stays 0.
                                    int prodId;
                                    int.TryParse(_prod.Symbol, out prodId);

                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = _prod.Symbol2,
                                        Type = EventType.Fixing,
                                        ErpId = prodId
                                    });
                                    continue;
								}
							}
							xProduct.id = (int)wProduct;
						}
						else
						{
							// With variants, stock and price on the main detail are cleared,
							// because each variant carries its own values.
							xProduct.mainDetail.inStock = null;
							xProduct.mainDetail.prices = null;
							wProduct = System.Convert.ToInt32(_prod.SklepId);
							if (wProduct == 0)
							{
								wProduct = GetProduct(_prod.Symbol2, _prod.CzyProduktMaAtrybuty);
							}

							// If any variant lacks an id, each variant whose id is 0 or equals the
							// parent id is looked up by Symbol3. Variants with SklepId "0" inherit
							// the parent id.
							if (smakowitePiwo.Where(a => a.AtrybutId == 0).Count() > 0)
							{
								foreach (ERP.item kaczka in smakowitePiwo)
								{
									var attrId = kaczka.AtrybutId;
									if ((attrId == 0) || (attrId == wProduct))
									{
										attrId = GetProduct(kaczka.Symbol3, _prod.CzyProduktMaAtrybuty);
										if (attrId > 0)
											kaczka.AtrybutId = attrId;
									}
									if ((wProduct > 0) && (kaczka.SklepId == "0"))
										kaczka.SklepId = wProduct.ToString();
								}
							}
							// A parent that still cannot be found is logged as Fixing, and none of
							// its variants are sent.
							if (wProduct == 0)
							{
                                int prodId;
                                int.TryParse(_prod.Symbol, out prodId);

                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = _prod.Symbol2,
                                    Type = EventType.Fixing,
                                    ErpId = prodId
                                });
								continue;
							}
						}

						// Ensures the detail attribute exists before the quick price fields are
						// written into it.
						xProduct.mainDetail.attribute = xProduct.mainDetail.attribute ?? new ManageArticles.Attribute();

						if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
						{
							xProduct.mainDetail.attribute.acquisitionPrice = _prod.CenaZakupuBrutto;
							xProduct.mainDetail.attribute.averageAcquisitionPrice = _prod.UsrednionaCenaZakupu;
							xProduct.mainDetail.attribute.totalSales = (int)_prod.Sprzedano;
							xProduct.mainDetail.attribute.detailPrice = _prod.CenaSRPBrutto;
							xProduct.mainDetail.attribute.salesSixtyDays = (int)_prod.SalesSixtyDays.Value;
						}

						foreach (ERP.item _smaczneProdukty in smakowitePiwo)
						{
							decimal tIlo, tWaga;
							decimal.TryParse(_smaczneProdukty.Ilosc, out tIlo);
							// Commas are turned into dots before parsing the weight. A value that
							// doesn't parse leaves 0, like the quantity above.
							decimal.TryParse(_smaczneProdukty.Waga.ToString().Replace(",", "."), out tWaga);
							ShoperREST.UnifiedAttribute _attr = new ShoperREST.UnifiedAttribute();
							_attr.AtrybutId = _smaczneProdukty.AtrybutId;
							_attr.AtrybutNazwa = _smaczneProdukty.CechaNazwa;
							_attr.AtrybutNazwa2 = _smaczneProdukty.CechaNazwa2;
							_attr.AtrybutNazwa3 = _smaczneProdukty.CechaNazwa3;
							_attr.AtrybutNazwa4 = _smaczneProdukty.CechaNazwa4;
							_attr.AtrybutNazwa5 = _smaczneProdukty.CechaNazwa5;
							_attr.AtrybutWartosc = _smaczneProdukty.CechaWartosc;
							_attr.AtrybutWartosc2 = _smaczneProdukty.CechaWartosc2;
							_attr.AtrybutWartosc3 = _smaczneProdukty.CechaWartosc3;
							_attr.AtrybutWartosc4 = _smaczneProdukty.CechaWartosc4;
							_attr.AtrybutWartosc5 = _smaczneProdukty.CechaWartosc5;
							_attr.CenaBrutto = _smaczneProdukty.Brutto1;
							_attr.CenaNetto = _smaczneProdukty.Netto1;
							_attr.Cena2Brutto = _smaczneProdukty.Brutto2;
							_attr.Cena2Netto = _smaczneProdukty.Netto2;
							_attr.Cena3Brutto = _smaczneProdukty.Brutto3;
							_attr.Cena3Netto = _smaczneProdukty.Netto3;
							_attr.CenaPromoBrutto = _smaczneProdukty.CenaPromoB;
							_attr.CenaZakupuNetto = _smaczneProdukty.CenaZakupu;
							_attr.CenaZakupuBrutto = _smaczneProdukty.CenaZakupuBrutto;
							_attr.UsrednionaCenaZakupu = _smaczneProdukty.UsrednionaCenaZakupu;
							_attr.UsrednionaCenaZakupuBrutto = _smaczneProdukty.UsrednionaCenaZakupuBrutto;
							_attr.CzasDostepnosci = _smaczneProdukty.CzasDostepnosci;
							_attr.Dystrybutor = _smaczneProdukty.Dystrybutor;
							_attr.EAN = _smaczneProdukty.KodKreskowy;
							_attr.Ilosc = tIlo;
							// KluczObcy must be an integer string; otherwise the throw aborts the
							// whole batch through the outer catch.
							_attr.KluczObcy = int.Parse(_smaczneProdukty.KluczObcy);
							_attr.Nazwa = _smaczneProdukty.Nazwa;
							_attr.PN = _smaczneProdukty.Symbol2;
							_attr.PNCecha = _smaczneProdukty.Symbol3;
							_attr.Producent = _smaczneProdukty.Producent;
							// Promocja and Widok count as true only for the text "on" in any case.
							_attr.Promocja = _smaczneProdukty.Promocja.ToLower() == "on";
							_attr.StatusDostepnosci = _smaczneProdukty.StatusDostepnosci;
							_attr.Waga = tWaga;
							_attr.Widok = _smaczneProdukty.Widok.ToLower() == "on";
							_attr.Sprzedano = _smaczneProdukty.Sprzedano;
							_attr.CenaSRPNetto = _smaczneProdukty.CenaSRP;
							_attr.CenaSRPBrutto = _smaczneProdukty.CenaSRPBrutto;

							PrepareOption(_attr, ref xProduct, (int)_smaczneProdukty.SalesSixtyDays.Value);

							try
							{
								// The variants list starts empty for each article, so the first
								// Symbol3 variant becomes the first entry and is flagged isMain.
								if (_smaczneProdukty == smakowitePiwo.First())
									xProduct.variants.FirstOrDefault().isMain = true;
							}
							catch(Exception)
							{ }

							// One output record per variant is queued with the parent's shop id.
							// It reaches Wyjscie only if the shop accepts that article.
							ProduktOutPut tPoz = new ProduktOutPut();
							tPoz.Paczka = Wejscie.Opcje.PaczkaSK;
							tPoz.Sklep = Wejscie.IdUstawienia;
							tPoz.IdSklepu = wProduct;
							tPoz.Symbol = _smaczneProdukty.Symbol3;
							tPoz.Dystrybutor = _smaczneProdukty.Dystrybutor;
							tPoz.DBName = Wejscie.DBName;
							tPoz.Nazwa = _prod.Nazwa;
							tPoz.Data = DateTime.Now;
							tPoz.Status = true;
							tPoz.Cena = _smaczneProdukty.Netto1;
							tPoz.Wirtualny = _smaczneProdukty.WirtualnyId;
							tPoz.IdAtrybutu = _smaczneProdukty.AtrybutId;
							tPoz.Ilosc = System.Convert.ToDecimal(_smaczneProdukty.Ilosc);
							tPoz.Produkt = System.Convert.ToInt32(_smaczneProdukty.KluczObcy);
							_piwo.Add(tPoz);
						}

						// The main detail takes the number of the variant flagged isMain, keeping
						// it on the main variant.
						if (xProduct.variants != null)
						{
							var wMain = xProduct.variants.Where(a => a.isMain.HasValue && a.isMain.Value).FirstOrDefault();
							if (wMain != null)
							{
								xProduct.mainDetail.number = wMain.number;
							}
						}

						// The parent gets its own queued record with IdAtrybutu 0, under the same
						// shop id as its variants.
						ProduktOutPut tPoz2 = new ProduktOutPut();
						tPoz2.Paczka = Wejscie.Opcje.PaczkaSK;
						tPoz2.Sklep = Wejscie.IdUstawienia;
						tPoz2.IdSklepu = wProduct;
						tPoz2.Symbol = _prod.Symbol2;
						tPoz2.Dystrybutor = _prod.Dystrybutor;
						tPoz2.DBName = Wejscie.DBName;
						tPoz2.Nazwa = _prod.Nazwa;
						tPoz2.Data = DateTime.Now;
						tPoz2.Status = true;
						tPoz2.Cena = _prod.Netto1;
						tPoz2.Wirtualny = _prod.WirtualnyId;
						tPoz2.IdAtrybutu = 0;
						tPoz2.Ilosc = System.Convert.ToDecimal(_prod.Ilosc);
						tPoz2.Produkt = System.Convert.ToInt32(_prod.KluczObcy);
						_piwo.Add(tPoz2);

						xOsobneProdukty.Add(xProduct);
					}
				}
				// When every item was skipped, no request is made and the call counts as
				// successful.
				if (xOsobneProdukty.Count == 0)
					return true;

				// All collected articles go in one batch PUT to "articles", and the response holds
				// one result per article.
				ManageArticles.Response.Root attrNew = ShopWareApi.DoRequest<ManageArticles.Response.Root>("articles", SendHelperREST.TypeREST.PUT, xOsobneProdukty);
				if (attrNew != null && attrNew.data != null)
				{
					foreach (var _prodRes in attrNew.data)
					{
						// Results are matched to queued records by shop id. A success releases the
						// parent and all its variant records into Wyjscie.Produkty.
						var _produkt = _piwo.Where(a => a.IdSklepu == _prodRes.data?.id).ToList();
						if (_produkt != null && _produkt.Count > 0)
						{
							if (_prodRes.success)
								Wyjscie.Produkty.AddRange(_produkt);
							else
								if (evLog != null)
								evLog.Add(new EventLogHelper
								{
									ErrMsg = "Produkt o symbolu: *" + _produkt.FirstOrDefault().Symbol + "*. Przy aktualizacji produktu. Opis : " + _prodRes.message,
									ShopId = Wejscie.IdUstawienia,
									Type = EventType.Error
								});
						}
						else
						{
							// A result that matches no queued record is logged with the shop's
							// message only.
							if (evLog != null)
								evLog.Add(new EventLogHelper
								{
									ErrMsg = "Błąd podczas aktualizacji produktów. Opis : " + _prodRes.message,
									ShopId = Wejscie.IdUstawienia,
									Type = EventType.Error
								});
						}

					}
					// True here only means the batch got a response; failed items are in evLog.
					return true;
				}
				else
				{
					// No response data means no output records were added for the batch.
					return false;
				}
			}
			catch (Exception ex)
			{
				if (evLog != null)
					evLog.Add(new EventLogHelper
					{
						ErrMsg = "Błąd przy aktualizacji szybkiej produktów. Opis : " + ex.Message,
						ShopId = Wejscie.IdUstawienia,
						Type = EventType.Error
					});
				return false;
			}
		}
		/// <summary>
		/// Hiding products isn't supported for this shop; every call throws NotSupportedException.
		/// </summary>
		public bool Ukryj(DateTime _data)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Sending language versions isn't supported for this shop; every call throws
		/// NotSupportedException.
		/// </summary>
		public bool WyslijWersje(string _lang, string _symbol, string _name)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Resolves a product number to a shop id through articles/{number}?useNumberAsId=true,
		/// returning 0 when the shop gives no data.
		/// </summary>
		private int GetProduct(string _code, bool isAttributes)
		{
			var change = false;
			// For attribute lookups a code without a dot gets ".1", so "ABC" becomes "ABC.1". That
			// suffixed lookup then returns the article id, not a detail id.
			if (isAttributes && !_code.Contains("."))
			{
				_code = String.Format("{0}.1", _code);
				change = true;
			}



			// The number is URL-encoded, so codes with spaces, slashes or '#' form a valid path
			// segment.
			var tResponse = ShopWareApi.DoRequest<ArticlesFull.Response>(String.Format("articles/{0}?useNumberAsId=true", System.Net.WebUtility.UrlEncode(_code)), SendHelperREST.TypeREST.GET);//With product number
			if (tResponse != null && tResponse.data != null)
			{
				var id = tResponse.data.id;
				// For an unchanged code, a detail whose number equals the code returns that
				// detail's id; otherwise the article id is kept. E.g. "ABC-RED" matching a detail
				// gives the detail id.
				if (!change && tResponse.data.details != null && tResponse.data.details.Count > 0)
				{
					foreach (var item in tResponse.data.details)
					{
						if (item.number == _code)
						{
							id = item.id;
							break;
						}
					}
				}
				return id;
			}

			return 0;
		}
		/// <summary>
		/// Static PN to main-variant map shared by all instances. Dokladna and SetAtrybut add to
		/// it, and nothing here removes entries.
		/// </summary>
		private static List<ProductToVariantLocal> xProductToVariantLocal { get; set; } = new List<ProductToVariantLocal>();
		/// <summary>
		/// Pairs a product PN with the variant code chosen as its main detail number.
		/// </summary>
		public class ProductToVariantLocal
		{
			public string PN { get; set; }
			public string PN_Cecha { get; set; }
		}
	}
}
