/*
 * Updates and reads customer records in the Sfera data model through the connection handle Conn,
 * which each method casts to Uchwyt to get its business objects. ZmienKontrahenta finds a customer
 * by symbol or by Id and writes company data or person names from d. When asked, it also updates
 * the main e-mail contact. It then records two address flags on the instance and saves.
 * ZmienTelefon makes sure a phone number is among the customer's phone contacts, while
 * GetMailTelefon and GetKontrahent only read data. Failures are reported by a false or zero result
 * with the message in the shared ErrMsg, and event log entries are written only when evLog is set
 * and ErrorLogCmd is on.
 */
using bralaVik.Helpers;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using static lormeVan.Set.Zamowienia.Nexo;
using Podmiot = InsERT.Moria.ModelDanych.Podmiot;
using System.Transactions;
using System.Data.SqlClient;
using System.Data;
using bralaVik.Helpers.New;

namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo : lormeVan.Set.Kontrahent.iKontrahent
    {

        /// <summary>
        /// Picks the customer by d.Symbol when d.WyszukajPoSymbolu is set, and otherwise by the
        /// numeric Id in kontrahent. It writes the fields from d and saves through Zapisz. Returns
        /// true on success, and false on a rejected customer, a failed save or any exception, with
        /// ErrMsg then describing the failure.
        /// </summary>
        public bool ZmienKontrahenta(int kontrahent, Dane d)
        {
            bool ret = true;

            Stopwatch sw;

            // Cleared first so a message from an earlier call does not survive a successful one; a
            // failed save below appends to it.
            ErrMsg = string.Empty;

            IPodmioty PodmiotyBiznesowe = null;
            IPodmiot podmiot = null;
            InsERT.Moria.ModelDanych.Podmiot p = null;

            sw = new Stopwatch();
            sw.Start();

            try
            {
                // Copied onto the instance before any lookup, so these values stay on the object
                // for later calls even if this one fails.
                this.AddressWithOutAPI = d.AddressWithOutAPI;
                this.ConnStr = d.ConnStr;

                PodmiotyBiznesowe = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();

                if (d.WyszukajPoSymbolu)
                {
                    podmiot = PodmiotyBiznesowe.Znajdz(d.Symbol);
                }
                else
                {
                    // The Id lookup queries the data rows first and then opens the business object
                    // with Znajdz(p); when no row matches, podmiot stays null and neither the
                    // company nor the person branch runs.
                    p = PodmiotyBiznesowe.Dane.Wszystkie()
                       .Where(a => a.Id == kontrahent)
                       .FirstOrDefault();
                    if (p != null)
                    {
                        podmiot = PodmiotyBiznesowe.Znajdz(p);
                    }
                }

                // With d.SearchAll an inactive customer is switched back to active, so the save
                // below stores it as active.
                if (d.SearchAll)
                {
                    if (!podmiot.Dane.Aktywny)
                    {
                        podmiot.Dane.Aktywny = true;
                    }
                }

                // Company branch, taken only when d.CzyFirma is set; a customer without Firma data
                // is rejected before any field is changed.
                if (podmiot != null && d.CzyFirma)
                {
                    if (podmiot.Dane.Firma == null)
                    {
                        ret = false;
                        ErrMsg = $"Kontrahent '{d.Firma}' nie jest firmą, nie zozliło, by go zaktualizować w Subiekcie";
                        return false;
                    }

                    podmiot.Dane.Firma.Nazwa = d.Firma;

                    // The short name is capped at 45 characters: a 60-character d.Firma keeps its
                    // first 45, a 30-character one is used whole.
                    if (d.Firma.Length > 45)
                    {
                        podmiot.Dane.NazwaSkrocona = d.Firma.Substring(0, 45);
                    }
                    else
                    {
                        podmiot.Dane.NazwaSkrocona = d.Firma;
                    }

                    

                    // EU membership and the country row are both resolved from d.Kraj;
                    // kod.KodPanstwaUE is the prefix tested and added below.
                    var IsEUCountry = lormeVan.Set.Zamowienia.Nexo.IsEUCountry(d.Kraj, (Uchwyt)Conn);
                    var kod = this.getPanstwo(d.Kraj);

                    // The VAT number is rewritten only when the country is in the EU; the EU
                    // country code is prefixed when d.NIP does not already contain it. A country
                    // code of "DE" with NIP "PL 123" or "de123" gives "DE123": "PL", "pl" and the
                    // lowercase code are stripped and the rest is trimmed. A null d.NIP throws here.
                    if (IsEUCountry && !d.NIP.Contains(kod.KodPanstwaUE))
                    {
                        podmiot.Dane.NIPUE = string.Format("{0}{1}", kod.KodPanstwaUE, d.NIP.Replace("PL", string.Empty).Replace("pl", string.Empty).Replace(kod.KodPanstwaUE.ToLower(), string.Empty).Trim());
                    }
                    else if (IsEUCountry)
                    {
                        // Here d.NIP already contains the EU code, so it is stored as given, only
                        // trimmed; for a country outside the EU, NIPUE is left as it was.
                        podmiot.Dane.NIPUE = d.NIP.Trim();
                    }


                    // E-mail handling runs only with d.ChangeEmail. Among contacts of the default
                    // e-mail kind it looks for one equal to d.Mail and remembers the main one,
                    // then adds a new main contact when nothing matched.
                    if (d.ChangeEmail)
                    {
                        IRodzajeKontaktu rodzajeKontakt = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();

                        // A list copy is iterated, so adding a contact to podmiot.Dane.Kontakty
                        // later in the method does not change the sequence being looped over.
                        var kontakty = podmiot.Dane.Kontakty.ToList();

                        bool bFind = false;
                        InsERT.Moria.ModelDanych.Kontakt kontaktPodstawowy = null;
                        InsERT.Moria.ModelDanych.Kontakt kontaktOk = null;
                        // When used, the usage place is looked up once, before the loop, so that every
                        // contact is compared against the same Id.
                        var miejsceUzycia = d.UzyjMiejsceUzyciaKontaktu ? ((Uchwyt)Conn).MiejscaUzyciaKontaktu().Znajdz("2. Sprzedaż internetowa").Dane : null;
                        foreach (var kontakt in kontakty)
                        {
                            // The usage place is first removed from every contact and later added
                            // back only to the matched or newly created e-mail contact.
                            if (d.UzyjMiejsceUzyciaKontaktu)
                            {
                                //Usuwanie między "2. Sprzedaż internetowa"
                                foreach (var mk in kontakt.MiejscaUzyciaKontaktu.ToList())
                                {
                                    if (mk.Id == miejsceUzycia.Id)
                                    {
                                        kontakt.MiejscaUzyciaKontaktu.Remove(miejsceUzycia);
                                    }
                                }
                            }

                            // Only contacts of the default e-mail kind are compared, and the test
                            // against d.Mail is an exact, case-sensitive string match.
                            if (kontakt.Rodzaj.Id == rodzajeKontakt.DaneDomyslne.Email.Id)
                            {
                                if (kontakt.Podstawowy)
                                {
                                    // Holds the last main e-mail seen; it is demoted below when a
                                    // new address has to be added.
                                    kontaktPodstawowy = kontakt;
                                }
                                if (kontakt.Wartosc == d.Mail)
                                {
                                    //Znale¿liœmy ten adres
                                    bFind = true;
                                    kontaktOk = kontakt;
                                    // Setting this contact as main clears the flag on every
                                    // other main e-mail, so only one e-mail contact stays
                                    // marked main.
                                    if (d.ChangeEmailAsDefualtToContact)
                                    {
                                        foreach (var inny in kontakty)
                                        {
                                            if (inny != kontakt && inny.Podstawowy && inny.Rodzaj.Id == rodzajeKontakt.DaneDomyslne.Email.Id)
                                            {
                                                inny.Podstawowy = false;
                                            }
                                        }
                                        kontakt.Podstawowy = true;
                                    }
                                }
                            }
                        }

                        // No contact matched: the last main e-mail seen loses its flag and a new
                        // contact with d.Mail is added as main.
                        if (!bFind)
                        {
                            if (kontaktPodstawowy != null)
                            {
                                if (kontaktPodstawowy.Podstawowy)
                                {
                                    kontaktPodstawowy.Podstawowy = false;
                                }
                            }

                            var kontaktNew = new InsERT.Moria.ModelDanych.Kontakt();

                            // The contact is attached to the customer first and filled in
                            // afterwards; Zapisz below stores it together with the customer.
                            podmiot.Dane.Kontakty.Add(kontaktNew);

                            kontaktNew.Wartosc = d.Mail;
                            kontaktNew.Podstawowy = true;
                            kontaktNew.Rodzaj = rodzajeKontakt.DaneDomyslne.Email;
                            if (d.UzyjMiejsceUzyciaKontaktu)
                            {
                                kontaktNew.MiejscaUzyciaKontaktu.Add(miejsceUzycia);
                            }
                        }
                        else
                        {
                            // A matching contact keeps its main flag unless
                            // ChangeEmailAsDefualtToContact changed it above; here it only gets
                            // the usage place back.
                            if (kontaktOk != null)
                            {
                                if (d.UzyjMiejsceUzyciaKontaktu)
                                {
                                    kontaktOk.MiejscaUzyciaKontaktu.Add(miejsceUzycia);
                                }
                            }
                        }
                    }
                }
                else if (podmiot != null)
                {
                    // Person branch, for a customer saved without d.CzyFirma; names come from
                    // d.Imie and d.Nazwisko.
                    var imie = d.Imie;
                    var nazwisko = d.Nazwisko;
                    var fn = imie.Split(' ');

                    // When d.Nazwisko is empty, d.Imie is split on spaces: "Jan Maria Kowalski"
                    // gives first name "Jan" and last name "Maria Kowalski", while a single word
                    // gives an empty last name.
                    if (string.IsNullOrEmpty(nazwisko) && fn.Length != 0)
                    {
                        if (fn.Length >= 2)
                        {
                            imie = fn[0].Trim();
                            nazwisko = String.Join(" ", fn.Skip(1)).Trim();
                        }
                        else
                        {
                            imie = fn[0].Trim();
                            nazwisko = "".Trim();
                        }
                    }

                    // A customer with no person data is rejected here before any name is written,
                    // and nothing is saved.
                    if (podmiot.Dane.Osoba == null)
                    {
                        ErrMsg = "Podmiot nie jest firmą i nie jest to osoba";
                        return false;
                    }

                    podmiot.Dane.Osoba.Imie = imie;

                    // First and last name together are limited to 32 characters. Example: a
                    // 10-character first name and a 30-character last name make 40, so the last
                    // name is cut to 22; a 40-character first name is cut to 16 and the last name
                    // to at most 15.
                    if ((podmiot.Dane.Osoba.Imie.Length + nazwisko.Length) > 32)
                    {
                        if (podmiot.Dane.Osoba.Imie.Length > 32)
                        {
                            podmiot.Dane.Osoba.Imie = podmiot.Dane.Osoba.Imie.Substring(0, 16);
                            
                            if (nazwisko.Length > 15)
                            {
                                podmiot.Dane.Osoba.Nazwisko = nazwisko.Substring(0, 15);
                            }
                            else
                            {
                                podmiot.Dane.Osoba.Nazwisko = nazwisko;
                            }
                        }
                        else
                        {
                            // The last name gets whatever room the first name leaves out of 32,
                            // e.g. 32 − 10 = 22 characters.
                            podmiot.Dane.Osoba.Nazwisko = nazwisko.Substring(0, 32 - podmiot.Dane.Osoba.Imie.Length);
                        }

                    }
                    else
                    {
                        podmiot.Dane.Osoba.Nazwisko = nazwisko;
                    }
                }

                // This method only clears IsMainAddress and IsDeliveryAddress and does not set
                // them to true, so a false from an earlier call stays unless other code resets it.
                if (podmiot.Dane.AdresPodstawowy == null)
                {
                    IsMainAddress = false;
                }
                else if (podmiot.Dane.AdresPodstawowy != null)
                {
                    // A main address whose Nazwa or Linia1 is empty is counted as no main address.
                    if (string.IsNullOrEmpty(podmiot.Dane.AdresPodstawowy.Nazwa) || string.IsNullOrEmpty(podmiot.Dane.AdresPodstawowy.Linia1))
                    {
                        IsMainAddress = false;
                    }
                }

                if (podmiot.Dane.DomyslnyAdresDostaw == null)
                {
                    IsDeliveryAddress = false;
                }

                // When Zapisz fails, the key of each member error, not its message, is appended to
                // ErrMsg, one per line.
                if (!podmiot.Zapisz())
                {
                    ret = false;

                    foreach (var error in podmiot.Bledy)
                    {
                        foreach (var item in error.MemberErrors)
                        {
                            ErrMsg += item.Key + System.Environment.NewLine;
                        }
                    }
                    return false;
                }
                else if (evLog != null && ErrorLogCmd)
                {
                    evLog.WriteEntry(string.Format("Aktualizuję kontrahenta {0}", d.Symbol), EventType.Information);
                }

            }
            catch (Exception ex)
            {
                // The caller gets only ex.Message in ErrMsg; the stack trace reaches the event log
                // only when logging is on.
                ret = false;
                ErrMsg = "Wystąpił błąd: " + ex.Message + System.Environment.NewLine + ex.StackTrace;
                ErrMsg = ex.Message;

                if (evLog != null && ErrorLogCmd)
                {
                    evLog.WriteEntry(string.Format("ErrMsg {0} {1}{2}{3}", d.Symbol, ex.Message, System.Environment.NewLine, ex.StackTrace), EventType.Error);
                }
            }
            finally
            {
                PodmiotyBiznesowe = null;
                podmiot = null;
            }

            // Only calls that reach this point log their time; the early returns above skip the
            // timing entry.
            sw.Stop();

            if (evLog != null && ErrorLogCmd)
            {
                evLog.WriteEntry(string.Format("Czas aktualizacji kontrahenta {0} sek.", sw.Elapsed.TotalSeconds), EventType.Debug);
            }

            return ret;
        }



        /// <summary>
        /// Finds the customer by t.IdKontrahenta and makes sure t.Numer is among its phone
        /// contacts, comparing numbers without spaces, then saves. Returns false with ErrMsg set on
        /// a failed save or an exception.
        /// </summary>
        public bool ZmienTelefon(Telefon t)
        {
            bool ret = true;

            Stopwatch sw;

            ErrMsg = string.Empty;

            IPodmioty PodmiotyBiznesowe = null;
            IPodmiot podmiot = null;
            InsERT.Moria.ModelDanych.Podmiot p = null;
            IRodzajeKontaktu rodzajeKontakt = null;


            sw = new Stopwatch();
            sw.Start();

            try
            {
                PodmiotyBiznesowe = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();

                // SingleOrDefault throws when more than one row has this Id, and the exception is
                // handled by the catch below.
                p = PodmiotyBiznesowe.Dane.Wszystkie()
                   .Where(a => a.Id == t.IdKontrahenta)
                   .SingleOrDefault();

                podmiot = PodmiotyBiznesowe.Znajdz(p);
                rodzajeKontakt = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IRodzajeKontaktu>();

                var kontakty = podmiot.Dane.Kontakty.ToList();
                bool bFind = false;
                InsERT.Moria.ModelDanych.Kontakt kontaktPodstawowy = null;
                foreach (var kontakt in kontakty)
                {
                    // Only contacts of the default phone kind take part in the matching and in the
                    // demotion of the main flag.
                    if (kontakt.Rodzaj.Id == rodzajeKontakt.DaneDomyslne.Telefon.Id)
                    {
                        if (kontakt.Podstawowy)
                        {
                            kontaktPodstawowy = kontakt;
                        }

                        // With AktualizujTelefonZawszeJakoPodstawowy set, a matching existing
                        // number becomes main. Any other main phone loses its flag.
                        if (AktualizujTelefonZawszeJakoPodstawowy && kontakt.Wartosc.Replace(" ", string.Empty) == t.Numer.Replace(" ", string.Empty))
                        {
                            foreach (var inny in kontakty)
                            {
                                if (inny != kontakt && inny.Podstawowy && inny.Rodzaj.Id == rodzajeKontakt.DaneDomyslne.Telefon.Id)
                                {
                                    inny.Podstawowy = false;
                                }
                            }
                            kontaktPodstawowy = kontakt;
                            kontakt.Podstawowy = true;
                        }

                        // Spaces are removed on both sides, so "+48 600 100 200" matches
                        // "+48600100200"; other separators such as dashes are compared as they
                        // stand.
                        if (kontakt.Wartosc.Replace(" ", string.Empty) == t.Numer.Replace(" ", string.Empty))
                        {
                            //Znaleźliśmy ten adres
                            bFind = true;
                        }
                    }
                }

                // A number is added only when none matched and t.Numer is not blank; the last main
                // phone seen is demoted first and the new contact becomes main. A blank number
                // still leads to a save of the unchanged customer.
                if (!bFind && !String.IsNullOrWhiteSpace(t.Numer))
                {
                    if (kontaktPodstawowy != null)
                    {
                        if (kontaktPodstawowy.Podstawowy)
                        {
                            kontaktPodstawowy.Podstawowy = false;
                        }
                    }

                    var kontaktNew = new InsERT.Moria.ModelDanych.Kontakt();

                    podmiot.Dane.Kontakty.Add(kontaktNew);

                    kontaktNew.Wartosc = t.Numer;
                    kontaktNew.Podstawowy = true;
                    kontaktNew.Rodzaj = rodzajeKontakt.DaneDomyslne.Telefon;
                }

                // Save failures are reported the same way as in ZmienKontrahenta: member error
                // keys, one per line, in ErrMsg.
                if (!podmiot.Zapisz())
                {
                    ret = false;

                    foreach (var error in podmiot.Bledy)
                    {
                        foreach (var item in error.MemberErrors)
                        {
                            ErrMsg += item.Key + System.Environment.NewLine;
                        }
                    }
                    return false;
                }
                else if (evLog != null && ErrorLogCmd)
                {
                    evLog.WriteEntry(string.Format("Aktualizuję telefon {0}", t.Numer), EventType.Information);
                }

            }
            catch (Exception ex)
            {
                ret = false;
                // As above, ErrMsg ends up holding only ex.Message.
                ErrMsg = "Wystąpił błąd: " + ex.Message;
                ErrMsg = ex.Message;

                if (evLog != null && ErrorLogCmd)
                {
                    evLog.WriteEntry(string.Format("ErrMsg {0} {1}{2}{3}", t.Numer, ex.Message, System.Environment.NewLine, ex.StackTrace), EventType.Error);
                }
            }
            finally
            {
                PodmiotyBiznesowe = null;
                podmiot = null;
            }

            sw.Stop();

            if (evLog != null && ErrorLogCmd)
            {
                evLog.WriteEntry(string.Format("Czas aktualizacji {0} sek.", sw.Elapsed.TotalSeconds), EventType.Debug);
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 for any group name.
        /// </summary>
        public int GetIdGrupy(string NazwaGrupy)
        {
            return 0;
        }

        /// <summary>
        /// Clears ErrMsg and reports success without changing any data.
        /// </summary>
        public bool ZmienPoleDodatkowe(string pole, string wartosc, int kontrahent)
        {
            ErrMsg = string.Empty;
            return true;
        }

        /// <summary>
        /// Podaje podstawowy mail i podstawowy telefon kontrahenta
        /// </summary>
        /// <param name="kontrahent"></param>
        /// <param name="adresHistoria"></param>
        /// <returns></returns>
        public MailTelefon GetMailTelefon(int kontrahent, int adresHistoria)
        {
            // Starts with empty strings, so a missing customer or a missing contact kind gives ""
            // instead of null; on an exception the values found so far are returned and ErrMsg is
            // set.
            MailTelefon ret = new MailTelefon() { Mail = string.Empty, Telefon = string.Empty };

            try
            {
                IPodmioty PodmiotyBiznesowe = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();

                InsERT.Moria.ModelDanych.Podmiot p = PodmiotyBiznesowe.Dane.Wszystkie()
                   .Where(a => a.Id == kontrahent)
                   .FirstOrDefault();

                if (p != null)
                {
                    foreach (var t in p.Kontakty)
                    {
                        // Only main contacts count: kind Id 3 fills Mail and kind Id 1 fills
                        // Telefon, and if several main contacts share a kind, the last one in the
                        // collection wins.
                        if (t.Podstawowy && t.Rodzaj.Id == 3)
                        {
                            ret.Mail = t.Wartosc;
                        }
                        else if (t.Podstawowy && t.Rodzaj.Id == 1)
                        {
                            ret.Telefon = t.Wartosc;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            finally
            {

            }
            return ret;
        }

        /// <summary>
        /// Returns the Id of the customer with this symbol, or 0 when Znajdz gives null or an
        /// exception occurs.
        /// </summary>
        public int GetKontrahent(string symbol, int FirmaId = 0)
        {
            int ret = 0;
            try
            {
                IPodmiot podmiot = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Znajdz(symbol);

                if (podmiot != null)
                {
                    ret = podmiot.Dane.Id;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                if (evLog != null && ErrorLogCmd)
                {
                    evLog.WriteEntry(string.Format("ErrMsg {0} {1}{2}{3}", symbol, ex.Message, System.Environment.NewLine, ex.StackTrace), EventType.Error);
                }
                ErrMsg = ex.Message;
                ret = 0;
            }
            finally
            {

            }
            return ret;
        }

        /// <summary>
        /// Sets starting values for gij, gik and gim only; Conn, evLog and the other fields the
        /// methods use are not set here.
        /// </summary>
        public Nexo()
        {
            gij = true;
            gik = true;
            gim = string.Empty;
        }

        /// <summary>
        /// Row holder whose TimeStamp carries [Timestamp], which marks the byte array as a
        /// row-version column for concurrency checks in data layers that honour DataAnnotations.
        /// </summary>
        public class Historia
        {
            public int Id { get; set; }

            [Timestamp]
            public byte[] TimeStamp { get; set; }
        }


        /// <summary>
        /// Private pair of a field name and its value.
        /// </summary>
        private class OwnField
        {
            public string Pole { get; set; }
            public string Wartosc { get; set; }
        }

    }
}
