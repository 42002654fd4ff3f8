/*
 * Finds an ERP customer record (podmiot) that matches the incoming customer or creates one, and
 * reports the outcome as a Message whose Id is the record's id and whose Kraj is a country id. A
 * customer with a TAXID is treated as a company and matched by tax number. A customer without one
 * is treated as a person and matched by primary e-mail, then by primary phone, then by signature.
 * A new record is saved once, then given contacts and a primary address and saved again. Any
 * exception becomes a failed Message rather than propagating.
 */
using bralaVik;
using System;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace InvoicePrinting
{
    partial class InvoicePrinter : lormeVan.Set.Faktury.IFaktura
    {
	private lormeVan.Set.Faktury.Message FindOrCreateCustomer(lormeVan.Set.Faktury.Customer customer)
	{
	    // The message starts as a failure with Id and Kraj 0. Each branch overwrites it only on
	    // success or on a save error.
	    var mssg = new lormeVan.Set.Faktury.Message() { Msg = string.Empty, Result = false, StackTrace = string.Empty, Id = 0, Kraj = 0 };
	    InsERT.Moria.Klienci.IPodmioty podmioty = null;
	    try 
	    {
		podmioty = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
		// The fallback signature pads the customer id to 15 digits, so Id 42 gives
		// "kw000000000000042". A non-empty TAXID replaces it entirely.
		var pelnaSygnatura = "kw" + customer.Id.ToString().PadLeft(15, '0');
		if (!String.IsNullOrEmpty(customer.TAXID))
		    pelnaSygnatura = customer.TAXID;

		Podmiot podmiot;

		if (!string.IsNullOrEmpty(customer.TAXID))
		{
		    // Entities of type 2 match when NIPUE equals the TAXID with every "EU" and "NL"
		    // removed, or when NIP equals the TAXID with both removed. So "NL123" and "123" match
		    // each other.
		    podmiot = podmioty.Dane.Wszystkie().Where(w => (w.Typ == 2) && ((w.NIPUE == customer.TAXID.Replace("EU", string.Empty).Replace("NL", string.Empty)) || (w.NIP.Replace("EU", string.Empty).Replace("NL", string.Empty) == customer.TAXID.Replace("EU", string.Empty).Replace("NL", string.Empty)))).FirstOrDefault();
		    if (podmiot != null)
		    {
			//firma istnieje
			mssg.Result = true;
			mssg.Msg = "Sukces rozpoznany klient";
			mssg.Id = podmiot.Id;

			// The country comes from the record's primary address. When that yields 0, it is
			// resolved from customer.Country instead.
			mssg.Kraj = podmiot.AdresPodstawowy?.Panstwo?.Id ?? 0;
			if (mssg.Kraj == 0)
			{
			    var panstwoC = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, Conn);
			    mssg.Kraj = panstwoC.Id;
			}



		    }
		    else
		    {
			var adresPodstawowyFakturowyKraj = 0;
			// No company matched, so a new one is built. The first save must succeed before
			// contacts and the address are attached.
			using (var firma = podmioty.UtworzFirme())
			{
			    firma.Dane.MozliwoscNegocjacjiCeny = true;
			    firma.Dane.Sygnatura.PelnaSygnatura = pelnaSygnatura;
			    firma.Dane.Firma.Nazwa = customer.CompanyName;
			    firma.Dane.NazwaSkrocona = customer.CompanyName;
			    firma.Dane.NIP = customer.TAXID.Replace("EU", string.Empty);

			    bool isEUCountry = lormeVan.Set.Zamowienia.Nexo.IsEUCountry(customer.Country, Conn);
			    var panstwoC = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, Conn);
			    // For an EU country whose EU code is not already in the TAXID, the code is
			    // prefixed to the cleaned number, so code "XX" with TAXID "123" gives "XX123".
			    // Otherwise the cleaned number is stored as is.
			    if (isEUCountry && !customer.TAXID.Contains(panstwoC.KodPanstwaUE))
			    {
				firma.Dane.NIPUE = string.Format("{0}{1}", panstwoC.KodPanstwaUE, customer.TAXID.Replace("EU", string.Empty).Replace("NL", string.Empty).Trim());
			    }
			    else
			    {
				firma.Dane.NIPUE = customer.TAXID.Replace("EU", string.Empty).Replace("NL", string.Empty).Trim();
			    }


			    firma.Dane.PodatnikUE = isEUCountry;
			    firma.Dane.PanstwoRejestracji = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, Conn);
			    firma.Dane.NIP = customer.TAXID.Replace("EU", string.Empty).Replace("NL", string.Empty).Trim();
			    firma.Dane.Telefon = customer.Phone;

			    // On a failed save, every member-error key is appended to Msg and the goto skips
			    // contacts and the address, leaving Result false.
			    if (!firma.Zapisz())
			    {
				mssg.Msg += string.Format("Nieznaleziony klient NIP {0}!", customer.TAXID);
				mssg.Result = false;

				foreach (var item in firma.Bledy)
				{

				    foreach (var item2 in item.MemberErrors)
				    {

					mssg.Msg += item2.Key + Environment.NewLine;
				    }
				}

				goto next;
			    }

			    //dodaj kontakty
			    var rodzaje = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();
			    // The e-mail contact is added even when customer.Email is empty. The phone contact
			    // is added only when the phone is not blank.
			    var kontakt = new Kontakt();
			    firma.Dane.Kontakty.Add(kontakt);
			    kontakt.Wartosc = customer.Email;
			    kontakt.Podstawowy = true;
			    kontakt.Rodzaj = rodzaje.DaneDomyslne.Email;

			    if (!string.IsNullOrWhiteSpace(customer.Phone))
			    {
				kontakt = new Kontakt();
				firma.Dane.Kontakty.Add(kontakt);
				kontakt.Wartosc = customer.Phone;
				kontakt.Podstawowy = true;
				kontakt.Rodzaj = rodzaje.DaneDomyslne.Telefon;
			    }

			    //dodaj adres
			    var a1 = firma.DodajAdres(null);
			    a1.Nazwa = customer.CompanyName;
			    a1.Panstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, Conn);
			    a1.Szczegoly.Miejscowosc = customer.City;
			    a1.Szczegoly.KodPocztowy = customer.PostalCode;
			    a1.Szczegoly.Ulica = customer.Address;
			    adresPodstawowyFakturowyKraj = a1.Panstwo.Id;


			    // This lookup runs after the first save, so it searches for the record just
			    // written by its id.
			    var podmiotFirmy = podmioty.Dane.Wszystkie().Where(w => w.Id == firma.Dane.Id).FirstOrDefault();



			    a1.PodmiotAdresuPodstawowego = podmiotFirmy;



			    firma.Dane.AdresPodstawowy = a1;

			    // The second save stores the contacts and the primary address. Its failure is
			    // reported like the first one.
			    if (!firma.Zapisz())
			    {
				mssg.Msg += string.Format("Błąd dodania adresu podstawowego {0}!", customer.TAXID);
				mssg.Result = false;


				foreach (var item in firma.Bledy)
				{

				    foreach (var item2 in item.MemberErrors)
				    {

					mssg.Msg += item2.Key + Environment.NewLine;
				    }
				}

				goto next;
			    }



			    mssg.Result = true;
			    mssg.Msg = "Sukces rozpoznany klient";
			    mssg.Id = firma.Dane.Id;
			    // The podmiot variable is still null in this branch, so Kraj falls back to the
			    // country id taken from the new address.
			    mssg.Kraj = podmiot?.AdresPodstawowy?.Panstwo?.Id ?? 0;
			    if (mssg.Kraj == 0 && adresPodstawowyFakturowyKraj > 0)
			    {
				mssg.Kraj = adresPodstawowyFakturowyKraj;
			    }
			}
		    }
		next:
		    ;



		}
		else
		{
		    // A person is matched by primary e-mail contact first, then by primary phone, then by
		    // signature. In this branch the signature is always the "kw" form. An empty e-mail
		    // matches no one.
		    podmiot = String.IsNullOrEmpty(customer.Email) ? null : podmioty.Dane.Wszystkie().Where(a => a.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Kontrahent)
			       .Where(w => w.Kontakty.Contains(w.Kontakty.Where(a => (a.Wartosc == customer.Email) && (a.Podstawowy == true)).FirstOrDefault()))
			       .FirstOrDefault();

		    // The phone lookup runs only when the e-mail is non-empty and contains "@" and the
		    // phone is non-empty. An empty e-mail skips straight to the signature lookup.
		    if (podmiot == null)
		    {
			if (!String.IsNullOrEmpty(customer.Email))
			{
			    if (!String.IsNullOrEmpty(customer.Phone))
			    {
				if (customer.Email.Contains("@"))
				{
				    podmiot = podmioty.Dane.Wszystkie().Where(a => a.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Kontrahent)
					       .Where(w => w.Kontakty.Contains(w.Kontakty.Where(a => (a.Wartosc == customer.Phone) && (a.Podstawowy == true)).FirstOrDefault()))
					       .FirstOrDefault();
				}

			    }
			}

		    }

		    if (podmiot == null)
		    {
			// This runs only when neither contact lookup found a match, and it compares the full
			// signature.
			podmiot = podmioty.Dane.Wszystkie().Where(a => a.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Kontrahent)
			       .Where(w => w.Sygnatura.PelnaSygnatura == pelnaSygnatura)
			       .FirstOrDefault();
		    }


		    if (podmiot == null)
		    {
			// No person matched by any rule, so a new one is created. As with the company, it is
			// saved before contacts and the address are added.
			using (var osoba = podmioty.UtworzOsobe())
			{
			    string firstName = customer.FirstName;
			    string lastName = customer.LastName;
			    if (String.IsNullOrEmpty(customer.FirstName))
			    {
				// The last space-separated word is the surname and the words before it are the first
				// name, so "Anna Maria Nowak" gives "Anna Maria" and "Nowak". A single word leaves the
				// names empty, and the person is not created.
				var fn = customer.FullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (fn.Length >= 2)
				{
				    firstName = string.Join(" ", fn.Take(fn.Length - 1)).Trim();
				    lastName = fn[fn.Length - 1].Trim();
				}
			    }

			    // Both names are required. Otherwise nothing is saved and the message reports the
			    // missing first and last name.
			    if (!String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName))
			    {
				osoba.Dane.MozliwoscNegocjacjiCeny = true;
				osoba.Dane.Sygnatura.PelnaSygnatura = pelnaSygnatura;

				osoba.Dane.Osoba.Imie = firstName;
				osoba.Dane.Osoba.Nazwisko = lastName;

				// On a failed first save, member-error keys go to Msg and the goto to end skips
				// the rest of the creation.
				if (!osoba.Zapisz())
				{
				    ErrMsg = string.Format("Błąd dodania klienta {0}!", osoba.Dane.NazwaSkrocona);
				    mssg.Result = false;

				    foreach (var item in osoba.Bledy)
				    {

					foreach (var item2 in item.MemberErrors)
					{

					    mssg.Msg += item2.Key + Environment.NewLine;
					}
				    }

				    goto end;
				}


				var rodzaje = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();

				{
				    Kontakt kontakt = null;

				    // Unlike the company branch, the e-mail contact is added only when the e-mail
				    // is non-empty.
				    if (!String.IsNullOrEmpty(customer.Email))
				    {
					//add basic contact E-mail
					kontakt = new Kontakt();
					osoba.Dane.Kontakty.Add(kontakt);
					kontakt.Wartosc = customer.Email;
					kontakt.Podstawowy = true;
					kontakt.Rodzaj = rodzaje.DaneDomyslne.Email;
				    }


				    if (!string.IsNullOrWhiteSpace(customer.Phone))
				    {
					kontakt = new Kontakt();
					osoba.Dane.Kontakty.Add(kontakt);
					kontakt.Wartosc = customer.Phone;
					kontakt.Podstawowy = true;
					kontakt.Rodzaj = rodzaje.DaneDomyslne.Telefon;
				    }

				    {
					var a1 = osoba.DodajAdres(null);
					a1.Nazwa = customer.FullName;
					a1.Panstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, Conn);
					a1.Szczegoly.Miejscowosc = customer.City;
					a1.Szczegoly.KodPocztowy = customer.PostalCode;
					a1.Szczegoly.Ulica = customer.Address;


					var podmiot1 = podmioty.Dane.Wszystkie().Where(w => w.Id == osoba.Dane.Id).FirstOrDefault();



					a1.PodmiotAdresuPodstawowego = podmiot1;


					osoba.Dane.AdresPodstawowy = a1;


					// The second save persists the contacts and the primary address. Its failure
					// jumps to end with Result false.
					if (!osoba.Zapisz())
					{
					    mssg.Msg += string.Format("Błąd dodania adresu podstawowego {0}!", customer.TAXID);
					    mssg.Result = false;


					    foreach (var item in osoba.Bledy)
					    {

						foreach (var item2 in item.MemberErrors)
						{

						    mssg.Msg += item2.Key + Environment.NewLine;
						}
					    }

					    goto end;
					}


				    }


				}





				mssg.Result = true;
				mssg.Msg = "Sukces rozpoznany klient";
				mssg.Id = osoba.Dane.Id;
				// Kraj is read from the address just saved and stays 0 when it has no country.
				mssg.Kraj = osoba.Dane.AdresPodstawowy?.Panstwo?.Id ?? 0;
			    }
			    else
			    {
				mssg.Result = false;
				mssg.Msg = "Brak imienia i nazwiska";
				mssg.Id = 0;
			    }

			end:
			    ;

			}

		    }
		    else
		    {

			// An existing person was matched, and Kraj is resolved the same way as for a matched
			// company.
			mssg.Result = true;
			mssg.Msg = "Sukces rozpoznany klient";
			mssg.Id = podmiot.Id;
			mssg.Kraj = podmiot.AdresPodstawowy?.Panstwo?.Id ?? 0;
			if (mssg.Kraj == 0)
			{
			    var panstwoC = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, Conn);
			    mssg.Kraj = panstwoC.Id;
			}
		    }

		}


	    }
	    catch (Exception ex)
	    {
		// Any exception, including one from an ERP call, yields a failed message carrying its text
		// and stack trace.
		mssg.Result = false;
		mssg.Msg = ex.Message;
		mssg.StackTrace = ex.StackTrace;
		mssg.Id = 0;

	    }
	    finally
	    {
		podmioty = null;

	    }

	    // The same message object is returned on every path, whether success, save failure,
	    // missing names or exception.
	    return mssg;
	}
    }
}
