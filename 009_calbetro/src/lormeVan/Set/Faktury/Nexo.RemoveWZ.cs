/*
 * Reconciles a warehouse issue (WZ) document with an invoice through the InsERT Moria API and
 * reports the outcome as a Message. It first checks that the invoice's warehouse and its linked WZ
 * exist. It then compares invoice lines with WZ positions by product code and quantity. With equal
 * counts and every invoice line matched, the whole WZ is deleted. Otherwise WZ positions are
 * removed or given new quantities to follow the invoice, then saved. Failures and exceptions come
 * back as a Message with Result false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;                // IDane<T>, IObiektBiznesowy

namespace lormeVan.Set.Faktury
{
    internal partial class Nexo : IFaktura
    {
        /// <summary>
        /// Result is true only when the WZ was deleted or saved with changes; Id, Msg (the full
        /// signature) and DocumentDate then describe that WZ.
        /// </summary>
        public Message RemoveWZ(Invoice doc)
        {
            Message rcc = new Message() { Result = false, Msg = string.Empty };
            // ErrMsg is cleared so that an error from an earlier call is not reported again.
            ErrMsg = string.Empty;

            InsERT.Moria.ModelDanych.Magazyn mag = null;
            try
            {
                _ = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow>();
                IWydaniaZewnetrzne w = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>();  // czytaj WZ całe
                _ = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne;

                mag = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane.Wszystkie().FirstOrDefault(x => x.Id == doc.Magazyn);
                // A missing warehouse ends the method with a failure before any WZ lookup.
                if (mag is null)
                {
                    rcc = new Message() { Result = false, Msg = "Brak magazynu o wskazanym identyfikatorze.", StackTrace = string.Empty };
                }
                else
                {
                    DokumentWZ d = null;
                    // Searches all WZ documents for the id stored on the invoice as CurrentWZ.
                    d = ((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.DokumentWZ>)((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Dane).Wszystkie().FirstOrDefault(x => x.Id == doc.CurrentWZ);
                    if (d is null)
                    {
                        // When CurrentWZ is 0, extra text says that this number marks an error
                        // while the WZ was being issued.
                        rcc = new Message() { Result = false, Msg = $"Nie znaleziono dokumentu z numerem {doc.CurrentWZ}{(doc.CurrentWZ == 0 ? " - jest to numer informujący o wystąpieniu błędu w procesie wystawiania dokumentu WZ" : string.Empty)}, do którego chce być podpięta faktura {doc.InvoiceId}.", StackTrace = string.Empty };
                    }
                    else
                    {
                        bool c = true;
                        // c stays true only when the counts are equal and every line matches.
                        // Fewer invoice lines skip the per-line check and go straight to
                        // reconciliation; for example, 2 lines against 3 positions.
                        if (doc.Lines.Count != d.Pozycje.Count && doc.Lines.Count < d.Pozycje.Count)
                        {
                            c = false;
                        }
                        else if (doc.Lines.Count != d.Pozycje.Count && doc.Lines.Count > d.Pozycje.Count)
                        {
                            // More invoice lines than positions returns at once and leaves the WZ
                            // untouched.
                            rcc = new Message() { Result = false, Msg = $"Na fakturze {doc.InvoiceId} jest więcej pozycji niż na wydaniu wewnętrznym. To jest nieprawidłowe i nie może być realizowane automatycznie!", StackTrace = string.Empty };
                            return rcc;
                        }
                        else
                        {
                            foreach (Lines l in doc.Lines)
                            {
                                // The "--->>>" code is rewritten to "0" on the caller's own
                                // invoice line, and only in this equal-count pass.
                                if (l.SKU == "--->>>")
                                    l.SKU = "0";
                                // A line matches when some position has the same code, as given or
                                // trimmed, and the same quantity. Several lines may match the same
                                // position here.
                                if (d.Pozycje.Where(x => (x.Towar.Kod == l.SKU || x.Towar.Kod == l.SKU.Trim()) && x.Ilosc == l.Qty).FirstOrDefault() == null)
                                {
                                    c = false;
                                    break; // nie ma towaru - rusz zapisem dokumentu WZ
                                }
                            }
                        }

                        // The handle opened on the found WZ is disposed when this block ends, on
                        // both the delete path and the edit path.
                        using (var dh = w.Znajdz(d))
                        {
                            if (c)
                            {
                                // The result fields are copied from the document before Usun
                                // deletes it.
                                rcc.Id = dh.Dane.Id;
                                rcc.Msg = dh.Dane.NumerWewnetrzny.PelnaSygnatura;
                                rcc.DocumentDate = dh.Dane.DataWystawienia();
                                rcc.Result = true;

                                dh.Usun();
                            }
                            else
                            {
                                List<PozycjaDokumentu> toDel = new List<PozycjaDokumentu>();
                                List<Lines> used = new List<Lines>();
                                bool sv = false;

                                // Example: positions A 5, B 1 and C 2 against invoice lines A 3
                                // and B 1. A is set to 3, B stays, C is queued for removal, and sv
                                // becomes true. With two A lines of 2 and 5 and a position A of 5,
                                // the line with 5 is taken.
                                foreach (var pos in dh.Dokument.Pozycje)
                                {
                                    // Here codes are compared as in the first pass, and each invoice
                                    // line is taken by one position only, preferring equal quantity.
                                    // A note position with no such line is removed.
                                    var f = doc.Lines.Where(x => !used.Contains(x) && (x.SKU == pos.Towar.Kod || x.SKU?.Trim() == pos.Towar.Kod)).OrderBy(x => x.Qty == pos.Ilosc ? 0 : 1).FirstOrDefault();
                                    if (f != null)
                                        used.Add(f);
                                    if (f == null)
                                    {
                                        toDel.Add(pos);
                                        sv = true;
                                    }
                                    else if (f.Qty != pos.Ilosc)
                                    {
                                        pos.Ilosc = f.Qty;
                                        sv = true;
                                    }
                                }

                                // Removal waits until the loop ends, so the position collection is
                                // not changed while it is being enumerated.
                                if (toDel.Count > 0)
                                {
                                    foreach (var t in toDel)
                                    {
                                        dh.Dokument.Pozycje.Remove(t);
                                    }
                                }

                                if (sv)
                                {
                                    // On a failed save, the error text comes from the shared
                                    // GetDocumentError. A generic message is used when that text
                                    // is empty.
                                    if (!dh.Zapisz())
                                    {
                                        ErrMsg = lormeVan.Set.Zamowienia.Nexo.GetDocumentError((InsERT.Moria.Sfera.Uchwyt)Conn, dh);
                                        rcc.Result = false;
                                        if (ErrMsg == string.Empty)
                                            rcc.Msg = "Wystąpił wewnętrzny błąd biblioteki Comarch.ERP.API.Obiekt.IWydanieZewnetrzne.Zapisz()";
                                        else
                                            rcc.Msg = $"Moria API zwróciła następującą wiadomość:{Environment.NewLine}{ErrMsg}";
                                    }
                                    else
                                    {
                                        // After a successful save, the result describes the WZ as
                                        // it now stands.
                                        rcc.Result = true;
                                        rcc.Id = dh.Dane.Id;
                                        rcc.Msg = dh.Dane.NumerWewnetrzny.PelnaSygnatura;
                                        rcc.DocumentDate = dh.Dane.DataWystawienia();
                                    }
                                }
                                else
                                {
                                    // With nothing to change, Result is false even though the WZ
                                    // already agrees with the invoice, and Id and DocumentDate are
                                    // still filled.
                                    rcc.Result = false;
                                    rcc.Id = dh.Dane.Id;
                                    rcc.Msg = $"WZ jest zgodny z dokumentem na emo.";
                                    rcc.DocumentDate = dh.Dane.DataWystawienia();
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception replaces the whole result, so fields set before the failure are
                // lost.
                rcc = new Message() { Result = false, Msg = ex.Message, StackTrace = $"Wystąpił wyjątek z obiektu lormeVan.ApiZlecFaktKlient.IWydaniaZewnetrzneDane: {ex.StackTrace}" };
            }
            // Every path except the early return for surplus invoice lines ends here.
            return rcc;
        }
    }
}
