/*
 * Finds or creates a customer in the InsERT.Moria client records and returns its id and country id
 * in a Message. A non-empty TAXID sends the customer down the company path, which looks up an
 * existing company by tax number. Otherwise the customer takes the person path, which matches by
 * primary e-mail, then by phone for some e-mail domains, then by signature. A new record is saved
 * once bare, then given contacts and an address and saved again. If that second save fails, the
 * record is looked up by its signature and deleted. Errors and exceptions come back in the Message
 * with Id 0 rather than being thrown.
 */
#pragma warning disable 1591

using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq;
using System.Linq.Expressions;


namespace lormeVan.Set.Faktury {
    internal partial class Nexo : IFaktura {
        
        #region KLIENCI
        private Message AddCustomer(Customer d) {
            // Defaults describe failure: Result false with Id and Kraj 0. Each successful branch
            // below overwrites them.
            var Msg = new Message() { Msg = "", Result = false, StackTrace = "", Id = 0, Kraj = 0 };

            // Kept outside the try so the final cleanup step and the finally block can reach it.
            InsERT.Moria.Klienci.IPodmioty pp = null;
            try {
                pp = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();

                // The signature for customers without a tax number is "WWW" plus the id padded to
                // 15 digits. Id 42 gives "WWW000000000000042". When TAXID is present it becomes
                // the signature instead, and the cleanup step finds the record by this same value.
                string SKU = "WWW" + d.Id.ToString().PadLeft(15, '0');
                if (!string.IsNullOrEmpty(d.TAXID))
                    SKU = d.TAXID;

                if (!string.IsNullOrEmpty(d.TAXID)) {
                    // Matches only companies whose NIPUE equals the space-free TAXID, or whose
                    // space-free NIP equals the space-free TAXID without "PL"/"pl".
                    var klient = pp.Dane.Wszystkie().Where(x => x.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Firma && (x.NIPUE == d.TAXID.Replace(" ", string.Empty).Replace(" ", string.Empty)
                        || x.NIP.Replace(" ", string.Empty).Replace(" ", string.Empty) == d.TAXID.Replace(" ", string.Empty).Replace(" ", string.Empty).Replace("PL", string.Empty).Replace("pl", string.Empty))).FirstOrDefault();

                    // An existing company is reused as is; none of its stored data is changed from
                    // the incoming customer.
                    if (klient != null) {
                        Msg.Result = true;
                        Msg.Msg = "";
                        Msg.Id = klient.Id;
                        Msg.Kraj = klient.AdresPodstawowy?.Panstwo?.Id ?? 0;

                        // Kraj 0 means the stored company has no primary address country, so the
                        // country is resolved from the customer's Country text instead.
                        if (Msg.Kraj == 0) {
                            var k = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Country, Conn);
                            Msg.Kraj = k.Id;
                        }
                    } else {

                        #region ADD COMPANY
                        // The creation object is disposed at the end of the block, after both
                        // saves.
                        using (var firma = pp.UtworzFirme()) {

                            firma.Dane.MozliwoscNegocjacjiCeny = true;
                            firma.Dane.Sygnatura.PelnaSygnatura = SKU;
                            firma.Dane.Firma.Nazwa = d.CompanyName;
                            firma.Dane.NazwaSkrocona = d.CompanyName;
                            // NIP has only the "PL" prefix removed here; it is assigned again
                            // below with both cases stripped and trimmed.
                            firma.Dane.NIP = d.TAXID.Replace("PL", string.Empty);

                            bool isEU = lormeVan.Set.Zamowienia.Nexo.IsEUCountry(d.Country, Conn);
                            var k2 = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Country, Conn);

                            // The EU country code is prefixed only when TAXID lacks it. For an EU
                            // country with code "DE", TAXID "123456789" becomes "DE123456789",
                            // while "DE123456789" is kept as is. PodatnikUE follows the same isEU
                            // check.
                            if (isEU && !d.TAXID.Contains(k2.KodPanstwaUE)) {
                                firma.Dane.NIPUE = string.Format("{0}{1}", k2.KodPanstwaUE, d.TAXID.Replace("PL", string.Empty).Replace("pl", string.Empty).Trim());
                            } else
                                firma.Dane.NIPUE = d.TAXID.Replace("PL", string.Empty).Replace("pl", string.Empty).Trim();

                            firma.Dane.PodatnikUE = isEU;
                            firma.Dane.PanstwoRejestracji = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Country, Conn);
                            firma.Dane.NIP = d.TAXID.Replace("PL", string.Empty).Replace("pl", string.Empty).Trim();
                            firma.Dane.Telefon = d.Phone;

                            // The first save stores the bare company and gives it an Id, which the
                            // address step below relies on. On failure the method returns with Id
                            // 0, so the deletion step at the end does not run.
                            if (!firma.Zapisz()) {
                                Msg.Msg += string.Format("Błędy dodawania firmy: {0}\r\n", d.TAXID);
                                Msg.Result = false;
                                foreach (var e in firma.Bledy) {
                                    foreach (var err in e.MemberErrors) {
                                        Msg.Msg += string.Format("{0}\r\n", err.Key);
                                    }
                                }

                                return Msg;
                            }
                            #region ADD CONTACTS
                            // Contacts are attached after the first save and are persisted only by
                            // the second save. When both exist, the e-mail and the phone are each
                            // marked Podstawowy.
                            var rodzajeKontaktuManager = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();

                            if (!string.IsNullOrWhiteSpace(d.Email)) {
                                var kontakt1 = new InsERT.Moria.ModelDanych.Kontakt();
                                firma.Dane.Kontakty.Add(kontakt1);

                                kontakt1.Wartosc = d.Email;
                                kontakt1.Podstawowy = true;
                                kontakt1.Rodzaj = rodzajeKontaktuManager.DaneDomyslne.Email;
                            }


                            if (!string.IsNullOrWhiteSpace(d.Phone)) {
                                var kontakt1 = new InsERT.Moria.ModelDanych.Kontakt();
                                firma.Dane.Kontakty.Add(kontakt1);

                                kontakt1.Wartosc = d.Phone;
                                kontakt1.Podstawowy = true;
                                kontakt1.Rodzaj = rodzajeKontaktuManager.DaneDomyslne.Telefon;
                            }
                            #endregion

                            #region ADDRESS
                            // Addresses longer than 64 characters go unparsed into two free-text
                            // lines, with postal code and city joined on the second. Shorter ones
                            // fill the structured street, postal code and city fields.
                            var pa = firma.DodajAdres(null);

                            pa.Nazwa = d.CompanyName;
                            pa.Panstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Country, Conn);

                            if (d.Address.Length > 64) {
                                pa.Linia1 = d.Address;
                                pa.Linia2 = string.Format("{0} {1}", d.PostalCode, d.City);
                            } else {
                                pa.Szczegoly.Miejscowosc = d.City;
                                pa.Szczegoly.KodPocztowy = d.PostalCode;
                                pa.Szczegoly.Ulica = d.Address;
                            }


                            // The country id is captured here because the Kraj fallback after a
                            // successful save uses it.
                            var kraj = pa.Panstwo.Id;

                            // Re-reads the company just saved by its Id and links it to the
                            // address as its owning record. This only works after the first save
                            // has assigned the Id.
                            var firmaa = pp.Dane.Wszystkie().Where(s => s.Id == firma.Dane.Id).FirstOrDefault();
                            pa.PodmiotAdresuPodstawowego = firmaa;

                            firma.Dane.AdresPodstawowy = pa;
                            #endregion

                            #region SAVE
                            // The second save persists the contacts and the address. On failure
                            // Msg.Id is set to the new record's Id, which makes the step after the
                            // branches delete the half-created company.
                            if (!firma.Zapisz()) {
                                Msg.Msg += string.Format("Błędy dodawania adresu dla firmy: {0}\r\n", d.TAXID);
                                Msg.Result = false;
                                Msg.Id = firma.Dane.Id;
                                foreach (var e in firma.Bledy) {
                                    foreach (var err in e.MemberErrors) {
                                        Msg.Msg += string.Format("{0}\r\n", err.Key);
                                    }
                                }
                            } else {
                                Msg.Result = true;
                                Msg.Msg = "";
                                Msg.Id = firma.Dane.Id;
                                // In this branch klient is null, so this yields 0, and Kraj takes
                                // the new address's country id when that id is positive.
                                Msg.Kraj = klient?.AdresPodstawowy?.Panstwo?.Id ?? 0;

                                if (Msg.Kraj == 0 && kraj > 0) {
                                    Msg.Kraj = kraj;
                                }
                            }
                            #endregion
                        }
                        #endregion

                    }
                } else {
                    // An empty e-mail matches no one.
                    var kl = string.IsNullOrEmpty(d.Email) ? null : pp.Dane.Wszystkie().Where(x => (x.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Osoba && x.Kontakty.Contains(x.Kontakty.Where(kt => kt.Wartosc == d.Email && kt.Podstawowy == true).FirstOrDefault()))).FirstOrDefault();

                    // The phone lookup runs only when the e-mail lookup found nothing, both e-mail
                    // and phone are given, and the e-mail contains one of these two domain
                    // strings. Other addresses never fall back to phone matching.
                    if (kl == null && !string.IsNullOrEmpty(d.Email) && !string.IsNullOrEmpty(d.Phone)
                        && (d.Email.Contains("wp.pl") || d.Email.Contains("noreply-shop.example"))) {
                        kl = pp.Dane.Wszystkie().Where(x => (x.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Osoba && x.Kontakty.Contains(x.Kontakty.Where(kt => kt.Wartosc == d.Phone && kt.Podstawowy == true).FirstOrDefault()))).FirstOrDefault();
                    }

                    if (kl == null) {
                        // The last lookup is by signature. With no TAXID on this path, that is the
                        // "WWW" plus padded id form.
                        kl = pp.Dane.Wszystkie().Where(x => x.Typ == (int)InsERT.Moria.ModelDanych.TypPodmiotu.Osoba && x.Sygnatura.PelnaSygnatura == SKU).FirstOrDefault();
                    }

                    if (kl == null) {
                        #region ADD PERSON
                        using (var firma = pp.UtworzOsobe()) {
                            var fName = d.FirstName;
                            var lName = d.LastName;

                            // The last space-separated word of FullName is the surname and the
                            // words before it are the first name. "Jan Maria Kowalski" gives "Jan
                            // Maria" and "Kowalski". Fewer than two words leave the names empty
                            // and lead to ERR/ENOVALIDDATA.
                            if (string.IsNullOrEmpty(d.FirstName)) {
                                var name = d.FullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                if (name.Length >= 2) {
                                    fName = string.Join(" ", name.Take(name.Length - 1)).Trim();
                                    lName = name[name.Length - 1].Trim();
                                }
                            }

                            // A person is created only when both names are non-empty, taken
                            // directly or split from FullName.
                            if (!string.IsNullOrEmpty(fName) && !string.IsNullOrEmpty(lName)) {

                                firma.Dane.MozliwoscNegocjacjiCeny = true;
                                firma.Dane.Sygnatura.PelnaSygnatura = SKU;
                                firma.Dane.Osoba.Imie = fName;
                                firma.Dane.Osoba.Nazwisko = lName;

                                // On a failed first save the message header goes into ErrMsg and
                                // only the member error keys go into Msg.Msg. Id stays 0, so
                                // nothing is deleted.
                                if (!firma.Zapisz()) {
                                    ErrMsg = "Błędy dodawania osoby " + firma.Dane.NazwaSkrocona;
                                    Msg.Result = false;
                                    foreach (var e in firma.Bledy) {
                                        foreach (var err in e.MemberErrors) {
                                            Msg.Msg += string.Format("{0}\r\n", err.Key);
                                        }
                                    }

                                    return Msg;
                                }
                                #region ADD CONTACTS
                                var rodzajeKontaktuManager = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();

                                // For persons the e-mail check is IsNullOrEmpty while the phone
                                // check is IsNullOrWhiteSpace, so an all-blank e-mail is still
                                // added as a contact.
                                if (!string.IsNullOrEmpty(d.Email)) {
                                    InsERT.Moria.ModelDanych.Kontakt kontakt1 = new InsERT.Moria.ModelDanych.Kontakt();
                                    firma.Dane.Kontakty.Add(kontakt1);

                                    kontakt1.Wartosc = d.Email;
                                    kontakt1.Podstawowy = true;
                                    kontakt1.Rodzaj = rodzajeKontaktuManager.DaneDomyslne.Email;
                                }


                                if (!string.IsNullOrWhiteSpace(d.Phone)) {
                                    InsERT.Moria.ModelDanych.Kontakt kontakt1 = new InsERT.Moria.ModelDanych.Kontakt();
                                    firma.Dane.Kontakty.Add(kontakt1);

                                    kontakt1.Wartosc = d.Phone;
                                    kontakt1.Podstawowy = true;
                                    kontakt1.Rodzaj = rodzajeKontaktuManager.DaneDomyslne.Telefon;
                                }
                                #endregion

                                #region ADDRESS
                                // Person addresses always use the structured fields, whatever the
                                // address length.
                                var pa = firma.DodajAdres(null);

                                pa.Nazwa = d.FullName;
                                pa.Panstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(d.Country, Conn);

                                pa.Szczegoly.Miejscowosc = d.City;
                                pa.Szczegoly.KodPocztowy = d.PostalCode;
                                pa.Szczegoly.Ulica = d.Address;

                                // Same re-read as in the company path, relying on the Id from the
                                // first save.
                                var firmaa = pp.Dane.Wszystkie().Where(s => s.Id == firma.Dane.Id).FirstOrDefault();
                                pa.PodmiotAdresuPodstawowego = firmaa;

                                firma.Dane.AdresPodstawowy = pa;
                                #endregion

                                #region SAVE 
                                // As in the company path, a failed second save sets Msg.Id so that
                                // the new person is deleted below.
                                if (!firma.Zapisz()) {
                                    Msg.Msg += string.Format("Błędy dodawania adresu dla osoby: {0}\r\n", d.FullName);
                                    Msg.Result = false;

                                    Msg.Id = firma.Dane.Id;
                                    foreach (var e in firma.Bledy) {
                                        foreach (var err in e.MemberErrors) {
                                            Msg.Msg += string.Format("{0}\r\n", err.Key);
                                        }
                                    }
                                } else {
                                    Msg.Result = true;
                                    Msg.Msg = "";
                                    Msg.Id = firma.Dane.Id;
                                    // kl is null in this branch, so Kraj comes from the new
                                    // address's country or falls to 0.
                                    Msg.Kraj = kl?.AdresPodstawowy?.Panstwo?.Id ?? pa.Panstwo?.Id ?? 0;

                                }
                                #endregion
                            } else {
                                // Reached when neither FirstName nor a FullName of at least two
                                // words gave both names.
                                Msg = new Message() { Msg = "ERR/ENOVALIDDATA", Result = false, StackTrace = "", Id = 0 };
                                return Msg;
                            }
                        }
                        #endregion
                    } else {
                        // An existing person is returned unchanged. Its country comes from its
                        // primary address, or from the customer's Country text when that address
                        // has none.
                        Msg = new Message() { Msg = "", Result = true, StackTrace = "", Id = kl.Id, Kraj = kl.AdresPodstawowy?.Panstwo?.Id ?? lormeVan.Set.Zamowienia.Nexo.getKraj(d.Country, Conn).Id };
                    }

                }

                // Only a failed second save leaves a positive Id with Result false. The record is
                // found again by its signature and removed, and Id is reset so callers never get
                // the id of a deleted record.
                if (Msg.Id > 0 && !Msg.Result) {
                    using (var podmiot = pp.Znajdz(SKU)) {
                        if (podmiot != null)
                            podmiot.Usun();
                    }
                    Msg.Id = 0;
                }
            } catch (Exception ex) {
                // An exception returns Id 0 but keeps any country already found. This path returns
                // before the deletion step above runs.
                Msg = new Message() { Msg = ex.Message, StackTrace = ex.StackTrace, Result = false, Id = 0, Kraj = Msg.Kraj };
                return Msg;
            } finally {
                // Only drops the local reference; the object obtained from Conn is not disposed
                // here.
                pp = null;
            }
            return Msg;
        }
        #endregion
    }
}
