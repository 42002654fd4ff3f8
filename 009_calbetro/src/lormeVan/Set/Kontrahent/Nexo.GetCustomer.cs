/*
 * Looks up a customer record in the Moria subject store and returns its id, full signature and tax
 * number in a KontrahentSKU. GetKontrahent picks one search path from the fields filled in
 * CustomerInput: a symbol first, then a tax number (optionally narrowed by e-mail or short name),
 * then phone and e-mail, or a direct lookup by PersonSymbol when AlwaysAddPerson is set. It relies
 * on Conn being a Uchwyt handle and on the partial class's evLog, ErrorLogCmd and ErrMsg members.
 * Exceptions are caught, their message kept in ErrMsg, and the result is returned with Id 0.
 */
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Linq;
using InsERT.Moria.Klienci;
using bralaVik.Helpers.New;

namespace lormeVan.Set.Kontrahent
{
 public partial class Nexo:iKontrahent
        {
        #region kontrahent
        /// <summary>
        /// Metoda pobierajaca kontrahenta
        /// </summary>
        public KontrahentSKU GetKontrahent(CustomerInput input)
        {
            // The result starts with Id 0 and empty Symbol and NIP, and it is returned unchanged
            // when no search path finds a record.
            KontrahentSKU sku = new KontrahentSKU();

            sku.Id = 0;
            sku.Symbol = string.Empty;
            sku.NIP = string.Empty;

            IPodmioty kontrahenci = null;
            Podmiot kontrahent = null;

            try
            {
                // Conn is cast to Uchwyt to obtain the IPodmioty service; if Conn is another type,
                // the cast throws and the catch below handles it.
                kontrahenci = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();

                // A non-empty symbol takes priority: when it is given, no NIP, phone or e-mail
                // search runs, even if the symbol finds nothing.
                if (!string.IsNullOrEmpty(input.Symbol))
                {
                    var pd = kontrahenci.Znajdz(input.Symbol);
                    if (pd != null)
                    {
                        // Values are read through pd.Dane, the data record behind the object
                        // returned by Znajdz.
                        sku.Id = pd.Dane.Id;
                        sku.Symbol = pd.Dane.Sygnatura.PelnaSygnatura;
                        sku.NIP = pd.Dane.NIP;

                        if (evLog != null && ErrorLogCmd)
                        {
                            evLog.WriteEntry(@"Znaleziono kontrahenta o symbolu - " + input.Symbol + @"", EventType.Information);
                        }
                    }
                    else
                    {
                        if (evLog != null && ErrorLogCmd)
                        {
                            evLog.WriteEntry(@"Nie znaleziono kontrahenta o symbolu  - " + input.Symbol + @"", EventType.Information);
                        }
                    }
                }
                else
                {
                    #region nip

                    if (!string.IsNullOrEmpty(input.Nip))
                    {
                        var kont = kontrahenci.Dane.Wszystkie();

                        // pre1 holds candidates whose NIP, or NIPUE as stored, equals the input
                        // NIP with "PL" and "pl" removed; inactive records count only when
                        // SearchAll is set. Example: input "PL1234567890" becomes "1234567890",
                        // which matches a record whose NIP is "PL1234567890" or "1234567890".
                        var pre1 = kont.Where(i => (i.Aktywny == true || input.SearchAll) && (
                        i.NIPUE == input.Nip.Replace("PL", String.Empty).Replace("pl", String.Empty)
                        || i.NIP.Replace("PL", String.Empty).Replace("pl", String.Empty) == input.Nip.Replace("PL", String.Empty).Replace("pl", String.Empty))).ToList();

                        // The e-mail tie-break applies only when more than one candidate matched;
                        // it scans the full list again for an active record of Typ 2 with a
                        // matching stripped NIP and a primary contact whose value equals the
                        // e-mail exactly.
                        if (input.Szukaj == SearchType.czyNIPEmail && !string.IsNullOrEmpty(input.Mail) && pre1.Count > 1)
                        {
                            kontrahent = kont.Where(i => i.Aktywny == true && i.Typ == 2 && i.NIP.Replace("PL", String.Empty).Replace("pl", String.Empty) == input.Nip.Replace("PL", String.Empty).Replace("pl", String.Empty)
                            && i.Kontakty.Contains(i.Kontakty.Where(j => j.Wartosc == input.Mail && j.Podstawowy == true).FirstOrDefault())).FirstOrDefault();

                            if (evLog != null && ErrorLogCmd)
                            {
                                evLog.WriteEntry(@"Po nipie - " + input.Nip + @" i mailu - " + input.Mail + @" nie znaleziono kontrahenta", EventType.Information);
                            }
                        }
                        else if (input.Szukaj == SearchType.czyNIPName && !string.IsNullOrEmpty(input.Nazwa) && pre1.Count > 1)
                        {
                            // The name tie-break also needs several candidates, and accepts an
                            // active record whose NazwaSkrocona equals Nazwa exactly and whose NIP
                            // or NIPUE matches.
                            kontrahent = kont.Where(i => i.Aktywny == true && i.NazwaSkrocona == input.Nazwa && (i.NIPUE == input.Nip.Replace("PL", String.Empty).Replace("pl", String.Empty)
                             || i.NIP.Replace("PL", String.Empty).Replace("pl", String.Empty) == input.Nip.Replace("PL", String.Empty).Replace("pl", String.Empty))).FirstOrDefault();

                            if (evLog != null && ErrorLogCmd)
                            {
                                evLog.WriteEntry(@"Po nipie - " + input.Nip + @" i nazwie - " + input.Nazwa + @" nie znaleziono kontrahenta", EventType.Information);
                            }
                        }
                        else
                        {
                            // In every other case, a single candidate included, the first
                            // candidate whose Typ equals the numeric value of czyPowodBody.firma
                            // and whose stripped NIP matches is chosen.
                            kontrahent = pre1.FirstOrDefault(j => j.Typ == Convert.ToInt32(czyPowodBody.firma) && j.NIP.Replace("pl", String.Empty).Replace("PL", String.Empty) 
                                == input.Nip.Replace("pl", String.Empty).Replace("PL", String.Empty));

                            // With SearchAll set and no match from the step above, the first
                            // candidate whose stripped NIPUE matches is used; the null check keeps
                            // Replace from being called on a missing NIPUE.
                            if (kontrahent == null && pre1.Count > 0 && input.SearchAll)
                            {
                                kontrahent = pre1.FirstOrDefault(j => j.NIPUE != null && j.NIPUE.Replace("pl", String.Empty).Replace("PL", String.Empty) 
                                    == input.Nip.Replace("pl", String.Empty).Replace("PL", String.Empty));
                            }

                            if (evLog != null && ErrorLogCmd)
                            {
                                evLog.WriteEntry(@"Po nipie - " + input.Nip + @" nie znaleziono kontrahenta", EventType.Information);
                            }
                        }

                        // If the chosen tie-break finds nothing, the defaults stay even though
                        // pre1 held candidates.
                        if (kontrahent != null)
                        {
                            sku.Id = kontrahent.Id;
                            sku.Symbol = kontrahent.Sygnatura.PelnaSygnatura;
                            sku.NIP = kontrahent.NIP;
                        }
                    }

                    #endregion nip

                    #region non nip section

                    else if (!input.AlwaysAddPerson)
                    {
                        #region telefon

                        // Phone search runs only when WithOutPhone is false and a phone is given,
                        // and then only if MailHelper.IsExcluded accepts the e-mail or the search
                        // type is czyTelefon.
                        if (!input.WithOutPhone && !string.IsNullOrEmpty(input.Telefon))
                        {
                            if (MailHelper.IsExcluded(input.Mail) || input.Szukaj == SearchType.czyTelefon)
                            {
                                var kont = kontrahenci.Dane.Wszystkie();

                                // Spaces are removed from both sides before comparing, so "600 100
                                // 200" matches a stored "600100200"; only Typ 1 records with a
                                // primary contact of that value qualify.
                                kontrahent = kont.Where(i => (i.Aktywny == true || input.SearchAll == true) && i.Typ == 1
                                && i.Kontakty.Contains(i.Kontakty.Where(j => j.Wartosc.Replace(" ", string.Empty).Trim() == input.Telefon.Replace(" ", string.Empty).Trim() && j.Podstawowy == true).FirstOrDefault())).FirstOrDefault();

                                if (evLog != null && ErrorLogCmd)
                                {
                                    evLog.WriteEntry(@"Po numerze telefonu - " + input.Telefon + @" i mailu - " + input.Mail + @" nie znaleziono kontrahenta", EventType.Information);
                                }
                            }
                        }

                        #endregion telefon

                        // E-mail search runs when the phone step left kontrahent null; it requires
                        // Typ 1, an empty NIP and a primary contact equal to the e-mail, so
                        // records carrying a tax number are never matched here.
                        if (kontrahent == null && input.Mail != string.Empty)
                        {
                            #region email

                            var kont = kontrahenci.Dane.Wszystkie();

                            kontrahent = kont.Where(i => (i.Aktywny == true || input.SearchAll == true) && i.Typ == 1 && i.NIP == String.Empty
                            && i.Kontakty.Contains(i.Kontakty.Where(j => j.Wartosc == input.Mail && j.Podstawowy == true).FirstOrDefault())).FirstOrDefault();

                            if (evLog != null && ErrorLogCmd)
                            {
                                evLog.WriteEntry(@"Po Mailu - " + input.Mail + @" nie znaleziono kontrahenta", EventType.Information);
                            }

                            #endregion email
                        }

                        if (kontrahent != null)
                        {
                            sku.Id = kontrahent.Id;
                            sku.Symbol = kontrahent.Sygnatura.PelnaSygnatura;
                            sku.NIP = kontrahent.NIP;
                        }
                    }
                    else
                    {
                        // With AlwaysAddPerson set, phone and e-mail matching is skipped and the
                        // record is looked up only by PersonSymbol.
                        if (evLog != null && ErrorLogCmd)
                        {
                            evLog.WriteEntry(@"Pomijam wyszukiwanie po Telefonie - " + input.Telefon + @" i mailu - " + input.Mail + @".", EventType.Information);
                        }

                        // Like the symbol path, this uses Znajdz, and its values are read through
                        // Dane.
                        var kontrahent0 = kontrahenci.Znajdz(input.PersonSymbol);
                        if (kontrahent0 != null)
                        {
                            sku.Id = kontrahent0.Dane.Id;
                            sku.Symbol = kontrahent0.Dane.Sygnatura.PelnaSygnatura;
                            sku.NIP = kontrahent0.Dane.NIP;

                            if (evLog != null && ErrorLogCmd)
                            {
                                evLog.WriteEntry(@"Znaleziono kontrahenta o symbolu - " + input.PersonSymbol + @" i mailu - " + input.Mail + @"", EventType.Information);
                            }
                        }
                        else
                        {
                            if (evLog != null && ErrorLogCmd)
                            {
                                evLog.WriteEntry(@"Nie znaleziono kontrahenta o symbolu  - " + input.PersonSymbol + @" i mailu - " + input.Mail + @"", EventType.Information);
                            }
                        }
                    }

                    #endregion non nip section

                }
            }
            catch (Exception x)
            {
                // Only Id is reset here; Symbol and NIP keep whatever was assigned before the
                // exception was thrown.
                ErrMsg = x.Message;
                sku.Id = 0;
            }
            finally
            {
                // The locals are cleared, and sku is returned whether the search matched, found
                // nothing or failed.
                kontrahenci = null;
                kontrahent = null;
            }
            return sku;
        }

        #endregion kontrahent

    }
}
