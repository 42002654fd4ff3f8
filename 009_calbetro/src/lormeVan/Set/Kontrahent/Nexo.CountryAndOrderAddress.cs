/*
 * Resolves a country entity from free text and updates the delivery address and one optional
 * custom field on a customer order through the InsERT.Moria API. ChangeOrderAddress loads the
 * order named by adr.OrderID and opens it for editing. When its delivery place type is 64 it
 * writes the address lines from the Adres fields. Otherwise it switches the order to the
 * contractor's stored delivery address. It then applies the custom field, saves, and reports the
 * outcome through its return value, ErrMsg and evLog, which it shares with the rest of the partial
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using lormeVan.Set.Kontrahent;
using bralaVik.Helpers.New;

using InsERT.Moria.Sfera;

using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;

using InsERT.Mox.ObiektyBiznesowe;

using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.PolaWlasne2;


namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo : iKontrahent
    {
        /// <summary>
        /// Lookup is case-insensitive and runs in two passes: by name, then by EU code. For
        /// example, "de" skips the name pass because the predicate requires more than two
        /// characters, and is then matched on KodPanstwaUE. If neither pass matches, or anything
        /// throws (a null kraj fails in ToLower), the PL default entry is returned.
        /// </summary>
        private Panstwo getPanstwo(string kraj)
        {
            Panstwo panstwo = null;

            // This cast and object fetch sit outside the try, so a failure here propagates to the
            // caller instead of falling back to PL.
            IPanstwa panstwaObiekt = ((Uchwyt)Conn).PodajObiektTypu<IPanstwa>();

            // znajdź po nazwie
            try
            {
                panstwo = panstwaObiekt.Dane.Wszystkie().Where(x => x.Nazwa.ToLower() == kraj.ToLower() && kraj.Length > 2).FirstOrDefault();

                // znajdź po kodzie UE
                if (panstwo == null)
                {
                    panstwo = panstwaObiekt.Dane.Wszystkie().Where(x => x.KodPanstwaUE.ToLower() == kraj.ToLower()).FirstOrDefault();
                }

                // Nie znaleziono kraju, ustawiam Polskę
                if (panstwo == null)
                {
                    panstwo = panstwaObiekt.DaneDomyslne.PL;
                }
            }
            catch (Exception) // trudno znaleźć, pobieram Polskę
            {
                panstwo = panstwaObiekt.DaneDomyslne.PL;
            }
            finally { panstwaObiekt = null; }

            return panstwo;
        }

        /// <summary>
        /// Returns true when the order saved, and also when no order has adr.OrderID. Returns false
        /// with ErrMsg set when Zapisz fails or any exception is caught. kontrahent is only read in
        /// the branch that links the contractor's address.
        /// </summary>
        private bool ChangeOrderAddress(int kontrahent, Adres adr)
        {
            bool res = false;
            DokumentZK dokZK = null;

            try
            {
                IZamowieniaOdKlientow zamObiekt = ((Uchwyt)Conn).PodajObiektTypu<IZamowieniaOdKlientow>();
                // Pierwszy reads the order row; Znajdz then opens it as an editable business
                // object, which the using block disposes.
                dokZK = zamObiekt.Dane.Pierwszy(x => x.Id == adr.OrderID);

                if (dokZK != null)
                {
                    using (var zam = zamObiekt.Znajdz(dokZK))
                    {
                        var typyAdresow = ((Uchwyt)Conn).PodajObiektTypu<ITypyAdresu>().DaneDomyslne;

                        // Type 64 gets an inline address built from adr. Any other type is
                        // overwritten with 8 and pointed at the contractor's delivery address.
                        if (zam.Dane.MiejsceDostawyTyp == 64)
                        {
                            string adrres = string.Empty;

                            // House and flat numbers are appended only when NrDomu is non-empty.
                            // Ulica "Long", NrDomu "5", NrLokalu "2" gives "Long, 5, 2". With an
                            // empty NrDomu the result is just Ulica, even if NrLokalu is set. The
                            // checks compare against string.Empty, so a null number takes the
                            // non-empty path and formats as empty text.
                            if (adr.NrLokalu == string.Empty && adr.NrDomu != string.Empty)
                            {
                                adrres = string.Format("{0}, {1}", adr.Ulica, adr.NrDomu);
                            }
                            else if (adr.NrLokalu != string.Empty && adr.NrDomu != string.Empty)
                            {
                                adrres = string.Format("{0}, {1}, {2}", adr.Ulica, adr.NrDomu, adr.NrLokalu);
                            }
                            else { adrres = adr.Ulica; }

                            IPanstwa panstwaObiekt = ((Uchwyt)Conn).PodajObiektTypu<IPanstwa>();
                            // Unlike getPanstwo, this matches name or EU code in one pass with no
                            // length gate, so the first row matching either wins. A null Kraj
                            // throws into the outer catch.
                            var panstwo = panstwaObiekt.Dane.Wszystkie().Where(x => x.Nazwa.ToLower() == adr.Kraj.ToLower() || x.KodPanstwaUE.ToLower() == adr.Kraj.ToLower()).FirstOrDefault();
                            if (panstwo == null)
                            {
                                panstwo = panstwaObiekt.DaneDomyslne.PL;
                            }
                            // KodPocztowy "12-345", Miasto "Town" and country Nazwa "Land" give
                            // "12-345 Town, Land".
                            string miasto = string.Format("{0} {1}, {2}", adr.KodPocztowy, adr.Miasto, panstwo.Nazwa);

                            // sprawdzanie czy nastąpiła jakaś zmiana adresu
                            bool change = false;
                            // Current values are null-coalesced to empty text or 0, so an order
                            // with no delivery address compares as empty. Any single difference
                            // triggers the rewrite.
                            if ((zam.Dane.MiejsceDostawy?.Nazwa ?? string.Empty) != adr.Nazwa)
                            {
                                change = true;
                            }
                            if ((zam.Dane.MiejsceDostawy?.Linia1 ?? string.Empty) != adr.Nazwa)
                            {
                                change = true;
                            }
                            if ((zam.Dane.MiejsceDostawy?.Linia2 ?? string.Empty) != adrres)
                            {
                                change = true;
                            }
                            if ((zam.Dane.MiejsceDostawy?.Linia3 ?? string.Empty) != miasto)
                            {
                                change = true;
                            }
                            if ((zam.Dane.MiejsceDostawy?.Panstwo?.Id ?? 0) != panstwo.Id)
                            {
                                change = true;
                            }

                            if (change)
                            {
                                // A new AdresHistoria replaces the old one instead of editing it
                                // in place. Nazwa keeps the full text while Linia1 is cut to 128
                                // characters.
                                zam.Dane.MiejsceDostawy = new AdresHistoria();
                                zam.Dane.MiejsceDostawy.Nazwa = adr.Nazwa;
                                zam.Dane.MiejsceDostawy.Panstwo = panstwo;
                                if (adr.Nazwa.Length > 128)
                                {
                                    zam.Dane.MiejsceDostawy.Linia1 = adr.Nazwa.Substring(0, 128);
                                }
                                else
                                {
                                    zam.Dane.MiejsceDostawy.Linia1 = adr.Nazwa;
                                }                                
                                zam.Dane.MiejsceDostawy.Linia2 = adrres;
                                zam.Dane.MiejsceDostawy.Linia3 = miasto;
                            }
                        }
                        else
                        {
                            IPodmioty kontrahenci = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();
                            var kontrahenciDane = kontrahenci.Dane;
                            var podmioty = kontrahenciDane.WszystkieFirmy();

                            // Only companies from WszystkieFirmy are searched. If kontrahent is
                            // not found, or has no address of the delivery type, the dereference
                            // below throws and the method returns false via the catch.
                            var podmiot = podmioty.Where(x => x.Id == kontrahent).FirstOrDefault();

                            zam.Dane.MiejsceDostawyTyp = 8;
                            var adrPod = podmiot.Adresy.Where(w => w.Typ == typyAdresow.Dostawy).FirstOrDefault();
                            zam.Dane.MiejsceDostawyZewnetrzne = adrPod.Aktualny;
                        }

                        IEnumerable<IZaawansowanePoleWlasne> pwl = null;

                        // The custom field is applied only when both the field name and its value
                        // are given and the order type exposes advanced custom fields. Otherwise
                        // the order is saved with just the address change.
                        if (!string.IsNullOrEmpty(adr.FieldDeliveryPoint) && !string.IsNullOrEmpty(adr.DeliveryPoint) && ((Uchwyt)Conn).PodajObiektTypu<IZaawansowanePolaWlasne>().SprobujPobracZaawansowanePolaWlasne<DokumentZK>(out pwl))
                        {
                            // The list always holds one entry here, so the loop body runs once.
                            var fields = new List<OwnField>();

                            fields.Add(new OwnField() { Pole = adr.FieldDeliveryPoint, Wartosc = adr.DeliveryPoint });

                            foreach (var p in fields)
                            {
                                // Field names match case-insensitively.
                                IZaawansowanePoleWlasne polewlaczenie = pwl.Where(w => w.Nazwa.ToLower() == p.Pole.ToLower()).FirstOrDefault();
                                if (polewlaczenie != null)
                                {
                                    // A new accessor bound to zam.Dane is created for each matched
                                    // field.
                                    var p2 = ((Uchwyt)Conn).UtworzPolaWlasneAdv2Accessor(zam.Dane, true);

                                    switch (polewlaczenie.Typ)
                                    {
                                        // Text values are truncated to the type's limit: 4000
                                        // characters for TekstI, 255 for TekstII.
                                        case TypSkalarnyZaawansowanegoPolaWlasnego.TekstI: // 7
                                            string tekst = p.Wartosc;
                                            if (tekst != null && tekst.Length > 4000) { tekst = p.Wartosc.Substring(0, 4000); }
                                            p2.UstawWartoscTypuTekst(polewlaczenie.Nazwa, tekst);
                                            break;

                                        case TypSkalarnyZaawansowanegoPolaWlasnego.TekstII: // 1
                                            string tekst2 = p.Wartosc;
                                            if (tekst2 != null && tekst2.Length > 255) { tekst2 = p.Wartosc.Substring(0, 255); }
                                            p2.UstawWartoscTypuTekst(polewlaczenie.Nazwa, tekst2);
                                            break;

                                        case TypSkalarnyZaawansowanegoPolaWlasnego.Data: // 6
                                            DateTime dat;
                                            // An unparseable date or number skips this field via
                                            // continue on the foreach, leaving it unset while the
                                            // save still happens. Parsing uses the current
                                            // culture.
                                            if (!DateTime.TryParse(p.Wartosc, out dat)) { continue; }
                                            p2.UstawWartoscTypuData(polewlaczenie.Nazwa, dat);
                                            break;

                                        case TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaRzeczywista: // 3
                                            decimal dec = 0; if (!decimal.TryParse(p.Wartosc, out dec)) { continue; }
                                            p2.UstawWartoscTypuLiczbaRzeczywista(polewlaczenie.Nazwa, dec);
                                            break;

                                        case TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaCalkowita: // 2
                                            int inr = 0; if (!int.TryParse(p.Wartosc, out inr)) { continue; }
                                            p2.UstawWartoscTypuLiczbaCalkowita(polewlaczenie.Nazwa, inr);
                                            break;
                                    } // switch
                                }
                                else
                                {
                                    // When no advanced field matches, the names "inne1" and
                                    // "inne2" map to Tytul and Podtytul; any other name is
                                    // ignored.
                                    if (p.Pole.ToLower() == "inne1")
                                    {
                                        zam.Dane.Tytul = p.Wartosc;
                                    }
                                    else if (p.Pole.ToLower() == "inne2")
                                    {
                                        zam.Dane.Podtytul = p.Wartosc;
                                    }
                                }
                            } // foreach   
                        }

                        // Event log entries require both evLog and ErrorLogCmd, but ErrMsg on
                        // failure is set regardless of logging.
                        if (zam.Zapisz())
                        {
                            if (evLog != null)
                            {
                                if (ErrorLogCmd)
                                {
                                    evLog.WriteEntry(string.Format("Zaktualizowany adres dostawy na zamóweniu {0}", zam.Dane.NumerWewnetrzny.PelnaSygnatura), zam.Dane.NumerWewnetrzny.PelnaSygnatura, EventType.Information);
                                }
                            }
                            res = true;
                        }
                        else
                        {
                            if (evLog != null)
                            {
                                if (ErrorLogCmd)
                                {
                                    evLog.WriteEntry(string.Format("Brak możliwość aktualizacji adresu dostawy przez {0}", adr.PelnaNazwa, zam.Bledy.ToString()), EventType.Warning);
                                }
                            }
                            ErrMsg = string.Format("Brak możliwość aktualizacji adresu dostawy przez {0}. {1}", adr.PelnaNazwa, zam.Bledy.ToString());
                            res = false;
                        }
                    } // using zamówienie
                }
                else
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry(string.Format("Brak zamówienia do strony Nexo o identyfikatorze {0}", adr.OrderID), EventType.Debug);
                    }
                    // A missing order counts as success. It is logged at Debug level without the
                    // ErrorLogCmd check.
                    res = true;
                }       
            }
            catch (Exception ee)
            {
                if (evLog != null)
                {
                    if (ErrorLogCmd)
                    {
                        evLog.WriteEntry(string.Format("Błąd podczas aktualizacji zamówienia {0}{2}{1}{2}{3}", adr.PelnaNazwa, ee.Message, Environment.NewLine, ee.StackTrace), EventType.Error);
                    }
                }
                // Only the exception message reaches ErrMsg; the stack trace goes to the event log
                // when logging is enabled.
                ErrMsg = ee.Message;
                res = false;
            }

            return res;
        }
    }
}
