/*
 * Writes a contact's addresses and employees into InsERT Moria business objects, which it reaches
 * through the Conn handle cast to Uchwyt. DodajAdres looks up a subject by id, reuses or adds its
 * main or delivery address, and fills it either as two free-text lines or as structured details.
 * It then saves the subject and turns validation errors into ErrMsg. DodajPracownika first saves a
 * new person, then adds that person as a representative of the firm and saves the firm. Each
 * method reports its outcome through a bool result plus ErrMsg, and writes optional evLog entries
 * when ErrorLogCmd is set.
 */
using bralaVik.Helpers.New;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Moria.Waluty;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace lormeVan.Set.Kontrahent
{
	public partial class Nexo : iKontrahent
	{
		/// <summary>
		/// Picks the target address by typ.Id: 1 means the main address, any other id means the
		/// default delivery address. It reuses the existing one or adds a new one of that type.
		/// Nothing is saved here, so the caller must save the firm afterwards.
		/// </summary>
		private void AddNewAdress(IPodmiot firma, Adres adr, InsERT.Moria.ModelDanych.TypAdresu typ)
		{
			AdresPodmiotu adres = null;
			if (typ.Id == 1)
			{
				if (firma.Dane.AdresPodstawowy != null)
					adres = firma.Dane.AdresPodstawowy;
				else
					adres = firma.DodajAdres(typ);
			}
			else
			{
				if (firma.Dane.DomyslnyAdresDostaw != null)
					adres = firma.Dane.DomyslnyAdresDostaw;
				else
					adres = firma.DodajAdres(typ);
			}
			// Names are capped at 128 characters, so a 150-character name keeps only its first
			// 128.
			if (adr.Nazwa.Length > 128)
				adres.Nazwa = adr.Nazwa.Substring(0, 128);
			else
				adres.Nazwa = adr.Nazwa;

			adres.Panstwo = Zamowienia.Nexo.getKraj(adr.Kraj, (Uchwyt)Conn);
			// A house number over 10 characters has the street text stripped out of it. For
			// example, NrDomu "ul. Kwiatowa 5" with Ulica "ul. Kwiatowa" becomes " 5". This
			// changes the caller's Adres object.
			if (adr.NrDomu.Length > 10 && !string.IsNullOrEmpty(adr.Ulica))
				adr.NrDomu = adr.NrDomu.Replace(adr.Ulica, string.Empty);

			// Fields too long for the structured form are written as two text lines instead. For
			// example, Ulica "X", NrDomu "5" and NrLokalu "3" give Linia1 "X 5/3", and Linia2 is
			// "KodPocztowy Miasto".
			if (adr.Ulica.Length > 64 || adr.NrDomu.Length > 10)
			{
				if (adr.NrLokalu == string.Empty && adr.NrDomu != string.Empty)
					adres.Linia1 = string.Format("{0} {1}", adr.Ulica, adr.NrDomu);
				else if (adr.NrLokalu != string.Empty && adr.NrDomu != string.Empty)
					adres.Linia1 = string.Format("{0} {1}/{2}", adr.Ulica, adr.NrDomu, adr.NrLokalu);
				else
					adres.Linia1 = adr.Ulica;

				adres.Linia2 = string.Format("{0} {1}", adr.KodPocztowy, adr.Miasto);
			}
			else
			{
				// Szczegoly is created on demand so that the structured assignments below have a
				// target.
				if (adres.Szczegoly == null)
					adres.Szczegoly = new AdresSzczegoly();
				// The voivodeship is resolved against the country set above, so Panstwo must be
				// assigned first.
				if (!string.IsNullOrEmpty(adr.Wojewodztwo))
					adres.Szczegoly.Wojewodztwo = Zamowienia.Nexo.getWojewodztwo(adr.Wojewodztwo, adres.Panstwo, (Uchwyt)Conn);
				adres.Szczegoly.Miejscowosc = adr.Miasto;
				adres.Szczegoly.KodPocztowy = adr.KodPocztowy;
				adres.Szczegoly.NrDomu = adr.NrDomu;
				adres.Szczegoly.NrLokalu = adr.NrLokalu;
				adres.Szczegoly.Ulica = adr.Ulica;
			}
		}
		/// <summary>
		/// Matches the symbol after upper-casing it, so "eur" finds "EUR". An unknown symbol, or
		/// any exception such as a null argument, yields the default PLN currency.
		/// </summary>
		private Waluta getWaluta(string waluta)
		{
			IWaluty EmoObjekt = null;
			Waluta emoObj = null;
			try
			{
				EmoObjekt = ((Uchwyt)Conn).PodajObiektTypu<IWaluty>();
				emoObj = EmoObjekt.Dane.Wszystkie().Where(_ => _.Symbol == waluta.ToUpper()).FirstOrDefault();
				if (emoObj == null)
					emoObj = EmoObjekt.DaneDomyslne.PLN;
			}
			catch (System.Exception ex)
			{
				// The currency object is requested again because the failure may have happened
				// before EmoObjekt was assigned.
				EmoObjekt = ((Uchwyt)Conn).PodajObiektTypu<IWaluty>();
				emoObj = EmoObjekt.DaneDomyslne.PLN;
			}
			finally
			{ EmoObjekt = null; }
			return emoObj;
		}
		/// <summary>
		/// Validates the postal code, finds the subject, then picks or creates the address and
		/// fills it. It links the address to the subject, saves, and logs the elapsed time.
		/// </summary>
		public bool DodajAdres(int kontrahent, Adres adr, TypAdresu typ)
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();
			ErrMsg = string.Empty;
			bool res = true;
			IPodmioty EmoObjekt = null;
			IPodmiot firma = null;
			Podmiot emoObj = null;
			ITypyAdresu EmoTypAdr = null;
			try
			{
				// A postal code over 10 characters, such as the 11-character "12-345-6789", is
				// rejected before any database lookup, with EventID 31. ErrMsg reports its length
				// and value.
				if (!string.IsNullOrEmpty(adr.KodPocztowy))
					if (adr.KodPocztowy.Length > 10)
					{
						if (evLog != null)
							if (ErrorLogCmd)
								evLog.WriteEntry(string.Format("Kod pocztowy nie musi być dłuższy niż 10 znaków. [" + adr.KodPocztowy + "] - {0}", adr.PelnaNazwa), EventType.Information);
						EventID = 31;
						ErrMsg = string.Format("Kod pocztowy nie musi być dłuższy niż 10 znaków. [{0}] - {1}", adr.KodPocztowy.Length, adr.KodPocztowy);
						res = false;
						return res;
					}

				EmoObjekt = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();
				// If no subject has this id, the method returns false with "Nie ustalono nr.
				// Kontahenta".
				emoObj = EmoObjekt.Dane.Wszystkie().Where(_ => _.Id == kontrahent).FirstOrDefault();

				if (emoObj != null)
				{
					firma = EmoObjekt.Znajdz(emoObj);
					AdresPodmiotu emoObjAdr = null;
					// An existing address is searched for by its Wskaznik flag, but only when the
					// matching default address is already set. Otherwise a new address of the
					// default Glowny or DoWysylki type is added.
					if (firma.Dane.AdresPodstawowy != null && typ == TypAdresu.glowny)
						emoObjAdr = firma.Dane.Adresy.Where(g => g.Wskaznik == CastPodmiotAdres.Glowny).FirstOrDefault();
					else if (firma.Dane.DomyslnyAdresDostaw != null && typ == TypAdresu.dostawy)
						emoObjAdr = firma.Dane.Adresy.Where(g => g.Wskaznik == CastPodmiotAdres.wysylkowy).FirstOrDefault();

					var AdresDomyslne = ((Uchwyt)Conn).PodajObiektTypu<ITypyAdresu>().DaneDomyslne;

					if (emoObjAdr == null)
						emoObjAdr = firma.DodajAdres((typ == TypAdresu.glowny) ? AdresDomyslne.Glowny : AdresDomyslne.DoWysylki);

					// Unlike AddNewAdress, the name is not truncated here.
					emoObjAdr.Nazwa = adr.Nazwa;
					emoObjAdr.Panstwo = Zamowienia.Nexo.getKraj(adr.Kraj, (Uchwyt)Conn);
					if (adr.NrDomu.Length > 10 && !string.IsNullOrEmpty(adr.Ulica))
						adr.NrDomu = adr.NrDomu.Replace(adr.Ulica, string.Empty);

					if (adr.Ulica.Length > 64 || adr.NrDomu.Length > 10)
					{
						if (adr.NrLokalu == string.Empty && adr.NrDomu != string.Empty)
							emoObjAdr.Linia1 = string.Format("{0} {1}", adr.Ulica, adr.NrDomu);
						else if (adr.NrLokalu != string.Empty && adr.NrDomu != string.Empty)
							emoObjAdr.Linia1 = string.Format("{0} {1}/{2}", adr.Ulica, adr.NrDomu, adr.NrLokalu);
						else
							emoObjAdr.Linia1 = adr.Ulica;

						emoObjAdr.Linia2 = string.Format("{0} {1}", adr.KodPocztowy, adr.Miasto);
					}
					else
					{
						// This branch writes into emoObjAdr.Szczegoly directly, so that object
						// must already exist on the address.
						if (!string.IsNullOrEmpty(adr.Wojewodztwo))
							emoObjAdr.Szczegoly.Wojewodztwo = Zamowienia.Nexo.getWojewodztwo(adr.Wojewodztwo, emoObjAdr.Panstwo, (Uchwyt)Conn);
						emoObjAdr.Szczegoly.Miejscowosc = adr.Miasto;
						emoObjAdr.Szczegoly.KodPocztowy = adr.KodPocztowy;
						emoObjAdr.Szczegoly.NrDomu = adr.NrDomu;
						emoObjAdr.Szczegoly.NrLokalu = adr.NrLokalu;
						emoObjAdr.Szczegoly.Ulica = adr.Ulica;
					}
					// The address only becomes the subject's main or default delivery address
					// through these assignments. A delivery address also gets the default
					// DoWysylki type.
					if (typ == TypAdresu.glowny)
					{
						emoObjAdr.PodmiotAdresuPodstawowego = emoObj;
						firma.Dane.AdresPodstawowy = emoObjAdr;
					}
					else if (typ == TypAdresu.dostawy)
					{
						EmoTypAdr = ((Uchwyt)Conn).PodajObiektTypu<ITypyAdresu>();
						emoObjAdr.TypAdresu = EmoTypAdr.DaneDomyslne.DoWysylki;
						firma.Dane.DomyslnyAdresDostaw = emoObjAdr;
					}

					// When the save fails, each reported field name is matched case-insensitively
					// to an Adres property, so "kodPocztowy" maps to KodPocztowy. Its current
					// value is printed, or "NIE ROZPOZNANO POLA" when no property matches.
					if (!firma.Zapisz())
					{
						res = false;
						var sb = new StringBuilder();
						foreach (var validationResult in firma.Bledy)
							foreach (var error in validationResult.MemberErrors)
							{
								var dataError = error.Key;
								{
									Type type = typeof(Adres);

									var bladyZapisu = new List<string>();

									foreach (var fieldName in error)
									{
										var prop = type.GetProperty(fieldName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
										if (prop != null)
										{
											var fieldValue = prop.GetValue(adr);
											var fieldValueString = fieldValue == null ? "(null)" : fieldValue.ToString();

											bladyZapisu.Add(fieldName + ": " + fieldValueString + " - BLĄD");
										}
										else
											bladyZapisu.Add(fieldName + ": NIE ROZPOZNANO POLA");
									}

									var bzAllInOneString = String.Join(", ", bladyZapisu);
									sb.AppendFormat("Błąd: {0} - {1}", bzAllInOneString, dataError);
									sb.AppendLine();
								}
							}
						ErrMsg = string.Format("Błąd przy zapisie do bazy daldevia danych firmy ({0}) - adresu. Szczegóły: {1}", firma.Dane.NazwaSkrocona, sb.ToString());
					}
					if (evLog != null)
						if (ErrorLogCmd)
							evLog.WriteEntry(string.Format("Skasowano całą udostapniona treść z informacji z pola opis. ", adr.PelnaNazwa), EventType.Information);
				}
				else
				{ res = false; ErrMsg = "Nie ustalono nr. Kontahenta"; }
			}
			catch (System.Exception ex)
			{
				// The message prefers the second-level inner exception, then the first-level one.
				// The outer message is always appended, so ErrMsg can hold both.
				if (!string.IsNullOrEmpty(ex.InnerException?.InnerException?.Message))
					ErrMsg = string.Format("Kontrahent {0}. {1}", adr.Nazwa, ex.InnerException?.InnerException?.Message);
				else if (!string.IsNullOrEmpty(ex.InnerException?.Message))
					ErrMsg = string.Format("Kontrahent {0}. {1}", adr.Nazwa, ex.InnerException?.Message);
				res = false;
				ErrMsg += string.Format("Kontrahent EXPT - {0}{1}", ex.Message, System.Environment.NewLine);
				if (evLog != null)
					if (ErrorLogCmd)
						evLog.WriteEntry(string.Format("Błąd dodawania nowego adresu do firmy '{0}' - szczegóły: {1}.{2}{2}{3}",
						adr.PelnaNazwa, ErrMsg, System.Environment.NewLine, ex.StackTrace), EventType.FailureAudit);
			}
			finally
			{
				EmoObjekt = null;
				firma = null;
				emoObj = null;
				EmoTypAdr = null;
			}
			// The timing entry is reached after success, failure or exception. The early
			// postal-code return skips it.
			sw.Stop();
			if (evLog != null)
				if (ErrorLogCmd)
					evLog.WriteEntry(string.Format("###################################################### DALDEVIA DODAJ ADRES  KONTRAHENT -  czas {0}s", sw.Elapsed.TotalSeconds), EventType.SecurityAudit);
			return res;
		}
		/// <summary>
		/// Looks only among firms (WszystkieFirmy). If no firm has p.Kontrahent, the method returns
		/// true with an empty ErrMsg.
		/// </summary>
		public bool DodajPracownika(Pracownik p)
		{
			ErrMsg = string.Empty;
			bool res = true;
			IPodmioty EmoObjekt = null;Podmiot emoObj = null;
			IRodzajeKontaktu dla = null;Kontakt kon = null;
			try
			{
				EmoObjekt = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();
				emoObj = EmoObjekt.Dane.WszystkieFirmy().Where(_ => _.Id == p.Kontrahent).FirstOrDefault();

				if (emoObj != null)
				{
					// The firm object is disposed when this block ends, including when an
					// exception is thrown.
					using (var inClass = EmoObjekt.Znajdz(emoObj))
					{
						var NewOsoba = EmoObjekt.UtworzOsobe();
						NewOsoba.Dane.Telefon = p.Telefon;
						NewOsoba.Dane.Osoba.Imie = p.Imie;
						NewOsoba.Dane.Osoba.Nazwisko = p.Nazwisko;

						dla = ((Uchwyt)Conn).PodajObiektTypu<IRodzajeKontaktu>();

						// The e-mail contact is added to the firm's Kontakty, not to the new
						// person. It is stored only if the person saves and then inClass.Zapisz
						// succeeds.
						if (!string.IsNullOrWhiteSpace(p.Mail))
						{
							kon = new Kontakt();
							inClass.Dane.Kontakty.Add(kon);
							kon.Wartosc = p.Mail;
							kon.Podstawowy = false;
							kon.Rodzaj = dla.DaneDomyslne.Email;
						}

						// The person is saved first because its saved Dane is what gets added to
						// the firm's Przedstawiciele. If that save fails, the firm is never saved.
						if (!NewOsoba.Zapisz())
						{
							foreach (var validationResult in NewOsoba.Bledy)
							{
								res = false;
								foreach (var error in validationResult.MemberErrors)
								{
									ErrMsg += string.Format("Błąd przy zapisie do bazy daldevia danych pracownika ({0}) . Szczegóły: {1}", inClass.Dane.NazwaSkrocona, error.Key);
								}
							}
						}
						else
						{
							var po = NewOsoba.Dane;
							inClass.Przedstawiciele.Dodaj(po);
							// The firm's errors are appended one per line after any text already
							// in ErrMsg.
							if (!inClass.Zapisz())
							{
								res = false;
								foreach (var validationResult in inClass.Bledy)
									foreach (var error in validationResult.MemberErrors)
										ErrMsg += error.Key + Environment.NewLine;
							}

							if (evLog != null)
								if (ErrorLogCmd)
									evLog.WriteEntry(string.Format("Dodano pracownika : {0}", p.Mail), EventType.Information);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				res = false;
				ErrMsg = ex.Message;
				ErrMsg = ex.Message;
				if (evLog != null)
					if (ErrorLogCmd)
						evLog.WriteEntry(string.Format("Błąd dodawania nowego pracownika'{0}'. {1}. {2}.{3}",
						p.Mail, ex.Message, System.Environment.NewLine, ex.StackTrace), EventType.FailureAudit);
			}
			finally
			{
				EmoObjekt = null;
				emoObj = null;
				dla = null;
				kon = null;
			}
			return res;
		}
		public bool DodajTelefon(Telefon t)
		{
			return true;
		}
		/// <summary>
		/// Returns the existing address of the requested kind, or adds one of the default type when
		/// it is missing. A main request with a main address already set, or any other typ value,
		/// returns AdresPodstawowy.
		/// </summary>
		private AdresPodmiotu setAdres(IPodmiot firma, TypAdresu typ)
		{
			AdresPodmiotu AdresFirmy = null;
			var AdresDomyslne = ((Uchwyt)Conn).PodajObiektTypu<ITypyAdresu>().DaneDomyslne;
			if (typ == TypAdresu.glowny && firma.Dane.AdresPodstawowy == null)
			{
				AdresFirmy = firma.DodajAdres(AdresDomyslne.Glowny);

			}
			else if (typ == TypAdresu.dostawy && firma.Dane.DomyslnyAdresDostaw == null)
			{
				AdresFirmy = firma.DodajAdres(AdresDomyslne.DoWysylki);
			}
			else if (typ == TypAdresu.dostawy && firma.Dane.DomyslnyAdresDostaw != null)
			{
				AdresFirmy = firma.Dane.DomyslnyAdresDostaw;
			}
			else
			{
				AdresFirmy = firma.Dane.AdresPodstawowy;
			}
			return AdresFirmy;
		}
	}
}
