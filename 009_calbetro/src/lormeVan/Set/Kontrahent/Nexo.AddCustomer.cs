/*
 * Creates a customer record in the InsERT nexo Sfera data model from a Dane object, plus optional
 * billing and delivery addresses. The customer is saved either as a company or as a private
 * person. The method reads the connection handle Conn and the lookup helpers getPanstwo, getWaluta
 * and AddNewAdress. Results go back through the returned flag, ErrMsg, IsAdded and d.Id, and
 * progress is written to evLog when ErrorLogCmd is set. A Stopwatch measures the whole call, and
 * its elapsed time is logged after success, failure or exception.
 */
using calbetro.Connection;
using calbetro.Connection.Connection;
using bralaVik.Helpers;
using InsERT;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo : iKontrahent
    {
        /// <summary>
        /// Returns true only when no exception occurred and Zapisz succeeded; on failure ErrMsg
        /// holds either the exception message or a header line followed by one validation error key
        /// per line. billing and delivery may be null, in which case that address is simply not
        /// added.
        /// </summary>
        public bool Dodaj(Dane d, Adres billing, Adres delivery)
        {
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();
            bool success = true;
            // ErrMsg is cleared first so a message left by an earlier call cannot be read as
            // belonging to this one.
            ErrMsg = string.Empty;

             InsERT.Moria.Klienci.IPodmioty sferaPodmioty = null;
            InsERT.Moria.Klienci.IRodzajeKontaktu sferaKontakty = null;//od 2025-10-14 
            InsERT.Moria.ModelDanych.Kontakt sferaKontakt = null;
            try
            {
                // Conn must be a Uchwyt here; every Sfera service in this method is obtained
                // through the same cast.
                sferaPodmioty = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
                // OnlyCompany forces the company branch even for data flagged as a private person,
                // so the person branch runs only when both flags are false.
                if ((d.CzyFirma) || (d.Ustawienia.OnlyCompany))
                {
                    // The using block disposes the business object after Zapisz, so all fields and
                    // collections must be filled inside it.
                    using (InsERT.Moria.Klienci.IPodmiot r = sferaPodmioty.UtworzFirme())
                    {

                        // With SymbolAutoSubiekt the program assigns the symbol itself and
                        // d.Symbol is ignored; otherwise d.Symbol is written as the full
                        // signature.
                        if (d.SymbolAutoSubiekt)
                        {
                            r.AutoSymbol();
                        }
                        else
                        {
                            r.Dane.Sygnatura.PelnaSygnatura = d.Symbol;
                        }
                        
                        r.Dane.MozliwoscNegocjacjiCeny = true;
                        r.Dane.Firma.Nazwa = d.Firma;
                        // The short name is capped at 128 characters: a 150-character company name
                        // keeps its first 128 characters, while Nazwa receives the full string.
                        if (d.Firma.Length > 128)
                        {
                            r.Dane.NazwaSkrocona = d.Firma.Substring(0, 128);
                        }
                        else
                        {
                            r.Dane.NazwaSkrocona = d.Firma;
                        }
                        bool IsEUCountry =lormeVan.Set.Zamowienia.Nexo.IsEUCountry(d.Kraj, (Uchwyt)this.Conn);
                        InsERT.Moria.ModelDanych.Panstwo iPanstwo= this.getPanstwo(d.Kraj);
                        // The EU VAT number is prefixed with the country's EU code only for EU
                        // countries whose NIP does not already contain it; for example code "DE"
                        // and NIP "123456789" give "DE123456789", and NIP "de123" gives "DE123"
                        // because both letter cases are stripped before prefixing.
                        if ((IsEUCountry) && (!d.NIP.Contains(iPanstwo.KodPanstwaUE)))
                        {
                          
                            r.Dane.NIPUE = String.Format("{0}{1}", iPanstwo.KodPanstwaUE, d.NIP.Replace(iPanstwo.KodPanstwaUE, string.Empty).Replace(iPanstwo.KodPanstwaUE.ToLower(), string.Empty).Trim());
                        }
                        else
                        {
                            // Outside the EU, or when the code is already present, NIPUE is the
                            // NIP with the code removed in both upper and lower case and then
                            // trimmed.
                            r.Dane.NIPUE = d.NIP.Replace(iPanstwo.KodPanstwaUE, string.Empty).Replace(iPanstwo.KodPanstwaUE.ToLower(), string.Empty).Trim();
                        }
                        r.Dane.PodatnikUE = IsEUCountry;
                        r.Dane.PanstwoRejestracji = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Kraj, (Uchwyt)this.Conn);
                        // The domestic NIP always has the EU country code removed, so
                        // "DE123456789" is stored as "123456789"; getKraj is called again here
                        // rather than reusing iPanstwo.
                        r.Dane.NIP = d.NIP.Replace(lormeVan.Set.Zamowienia.Nexo.getKraj(d.Kraj, (Uchwyt)this.Conn).KodPanstwaUE, string.Empty).Replace(lormeVan.Set.Zamowienia.Nexo.getKraj(d.Kraj, (Uchwyt)this.Conn).KodPanstwaUE.ToLower(), string.Empty).Trim();
                        r.Dane.Telefon = d.Telefon;


                        InsERT.Moria.ModelDanych.WzorzecWydruku wzorecZam = null;
                        InsERT.Moria.ModelDanych.OperacjePodmiotuDlaDokumentu DataZam = null;
                        InsERT.Moria.ModelDanych.Konfiguracja konfiguracjaZk = null;
                        //Akcja obsługiwane w obiektach biznesowych i logice biznesowej
                        //1. Sprawegzuj czy ustawienia wzorca wiruku istnieją w Subiekcie
                        if (!d.Ustawienia.DefaultReport.Equals("--None--"))
                        {
                            int idWzorzec = 0;
                            // An unparsable setting leaves idWzorzec at 0, so the template lookup
                            // below finds only an entry with Id 0 and otherwise yields null.
                            int.TryParse(d.Ustawienia.DefaultReport, out idWzorzec);

                            InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje konfiguracjaZk2 = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>();

                            wzorecZam = ((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.WzorzecWydruku, InsERT.Moria.Wydruki.IWzorceWydrukuDane>)((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Wydruki.IWzorceWydruku>()).Dane.Wszystkie().FirstOrDefault((WzorzecWydruku x) => x.Id == idWzorzec);
                            // Selects the document configuration for orders from customers, which
                            // is the key under which the template is attached to the customer.
                            konfiguracjaZk = konfiguracjaZk2.Dane.Wszystkie().FirstOrDefault((InsERT.Moria.ModelDanych.Konfiguracja k) => k.Id == InsERT.Moria.Dokumenty.Logistyka.KonfiguracjeDokumentow.ZamowienieOdKlienta_ID);
                            var operacjePodmiotuDlaDokumentu = r.OperacjePodmiotuDlaDokumentu[konfiguracjaZk].WzorzecWydruku;
                            //Ustawienia wzorca wydruku w Subiekcie w Podmiot==>Firma==>Do tego podmiotu==>Ustawienia szczegółowe
                            //Wyszukaj wzorce wydruku dostępne dla danego typu dokumentu
                            OperacjePodmiotuDlaDokumentu dataZam = r.Dane.OperacjePodmiotuDlaDokumentu.FirstOrDefault((OperacjePodmiotuDlaDokumentu x) => x.Konfiguracja == konfiguracjaZk);
                            // A new per-document entry is added and linked to the order
                            // configuration before the template is assigned to it.
                            DataZam = new OperacjePodmiotuDlaDokumentu();
                            r.Dane.OperacjePodmiotuDlaDokumentu.Add(DataZam);
                            DataZam.Konfiguracja = konfiguracjaZk;
                            // The template is set on the first entry whose Konfiguracja matches
                            // the order configuration.
                            r.Dane.OperacjePodmiotuDlaDokumentu.FirstOrDefault((OperacjePodmiotuDlaDokumentu x) => x.Konfiguracja == konfiguracjaZk).WzorzecWydruku = wzorecZam;
                        }
                        //2. Domyślna waluta
                        if (!d.Ustawienia.DefaultCurency.Equals("--None--"))
                        {
                            // The currency setting uses the same "--None--" sentinel; any other
                            // value is resolved by getWaluta into the default sales currency.
                            r.Dane.DomyslnaWalutaSprzedazy = getWaluta(d.Ustawienia.DefaultCurency);
                        }
                        //ustaw Cennik Kontrahenta 
                        if (d.CennikKontrahenta > 0)//ustaw cennik kontrahenta i ceny dla niego 
                        {
                           var cenniki =((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.CennikiICeny.IPoziomyCen>().Dane.Wszystkie();
                            if (cenniki != null)
                            {
                                var priceLevel = cenniki.FirstOrDefault(g => g.Id == d.CennikKontrahenta);
                                if (priceLevel != null)
                                {
                                    r.Dane.PoziomCen = priceLevel;
                                }

                            }
                        }
                        //Rodzaje kontaku Email i Telefon
                        sferaKontakty = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();
                        //3. Kontakt Adres email
                        if (!String.IsNullOrWhiteSpace(d.Mail))
                        {
                            // Each contact is added to the collection before its fields are
                            // filled; email and phone are both marked primary.
                            sferaKontakt = new InsERT.Moria.ModelDanych.Kontakt();
                            r.Dane.Kontakty.Add(sferaKontakt);
                            sferaKontakt.Wartosc = d.Mail;
                            sferaKontakt.Podstawowy = true;
                            sferaKontakt.Rodzaj = sferaKontakty.DaneDomyslne.Email;
                            // When the flag is set, the email contact is also tagged with the
                            // usage place found under the name "e-mail"; only the company branch
                            // does this.
                            if (d.UzyjMiejsceUzyciaKontaktu)
                            {
                                var miejsceUzycia = ((Uchwyt)this.Conn).MiejscaUzyciaKontaktu().Znajdz("e-mail").Dane;
                                sferaKontakt.MiejscaUzyciaKontaktu.Add(miejsceUzycia);
                            }
                        }
                        //4.Kontakt telefon
                        if (!String.IsNullOrWhiteSpace(d.Telefon))
                        {
                            sferaKontakt = new InsERT.Moria.ModelDanych.Kontakt();
                            r.Dane.Kontakty.Add(sferaKontakt);
                            sferaKontakt.Wartosc = d.Telefon;
                            sferaKontakt.Podstawowy = true;
                            sferaKontakt.Rodzaj = sferaKontakty.DaneDomyslne.Telefon;//oznacza numer telefonu 
                        }
                        // To jest Klienci -> Typy adresów
                        var typAdresuKontrahenta = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Klienci.ITypyAdresu>().DaneDomyslne;

                        // Dodajemy adres główny do kontrahenta 
                        if (billing != null)
                        {
                          AddNewAdress(r, billing, typAdresuKontrahenta.Glowny);
                        }

                        // Dodajemy adres do wysyłki do kontrahenta 
                        if (delivery != null)
                        {
                            AddNewAdress(r, delivery, typAdresuKontrahenta.DoWysylki);
                        }


                        // Sprawdzamy czy wszystko jest poprawnie i zapisujemy wszystko do bazy danych


                        if (!r.Zapisz())
                        {
                            this.ErrMsg = string.Format("Nie udało się dodać kontrahenta o symbolu {0} i NIP'ie {1}", d.Symbol, d.NIP);
                            success = false;
                            // Each validation error contributes the key of each member-error
                            // group, one per line, after the header message.
                            using (IEnumerator<ITypedDataErrorInfo> enumerator = r.Bledy.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    ITypedDataErrorInfo current = enumerator.Current;
                                    foreach (IGrouping<InsERT.Mox.Validation.IDataError, string> memberError in current.MemberErrors)
                                        this.ErrMsg = this.ErrMsg + memberError.Key?.ToString() + Environment.NewLine;
                                }
                            }
                        }
                        else
                        {
                            // On success the new database id is written back into d so the caller
                            // can refer to the created customer.
                            this.IsAdded = true;
                            d.Id = r.Dane.Id;
                        }

                    }

                }
                else
                {// Osoba fizyczna kontrahenta
                    // Private-person branch: the same steps as for a company, but with first and
                    // last name fields instead of company name and NIP.
                    using (InsERT.Moria.Klienci.IPodmiot ap = sferaPodmioty.UtworzOsobe())
                    {
                        if (d.SymbolAutoSubiekt)
                        {
                            ap.AutoSymbol();
                        }
                        else
                        {
                            ap.Dane.Sygnatura.PelnaSygnatura = d.Symbol;
                        }

                        // Both name parts are trimmed so the length checks below count only
                        // meaningful characters.
                        string cleanName = d.Imie.Trim();
                        string cleanLastName = d.Nazwisko.Trim();
                        //Usuń możłiwę spację 
                        string[] namePartCheck = cleanName.Trim().Split(' ');
                        //Sprawguzj czy nazwisko nie jest puste i jeżeli w namePartCheck jest coś w środku 
                        //kazda zawartść w konwerujemy na imie i nazwisko.
                        if (string.IsNullOrEmpty(cleanLastName) && namePartCheck.Length > 0)
                        {
                            if (namePartCheck.Length >= 2)
                            {
                                cleanName = namePartCheck[0].Trim();
                                cleanLastName = string.Join(" ", namePartCheck.Skip(1)).Trim();
                            }
                            else
                            {
                                cleanName = namePartCheck[0].Trim();
                                cleanLastName = "EMPTY";
                            }
                        }
                        ap.Dane.MozliwoscNegocjacjiCeny = true;
                        ap.Dane.Telefon = d.Telefon;
                        ap.Dane.Osoba.Imie = cleanName;

                        // The registration country is resolved by getKraj with the same connection
                        // used for companies.
                        ap.Dane.PanstwoRejestracji = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Kraj, (Uchwyt)this.Conn);
                        //jeżeli imie + ' ' + nazwisko jest > 32 to zrób następujące operacje.
                        if (ap.Dane.Osoba.Imie.Length + cleanLastName.Length > 32)
                        {
                            // With a first name over 32 characters, it is cut to 16 and the
                            // surname to at most 15: 40 and 20 characters become 16 and 15.
                            if (ap.Dane.Osoba.Imie.Length > 32)
                            {
                                ap.Dane.Osoba.Imie = ap.Dane.Osoba.Imie.Substring(0, 16);
                                if (cleanLastName.Length > 15)
                                {
                                    ap.Dane.Osoba.Nazwisko = cleanLastName.Substring(0, 15);
                                }
                                else
                                {
                                    ap.Dane.Osoba.Nazwisko = cleanLastName;
                                }
                            }
                            else
                            {
                                // Otherwise the surname gets what remains of the 32: a
                                // 20-character first name with a 20-character surname keeps the
                                // first 12 surname characters.
                                ap.Dane.Osoba.Nazwisko = cleanLastName.Substring(0, (32 - ap.Dane.Osoba.Imie.Length));
                            }
                        }
                        else
                        {
                            ap.Dane.Osoba.Nazwisko = cleanLastName;
                        }
                        //Ustawienia rodzju adresu e-mail, telefon
                        sferaKontakty = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();
                        //Adres mail
                        if (!String.IsNullOrWhiteSpace(d.Mail))
                        {
                            sferaKontakt = new InsERT.Moria.ModelDanych.Kontakt();
                            ap.Dane.Kontakty.Add(sferaKontakt);
                            sferaKontakt.Wartosc = d.Mail;
                            sferaKontakt.Podstawowy = true;
                            sferaKontakt.Rodzaj = sferaKontakty.DaneDomyslne.Email;
                        }
                        //Telefon 
                        if (!String.IsNullOrWhiteSpace(d.Telefon))
                        {
                            sferaKontakt = new InsERT.Moria.ModelDanych.Kontakt();
                            ap.Dane.Kontakty.Add(sferaKontakt);
                            sferaKontakt.Wartosc = d.Telefon;
                            sferaKontakt.Podstawowy = true;
                            sferaKontakt.Rodzaj = sferaKontakty.DaneDomyslne.Telefon;
                        }
                        //Telefon dostawa 
                        if (!String.IsNullOrWhiteSpace(d.TelefonDostawa))
                        {
                            // The delivery phone is stored as a second phone contact that is not
                            // primary, so the main phone stays the primary one.
                            sferaKontakt = new InsERT.Moria.ModelDanych.Kontakt();
                            ap.Dane.Kontakty.Add(sferaKontakt);
                            sferaKontakt.Wartosc = d.TelefonDostawa;
                            sferaKontakt.Podstawowy = false;
                            sferaKontakt.Rodzaj = sferaKontakty.DaneDomyslne.Telefon;
                        }
                        // To jest Klienci -> Typy adresów
                        InsERT.Moria.ModelDanych.ITypyAdresowDaneDomyslne typAdresuKontrahenta = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Klienci.ITypyAdresu>().DaneDomyslne;

                        // Dodajemy adres główny do kontrahenta 
                        if (billing != null)
                        {
                            AddNewAdress(ap, billing, typAdresuKontrahenta.Glowny);
                        }

                        // Dodajemy adres do wysyłki do kontrahenta 
                        if (delivery != null)
                        {
                            AddNewAdress(ap, delivery, typAdresuKontrahenta.DoWysylki);
                        }

                        // A failed save builds ErrMsg the same way as the company branch, using
                        // the short name where the company branch uses the NIP.
                        if (!ap.Zapisz())
                        {

                            this.ErrMsg = string.Format("Nie udało się dodać kontrahenta o symbolu {0} i NIP'ie {1}", d.Symbol, ap.Dane.NazwaSkrocona);
                            success = false;
                            using (IEnumerator<ITypedDataErrorInfo> enumerator = ap.Bledy.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    ITypedDataErrorInfo current = enumerator.Current;
                                    foreach (IGrouping<InsERT.Mox.Validation.IDataError, string> memberError in current.MemberErrors)
                                        this.ErrMsg = this.ErrMsg + memberError.Key?.ToString() + Environment.NewLine;
                                }
                            }
                        }
                        else
                        {
                            // Only the id is written back here; IsAdded is set by the company
                            // branch alone.
                            d.Id = ap.Dane.Id;
                        }

                    }


                }
                // This information entry is written when either branch returns without an
                // exception and logging is enabled.
                if (evLog != null && this.ErrorLogCmd)
                {
                    evLog.WriteEntry(string.Format("Udało się dodać klienta o symbolu {0}", d.Symbol), bralaVik.Helpers.New.EventType.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception from Sfera, a lookup or a null input field ends up here; the
                // result becomes false and ErrMsg holds the exception message.
                success = false;
                this.ErrMsg = ex.Message;
                this.ErrMsg = ex.Message;
                if (evLog != null && this.ErrorLogCmd)
                {
                    // The error entry includes the symbol, message and stack trace so the failing
                    // record can be traced in the event log.
                    evLog.WriteEntry(string.Format("Błąd podczas dodawania  klienta o symbolu {0} {1} {2} {3}", d.Symbol, ex.Message, Environment.NewLine, ex.StackTrace), bralaVik.Helpers.New.EventType.Error);
                }
            }
            finally
            {
                // The references are cleared in finally so they are released whether or not an
                // exception occurred.
                sferaPodmioty = null;
                sferaKontakty = null;
                sferaKontakt = null;
            }
            // The timing entry is logged after both outcomes, measuring the whole call including
            // failed attempts.
            watch.Stop();
            if (evLog != null && this.ErrorLogCmd)
            {
                evLog.WriteEntry(string.Format("Czas wykonania euworzenia contrahenta: {0} ", watch.Elapsed.TotalSeconds), bralaVik.Helpers.New.EventType.HeaderNote);
            }
            // success is false if Zapisz failed or an exception was caught, and true otherwise.
            return success;
        }
    }
}
