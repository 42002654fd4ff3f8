/*
 * Creates and saves a sales invoice through the Moria connection `Conn` and reports the outcome as
 * a `Message`. After the warehouse and customer are resolved (`FindCustomer`), the invoice is
 * either filled from an existing customer order (`Model.ErpId`) or built line by line from
 * `Model.Lines` via `EnsureProduct`. `Model.SkutekMagazynowy` chooses the document status. A
 * payment form is then resolved, and the document is saved. Save errors are gathered into the
 * shared `ErrMsg` field, and any exception becomes a failed result.
 */
using System;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using InsERT.Moria.Kasa;
using InsERT.Moria.CennikiICeny;
using InsERT.Mox.ObiektyBiznesowe;
using lormeVan.Set.Faktury;

namespace InvoicePrinting
{
	internal partial class InvoicePrinter : IFaktura
	{
		
		public Message AddInvoice(Invoice Model)
		{
			// Starts as a failure with an empty message, so any branch that sets nothing returns
			// `Result = false`.
			var Result = new Message { Result = false, Msg = string.Empty };
			// `ErrMsg` is instance state shared across calls, so it is cleared before it is
			// rebuilt at save time.
			ErrMsg = string.Empty;
			InsERT.Moria.ModelDanych.Magazyn Warehouse = null;
			InsERT.Moria.ModelDanych.Konfiguracja _Konfiguracja;
			InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy _Document = null;
			InsERT.Moria.Klienci.IPodmioty _Customer = null;
			InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow _Status = null;
			try
			{
				_Status = Conn.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>();
				_Document = Conn.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy>();
				// A retail invoice and a VAT invoice start from different default configurations;
				// `Utworz` later uses the chosen one as the template.
				if (Model.IsRetailInvoice == true)
					_Konfiguracja = Conn.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.FakturaDetaliczna;
				else
					_Konfiguracja = Conn.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.FakturaVAT;
				// The warehouse is matched by `Id` against `Model.Magazyn`; no match ends the call
				// with the message at the bottom of the outer `else`.
				Warehouse = Conn.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane.Wszystkie().FirstOrDefault(k => k.Id == Model.Magazyn);
				_Customer = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
				bool czyStanDostepny = false;
				if (Warehouse != null)
				{
					// `FindCustomer` signals success with `Id > 0`; otherwise its `Msg` and
					// `StackTrace` are returned as they are.
					var PrintMessage = FindCustomer(Model.Customer);
					if (PrintMessage.Id > 0)
					{

						// The `using` disposes the business object on every exit, including the
						// early returns below, so an abandoned invoice is never saved.
						using (var _Faktura = _Document.Utworz(_Konfiguracja))
						{
							InsERT.Moria.ModelDanych.FormaPlatnosci Forma = null;
							InsERT.Moria.ModelDanych.DokumentZK _Zamowienie = null;
							// The order path runs only for a positive `ErpId` that matches an
							// order; in every other case `_Zamowienie` stays null and the
							// line-based path below runs instead.
							if (Model.ErpId > 0)
							{
								var _BuforStatus = Conn.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>();
								_Zamowienie = Conn.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Dane.Wszystkie().FirstOrDefault(k => k.Id == Model.ErpId);
								if (_Zamowienie != null)
								{
									// For an order whose status is named "Anulowany", the first
									// document that fulfils it is returned as a success without
									// creating a new invoice. If no such document exists, the loop
									// does nothing and a new invoice is built from the order.
									if (_Zamowienie.StatusDokumentu.Nazwa == "Anulowany")
									{
										foreach (var item in _Zamowienie.DokumentyRealizujace)
										{
											Result.Result = true;
											Result.Id = item.Id;
											Result.Msg = item.NumerWewnetrzny.PelnaSygnatura;
											Result.DocumentDate = item.DataWystawienia();
											return Result;
										}
									}
									// The grouping parameters copy the delivery place, both
									// parties and the recalculation mode from the order, so the
									// invoice follows the order rather than the model.
									InsERT.Moria.Dokumenty.Logistyka.ParametryGrupowaniaDS _GP = new InsERT.Moria.Dokumenty.Logistyka.ParametryGrupowaniaDS();
									_GP.MetodaGrupowaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.MetodaGrupowaniaPozycji.NieGrupuj;
									_GP.MetodaWyliczeniaCen = InsERT.Moria.Dokumenty.Logistyka.MetodaWyliczeniaCen.Algorytmiczna;
									_GP.MiejsceDostawy = _Zamowienie.MiejsceDostawy;
									_GP.MiejsceDostawyTyp = InsERT.Moria.Dokumenty.Logistyka.MiejsceDostawyTyp.Adres;
									_GP.NabywcaSprzedawca = _Zamowienie.NabywcaSprzedawcaWybrany;
									_GP.OdbiorcaDostawca = _Zamowienie.OdbiorcaWybrany;
									_GP.PrzeniesNatychmiastowe = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePlatnosciNatychmiastowych.UsunWPowiazanych;
									_GP.PrzeniesPrzedplaty = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePrzedplat.PrzeniesWszystkiePrzedplaty;
									_GP.OperacjePrzeliczaniaDokumentu = _Zamowienie.OperacjePrzeliczaniaDokumentu;
									_Faktura.WypelnijNaPodstawieZK(_Zamowienie.Pozycje, _Zamowienie, _GP);
									// On the order path, notes replace the copied ones only when
									// the model sends a non-empty message.
									if (String.IsNullOrEmpty(Model.Message) == false)
									{
										_Faktura.Dane.Uwagi = Model.Message;
									}
									if (Model.Category > 0)
									{
										var _k = FindCategory(Model.Category);
										if (_k != null)
										{
											_Faktura.Dane.KategoriaDokumentu = _k;
										}
									}
									// Zmiana statusu domyślnego zależy od skutku magazynowego przesłanego w modelu
									if (Model.SkutekMagazynowy == 4)
									{
										czyStanDostepny = true;
										foreach (InsERT.Moria.ModelDanych.PozycjaDokumentu Pozycja in _Faktura.Dane.Pozycje)
										{
											if(!Pozycja.AsortymentAktualny.Rodzaj.CzyUsluga())
											{
												var _stan = Pozycja.AsortymentAktualny.StanyMagazynowe.Where(s => s.Magazyn.Id == Warehouse.Id).FirstOrDefault();
												if (_stan != null)
												{
													if (_stan.IloscDostepna < Pozycja.Ilosc)
													{
														czyStanDostepny = false;
													}
												}
												else
												{
													czyStanDostepny = false;
												}
											}
										}
									}
									// Mapping: 1, and any value outside 1–5 such as 0, gives
									// `WydanoWykonano`; 2 gives `OdlozoneWykonanie`; 3 gives
									// `BezWydania`; 4 depends on the stock check; 5 gives
									// `CzesciowaRezerwacjaDostawy`.
									switch (Model.SkutekMagazynowy)
									{
										case 1:
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
											break;
										case 2:
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
											break;
										case 3:
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_BezWydania;
											break;
										case 4:
											if (czyStanDostepny)
											{
												_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
											}
											else
											{
												_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_BezWydania;
											}
											break;
										case 5:
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
											break;
										default:
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
											break;
									}
								}
							}
							if (_Zamowienie == null)
							{
								InsERT.Moria.Asortymenty.IAsortymenty _Asortymenty = Conn.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
								// The category is applied only for a positive id that
								// `FindCategory` resolves; otherwise the configuration default
								// stays.
								if (Model.Category > 0)
								{
									var _k = FindCategory(Model.Category);
									if (_k != null)
									{
										_Faktura.Dane.KategoriaDokumentu = _k;
									}
								}
								// A price level is set only when `PriceId` is positive and found;
								// otherwise the template's level stays.
								if (Model.PriceId > 0)
								{
									var _PoziomyCen = Conn.PodajObiektTypu<InsERT.Moria.CennikiICeny.IPoziomyCen>().Dane.Wszystkie();
									if (_PoziomyCen != null)
									{
										var PoziomCen = _PoziomyCen.FirstOrDefault(k => k.Id == Model.PriceId);
										if (PoziomCen != null)
										{
											_Faktura.Dane.PoziomCen = PoziomCen;
										}
									}
								}
								decimal _suma = 0;
								_Faktura.Dane.Magazyn = Warehouse;
								_Faktura.Dane.Waluta = FindCurrency(Model.Currency);
								// Unlike the order path, notes are always overwritten here, even
								// with a null or empty message.
								_Faktura.Dane.Uwagi = Model.Message;
								if (Model.Oddzial > 0)
								{
									// The sale place is looked up by `Oddzial`, and its
									// organisational unit also becomes `MiejsceWprowadzenia`.
									_Faktura.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMiejscaSprzedazy>().Dane.Wszystkie().FirstOrDefault(k => k.Id == Model.Oddzial);
									_Faktura.Dane.MiejsceWprowadzenia = _Faktura.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
								}
								// The customer entity is re-read by the `Id` that `FindCustomer`
								// returned.
								var _Podmiot = _Customer.Dane.Wszystkie().FirstOrDefault(p => p.Id == PrintMessage.Id);
								_Faktura.Dane.Podmiot = _Podmiot;
								// Net mode makes the positions recalculate from net prices;
								// otherwise they recalculate from gross prices.
								if (Model.CenyNetto == true)
								{
									_Faktura.Dane.OperacjePrzeliczaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.OperacjePrzeliczaniaPozycji.Netto_ID;
								}
								else
								{
									_Faktura.Dane.OperacjePrzeliczaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.OperacjePrzeliczaniaPozycji.Brutto_ID;
								}
								bool czyRezerwacja = true;
								foreach (lormeVan.Set.Faktury.Lines Pozycja in Model.Lines)
								{
									InsERT.Moria.ModelDanych.PozycjaDokumentu _PozycjaDokumentu = null;
									// A line with neither EAN nor SKU aborts the whole invoice;
									// lines already added are discarded with the
									// undisposed-then-disposed object.
									if ((String.IsNullOrEmpty(Pozycja.EAN) == true) && (String.IsNullOrEmpty(Pozycja.SKU) == true))
									{
										Result.Result = false;
										Result.Id = 0;
										Result.Msg = "Towar nie znaleziony w systemie: " + Pozycja.Name + ".";
										return Result;
									}
									// `EnsureProduct` returns the product `Id` when it is
									// positive; otherwise its `Msg` is returned at the `else`
									// below. `BlockDocumentsiIfProductNotExist` is passed to it.
									var WarningMessage = EnsureProduct(Pozycja, Model.BlockDocumentsiIfProductNotExist);
									if (WarningMessage.Id > 0)
									{
										var _Arty = _Asortymenty.Dane.Wszystkie().FirstOrDefault(k => k.Id == WarningMessage.Id);
										// Same availability rule as the order path, but against
										// the model's `Qty`; one short or missing stock entry
										// clears `czyRezerwacja` for the whole document.
										if (Model.SkutekMagazynowy == 4)
										{
											if(!_Arty.Rodzaj.CzyUsluga())
											{
												var _stan = _Arty.StanyMagazynowe.Where(s => s.Magazyn.Id == Warehouse.Id).FirstOrDefault();
												if (_stan != null)
												{
													if (_stan.IloscDostepna < Pozycja.Qty)
													{
														czyRezerwacja = false;
													}
												}
												else
												{
													czyRezerwacja = false;
												}
											}
										}
										// Positions are added in the product's
										// `JednostkaSprzedazy`.
										_PozycjaDokumentu = _Faktura.Pozycje.Dodaj(_Arty, Pozycja.Qty, _Arty.JednostkaSprzedazy);
									}
									if (_PozycjaDokumentu != null)
									{
										if (Model.CenyNetto == false)
										{
											// Before-discount and after-discount prices are set
											// equal, so the position carries no discount.
											_PozycjaDokumentu.Cena.BruttoPrzedRabatem = Pozycja.Gross;
											_PozycjaDokumentu.Cena.BruttoPoRabacie = Pozycja.Gross;
											_suma += Pozycja.Qty * Pozycja.Gross;
										}
										else
										{
											_PozycjaDokumentu.Cena.NettoPrzedRabatem = Pozycja.Net;
											_PozycjaDokumentu.Cena.NettoPoRabacie = Pozycja.Net;
											// Gross is derived from net and the VAT percentage,
											// rounded to 2 places per line. For example, `Qty` 2,
											// `Net` 10.00 and `VAT` 23 give 10 × 1.23 = 12.30,
											// then × 2 = 24.60.
											_suma += System.Math.Round(Pozycja.Qty * (Pozycja.Net * (decimal.One + (Pozycja.VAT / new decimal(100)))), 2);
										}
									}
									else
									{
										return new Message { Result = false, Id = 0, Msg = WarningMessage.Msg, StackTrace = string.Empty };
									}
								}
								switch (Model.SkutekMagazynowy)
								{
									case 1:
										_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
										break;
									case 2:
										_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
										break;
									case 3:
										_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_BezWydania;
										break;
									case 4:
										if (czyRezerwacja)
										{
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
										}
										else
										{
											_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_BezWydania;
										}
										break;
									case 5:
										_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
										break;
									default:
										_Faktura.Dane.StatusDokumentu = _Status.DaneDomyslne.Sprzedaz_WydanoWykonano;
										break;
								}
								// `Przelicz` recalculates totals after all positions, prices and
								// the status are in place.
								_Faktura.Przelicz();
							}
							// The payment form is resolved in order: by `PaymentId`, then by the
							// name `Model.Payment`, then by the `DefaultPayment` id. The first
							// match wins.
							var _Formy = Conn.PodajObiektTypu<InsERT.Moria.Kasa.IFormyPlatnosci>();
							if (Model.PaymentId > 0)
							{
								var _forma = _Formy.Dane.Wszystkie().FirstOrDefault(k => k.Id == Model.PaymentId);
								Forma = _forma;
							}
							if (Forma == null)
							{
								var _forma = _Formy.Dane.Wszystkie().FirstOrDefault(k => k.Nazwa == Model.Payment);
								Forma = _forma;
							}
							if (Forma == null)
							{
								var _forma = _Formy.Dane.Wszystkie().FirstOrDefault(k => k.Id == Model.DefaultPayment);
								Forma = _forma;
							}
							// An invoice built from an order is saved even without a resolved
							// form; a line-based invoice needs one.
							if(Forma != null || _Zamowienie != null)
							{
								if (_Zamowienie == null)
								{
									// `ApplyPaymentMethod` runs only on the line-based path, so
									// `_Zamowienie` is always null here.
									ApplyPaymentMethod(_Zamowienie, _Faktura, Model, Forma);
								}
								if (_Faktura.Zapisz() == false)
								{
									ErrMsg = string.Empty;
									Result.Result = false;
									// Each reported error yields one line. The wording depends on
									// whether the error has a `Symbol`.
									foreach (var ErrMsgs in lormeVan.Set.Zamowienia.Rozszerzenia.GetErrors(Conn, _Faktura))
									{
										if (string.IsNullOrEmpty(ErrMsgs.Symbol) == false)
											ErrMsg += string.Format("Wartość {0} w polu {1} nieprawidłowa oraz niezgodna z bazą lub korespondencja danych pusta. Symbol: {2}\r\n", ErrMsgs.GetValue().ToString(), ErrMsgs.GetFieldName(), ErrMsgs.Symbol);
										else
											ErrMsg += string.Format("Wartość {0} w polu {1} pusta. DEBUG: {0}, {1}\r\n", ErrMsgs.GetValue().ToString(), ErrMsgs.GetFieldName());
									}
									// A failed save with no reported errors still returns a
									// message.
									if (ErrMsg == string.Empty)
									{
										Result.Msg = "Nieznany błąd.";
									}
									else
									{
										Result.Msg = "Nieprawidłowe dane w modelu danych:\r\n" + ErrMsg;
									}
								}
								else
								{
									// On success the result carries the new document id, its full
									// number, its issue date and, when a payment exists, the date
									// of the first one.
									Result.Result = true;
									Result.Id = _Faktura.Dane.Id;
									Result.Msg = _Faktura.Dane.NumerWewnetrzny.PelnaSygnatura;
									Result.DocumentDate = _Faktura.Dane.DataWystawienia();
									var _PlatnoscZawarta = _Faktura.Dane.PlatnosciDokumentow.FirstOrDefault();
									if (_PlatnoscZawarta != null)
									{
										Result.PaymentDate = _PlatnoscZawarta.Data;
									}
								}
							}
							else
							{
								// Only the line-based path reaches this branch, when none of the
								// three lookups found a payment form.
								Result.Result = false;
								Result.Msg = string.Format("Nie zdefiniowano formy płatności dla dokumentu. Sprawdź konfigurację w Moria lub parametr TypPlatnosci w metodzie AddInvoice modelu danych. Przekazana podczas połączenia wartość: {0}. ", Model.Payment);
							}
						}
					}
					else
					{
						Result = new Message { Result = false, Msg = PrintMessage.Msg, StackTrace = PrintMessage.StackTrace };
					}
				}
				else
				{
					Result = new Message { Result = false, Msg = "Brak wskazanego obiektu magazynu.", StackTrace = string.Empty };
				}
			}
			catch (Exception ex)
			{
				// Any exception, including one from a lookup or a null entity, becomes a failed
				// result whose stack trace is prefixed with "Tworzenie dokumentu: ".
				Result = new Message { Result = false, Msg = ex.Message, StackTrace = "Tworzenie dokumentu: " + ex.StackTrace };
			}
			return Result;
		
		}
	}
}
