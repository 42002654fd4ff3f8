/*
 * Issues fiscal receipts and exports sales documents as PDF bytes for the Faktury interface, using
 * services taken from the shared Conn handle. PrintReceipt may send a document to a fiscal device
 * and wait for it, then may export a PDF of that document. PrintInvoice only exports, choosing the
 * template type from IsDetal. Both pick a template by matching input entries marked Default == 1
 * against the available templates, with a fallback. Both then export to the temp directory, read
 * back Invoice_{DokId}.pdf and delete it. Every failure is caught and returned in the Message
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using lormeVan;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Sfera;
using InsERT.Moria.Urzadzenia;
using InsERT.Moria.Urzadzenia.Core;
using InsERT.Moria.Wydruki;
using InsERT.Moria.Wydruki.Enums;

namespace InvoiceCustomerSync
{
    internal partial class InvoiceImporter : lormeVan.Set.Faktury.IFaktura
    {
        /// <summary>
        /// Fiscalization runs only when Printer is positive, and the PDF export runs only when
        /// PrintName is set. The Message from the fiscal step stays in place unless the export step
        /// overwrites Result and Msg.
        /// </summary>
        public lormeVan.Set.Faktury.Message PrintReceipt(lormeVan.Set.Faktury.ReceiptPrintInput input)
        {
            // Default result, returned unchanged only if no branch below replaces it.
            lormeVan.Set.Faktury.Message message = new lormeVan.Set.Faktury.Message
            {
                Result = false,
                Msg = ""
            };
            try
            {
                // A Printer of zero or less skips the device entirely and still counts as success.
                if (input.Printer > 0)
                {
                    IUrzadzeniaZewnetrzne urzadzeniaZewnetrzne = ((Uchwyt)Conn).PodajObiektTypu<IUrzadzeniaZewnetrzne>();
                    IFiskalizacjaDokumentu fiskalizacjaDokumentu = ((Uchwyt)Conn).PodajObiektTypu<IFiskalizacjaDokumentu>();
                    IDokumentySprzedazy dokumentySprzedazy = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                    int urzadzenieId = input.Printer;
                    // urzadzenieId is already known to be positive here, so in practice only DokId
                    // decides between fiscalizing and the not-found message.
                    if (input.DokId > 0 && urzadzenieId > 0)
                    {
                        fiskalizacjaDokumentu.Fiskalizuj(input.DokId, urzadzenieId);
                        // A positive Time is a fixed wait in milliseconds; otherwise the fiscal
                        // status is polled.
                        if (input.Time > 0)
                        {
                            System.Threading.Thread.Sleep(input.Time);
                        }
                        else
                        {
                            bool done = false;
                            int attempts = 0;
                            // Polls every 500 ms for a nonzero StatusFiskalizacji. attempts is
                            // incremented after each check, so the loop ends on the 11th check at
                            // the latest (attempts 11 > 10), which is about 5.5 s of sleeping.
                            do
                            {
                                System.Threading.Thread.Sleep(500);
                                // Reads the document's fiscal status by Id. If no document
                                // matches, FirstOrDefault yields 0, so polling simply runs until
                                // the attempt cap.
                                done = dokumentySprzedazy.Dane.Wszystkie(new string[0]).Where(x => x.Id == input.DokId).Select(x => x.StatusFiskalizacji).FirstOrDefault() != 0;
                                attempts++;
                                if (attempts > 10)
                                {
                                    done = true;
                                }
                            } while (!done);
                        }
                        // Success is reported once the wait ends, whether the status changed or
                        // the attempt cap was reached.
                        message = new lormeVan.Set.Faktury.Message
                        {
                            Result = true,
                            Msg = "Paragon został poprawnie wydrukowany i zafiskalizowany.",
                            StackTrace = ""
                        };
                    }
                    else
                    {
                        message = new lormeVan.Set.Faktury.Message
                        {
                            Result = false,
                            Msg = "Nie można znaleźć paragonu dla podanego identyfikatora",
                            StackTrace = ""
                        };
                    }
                }
                else
                {
                    message = new lormeVan.Set.Faktury.Message
                    {
                        Result = true,
                        Msg = "Pominięto fiskalizację",
                        StackTrace = ""
                    };
                }
                // The literal text "null" is treated the same as an empty name, so no PDF is
                // produced.
                if (!string.IsNullOrEmpty(input.PrintName) && input.PrintName != "null")
                {
                    string path = Path.GetTempPath();
                    string text = "Invoice_" + input.DokId + ".pdf";
                    string filePath = Path.Combine(path, text);
                    IDokumentySprzedazy dokumentySprzedazy2 = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                    InsERT.Moria.ModelDanych.DokumentDS dokumentDS = dokumentySprzedazy2.Dane.Wszystkie(new string[0]).Where(x => x.Id == input.DokId).FirstOrDefault();
                    // If the document is not found, the export is skipped silently and the
                    // fiscal-step message is returned as it is.
                    if (dokumentDS != null)
                    {
                        IWydruki wydruki = ((Uchwyt)Conn).PodajObiektTypu<IWydruki>();
                        TypWzorcaWydruku typWzorcaWydruku = ReceiptTemplateType;
                        // ReceiptType 1 selects the VAT margin template type; any other value
                        // keeps the receipt type.
                        if (input.ReceiptType == 1)
                        {
                            typWzorcaWydruku = VatMarginTemplateType;
                        }
                        using (IWydruk wydruk = wydruki.Utworz(typWzorcaWydruku))
                        {
                            wydruk.ObiektDoWydruku = dokumentDS;
                            List<InsERT.Moria.ModelDanych.WzorzecWydruku> dostepneWzorce = wydruk.ParametryDrukowania.DostepneWzorce.ToList<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                            // Only null is checked here. An empty list yields no wanted ids, so
                            // the first available template is used.
                            if (input.WybranyWzorzec != null)
                            {
                                // Collects the template ids of entries flagged Default == 1.
                                // Entries with other Default values are ignored.
                                List<int?> wybranywzorzec = (from w in input.WybranyWzorzec
                                                             where w.Default == 1
                                                             select w.Wzorzec).ToList();
                                // When several ids are flagged, the winner is the first match in
                                // the order of the available templates, not the order of the
                                // input.
                                InsERT.Moria.ModelDanych.WzorzecWydruku wzorzecWydruku = (from x in dostepneWzorce
                                                                                          where wybranywzorzec.Contains(x.Id)
                                                                                          select x).FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                                if (wzorzecWydruku != null)
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = wzorzecWydruku;
                                }
                                else
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = dostepneWzorce.FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                                }
                            }
                            else
                            {
                                wydruk.ParametryDrukowania.WybranyWzorzec = dostepneWzorce.FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                            }
                            // The export writes into the temp directory; the code then expects the
                            // result at filePath.
                            wydruk.ParametryDrukowania.FormatEksportu = "pdf";
                            wydruk.ParametryDrukowania.NazwaDokumentuUzytkownika = input.DokId.ToString();
                            wydruk.ParametryDrukowania.SciezkaEksportu = path;
                            wydruk.Eksport();
                            IEnumerable<string> bledy2 = wydruk.PobierzListeBledow();
                            // An empty error list counts as success. If no file exists at
                            // filePath, ReadAllBytes throws, and the catch turns that into a
                            // failed Message.
                            if (bledy2.Count<string>() == 0)
                            {
                                message.Result = true;
                                message.Msg = "Paragon został poprawnie wydrukowany i zafiskalizowany.";
                                // The bytes are read before the file is deleted, so the temp file
                                // does not outlive the call once the read succeeds.
                                message.ContentFile = File.ReadAllBytes(filePath);
                                if (File.Exists(filePath))
                                {
                                    File.Delete(filePath);
                                }
                            }
                            else
                            {
                                message.Result = false;
                                // Export errors are joined with semicolons into a single message.
                                message.Msg = string.Join(";", bledy2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Replaces the whole Message, so any ContentFile already read is dropped from the
                // result.
                message = new lormeVan.Set.Faktury.Message
                {
                    Result = false,
                    Msg = ex.Message,
                    StackTrace = ex.StackTrace
                };
            }
            return message;
        }

        /// <summary>
        /// Exports the sales document DokId as a PDF and returns its bytes in ContentFile. There is
        /// no fiscal step here.
        /// </summary>
        public lormeVan.Set.Faktury.Message PrintInvoice(lormeVan.Set.Faktury.IvoicePrintInput input)
        {
            lormeVan.Set.Faktury.Message message = new lormeVan.Set.Faktury.Message
            {
                Result = false,
                Msg = ""
            };
            try
            {
                // The temp paths are built before the DokId check, but they are used only when a
                // document is found.
                string path = Path.GetTempPath();
                string text = "Invoice_" + input.DokId + ".pdf";
                string path2 = Path.Combine(path, text);
                IDokumentySprzedazy dokumentySprzedazy = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                // DokId 0 means there is nothing to print and is reported as success. Negative ids
                // still go to the lookup.
                if (input.DokId == 0)
                {
                    message.Result = true;
                    message.Msg = "Pominięto ponieważ nie podano dokumentu";
                }
                else
                {
                    InsERT.Moria.ModelDanych.DokumentDS dokumentDS = dokumentySprzedazy.Dane.Wszystkie(new string[0]).Where(x => x.Id == input.DokId).FirstOrDefault();
                    if (dokumentDS != null)
                    {
                        TypWzorcaWydruku typWzorcaWydruku = InvoiceTemplateType;
                        // IsDetal maps 1 to retail invoice, 2 to VAT margin and 3 to receipt. Any
                        // other value, 0 included, uses the plain invoice template type.
                        switch (input.IsDetal)
                        {
                            case 1:
                                typWzorcaWydruku = RetailInvoiceTemplateType;
                                break;
                            case 2:
                                typWzorcaWydruku = VatMarginTemplateType;
                                break;
                            case 3:
                                typWzorcaWydruku = ReceiptTemplateType;
                                break;
                            default:
                                typWzorcaWydruku = InvoiceTemplateType;
                                break;
                        }
                        using (IWydruk wydruk = ((Uchwyt)Conn).PodajObiektTypu<IWydruki>().Utworz(typWzorcaWydruku))
                        {
                            wydruk.ObiektDoWydruku = dokumentDS;
                            List<InsERT.Moria.ModelDanych.WzorzecWydruku> dostepneWzorce = wydruk.ParametryDrukowania.DostepneWzorce.ToList<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                            // Unlike PrintReceipt, an empty list falls through to the else branch,
                            // where the template flagged Domyslny is preferred.
                            if (input.WybranyWzorzec != null && input.WybranyWzorzec.Count > 0)
                            {
                                List<int?> wzorzeckrotki = (from w in input.WybranyWzorzec
                                                            where w.Default == 1
                                                            select w.Wzorzec).ToList();
                                InsERT.Moria.ModelDanych.WzorzecWydruku wzorzecWydruku = (from w in dostepneWzorce
                                                                                          where wzorzeckrotki.Contains(w.Id)
                                                                                          select w).FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                                if (wzorzecWydruku != null)
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = wzorzecWydruku;
                                }
                                else
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = dostepneWzorce.FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                                }
                            }
                            else
                            {
                                // Falls back to the first available template when none is flagged
                                // as default. If none are available, null is assigned.
                                InsERT.Moria.ModelDanych.WzorzecWydruku wzorzecWydruku = dostepneWzorce.Where(x => x.Domyslny).FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                                if (wzorzecWydruku != null)
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = wzorzecWydruku;
                                }
                                else
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = dostepneWzorce.FirstOrDefault<InsERT.Moria.ModelDanych.WzorzecWydruku>();
                                }
                            }
                            wydruk.ParametryDrukowania.FormatEksportu = "pdf";
                            wydruk.ParametryDrukowania.NazwaDokumentuUzytkownika = input.DokId.ToString();
                            wydruk.ParametryDrukowania.SciezkaEksportu = path;
                            wydruk.Eksport();
                            IEnumerable<string> bledy2 = wydruk.PobierzListeBledow();
                            if (bledy2.Count<string>() == 0)
                            {
                                message.Result = true;
                                message.Msg = "Paragon został poprawnie wydrukowany i zafiskalizowany.";
                                // Reads the exported PDF and then removes it from the temp
                                // directory.
                                message.ContentFile = File.ReadAllBytes(path2);
                                if (File.Exists(path2))
                                {
                                    File.Delete(path2);
                                }
                            }
                            else
                            {
                                message.Result = false;
                                message.Msg = string.Join(";", bledy2);
                            }
                            // Returning inside the using disposes the print object before the
                            // caller receives the message.
                            return message;
                        }
                    }
                    // Reached only when no document has the given Id.
                    message.Result = false;
                    lormeVan.Set.Faktury.Message message1 = message;
                    message1.Msg = "Nie znaleziono faktury o podanym Id. [" + input.DokId;
                }
            }
            catch (Exception ex)
            {
                // Updates the existing Message in place and prefixes the error text with the
                // document Id, for example "[42] : message".
                message.Result = false;
                message.StackTrace = ex.StackTrace;
                message.Msg = string.Format("[{0}] : {1}", input.DokId, ex.Message);
            }
            return message;
        }

        /// <summary>
        /// Template types are given as integer values cast to TypWzorcaWydruku. PrintReceipt uses
        /// the receipt and VAT margin types, while PrintInvoice can use all four.
        /// </summary>
        private const TypWzorcaWydruku ReceiptTemplateType = (TypWzorcaWydruku)8400;

        private const TypWzorcaWydruku VatMarginTemplateType = (TypWzorcaWydruku)8500;

        private const TypWzorcaWydruku InvoiceTemplateType = (TypWzorcaWydruku)3000;

        private const TypWzorcaWydruku RetailInvoiceTemplateType = (TypWzorcaWydruku)2900;
    }
}
