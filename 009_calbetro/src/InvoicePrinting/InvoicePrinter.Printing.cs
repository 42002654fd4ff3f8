/*
 * Fiscalizes sales documents and exports their printouts through the Sfera connection held in
 * Conn, and returns the outcome in a Message instead of throwing. PrintReceipt can send the
 * document to a fiscal printer and wait for it, then, if a print name is given, export a printout.
 * PrintInvoice picks a print type from IsDetal and exports that printout. Both export to the temp
 * folder, read the exported file back into ContentFile and delete it. They pick the template the
 * same way: the first available template whose id the caller listed, otherwise a fallback.
 */
using System;
using System.Linq;
using System.Threading;
using InsERT.Moria.ModelDanych;
namespace InvoicePrinting {
    internal partial class InvoicePrinter : lormeVan.Set.Faktury.IFaktura {
        public lormeVan.Set.Faktury.Message PrintReceipt(lormeVan.Set.Faktury.ReceiptPrintInput listaParametrow) {
            // Starts as a failure. Every branch below replaces it or sets its fields, so a caller
            // sees a failure only when a step actually failed.
            lormeVan.Set.Faktury.Message opisBledu = new lormeVan.Set.Faktury.Message { Result = false, Msg = "" };
            try {
                // A Printer of zero or less skips fiscalization entirely and counts as success, so
                // a caller can ask only for the printout.
                if (listaParametrow.Printer > 0) {
                    ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Urzadzenia.Core.IUrzadzeniaZewnetrzne>();
                    var fiskalizacja = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Urzadzenia.IFiskalizacjaDokumentu>();
                    var dokumenty = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy>();
                    var nrKasy = listaParametrow.Printer;
                    if (listaParametrow.DokId > 0 && nrKasy > 0) {
                        // Fiscalization is asynchronous from this code's view: the wait below
                        // gives the device time before the printout step reads the document.
                        fiskalizacja.Fiskalizuj(listaParametrow.DokId, nrKasy);
                        // A positive Time is a fixed wait in milliseconds. Otherwise the loop
                        // polls the document's fiscal status instead.
                        if (listaParametrow.Time > 0) {
                            Thread.Sleep(listaParametrow.Time);
                        } else {
                            bool czyStop = false; int licznik = 0;
                            do {
                                Thread.Sleep(500);
                                var dokumentSPRZ = dokumenty.Dane.Wszystkie().Where(d => d.Id == listaParametrow.DokId);
                                // The loop keeps waiting only while the status is still 0 and
                                // licznik is at most 10. Trace: checks run with licznik 0 through
                                // 10 while the status stays 0, and the twelfth check sees 11 and
                                // stops. That caps the wait at twelve 500 ms sleeps, about 6
                                // seconds. A nonzero status ends it at once.
                                if (dokumentSPRZ.Select(o => o.StatusFiskalizacji).FirstOrDefault() == 0 && licznik <= 10) { czyStop = false; } else if (licznik > 10) { czyStop = true; } else { czyStop = true; }
                                licznik++;
                            } while (!czyStop);
                            }
                        // Success is reported whether the loop ended on a status change or on the
                        // cap. The status itself is not checked after the loop.
                        opisBledu = new lormeVan.Set.Faktury.Message { Result = true, Msg = "file_521162592_cs", StackTrace = "" };
                    } else {
                        // Reached when Printer is positive but DokId is not, so nothing was
                        // fiscalized.
                        opisBledu = new lormeVan.Set.Faktury.Message { Result = false, Msg = "file_521162592_cs", StackTrace = "" };
                    }
                } else {
                    opisBledu = new lormeVan.Set.Faktury.Message { Result = true, Msg = "file_521162592_cs", StackTrace = "" };
                }
                // The printout is made only when PrintName is non-empty and differs from that one
                // value. Its result overwrites the fiscalization outcome above.
                if (!string.IsNullOrEmpty(listaParametrow.PrintName) && listaParametrow.PrintName != "file_521162592_cs") {
                    InsERT.Moria.ModelDanych.DokumentDS drk = null;
                    var path = System.IO.Path.GetTempPath();
                    // Eksport is expected to write the file under this name in the temp folder,
                    // built from DokId. ReadAllBytes below depends on the two names matching.
                    var fileName = string.Format("file_1528336166_cs", listaParametrow.DokId);
                    var result = System.IO.Path.Combine(path, fileName);
                    var dokumenty = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy>();
                    drk = dokumenty.Dane.Wszystkie().Where(d => d.Id == listaParametrow.DokId).FirstOrDefault();
                    // An unknown DokId skips the printout silently, leaving the message from the
                    // fiscalization step.
                    if (drk != null) {
                        var wydrukManager = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Wydruki.IWydruki>();
                        var typDruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.PotwierdzenieObsluziZamowienia;
                        // ReceiptType 1 switches to the variant without condition symbols. Any
                        // other value keeps the plain order-confirmation type.
                        if (listaParametrow.ReceiptType == 1) { typDruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.PotwierdzenieObsluziZamowieniaBezSymboliWarunkowaniaCechy; }
                        using (var wydrukSubiekta = wydrukManager.Utworz(typDruku)) {
                            wydrukSubiekta.ObiektDoWydruku = drk;
                            var listWzorcow = wydrukSubiekta.ParametryDrukowania.DostepneWzorce.ToList();
                            if (listaParametrow.WybranyWzorzec != null) {
                                // Only entries with WzorzecSpecified set count. The first
                                // available template whose id is in this list wins, in the order
                                // of DostepneWzorce, not the caller's order.
                                var listaid = listaParametrow.WybranyWzorzec.Where(a => a.WzorzecSpecified == true).Select(a => a.Wzorzec).ToList();
                                var wzDomyslnyX = listWzorcow.Where(w => listaid.Contains(w.Id)).FirstOrDefault();
                                if (wzDomyslnyX != null) {
                                    wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = wzDomyslnyX;
                                } else {
                                    // Unlike PrintInvoice, no Domyslny template is looked for
                                    // here. The first available template is used, or null if none
                                    // is available.
                                    wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = listWzorcow.FirstOrDefault();
                                }
                            } else {
                                wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = listWzorcow.FirstOrDefault();
                            }
                            wydrukSubiekta.ParametryDrukowania.FormatEksportu = "file_243640195_cs";
                            // Naming the export after DokId is what lets the file be found again
                            // at the path computed earlier.
                            wydrukSubiekta.ParametryDrukowania.NazwaDokumentuUzytkownika = listaParametrow.DokId.ToString();
                            wydrukSubiekta.ParametryDrukowania.SciezkaEksportu = path;
                            wydrukSubiekta.Eksport();
                            var bledy = wydrukSubiekta.PobierzListeBledow();
                            // Errors are read from the print object after Eksport rather than
                            // caught as exceptions, so an export failure still reaches here.
                            if (bledy.Count() == 0) {
                                opisBledu.Result = true; opisBledu.Msg = "file_521162592_cs";
                                opisBledu.ContentFile = System.IO.File.ReadAllBytes(result);
                                if (System.IO.File.Exists(result)) { System.IO.File.Delete(result); }
                            } else {
                                // The joined error texts become the message, and ContentFile stays
                                // unset.
                                opisBledu.Result = false; opisBledu.Msg = string.Join("file_1204666923_cs", bledy);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Any exception replaces the whole message, which discards a success or a content
                // file set earlier.
                opisBledu = new lormeVan.Set.Faktury.Message { Result = false, Msg = ex.Message, StackTrace = ex.StackTrace };
            }
            return opisBledu;
        }
        public lormeVan.Set.Faktury.Message PrintInvoice(lormeVan.Set.Faktury.IvoicePrintInput listaParametrow) {
            lormeVan.Set.Faktury.Message opisBledu = new lormeVan.Set.Faktury.Message { Result = false, Msg = "" };
            try {
                var path = System.IO.Path.GetTempPath();
                var fileName = string.Format("file_857426449_cs", listaParametrow.DokId);
                var result = System.IO.Path.Combine(path, fileName);
                var dokument = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy>();
                // A DokId of 0 returns success with no ContentFile, without querying any document.
                if (listaParametrow.DokId == 0) { opisBledu.Result = true; opisBledu.Msg = "file_521162592_cs"; } else {
                    var dok = dokument.Dane.Wszystkie().Where(d => d.Id == listaParametrow.DokId).FirstOrDefault();
                    if (dok != null) {
                        var typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.FakturaOferta;
                        // IsDetal 1 gives the pro forma, 2 and 3 the two order-confirmation
                        // variants, and any other value the default invoice type.
                        switch (listaParametrow.IsDetal) {
                            case 1: typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.FakturaProformaOferta; break;
                            case 2: typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.PotwierdzenieObsluziZamowieniaBezSymboliWarunkowaniaCechy; break;
                            case 3: typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.PotwierdzenieObsluziZamowienia; break;
                            default:typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.FakturaOferta; break;
                        }
                        using (var wydrukSubiekta = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Wydruki.IWydruki>().Utworz(typWydruku)) {
                            wydrukSubiekta.ObiektDoWydruku = dok;
                            var listWzorcow = wydrukSubiekta.ParametryDrukowania.DostepneWzorce.ToList();
                            // Here an empty list is treated like a null one. Both fall through to
                            // the Domyslny template rather than matching nothing.
                            if (listaParametrow.WybranyWzorzec != null && listaParametrow.WybranyWzorzec.Count > 0) {
                                var listaid = listaParametrow.WybranyWzorzec.Where(a => a.WzorzecSpecified == true).Select(a => a.Wzorzec).ToList();
                                var wzDomyslnyX = listWzorcow.Where(w => listaid.Contains(w.Id)).FirstOrDefault();
                                if (wzDomyslnyX != null) {
                                    wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = wzDomyslnyX;
                                } else {
                                    wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = listWzorcow.FirstOrDefault();
                                }
                            } else {
                                // With no caller choice, the template flagged Domyslny is
                                // preferred, then the first available one.
                                var wzDomyslny = listWzorcow.Where(w => w.Domyslny == true).FirstOrDefault();
                                if (wzDomyslny != null) {
                                    wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = wzDomyslny;
                                } else {
                                    wydrukSubiekta.ParametryDrukowania.WybranyWzorzec = listWzorcow.FirstOrDefault();
                                }
                            }
                            wydrukSubiekta.ParametryDrukowania.FormatEksportu = "file_1264612021_cs";
                            wydrukSubiekta.ParametryDrukowania.NazwaDokumentuUzytkownika = listaParametrow.DokId.ToString();
                            wydrukSubiekta.ParametryDrukowania.SciezkaEksportu = path;
                            wydrukSubiekta.Eksport();
                            var bledy = wydrukSubiekta.PobierzListeBledow();
                            if (bledy.Count() == 0) {
                                opisBledu.Result = true; opisBledu.Msg = "file_521162592_cs";
                                // The file is read before the existence check, so a missing export
                                // file throws and is reported by the catch below.
                                opisBledu.ContentFile = System.IO.File.ReadAllBytes(result);
                                if (System.IO.File.Exists(result)) { System.IO.File.Delete(result); }
                            } else {
                                opisBledu.Result = false; opisBledu.Msg = string.Join("file_1204666923_cs", bledy);
                            }
                        }
                    } else { opisBledu.Result = false; opisBledu.Msg = "file_390803668_cs" + listaParametrow.DokId; }
                }
            } catch (Exception ex) { opisBledu.Result = false; opisBledu.StackTrace = ex.StackTrace; opisBledu.Msg = string.Format("file_372721044_cs", listaParametrow.DokId, ex.Message); }
            // All outcomes, including the missing-document case and caught exceptions, come back
            // through this single return.
            return opisBledu;
        }
    }
}
