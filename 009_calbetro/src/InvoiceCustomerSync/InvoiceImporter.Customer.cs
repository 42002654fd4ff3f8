/*
 * Finds or creates a customer entity through the IPodmioty service obtained from the shared Conn
 * handle, and reports the entity's Id and a country Id in a Message. A customer with a tax ID is
 * matched against companies by normalized tax number. A customer without one is matched against
 * persons by primary e-mail, then for Amazon marketplace addresses by primary phone, then by a
 * signature built from the customer Id. When nothing matches, a new company or person is saved
 * once bare, then saved again with contacts and a primary address. Validation failures are
 * reported in the Message instead of thrown, and any exception is caught and turned into a failed
 * Message.
 */
using System;
using System.Linq;

namespace InvoiceCustomerSync
{
    internal partial class InvoiceImporter: lormeVan.Set.Faktury.IFaktura
    {
        /// <summary>
        /// Returns Result true with Id set to the found or new entity and Kraj set to a country Id.
        /// On a failed save or an exception, Result is false and Msg carries the reason.
        /// </summary>
        private lormeVan.Set.Faktury.Message AddCustomer(lormeVan.Set.Faktury.Customer customer)
        {
            // The defaults describe a failure with zero Id and country, so every path must set
            // Result explicitly to report success.
            lormeVan.Set.Faktury.Message result = new lormeVan.Set.Faktury.Message() { Msg = string.Empty, Result = false, StackTrace = string.Empty, Id = 0, Kraj = 0 };
            InsERT.Moria.Klienci.IPodmioty podmioty = null;
            try
            {
            // Conn must be a Uchwyt, or the cast throws and the catch reports it. The same cast is
            // repeated for every later call that needs the handle.
            podmioty = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
            // Example: Id 42 gives fifteen zeros followed by "000000000000042", a 30-character
            // signature. Padding does not shorten an Id longer than 15 digits.
            string fullSignature = "000000000000000" + customer.Id.ToString().PadLeft(15, '0');
            // A present tax ID replaces the padded signature as given, so a company's signature
            // keeps any spaces and "PL" that the tax ID contains.
            if (!string.IsNullOrEmpty(customer.TAXID))
            {
                fullSignature = customer.TAXID;
            }
            // With a tax ID, only companies (Typ 2) are searched and created. Without one, the
            // else branch searches and creates only persons (Typ 1).
            if (string.IsNullOrEmpty(customer.TAXID) == false)
            {
                // Every "PL" and space is removed from the tax ID and from the stored NIP before
                // comparing, while the stored NIPUE is compared unchanged. Example: TAXID "PL 123
                // 456" becomes "123456", which matches a stored NIP "PL123456" or a stored NIPUE
                // "123456".
                var podmiotempty = podmioty.Dane.Wszystkie().Where(x => (int)x.Typ == 2 && (x.NIPUE == customer.TAXID.Replace("PL", string.Empty).Replace(" ", string.Empty) || x.NIP.Replace("PL", string.Empty).Replace(" ", string.Empty) == customer.TAXID.Replace("PL", string.Empty).Replace(" ", string.Empty))).FirstOrDefault();
                if (podmiotempty != null)
                {
                    result.Result = true;
                    result.Msg = "Kontrahent poprawnie Dodany || ID_kontrahenta";
                    result.Id = podmiotempty.Id;
                    // The existing company's primary address country is used first. Only when it
                    // has none is the country resolved from the customer's Country through
                    // getKraj.
                    result.Kraj = podmiotempty?.AdresPodstawowy?.Panstwo?.Id ?? 0;
                    if (result.Kraj==0)
                    {
                        var country = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                        result.Kraj = country.Id;
                    }
                }
                else
                {
                    int countryId = 0;
                    // The new company is disposed at the end of this block on every path,
                    // including the early returns after a failed save.
                    using (var podmiot = podmioty.UtworzFirme())
                    {
                    podmiot.Dane.MozliwoscNegocjacjiCeny = true;
                    podmiot.Dane.Sygnatura.PelnaSygnatura = fullSignature;
                    podmiot.Dane.Firma.Nazwa = customer.CompanyName;
                    podmiot.Dane.NazwaSkrocona = customer.CompanyName;
                    // This value is overwritten further down by the same value with spaces also
                    // removed and trimmed.
                    podmiot.Dane.NIP = customer.TAXID.Replace("PL", string.Empty);
                    var isEUCountry = lormeVan.Set.Zamowienia.Nexo.IsEUCountry(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                    var kontrahentPanstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                    // The Contains test runs on the raw TAXID. Example: an EU country with code
                    // "DE" and TAXID "123 456" gives NIPUE "DE123456". A TAXID that already
                    // contains "DE" anywhere is only stripped of "PL" and spaces.
                    if (isEUCountry && customer.TAXID.Contains(kontrahentPanstwo.KodPanstwaUE) == false)
                    {
                        podmiot.Dane.NIPUE = string.Format("{0}{1}", kontrahentPanstwo.KodPanstwaUE, customer.TAXID.Replace("PL", string.Empty).Replace(" ", string.Empty).Trim());
                    }
                    else
                    {
                        podmiot.Dane.NIPUE = customer.TAXID.Replace("PL", string.Empty).Replace(" ", string.Empty).Trim();
                    }
                    // PodatnikUE depends only on the country, not on whether the tax ID carried a
                    // prefix.
                    podmiot.Dane.PodatnikUE = isEUCountry;
                    podmiot.Dane.PanstwoRejestracji = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                    podmiot.Dane.NIP = customer.TAXID.Replace("PL", string.Empty).Replace(" ", string.Empty).Trim();
                    podmiot.Dane.Telefon = customer.Phone;

                    // This first save happens before contacts and address are attached. The
                    // address owner is later looked up among the stored entities by
                    // podmiot.Dane.Id.
                    if (!podmiot.Zapisz())
                    {
                        // Errors are appended rather than assigned. Only each member-error key is
                        // added, each followed by a newline, not the error text.
                        result.Msg += "Błąd tworzenia kontrahenta " + customer.TAXID;

                        result.Result = false;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo blad in podmiot.Bledy)
                        {
                            foreach (var memberError in blad.MemberErrors)
                            {
                                result.Msg += memberError.Key + Environment.NewLine;
                            }
                        }
                        return result;
                    }
                    var rodzajeKontaktu = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();
                    var kontakt = new InsERT.Moria.ModelDanych.Kontakt();
                    podmiot.Dane.Kontakty.Add(kontakt);
                    // The e-mail contact is added even when Email is empty, unlike in the person
                    // branch. Both the e-mail and the phone contacts are flagged as primary.
                    kontakt.Wartosc = customer.Email;
                    kontakt.Podstawowy = true;
                    kontakt.Rodzaj = rodzajeKontaktu.DaneDomyslne.Email;

                    if (!string.IsNullOrWhiteSpace(customer.Phone))
                    {
                        kontakt = new InsERT.Moria.ModelDanych.Kontakt();
                        podmiot.Dane.Kontakty.Add(kontakt);
                        kontakt.Wartosc = customer.Phone;
                        kontakt.Podstawowy = true;
                        kontakt.Rodzaj = rodzajeKontaktu.DaneDomyslne.Telefon;
                    }
                    var adresPodmiotu = podmiot.DodajAdres(null);
                    adresPodmiotu.Nazwa = customer.CompanyName;
                    adresPodmiotu.Panstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                    adresPodmiotu.Szczegoly.Miejscowosc = customer.City;
                    adresPodmiotu.Szczegoly.KodPocztowy = customer.PostalCode;
                    adresPodmiotu.Szczegoly.Ulica = customer.Address;
                    // The address country's Id is kept in countryId so the success result can
                    // report it.
                    countryId = adresPodmiotu.Panstwo.Id;
                    // Reads the saved entity back by its Id to set it as the owner of its own
                    // primary address.
                    var podmiotAdresu = podmioty.Dane.Wszystkie().FirstOrDefault(x => x.Id == podmiot.Dane.Id);
                    adresPodmiotu.PodmiotAdresuPodstawowego = podmiotAdresu;
                    podmiot.Dane.AdresPodstawowy = adresPodmiotu;
                    // The second save stores the contacts and address. If it fails, Id stays 0
                    // even though the first save succeeded.
                    if (!podmiot.Zapisz())
                    {
                        result.Msg += "Błąd tworzenia kontrahenta " + customer.TAXID;
                        result.Result = false;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo blad in podmiot.Bledy)
                        {
                            foreach (var memberError in blad.MemberErrors)
                            {
                                result.Msg += memberError.Key + Environment.NewLine;
                            }
                        }
                        return result;
                    }
                    else
                    {
                            result.Result = true;
                            result.Msg = "Kontrahent poprawnie Dodany || ID_kontrahenta";
                            result.Id = podmiot.Dane.Id;
                            // podmiotempty is always null in this branch, so this yields 0, and
                            // the address country in countryId is used whenever it is positive.
                            result.Kraj = podmiotempty?.AdresPodstawowy?.Panstwo?.Id ?? 0;
                            if (result.Kraj==0 && countryId>0)
                            {
                                result.Kraj = countryId;
                            }
                        return result;
                    }
                }
                }
            }
            else
            {
                // The first match is a person whose primary contact equals the e-mail. An empty
                // e-mail matches no one.
                var podmiotFizycznyEmail = string.IsNullOrEmpty(customer.Email) ? null : podmioty.Dane.Wszystkie().Where(x => (int)x.Typ == 1 && x.Kontakty.Contains(x.Kontakty.FirstOrDefault(y => y.Wartosc == customer.Email && y.Podstawowy == true))).FirstOrDefault();
                // The phone fallback applies only when no e-mail match was found, both e-mail and
                // phone are given, and the e-mail contains "@marketplace.amazon". The phone must
                // exactly equal some person's primary contact value.
                if (podmiotFizycznyEmail==null && string.IsNullOrEmpty(customer.Email)==false && string.IsNullOrEmpty(customer.Phone) == false && customer.Email.Contains("@marketplace.amazon"))
                {
                    podmiotFizycznyEmail = podmioty.Dane.Wszystkie().Where(x => (int)x.Typ == 1 && x.Kontakty.Contains(x.Kontakty.FirstOrDefault(y => y.Wartosc == customer.Phone && y.Podstawowy == true))).FirstOrDefault();
                }
                if (podmiotFizycznyEmail==null)
                {
                    // Without a tax ID, fullSignature is the padded customer Id, so a person
                    // created earlier for the same Id is found again here.
                    podmiotFizycznyEmail = podmioty.Dane.Wszystkie().Where(x => (int)x.Typ == 1 && x.Sygnatura.PelnaSygnatura == fullSignature).FirstOrDefault();
                }

                if (podmiotFizycznyEmail == null)
                {
                        // A person is created only when all three lookups failed. It is disposed
                        // at the end of the block on every path.
                        using (var podmiot = podmioty.UtworzOsobe())
                        {
                            var firstName = customer.FirstName;
                            var lastName = customer.LastName;

                            if (string.IsNullOrEmpty(customer.FirstName))
                            {
                                // The last space-separated word is the surname and the words
                                // before it are the first name; a single-word FullName leaves
                                // lastName as given, which may be empty and lead to rejection
                                // below. A null FullName throws here and is reported through the
                                // catch.
                                var _Name = customer.FullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                // Example: "Jan Maria Kowalski" gives firstName "Jan Maria" and
                                // lastName "Kowalski".
                                if (_Name.Length >= 2)
                                {
                                    firstName = string.Join(" ", _Name.Take(_Name.Length - 1)).Trim();
                                    lastName = _Name[_Name.Length - 1].Trim();
                                }
                            }
                            // Nothing is saved unless both names are non-empty. Otherwise the
                            // failure branch below reports the missing name.
                            if (!string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(lastName))
                            {
                                podmiot.Dane.MozliwoscNegocjacjiCeny = true;
                                podmiot.Dane.Sygnatura.PelnaSygnatura = fullSignature;
                                podmiot.Dane.Osoba.Imie = firstName;
                                podmiot.Dane.Osoba.Nazwisko = lastName;
                                if (podmiot.Zapisz() == false)
                                {
                                    // Here the headline goes to ErrMsg rather than result.Msg, and
                                    // result.Msg receives only the member-error keys.
                                    ErrMsg = string.Format("Błąd tworzenia kontrahenta {0}", podmiot.Dane.NazwaSkrocona);
                                    result.Result = false;
                                    foreach (InsERT.Mox.Validation.ITypedDataErrorInfo blad in podmiot.Bledy)
                                    {
                                        foreach (var memberError in blad.MemberErrors)
                                        {
                                            result.Msg += memberError.Key + Environment.NewLine;
                                        }
                                    }
                                    return result;
                                }
                                var rodzajeKontaktu = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();
                                InsERT.Moria.ModelDanych.Kontakt kontakt = null;
                                // Unlike the company branch, an empty e-mail adds no contact. A
                                // phone made only of whitespace is also skipped.
                                if (!string.IsNullOrEmpty(customer.Email))
                                {
                                    kontakt = new InsERT.Moria.ModelDanych.Kontakt();
                                    podmiot.Dane.Kontakty.Add(kontakt);
                                    kontakt.Wartosc = customer.Email;
                                    kontakt.Podstawowy = true;
                                    kontakt.Rodzaj = rodzajeKontaktu.DaneDomyslne.Email;
                                }

                                if (!string.IsNullOrWhiteSpace(customer.Phone))
                                {
                                    kontakt = new InsERT.Moria.ModelDanych.Kontakt();
                                    podmiot.Dane.Kontakty.Add(kontakt);
                                    kontakt.Wartosc = customer.Phone;
                                    kontakt.Podstawowy = true;
                                    kontakt.Rodzaj = rodzajeKontaktu.DaneDomyslne.Telefon;
                                }
                                var adresPodmiotu = podmiot.DodajAdres(null);
                                // The address is named with FullName even when the names came from
                                // FirstName and LastName.
                                adresPodmiotu.Nazwa = customer.FullName;
                                adresPodmiotu.Panstwo = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                                adresPodmiotu.Szczegoly.Miejscowosc = customer.City;
                                adresPodmiotu.Szczegoly.KodPocztowy = customer.PostalCode;
                                adresPodmiotu.Szczegoly.Ulica = customer.Address;
                                var podmiotAdresu = podmioty.Dane.Wszystkie().FirstOrDefault(x => x.Id == podmiot.Dane.Id);
                                adresPodmiotu.PodmiotAdresuPodstawowego = podmiotAdresu;
                                podmiot.Dane.AdresPodstawowy = adresPodmiotu;
                                // As for companies, a failed second save leaves Id at 0 and
                                // returns the keys of the validation errors.
                                if (podmiot.Zapisz() == false)
                                {
                                    result.Msg += "Błąd tworzenia kontrahenta " + customer.TAXID;
                                    result.Result = false;
                                    foreach (InsERT.Mox.Validation.ITypedDataErrorInfo blad in podmiot.Bledy)
                                    {
                                        foreach (var memberError in blad.MemberErrors)
                                        {
                                            result.Msg += memberError.Key + Environment.NewLine;
                                        }
                                    }
                                    return result;
                                }
                                result.Result = true;
                                result.Msg = "Kontrahent poprawnie Dodany || ID_kontrahenta";
                                result.Id = podmiot.Dane.Id;
                                // The country comes from the new person's address.
                                result.Kraj = adresPodmiotu?.Panstwo?.Id ?? 0;
                            }
                            else
                            {
                                // Reached when LastName is empty, or when FirstName is empty and
                                // FullName has fewer than two words.
                                result.Result = false;
                                result.Msg = "Błąd first name || last name";
                                result.Id = 0;
                            }
                        }
                }
                else
                {
                    // A matched person is reported with the same success message as a newly
                    // created one.
                    result.Result = true;
                    result.Msg = "Kontrahent poprawnie Dodany || ID_kontrahenta";
                    // A matched person without a primary address or country yields 0 here, so
                    // the country is resolved from the invoice instead.
                    result.Id = podmiotFizycznyEmail.Id;
                    result.Kraj = podmiotFizycznyEmail.AdresPodstawowy?.Panstwo?.Id ?? 0;
                    if (result.Kraj==0)
                    {
                        var country = lormeVan.Set.Zamowienia.Nexo.getKraj(customer.Country, (InsERT.Moria.Sfera.Uchwyt)Conn);
                        result.Kraj = country.Id;
                    }
                }
            }
            }
            catch (Exception ex)
            {
                // Kraj is not reset here, so it may keep a value set before the exception was
                // thrown.
                result.Result = false;
                result.Msg = ex.Message;
                result.StackTrace = ex.StackTrace;
                result.Id = 0;
            }
            finally
            {
            // Runs on every exit, including the early returns inside the try block.
            podmioty = null;
            }
            // Reached after the catch, after the name failure, and after the lookup branches that
            // do not return early.
            return result;
        }
    }
}
