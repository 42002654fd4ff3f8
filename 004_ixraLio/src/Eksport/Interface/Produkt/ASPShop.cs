/*
 * Connects the ERP export to a shop's REST service. PobierzProdukty reads the shop's products into
 * a product DataSet, and Szybka sends stock quantities and purchase prices from an ERP package.
 * Both methods read their connection string, shop id, URL, credentials and options from Wejscie,
 * so it must be filled in before either is called. Both call ForceAuthorizationIfNecessary before
 * sending POST requests. Errors are added to evLog rather than thrown, and Szybka adds each
 * updated product to Wyjscie. The other interface members return fixed values and make no
 * requests.
 */
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.ERP;
using ixraLio.ERP.web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt.ASPShops.Fast;
using ixraLio.Eksport.Interface.Produkt.ASPShops.OnlyAuth;
using ixraLio.Eksport.Interface.Produkt.ASPShops.GetProducts;

namespace ixraLio.Eksport.Interface.Produkt
{
	class ASPShop : IProdukt
	{
		/// <summary>
		/// UpdateCache returns this list as it is, and nothing in this class adds entries to it.
		/// </summary>
		public List<DictionaryShop> CacheObject { get; set; }
		/// <summary>
		/// Collects log entries across calls, each carrying the shop id from Wejscie.IdUstawienia;
		/// this class never clears it, so callers read it after a call.
		/// </summary>
		public List<EventLogHelper> evLog { get; set; }
		public czegoSzukac szukajCo { get; set; }
		public string szukajNazwa { get; set; }
		public input Wejscie { get; set; }
		/// <summary>
		/// Szybka appends one ProduktOutPut here for each product whose stock update the shop
		/// accepted.
		/// </summary>
		public output Wyjscie { get; set; }

		/// <summary>
		/// The collections are created here so the methods can call Add on evLog and Wyjscie
		/// without null checks.
		/// </summary>
		public ASPShop()
		{
			Wejscie = new input();
			Wyjscie = new output();
			evLog = new List<EventLogHelper>();
			CacheObject = new List<DictionaryShop>();
		}

		/// <summary>
		/// Zwraca cache.
		/// </summary>
		public List<DictionaryShop> UpdateCache()
		{
			return CacheObject;
		}

		public List<ShopStatus> OtherSKU()
		{
			return new List<ShopStatus>();
		}

		/// <summary>
		/// Sends no request; it adds an Info entry to evLog and returns false.
		/// </summary>
		public bool Dokladna()
		{
			evLog.Add(new EventLogHelper { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
			return false;
		}

		/// <summary>
		/// withOutProducts is ignored and a new empty list is returned.
		/// </summary>
		public List<DictionaryShop> GetDane(bool withOutProducts)
		{
			return new List<DictionaryShop>();
		}

		public DataSet PobierzProdukty()
		{
			// Rows are added to the first table of this DataSet, which must have every column
			// named below, or the row's assignments throw and the product is logged and skipped.
			var _dsProdukty = ProduktyPomoc.GetDS();
			var _shopConnection = new ixraLio.Eksport.Shops.ASPShop(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
			_shopConnection.ForceAuthorizationIfNecessary(Wejscie.Url);

			var _auth = new ixraLio.Eksport.Interface.Produkt.ASPShops.OnlyAuth.Auth();
			// Login holds "user|token": "abc|xyz" sets user abc and token xyz, while "abc" sets
			// only the user; segments after the second are ignored.
			var _l = Wejscie.Login.Split('|');
			_auth.auth_user = _l[0];
			if (_l.Count() > 1)
			{
                _auth.auth_token = _l[1];
            }

			_auth.auth_pwd = Wejscie.Pwd;


			var _numOfPages = 0;
			var _page = 1;

			// With SKUs configured, one request is made per SKU; otherwise the full list is read
			// page by page.
			if (Wejscie.Opcje.SKUs.Count() > 0)
			{
				foreach (var _sku in Wejscie.Opcje.SKUs)
				{
					// The SKU is trimmed before it is appended, and OnlyEAN switches the request
					// from the all-products path to the EAN-list path.
					var _if = "products/all?code=" + _sku.Trim();
					if (Wejscie.Opcje.OnlyEAN)
					{
						_if = "products/ean-list?code=" + _sku.Trim();
					}

					// A null response or null data skips this SKU without any log entry.
					var _resProducts = _shopConnection.DoRequest<ixraLio.Eksport.Interface.Produkt.ASPShops.GetProducts.Products>(_if, SendHelperREST.TypeREST.POST, _auth);
					// Rows are added whenever the response carries data.
					if ((_resProducts != null) && (_resProducts.data != null))
					{
						foreach (var _produkt in _resProducts.data)
						{
							var _newRow = _dsProdukty.Tables[0].NewRow();
							// Each product has its own try block, so a failing row is logged with
							// its code and the remaining products are still added.
							try
							{
								_newRow["Eksport"] = true;
								_newRow["JM"] = "szt.";

								_newRow["Id"] = _produkt.id;

                                _newRow["Symbol_dostawca"] = string.Empty;

								// With SymbolToId set, Symbol holds the shop's numeric id as text;
								// otherwise it holds the product code.
								if (Wejscie.Opcje.SymbolToId)
								{
                                    _newRow["Symbol"] = _produkt.id.ToString();
                                }
								else
								{
                                    _newRow["Symbol"] = _produkt.code;
                                }

								_newRow["EAN"] = _produkt.ean;
								// The product code is also used as the name.
								_newRow["Nazwa"] = _produkt.code;
								_newRow["Producent"] = "-";

                                // vat is a fraction and price is gross: with price 123 and vat
                                // 0.23 this gives a rate of 23, net 123 / 1.23 = 100.00 and gross
                                // 123.00. The dealer prices below are split the same way.
                                _newRow["Stawka VAT [%]"] = _produkt.vat * 100;
                                _newRow["Cena netto"] = Math.Round(_produkt.price / (1 + _produkt.vat), 2);
                                _newRow["Cena brutto"] = Math.Round(_produkt.price, 2);


                                _newRow["Opis"] = string.Empty;

                                _newRow["Cena hurt"] = Math.Round(_produkt.dealer_price / (1 + _produkt.vat), 2);
                                _newRow["Cena hurt brutto"] = Math.Round(_produkt.dealer_price, 2);

                                _newRow["Cena promo"] = 0;
                                _newRow["Cena zakup"] = 0;
                                _newRow["Ilość"] = 0;
                                _newRow["Waga"] = 0;
                                _newRow["Kategoria"] = 0;


								_dsProdukty.Tables[0].Rows.Add(_newRow);
							}
							catch (Exception _e)
							{
								// The stack trace goes into ErrMsg after a line break, and the
								// StackTrace field is left empty.
								evLog.Add(new EventLogHelper { ErrMsg = string.Format("Wyjątek prozy produkcie {0}. Opis: {1}{3} {2}", _produkt.code, _e.Message, _e.StackTrace, Environment.NewLine), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
							}
						}
					}
				}
			}
			else
			{
				// Page 1 is requested without a page parameter, and later pages add ?page=n; the
				// loop runs while _page stays above 0.
				do
				{
					try
					{
						var _c = "products/all";
						if (Wejscie.Opcje.OnlyEAN)
						{
							_c = "products/ean-list";
						}

						if (_page > 1)
						{
							if (Wejscie.Opcje.OnlyEAN)
							{
								_c = string.Format("products/ean-list?page={0}", _page);
							}
							else
							{
								_c = string.Format("products/all?page={0}", _page);
							}
						}


						var _resProducts = _shopConnection.DoRequest<ixraLio.Eksport.Interface.Produkt.ASPShops.GetProducts.Products>(_c, SendHelperREST.TypeREST.POST, _auth);
						// A null response ends reading and returns the rows from earlier pages,
						// without a log entry.
						if (_resProducts == null)
						{
							return _dsProdukty;
						}

						if (_resProducts.paging != null)
						{
							// The next page number and the page count are set before the rows are
							// read. When no next page is reported the page number is set to 0,
							// which ends the loop after this page.
							_page = _resProducts.paging.hasNextPage ? _page + 1 : 0;
							_numOfPages = _resProducts.paging.pageCount;

							foreach (var _produkt in _resProducts.data)
							{
								var _newRow = _dsProdukty.Tables[0].NewRow();
								try
								{
									_newRow["Eksport"] = true;
									_newRow["JM"] = "szt.";

									_newRow["Id"] = _produkt.id;
                                    _newRow["Symbol_dostawca"] = string.Empty;

									if (Wejscie.Opcje.SymbolToId)
									{
                                        _newRow["Symbol"] = _produkt.id.ToString();
                                    }
									else
									{
                                        _newRow["Symbol"] = _produkt.code;
                                    }

	                                _newRow["EAN"] = _produkt.ean;
	                                _newRow["Nazwa"] = _produkt.code;
	                                _newRow["Producent"] = "-";

	                                _newRow["Stawka VAT [%]"] = _produkt.vat * 100;
	                                _newRow["Cena netto"] = Math.Round(_produkt.price / (1 + _produkt.vat), 2);
	                                _newRow["Cena brutto"] = Math.Round(_produkt.price, 2);


	                                _newRow["Opis"] = string.Empty;

	                                _newRow["Cena hurt"] = Math.Round(_produkt.dealer_price / (1 + _produkt.vat), 2);
	                                _newRow["Cena hurt brutto"] = Math.Round(_produkt.dealer_price, 2);

	                                _newRow["Cena promo"] = 0;
	                                _newRow["Cena zakup"] = 0;
	                                _newRow["Ilość"] = 0;
	                                _newRow["Waga"] = 0;
	                                _newRow["Kategoria"] = 0;

									_dsProdukty.Tables[0].Rows.Add(_newRow);
								}
								catch (Exception _e)
								{
									evLog.Add(new EventLogHelper { ErrMsg = string.Format("Wyjątek prozy produkcie {0}. Opis: {1}{3} {2}", _produkt.code, _e.Message, _e.StackTrace, Environment.NewLine), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
								}
							}
						}
						else
						{
							// A response without paging information is logged with the status code
							// and body that SendHelperREST last stored, and reading stops.
							evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błędne odpowiedz serwera przy pakiecie {0}. Kod błędu {1}, opis: {2}", _page, SendHelperREST.LastStatusCode, SendHelperREST.LastResponseBody), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
							_numOfPages = 0;
							_page = 0;
						}
					}
					catch (Exception _e)
					{
						// Any exception during a page stops paging; rows added from earlier pages
						// are still returned.
						evLog.Add(new EventLogHelper { ErrMsg = _e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
						_numOfPages = 0;
						_page = 0;
					}
				}
				while (_page > 0);
			}

			return _dsProdukty;
		}

		public bool SetAtrybut()
		{
			return true;
		}

		/// <summary>
		/// Builds one stock entry for each product that is not an attribute, and a price entry for
		/// each product with a purchase price. All stocks are sent in one request. Only when that
		/// response arrives are the prices sent in a second request, and the method returns true.
		/// </summary>
		public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
		{
			var _r = false;
			try
			{
				var _shopConnection = new ixraLio.Eksport.Shops.ASPShop(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
				_shopConnection.ForceAuthorizationIfNecessary(Wejscie.Url);

				// Entries with CzyJestAtrybut set are left out of both requests and of the
				// response matching.
				var _pd = xProdukt.Produkty.Cast<item>().Where(a => a.CzyJestAtrybut == false).ToList();

				// The stock and price requests have separate bodies that get the same user, token
				// and password.
				var _auth = new ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Stocks();
				var _l = Wejscie.Login.Split('|');
				_auth.auth_user = _l[0];
				if (_l.Count() > 1)
				{
                    _auth.auth_token = _l[1];
                }

				var _authP = new ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Prices();
				_authP.auth_user = _l[0];
				if (_l.Count() > 1)
				{
                    _authP.auth_token = _l[1];
                }

				_auth.auth_pwd = Wejscie.Pwd;
				_authP.auth_pwd = Wejscie.Pwd;

				var _stocks = new List<ASPShops.Fast.Stock>();
				var _listPrice = new List<ASPShops.Fast.Price>();

				foreach (var _produkt in _pd)
				{
					var _dostepnoscStock = new List<Warehouse>();
					decimal _stan = 0;

					// Ilosc is parsed with the current culture; text that does not parse leaves
					// the quantity at 0.
					decimal.TryParse(_produkt.Ilosc, out _stan);

					var _Stock = new ASPShops.Fast.Stock();
					_Stock.product_code = _produkt.Symbol2;
					_Stock.stock_quantity = _stan;

					if (!string.IsNullOrEmpty(_produkt.KodKreskowy))
					{
						_Stock.ean = _produkt.KodKreskowy;
					}

					var _magaziny = _produkt.MagXml.Cast<webMagazynCecha>().ToList();
					if ((_magaziny != null) && (_magaziny.Count() > 0))
					{
						foreach (var _magazyn in _magaziny)
						{
							decimal _stockW = 0;
							decimal _stockR = 0;


							// Warehouse values are parsed with en-US rules, and text that does not
							// parse counts as 0. The available quantity is Stan minus Rezerwacja,
							// so "10.5" and "2" give 8.5.
							decimal.TryParse(_magazyn.Stan, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _stockW);
							decimal.TryParse(_magazyn.Rezerwacja, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _stockR);

							// Each entry adds one Warehouse for every entry that shares its
							// Magazyn name, each with this entry's available quantity.
							_dostepnoscStock.AddRange(_magaziny.Where(a => a.Magazyn == _magazyn.Magazyn).Select(a => new Warehouse() { warehouse = a.Magazyn, qty = _stockW - _stockR }));
						}

						// The stocks array is set only when at least one warehouse entry was
						// built.
						if (_dostepnoscStock.Count > 0)
						{
							_Stock.stocks = _dostepnoscStock.ToArray();
						}
					}

					_stocks.Add(_Stock);

					// Only a purchase price above 0 is sent; the price is CenaZakupu, while the
					// output record below carries Netto1.
					if (_produkt.CenaZakupu > 0)
					{
						var _price = new ASPShops.Fast.Price() { price = _produkt.CenaZakupu, product_code = _produkt.Symbol2 };
						if (!string.IsNullOrEmpty(_produkt.KodKreskowy))
						{
							_price.ean = _produkt.KodKreskowy;
						}

						_listPrice.Add(_price);
					}
				}

				_auth.stock = _stocks.ToArray();

				var _resProducts = _shopConnection.DoRequest<ASPShops.Fast.Response>("stocks", SendHelperREST.TypeREST.POST, _auth);
				if (_resProducts != null)
				{
					foreach (var _produkt in _resProducts.data)
					{
						// Response items are matched to products by Symbol2, ignoring case, and
						// the first match is taken; items with no match are ignored.
						var _ist = _pd.Where(a => a.Symbol2.ToLower() == _produkt.product_code.ToLower()).FirstOrDefault();
						if (_ist != null)
						{
							// A message of "nothing to update", in any case, counts as success
							// just as status true does.
							if (_produkt.status || (_produkt.msg.ToLower() == "nothing to update"))
							{
								// IdSklepu takes the shop's id or falls back to ProgramId. Ilosc
								// is filled only when StanSzybka is set. Produkt requires
								// KluczObcy to convert to an int, otherwise the outer catch ends
								// the method.
								Wyjscie.Produkty.Add(new ProduktOutPut
								{
									Paczka = Wejscie.Opcje.PaczkaSK,
									Sklep = Wejscie.IdUstawienia,

									IdSklepu = _produkt.id ?? _ist.ProgramId,
									Symbol = _ist.Symbol2,

									Dystrybutor = _ist.Dystrybutor,
									DBName = Wejscie.DBName,
									Nazwa = _ist.Nazwa,
									Data = DateTime.Now,
									Status = true,
									Cena = _ist.Netto1,
									Wirtualny = _ist.WirtualnyId,
									Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Convert.ToDecimal(_ist.Ilosc) : (decimal?)null,
									IdAtrybutu = 0L,
									Produkt = Convert.ToInt32(_ist.KluczObcy)
								});
							}
							else
							{
								evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy aktualizacji szybkiej produktów (Stany). Symbol: *{0}*. Opis: {1}.", _produkt.product_code, _produkt.msg), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
							}
						}
					}

					// Price failures are only logged; they do not remove products from Wyjscie or
					// change the result.
					if (_listPrice.Count > 0)
					{
						_authP.prices = _listPrice.ToArray();
						var _resPrices = _shopConnection.DoRequest<ResponsePrice>("prices", SendHelperREST.TypeREST.POST, _authP);
						if (_resPrices != null)
						{
							foreach (var _produkt in _resPrices.data)
							{
								var _ist = _pd.Where(a => a.Symbol2.ToLower() == _produkt.product_code.ToLower()).FirstOrDefault();
								if ((_ist != null) && (_produkt.status == false))
								{
									evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy aktualizacji szybkiej produktów (Ceny). Symbol: *{0}*. Opis: {1}.", _produkt.product_code, _produkt.msg), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
								}
							}
						}
					}

					// True means the stock response arrived, even if some products in it failed.
					_r = true;
				}
				else
				{
					// With no stock response, the price request is not sent.
					_r = false;
					evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji szybkiej produktów (webservice ASPShop). Opis : Błędna odpwoiedź serwera", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
				}
			}
			catch (Exception _e)
			{
				_r = false;
				// Unlike the other entries, this one is Critical and keeps the stack trace in its
				// own field.
				evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy aktualizacji szybkiej produktów (webservice ASPShop). Opis : " + _e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = _e.StackTrace, Type = EventType.Critical });
			}

			return _r;
		}

		/// <summary>
		/// Hides nothing and sends no request; the date is ignored and true is returned.
		/// </summary>
		public bool Ukryj(DateTime _data)
		{
			return true;
		}

		public bool WyslijWersje(string _lang, string _symbol, string _name)
		{
			return true;
		}
	}
}
