/*
 * Updates one address of a customer, either the main one or a delivery one, from an Adres value
 * through the ERP object model reached via Conn. ZmienAdres finds the customer by id and opens its
 * editable object. It picks, reuses or creates the target address and copies each field only when
 * it differs, recording in a flag whether anything changed. Only a change triggers linking and
 * saving, and on success or no change a positive OrderID also updates the order address. Outcome
 * is the returned bool plus ErrMsg, with EventID, evLog, ErrorLogCmd, AlwaysAddNewDeliveryAddress
 * and AddressWithOutAPI read from instance state.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo : iKontrahent
    {
        /// <summary>
        /// Returns true unless a lookup, validation, save or exception fails; on false, ErrMsg
        /// holds the reason.
        /// </summary>
        public bool ZmienAdres(int kontrahent, Adres adr, TypAdresu typ)
        {
            // Cleared first so a message from an earlier call cannot leak into this result.
            this.ErrMsg = string.Empty;
            bool result = true;
            // Measures the whole call for the closing log entry, which is written only when the
            // method reaches its end.
            System.Diagnostics.Stopwatch time = new System.Diagnostics.Stopwatch();
            time.Start();
            IPodmioty klienci = null;
            Podmiot firmaBaza = null;
            ITypyAdresu iTAdr = null;
            try
            {
                // Conn must be a Uchwyt; a failed cast throws and is handled by the catch below
                // like any other failure.
                klienci = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();
                // firmaBaza is the data-model entity; besides locating the editable object, it
                // becomes the main address's back-reference later.
                firmaBaza = klienci.Dane.Wszystkie()
                        .Where(x => x.Id == kontrahent)
                        .FirstOrDefault();
                if (firmaBaza != null)
                {
                    // The editable object returned here must be disposed, which the inner finally
                    // does on every exit, including early returns.
                    var firma = klienci.Znajdz(firmaBaza);
                    try
                    {
                        iTAdr = ((Uchwyt)Conn).PodajObiektTypu<ITypyAdresu>();
                        // Counted before any address is added, so it reflects delivery addresses
                        // that existed before this call; zero means a new delivery address becomes
                        // the default even in always-add mode.
                        int countAdr = firma.Dane.Adresy.Where(x => x.TypAdresu == iTAdr.DaneDomyslne.DoWysylki).Count();
                        // Null or empty codes pass; e.g. an 11-character code is rejected with
                        // EventID 31 before any address is touched.
                        if (!string.IsNullOrEmpty(adr.KodPocztowy) && adr.KodPocztowy.Length > 10)
                        {
                            EventID = 31;
                            this.ErrMsg = string.Format("Kod pocztowy {0} nie może mieć więcej niż 10 znaków, {1}", adr.KodPocztowy.Length, adr.KodPocztowy);
                            return false;
                        }
                        AdresPodmiotu adB = null;
                        // In always-add mode, delivery addresses are matched by name: a same-named
                        // one is edited, otherwise a new delivery address is appended.
                        if (typ == TypAdresu.dostawy && AlwaysAddNewDeliveryAddress)
                        {
                            adB = firma.Dane.Adresy.Where(x => x.TypAdresu == iTAdr.DaneDomyslne.DoWysylki && x.Nazwa == adr.Nazwa).FirstOrDefault();
                            if (adB == null)
                            {
                                adB = firma.DodajAdres(null);
                                adB.TypAdresu = iTAdr.DaneDomyslne.DoWysylki;
                                if (evLog != null && this.ErrorLogCmd)
                                    evLog.WriteEntry(string.Format("Dodano adres {0}", adr.PelnaNazwa), EventType.Warning);
                            }
                            else if (evLog != null && this.ErrorLogCmd)
                                evLog.WriteEntry(string.Format("Edytowano adres {0}", adr.PelnaNazwa), EventType.Warning);
                        }
                        else
                        {
                            // Otherwise the current main or default delivery address is reused,
                            // looked up again inside the address collection.
                            if (firma.Dane.AdresPodstawowy != null && typ == TypAdresu.glowny)
                                adB = firma.Dane.Adresy.Where(x => x == firma.Dane.AdresPodstawowy).FirstOrDefault();
                            else if (firma.Dane.DomyslnyAdresDostaw != null && typ == TypAdresu.dostawy)
                                adB = firma.Dane.Adresy.Where(x => x == firma.Dane.DomyslnyAdresDostaw).FirstOrDefault();
                            // With no existing address of the requested kind, setAdres supplies
                            // one.
                            if (adB == null)
                                adB = setAdres(firma, typ);
                        }

                        bool zmiana = false;

                        // Names over 128 characters are cut to their first 128, e.g. 130
                        // characters keep characters 0 to 127.
                        if (adr.Nazwa.Length > 128) // z tego co widzę Subiekt nie podaje przyczyny jeżeli podany ciąg znaków jet dłuższy niż 128
                            adB.Nazwa = adr.Nazwa.Substring(0, 128);
                        else if (adB.Nazwa != adr.Nazwa)
                        {
                            adB.Nazwa = adr.Nazwa;
                            zmiana = true;
                        }

                        // The resolved country is used by both the free-text and the structured
                        // branch below.
                        var kraj = getPanstwo(adr.Kraj);

                        // Strips the street text out of an overlong house number, e.g. street "S"
                        // and house number "S 12A" leave " 12A", which may then fit 10 characters.
                        if (adr.NrDomu.Length > 10 && !string.IsNullOrEmpty(adr.Ulica))
                            // skasowanie ulicy z nr domu gdy za długi
                            adr.NrDomu = adr.NrDomu.Replace(adr.Ulica, string.Empty);

                        // A street over 64 or a house number still over 10 characters cannot fit
                        // the structured fields, so the address is written as two free-text lines
                        // instead.
                        if (adr.Ulica.Length > 64 || adr.NrDomu.Length > 10)
                        {
                            #region Adres wg Subiekta

                            string addr1 = string.Empty;
                            string addr2 = string.Empty;
                            // For street "S", house "5" and flat "3" this gives "S 5/3"; without a
                            // flat, "S 5"; without a house number, the street alone.
                            if (adr.NrLokalu == string.Empty && adr.NrDomu != string.Empty)
                                addr1 = string.Format("{0} {1}", adr.Ulica, adr.NrDomu);
                            else if (adr.NrLokalu != string.Empty && adr.NrDomu != string.Empty)
                                addr1 = string.Format("{0} {1}/{2}", adr.Ulica, adr.NrDomu, adr.NrLokalu);
                            else
                                addr1 = adr.Ulica;
                            // Second line is postal code then city separated by a space.
                            addr2 = string.Format("{0} {1}", adr.KodPocztowy, adr.Miasto);

                            if (adB.Linia1 != addr1)
                            {
                                adB.Linia1 = addr1;
                                zmiana = true;
                            }
                            if (adB.Linia2 != addr2)
                            {
                                adB.Linia2 = addr2;
                                zmiana = true;
                            }
                            // Country is compared by Id, and an unset country always counts as a
                            // change.
                            if (adB.Panstwo == null || adB.Panstwo.Id != kraj.Id)
                            {
                                adB.Panstwo = kraj;
                                zmiana = true;
                            }

                            #endregion
                        }
                        else
                        {
                            #region Pobierz adres wg formatki
                            // Structured details are created on first use so the field comparisons
                            // below have an object to work on.
                            if (adB.Szczegoly == null) adB.Szczegoly = new AdresSzczegoly();
                            if (adB.Szczegoly.Miejscowosc != adr.Miasto)
                            {
                                adB.Szczegoly.Miejscowosc = adr.Miasto;
                                zmiana = true;
                            }
                            if (adB.Szczegoly.KodPocztowy != adr.KodPocztowy)
                            {
                                adB.Szczegoly.KodPocztowy = adr.KodPocztowy;
                                zmiana = true;
                            }
                            if (adB.Szczegoly.NrDomu != adr.NrDomu)
                            {
                                adB.Szczegoly.NrDomu = adr.NrDomu;
                                zmiana = true;
                            }
                            if (adB.Szczegoly.NrLokalu != adr.NrLokalu)
                            {
                                adB.Szczegoly.NrLokalu = adr.NrLokalu;
                                zmiana = true;
                            }
                            if (adB.Szczegoly.Ulica != adr.Ulica)
                            {
                                adB.Szczegoly.Ulica = adr.Ulica;
                                zmiana = true;
                            }
                            // The region is resolved for the chosen country, and the country is
                            // also set through the details' parent address.
                            if (!string.IsNullOrEmpty(adr.Wojewodztwo))
                            {
                                Wojewodztwo wojewodztwo = lormeVan.Set.Zamowienia.Nexo.getWojewodztwo(adr.Wojewodztwo, kraj, (Uchwyt)Conn);
                                if (adB.Szczegoly.Wojewodztwo != wojewodztwo)
                                {
                                    adB.Szczegoly.Wojewodztwo = wojewodztwo;
                                    zmiana = true;
                                }
                                if (adB.Szczegoly.Adres.Panstwo == null || adB.Szczegoly.Adres.Panstwo.Id != kraj.Id)
                                {
                                    adB.Szczegoly.Adres.Panstwo = kraj;
                                    zmiana = true;
                                }
                            }
                            else if (kraj.Nazwa != "POLSKA" || adB.Szczegoly.Wojewodztwo == null)
                            {
                                if (adB.Szczegoly.Adres.Panstwo == null || adB.Szczegoly.Adres.Panstwo.Id != kraj.Id)
                                {
                                    adB.Szczegoly.Adres.Panstwo = kraj;
                                    zmiana = true;
                                }
                            }
                            #endregion
                        }

                        // With no change, nothing is linked or saved, which skips a needless save.
                        if (zmiana)
                        {
                            if (typ == TypAdresu.glowny)
                            {
                                // The main address needs both the back-reference to the customer
                                // and the customer's pointer to it.
                                adB.PodmiotAdresuPodstawowego = firmaBaza;
                                firma.Dane.AdresPodstawowy = adB;
                            }
                            else if (typ == TypAdresu.dostawy)
                            {
                                // A delivery address becomes the default unless always-add mode is
                                // on and the customer already had delivery addresses.
                                if (!AlwaysAddNewDeliveryAddress || countAdr == 0)
                                {
                                    adB.TypAdresu = iTAdr.DaneDomyslne.DoWysylki;
                                    firma.Dane.DomyslnyAdresDostaw = adB;
                                }
                            }
                            // With AddressWithOutAPI set, an existing address (Id above zero) is
                            // not saved and the call fails; a new address is still saved.
                            if (adB.Id > 0 && AddressWithOutAPI)
                            {
                                result = false;
                                this.ErrMsg = "Modyfikacja istniejącego adresu nie jest dostępna w tej wersji.";
                            }
                            else if (!firma.Zapisz())
                            {
                                // Save failed: collect the object's validation errors into ErrMsg.
                                result = false;
                                StringBuilder sbE = new StringBuilder();
                                // Each member error key is the message and its values are field
                                // names; each name is looked up case-insensitively as a public
                                // Adres property and shown with adr's value, e.g. "#Adres
                                // [Miasto:X;KodPocztowy:null] <message>".
                                var bledy = firma.Bledy
                                    .Select(dto =>
                                        dto.MemberErrors.Select(dt =>
                                        {
                                            var blad = dt.Key;
                                            Type typAdresu = typeof(Adres);
                                            var pola = string.Join(";", dt.Select(fld =>
                                            {
                                                var wlasciwosc = typAdresu.GetProperty(fld, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase); if (wlasciwosc != null)
                                                {
                                                    var wartosc = wlasciwosc.GetValue(adr);
                                                    var tekst = wartosc != null ? wartosc.ToString() : "null";
                                                    return fld + ":" + tekst;
                                                }
                                                else
                                                    return fld;
                                            }).ToList());
                                            return string.Format("#Adres [{0}] <{1}> ", pola, blad);
                                        })
                                    );
                                // Each formatted error goes on its own line.
                                foreach (var komunikaty in bledy)
                                {
                                    komunikaty.ToList().ForEach(fld =>
                                    {
                                        sbE.AppendFormat("{0}", fld);
                                        sbE.AppendLine();
                                    });
                                }
                                // Prefixed with the customer's short name so the error can be
                                // traced to a customer.
                                this.ErrMsg = string.Format("Firma {0}, {1}", firma.Dane.NazwaSkrocona, sbE.ToString());
                            }
                            else
                            {
                                // The order address is updated only after a successful save.
                                if (adr.OrderID > 0)
                                    ChangeOrderAddress(kontrahent, adr);
                                if (evLog != null && this.ErrorLogCmd)
                                    evLog.WriteEntry(string.Format("Zapisano adres {0}", adr.PelnaNazwa), EventType.Warning);
                            }
                        }
                        else
                        {
                            // With nothing changed, a linked order is still updated and the
                            // address is logged as confirmed.
                            if (adr.OrderID > 0)
                                ChangeOrderAddress(kontrahent, adr);
                            if (evLog != null && this.ErrorLogCmd)
                                evLog.WriteEntry(string.Format("Zatwierdzono adres {0}", adr.PelnaNazwa), EventType.Warning);
                        }
                    }
                    finally
                    {
                        // Runs on the postal-code early return as well, so the editable object is
                        // never left open.
                        if (firma != null) firma.Dispose();
                    }
                }
                else
                {
                    result = false;
                    // No customer has the given id.
                    this.ErrMsg = "Brak Firmy w bazie Subest";
                }
            }
            catch (Exception e)
            {
                // Unless AddressWithOutAPI is set, ErrMsg is replaced by the innermost message
                // found at most two levels down, prefixed with the customer name.
                if (!this.AddressWithOutAPI)
                {
                    if (!string.IsNullOrEmpty(e.InnerException?.InnerException?.Message))
                        this.ErrMsg = string.Format("Klient ({0}): {1}", adr.Nazwa, e.InnerException?.InnerException?.Message);
                    else if (!string.IsNullOrEmpty(e.InnerException?.Message))
                        this.ErrMsg = string.Format("Klient ({0}): {1}", adr.Nazwa, e.InnerException?.Message);
                }
                // In every case the outer exception's message is appended on its own line.
                result = false;
                this.ErrMsg += string.Format("{0}{1}", e.Message, Environment.NewLine);
                // The error entry includes the stack trace to help locate where the call failed.
                if (evLog != null && this.ErrorLogCmd)
                    evLog.WriteEntry(string.Format("Adres {0} {1} {2} {3}", adr.PelnaNazwa, ErrMsg, Environment.NewLine, e.StackTrace), EventType.Error);
            }
            finally
            {
                // Drops references to the service objects after the try completes, whether
                // normally or by exception.
                klienci = null;
                firmaBaza = null;
                iTAdr = null;
            }
            // Elapsed seconds are logged here, which is skipped when the postal-code check returns
            // early.
            time.Stop();
            if (evLog != null && this.ErrorLogCmd)
                evLog.WriteEntry(string.Format("Zakonczono operację, czas wykonania: {0}", time.Elapsed.TotalSeconds), EventType.Load);
            return result;
        }
    }

}
